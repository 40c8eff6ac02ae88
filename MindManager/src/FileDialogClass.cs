/*
 * Wraps a COM file dialog. Show returns an int, while Execute and Reset return nothing.
 * FilterIndex, InitialFileName and Item are properties that are read from or written to the COM
 * object.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, Guid("B6BF6CE3-1AD3-485C-A19F-2DD31BD6E791"), ClassInterface(ClassInterfaceType.None), TypeLibType((short) 2)]
    public class FileDialogClass : IFileDialog, FileDialog
    {
        // Methods
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Show();
        /// <summary>
        /// Execute and Reset both take no arguments and sit at the two dispatch IDs that follow
        /// Show.
        /// </summary>
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Execute();
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        /// <summary>
        /// FilterIndex and InitialFileName can be read and written; Item is read-only and typed as
        /// object.
        /// </summary>
        public virtual extern int FilterIndex { get; set; }
        public virtual extern string InitialFileName { get; set; }
        public virtual extern object Item { get; }
    }
}
