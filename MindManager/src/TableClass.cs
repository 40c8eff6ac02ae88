/*
 * Wraps a COM table object. Cell, Row, Column and CellRange return further COM objects for parts
 * of the table. InsertRow, InsertColumn, DeleteRow and DeleteColumn change the table's shape from
 * a start index and a count, and Sort orders it by one column. NewTransaction returns a
 * TableTransaction whose Start and Commit are declared in TableTransactionClass. The table can
 * also be exported as HTML or loaded from an XML string.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface((short) 0), TypeLibType((short) 2), Guid("48E084C8-5B99-47F0-8CE1-F55159E31B13")]
    public class TableClass : ITable, Table
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xeac6)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Cell Cell([In] int Row, [In] int Column);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xeac4)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Column Column([In] int Column);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xeac5)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Row Row([In] int Row);
        /// <summary>
        /// CellRange takes the two corners of the block, top-left first and bottom-right second,
        /// each given as row then column.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xeacf)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CellRange CellRange([In] int topRow, [In] int leftColumn, [In] int bottomRow, [In] int rightColumn);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xeaca)]
        public virtual extern void DeleteColumn([In] int Column, [In] int NumberOfColumns);
        [DispId(0xeacb), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeleteRow([In] int Row, [In] int NumberOfRows);
        /// <summary>
        /// The three bool flags are positional, so their order must be kept: class attribute, then
        /// row header, then column header.
        /// </summary>
        [DispId(0xeacd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsHTML([In, MarshalAs(UnmanagedType.BStr)] string pTableId, [In] bool pUseClassAttribute, [In] bool pIncludeRowHeader, [In] bool pIncludeColumnHeader);
        /// <summary>
        /// The top-left visible cell comes back through two out ints, and SetTopLeftVisibleCell
        /// sets it using the same row, column order.
        /// </summary>
        [DispId(0xead1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetTopLeftVisibleCell(out int pTopRow, out int pLeftColumn);
        [DispId(0xeac8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InsertColumn([In] int Column, [In] int NumberOfColumns);
        [DispId(0xeac9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InsertRow([In] int Row, [In] int NumberOfRows);
        [DispId(0xeace)][return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern TableTransaction NewTransaction([In, MarshalAs(UnmanagedType.BStr)] string pUndoCaption);
        /// <summary>
        /// TypeLibFunc value 0x40 marks the member as hidden. Validate defaults to true, so a
        /// caller that omits it requests validation.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0xead0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetFromXmlString([In, MarshalAs(UnmanagedType.BStr)] string pXml, [In] bool validate=true);
        /// <summary>
        /// SetCellBorder takes two corners as row1, column1 and row2, column2, followed by an int
        /// mask that is passed as given.
        /// </summary>
        [DispId(0xeac7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetCellBorder([In] int row1, [In] int column1, [In] int row2, [In] int column2, [In] int cellBorderMask);
        [DispId(0xead2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTopLeftVisibleCell([In] int topRow, [In] int leftColumn);
        [DispId(0xeacc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Sort([In] int Column, [In] bool ascending);
    }
}
