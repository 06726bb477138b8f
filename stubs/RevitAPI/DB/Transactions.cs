// Stand-in for Revit's RevitAPI.dll (Autodesk.Revit.DB): transactions, sub-transactions, groups
// and failure preprocessing. Not Revit: written from this project's callers only.
namespace Autodesk.Revit.DB;

public enum TransactionStatus { Uninitialized, Started, RolledBack, Committed }

// The status every kind of transaction walks through: started once, then ended once. Rolling
// back puts the document's elements back as they were at the start.
internal sealed class TransactionState(Document document)
{
    private Action? _restore;

    public TransactionStatus Status { get; private set; }

    public bool HasStarted => Status != TransactionStatus.Uninitialized;
    public bool HasEnded => Status is TransactionStatus.Committed or TransactionStatus.RolledBack;

    public TransactionStatus Start()
    {
        if (HasStarted) throw new Exceptions.InvalidOperationException("The transaction has already been started.");
        _restore = document.Snapshot();
        return Status = TransactionStatus.Started;
    }

    public TransactionStatus End(TransactionStatus status)
    {
        if (Status != TransactionStatus.Started) throw new Exceptions.InvalidOperationException("The transaction is not running.");
        if (status == TransactionStatus.RolledBack) _restore!();
        _restore = null;
        return Status = status;
    }

    public void Dispose()
    {
        if (Status == TransactionStatus.Started) End(TransactionStatus.RolledBack);
    }
}

public class Transaction : IDisposable
{
    private readonly Document _document;
    private readonly TransactionState _state;
    private FailureHandlingOptions _failureHandlingOptions = new();

    public Transaction(Document document, string name)
    {
        _document = document;
        _state = new TransactionState(document);
    }

    /// <summary>
    /// Start opens a transaction even while another is already running on the document, unlike
    /// Revit, which throws when a second transaction is started.
    /// </summary>
    public TransactionStatus Start() => _state.Start();

    public TransactionStatus Commit()
    {
        _failureHandlingOptions.Preprocessor?.PreprocessFailures(new FailuresAccessor());
        _state.End(TransactionStatus.Committed);
        _document.Application.OnDocumentChanged(_document);
        return TransactionStatus.Committed;
    }

    public TransactionStatus RollBack() => _state.End(TransactionStatus.RolledBack);
    public TransactionStatus GetStatus() => _state.Status;
    public bool HasStarted() => _state.HasStarted;
    public bool HasEnded() => _state.HasEnded;

    public FailureHandlingOptions GetFailureHandlingOptions() => _failureHandlingOptions;
    public void SetFailureHandlingOptions(FailureHandlingOptions options) => _failureHandlingOptions = options;

    public void Dispose() => _state.Dispose();
}

public class SubTransaction : IDisposable
{
    private readonly TransactionState _state;

    /// <summary>
    /// A sub-transaction here can start with no transaction open on the document, unlike Revit,
    /// which throws in that case.
    /// </summary>
    public SubTransaction(Document document) => _state = new TransactionState(document);

    public TransactionStatus Start() => _state.Start();
    public TransactionStatus Commit() => _state.End(TransactionStatus.Committed);
    public TransactionStatus RollBack() => _state.End(TransactionStatus.RolledBack);
    public TransactionStatus GetStatus() => _state.Status;

    public void Dispose() => _state.Dispose();
}

public class TransactionGroup : IDisposable
{
    private readonly TransactionState _state;

    public TransactionGroup(Document document, string name) => _state = new TransactionState(document);

    public TransactionStatus Start() => _state.Start();
    public TransactionStatus Assimilate() => _state.End(TransactionStatus.Committed);
    public TransactionStatus RollBack() => _state.End(TransactionStatus.RolledBack);
    public bool HasStarted() => _state.HasStarted;

    public void Dispose() => _state.Dispose();
}

public class FailureHandlingOptions
{
    internal IFailuresPreprocessor? Preprocessor { get; private set; }

    public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor preprocessor)
    {
        Preprocessor = preprocessor;
        return this;
    }
}

public interface IFailuresPreprocessor
{
    FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
}

public enum FailureProcessingResult { Continue }

public enum FailureSeverity { Warning, Error }

// The failures a commit posts; the stand-in's commands post none.
public class FailuresAccessor
{
    private readonly List<FailureMessageAccessor> _messages = new();

    internal FailuresAccessor() { }

    public IList<FailureMessageAccessor> GetFailureMessages() => _messages.ToList();

    public void DeleteWarning(FailureMessageAccessor failure) => _messages.Remove(failure);
}

public class FailureMessageAccessor
{
    private readonly FailureDefinitionId _id;
    private readonly FailureSeverity _severity;

    internal FailureMessageAccessor(FailureDefinitionId id, FailureSeverity severity)
    {
        _id = id;
        _severity = severity;
    }

    public FailureDefinitionId GetFailureDefinitionId() => _id;
    public FailureSeverity GetSeverity() => _severity;
}

public class FailureDefinitionId(Guid guid) : IEquatable<FailureDefinitionId>
{
    internal Guid Guid { get; } = guid;

    public bool Equals(FailureDefinitionId? other) => other is not null && other.Guid == Guid;
    public override bool Equals(object? obj) => Equals(obj as FailureDefinitionId);
    public override int GetHashCode() => Guid.GetHashCode();

    public static bool operator ==(FailureDefinitionId? a, FailureDefinitionId? b) => a is null ? b is null : a.Equals(b);
    public static bool operator !=(FailureDefinitionId? a, FailureDefinitionId? b) => !(a == b);
}

public static class BuiltInFailures
{
    public static class OverlapFailures
    {
        /// <summary>
        /// This stub draws a new random GUID for the id on each run, unlike Revit, whose built-in
        /// failure ids are fixed.
        /// </summary>
        public static FailureDefinitionId WallSpaceSeparationOverlap { get; } = new(Guid.NewGuid());
    }
}
