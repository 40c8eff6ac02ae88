/*
 * Wraps a COM format definition that offers the same list-option and masked-field members as
 * CustomPropertyFormatClass, with the same DispIds, and adds a read/write FormatType. DispIds
 * belong to each interface, so matching values in both classes do not conflict. Each call passes
 * through interop to the native object.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("F36F3C8F-9F0F-418A-9FFD-8663174F973B"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class CustomPropertyFormatDefinitionClass : ICustomPropertyFormatDefinition, CustomPropertyFormatDefinition
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac5)]
        public virtual extern void SetMaskedFieldOptions([In, MarshalAs(UnmanagedType.BStr)] string pMask, [In, MarshalAs(UnmanagedType.BStr)] string pLiteral, [In, MarshalAs(UnmanagedType.BStr)] string pValidChars);
        [DispId(0xeac6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddListOption([In, MarshalAs(UnmanagedType.BStr)] string pOption);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac7)]
        public virtual extern void RemoveListOption([In, MarshalAs(UnmanagedType.BStr)] string pOption);
        [DispId(0xeac8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAllListOptions();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac9)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetListOption([In] int index);
        [DispId(0xeaca), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetListOptionCount();
        /// <summary>
        /// Unlike the other members it has no DispId attribute of its own here and is read and set
        /// through the implemented interfaces.
        /// </summary>
        public virtual extern MmCustomPropertyFormatType FormatType { get; set; }
    }
}
