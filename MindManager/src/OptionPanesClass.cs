/*
 * COM class for a collection of option panes. Managed code can use foreach over it, and Add
 * returns an OptionPane. Both members are extern, so every call goes through the COM runtime
 * rather than through a managed body.
 */
namespace MindManager {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("39659C2F-5CC5-4A69-8B93-DF273996DF2C")]
    public class OptionPanesClass : IOptionPanes, OptionPanes, IEnumerable {
        /// <summary>
        /// DispId -4 is the standard COM enumeration id, and the custom marshaler turns the native
        /// enumerator into an IEnumerator, which is what lets foreach work.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// hWnd crosses as a 32-bit int and pCaption as a BSTR, and the result comes back as a COM
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(60100)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern OptionPane Add([In] int hWnd, [In, MarshalAs(UnmanagedType.BStr)] string pCaption);
    }
}
