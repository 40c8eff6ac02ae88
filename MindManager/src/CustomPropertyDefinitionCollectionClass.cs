/*
 * Exposes a COM collection of custom property definitions, reachable by enumeration, by index and
 * by URI. Count and the indexer offer a second way to walk the items besides GetEnumerator. Each
 * member forwards to the native object, so any checks on indexes or URIs happen on the COM side.
 */
namespace MindManager
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("E59A606C-EFAC-4A82-8270-0EDAED87CA41"), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class CustomPropertyDefinitionCollectionClass : ICustomPropertyDefinitionCollection, CustomPropertyDefinitionCollection, IEnumerable
    {
        /// <summary>
        /// Uses the same enumerator marshaling as the other collections, turning the native
        /// IEnumVARIANT into an IEnumerator for foreach.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)][DispId(0xeac4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern CustomPropertyDefinition AddCustomPropertyDefinition([In, MarshalAs(UnmanagedType.BStr)] string pCustomPropertyUri, [In, MarshalAs(UnmanagedType.BStr)] string pCustomPropertyName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac5)]
        public virtual extern void RemoveCustomPropertyDefinition([In, MarshalAs(UnmanagedType.BStr)] string pCustomPropertyUri);
        /// <summary>
        /// Read together with the indexer for walking by position; what index range it accepts is
        /// decided by the COM object.
        /// </summary>
        public virtual extern int Count { get; }
        public virtual extern CustomPropertyDefinition this[[In] int index] { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
