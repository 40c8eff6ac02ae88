/*
 * Exposes a COM selection object to .NET, with every member an extern stub: the runtime forwards
 * each call to the underlying COM object and matches it by the DispId on the member. Callers can
 * test whether an object is in the selection, change the set with Add, Remove, RemoveAll and Set,
 * and run clipboard operations through the Can* checks and their matching actions. GetEnumerator
 * lets foreach walk the selected items.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the COM class identifier the runtime uses to create the object. ClassInterface
    /// value 0 (None) means no class interface is generated, so calls go only through the listed
    /// interfaces. TypeLibType value 2 marks the class as creatable.
    /// </summary>
    [ComImport, TypeLibType((short) 2), Guid("773B2915-8538-42FA-8304-9EE846C5284A"), ClassInterface((short) 0)]
    public class SelectionClass : ISelection, Selection, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator id. The custom marshaler wraps the returned
        /// COM enumerator as an IEnumerator, which is what lets foreach work. TypeLibFunc value 1
        /// marks the member as restricted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc((short) 1)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
        public virtual extern bool get_HasObject([In, MarshalAs(UnmanagedType.Interface)] IDocumentObject pObject);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] IDocumentObject pObject);
        /// <summary>
        /// Each clipboard argument is optional and marshaled as a VARIANT, and a caller that omits
        /// it passes 0 in its place.
        /// </summary>
        [DispId(51105), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool CanCopy([In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object pClipboard);
        [DispId(51104), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool CanCut([In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object pClipboard);
        [DispId(51106), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool CanPaste([In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object pClipboard);
        [DispId(60103), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool CanPasteSpecial([In] MmPasteSpecialPriority pastePriority, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object pClipboard);
        [DispId(51102), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Copy([In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object pClipboard);
        /// <summary>
        /// ContainsObject and get_HasObject have the same signature but different DispIds, so they
        /// reach separate COM members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(52001)]
        public virtual extern bool ContainsObject([In, MarshalAs(UnmanagedType.Interface)] IDocumentObject pObject);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(51101)]
        public virtual extern void Cut([In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object pClipboard);
        [DispId(102), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Interface)] IDocumentObject pObject);
        [DispId(103), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveAll();
        [DispId(51103), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Paste([In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object pClipboard);
        [DispId(60102), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PasteSpecial([In] MmPasteSpecialPriority pastePriority, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object pClipboard);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(101)]
        public virtual extern void Set([In, MarshalAs(UnmanagedType.Interface)] IDocumentObject pObject);
        /// <summary>
        /// PrimaryTopic has only a getter and carries no DispId attribute.
        /// </summary>
        public virtual extern Topic PrimaryTopic { get; }
    }
}
