/*
 * Wraps a COM task pane that can be activated or deleted. Its caption, tab caption, visibility and
 * window handle are exposed as settable properties.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 2), ClassInterface((short) 0), Guid("1A3BD352-14BB-436A-9C99-0DA3688F1688")]
    public class TaskPaneClass : ITaskPane, TaskPane
    {
        [DispId(0xeac4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xeac5)]
        public virtual extern void Activate();
        public virtual extern string Caption { get; set; }
        public virtual extern string TabCaption { get; set; }
        public virtual extern bool Visible { get; set; }
        /// <summary>
        /// The window handle is typed int, so a handle held as an IntPtr must be converted with
        /// ToInt32 before it is assigned.
        /// </summary>
        public virtual extern int hWnd { get; set; }
    }
}
