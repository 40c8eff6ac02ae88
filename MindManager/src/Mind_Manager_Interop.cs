/*
 * Declares managed wrappers for COM coclasses. Each class is bound by its Guid to a CLSID, so
 * constructing it with new creates the COM object and hands back a runtime callable wrapper. Every
 * member is extern with no managed body, so the runtime forwards each call to that COM object.
 * Strings cross as BSTRs, interface results are wrapped on return, and a failure HRESULT surfaces
 * as a COMException. Collection classes surface the COM enumerator through IEnumerable so foreach
 * works, and the two event-raising classes name a source interface so that managed handlers are
 * connected to COM connection points.
 */
namespace MindManager {
    
    
    /// <summary>
    /// The Guid is the CLSID used for COM activation when this class is constructed, so it must
    /// match the registered coclass; a mismatch only shows up at run time as a COMException, never
    /// at compile time. ClassInterfaceType.None means no class interface is exposed, so COM clients
    /// reach the object only through the interfaces listed on the class line.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5328D0B0-F8E1-4005-82D6-E27B1A15D5C2")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class BusinessTopicClass : IBusinessTopic, BusinessTopic {

        /// <summary>
        /// InternalCall together with extern means there is no managed body; the runtime forwards
        /// the call to the COM object. DispId 60100 is the dispatch identifier used by late-bound
        /// IDispatch callers. Dispatch ids are scoped to one interface, so the same number on other
        /// classes in this file does not clash.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60100)]
        public virtual extern void ConvertToRegular();

