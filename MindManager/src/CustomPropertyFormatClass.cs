/*
 * Wraps a COM format object for a custom property that manages a list of string options and
 * masked-field settings. Options are read by pairing GetListOptionCount with GetListOption(index).
 * All calls are marshaled straight to the native object.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("885F3021-37D7-4CC1-8142-A490CFF0B6DF"), ComImport]
    public class CustomPropertyFormatClass : ICustomPropertyFormat, CustomPropertyFormat
    {
        /// <summary>
        /// Mask, literal and valid characters are sent together as three BSTRs in a single call.
        /// </summary>
        [DispId(0xeac5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMaskedFieldOptions([In, MarshalAs(UnmanagedType.BStr)] string pMask, [In, MarshalAs(UnmanagedType.BStr)] string pLiteral, [In, MarshalAs(UnmanagedType.BStr)] string pValidChars);
        [DispId(0xeac6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddListOption([In, MarshalAs(UnmanagedType.BStr)] string pOption);
        [DispId(0xeac7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveListOption([In, MarshalAs(UnmanagedType.BStr)] string pOption);
        [DispId(0xeac8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAllListOptions();
        /// <summary>
        /// Reads one option by position; take the upper limit from GetListOptionCount rather than
        /// assuming a base.
        /// </summary>
        [DispId(0xeac9), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetListOption([In] int index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeaca)]
        public virtual extern int GetListOptionCount();
    }
}
