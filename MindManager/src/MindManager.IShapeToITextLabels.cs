/*
 * Declares imported COM interfaces for topic shapes, sketches, synchronization bitsets, tables,
 * table definitions and transactions, tasks, task panes, text fonts and text labels. It also
 * declares the delegates for the table callbacks. The runtime forwards each call to a host object
 * located by the interface GUID and the member's DispId. Table work is split across ITable for
 * cells, ITableDefinition for URI-keyed column and row definitions, ITableTransaction with Start
 * and Commit, and ITableTransactionEvents.Execute, which hands over a Table. ISynchronization
 * splits each 64-bit bitset into two ints, which combine as ((long)(uint)upper << 32) |
 * (uint)lower. For example, lower -1 and upper 1 give 0x1FFFFFFFF, and the uint casts stop -1 from
 * sign-extending over the upper half.
 */
namespace MindManager
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

/// <summary>
/// Each Get/Set pair for types and margins handles the standard, floating and callout kinds
/// together, in that order. SetTopMargins(2, 4, 6) therefore sets standard to 2, floating to 4 and
/// callout to 6. To change one value, read all three with the matching Get call first and pass the
/// other two back unchanged. LoadImages and SaveImages take the three file names in the same order.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("0C8A0293-DF12-41C4-836B-884C6FA9B54D")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
public interface IShape
{
    