        /// <summary>
        /// Takes and returns nothing, so its only observable result besides side effects on the COM
        /// object is an exception if the COM call returns a failure HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60101)]
        public virtual extern void Refresh();
        /// <summary>
        /// With no MarshalAs on it, the string follows the default COM interop marshaling for
        /// strings, which is BSTR. Each get or set is a separate round trip to the COM object;
        /// nothing is cached on the managed side.
        /// </summary>
        public virtual extern string BusinessTypeUri { get; set; }
    }
    
    
    /// <summary>
    /// ComSourceInterfaces names IBusinessTypeEvents as the outgoing interface. This tells the
    /// runtime which connection point to advise when a handler is attached to the events declared
    /// below. IBusinessTypeEvents_Event on the class line supplies the managed add and remove
    /// accessors for those events.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5F3A41CC-F205-4B2E-9687-7EA75867D70A")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute(typeof(IBusinessTypeEvents))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class BusinessTypeClass : IBusinessType, BusinessType, IBusinessTypeEvents_Event {

        /// <summary>
        /// Commit carries dispatch id 3101, the same value CommandClass.Commit uses; they live on
        /// different interfaces, so late-bound callers resolve them separately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3101)]
        public virtual extern void Commit();

        /// <summary>
        /// pString is In-only: the managed string is copied into a BSTR for the call and nothing is
        /// copied back, so changes the COM side makes to the buffer are not visible to the caller.
        /// A null string is passed as a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60100)]
        public virtual extern void SaveIcon([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pString);

        /// <summary>
        /// The MmBusinessTypeUi value is passed by value as its underlying integer and the text as
        /// a BSTR. Both are In-only, so neither is written back to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60101)]
        public virtual extern void SetUiText([System.Runtime.InteropServices.InAttribute()] MmBusinessTypeUi uiItem, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pText);
        /// <summary>
        /// Attaching the first handler advises a sink on the IBusinessTypeEvents connection point,
        /// and the runtime then routes the COM event into the delegate. This event is unrelated to
        /// the Refresh method on BusinessTopicClass, which is a member of a different type.
        /// </summary>
        public virtual extern event IBusinessTypeEvents_RefreshEventHandler Refresh;
        /// <summary>
        /// Uses the same connection-point sink as Refresh. The delegate type
        /// IBusinessTypeEvents_BusinessTopicAddedEventHandler fixes the arguments a handler
        /// receives.
        /// </summary>
        public virtual extern event IBusinessTypeEvents_BusinessTopicAddedEventHandler BusinessTopicAdded;
        /// <summary>
        /// Read-only; every read crosses to the COM object and returns the interface wrapped for
        /// managed use, so repeated reads should not be assumed to be cheap.
        /// </summary>
        public virtual extern DataContainerDefinition DataContainerDefinition { get; }
    }
    
    
    /// <summary>
    /// Implements System.Collections.IEnumerable alongside its COM interfaces, which is what lets
    /// managed code walk the registry with foreach.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5D6F2947-C11C-477F-84B6-1406CDBBB271")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class BusinessTypeRegistryClass : IBusinessTypeRegistry, BusinessTypeRegistry, System.Collections.IEnumerable {

        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, the standard dispatch id for a COM collection's _NewEnum
        /// member. EnumeratorToEnumVariantMarshaler converts the IEnumVARIANT the object returns
        /// into a System.Collections.IEnumerator. Because IEnumerator.Current is object, each item
        /// has to be cast to its interface type by the caller. TypeLibFunc value 1 is
        /// TypeLibFuncFlags.FRestricted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Takes no arguments. Any failure from the COM side surfaces as an exception rather than a
        /// return code, because the method returns void without PreserveSig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60100)]
        public virtual extern void RemoveAll();

        /// <summary>
        /// Both strings go in as BSTRs, first the URI and then the image path; swapping them still
        /// compiles because both are string. The return is marshaled as an interface pointer and
        /// wrapped, so the caller receives a BusinessType reference rather than a BusinessTypeClass
        /// instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60101)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern BusinessType RegisterBusinessType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pUri, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pImagePath);

        /// <summary>
        /// Takes only the URI string, using the same parameter name pUri that RegisterBusinessType
        /// takes as its first argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60102)]
        public virtual extern void UnRegisterBusinessType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pUri);
    }
    
    
    /// <summary>
    /// Exposes a single method. Its class attributes follow the same activation and interface
    /// pattern as the other wrappers in this file.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7F1C8E89-0588-446D-860E-47E810E3535F")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class BusinessTypeVariationClass : IBusinessTypeVariation, BusinessTypeVariation {

        /// <summary>
        /// Same signature and dispatch id as SaveIcon on BusinessTypeClass and
        /// ControlStripTypeClass, but it is reached through a different interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60100)]
        public virtual extern void SaveIcon([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pString);
    }
    
    
    /// <summary>
    /// Another enumerable collection wrapper. It pairs GetEnumerator with add, remove and clear
    /// members keyed by URI strings.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D2E5BACA-757C-4841-840A-B2564D91C102")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class BusinessTypeVariationsClass : IBusinessTypeVariations, BusinessTypeVariations, System.Collections.IEnumerable {

        /// <summary>
        /// Same enumerator mechanics as the registry above: DISPID_NEWENUM plus the
        /// IEnumVARIANT-to-IEnumerator marshaler. Items therefore arrive as object and must be
        /// cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60100)]
        public virtual extern void RemoveAll();

        /// <summary>
        /// Mirrors RegisterBusinessType: the URI comes first, then the image path, both as BSTRs.
        /// It returns a BusinessTypeVariation interface wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60101)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern BusinessTypeVariation AddVariation([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pUri, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pImagePath);

        /// <summary>
        /// Removal is keyed only by the URI string, matching AddVariation's first argument name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60102)]
        public virtual extern void RemoveVariation([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pUri);
    }
    
    
    /// <summary>
    /// Wraps a COM object whose only member here sets a rectangular range by four integer bounds.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("6E552558-DC39-4FAE-969A-7F5420E50FD9")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class CellRangeClass : ICellRange, CellRange {

        /// <summary>
        /// The argument order is top, left, bottom, right, so rows and columns alternate rather
        /// than coming in (row, column) pairs. For rows 1 to 3 and columns 2 to 4 the call is
        /// SetRange(1, 2, 3, 4), not SetRange(1, 3, 2, 4). Each int crosses by value as a 32-bit
        /// integer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60100)]
        public virtual extern void SetRange([System.Runtime.InteropServices.InAttribute()] int topRow, [System.Runtime.InteropServices.InAttribute()] int leftColumn, [System.Runtime.InteropServices.InAttribute()] int bottomRow, [System.Runtime.InteropServices.InAttribute()] int rightColumn);
    }
    
    
    /// <summary>
    /// Exposes one parameterless method on the chart wrapper.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("86E176D8-6C04-4419-94C1-5529085FEA76")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class ChartClass : IChart, Chart {

        /// <summary>
        /// Takes no arguments and returns nothing. Like every void member here, it reports failure
        /// only by throwing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60100)]
        public virtual extern void RemoveXAxisLabelsRange();
    }
    
    
    /// <summary>
    /// Enumerable collection wrapper whose add member creates an entry without arguments.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("09D8795C-6D26-4F1B-8914-828F30D2E64E")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class ClipboardsClass : IClipboards, Clipboards, System.Collections.IEnumerable {

        /// <summary>
        /// DISPID_NEWENUM enumeration again. The custom marshaler adapts the COM enumerator so that
        /// foreach over this collection yields object items.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Add takes no arguments. Its dispatch id is 100 here, not the 60100 used elsewhere, and
        /// the new entry comes back as a wrapped Clipboard interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Clipboard Add();
    }
    
    
    /// <summary>
    /// Wraps a color object that is read and written as four separate byte channels, plus one
    /// parameterless mode setter.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("99E3CB73-1143-4A34-B855-7171DC68438E")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class ColorClass : IColor, Color {

        /// <summary>
        /// All four channels come back in a single call as out bytes, so each value lies in 0 to
        /// 255 and the caller need not initialize them. For example, color.GetARGB(out var a, out
        /// var r, out var g, out var b) fills all four at once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        public virtual extern void GetARGB(out byte pAlpha, out byte pRed, out byte pGreen, out byte pBlue);

        /// <summary>
        /// Takes alpha first, then red, green and blue, the same order GetARGB returns them in.
        /// Values read with GetARGB can be passed back positionally without reordering; since the
        /// parameters are bytes, out-of-range ints fail at compile time unless the caller casts
        /// them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        public virtual extern void SetARGB([System.Runtime.InteropServices.InAttribute()] byte alpha, [System.Runtime.InteropServices.InAttribute()] byte red, [System.Runtime.InteropServices.InAttribute()] byte green, [System.Runtime.InteropServices.InAttribute()] byte blue);

        /// <summary>
        /// Takes no arguments and has its own dispatch id, 102, following GetARGB and SetARGB at
        /// 100 and 101.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        public virtual extern void SetAutomatic();
    }
    
    
    /// <summary>
    /// Wraps a command bar that can be deleted and that exposes its controls collection.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("4E82384A-CE29-4CF4-A518-7F24B1209AAA")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class CommandBarClass : ICommandBar, CommandBar {

        /// <summary>
        /// Delete uses dispatch id 60101 on this interface, while ControlClass.Delete uses 100; the
        /// two are separate members on separate interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60101)]
        public virtual extern void Delete();
        /// <summary>
        /// Read-only. Each read crosses to COM and returns a Controls interface wrapper;
        /// ControlsClass below is a class that implements Controls.
        /// </summary>
        public virtual extern Controls Controls { get; }
    }
    
    
    /// <summary>
    /// Enumerable collection of command bars, with lookup by enum, membership checks for a Command,
    /// and creation by add-in and bar name.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("08B71C5F-6B2A-4890-8DE8-293DA1A190F2")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class CommandBarsClass : ICommandBars, CommandBars, System.Collections.IEnumerable {

        /// <summary>
        /// Standard DISPID_NEWENUM enumerator, adapted by the custom marshaler so that foreach
        /// walks the bars as object items.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// SpecialName and the get_ prefix mark this as the accessor of a parameterized property
        /// named HasCommand. C# cannot declare a named property with an argument, so callers invoke
        /// get_HasCommand(command) directly. The Command is passed as a COM interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public virtual extern bool get_HasCommand([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Command pCommand);

        /// <summary>
        /// Lookup is by an MmCommandBar enum value passed as its integer; the match comes back as a
        /// wrapped CommandBar interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CommandBar Find([System.Runtime.InteropServices.InAttribute()] MmCommandBar bar);

        /// <summary>
        /// Takes the same Command argument as get_HasCommand but has a different dispatch id,
        /// 52001, so the two are distinct COM members. The bool return uses COM interop's default
        /// bool marshaling, VARIANT_BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(52001)]
        public virtual extern bool ContainsCommand([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Command pCommand);

        /// <summary>
        /// The add-in name comes first and the bar name second, both as BSTRs. Because both are
        /// strings, swapping them is not caught by the compiler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60100)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CommandBar Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pAddInName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pCommandBarName);
    }
    
    
    /// <summary>
    /// ComSourceInterfaces names ICommandEvents as the outgoing interface. Attaching a handler to
    /// Click or UpdateState advises a sink on that connection point, through the accessors provided
    /// by ICommandEvents_Event.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("40682852-6AE6-436B-9890-9C83FD526DC3")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute(typeof(ICommandEvents))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class CommandClass : ICommand, Command, ICommandEvents_Event {

        /// <summary>
        /// Shares dispatch id 3101 with BusinessTypeClass.Commit, resolved per interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3101)]
        public virtual extern void Commit();

        /// <summary>
        /// Takes no arguments; dispatch ids 100 to 102 on this class run through DeleteImage,
        /// SetDynamicMenu and GetDynamicMenu in that order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        public virtual extern void DeleteImage();

        /// <summary>
        /// isMutable has a C# default of false that is compiled into each call site, so
        /// SetDynamicMenu(menu) passes false. Changing the default here affects only callers that
        /// are recompiled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        public virtual extern void SetDynamicMenu([System.Runtime.InteropServices.InAttribute()] MmDynamicMenu newMenu, [System.Runtime.InteropServices.InAttribute()] bool isMutable = false);

        /// <summary>
        /// Returns both values that SetDynamicMenu accepts, in the same order, through out
        /// parameters, so a caller can read the pair, adjust it and write it back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        public virtual extern void GetDynamicMenu(out MmDynamicMenu pMenu, out bool pIsMutable);
        /// <summary>
        /// Each get and set is a separate COM call; the string uses the default BSTR marshaling.
        /// </summary>
        public virtual extern string Caption { get; set; }
        /// <summary>
        /// The bool crosses with the default COM interop bool marshaling. Reads are not cached on
        /// the managed side.
        /// </summary>
        public virtual extern bool VisibleInDynamicMenu { get; set; }
        /// <summary>
        /// Attaching the first handler advises the ICommandEvents sink; the delegate type fixes
        /// what a handler receives.
        /// </summary>
        public virtual extern event ICommandEvents_ClickEventHandler Click;
        /// <summary>
        /// Shares the same ICommandEvents sink as Click; each event is dispatched to its own
        /// delegate.
        /// </summary>
        public virtual extern event ICommandEvents_UpdateStateEventHandler UpdateState;
    }
    
    
    /// <summary>
    /// Enumerable collection of commands whose add member is keyed by add-in name and command name.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("257F1673-99BC-462D-9A2F-F29FABFAD70E")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class CommandsClass : ICommands, Commands, System.Collections.IEnumerable {

        /// <summary>
        /// The attribute order differs from the other collection classes, but the effect is the
        /// same: DISPID_NEWENUM enumeration adapted to IEnumerator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Same argument shape as CommandBarsClass.Add: the add-in name first, then the command
        /// name, both as BSTRs. It returns a wrapped Command that can then be passed to
        /// ControlsClass.AddButton.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Command Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pAddInName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pCommandName);
    }
    
    
    /// <summary>
    /// Wraps a single control whose only member here deletes it.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("08416297-0A51-438C-8F4D-0D78E9A2B006")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class ControlClass : IControl, Control {

        /// <summary>
        /// Takes no arguments; dispatch id 100 on this interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        public virtual extern void Delete();
    }
    
    
    /// <summary>
    /// Exposes one icon-saving method, with the same signature as the other SaveIcon members in
    /// this file.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D776B770-40BC-4456-BE20-1CFACC9B660C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class ControlStripTypeClass : IControlStripType, ControlStripType {

        /// <summary>
        /// pString is an In-only BSTR; nothing is copied back to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60100)]
        public virtual extern void SaveIcon([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pString);
    }
    
    
    /// <summary>
    /// Registry collection for control strip types, following the same enumerate, clear, register
    /// and unregister pattern as BusinessTypeRegistryClass.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("583A5C6E-3F07-47EA-93E1-DF667297F482")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class ControlStripTypeRegistryClass : IControlStripTypeRegistry, ControlStripTypeRegistry, System.Collections.IEnumerable {

        /// <summary>
        /// DISPID_NEWENUM enumerator adapted by the custom marshaler; items arrive as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Clears through one parameterless call; there is no per-item loop on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60100)]
        public virtual extern void RemoveAll();

        /// <summary>
        /// Unlike RegisterBusinessType, this takes a third bool argument, isInsideTopic, which
        /// crosses with the default COM bool marshaling. The URI and image path keep the same order
        /// as the other register and add methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60101)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ControlStripType RegisterControlStripType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pUri, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pImagePath, [System.Runtime.InteropServices.InAttribute()] bool isInsideTopic);

        /// <summary>
        /// Unregistration is keyed only by the URI string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60102)]
        public virtual extern void UnRegisterControlStripType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pUri);
    }
    
    
    /// <summary>
    /// Enumerable collection of controls. Its add members accept an insertion index that defaults
    /// to 0.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("E0445887-EABA-4C7B-B847-C42980A4ECC9")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class ControlsClass : IControls, Controls, System.Collections.IEnumerable {

        /// <summary>
        /// DISPID_NEWENUM enumerator; foreach over a bar's Controls yields object items that need
        /// casting to Control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// index defaults to 0 at the call site, so AddButton(command) passes 0. The Command goes
        /// in as an interface pointer, and the new control comes back as a wrapped Control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Control AddButton([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Command pCommand, [System.Runtime.InteropServices.InAttribute()] int index = 0);

        /// <summary>
        /// The popup name is a BSTR and index again defaults to 0 when omitted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Control AddPopupMenu([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pName, [System.Runtime.InteropServices.InAttribute()] int index = 0);

        /// <summary>
        /// Takes only the index, which defaults to 0, and returns nothing, so unlike AddButton and
        /// AddPopupMenu this call yields no Control reference for the separator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        public virtual extern void AddSeparator([System.Runtime.InteropServices.InAttribute()] int index = 0);

        /// <summary>
        /// Lookup is by an MmMainMenu enum value, and the result is a wrapped Control interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60101)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Control FindPopupMenu([System.Runtime.InteropServices.InAttribute()] MmMainMenu mainMenu);

        /// <summary>
        /// Returns an int rather than a Control, so the caller gets a number instead of a wrapper.
        /// Note that the parameter is spelled Name, with a capital letter, unlike the p-prefixed
        /// names elsewhere.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60102)]
        public virtual extern int FindByName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
    }
    
    
    /// <summary>
    /// Wraps a store of string values keyed by local name, with check, set, get, delete-one and
    /// delete-all members.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("EE556432-A670-4503-BC28-8987DFC031C5")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class CustomAttributesClass : ICustomAttributes, CustomAttributes {

        /// <summary>
        /// The name crosses as an In-only BSTR and the answer comes back as a bool using COM's
        /// default bool marshaling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        public virtual extern bool HasAttribute([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pLocalName);

        /// <summary>
        /// The name comes first and the value second, both as BSTRs; the compiler will not catch
        /// the two being swapped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        public virtual extern void SetAttributeValue([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pLocalName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pValue);

        /// <summary>
        /// The returned BSTR is converted to a new managed string and the native BSTR is freed by
        /// the marshaler, so the caller owns only the managed copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetAttributeValue([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pLocalName);

        /// <summary>
        /// Removal is keyed by the same local name the other members take.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        public virtual extern void DeleteAttribute([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pLocalName);

        /// <summary>
        /// Takes no arguments; dispatch ids 100 to 104 on this interface run through HasAttribute,
        /// SetAttributeValue, GetAttributeValue, DeleteAttribute and DeleteAll in that order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        public virtual extern void DeleteAll();
    }
    
    
    /// <summary>
    /// Wraps a data container that loads a picture from a file and saves itself as an image.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5A48D454-7E01-4E71-846B-7B00998C8D56")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class CustomDataContainerClass : ICustomDataContainer, CustomDataContainer {

        /// <summary>
        /// The file name crosses as an In-only BSTR. Any failure the COM side reports surfaces as a
        /// COMException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60100)]
        public virtual extern void LoadPictureFromFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pFileName);

        /// <summary>
        /// The file name comes first, then an MmGraphicType enum value passed as its integer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60101)]
        public virtual extern void SaveAsImage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pFileName, [System.Runtime.InteropServices.InAttribute()] MmGraphicType graphicType);
    }
}
