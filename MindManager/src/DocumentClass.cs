/*
 * Declares the managed side of the COM document class. With ComImport and ClassInterface None, no
 * extern member has a body in C#, and the runtime forwards each call to the COM object. Strings
 * are marshaled as BSTRs, returned objects as interface pointers, and out parameters are copied
 * back from the callee. Optional bool parameters default to false when a caller leaves them out.
 */
namespace MindManager
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C086F5B1-ECFC-4D77-9D94-0623DBCFAF9D"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public partial class DocumentClass : IDocument, Document
    {
        /// <summary>
        /// SpecialName marks this as the getter of a parameterized property, so callers pass a
        /// namespace URI as a BSTR and get a bool back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x3ed)]
        public virtual extern bool get_HasAttributesNamespace([In, MarshalAs(UnmanagedType.BStr)] string pNamespaceUri);
        /// <summary>
        /// Returns a Topics interface. Leaving out includeFiltered passes false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2b)]
        public virtual extern Topics get_FloatingTopics([In, Optional, DefaultParameterValue(false)] bool includeFiltered);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        public virtual extern void Close();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        public virtual extern void Save();
        /// <summary>
        /// The file name goes across as a BSTR. saveAsCopy is false unless the caller passes true.
        /// </summary>
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string pFileName, [In, Optional, DefaultParameterValue(false)] bool saveAsCopy);
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Activate();
        /// <summary>
        /// Takes an MmRange value and returns a Range interface. includeFiltered defaults to false,
        /// as it does for get_FloatingTopics.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall), DispId(0x68)]
        public virtual extern Range Range([In] MmRange Range, [In, Optional, DefaultParameterValue(false)] bool includeFiltered);
        /// <summary>
        /// The undo caption is passed as a BSTR and a Transaction interface comes back.
        /// </summary>
        [DispId(0x6a), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Transaction NewTransaction([In, MarshalAs(UnmanagedType.BStr)] string pUndoCaption);
        /// <summary>
        /// The COM object fills all four out values, in the order top, left, width and height.
        /// GetVisibleRect uses the same layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6b)]
        public virtual extern void GetBoundingRect(out float pTop, out float pLeft, out float pWidth, out float pHeight);
        [DispId(0x6c), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetVisibleRect(out float pTop, out float pLeft, out float pWidth, out float pHeight);
        /// <summary>
        /// Takes the coordinates as two floats and returns an object typed as IDocumentObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6d)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDocumentObject GetObjectByPoint([In] float x, [In] float y);
        [DispId(110), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void QuickPrint();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6f)]
        public virtual extern void Zoom([In] MmZoomOption Zoom);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x70)]
        public virtual extern void CenterInView();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x71)]
        public virtual extern void AssignStyle([MarshalAs(UnmanagedType.BStr), In] string pFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x72)]
        public virtual extern void AssignMapMarkers([In, MarshalAs(UnmanagedType.BStr)] string pFileName);
        /// <summary>
        /// GetAttributes and ContainsAttributesNamespace both take a namespace URI as a BSTR, the
        /// same input that get_HasAttributesNamespace takes.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb85)]
        public virtual extern CustomAttributes GetAttributes([In, MarshalAs(UnmanagedType.BStr)] string pNamespaceUri);
        [DispId(0xcb86), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ContainsAttributesNamespace([In, MarshalAs(UnmanagedType.BStr)] string pNamespaceUri);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac6)]
        public virtual extern void ExportStyle([In, MarshalAs(UnmanagedType.BStr)] string pFileName);
        [DispId(0xeac7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ExportMapMarkers([In, MarshalAs(UnmanagedType.BStr)] string pFileName);
        /// <summary>
        /// These four read-only properties are extern like the methods above, so the runtime also
        /// supplies their getters through the COM object.
        /// </summary>
        public virtual extern Topic CentralTopic { get; }
        public virtual extern string Guid { get; }
        public virtual extern Selection Selection { get; }
        public virtual extern DocumentWindow Window { get; }
    }
}
