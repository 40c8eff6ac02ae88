/*
 * COM-imported interface merging IImportFilter with its event interface; new ImportFilter()
 * creates an ImportFilterClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("25B08F48-96FF-403A-8DB8-7D5FB9731EB7"), CoClass(typeof(ImportFilterClass)), TypeLibType((short) 2)]
    public interface ImportFilter : IImportFilter, IImportFilterEvents_Event
    {
    }
}
