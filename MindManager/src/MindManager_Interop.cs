/*
 * Declares managed views of COM interfaces from a host type library, so .NET code can drive the
 * host through the runtime's COM interop layer. Every method is marked InternalCall with a Runtime
 * code type, so the runtime supplies each body and forwards the call to the COM object. Most
 * interfaces are dual: a call goes through the vtable in declaration order, or through IDispatch
 * by DispId. Collection interfaces map DispId -4 through a custom marshaler so foreach can walk
 * them. The two dispatch-only callback interfaces have delegate types whose signatures copy their
 * methods parameter for parameter.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This interface is dispatch-only, so each call goes through IDispatch::Invoke by DispId, and
    /// member order carries no meaning. DispIds 1 and 2 must match the type library, or the
    /// callback reaches the wrong method or none.
    /// </summary>
    [ComImport, Guid("888142C2-AB72-4D9F-8910-0DA05DFDDF87"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBusinessTypeEvents
    {
        /// <summary>
        /// Both arguments arrive as COM interface pointers, marked In, so nothing is marshaled back
        /// to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void Refresh([In, MarshalAs(UnmanagedType.Interface)] Document pDocument, [In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void BusinessTopicAdded([MarshalAs(UnmanagedType.Interface), In] Document pDocument, [In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);
    }

    /// <summary>
    /// ComVisible(false) keeps this delegate out of any COM export; its parameter list matches
    /// BusinessTopicAdded exactly, which a handler bound to that callback needs.
    /// </summary>
    [ComVisible(false)]
    public delegate void IBusinessTypeEvents_BusinessTopicAddedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document pDocument, [In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);

    /// <summary>
    /// Mirrors the Refresh signature in the same way, including the In interface marshaling of both
    /// arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void IBusinessTypeEvents_RefreshEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document pDocument, [In, MarshalAs(UnmanagedType.Interface)] Topic pTopic);

    /// <summary>
    /// Dual and non-extensible, so vtable slots follow the order of declaration after IDispatch's.
    /// Inserting, removing or reordering members would shift every later slot and send early-bound
    /// calls to the wrong method.
    /// </summary>
    [ComImport, Guid("FD7D12DF-45CE-4D53-9B47-E16AC3F56950"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IBusinessTypeRegistry : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, and `new` hides IEnumerable.GetEnumerator so foreach
        /// uses this marshaled version. FRestricted hides it from type-library browsers.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// PreserveSig is not set, so a failing HRESULT from the host surfaces as an exception, not
        /// a return code.
        /// </summary>
        [DispId(60100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveAll();
        /// <summary>
        /// Both strings travel as BSTRs. The returned interface pointer is wrapped as BusinessType,
        /// and a failure surfaces as an exception.
        /// </summary>
        [DispId(60101)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        BusinessType RegisterBusinessType([In, MarshalAs(UnmanagedType.BStr)] string pUri, [In, MarshalAs(UnmanagedType.BStr)] string pImagePath);
        /// <summary>
        /// Takes the same BSTR uri form that RegisterBusinessType accepts.
        /// </summary>
        [DispId(60102), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnRegisterBusinessType([In, MarshalAs(UnmanagedType.BStr)] string pUri);
    }

    /// <summary>
    /// A single-method dual interface; its only member occupies the first slot after IDispatch.
    /// </summary>
    [ComImport, Guid("9955BA78-11F6-4C25-90D7-D0F6A36B831F"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IBusinessTypeVariation
    {
        /// <summary>
        /// The string is passed as a BSTR, marked In only.
        /// </summary>
        [DispId(60100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SaveIcon([In, MarshalAs(UnmanagedType.BStr)] string pString);
    }

    /// <summary>
    /// Laid out like IBusinessTypeRegistry: an enumerator at DispId -4, then RemoveAll, add and
    /// remove at 60100–60102, in that vtable order.
    /// </summary>
    [Guid("F4D3809C-7FD4-401B-A868-CE9069FB6DCB"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IBusinessTypeVariations : IEnumerable
    {
        /// <summary>
        /// The `new` redeclaration carries the custom marshaler, so foreach over this collection
        /// yields the host's items through IEnumVARIANT.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(60100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveAll();
        /// <summary>
        /// Two BSTR inputs; the returned interface is wrapped as BusinessTypeVariation.
        /// </summary>
        [DispId(60101), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BusinessTypeVariation AddVariation([MarshalAs(UnmanagedType.BStr), In] string pUri, [In, MarshalAs(UnmanagedType.BStr)] string pImagePath);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(60102)]
        void RemoveVariation([In, MarshalAs(UnmanagedType.BStr)] string pUri);
    }

    /// <summary>
    /// Base interface whose Commit is repeated in ICommand, because a ComImport interface does not
    /// inherit its base's vtable slots.
    /// </summary>
    [Guid("06C6071A-978B-478A-93EE-CC638F3B0371"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface ICallbackBase
    {
        /// <summary>
        /// DispId 3101 is reused by ICommand.Commit, so late-bound calls reach the same member
        /// through either interface.
        /// </summary>
        [DispId(3101), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Commit();
    }

    [Guid("6CBBDD93-5D32-43B0-935B-9D1D81CC806E"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICellRange
    {
        /// <summary>
        /// Four ints passed by value, in the order top, left, bottom, right; swapping arguments
        /// would describe a different range.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(60100)]
        void SetRange([In] int topRow, [In] int leftColumn, [In] int bottomRow, [In] int rightColumn);
    }

    [Guid("41F10A4E-F0C3-4698-A4D5-5732E881C658"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IChart
    {
        /// <summary>
        /// Takes no arguments and returns nothing; a failing HRESULT becomes an exception.
        /// </summary>
        [DispId(60100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveXAxisLabelsRange();
    }

    [Guid("FA9A8DCE-A432-45F1-A6C7-885E8114D1CD"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IClipboards : IEnumerable
    {
        /// <summary>
        /// Same enumerator pattern as the other collections, so foreach works over IClipboards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Takes no arguments; the new item comes back as an interface pointer wrapped as
        /// Clipboard.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Clipboard Add();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("31F3C71F-F955-4644-B550-2E0B4073938D")]
    public interface IColor
    {
        /// <summary>
        /// Fills four out bytes, so each channel lies in the range 0–255.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100)]
        void GetARGB(out byte pAlpha, out byte pRed, out byte pGreen, out byte pBlue);
        /// <summary>
        /// DispId 0x65 is 101, the slot after GetARGB. The arguments follow the same alpha, red,
        /// green, blue order.
        /// </summary>
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetARGB([In] byte alpha, [In] byte red, [In] byte green, [In] byte blue);
        /// <summary>
        /// Takes no channel values, unlike SetARGB.
        /// </summary>
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetAutomatic();
    }

    [Guid("DA21E52A-9F95-4787-8D21-DEE83ED37736"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommand : ICallbackBase
    {
        /// <summary>
        /// `new` hides ICallbackBase.Commit. Declaring it here gives ICommand its own vtable slot
        /// for it, since ComImport interfaces do not lay out inherited base members.
        /// </summary>
        [DispId(3101), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void Commit();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100)]
        void DeleteImage();
        /// <summary>
        /// isMutable is Optional with a default of false, so C# callers may pass only newMenu and
        /// the runtime supplies false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65)]
        void SetDynamicMenu([In] MmDynamicMenu newMenu, [Optional, In, DefaultParameterValue(false)] bool isMutable);
        /// <summary>
        /// Returns both values through out parameters, in the same order that SetDynamicMenu takes
        /// them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x66)]
        void GetDynamicMenu(out MmDynamicMenu pMenu, out bool pIsMutable);
        string Caption { get; set; }
        bool VisibleInDynamicMenu { get; set; }
    }

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport, Guid("ADC7D27B-8F74-49F1-BFDA-2BB77F536BB3")]
    public interface ICommandBar
    {
        /// <summary>
        /// Its DispId is 60101; calls depend on this number and on the member's position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(60101)]
        void Delete();
        Controls Controls { get; }
    }

    /// <summary>
    /// A dual collection interface; declaration order sets its vtable layout.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport, Guid("C9EC029B-332E-4361-A84D-49CE3573FA70")]
    public interface ICommandBars : IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// SpecialName and the get_ prefix expose a parameterized property as a method, since C#
        /// has no syntax for a property that takes an argument. Call it directly as
        /// get_HasCommand(command).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x1f)]
        bool get_HasCommand([MarshalAs(UnmanagedType.Interface), In] Command pCommand);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBar Find([In] MmCommandBar bar);
        /// <summary>
        /// A separate method with its own DispId (52001) that takes the same Command argument as
        /// get_HasCommand.
        /// </summary>
        [DispId(52001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ContainsCommand([MarshalAs(UnmanagedType.Interface), In] Command pCommand);
        /// <summary>
        /// Both names are BSTRs, the add-in name first; the new bar comes back as CommandBar.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(60100)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBar Add([In, MarshalAs(UnmanagedType.BStr)] string pAddInName, [In, MarshalAs(UnmanagedType.BStr)] string pCommandBarName);
    }

    /// <summary>
    /// Dispatch-only like IBusinessTypeEvents, so calls are bound by DispIds 1–3, not by member
    /// order.
    /// </summary>
    [ComImport, Guid("F4411F15-5140-49EE-96BE-A4BAF28B4506"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommandEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Click();
        /// <summary>
        /// Both flags are In/Out by ref, so values set by the handler flow back to the caller after
        /// the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void UpdateState([In, Out] ref bool pEnabled, [In, Out] ref bool pChecked);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UpdateCommand();
    }

    /// <summary>
    /// Parameterless, matching Click.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICommandEvents_ClickEventHandler();

    [ComVisible(false)]
    public delegate void ICommandEvents_UpdateCommandEventHandler();

    /// <summary>
    /// Keeps the ref In/Out flags of UpdateState, so a handler's changes reach the caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICommandEvents_UpdateStateEventHandler([In, Out] ref bool pEnabled, [In, Out] ref bool pChecked);

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("420DF9ED-55D1-4515-845D-612E31C15EF2")]
    public interface ICommands : IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Takes the add-in name, then the command name, both as BSTRs; returns a Command wrapper.
        /// </summary>
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Command Add([MarshalAs(UnmanagedType.BStr), In] string pAddInName, [In, MarshalAs(UnmanagedType.BStr)] string pCommandName);
    }

    [ComImport, Guid("22EBCB86-248B-4DB1-9052-64200B3477FD"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IControl
    {
        /// <summary>
        /// DispId 100; removes nothing beyond what the host does for this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100)]
        void Delete();
    }

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport, Guid("6A783564-E067-4B38-A6E9-4523D6681657")]
    public interface IControlStripType
    {
        /// <summary>
        /// Same shape and DispId as IBusinessTypeVariation.SaveIcon, on a different interface with
        /// its own Guid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(60100)]
        void SaveIcon([In, MarshalAs(UnmanagedType.BStr)] string pString);
    }

    [Guid("D0BCE097-888E-41CF-B917-F70057118AB9"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IControlStripTypeRegistry : IEnumerable
    {
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(60100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveAll();
        /// <summary>
        /// The bool has no MarshalAs, so COM interop marshals it by default as a 2-byte
        /// VARIANT_BOOL, not a 4-byte Win32 BOOL.
        /// </summary>
        [DispId(60101)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ControlStripType RegisterControlStripType([In, MarshalAs(UnmanagedType.BStr)] string pUri, [In, MarshalAs(UnmanagedType.BStr)] string pImagePath, [In] bool isInsideTopic);
        [DispId(60102), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnRegisterControlStripType([In, MarshalAs(UnmanagedType.BStr)] string pUri);
    }

    [Guid("2D73FFA1-6485-4FD0-8EEB-210AC7681D20"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IControls : IEnumerable
    {
        /// <summary>
        /// Enumerator redeclared with the custom marshaler, so foreach over IControls works.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// index is Optional and defaults to 0 when omitted; the Command is passed as an interface
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Control AddButton([In, MarshalAs(UnmanagedType.Interface)] Command pCommand, [DefaultParameterValue(0), Optional, In] int index);
        /// <summary>
        /// Takes a BSTR name and the same optional index, defaulting to 0, as AddButton.
        /// </summary>
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Control AddPopupMenu([MarshalAs(UnmanagedType.BStr), In] string pName, [Optional, DefaultParameterValue(0), In] int index);
        /// <summary>
        /// Accepts only the optional index, defaulting to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x66)]
        void AddSeparator([Optional, DefaultParameterValue(0), In] int index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(60101)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Control FindPopupMenu([In] MmMainMenu mainMenu);
        /// <summary>
        /// Returns an int result from the host for the BSTR name.
        /// </summary>
        [DispId(60102), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int FindByName([MarshalAs(UnmanagedType.BStr), In] string Name);
    }

    /// <summary>
    /// Each member keys an attribute by a BSTR local name, with DispIds 100 through 0x68 in
    /// declaration order.
    /// </summary>
    [Guid("AED3B2A9-D3EB-46F5-BE4F-97D003243CF7"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICustomAttributes
    {
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool HasAttribute([MarshalAs(UnmanagedType.BStr), In] string pLocalName);
        /// <summary>
        /// The name comes first, then the value; both are BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65)]
        void SetAttributeValue([In, MarshalAs(UnmanagedType.BStr)] string pLocalName, [MarshalAs(UnmanagedType.BStr), In] string pValue);
        /// <summary>
        /// The result is unmarshaled from a BSTR into a managed string.
        /// </summary>
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAttributeValue([MarshalAs(UnmanagedType.BStr), In] string pLocalName);
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteAttribute([MarshalAs(UnmanagedType.BStr), In] string pLocalName);
        /// <summary>
        /// Takes no name, unlike the other members of this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68)]
        void DeleteAll();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("FFB1D35B-0F39-449F-809F-39B49C94D59B")]
    public interface ICustomDataContainer
    {
        [DispId(60100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadPictureFromFile([In, MarshalAs(UnmanagedType.BStr)] string pFileName);
        /// <summary>
        /// The file name is a BSTR; graphicType is passed by value in its declared MmGraphicType
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(60101)]
        void SaveAsImage([MarshalAs(UnmanagedType.BStr), In] string pFileName, [In] MmGraphicType graphicType);
    }
}
