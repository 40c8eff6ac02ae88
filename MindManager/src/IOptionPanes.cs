/*
 * Exposes option panes as an enumerable COM collection, and creates a new pane from a window
 * handle and a caption.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 0x10C0), Guid("05BC5CAE-C89B-45F0-86B2-2EE6FE71A101")]
    public interface IOptionPanes : IEnumerable
    {
        /// <summary>
        /// The custom marshaler turns the COM enumerator exposed under DispId -4 into a .NET
        /// IEnumerator, so foreach can walk the panes. The new modifier hides the plain IEnumerable
        /// member behind this marshaled one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1), DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// The caption crosses as a BSTR, and the created pane comes back as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac4)] [return: MarshalAs(UnmanagedType.Interface)]
        OptionPane Add([In] int hWnd, [In, MarshalAs(UnmanagedType.BStr)] string pCaption);
    }
}
