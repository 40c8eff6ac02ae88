/*
 * Wraps a COM document window with a Show call and a read-only hWnd property, and the runtime
 * forwards both to the COM object.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, Guid("9BF39CB8-7D5E-41AE-B601-6E1718757B23"), TypeLibType((short) 2), ClassInterface(ClassInterfaceType.None)]
    public class DocumentWindowClass : IDocumentWindow, DocumentWindow
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65)]
        public virtual extern void Show();
        /// <summary>
        /// hWnd is typed as a 32-bit int, not IntPtr.
        /// </summary>
        public virtual extern int hWnd { get; }
    }
}
