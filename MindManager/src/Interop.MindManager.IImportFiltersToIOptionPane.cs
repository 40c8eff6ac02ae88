/*
 * Continues the COM interface declarations, here for import filters, map markers, map parts,
 * shortcuts and option panes. In these declarations the TypeLibType and TypeLibFunc flags are
 * written as named enum members, and the enumerator marshaler is referenced by typeof. Map parts
 * pair a callable interface, IMapPart, with a dispatch-only event interface, IMapPartEvents. The
 * delegates for those events turn each ref parameter into out, as the other event handlers do.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("5614EA9B-D90B-4A72-977C-4CD820C57C63")]
    public interface IImportFilters : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Add registers a filter from a name and an extension list, both passed as BSTRs, and
        /// returns a wrapper for the ImportFilter it creates.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImportFilter Add([In, MarshalAs(UnmanagedType.BStr)] string pName, [In, MarshalAs(UnmanagedType.BStr)] string pExtensionList);
    }

    [Guid("B54361AF-7FFE-4F33-9A5F-2BC0C7C94281"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    public interface IMapMarker
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc7dd)]
        void Delete();
    }

    /// <summary>
    /// The color comes back as four out bytes, alpha first, each in the range 0 to 255. Because
    /// they are out parameters, the caller does not have to initialize them.
    /// </summary>
    [Guid("B5D53EC3-2EB3-4189-8C1E-240F8D7D088D"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    public interface IMapMarkerColor
    {
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
        void GetARGB(out byte pAlpha, out byte pRed, out byte pGreen, out byte pBlue);
    }

    /// <summary>
    /// AddIconMarkerGroup and AddTextLabelMarkerGroup each create a group from a name.
    /// GetMandatoryMarkerGroup takes no name and selects a group by MmMapMarkerGroupType instead.
    /// </summary>
    [Guid("1F2EC025-1D3C-4F68-B4DB-8A96B6468D41"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    public interface IMapMarkerGroups : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc7dd)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MapMarkerGroup AddIconMarkerGroup([In, MarshalAs(UnmanagedType.BStr)] string pName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc7de)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MapMarkerGroup GetMandatoryMarkerGroup([In] MmMapMarkerGroupType Type);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MapMarkerGroup AddTextLabelMarkerGroup([In, MarshalAs(UnmanagedType.BStr)] string pName);
    }

    /// <summary>
    /// This interface extends ICallbackBase and redeclares Commit with new at DispId 0xc1d, the
    /// same value IImportFilter uses. The new modifier hides the inherited member, so this
    /// interface's own slot and attributes apply. RefreshTopic takes a Topic as an interface
    /// pointer.
    /// </summary>
    [Guid("BC62DEC1-6AAD-4BB9-B5B1-47F8C6307064"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IMapPart : ICallbackBase
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc1d)]
        new void Commit();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc7dd)]
        void RefreshTopic([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);
    }

    /// <summary>
    /// This dispinterface is invoked by DispIds 1 to 6. IsMapPartTopic answers through a bool and
    /// two BSTRs, GetRefreshOptions through three bools, and Refresh reports pSuccess through a ref
    /// bool. SetRefreshOptions passes two bools in, and BeforeRefresh and AfterRefresh carry no
    /// data.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("92A0F5F9-4F82-4AC2-B1A0-56D8D9BE85F7"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface IMapPartEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void IsMapPartTopic([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, ref bool pIsMapPartTopic, [MarshalAs(UnmanagedType.BStr)] ref string ppName, [MarshalAs(UnmanagedType.BStr)] ref string ppUndoCaption);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void GetRefreshOptions([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, ref bool pProvidesRefreshFunctionality, ref bool pIsSilentRefreshEnabled, ref bool pIsRefreshAllEnabled);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void SetRefreshOptions([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, [In] bool isSilentRefreshEnabled, [In] bool isRefreshAllEnabled);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeRefresh();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void Refresh([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, [In] bool isNewTopic, ref bool pSuccess);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void AfterRefresh();
    }

    [ComVisible(false)]
    public delegate void IMapPartEvents_AfterRefreshEventHandler();

    [ComVisible(false)]
    public delegate void IMapPartEvents_BeforeRefreshEventHandler();

    /// <summary>
    /// Each ref in the event method becomes out here, so a GetRefreshOptions handler must assign
    /// all three flags before returning.
    /// </summary>
    [ComVisible(false)]
    public delegate void IMapPartEvents_GetRefreshOptionsEventHandler([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, out bool pProvidesRefreshFunctionality, out bool pIsSilentRefreshEnabled, out bool pIsRefreshAllEnabled);

    /// <summary>
    /// The handler must assign pIsMapPartTopic and both strings on every path, even for a topic it
    /// does not recognize.
    /// </summary>
    [ComVisible(false)]
    public delegate void IMapPartEvents_IsMapPartTopicEventHandler([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, out bool pIsMapPartTopic, [MarshalAs(UnmanagedType.BStr)] out string ppName, [MarshalAs(UnmanagedType.BStr)] out string ppUndoCaption);

    /// <summary>
    /// isNewTopic is input only, while pSuccess is out and must be set by every handler.
    /// </summary>
    [ComVisible(false)]
    public delegate void IMapPartEvents_RefreshEventHandler([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, [In] bool isNewTopic, out bool pSuccess);

    [ComVisible(false)]
    public delegate void IMapPartEvents_SetRefreshOptionsEventHandler([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, [In] bool isSilentRefreshEnabled, [In] bool isRefreshAllEnabled);

    /// <summary>
    /// Add creates a map part from a name. FindMapPart looks up a part from a Topic passed as an
    /// interface pointer and returns it as a MapPart wrapper.
    /// </summary>
    [ComImport, Guid("89D4337F-BC6F-4AA7-A125-DFADE4DF827B"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IMapParts : IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        new IEnumerator GetEnumerator();
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MapPart Add([In, MarshalAs(UnmanagedType.BStr)] string pName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc7dd)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MapPart FindMapPart([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);
    }

    [ComImport, Guid("BF8DC0FC-15D5-41C4-82E6-3F3AF1A53998"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IMapShortcut
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        void Delete();
    }

    /// <summary>
    /// Delete takes no argument and acts on the collection itself. Add needs only a path, because
    /// pName is optional and defaults to an empty BSTR.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("D59FFC4B-FB3C-4B62-B7E1-E256E0358B4E")]
    public interface IMapShortcutCollection : IEnumerable
    {
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MapShortcut Add([In, MarshalAs(UnmanagedType.BStr)] string pPath, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string pName);
    }

    /// <summary>
    /// Add creates a new shortcut collection from a name and returns its wrapper. Enumeration uses
    /// the DispId -4 enumerator.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("2AB06D02-38C1-4E71-90C9-C337406F5FD3")]
    public interface IMapShortcutCollections : IEnumerable
    {
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MapShortcutCollection Add([In, MarshalAs(UnmanagedType.BStr)] string pName);
    }

    [Guid("ECAA6233-FC9E-44BC-8F60-E80ABA0553B7"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IOptionPane
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeac4)]
        void Delete();
    }
}
