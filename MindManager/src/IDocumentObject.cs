/*
 * Declares operations on objects in a document, such as delete, select, reset to style and bring
 * into view, plus XML import and export. XML goes in and out as VARIANTs, and a transformation is
 * given either as a VARIANT value or as a URL string.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [TypeLibType((short) 4288)]
    public interface IDocumentObject
    {
        void Delete();
        void SelectOnly();
        void ResetToStyle();
        void SnapIntoView();
        void CenterInView();
        void ResetDirty();
        /// <summary>
        /// pVal is passed by reference as a VARIANT, so the COM object writes its output back into
        /// the caller's variable. The Transform...ToXml methods return their output the same way.
        /// </summary>
        void GetToXml([In, Out, MarshalAs(UnmanagedType.Struct)] ref object pVal);
        void TransformToXml([In, Out, MarshalAs(UnmanagedType.Struct)] ref object pOutputVal, [In, MarshalAs(UnmanagedType.Struct)] object transformationVal);
        void TransformWithUrlToXml([In, Out, MarshalAs(UnmanagedType.Struct)] ref object pOutputVal, [In, MarshalAs(UnmanagedType.BStr)] string pTransformationUrl);
        void SetFromXml([In, MarshalAs(UnmanagedType.Struct)] object val);
        void SetFromXmlUrl([In, MarshalAs(UnmanagedType.BStr)] string pUrl);
        void TransformFromXml([In, MarshalAs(UnmanagedType.Struct)] object inputVal, [In, MarshalAs(UnmanagedType.Struct)] object transformationVal);
        void TransformWithUrlFromXml([In, MarshalAs(UnmanagedType.Struct)] object inputVal, [In, MarshalAs(UnmanagedType.BStr)] string pTransformationUrl);
        void TransformWithUrlFromUrlXml([In, MarshalAs(UnmanagedType.BStr)] string pInputUrl, [In, MarshalAs(UnmanagedType.BStr)] string pTransformationUrl);
        /// <summary>
        /// Takes XML as a plain string rather than a VARIANT, together with a validate flag passed
        /// through to the COM object.
        /// </summary>
        void SetFromXmlString([In, MarshalAs(UnmanagedType.BStr)] string pXml, [In] bool validate);
        /// <summary>
        /// Read-only, and reports which MmDocumentObjectType the object is.
        /// </summary>
        MmDocumentObjectType Type { get; }
    }
}
