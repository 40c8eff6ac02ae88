/*
 * Declares the file-dialog interface; CoClass makes new FileDialog() create a FileDialogClass COM
 * instance.
 */
namespace MindManager
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [TypeLibType((short) 2), CoClass(typeof(FileDialogClass)), Guid("B8028C31-BCA6-4DF3-BF07-5633A32A9998")]
    public interface FileDialog : IFileDialog
    {
    }
}
