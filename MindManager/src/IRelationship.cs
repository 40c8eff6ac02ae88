/*
 * Describes a relationship line through a dual COM interface. It covers selection and view
 * commands, XML import and export, the curve's control points, custom attributes and line style.
 * Each of the two ends can be attached to either a topic or a boundary. Ends and control points
 * are set by separate calls, so a caller builds a connection step by step.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;

    /// <summary>
    /// TypeLibType 0x10C0 combines the dual, non-extensible and dispatchable type flags, so
    /// late-bound callers can reach members by DispId.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10C0), Guid("2084A4BD-60CF-44DC-AABF-6E19C3970F6D")]
    public interface IRelationship : IDocumentObject
    {
        /// <summary>
        /// SpecialName marks this as the getter of an indexed property. C# can only declare such a
        /// getter as a method that takes the namespace URI.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ed), SpecialName]
        bool get_HasAttributesNamespace([In, MarshalAs(UnmanagedType.BStr)] string pNamespaceUri);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x835)]
        void Delete();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x836)]
        void SelectOnly();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x837)]
        void ResetToStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x838)]
        void SnapIntoView();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x839)]
        void CenterInView();
        /// <summary>
        /// TypeLibFunc 0x40 is the hidden flag, which keeps this member and the XML members below
        /// out of type browsers while they stay callable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x83a), TypeLibFunc((short) 0x40)]
        void ResetDirty();
        /// <summary>
        /// The XML comes back in a VARIANT written through the ref argument. The caller passes in
        /// an object and reads it after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x83b)]
        void GetToXml([In, Out, MarshalAs(UnmanagedType.Struct)] ref object pVal);
        /// <summary>
        /// The transform methods take the transformation either as a VARIANT value or as a URL
        /// string. Their output always comes back through the ref VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x83c), TypeLibFunc((short) 0x40)]
        void TransformToXml([In, Out, MarshalAs(UnmanagedType.Struct)] ref object pOutputVal, [In, MarshalAs(UnmanagedType.Struct)] object transformationVal);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x83d)]
        void TransformWithUrlToXml([In, Out, MarshalAs(UnmanagedType.Struct)] ref object pOutputVal, [In, MarshalAs(UnmanagedType.BStr)] string pTransformationUrl);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x83e), TypeLibFunc((short) 0x40)]
        void SetFromXml([MarshalAs(UnmanagedType.Struct), In] object val);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x83f), TypeLibFunc((short) 0x40)]
        void SetFromXmlUrl([MarshalAs(UnmanagedType.BStr), In] string pUrl);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x840), TypeLibFunc((short) 0x40)]
        void TransformFromXml([In, MarshalAs(UnmanagedType.Struct)] object inputVal, [In, MarshalAs(UnmanagedType.Struct)] object transformationVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x841), TypeLibFunc((short) 0x40)]
        void TransformWithUrlFromXml([In, MarshalAs(UnmanagedType.Struct)] object inputVal, [In, MarshalAs(UnmanagedType.BStr)] string pTransformationUrl);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x842), TypeLibFunc((short) 0x40)]
        void TransformWithUrlFromUrlXml([In, MarshalAs(UnmanagedType.BStr)] string pInputUrl, [In, MarshalAs(UnmanagedType.BStr)] string pTransformationUrl);
        /// <summary>
        /// validate is optional and becomes true when the caller leaves it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x843)]
        void SetFromXmlString([MarshalAs(UnmanagedType.BStr), In] string pXml, [In] bool validate = true);
        /// <summary>
        /// This is another indexed-property getter, and includeFiltered is false unless it is
        /// passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        Topics get_CalloutTopics([In] bool includeFiltered = false);
        /// <summary>
        /// Returns all four offsets in one call through out parameters. SetControlPoints takes the
        /// same four values in the same order, so values read here can be written back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        void GetControlPoints(out float xOffset1, out float yOffset1, out float xOffset2, out float yOffset2);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        void SetControlPoints([In] float xOffset1, [In] float yOffset1, [In] float xOffset2, [In] float yOffset2);
        /// <summary>
        /// End 1 and end 2 are set independently, and each end has one setter for a topic and one
        /// for a boundary.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)]
        void SetConnection1ToTopic([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)]
        void SetConnection1ToBoundary([In, MarshalAs(UnmanagedType.Interface)] Boundary pBoundary);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68)]
        void SetConnection2ToTopic([MarshalAs(UnmanagedType.Interface), In] Topic pTopic);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x69)]
        void SetConnection2ToBoundary([In, MarshalAs(UnmanagedType.Interface)] Boundary pBoundary);
        /// <summary>
        /// This method and ContainsAttributesNamespace both key custom attributes by a namespace
        /// URI string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb85)] [return: MarshalAs(UnmanagedType.Interface)]
        CustomAttributes GetAttributes([In, MarshalAs(UnmanagedType.BStr)] string pNamespaceUri);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb86)]
        bool ContainsAttributesNamespace([In, MarshalAs(UnmanagedType.BStr)] string pNamespaceUri);
        MmLineDashStyle LineDashStyle { get; set; }
        float LineWidth { get; set; }
    }
}
