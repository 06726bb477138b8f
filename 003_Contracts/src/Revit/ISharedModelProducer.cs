/*
 * Produces a shared Model, the same type ISharedModelConsumer imports, synchronously or
 * asynchronously.
 */
using Contracts.Shared;

namespace Contracts.Revit;

public interface ISharedModelProducer : IDisposable
{
    Model ExportModel();
    Task<Model> ExportModelAsync();
}
