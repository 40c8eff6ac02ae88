/*
 * COM-imported interface for IImportFilters; through its CoClass attribute, new ImportFilters()
 * creates ImportFiltersClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("5614EA9B-D90B-4A72-977C-4CD820C57C63"), CoClass(typeof(ImportFiltersClass)), TypeLibType((short) 2)]
    public interface ImportFilters : IImportFilters
    {
    }
}
