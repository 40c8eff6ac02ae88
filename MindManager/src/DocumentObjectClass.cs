/*
 * Binds managed code to a COM object inside a document, exposing deletion, selection, view
 * placement, style reset and XML export and import. Every member is extern with InternalCall and a
 * runtime code type, so the CLR forwards each call to the COM object instead of running a managed
 * body. Calls reach that object by the dispatch IDs listed. The XML members and ResetDirty carry
 * the hidden type-library flag but stay callable from C#.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated for this type, so callers work
    /// through IDocumentObject or DocumentObject, which this class implements.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("282E20AB-BB92-4398-B959-3BCF95FE9383"), TypeLibType((short) 2)]
    public class DocumentObjectClass : IDocumentObject, DocumentObject
    {
        // Methods
        [DispId(0x3ed), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool get_HasAttributesNamespace([In, MarshalAs(UnmanagedType.BStr)] string pNamespaceUri);
        /// <summary>
        /// Delete, SelectOnly, ResetToStyle, SnapIntoView and CenterInView take no arguments and
        /// return nothing; a failing HRESULT from the COM side is turned into a managed exception
        /// by the interop layer.
        /// </summary>
        [DispId(0x835), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        [DispId(0x836), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectOnly();
        [DispId(0x837), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetToStyle();
        [DispId(0x838), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SnapIntoView();
        [DispId(0x839), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CenterInView();
        /// <summary>
        /// TypeLibFunc(0x40) is the FHidden flag, so this member and the XML members after it are
        /// hidden in type-library browsers but can still be called.
        /// </summary>
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x83a)]
        public virtual extern void ResetDirty();
        /// <summary>
        /// pVal is an in/out VARIANT (UnmanagedType.Struct) passed by reference, so the output is
        /// written back into it; read pVal after the call rather than expecting a return value.
        /// </summary>
        [DispId(0x83b), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetToXml([In, Out, MarshalAs(UnmanagedType.Struct)] ref object pVal);
        /// <summary>
        /// The transformation goes in by value as a VARIANT, and the transformed output is written
        /// back into pOutputVal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x83c), TypeLibFunc(0x40)]
        public virtual extern void TransformToXml([In, Out, MarshalAs(UnmanagedType.Struct)] ref object pOutputVal, [MarshalAs(UnmanagedType.Struct), In] object transformationVal);
        /// <summary>
        /// Differs from TransformToXml only in naming the transformation by a BSTR URL instead of
        /// passing it as a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x40), DispId(0x83d)]
        public virtual extern void TransformWithUrlToXml([In, Out, MarshalAs(UnmanagedType.Struct)] ref object pOutputVal, [In, MarshalAs(UnmanagedType.BStr)] string pTransformationUrl);
        /// <summary>
        /// The import members take their input by value, either as a VARIANT or as a BSTR URL, and
        /// return nothing.
        /// </summary>
        [DispId(0x83e), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetFromXml([In, MarshalAs(UnmanagedType.Struct)] object val);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x83f), TypeLibFunc(0x40)]
        public virtual extern void SetFromXmlUrl([In, MarshalAs(UnmanagedType.BStr)] string pUrl);
        [TypeLibFunc(0x40), DispId(0x840), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TransformFromXml([In, MarshalAs(UnmanagedType.Struct)] object inputVal, [In, MarshalAs(UnmanagedType.Struct)] object transformationVal);
        [DispId(0x841), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x40)]
        public virtual extern void TransformWithUrlFromXml([In, MarshalAs(UnmanagedType.Struct)] object inputVal, [In, MarshalAs(UnmanagedType.BStr)] string pTransformationUrl);
        /// <summary>
        /// Input and transformation are both given as URLs, each marshalled as a BSTR.
        /// </summary>
        [DispId(0x842), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TransformWithUrlFromUrlXml([In, MarshalAs(UnmanagedType.BStr)] string pInputUrl, [MarshalAs(UnmanagedType.BStr), In] string pTransformationUrl);
        /// <summary>
        /// validate defaults to true, so a caller who omits it sends true; pass false explicitly to
        /// send false.
        /// </summary>
        [DispId(0x843), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x40)]
        public virtual extern void SetFromXmlString([In, MarshalAs(UnmanagedType.BStr)] string pXml, [In] bool validate = true);
        /// <summary>
        /// Read-only; the COM object reports the value as an MmDocumentObjectType.
        /// </summary>
        public virtual extern MmDocumentObjectType Type { get; }
    }
}
