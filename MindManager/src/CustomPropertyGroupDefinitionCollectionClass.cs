/*
 * Wraps a COM collection of custom property group definitions. Items can be reached three ways:
 * enumeration, Count with the int indexer, or adding and removing by group URI. Every member is
 * extern, so the native object holds the items and any checks on URIs or indexes are made there.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("241C7C75-3915-4212-A533-7281CC936AC4"), ComImport]
    public class CustomPropertyGroupDefinitionCollectionClass : ICustomPropertyGroupDefinitionCollection, CustomPropertyGroupDefinitionCollection, IEnumerable
    {
        /// <summary>
        /// Carries the same new-enumerator DispId and IEnumVARIANT-to-IEnumerator marshaling as the
        /// sibling collection classes.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")][DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Both URI and name go across as BSTRs, and the new definition returns as a wrapped
        /// interface pointer.
        /// </summary>
        [DispId(0xeac4), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CustomPropertyGroupDefinition AddCustomPropertyGroupDefinition([In, MarshalAs(UnmanagedType.BStr)] string pCustomPropertyGroupUri, [MarshalAs(UnmanagedType.BStr), In] string pCustomPropertyGroupName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac5)]
        public virtual extern void RemoveCustomPropertyGroupDefinition([In, MarshalAs(UnmanagedType.BStr)] string pCustomPropertyGroupUri);
        public virtual extern int Count { get; }
        public virtual extern CustomPropertyGroupDefinition this[[In] int index] { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
