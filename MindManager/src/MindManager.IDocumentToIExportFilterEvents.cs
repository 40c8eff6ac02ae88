/*
 * Declares the managed view of the host's COM interfaces for documents, document windows, the
 * document collection, event registration, export filters and document backgrounds. It also
 * declares the delegate types that handle the callbacks those interfaces raise. None of the
 * interfaces is implemented here. The runtime forwards each call to a host object, found through
 * the interface GUID and the member's DispId. Calls usually start at IDocuments, which creates or
 * opens Document objects, and go on to per-document work such as saving, zooming and attribute
 * lookup. The host calls back through IEventEvents and IExportFilterEvents, and the Export,
 * GetIcon and HasTopicOptionsMode delegates use out where those interface methods take ref.
 */
namespace MindManager
{
    /// <summary>
    /// Handler shape for the Export callback. It receives the document and the target file name as
    /// inputs only. C# requires the handler to assign pSucceeded on every path before it returns.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void
        IExportFilterEvents_ExportEventHandler(
            [System.Runtime.InteropServices.InAttribute()]
                [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                Document pDocument,
            [System.Runtime.InteropServices.InAttribute()]
                [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                string pFileName,
            out bool pSucceeded);

    /// <summary>
    /// Handler shape for GetIcon. The icon path comes back as an out string marshaled as a COM
    /// BSTR, while IExportFilterEvents.GetIcon takes the same value by ref.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IExportFilterEvents_GetIconEventHandler(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ppPathToIcon);

    /// <summary>
    /// Handler shape for HasTopicOptionsMode. The answer travels through the out flag, so every
    /// return path of a handler must set it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IExportFilterEvents_HasTopicOptionsModeEventHandler(out bool pHasTopicOptionsMode);

    /// <summary>
    /// Handler shape for InvokeTopicOptionsMode, which carries no data in either direction.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IExportFilterEvents_InvokeTopicOptionsModeEventHandler();

    /// <summary>
    /// Handler shape for IEventEvents.Fire. The first three arguments are inputs only. pExtra is a
    /// VARIANT passed both in and out, so a handler that assigns it changes what the caller sees
    /// afterwards, and a handler that leaves it alone hands back the incoming value.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void
        IEventEvents_FireEventHandler(
            [System.Runtime.InteropServices.InAttribute()]
                int eventFlag,
            [System.Runtime.InteropServices.InAttribute()]
                MindManager.MmEventTime time,
            [System.Runtime.InteropServices.InAttribute()]
                [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                object pSource,
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
                [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
                ref object pExtra);

    /// <summary>
    /// Imported document interface derived from IBaseObject. Each DispId fixes which host member a
    /// call by DispId reaches, so changing one sends such calls to a different host member instead
    /// of failing at build time.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    [System.Runtime.InteropServices.GuidAttribute("53C1C6FD-F190-43F5-A660-E188C49CD191")]
    public interface IDocument : IBaseObject
    {
        /// <summary>
        /// The namespace URI is an argument, so this getter is declared as a method rather than a
        /// C# property. ContainsAttributesNamespace takes the same argument under a different
        /// DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1005)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        bool get_HasAttributesNamespace([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pNamespaceUri);

        /// <summary>
        /// When the caller omits includeFiltered, the call sends false for it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MindManager.Topics get_FloatingTopics([System.Runtime.InteropServices.InAttribute()] bool includeFiltered = false);

        /// <summary>
        /// Like every void member here, this reports failure only through the COM error it raises,
        /// which the runtime turns into a .NET exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Close();

        /// <summary>
        /// Takes no path; SaveAs is the member that accepts an explicit file name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save();

        /// <summary>
        /// The saveAsCopy argument is optional, so a call that passes only the path sends false for
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveAs([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pFileName, [System.Runtime.InteropServices.InAttribute()] bool saveAsCopy = false);

        [System.Runtime.InteropServices.DispIdAttribute(103)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Activate();

        /// <summary>
        /// Selects a Range by an MmRange value. As with get_FloatingTopics, includeFiltered is sent
        /// as false unless the caller supplies it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MindManager.Range Range([System.Runtime.InteropServices.InAttribute()] MindManager.MmRange Range, [System.Runtime.InteropServices.InAttribute()] bool includeFiltered = false);

        /// <summary>
        /// Returns a Transaction built for the given undo caption string, and the caller keeps the
        /// returned COM reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(106)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MindManager.Transaction NewTransaction([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pUndoCaption);

        /// <summary>
        /// The rectangle comes back as four single-precision out values in the order top, left,
        /// width, height, not x then y. GetVisibleRect uses the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(107)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetBoundingRect(out System.Single pTop, out System.Single pLeft, out System.Single pWidth, out System.Single pHeight);

        /// <summary>
        /// Same four out values in the same top, left, width, height order as GetBoundingRect.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(108)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetVisibleRect(out System.Single pTop, out System.Single pLeft, out System.Single pWidth, out System.Single pHeight);

        /// <summary>
        /// Takes the point as x first, then y. This is the reverse of the top-then-left order used
        /// by the rectangle getters above. The result comes back as an IDocumentObject interface
        /// pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(109)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MindManager.IDocumentObject GetObjectByPoint([System.Runtime.InteropServices.InAttribute()] System.Single x, [System.Runtime.InteropServices.InAttribute()] System.Single y);

        [System.Runtime.InteropServices.DispIdAttribute(110)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void QuickPrint();

        /// <summary>
        /// Takes a single MmZoomOption value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(111)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zoom([System.Runtime.InteropServices.InAttribute()] MindManager.MmZoomOption Zoom);

        [System.Runtime.InteropServices.DispIdAttribute(112)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CenterInView();

        /// <summary>
        /// Takes only a file path as a BSTR. ExportStyle further down has the same single-argument
        /// signature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(113)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AssignStyle([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pFileName);

        /// <summary>
        /// Takes only a file path, and ExportMapMarkers mirrors this signature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(114)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AssignMapMarkers([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pFileName);

        /// <summary>
        /// Returns the CustomAttributes for one namespace URI. get_HasAttributesNamespace and
        /// ContainsAttributesNamespace take the same URI but return a bool instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MindManager.CustomAttributes GetAttributes([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pNamespaceUri);

        /// <summary>
        /// Returns a plain bool for the given namespace URI, with its own DispId separate from
        /// get_HasAttributesNamespace.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52102)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ContainsAttributesNamespace([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pNamespaceUri);

        /// <summary>
        /// Writes to the given file name, with the same signature as AssignStyle.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(60102)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ExportStyle([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pFileName);

        /// <summary>
        /// Writes to the given file name, with the same signature as AssignMapMarkers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(60103)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ExportMapMarkers([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pFileName);
        /// <summary>
        /// Read-only: the interface has no setter for the central topic.
        /// </summary>
        Topic CentralTopic { get; }
        /// <summary>
        /// The identifier is a string, not a System.Guid. Comparisons are therefore string
        /// comparisons, and == on strings is case-sensitive.
        /// </summary>
        string Guid { get; }
        /// <summary>
        /// Read-only access to the document's current Selection object.
        /// </summary>
        Selection Selection { get; }
        /// <summary>
        /// Read-only link from the document to its DocumentWindow.
        /// </summary>
        DocumentWindow Window { get; }
    }

    /// <summary>
    /// Imported window interface with a Show method and a read-only native handle.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    [System.Runtime.InteropServices.GuidAttribute("425254C6-B66A-4E80-A8F1-BF883F513BFF")]
    public interface IDocumentWindow
    {
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Show();
        /// <summary>
        /// The native window handle arrives as a 32-bit int. APIs that expect an IntPtr need it
        /// wrapped with new IntPtr(value).
        /// </summary>
        int hWnd { get; }
    }

    /// <summary>
    /// Collection of documents that can be walked with foreach because of the GetEnumerator mapping
    /// below.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    [System.Runtime.InteropServices.GuidAttribute("08FBAEAC-272B-4CFA-97A8-5C08C8809AA3")]
    public interface IDocuments : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM id for a collection's enumerator member.
        /// EnumeratorToEnumVariantMarshaler wraps the COM enumerator it returns as a .NET
        /// IEnumerator, and that is what foreach walks.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Visible is sent as true unless the caller passes false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MindManager.Document Add([System.Runtime.InteropServices.InAttribute()] bool Visible = true);

        /// <summary>
        /// The password and Visible arguments are optional, so AddFromTemplate(path) sends both
        /// declared defaults.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MindManager.Document AddFromTemplate([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pTemplateFile, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pPassword = "", [System.Runtime.InteropServices.InAttribute()] bool Visible = true);

        /// <summary>
        /// Takes the file name, then the optional password and Visible arguments, with the same
        /// defaults as AddFromTemplate.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MindManager.Document Open([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pFileName, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pPassword = "", [System.Runtime.InteropServices.InAttribute()] bool Visible = true);

        /// <summary>
        /// Builds a document from an XML string held in memory. Visible and validate are both sent
        /// as true unless the caller overrides them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(60100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MindManager.Document AddExternalFromXmlString([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pXml, [System.Runtime.InteropServices.InAttribute()] bool Visible = true, [System.Runtime.InteropServices.InAttribute()] bool validate = true);

        /// <summary>
        /// Same argument list and defaults as AddFromTemplate, under its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(60101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MindManager.Document AddExternalFromTemplate([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pTemplateFile, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pPassword = "", [System.Runtime.InteropServices.InAttribute()] bool Visible = true);
    }

    /// <summary>
    /// Imported interface derived from ICallbackBase, exposing Commit and a read-write Enabled
    /// flag.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    [System.Runtime.InteropServices.GuidAttribute("52FF6F36-8B06-44DE-B6C1-FA3DA87F9CF9")]
    public interface IEvent : ICallbackBase
    {
        /// <summary>
        /// Uses DispId 3101, the same id IExportFilter.Commit uses.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Commit();
        /// <summary>
        /// Read-write bool that can be set through this interface as well as read.
        /// </summary>
        bool Enabled { get; set; }
    }

    /// <summary>
    /// Callback interface whose single Fire method lines up argument for argument with
    /// IEventEvents_FireEventHandler, including the in-out pExtra VARIANT.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute((short)2)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4096)]
    [System.Runtime.InteropServices.GuidAttribute("D9CC6D52-B3C9-45B0-B159-77371C911262")]
    public interface IEventEvents
    {
        /// <summary>
        /// pSource is marshaled as an IDispatch object. pExtra is marshaled as a VARIANT in both
        /// directions, so the callee may replace it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Fire([System.Runtime.InteropServices.InAttribute()] System.Int32 eventFlag, [System.Runtime.InteropServices.InAttribute()] MindManager.MmEventTime time, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] System.Object pSource, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref System.Object pExtra);
    }

    /// <summary>
    /// Enumerable collection of events, mapped to foreach the same way as IDocuments.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    [System.Runtime.InteropServices.GuidAttribute("74541407-1DEB-4731-A2EA-87FCA531705C")]
    public interface IEvents : System.Collections.IEnumerable
    {
        /// <summary>
        /// Same DISPID -4 enumerator mapping as IDocuments.GetEnumerator.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Takes an int mask and two separate booleans for before and after. This differs from the
        /// single MmEventTime value that Fire delivers. pSource is passed as IDispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MindManager.Event AddDocumentEvent([System.Runtime.InteropServices.InAttribute()] System.Int32 eventMask, [System.Runtime.InteropServices.InAttribute()] bool onBefore, [System.Runtime.InteropServices.InAttribute()] bool onAfter, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pSource);

        /// <summary>
        /// Same argument list as AddDocumentEvent, under its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MindManager.Event AddUserInterfaceEvent([System.Runtime.InteropServices.InAttribute()] System.Int32 eventMask, [System.Runtime.InteropServices.InAttribute()] bool onBefore, [System.Runtime.InteropServices.InAttribute()] bool onAfter, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pSource);
    }

    /// <summary>
    /// Enumerable collection of export filters.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    [System.Runtime.InteropServices.GuidAttribute("183D11EB-DEAC-48CF-8D84-140EC2975D59")]
    public interface IExportFilters : System.Collections.IEnumerable
    {
        /// <summary>
        /// Same DISPID -4 enumerator mapping as IDocuments.GetEnumerator.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Adds a filter from a name and an extension list, both passed as BSTR strings, and
        /// returns the resulting ExportFilter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MindManager.ExportFilter Add([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pName, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pExtensionList);
    }

    /// <summary>
    /// Imported interface derived from ICallbackBase with one Commit member.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    [System.Runtime.InteropServices.GuidAttribute("6A7CA5E5-1662-4C1F-9931-030A820F5CFD")]
    public interface IExportFilter : ICallbackBase
    {
        /// <summary>
        /// Shares DispId 3101 with IEvent.Commit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Commit();
    }

    /// <summary>
    /// Callback interface for an export filter. Export is the only method here without a
    /// TypeLibFunc flag.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute((short)2)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4096)]
    [System.Runtime.InteropServices.GuidAttribute("04F65C24-B602-4913-9DE2-F7D7625A1D7F")]
    public interface IExportFilterEvents
    {
        /// <summary>
        /// pSucceeded is passed by ref, so the implementer writes the outcome into the caller's
        /// variable. The matching delegate declares it as out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Export([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] MindManager.Document pDocument, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pFileName, ref bool pSucceeded);

        /// <summary>
        /// The icon path is a BSTR passed by ref, so the callee can replace the caller's string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)64)]
        void GetIcon([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ppPathToIcon);

        /// <summary>
        /// Answers through a ref bool rather than a return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)64)]
        void HasTopicOptionsMode(ref bool pHasTopicOptionsMode);

        /// <summary>
        /// Takes and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)64)]
        void InvokeTopicOptionsMode();
    }

    /// <summary>
    /// Background interface with one member to remove the image and one to insert it from a BSTR
    /// string.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    [System.Runtime.InteropServices.GuidAttribute("636A4171-1BB3-4A6A-AE07-CCF172A8F061")]
    public interface IDocumentBackground
    {
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveImage();

        /// <summary>
        /// pVal is passed in as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InsertImage([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
    }
}
