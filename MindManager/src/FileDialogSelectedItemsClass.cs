/*
 * Wraps the COM collection of items selected in a file dialog. It offers only enumeration, through
 * the DispId -4 member.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// The custom marshaler on GetEnumerator turns the COM enumerator into an IEnumerator, so
    /// foreach can walk the selected items.
    /// </summary>
    [ComImport, TypeLibType((short) 2), Guid("A98B206E-9346-4AF7-862B-9568292FD485"), ClassInterface(ClassInterfaceType.None)]
    public class FileDialogSelectedItemsClass : IFileDialogSelectedItems, FileDialogSelectedItems, IEnumerable
    {
        // Methods
        [DispId(-4), TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
