/*
 * COM interop interfaces and delegates for custom property collections, formats and groups, data
 * containers, and two dispatch-only interfaces. The dual interfaces bind early-bound calls to
 * vtable slots in declaration order, so their member order must not change. The two
 * InterfaceIsIDispatch interfaces are reached only through IDispatch, where the DispId alone
 * identifies a member. Each ComVisible(false) delegate mirrors one method of those two interfaces,
 * and wherever the method has a ref bool, the delegate has out bool, so a handler has to assign
 * it.
 */
namespace MindManager
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceIsIDispatch means calls go through IDispatch by DispIds 1 to 3, not by vtable
    /// position.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("7104428A-3BEE-43E1-949E-A2178CF9C002"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICustomPropertiesDefinitionEvents
    {
        /// <summary>
        /// Sends the topic, the property and the four editor bounds as separate ints.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void StartCustomAttributeEditing([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, [In, MarshalAs(UnmanagedType.Interface)] CustomProperty pCustomProperty, [In] int editorLeft, [In] int editorTop, [In] int editorRight, [In] int editorBottom);
        /// <summary>
        /// The bool is passed by reference, so a value written by the implementer gets back to the
        /// caller.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void CanShowBasicOrAllProperties(ref bool pCanShowBasicOrAllProperties);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void CanDefineProperties(ref bool pCanDefineProperties);
    }

    /// <summary>
    /// Uses out where CanDefineProperties uses ref, so every handler must assign
    /// pCanDefineProperties before it returns.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICustomPropertiesDefinitionEvents_CanDefinePropertiesEventHandler(out bool pCanDefineProperties);

    /// <summary>
    /// Also out rather than ref, so the handler cannot read the incoming value and must set one.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICustomPropertiesDefinitionEvents_CanShowBasicOrAllPropertiesEventHandler(out bool pCanShowBasicOrAllProperties);

    /// <summary>
    /// Same parameters as the interface method; ComVisible(false) keeps this delegate out of the
    /// COM type information.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICustomPropertiesDefinitionEvents_StartCustomAttributeEditingEventHandler([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, [In, MarshalAs(UnmanagedType.Interface)] CustomProperty pCustomProperty, [In] int editorLeft, [In] int editorTop, [In] int editorRight, [In] int editorBottom);

    /// <summary>
    /// The dual, dispatchable, non-extensible flags are written here as named TypeLibTypeFlags; the
    /// other interop file writes the same combination as 4288.
    /// </summary>
    [ComImport, Guid("32ABB4B5-4F56-4080-9836-85FD64DD3C26"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ICustomPropertyCollection : IEnumerable
    {
        /// <summary>
        /// DispId -4 with the restricted flag marks the standard enumerator, and the custom
        /// marshaler exposes it as an IEnumerator for foreach.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// The URI, the display name and the format type all go to the native collection, which
        /// returns the added CustomProperty as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(60100)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CustomProperty AddCustomProperty([MarshalAs(UnmanagedType.BStr), In] string pCustomPropertyUri, [In, MarshalAs(UnmanagedType.BStr)] string pCustomPropertyName, [In] MmCustomPropertyFormatType customPropertyFormatType);
        /// <summary>
        /// Removes by URI, the same key that AddCustomProperty takes.
        /// </summary>
        [DispId(60101), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveCustomProperty([MarshalAs(UnmanagedType.BStr)] string pCustomPropertyUri);
    }

    /// <summary>
    /// Same six methods, in the same order and with DispIds 60101 to 60106, as
    /// ICustomPropertyFormatDefinition, which adds a FormatType property after them.
    /// </summary>
    [ComImport, Guid("68E37A7C-DC2D-48F1-88FE-2E5E0788E2BA"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ICustomPropertyFormat
    {
        /// <summary>
        /// Mask, literal and valid characters are three separate BStr strings, passed in that
        /// order.
        /// </summary>
        [DispId(60101), MethodImpl(MethodImplOptions.InternalCall)]
        void SetMaskedFieldOptions([MarshalAs(UnmanagedType.BStr), In] string pMask, [MarshalAs(UnmanagedType.BStr), In] string pLiteral, [MarshalAs(UnmanagedType.BStr), In] string pValidChars);
        [DispId(60102), MethodImpl(MethodImplOptions.InternalCall)]
        void AddListOption([In, MarshalAs(UnmanagedType.BStr)] string pOption);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(60103)]
        void RemoveListOption([MarshalAs(UnmanagedType.BStr), In] string pOption);
        [DispId(60104), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAllListOptions();
        /// <summary>
        /// GetListOptionCount gives the number of entries that this method reads by index; the
        /// index is not range-checked in managed code.
        /// </summary>
        [DispId(60105), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetListOption([In] int index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(60106)]
        int GetListOptionCount();
    }

    [ComImport, Guid("94EAAEE4-1FE5-475B-ABB7-8C3C70FE4553"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ICustomPropertyFormatDefinition
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(60101)]
        void SetMaskedFieldOptions([In, MarshalAs(UnmanagedType.BStr)] string pMask, [MarshalAs(UnmanagedType.BStr), In] string pLiteral, [MarshalAs(UnmanagedType.BStr), In] string pValidChars);
        [DispId(60102), MethodImpl(MethodImplOptions.InternalCall)]
        void AddListOption([In, MarshalAs(UnmanagedType.BStr)] string pOption);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(60103)]
        void RemoveListOption([MarshalAs(UnmanagedType.BStr), In] string pOption);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(60104)]
        void RemoveAllListOptions();
        [DispId(60105), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetListOption([In] int index);
        [DispId(60106), MethodImpl(MethodImplOptions.InternalCall)]
        int GetListOptionCount();
        /// <summary>
        /// Read-write, and declared after GetListOptionCount, so its accessors follow the six
        /// methods in the vtable.
        /// </summary>
        MmCustomPropertyFormatType FormatType { get; set; }
    }

    /// <summary>
    /// Exposes only an enumerator, so its contents can be walked with foreach but not indexed or
    /// changed through this interface.
    /// </summary>
    [ComImport, Guid("CDA1884B-4686-4242-8305-16435F40F096"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ICustomPropertyGroupCollection : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// The two Insert methods return Table and CustomProperties interface pointers; of the
    /// properties that follow, only Visible can be set.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("D84C8D6C-4A48-405A-B3C0-2288ECBFDD89")]
    public interface IDataContainer
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(60100)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Table InsertTable();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(60101)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CustomProperties InsertCustomProperties();
        [DispId(60102), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveDataContainer();
        CustomProperties CustomProperties { get; }
        MmDataContainerType DataContainerType { get; }
        bool Visible { get; set; }
    }

    /// <summary>
    /// Dispatch-only interface with DispIds 1 to 6, matched by DispId and not by declaration order.
    /// </summary>
    [ComImport, Guid("2C61CA42-0AC4-4F5C-8F9D-1249AD98FDE0"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDataContainerDefinitionEvents
    {
        /// <summary>
        /// pCancel is passed by reference, so a value set by the implementer reaches the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void StartEditor([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, ref bool pCancel);
        /// <summary>
        /// pIsValid is passed by reference in the same way, which lets the implementer report the
        /// validation result.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void ValidateEditorData([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, ref bool pIsValid);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void SubmitEditor([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void CancelEditor([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);
        /// <summary>
        /// Its attributes are listed in a different order, which does not change how it is
        /// marshaled.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void CloseEditor([MarshalAs(UnmanagedType.Interface), In] Topic pTopic);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void AfterSubmitEditor([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);
    }

    /// <summary>
    /// Mirrors AfterSubmitEditor; this delegate and the editor delegates below marshal the Topic as
    /// an interface, just as their interface methods do.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDataContainerDefinitionEvents_AfterSubmitEditorEventHandler([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);

    [ComVisible(false)]
    public delegate void IDataContainerDefinitionEvents_CancelEditorEventHandler([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);

    [ComVisible(false)]
    public delegate void IDataContainerDefinitionEvents_CloseEditorEventHandler([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);

    /// <summary>
    /// pCancel is out here, so a handler must assign it on every path.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDataContainerDefinitionEvents_StartEditorEventHandler([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, out bool pCancel);

    [ComVisible(false)]
    public delegate void IDataContainerDefinitionEvents_SubmitEditorEventHandler([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);

    /// <summary>
    /// pIsValid is out in the delegate but ref in ValidateEditorData, so a handler cannot read an
    /// incoming value and must always write one.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDataContainerDefinitionEvents_ValidateEditorDataEventHandler([In, MarshalAs(UnmanagedType.Interface)] Topic pTopic, out bool pIsValid);
}
