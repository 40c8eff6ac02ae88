/*
 * Declares the file-dialog-selected-items collection interface; IEnumerable allows foreach, and
 * CoClass maps it to FileDialogSelectedItemsClass.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [TypeLibType((short) 2), Guid("1F65F1D9-4AF0-47AA-8BF4-44DDC9FB5E87"), CoClass(typeof(FileDialogSelectedItemsClass))]
    public interface FileDialogSelectedItems : IFileDialogSelectedItems, IEnumerable
    {
    }
}
