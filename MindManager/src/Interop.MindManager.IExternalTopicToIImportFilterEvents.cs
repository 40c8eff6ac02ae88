/*
 * Declares managed views of COM interfaces from a type library, along with delegates for their
 * events, so .NET code can call the unmanaged objects and receive their callbacks. Each interface
 * is marked ComImport and has a Guid, so the runtime binds it by that IID to an existing COM
 * interface rather than to managed code. Each method marked InternalCall has no managed body and
 * is forwarded through the runtime-callable wrapper. With no PreserveSig, a failing HRESULT
 * reaches the caller as an exception. Collection interfaces expose a DispId -4 enumerator that
 * becomes an IEnumerator for foreach. Each event delegate mirrors one method of a dispatch-only
 * event interface, with ref parameters turned into out.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The three methods take no arguments and return nothing, so their only observable outcome in
    /// managed code is success or an exception raised from the HRESULT. Their DispIds run
    /// consecutively from 0xeac5 to 0xeac7.
    /// </summary>
    [TypeLibType((short) 0x10c0), ComImport, Guid("2A87EF2C-78F6-4FBD-BAF0-2508A7236820")]
    public interface IExternalTopic
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac5)]
        void SetSubTopicsNotLoaded();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac6)]
        void SetSubTopicsLoaded();
        [DispId(0xeac7), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadSubTopics();
    }

    /// <summary>
    /// AddTopic and RemoveTopic each pass one Topic marshaled as a COM interface pointer, so the
    /// argument must be a COM-backed Topic or an object the runtime can expose through that
    /// interface. Their DispIds 0xeac5 and 0xeac6 repeat the values used in IExternalTopic; DispIds
    /// are scoped to one interface, so the reuse does not collide.
    /// </summary>
    [ComImport, Guid("8FC44694-E982-4401-ABF4-8C3A53BD620A"), TypeLibType((short) 0x10c0)]
    public interface IExternalTopicHandler
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac5)]
        void AddTopic([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);
        [DispId(0xeac6), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveTopic([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);
    }

    /// <summary>
    /// This is a pure dispinterface (InterfaceIsIDispatch). The COM object raises OnLoadSubTopics
    /// through IDispatch::Invoke with DispId 1, so a sink is matched by that number, not by the
    /// method name or its position. If DispId 1 were changed, the event would no longer reach
    /// handlers.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1000), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("B0D80698-6910-411B-AD6B-854F63F80FEE")]
    public interface IExternalTopicHandlerEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void OnLoadSubTopics([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, [In] bool loadImmediately);
    }

    /// <summary>
    /// The handler's parameters match OnLoadSubTopics one for one, and both are input-only, so a
    /// handler passes nothing back to the source. ComVisible(false) keeps the delegate out of
    /// anything exported to COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void IExternalTopicHandlerEvents_OnLoadSubTopicsEventHandler([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, [In] bool loadImmediately);

    /// <summary>
    /// GetEnumerator is redeclared with new so that this interface's own slot carries DispId -4,
    /// the standard COM enumerator id. The custom marshaler wraps the returned IEnumVARIANT as an
    /// IEnumerator, which is what lets foreach walk the handlers.
    /// </summary>
    [Guid("7084A4AC-A9A8-4E0A-8ED3-3F6E7723D9CE"), TypeLibType((short) 0x10c0), ComImport]
    public interface IExternalTopicHandlers : IEnumerable
    {
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Add takes no arguments and returns the new handler as an interface pointer, so the
        /// caller receives a runtime wrapper around the COM object rather than a managed instance.
        /// </summary>
        [DispId(0xeac4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ExternalTopicHandler Add();
    }

    /// <summary>
    /// Show is the only call here that returns a value, an int. Execute and Reset return nothing,
    /// so a failure in either shows up only as an exception from its HRESULT.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10c0), Guid("F1AA2AD5-1271-4961-9E7D-B1E2E6DD0EE4")]
    public interface IFileDialog
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        int Show();
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        void Execute();
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        int FilterIndex { get; set; }
        string InitialFileName { get; set; }
        object Item { get; }
    }

    /// <summary>
    /// Add passes the description and the extension list as two BSTRs and returns the filter it
    /// creates. Delete removes an entry by int index. Enumeration uses the DispId -4 enumerator, as
    /// in the other collections.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10c0), Guid("896C8AA3-0D0E-45C5-880E-51C12DD3C626")]
    public interface IFileDialogFilters : IEnumerable
    {
        [DispId(-4), TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FileDialogFilter Add([In, MarshalAs(UnmanagedType.BStr)] string pDescription, [In, MarshalAs(UnmanagedType.BStr)] string pExtensions);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        void Delete([In] int index);
    }

    [ComImport, TypeLibType((short) 0x10c0), Guid("FCEAC5B0-2E26-43FD-8021-97399D4E10BC")]
    public interface IFileDialogSelectedItems : IEnumerable
    {
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// SetViewFilter takes the view flags as a plain int, and GetViewFilter returns a plain int
    /// rather than an enum, so any int value passes through unchecked on the managed side.
    /// FilterSelectedTopics and ContinueFilterSelectedTopics both take an MmTopicFilterOption.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10c0), Guid("E67ED1BD-A454-4B49-895C-42B453FFB01D")]
    public interface IFilter
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        void FilterSelectedTopics([In] MmTopicFilterOption filterOption);
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        void RevealFilteredTopics();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)]
        void SetViewFilter([In] int MmViewFilterFlags);
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)]
        int GetViewFilter();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac5)]
        void ContinueFilterSelectedTopics([In] MmTopicFilterOption filterOption);
    }

    /// <summary>
    /// Every Add method takes the Topic first. The WithFrame variants add a frame level, fill and
    /// line Color objects passed as interface pointers, a line width int and an MmLineDashStyle.
    /// The Customized variants insert an int level of detail right after the topic.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10c0), Guid("E3A93CD6-9A50-4676-A342-478E2AFE5F9E")]
    public interface IGraphicExport
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        void AddTopic([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        void AddCustomizedTopic([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, [In] int levelOfDetail);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)]
        void AddTopicWithFrame([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, [In] int frameLevel, [In, MarshalAs(UnmanagedType.Interface)] Color pFillColor, [In, MarshalAs(UnmanagedType.Interface)] Color pLineColor, [In] int LineWidth, [In] MmLineDashStyle lineStyle);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)]
        void AddCustomizedTopicWithFrame([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, [In] int levelOfDetail, [In] int frameLevel, [In, MarshalAs(UnmanagedType.Interface)] Color pFillColor, [In, MarshalAs(UnmanagedType.Interface)] Color pLineColor, [In] int LineWidth, [In] MmLineDashStyle lineStyle);
        /// <summary>
        /// The last three parameters are Optional with DefaultParameterValue, so a C# caller may
        /// leave them out and the defaults (true, 0, 0) are marshaled in their place. The zoom
        /// factor is a float, not an int.
        /// </summary>
        [DispId(0x68), MethodImpl(MethodImplOptions.InternalCall)]
        void ExportZoomed([In, MarshalAs(UnmanagedType.BStr)] string pFileName, [In] MmGraphicType graphicType, [In] float theZoomFactor, [Optional, DefaultParameterValue(true), In] bool useHighColorResolution, [In, Optional, DefaultParameterValue(0)] int maximumWidth, [In, DefaultParameterValue(0), Optional] int maximumHeight);
        /// <summary>
        /// The width and height are fixed ints. Both trailing bools are optional and default to
        /// true when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x69)]
        void ExportSized([In, MarshalAs(UnmanagedType.BStr)] string pFileName, [In] MmGraphicType graphicType, [In] int fixedWidth, [In] int fixedHeight, [Optional, DefaultParameterValue(true), In] bool useHighColorResolution, [In, Optional, DefaultParameterValue(true)] bool fitToGraphic);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6a)]
        void Reset();
        /// <summary>
        /// pExtra is optional and defaults to an empty BSTR. The topic, link type, href and alt
        /// text are all required.
        /// </summary>
        [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall)]
        void AddLink([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, [In] MmLinkType Type, [In, MarshalAs(UnmanagedType.BStr)] string pHref, [In, MarshalAs(UnmanagedType.BStr)] string pAlt, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string pExtra);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetImageMap([In, MarshalAs(UnmanagedType.BStr)] string pMapId);
        /// <summary>
        /// Width and height come back through ref ints. Because they are ref rather than out, the
        /// caller must assign both variables before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6d)]
        void GetImageSize(ref int pWidth, ref int pHeight);
    }

    [ComImport, TypeLibType((short) 0x10c0), Guid("625AE93D-BE79-40F6-B908-B5DC613CB9A4")]
    public interface IHyperlink
    {
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
        void Follow();
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
    }

    [ComImport, Guid("0EB34A25-CDD1-40E1-BE33-1127ED930106"), TypeLibType((short) 0x10c0)]
    public interface IIcon
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        void Save([In, MarshalAs(UnmanagedType.BStr)] string pPath, [In] MmGraphicType graphicType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        void Delete();
    }

    /// <summary>
    /// The get_ methods marked SpecialName are parameterized COM properties. C# cannot declare a
    /// named property that takes arguments, so each one appears as a get_ method that takes either
    /// an MmStockIcon or a custom-icon signature string.
    /// </summary>
    [ComImport, Guid("4B37F983-4967-4A72-BF93-2C62CEA17BFF"), TypeLibType((short) 0x10c0)]
    public interface IIcons : IEnumerable
    {
        [DispId(-4), TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(30), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        bool get_HasStockIcon([In] MmStockIcon Type);
        [DispId(0x1f), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        bool get_HasCustomIcon([In, MarshalAs(UnmanagedType.BStr)] string pSignature);
        [DispId(0x20), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Icon get_StockIcon([In] MmStockIcon Type);
        [DispId(0x21), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Icon get_CustomIcon([In, MarshalAs(UnmanagedType.BStr)] string pSignature);
        /// <summary>
        /// AddStockIcon and AddCustomIcon both take toggleIfMapMarker, which is optional and
        /// defaults to true. The stock variant is keyed by MmStockIcon, while the custom variant
        /// takes a file name instead of a signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Icon AddStockIcon([In] MmStockIcon Type, [Optional, DefaultParameterValue(true), In] bool toggleIfMapMarker);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        void RemoveStockIcon([In] MmStockIcon Type);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Icon AddCustomIcon([In, MarshalAs(UnmanagedType.BStr)] string pFileName, [Optional, DefaultParameterValue(true), In] bool toggleIfMapMarker);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)]
        void RemoveCustomIcon([In, MarshalAs(UnmanagedType.BStr)] string pSignature);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68)]
        void RemoveAll();
        /// <summary>
        /// The Contains and Get methods from 0xcb85 to 0xcb88 take the same keys as the get_
        /// properties above. They are ordinary methods with their own DispIds, so calls to them do
        /// not go through the property ids 30 to 33.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb85)]
        bool ContainsStockIcon([In] MmStockIcon Type);
        [DispId(0xcb86), MethodImpl(MethodImplOptions.InternalCall)]
        bool ContainsCustomIcon([In, MarshalAs(UnmanagedType.BStr)] string pSignature);
        [DispId(0xcb87), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Icon GetStockIcon([In] MmStockIcon Type);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb88)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Icon GetCustomIcon([In, MarshalAs(UnmanagedType.BStr)] string pSignature);
        int Count { get; }
    }

    /// <summary>
    /// Save and SaveWithSize both take a path and an MmGraphicType, and SaveWithSize adds an int
    /// width and height. Load takes only a file name.
    /// </summary>
    [TypeLibType((short) 0x10c0), Guid("B661D647-B16B-4A2F-9669-7D77856DDC0A"), ComImport]
    public interface IImage
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        void Save([In, MarshalAs(UnmanagedType.BStr)] string pPath, [In] MmGraphicType graphicType);
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In, MarshalAs(UnmanagedType.BStr)] string pFileName);
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac4)]
        void SaveWithSize([In, MarshalAs(UnmanagedType.BStr)] string pPath, [In] MmGraphicType graphicType, [In] int Width, [In] int Height);
    }

    /// <summary>
    /// This interface extends ICallbackBase and declares Commit at DispId 0xc1d, which is 3101 in
    /// decimal. ImportFilterClass uses the same value for its own Commit.
    /// </summary>
    [ComImport, Guid("25B08F48-96FF-403A-8DB8-7D5FB9731EB7"), TypeLibType((short) 0x10c0)]
    public interface IImportFilter : ICallbackBase
    {
        [DispId(0xc1d), MethodImpl(MethodImplOptions.InternalCall)]
        void Commit();
    }

    /// <summary>
    /// This dispinterface is invoked by DispIds 1 to 4. Import reports success through a ref bool,
    /// GetIcon returns a path through a ref BSTR, and HasTopicOptionsMode returns a flag through a
    /// ref bool. InvokeTopicOptionsMode carries no data.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short) 0x1000), ComImport, Guid("A18E8B37-4047-41E1-A8C2-046F4BC8E966")]
    public interface IImportFilterEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Import([In, MarshalAs(UnmanagedType.BStr)] string pFileName, ref bool pSucceeded);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2), TypeLibFunc((short) 0x40)]
        void GetIcon([MarshalAs(UnmanagedType.BStr)] ref string ppPathToIcon);
        [DispId(3), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        void HasTopicOptionsMode(ref bool pHasTopicOptionsMode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4), TypeLibFunc((short) 0x40)]
        void InvokeTopicOptionsMode();
    }

    /// <summary>
    /// Where the event method has a ref parameter, the delegate declares out. The compiler
    /// therefore requires a handler to assign ppPathToIcon on every path before it returns.
    /// </summary>
    [ComVisible(false)]
    public delegate void IImportFilterEvents_GetIconEventHandler([MarshalAs(UnmanagedType.BStr)] out string ppPathToIcon);

    /// <summary>
    /// Because the flag is out, a handler must set pHasTopicOptionsMode even when it has nothing to
    /// report, for example to false.
    /// </summary>
    [ComVisible(false)]
    public delegate void IImportFilterEvents_HasTopicOptionsModeEventHandler(out bool pHasTopicOptionsMode);

    /// <summary>
    /// pFileName arrives as input only, and pSucceeded is out, so every handler must assign a
    /// success value before returning.
    /// </summary>
    [ComVisible(false)]
    public delegate void IImportFilterEvents_ImportEventHandler([In, MarshalAs(UnmanagedType.BStr)] string pFileName, out bool pSucceeded);

    [ComVisible(false)]
    public delegate void IImportFilterEvents_InvokeTopicOptionsModeEventHandler();
}
