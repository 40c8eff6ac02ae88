/*
 * Declares the export-filter interface; CoClass makes new ExportFilter() create an
 * ExportFilterClass COM instance.
 */
namespace MindManager
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [Guid("78561D5D-05C9-4BE4-92F3-7B10E73E0AF1"), TypeLibType((short) 2), CoClass(typeof(ExportFilterClass))]
    public interface ExportFilter : IExportFilter
    {
    }
}
