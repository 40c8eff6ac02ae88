/*
 * Declares the .NET-side wrappers for a set of COM classes in the MindManager object model, plus
 * the integer enums their methods take and return. Every class is a ComImport coclass whose
 * methods and events are extern and InternalCall. The runtime forwards each call to the COM object
 * created from the class's Guid, converting strings to BSTR and interface results to
 * runtime-callable wrappers along the way. The collection classes hand back item wrappers from
 * their Add or Find methods and expose COM enumeration as IEnumerable. Enums are passed across the
 * boundary as plain integers, so their numeric values must match what the COM side expects.
 */
namespace MindManager
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Creating this class with new asks COM for the coclass registered under this Guid.
    /// ClassInterfaceType.None means no extra class interface is generated, so callers reach the
    /// members through the interfaces it lists. FCanCreate marks the coclass as one clients may
    /// instantiate directly.
    /// </summary>
    [ComImport, Guid("04014ee6-071e-4db1-b5aa-1bd7f06dd109"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class ImportFiltersClass : IImportFilters, ImportFilters, IEnumerable
    {
        /// <summary>
        /// Dispatch id -4 is the standard COM id for the new-enumerator member. The custom
        /// marshaler wraps the IEnumVARIANT the object returns in a managed IEnumerator, which is
        /// what lets foreach walk the collection. TypeLibFunc 1 is the restricted flag, which hides
        /// the member from scripting browsers.
        /// </summary>
        [DispId(-4), TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Both strings are marshaled as BSTRs. The result is the wrapper for the filter the COM
        /// object adds, returned as an interface pointer. Any checks on the name or extension list
        /// happen on the COM side, not here.
        /// </summary>
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImportFilter Add([In, MarshalAs(UnmanagedType.BStr)] string pName, [In, MarshalAs(UnmanagedType.BStr)] string pExtensionList);
    }

    /// <summary>
    /// Wraps a single marker object, which callers usually get from one of the MapMarkerGroupClass
    /// Add methods rather than by creating it directly.
    /// </summary>
    [ComImport, Guid("62b6ec78-46cb-44c9-9039-ea572d299952"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class MapMarkerClass : IMapMarker, MapMarker
    {
        /// <summary>
        /// This dispatch id also appears on other classes in this file, but dispatch ids are scoped
        /// to their own interface, so they do not clash.
        /// </summary>
        [DispId(0xc79d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
    }

    /// <summary>
    /// Read-only view of a marker's colour, with its channels delivered separately through GetARGB.
    /// </summary>
    [ComImport, Guid("11240c13-9bcc-4f64-a949-d071da50670d"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MapMarkerColorClass : IMapMarkerColor, MapMarkerColor
    {
        /// <summary>
        /// Each channel comes back through its own out byte, so it lies between 0 and 255. To pack
        /// them into one ARGB integer, shift alpha by 24, red by 16 and green by 8. For example,
        /// alpha 255, red 255, green 0 and blue 0 give 0xFFFF0000.
        /// </summary>
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetARGB(out byte pAlpha, out byte pRed, out byte pGreen, out byte pBlue);
    }

    /// <summary>
    /// A marker group that can be enumerated for its markers and that builds new markers through
    /// its Add methods. Each Add method takes a label and returns the new MapMarker wrapper.
    /// </summary>
    [ComImport, Guid("144feec5-8a04-4abb-bb80-165afbb62090"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class MapMarkerGroupClass : IMapMarkerGroup, MapMarkerGroup, IEnumerable
    {
        /// <summary>
        /// Enumerates the markers in this group using the same new-enumerator marshaling as the
        /// other collection classes.
        /// </summary>
        [DispId(-4), TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Removes the group through its own dispatch id. The wrapper object stays usable on the
        /// managed side, but what later calls do after the removal is decided by the COM object.
        /// </summary>
        [DispId(0xc79d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        /// <summary>
        /// The colour is passed as a Color interface pointer, not as ARGB bytes, so the caller
        /// needs an existing Color object.
        /// </summary>
        [DispId(0xc79e), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MapMarker AddFillColorMarker([In, MarshalAs(UnmanagedType.BStr)] string pLabel, [In, MarshalAs(UnmanagedType.Interface)] Color pFillColor);
        [DispId(0xc79f), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MapMarker AddTextColorMarker([In, MarshalAs(UnmanagedType.BStr)] string pLabel, [In, MarshalAs(UnmanagedType.Interface)] Color pTextColor);
        /// <summary>
        /// The MmTaskPriority value crosses the boundary as its underlying integer, so only values
        /// the COM side recognizes are meaningful.
        /// </summary>
        [DispId(0xc7a0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MapMarker AddPriorityMarker([In, MarshalAs(UnmanagedType.BStr)] string pLabel, [In] MmTaskPriority Priority);
        /// <summary>
        /// The integer is passed through unchanged. No range check is made on the managed side.
        /// </summary>
        [DispId(0xc7a1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MapMarker AddPercentageCompleteMarker([In, MarshalAs(UnmanagedType.BStr)] string pLabel, [In] int percentage);
        /// <summary>
        /// Like AddPriorityMarker, the MmStockIcon value travels as its underlying integer.
        /// </summary>
        [DispId(0xc7a2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MapMarker AddStockIconMarker([In, MarshalAs(UnmanagedType.BStr)] string pLabel, [In] MmStockIcon Icon);
        /// <summary>
        /// The file name is marshaled as a BSTR. Resolving and loading the file is left to the COM
        /// object.
        /// </summary>
        [DispId(0xc7a3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MapMarker AddCustomIconMarker([In, MarshalAs(UnmanagedType.BStr)] string pLabel, [In, MarshalAs(UnmanagedType.BStr)] string pFileName);
        [DispId(0xc7a4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MapMarker AddResourceMarker([In, MarshalAs(UnmanagedType.BStr)] string pLabel);
        [DispId(0xc7a5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MapMarker AddCategoryMarker([In, MarshalAs(UnmanagedType.BStr)] string pLabel);
        /// <summary>
        /// Its dispatch id sits outside the consecutive run used by the other Add methods above. It
        /// shares that id with AddTextLabelMarkerGroup, which is on a different interface, so the
        /// two do not collide.
        /// </summary>
        [DispId(0xeac4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MapMarker AddTextLabelMarker([In, MarshalAs(UnmanagedType.BStr)] string pLabel);
    }

    /// <summary>
    /// The top-level group collection. Its methods either create a group by name or fetch one of
    /// the mandatory groups by type.
    /// </summary>
    [ComImport, Guid("91fcc0cb-fa01-4489-b321-0e5cbd2a8472"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class MapMarkerGroupsClass : IMapMarkerGroups, MapMarkerGroups, IEnumerable
    {
        [DispId(-4), TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(0xc79d), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MapMarkerGroup AddIconMarkerGroup([In, MarshalAs(UnmanagedType.BStr)] string pName);
        /// <summary>
        /// Selects the group by an MmMapMarkerGroupType value rather than by name, so it needs no
        /// label argument.
        /// </summary>
        [DispId(0xc79e), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MapMarkerGroup GetMandatoryMarkerGroup([In] MmMapMarkerGroupType Type);
        [DispId(0xeac4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MapMarkerGroup AddTextLabelMarkerGroup([In, MarshalAs(UnmanagedType.BStr)] string pName);
    }

    /// <summary>
    /// ComSourceInterfaces takes its list of event interfaces as a string of null-separated names
    /// ending in a double null. Here that list names a single interface, which the runtime uses to
    /// connect the events declared below to the COM object's connection point.
    /// </summary>
    [ComImport, ComSourceInterfaces("MindManager.IMapPartEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("90e6448e-3594-4a68-b8ad-27650261494b")]
    public class MapPartClass : IMapPart, MapPart, IMapPartEvents_Event
    {
        /// <summary>
        /// Commit and RefreshTopic are plain dispatch calls. The three events below are the path by
        /// which the COM object calls back into managed handlers.
        /// </summary>
        [DispId(0xc1d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Commit();
        /// <summary>
        /// Takes the Topic as an interface pointer, so the caller must pass a live Topic wrapper.
        /// </summary>
        [DispId(0xc79d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RefreshTopic([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);
        /// <summary>
        /// Adding a handler to any of these runtime-implemented events subscribes to the COM source
        /// interface, and removing it unsubscribes. Handlers run when the COM object raises the
        /// matching callback.
        /// </summary>
        public virtual extern event IMapPartEvents_IsMapPartTopicEventHandler IsMapPartTopic;
        public virtual extern event IMapPartEvents_GetRefreshOptionsEventHandler GetRefreshOptions;
        public virtual extern event IMapPartEvents_RefreshEventHandler Refresh;
    }

    /// <summary>
    /// Collection of map parts. Add creates one by name, and FindMapPart looks one up from a Topic.
    /// </summary>
    [ComImport, Guid("e2c82dcb-bad1-46ad-a487-bb9df2f893bf"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class MapPartsClass : IMapParts, MapParts, IEnumerable
    {
        [DispId(-4), TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MapPart Add([In, MarshalAs(UnmanagedType.BStr)] string pName);
        /// <summary>
        /// The lookup key is the Topic interface pointer passed in. What comes back when no part
        /// matches is decided by the COM object.
        /// </summary>
        [DispId(0xc79d), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MapPart FindMapPart([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);
    }

    /// <summary>
    /// Single shortcut wrapper, normally obtained from MapShortcutCollectionClass.Add.
    /// </summary>
    [ComImport, Guid("c43c6cb2-4ee3-4725-aa32-51317aa891e0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MapShortcutClass : IMapShortcut, MapShortcut
    {
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
    }

    /// <summary>
    /// One named shortcut collection. It can be enumerated, deleted as a whole, or extended through
    /// Add.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("ebe0029b-2344-4e89-bc11-27088f3355b3")]
    public class MapShortcutCollectionClass : IMapShortcutCollection, MapShortcutCollection, IEnumerable
    {
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        public virtual extern void Delete();
        /// <summary>
        /// The name is optional. When a caller omits it, DefaultParameterValue makes the managed
        /// side pass an empty BSTR, so COM always receives both arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MapShortcut Add([In, MarshalAs(UnmanagedType.BStr)] string pPath, [In, Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string pName);
    }

    /// <summary>
    /// Outer collection of shortcut collections. Add creates a new inner collection from a name
    /// only.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("735538c8-3bd0-4adb-b1c1-fb2e7049666c")]
    public class MapShortcutCollectionsClass : IMapShortcutCollections, MapShortcutCollections, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc((short)1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MapShortcutCollection Add([MarshalAs(UnmanagedType.BStr), In] string pName);
    }

    /// <summary>
    /// The values start at 1, so a field of this type that is never assigned holds 0, which matches
    /// no member. The same holds for every enum here whose first member is 1.
    /// </summary>
    public enum MmBoundaryShape
    {
        mmBoundaryShapeLines = 1,
        mmBoundaryShapeZigzag = 2,
        mmBoundaryShapeScallops = 3,
        mmBoundaryShapeWaves = 4,
        mmBoundaryShapeCurvedLine = 5,
        mmBoundaryShapeRectangle = 6,
        mmBoundaryShapeCurvedRectangle = 7,
        mmBoundaryShapeSummaryElbow = 8,
        mmBoundaryShapeSummaryShearedElbow = 9,
        mmBoundaryShapeSummaryArc = 10,
        mmBoundaryShapeSummaryCurve = 11
    }

    public enum MmBusinessTypeUi
    {
        mmBusinessTypeUiMenuEdit = 1,
        mmBusinessTypeUiMenuRemove = 2,
        mmBusinessTypeUiMenuRefresh = 3
    }

    public enum MmCalloutTopicShape
    {
        mmCalloutTopicShapeNone = 1,
        mmCalloutTopicShapeCalloutLine = 2,
        mmCalloutTopicShapeRectangleBalloon = 3,
        mmCalloutTopicShapeRoundedRectangleBalloon = 4,
        mmCalloutTopicShapeOvalBalloon = 5,
        mmCalloutTopicShapeThoughtBubble = 6,
        mmCalloutTopicShapeHighlight = 7,
        mmCalloutTopicShapeImage = 8,
        mmCalloutTopicShapeRectangle = 9,
        mmCalloutTopicShapeHexagon = 10,
        mmCalloutTopicShapeOctagon = 11
    }

    /// <summary>
    /// The values are powers of two meant to be combined with bitwise OR, even without a Flags
    /// attribute. For example, Left | Top is 5, and Left | Right | Top | Bottom is 15. None, at 0,
    /// means no borders.
    /// </summary>
    public enum MmCellBorderMask
    {
        mmCellBorderMaskNone = 0,
        mmCellBorderMaskLeft = 1,
        mmCellBorderMaskRight = 2,
        mmCellBorderMaskTop = 4,
        mmCellBorderMaskBottom = 8,
        mmCellBorderMaskGrid = 16
    }

    public enum MmCellDataFormat
    {
        mmCellDataFormatGeneral = 1,
        mmCellDataFormatNumber = 2,
        mmCellDataFormatCurrency = 3,
        mmCellDataFormatPercentage = 4,
        mmCellDataFormatText = 5
    }

    public enum MmCentralTopicGrowthDirection
    {
        mmCentralTopicGrowthDirectionMap = 1,
        mmCentralTopicGrowthDirectionRightMap = 2,
        mmCentralTopicGrowthDirectionTree = 3,
        mmCentralTopicGrowthDirectionSplitTree = 4,
        mmCentralTopicGrowthDirectionOrgChart = 5,
        mmCentralTopicGrowthDirectionUpOrgChart = 6,
        mmCentralTopicGrowthDirectionSplitOrgChart = 7
    }

    public enum MmChartAxesStyleType
    {
        mmChartAxesStyleTypeThreeDimensional = 1,
        mmChartAxesStyleTypeMath = 2,
        mmChartAxesStyleTypeFlat = 3
    }

    public enum MmChartAxesTitleFormatType
    {
        mmChartAxesTitleFormatTypeNone = 1,
        mmChartAxesTitleFormatTypeNumber = 2,
        mmChartAxesTitleFormatTypeCurrency = 3,
        mmChartAxesTitleFormatTypeScientific = 4,
        mmChartAxesTitleFormatTypePercentage = 5
    }

    public enum MmChartBarType
    {
        mmChartBarTypeSquare = 1,
        mmChartBarTypeCylinder = 2,
        mmChartBarTypeCone = 3
    }

    public enum MmChartGroupByType
    {
        mmChartGroupByRows = 1,
        mmChartGroupByColumns = 2
    }

    public enum MmChartPointShape
    {
        mmChartPointShapeNone = 1,
        mmChartPointShapeSquare = 2,
        mmChartPointShapeCircle1 = 3,
        mmChartPointShapeTriangle = 4,
        mmChartPointShapeDiamond = 5,
        mmChartPointShapeCircle2 = 6,
        mmChartPointShapeHorizontalLine = 7,
        mmChartPointShapeVerticalLine = 8,
        mmChartPointShapeCross = 9,
        mmChartPointShapeTriangleDown = 10,
        mmChartPointShapeCascade = 11,
        mmChartPointShapeThreeShapes = 12
    }

    public enum MmChartSeriesType
    {
        mmChartSeriesTypeLine = 1,
        mmChartSeriesTypeArea = 2,
        mmChartSeriesTypeCurve = 3,
        mmChartSeriesTypeAreaCurve = 4,
        mmChartSeriesTypeScatter = 5,
        mmChartSeriesTypeColumn = 6,
        mmChartSeriesTypeGantt = 7,
        mmChartSeriesTypeCube = 8,
        mmChartSeriesTypePie = 9,
        mmChartSeriesTypeDoughnut = 10,
        mmChartSeriesTypePyramid = 11
    }

    public enum MmChartStackedType
    {
        mmChartStackedTypeSideBySide = 1,
        mmChartStackedTypeStacked = 2,
        mmChartStackedTypeStacked100Percent = 3
    }

    public enum MmChartTickMarkType
    {
        mmChartTickMarkTypeNone = 1,
        mmChartTickMarkTypeOutside = 2,
        mmChartTickMarkTypeInside = 3,
        mmChartTickMarkTypeCross = 4
    }

    public enum MmCommandBar
    {
        mmCommandBarStandard = 1,
        mmCommandBarInsert = 2,
        mmCommandBarExport = 3,
        mmCommandBarFormatting = 4,
        mmCommandBarMultimap = 5,
        mmCommandBarLayout = 6,
        mmCommandBarMainMenu = 7
    }

    public enum MmConnectionShape
    {
        mmConnectionShapeNoArrow = 1,
        mmConnectionShapeArrow = 2,
        mmConnectionShapeOpenArrow = 3,
        mmConnectionShapeStealthArrow = 4,
        mmConnectionShapeDiamondArrow = 5,
        mmConnectionShapeOvalArrow = 6
    }

    public enum MmControlType
    {
        mmControlTypeCommandBarButton = 1,
        mmControlTypeMenuButton = 2,
        mmControlTypeSeparator = 3
    }

    /// <summary>
    /// Bit flags for a copy. Normal, at 0, sets no option, and FailIfFileExists |
    /// DontRecurseDirectories combines to 5.
    /// </summary>
    public enum MmCopyDirectoryFlags
    {
        mmCopyDirectoryFlagNormal = 0,
        mmCopyDirectoryFlagFailIfFileExists = 1,
        mmCopyDirectoryFlagOverwriteReadOnlyFiles = 2,
        mmCopyDirectoryFlagDontRecurseDirectories = 4
    }

    public enum MmCustomDataContainerEditMode
    {
        mmCustomDataContainerEditModeOkCancelEdit = 1,
        mmCustomDataContainerEditModeViewOnly = 2
    }

    public enum MmCustomFormatOption
    {
        mmCustomFormatOptionInline = 1,
        mmCustomFormatOptionDropdown = 2,
        mmCustomFormatOptionPopupDialog = 3
    }

    public enum MmCustomPropertiesViewMode
    {
        mmCustomPropertiesViewModeAll = 1,
        mmCustomPropertiesViewModeBasicOnly = 2
    }

    /// <summary>
    /// Unlike most enums here, this one starts at 0, so an unassigned value reads as Text.
    /// </summary>
    public enum MmCustomPropertyFormatType
    {
        mmCustomPropertyFormatTypeText = 0,
        mmCustomPropertyFormatTypeColor = 1,
        mmCustomPropertyFormatTypeDate = 2,
        mmCustomPropertyFormatTypeTime = 3,
        mmCustomPropertyFormatTypeDateAndTime = 4,
        mmCustomPropertyFormatTypeMaskedField = 5,
        mmCustomPropertyFormatTypeMultiLineText = 6,
        mmCustomPropertyFormatTypeBoolean = 7,
        mmCustomPropertyFormatTypeInteger = 8,
        mmCustomPropertyFormatTypeCurrency = 9,
        mmCustomPropertyFormatTypePercentage = 10,
        mmCustomPropertyFormatTypeFileOrFolderLink = 11,
        mmCustomPropertyFormatTypeList = 12,
        mmCustomPropertyFormatTypeReal = 13,
        mmCustomPropertyFormatTypeCustom = 14
    }

    public enum MmDataContainerType
    {
        mmDataContainerTypeNone = 1,
        mmDataContainerTypeCustom = 2,
        mmDataContainerTypeTable = 3,
        mmDataContainerTypeCustomProperties = 4
    }

    public enum MmDirectory
    {
        mmDirectoryApplication = 1,
        mmDirectorySystem = 2,
        mmDirectoryMyMaps = 3,
        mmDirectoryTemplates = 4,
        mmDirectoryImages = 5,
        mmDirectoryBackgroundImages = 6,
        mmDirectoryIcons = 7,
        mmDirectoryShapes = 8,
        mmDirectoryMapParts = 9,
        mmDirectoryStyles = 10,
        mmDirectoryMapMarkerLists = 11,
        mmDirectoryMacros = 12,
        mmDirectoryLocal = 13
    }

    /// <summary>
    /// Menu bits run from 1 to 16, while TopicRefresh is 256, set apart from them. Disabling edit,
    /// remove and topic refresh together gives 1 | 2 | 256 = 259.
    /// </summary>
    public enum MmDisableBusinessTypeUiMask
    {
        mmDisableBusinessTypeUiMaskNone = 0,
        mmDisableBusinessTypeUiMaskMenuEdit = 1,
        mmDisableBusinessTypeUiMaskMenuRemove = 2,
        mmDisableBusinessTypeUiMaskMenuQuickPrint = 4,
        mmDisableBusinessTypeUiMaskMenuPrint = 8,
        mmDisableBusinessTypeUiMaskMenuRefresh = 16,
        mmDisableBusinessTypeUiMaskTopicRefresh = 256
    }

    /// <summary>
    /// Composite values are unions of the single bits. InkOrRegular is RegularOnly | InkOnly (1 | 2
    /// = 3), and All is 15, which sets the bits 1, 2, 4 and 8.
    /// </summary>
    public enum MmDisplayTextFlags
    {
        mmDisplayTextRegularOnly = 1,
        mmDisplayTextInkOnly = 2,
        mmDisplayTextInkOrRegular = 3,
        mmDisplayTextNumberPrefix = 4,
        mmDisplayTextAll = 15
    }

    /// <summary>
    /// Each event kind is its own bit, so a subscription mask is an OR of the wanted ones. For
    /// example, ObjectAdded | ObjectModified is 5, and adding DocumentSaved gives 37.
    /// </summary>
    public enum MmDocumentEventFlags
    {
        mmEventFlagObjectAdded = 1,
        mmEventFlagObjectDeleted = 2,
        mmEventFlagObjectModified = 4,
        mmEventFlagDocumentAdded = 8,
        mmEventFlagDocumentOpened = 16,
        mmEventFlagDocumentSaved = 32,
        mmEventFlagDocumentClosed = 64,
        mmEventFlagDocumentActivated = 128,
        mmEventFlagDocumentDeactivated = 256,
        mmEventFlagDocumentViewModeChanged = 512,
        mmEventFlagDocumentStyleAssigned = 1024,
        mmEventFlagDocumentSelectionChanged = 2048,
        mmEventFlagDocumentClipboardCopy = 8192,
        mmEventFlagDocumentClipboardPaste = 16384,
        mmEventFlagDocumentClipboardDrag = 32768,
        mmEventFlagDocumentClipboardDrop = 65536,
        mmEventFlagDocumentMapMarkersAssigned = 131072,
        mmEventFlagDocumentStyleModified = 262144
    }

    /// <summary>
    /// Starts at 0 with Unknown, so a default or unset value reads as Unknown rather than as a real
    /// object kind.
    /// </summary>
    public enum MmDocumentObjectType
    {
        mmDocumentObjectTypeUnknown = 0,
        mmDocumentObjectTypeTopic = 1,
        mmDocumentObjectTypeBoundary = 2,
        mmDocumentObjectTypeRelationship = 3
    }

    /// <summary>
    /// Three exclusive choices starting at 1. They are not bit flags and should not be combined.
    /// </summary>
    public enum MmDocumentOnStartup
    {
        mmDocumentOnStartupNone = 1,
        mmDocumentOnStartupCreateNew = 2,
        mmDocumentOnStartupUseExisting = 3
    }
}
