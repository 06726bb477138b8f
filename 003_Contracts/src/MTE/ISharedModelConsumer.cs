/*
 * Takes a shared Model in, then exports a common data model and saves a project database, each
 * sync or async, returning success flags.
 */
using Contracts.Shared;

namespace Contracts.MTE;

public interface ISharedModelConsumer : IDisposable
{
    bool ImportModel(Model model);
    Task<bool> ImportModelAsync(Model model);
    bool ExportCommonDataModel(string cdmPath);
    Task<bool> ExportCommonDataModelAsync(string cdmPath);
    bool SaveProjectDatabase(string mteFile);
    Task<bool> SaveProjectDatabaseAsync(string mteFile);
}
