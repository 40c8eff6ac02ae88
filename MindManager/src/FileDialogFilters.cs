/*
 * Declares the file-dialog-filters collection interface; IEnumerable allows foreach, and CoClass
 * maps new FileDialogFilters() to FileDialogFiltersClass.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [Guid("E0522FBC-5B6C-4EE0-8AC5-AFDF9B6898D6"), TypeLibType((short) 2), CoClass(typeof(FileDialogFiltersClass))]
    public interface FileDialogFilters : IFileDialogFilters, IEnumerable
    {
    }
}
