/*
 * Models the current selection as an enumerable set of document objects that can be queried,
 * changed or cleared, and that drives clipboard commands. Each of Cut, Copy, Paste and
 * PasteSpecial has a matching Can query that takes the same clipboard argument, so a caller can
 * check before acting. PrimaryTopic yields a single topic from the selection.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 0x10C0), Guid("E275B1EC-A49E-48EE-B4BD-4FDF2E5FC2DC")]
    public interface ISelection : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1), DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// This getter and ContainsObject both take one document object and return a bool.
        /// SpecialName marks this one as an indexed-property getter.
        /// </summary>
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        bool get_HasObject([In, MarshalAs(UnmanagedType.Interface)] IDocumentObject pObject);
        /// <summary>
        /// Add, Set, Remove and RemoveAll change the selection through the COM object and return
        /// nothing. Enumerate the selection again to see its new contents.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] IDocumentObject pObject);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        void Set([In, MarshalAs(UnmanagedType.Interface)] IDocumentObject pObject);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)]
        void Remove([In, MarshalAs(UnmanagedType.Interface)] IDocumentObject pObject);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)]
        void RemoveAll();
        /// <summary>
        /// pClipboard is an optional VARIANT that becomes the integer 0 when omitted. Every
        /// clipboard method below uses the same default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc79d)]
        void Cut([Optional, MarshalAs(UnmanagedType.Struct), DefaultParameterValue(0), In] object pClipboard);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc79e)]
        void Copy([Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct), In] object pClipboard);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc79f)]
        void Paste([MarshalAs(UnmanagedType.Struct), Optional, In, DefaultParameterValue(0)] object pClipboard);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc7a0)]
        bool CanCut([MarshalAs(UnmanagedType.Struct), DefaultParameterValue(0), Optional, In] object pClipboard);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc7a1)]
        bool CanCopy([MarshalAs(UnmanagedType.Struct), Optional, DefaultParameterValue(0), In] object pClipboard);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc7a2)]
        bool CanPaste([MarshalAs(UnmanagedType.Struct), DefaultParameterValue(0), Optional, In] object pClipboard);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb21)]
        bool ContainsObject([In, MarshalAs(UnmanagedType.Interface)] IDocumentObject pObject);
        /// <summary>
        /// pastePriority comes first and is required, while the clipboard argument stays optional
        /// and last, matching CanPasteSpecial.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac6)]
        void PasteSpecial([In] MmPasteSpecialPriority pastePriority, [MarshalAs(UnmanagedType.Struct), DefaultParameterValue(0), Optional, In] object pClipboard);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac7)]
        bool CanPasteSpecial([In] MmPasteSpecialPriority pastePriority, [MarshalAs(UnmanagedType.Struct), Optional, In, DefaultParameterValue(0)] object pClipboard);
        Topic PrimaryTopic { get; }
    }
}
