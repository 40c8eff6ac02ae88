/*
 * Wraps a COM collection of custom property groups that offers nothing beyond enumeration. The
 * collection can therefore only be walked with foreach and has no count, indexer or add and remove
 * members.
 */
namespace MindManager
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("E54AFBA5-7CF4-42AF-B353-593DA068681B")]
    public class CustomPropertyGroupCollectionClass : ICustomPropertyGroupCollection, CustomPropertyGroupCollection, IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the new-enumerator member, and the custom marshaler turns the native
        /// enumerator into an IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
