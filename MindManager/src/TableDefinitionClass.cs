/*
 * Wraps a COM table-definition object that adds and removes column and row definitions keyed by a
 * URI string. Adding also takes an index, while removing needs only the URI. The object also
 * exposes events through ITableDefinitionEvents_Event.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComSourceInterfaces names the outgoing event interface in a list ended by two null
    /// characters, which lets .NET handlers be attached as ordinary events.
    /// </summary>
    [ComImport, TypeLibType((short) 2), Guid("69642C7F-1F90-4551-93A2-B416F5E8491F"), ComSourceInterfaces("MindManager.ITableDefinitionEvents\0\0"), ClassInterface((short) 0)]
    public class TableDefinitionClass : ITableDefinition, TableDefinition, ITableDefinitionEvents_Event
    {
        [DispId(0xeac4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ColumnDefinition AddColumnDefinition([In, MarshalAs(UnmanagedType.BStr)] string pColumnUri, [In] int ColumnIndex);
        [DispId(0xeac6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RowDefinition AddRowDefinition([In, MarshalAs(UnmanagedType.BStr)] string pRowUri, [In] int Row);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xeac5)]
        public virtual extern void RemoveColumnDefinition([In, MarshalAs(UnmanagedType.BStr)] string pColumnUri);
        [DispId(0xeac7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveRowDefinition([In, MarshalAs(UnmanagedType.BStr)] string pRowUri);
    }
}
