using Autodesk.Revit.DB;

namespace RevitLib.Helpers;

/// <summary>
/// Runs model changes in one Revit transaction. Whatever is not committed when the work ends is
/// rolled back, and exceptions from the work reach the caller.
/// </summary>
public sealed class TransactionScope : IDisposable
{
    private readonly Transaction _transaction;

    private TransactionScope(Transaction transaction) => _transaction = transaction;

    /// <summary>
    /// Runs the action and commits; true when the transaction committed.
    /// </summary>
    public static bool Run(Document doc, string name, Action action) =>
        Run(doc, name, transaction =>
        {
            action();
            transaction.Commit();
        });

    /// <summary>
    /// Runs the action, which commits the transaction itself when its changes are to stay; true
    /// when it did.
    /// </summary>
    public static bool Run(Document doc, string name, Action<Transaction> action)
    {
        using var transaction = new Transaction(doc, name);
        if (transaction.Start() != TransactionStatus.Started) return false;
        action(transaction);
        if (!transaction.HasEnded()) transaction.RollBack();
        return transaction.GetStatus() == TransactionStatus.Committed;
    }

    /// <summary>
    /// Starts a transaction whose failures pass through the preprocessor first; null when it
    /// cannot be started.
    /// </summary>
    public static TransactionScope? Create(Document doc, string name, IFailuresPreprocessor preprocessor)
    {
        var transaction = new Transaction(doc, name);
        transaction.SetFailureHandlingOptions(transaction.GetFailureHandlingOptions().SetFailuresPreprocessor(preprocessor));
        if (transaction.Start() == TransactionStatus.Started) return new TransactionScope(transaction);
        transaction.Dispose();
        return null;
    }

    public void Commit() => _transaction.Commit();

    /// <summary>
    /// Disposing a transaction that was not committed rolls it back.
    /// </summary>
    public void Dispose() => _transaction.Dispose();
}
