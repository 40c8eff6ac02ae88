/*
 * Wraps the COM collection of task panes. Add creates a pane from a window handle, an icon path
 * and long and short captions, and returns it as a TaskPane. GetEnumerator lets foreach visit the
 * panes.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 2), ClassInterface((short) 0), Guid("088CA0E0-5792-4483-8448-BA3E8B83FA20")]
    public class TaskPanesClass : ITaskPanes, TaskPanes, IEnumerable
    {
        [DispId(0xeac4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TaskPane Add([In] int hWnd, [In, MarshalAs(UnmanagedType.BStr)] string pIconPath, [In, MarshalAs(UnmanagedType.BStr)] string pLongCaption, [In, MarshalAs(UnmanagedType.BStr)] string pShortCaption);
        /// <summary>
        /// DispId -4 and the enumerator marshaler turn the COM enumerator into an IEnumerator, the
        /// same pattern SelectionClass.GetEnumerator uses.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")][TypeLibFunc((short) 1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
    }
}
