/*
 * Declares the export-filters collection interface; IEnumerable allows foreach, and CoClass maps
 * new ExportFilters() to ExportFiltersClass.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [TypeLibType((short) 2), Guid("8090132F-1B2B-458E-BEE0-7C72CF4BD916"), CoClass(typeof(ExportFiltersClass))]
    public interface ExportFilters : IExportFilters, IEnumerable
    {
    }
}
