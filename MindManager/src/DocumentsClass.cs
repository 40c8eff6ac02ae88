/*
 * Wraps the COM collection of documents. It enumerates the documents and creates or opens new
 * ones, returning each as a Document interface pointer. Enumeration goes through the member with
 * DispId -4. The custom marshaler turns the COM enumerator into an IEnumerator, which is what lets
 * foreach work on this collection.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// On GetEnumerator, DispId -4 is the standard COM new-enum identifier and TypeLibFunc(1) is
    /// the restricted flag, so type-library browsers hide it while enumeration still uses it.
    /// </summary>
    [ComImport, Guid("3F450D7A-3AEE-4D25-8D32-E1E06F5F01E8"), ClassInterface(ClassInterfaceType.None), TypeLibType((short) 2)]
    public class DocumentsClass : IDocuments, Documents, IEnumerable
    {
        // Methods
        [TypeLibFunc(1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Visible is optional and defaults to true; the new Document comes back marshalled as an
        /// interface pointer.
        /// </summary>
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Document Add([In] bool Visible = true);
        /// <summary>
        /// Creates a document from pTemplateFile; pPassword and Visible are optional, and Visible
        /// defaults to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Document AddFromTemplate([In, MarshalAs(UnmanagedType.BStr)] string pTemplateFile, [In, MarshalAs(UnmanagedType.BStr)] string pPassword = "", [In] bool Visible = true);
        /// <summary>
        /// Opens pFileName and takes the same optional password and visibility arguments as
        /// AddFromTemplate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x66)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Document Open([In, MarshalAs(UnmanagedType.BStr)] string pFileName, [In, MarshalAs(UnmanagedType.BStr)] string pPassword = "", [In] bool Visible = true);
        /// <summary>
        /// Builds a document from an XML string; Visible and validate both default to true when
        /// omitted.
        /// </summary>
        [DispId(0xeac4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Document AddExternalFromXmlString([In, MarshalAs(UnmanagedType.BStr)] string pXml, [In] bool Visible = true, [In] bool validate = true);
        /// <summary>
        /// Takes the same arguments as AddFromTemplate but has its own dispatch ID, so the call
        /// reaches a separate COM method.
        /// </summary>
        [DispId(0xeac5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Document AddExternalFromTemplate([In, MarshalAs(UnmanagedType.BStr)] string pTemplateFile, [In, MarshalAs(UnmanagedType.BStr)] string pPassword = "", [In] bool Visible = true);
    }
}
