/*
 * Exposes a COM collection of custom properties that can be enumerated from .NET and changed by
 * URI. Enumeration, adding and removing all go straight through interop to the native collection
 * object named by the Guid.
 */
namespace MindManager
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("A98E6189-F9EA-4C04-B1BC-6587DE57DB44")]
    public class CustomPropertyCollectionClass : ICustomPropertyCollection, CustomPropertyCollection, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator id; the custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, which lets foreach walk the collection.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// The new property comes back as a COM interface pointer wrapped in the CustomProperty
        /// interface type.
        /// </summary>
        [DispId(0xeac4), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CustomProperty AddCustomProperty([In, MarshalAs(UnmanagedType.BStr)] string pCustomPropertyUri, [In, MarshalAs(UnmanagedType.BStr)] string pCustomPropertyName, [In] MmCustomPropertyFormatType customPropertyFormatType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac5)]
        public virtual extern void RemoveCustomProperty([MarshalAs(UnmanagedType.BStr)] string pCustomPropertyUri);
    }
}
