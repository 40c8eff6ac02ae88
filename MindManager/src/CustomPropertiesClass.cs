/*
 * Wraps a COM coclass that holds custom property values as a runtime callable wrapper. Every
 * member is extern with InternalCall, so each call is forwarded through COM interop to the native
 * object identified by the Guid. ClassInterfaceType.None means callers reach these members through
 * the implemented interfaces rather than a generated class interface.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("6CFB612D-3236-4E7C-8D0D-7A2B4792BBF8")]
    public class CustomPropertiesClass : ICustomProperties, CustomProperties
    {
        /// <summary>
        /// pValue is marshaled as UnmanagedType.Struct, that is a VARIANT, so a boxed .NET value
        /// converts to the matching VARIANT type; the URI goes across as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac4)]
        public virtual extern void SetCustomPropertyValue([In, MarshalAs(UnmanagedType.BStr)] string pUri, [In, MarshalAs(UnmanagedType.Struct)] object pValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac5)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetCustomPropertyValue([In, MarshalAs(UnmanagedType.BStr)] string pUri);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac6)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsHTML([In, MarshalAs(UnmanagedType.BStr)] string pTableId, [In] bool pUseClassCustomProperty);
        /// <summary>
        /// When a caller omits validate, the DefaultParameterValue attribute supplies true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac7), TypeLibFunc(TypeLibFuncFlags.FReplaceable)]
        public virtual extern void SetFromXmlString([In, MarshalAs(UnmanagedType.BStr)] string pXml, [In, Optional, DefaultParameterValue(true)] bool validate);
        public virtual extern MmCustomPropertiesViewMode CustomPropertiesViewMode { get; set; }
    }
}
