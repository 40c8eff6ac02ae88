/*
 * Wraps the COM collection of file-dialog filters. It is enumerable with foreach through the
 * DispId -4 member, whose COM enumerator is marshalled into an IEnumerator. Add builds a filter
 * from a description and an extension string and returns it. Delete removes a filter by its int
 * index.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("1D8D749C-C53C-452D-9E32-57E875A68C78"), TypeLibType((short) 2)]
    public class FileDialogFiltersClass : IFileDialogFilters, FileDialogFilters, IEnumerable
    {
        // Methods
        [DispId(-4), TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// pDescription and pExtensions are both passed as BSTR strings, and the new
        /// FileDialogFilter comes back as an interface pointer.
        /// </summary>
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FileDialogFilter Add([In, MarshalAs(UnmanagedType.BStr)] string pDescription, [MarshalAs(UnmanagedType.BStr), In] string pExtensions);
        /// <summary>
        /// index is a plain int passed straight to the COM object; an index the COM side rejects
        /// surfaces as an exception.
        /// </summary>
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete([In] int index);
    }
}
