/*
 * Enumerates the relationships in a collection and creates new ones attached to a topic or to a
 * boundary, each with optional callout text. Both add methods return the created Relationship, so
 * it can be configured further through IRelationship.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, TypeLibType((short) 0x10C0), Guid("C2A59F23-13F8-4EF0-B095-42CA6566BDAC")]
    public interface IRelationships : IEnumerable
    {
        /// <summary>
        /// Marshaled from the COM enumerator under DispId -4, so foreach works over the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1), DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// pCalloutText is optional in both add methods and can be left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)] [return: MarshalAs(UnmanagedType.Interface)]
        Relationship AddToTopic([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, [In, MarshalAs(UnmanagedType.BStr)] string pCalloutText = "");
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        Relationship AddToBoundary([In, MarshalAs(UnmanagedType.Interface)] Boundary pBoundary, [In, MarshalAs(UnmanagedType.BStr)] string pCalloutText = "");
    }
}
