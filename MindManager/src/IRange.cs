/*
 * Wraps an enumerable range of document objects and offers three lookups. Each lookup returns a
 * single IDocumentObject, found either by a GUID string or from a Hyperlink.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("9F308AEA-031E-4E0F-AD1E-D6CBA1B5B6DD"), TypeLibType((short) 0x10C0)]
    public interface IRange : IEnumerable
    {
        /// <summary>
        /// Marshaled from the COM enumerator under DispId -4, so foreach can walk the range.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1), DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// The GUID is passed as a BSTR string, not as a System.Guid, so callers must format it
        /// themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)] [return: MarshalAs(UnmanagedType.Interface)]
        IDocumentObject FindByGuid([In, MarshalAs(UnmanagedType.BStr)] string pGuid);
        /// <summary>
        /// The bookmark lookup and the label lookup below take the same Hyperlink argument. The COM
        /// object decides which part of that link is matched.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)] [return: MarshalAs(UnmanagedType.Interface)]
        IDocumentObject FindByHyperlinkBookmark([In, MarshalAs(UnmanagedType.Interface)] Hyperlink Hyperlink);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac4)] [return: MarshalAs(UnmanagedType.Interface)]
        IDocumentObject FindByHyperlinkLabel([In, MarshalAs(UnmanagedType.Interface)] Hyperlink Hyperlink);
    }
}