    // Retrieves the default shapes to be used for new topics.
    [System.Runtime.InteropServices.DispIdAttribute(100)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetTypes(out MmStandardTopicShape pStandardType, out MmFloatingTopicShape pFloatingType, out MmCalloutTopicShape pCalloutType);
    
    // Sets the default shapes for new topics.
    [System.Runtime.InteropServices.DispIdAttribute(101)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetTypes(
                [System.Runtime.InteropServices.In()] MmStandardTopicShape standardType, 
                [System.Runtime.InteropServices.In()] MmFloatingTopicShape floatingType, 
                [System.Runtime.InteropServices.In()] MmCalloutTopicShape calloutType);
    
    // Retrieves the top margins of the shapes of topics.
    [System.Runtime.InteropServices.DispIdAttribute(102)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetTopMargins(out float pStandardTopicMargin, out float pFloatingTopicMargin, out float pCalloutTopicMargin);
    
    // Sets the top margins of the shapes of topics.
    [System.Runtime.InteropServices.DispIdAttribute(103)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetTopMargins(
                [System.Runtime.InteropServices.In()] float standardTopicMargin, 
                [System.Runtime.InteropServices.In()] float floatingTopicMargin, 
                [System.Runtime.InteropServices.In()] float calloutTopicMargin);
    
    // Retrieves the bottom margins of the shapes of topics.
    [System.Runtime.InteropServices.DispIdAttribute(104)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetBottomMargins(out float pStandardTopicMargin, out float pFloatingTopicMargin, out float pCalloutTopicMargin);
    
    // Set the bottom margins of the shapes of topics.
    [System.Runtime.InteropServices.DispIdAttribute(105)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetBottomMargins(
                [System.Runtime.InteropServices.In()] float standardTopicMargin, 
                [System.Runtime.InteropServices.In()] float floatingTopicMargin, 
                [System.Runtime.InteropServices.In()] float clloutTopicMargin);
    
    // Retrieves the left margins of the shapes of topics.
    [System.Runtime.InteropServices.DispIdAttribute(106)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetLeftMargins(out float pStandardTopicMargin, out float pFloatingTopicMargin, out float pCalloutTopicMargin);
    
    // Sets the left margins of the shapes of topics.
    [System.Runtime.InteropServices.DispIdAttribute(107)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetLeftMargins(
                [System.Runtime.InteropServices.In()] float standardTopicMargin, 
                [System.Runtime.InteropServices.In()] float floatingTopicMargin, 
                [System.Runtime.InteropServices.In()] float calloutTopicMargin);
    
    // Retrieves the right margins of the shapes of topics.
    [System.Runtime.InteropServices.DispIdAttribute(108)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetRightMargins(out float pStandardTopicMargin, out float pFloatingTopicMargin, out float pCalloutTopicMargin);
    
    // Sets the right margins of the shapes of topics.
    [System.Runtime.InteropServices.DispIdAttribute(109)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetRightMargins(
                [System.Runtime.InteropServices.In()] float standardTopicMargin, 
                [System.Runtime.InteropServices.In()] float floatingTopicMargin, 
                [System.Runtime.InteropServices.In()] float calloutTopicMargin);
    
    // Loads the Standard, Floating and Callout topic images.
    [System.Runtime.InteropServices.DispIdAttribute(110)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void LoadImages(
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pStandardTopicShapeFileName, 
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pFloatingTopicShapeFileName, 
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pCalloutTopicShapeFileName);
    
    // Saves the Standard, Floating or Callout topic shapes.
    [System.Runtime.InteropServices.DispIdAttribute(111)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SaveImages(
                [System.Runtime.InteropServices.In()] MmGraphicType Type, 
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pStandardTopicShapeFileName, 
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pFloatingTopicShapeFileName, 
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pCalloutTopicShapeFileName);
    
    // Retrieves the automatic property of the standard, floating and callout
    // topic shapes. The automatic property specifies whether the size of the
    // topic shape is forced to adjust to the size of the topic text.
    [System.Runtime.InteropServices.DispIdAttribute(112)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetAutomatic(out bool pIsStandardTopicAutomatic, out bool pIsFloatingTopicAutomatic, out bool pIsCalloutTopicAutomatic);
    
    // Sets the automatic property of the standard, floating and
    // callout topic shapes.  The automatic property specifies whether the
    // size of the topic shape is forced to adjust to the size of the topic
    // text.
    [System.Runtime.InteropServices.DispIdAttribute(113)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetAutomatic();
}

/// <summary>
/// Save and SaveWithSize both take a path and an MmGraphicType. SaveWithSize adds Width and Height
/// as whole-number ints.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("912B20DF-2973-49C9-912A-140C531A0DAD")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
public interface ISketch
{
    
    // Saves the sketch to the local drive in the desired format
    [System.Runtime.InteropServices.DispIdAttribute(60100)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Save([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pPath, [System.Runtime.InteropServices.In()] MmGraphicType graphicType);
    
    // Removes embedded sketch images so that the topics appear
    // as plain topics on the map
    [System.Runtime.InteropServices.DispIdAttribute(60101)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Delete();
    
    // Saves the sketch with a width and height to the local drive in the
    // desired format
    [System.Runtime.InteropServices.DispIdAttribute(60102)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SaveWithSize([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pPath, [System.Runtime.InteropServices.In()] MmGraphicType graphicType, [System.Runtime.InteropServices.In()] int Width, [System.Runtime.InteropServices.In()] int Height);
}

// Interface to resolve synchronization conflicts
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("1DAA3D5A-F5C9-4061-9CC7-8F04A719B47F")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
public interface ISynchronization
{
    
    // Resets dirty and generation bitsets
    [System.Runtime.InteropServices.DispIdAttribute(100)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void ResetBitsets();
    
    // Retrieves the dirty bitset
    [System.Runtime.InteropServices.DispIdAttribute(101)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetDirtyBitset(out int pLower32Bit, out int pUpper32Bit);
    
    // Retrieves the generation bitset
    [System.Runtime.InteropServices.DispIdAttribute(102)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetGenerationBitset(out int pLower32Bit, out int pUpper32Bit);
}

/// Table interface. Can be retrieved from topic notes or external objects
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("E493B0A3-4F2F-42EF-B836-1487DB6A418A")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
public interface ITable
{
    
    /// <summary>
    /// Returns the Column object for one int index. Row and Cell below return their objects the
    /// same way.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60100)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    Column Column([System.Runtime.InteropServices.In()] int Column);
    
    /// <summary>
    /// Returns the Row object for one int index.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60101)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    Row Row([System.Runtime.InteropServices.In()] int Row);
    
    /// <summary>
    /// Row comes before column. CellRange, SetCellBorder and GetTopLeftVisibleCell keep the same
    /// row-then-column order for each corner.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60102)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    Cell Cell([System.Runtime.InteropServices.In()] int Row, [System.Runtime.InteropServices.In()] int Column);
    
    /// <summary>
    /// Applies cellBorderMask to the block with corners (row1, column1) and (row2, column2). The
    /// mask is an int, so several bits can be combined with |.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60103)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetCellBorder(
                [System.Runtime.InteropServices.In()] int row1, 
                [System.Runtime.InteropServices.In()] int column1, 
                [System.Runtime.InteropServices.In()] int row2, 
                [System.Runtime.InteropServices.In()] int column2, 
                [System.Runtime.InteropServices.In()] int cellBorderMask);
    
    /// <summary>
    /// Uses a start index plus a count, a shape shared by InsertRow, DeleteColumn and DeleteRow.
    /// For example, InsertColumn(2, 3) asks for three columns at index 2.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60104)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void InsertColumn([System.Runtime.InteropServices.In()] int Column, [System.Runtime.InteropServices.In()] int NumberOfColumns);
    
    /// <summary>
    /// Start row index first, then how many rows.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60105)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void InsertRow([System.Runtime.InteropServices.In()] int Row, [System.Runtime.InteropServices.In()] int NumberOfRows);
    
    /// <summary>
    /// Start column index first, then how many columns.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60106)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void DeleteColumn([System.Runtime.InteropServices.In()] int Column, [System.Runtime.InteropServices.In()] int NumberOfColumns);
    
    /// <summary>
    /// Start row index first, then how many rows.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60107)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void DeleteRow([System.Runtime.InteropServices.In()] int Row, [System.Runtime.InteropServices.In()] int NumberOfRows);
    
    /// <summary>
    /// Sorts on one column index. Pass false for ascending to get the other order.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60108)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Sort([System.Runtime.InteropServices.In()] int Column, [System.Runtime.InteropServices.In()] bool ascending);
    
    /// Get the table as an HTML string
    [System.Runtime.InteropServices.DispIdAttribute(60109)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetAsHTML(
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pTableId, 
                [System.Runtime.InteropServices.In()] bool pUseClassAttribute, 
                [System.Runtime.InteropServices.In()] bool pIncludeRowHeader, 
                [System.Runtime.InteropServices.In()] bool pIncludeColumnHeader);
    
    /// Create a new Table transaction
    [System.Runtime.InteropServices.DispIdAttribute(60110)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    TableTransaction NewTransaction([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pUndoCaption);
    
    /// <summary>
    /// Bounds the block by topRow and leftColumn, then bottomRow and rightColumn. This is the same
    /// row, column, row, column order as SetCellBorder.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60111)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    CellRange CellRange(
                [System.Runtime.InteropServices.In()] int topRow, 
                [System.Runtime.InteropServices.In()] int leftColumn, 
                [System.Runtime.InteropServices.In()] int bottomRow, 
                [System.Runtime.InteropServices.In()] int rightColumn);
    
    /// <summary>
    /// FHidden keeps this member out of type-library browsers. validate is sent as true unless the
    /// caller passes false.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60112)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    void SetFromXmlString(
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pXml, 
                [System.Runtime.InteropServices.In()] bool validate = true);
    
    /// <summary>
    /// Returns the position as two out ints, row first. SetTopLeftVisibleCell takes them in the
    /// same order, so a saved position can be restored by passing both back.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60113)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetTopLeftVisibleCell(out int pTopRow, out int pLeftColumn);
    
    /// <summary>
    /// Takes the row first, then the column, matching GetTopLeftVisibleCell.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60114)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetTopLeftVisibleCell([System.Runtime.InteropServices.In()] int topRow, [System.Runtime.InteropServices.In()] int leftColumn);
}

/// Definition of columns and their appearance (one per table)
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("5D2D9CA7-1FC7-4372-9C77-5C20B626FA18")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
public interface ITableDefinition
{
    
    /// <summary>
    /// Identifies the column definition by a URI string and places it at ColumnIndex.
    /// RemoveColumnDefinition finds it again by that URI, not by index.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60100)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    ColumnDefinition AddColumnDefinition([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pColumnUri, [System.Runtime.InteropServices.In()] int ColumnIndex);
    
    /// <summary>
    /// Looks the definition up by the URI given when it was added.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60101)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void RemoveColumnDefinition([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pColumnUri);
    
    /// <summary>
    /// Row counterpart of AddColumnDefinition: keyed by URI and placed at the int Row.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60102)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    RowDefinition AddRowDefinition([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pRowUri, [System.Runtime.InteropServices.In()] int Row);
    
    /// <summary>
    /// Looks the definition up by the URI given to AddRowDefinition.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60103)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void RemoveRowDefinition([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pRowUri);
}

/// Events fired by the map to client apps
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("21E83CE1-1206-472B-812E-43E2D8934E28")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface ITableDefinitionEvents
{
    
    // return true to receive the OnEditSpreadsheet notification
    [System.Runtime.InteropServices.DispIdAttribute(1)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void CanEditSpreadsheet(ref bool pCanEditSpreadsheet);
    
    // return true to receive the OnEditChart notification
    [System.Runtime.InteropServices.DispIdAttribute(2)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void CanEditChart(ref bool pCanEditChart);
    
    // return true if table allows it to have a chart
    [System.Runtime.InteropServices.DispIdAttribute(3)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void CanHaveChart(ref bool pCanHaveChart);
    
    // return true to receive the OnEditSpreadsheetProperties notification
    [System.Runtime.InteropServices.DispIdAttribute(4)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void CanEditSpreadsheetProperties(ref bool pCanEditProperties);
    
    // return true to receive the OnEditChartProperties notification
    [System.Runtime.InteropServices.DispIdAttribute(5)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void CanEditChartProperties(ref bool pCanEditProperties);
}

// Event definition
[System.Runtime.InteropServices.ComVisibleAttribute(false)]
public delegate void ITableDefinitionEvents_CanEditChartEventHandler(out bool pCanEditChart);

// Event definition
[System.Runtime.InteropServices.ComVisibleAttribute(false)]
public delegate void ITableDefinitionEvents_CanEditChartPropertiesEventHandler(out bool pCanEditProperties);

// Event definition
[System.Runtime.InteropServices.ComVisibleAttribute(false)]
public delegate void ITableDefinitionEvents_CanEditSpreadsheetEventHandler(out bool pCanEditSpreadsheet);

// Event definition
[System.Runtime.InteropServices.ComVisibleAttribute(false)]
public delegate void ITableDefinitionEvents_CanEditSpreadsheetPropertiesEventHandler(out bool pCanEditProperties);

// Event definition
[System.Runtime.InteropServices.ComVisibleAttribute(false)]
public delegate void ITableDefinitionEvents_CanHaveChartEventHandler(out bool pCanHaveChart);

/// Table transaction. Encapsulates multiple contents changes to the table and Excel
/// into undo/redo functionality so that the user can click once to undo all of the changes
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("8E7973B0-B3FE-4B7C-91A1-70D21861FC94")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
public interface ITableTransaction : ICallbackBase
{
    
    // Execute the callback event
    [System.Runtime.InteropServices.DispIdAttribute(3101)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Commit();
    
    // Start transaction
    [System.Runtime.InteropServices.DispIdAttribute(100)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Start();
}

/// <summary>
/// Callback interface with one method. ITableTransactionEvents_ExecuteEventHandler takes the same
/// single Table argument.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("0EC0884F-DB76-45F9-9B80-0412AAE4FEF5")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface ITableTransactionEvents
{
    
    /// <summary>
    /// Receives the Table as an input interface pointer and returns nothing to the caller.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Execute([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Table pTable);
}

// Event definition
[System.Runtime.InteropServices.ComVisibleAttribute(false)]
public delegate void ITableTransactionEvents_ExecuteEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Table pTable);

/// <summary>
/// GetDuration and SetDuration both take an MmDurationUnit. The duration is a whole-number int
/// expressed in that unit.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("DD5241F1-BF71-41CD-9B67-5B95A0BE03CD")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
public interface ITask
{
    
    // Returns the duration of a task in days, hours or minutes.
    [System.Runtime.InteropServices.DispIdAttribute(100)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int GetDuration([System.Runtime.InteropServices.In()] MmDurationUnit unit);
    
    // Sets the duration of a task.
    [System.Runtime.InteropServices.DispIdAttribute(101)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetDuration([System.Runtime.InteropServices.In()] MmDurationUnit unit, [System.Runtime.InteropServices.In()] int duration);
    /// <summary>
    /// Read-write int value.
    /// </summary>
    int Complete { get; set; }
    /// <summary>
    /// Read-only string value with no setter.
    /// </summary>
    string Resources { get; }
}

/// Task panes are optional user-defined dialog boxes that can be
/// docked within MindManager.
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("0E2D0475-11C2-4011-99F3-3C586D051879")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
public interface ITaskPane
{
    
    /// <summary>
    /// Takes no arguments and returns nothing.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60100)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Delete();
    
    /// <summary>
    /// Takes no arguments and returns nothing.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60101)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Activate();
    /// <summary>
    /// Read-write string, separate from TabCaption.
    /// </summary>
    string Caption { get; set; }
    /// <summary>
    /// Read-write string, separate from Caption.
    /// </summary>
    string TabCaption { get; set; }
    /// <summary>
    /// Read-write bool.
    /// </summary>
    bool Visible { get; set; }
    /// <summary>
    /// Window handle held as a 32-bit int that can also be set. APIs that expect an IntPtr need it
    /// wrapped with new IntPtr(value).
    /// </summary>
    int hWnd { get; set; }
}

/// <summary>
/// Enumerable collection of task panes. Add takes a window handle as an int, then an icon path and
/// long and short caption strings.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("CB7D8AC5-CE81-4F70-A749-F2B928BA4202")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
public interface ITaskPanes : System.Collections.IEnumerable
{
    
    /// <summary>
    /// DispId -4 and EnumeratorToEnumVariantMarshaler expose the COM enumerator to foreach as a
    /// .NET IEnumerator. The new modifier hides the inherited IEnumerable.GetEnumerator, so calls
    /// through ITaskPanes reach this mapped version. FRestricted marks it as not meant for direct
    /// script use.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(-4)]
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu"+
        "stomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5"+
        "0a3a")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new System.Collections.IEnumerator GetEnumerator();
    
    /// Creates a new TaskPane
    [System.Runtime.InteropServices.DispIdAttribute(60100)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    TaskPane Add(
                [System.Runtime.InteropServices.In()] int hWnd, 
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pIconPath, 
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pLongCaption, 
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pShortCaption);
}

/// <summary>
/// All three methods take attributeFlags as an int, so several attributes can be passed in one call
/// by combining bits with |.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
[System.Runtime.InteropServices.GuidAttribute("239A2569-B27E-4287-9D1A-3F61EE08FFA3")]
public interface ITextFont
{
    
    /// <summary>
    /// Same int argument as SetAttributeAutomatic but a different DispId, so the two calls reach
    /// different host members.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(51101)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetAutomatic([System.Runtime.InteropServices.In()] int attributeFlags);
    
    /// <summary>
    /// Returns one bool for whatever flag set is passed.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(52101)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    bool IsAttributeAutomatic([System.Runtime.InteropServices.In()] int attributeFlags);
    
    /// <summary>
    /// Same signature as SetAutomatic above, under DispId 52102.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(52102)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetAttributeAutomatic([System.Runtime.InteropServices.In()] int attributeFlags);
    /// <summary>
    /// Read-write bool.
    /// </summary>
    bool Bold { get; set; }
    /// <summary>
    /// Read-write single-precision value.
    /// </summary>
    float Size { get; set; }
}

/// <summary>
/// Imported interface with one Delete member.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("3DF26006-88A1-467D-B3CE-10FDFE8A3453")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
public interface ITextLabel
{
    
    /// <summary>
    /// Takes no arguments and returns nothing.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60100)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Delete();
}

/// <summary>
/// Every member below except the enumerator and RemoveAll addresses a label by its name string.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("741050D8-3A3D-44C5-A558-E6B0F7826F62")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
public interface ITextLabels : System.Collections.IEnumerable
{
    
    /// <summary>
    /// Same DISPID -4 enumerator mapping as ITaskPanes.GetEnumerator, with new hiding the inherited
    /// IEnumerable member.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(-4)]
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu"+
        "stomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5"+
        "0a3a")]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new System.Collections.IEnumerator GetEnumerator();
    
    /// <summary>
    /// toggleIfMapMarker is sent as true unless the caller passes false.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60100)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    TextLabel AddTextLabel([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pName, [System.Runtime.InteropServices.In()] bool toggleIfMapMarker = true);
    
    /// <summary>
    /// Removes by name, using the same string passed to AddTextLabel.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60101)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void RemoveTextLabel([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pName);
    
    /// <summary>
    /// Takes no arguments, unlike RemoveTextLabel, which removes one named label.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60102)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void RemoveAll();
    
    /// <summary>
    /// Returns a plain bool for the given name, which can be checked before calling GetTextLabel.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60103)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    bool ContainsTextLabel([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pName);
    
    /// <summary>
    /// Returns the TextLabel for the given name as an interface pointer.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60104)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    TextLabel GetTextLabel([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pName);
}
}
