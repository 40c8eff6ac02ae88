/*
 * Wraps the COM collection of export filters. Callers can walk it with foreach, because the DispId
 * -4 member's COM enumerator is marshalled into an IEnumerator. Add creates a new filter in the
 * collection and returns it to the caller as an ExportFilter.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("1F85DDA1-0FE7-4036-9A21-90A67386810A"), TypeLibType((short) 2)]
    public class ExportFiltersClass : IExportFilters, ExportFilters, IEnumerable
    {
        // Methods
        [DispId(-4), TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// pName and pExtensionList are both passed as BSTR strings, and the new ExportFilter comes
        /// back as an interface pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)][DispId(100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ExportFilter Add([MarshalAs(UnmanagedType.BStr), In] string pName, [In, MarshalAs(UnmanagedType.BStr)] string pExtensionList);
    }
}
