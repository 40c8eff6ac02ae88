namespace MindManager {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [GuidAttribute("F1F9B4B7-CE83-44C9-B1FB-45B4B2FF743A")]
    [TypeLibType(((short)2)), ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class AttachmentClass : IAttachment, Attachment {

        /// <summary>
        /// Open this attachment within its native application.
        /// </summary>
        [DispId(60100)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Open();
        
        /// <summary>
        /// Reloads this attachment from disk
        /// </summary>
        [DispId(60101)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reload();
        
        /// <summary>
        /// Saves this attachment to a new path.
        /// </summary>
        [DispId(60102)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string pPath);
    }
    
    [GuidAttribute("5966F217-3203-43A4-AC33-7A8601BD5312")]
    [TypeLibType(((short)2)), ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class AttachmentsClass : IAttachments, Attachments, System.Collections.IEnumerable {

        /// <summary>
        /// Returns an enumerator over the attachments in this collection.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)1))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
            "d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Add the specified attachment to this collection.
        /// </summary>
        [DispId(60100)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Attachment Add(
                [In, MarshalAs(UnmanagedType.BStr)] string pAttachmentLocation = "");
        
        /// <summary>
        /// Removes the specified attachment from this collection.
        /// </summary>
        [DispId(60101)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In] int index);
    }
    
    /// <summary>
    /// Specifies how to use the baseline manager
    /// </summary>
    [GuidAttribute("7DB26673-129D-467F-9951-5093EE3C6478")]
    [TypeLibType(((short)2)), ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class BaselinesClass : IBaselines, Baselines {

        /// <summary>
        /// Add a new baseline
        /// </summary>
        [DispId(100)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Add([In, MarshalAs(UnmanagedType.BStr)] string pGuid = "");
        
        /// <summary>
        /// Gets the identifier of the baseline at the specified index.
        /// </summary>
        [DispId(101)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetId([In] int index);
    }
    
    internal sealed partial class ITableTransactionEvents_EventProvider : ITableTransactionEvents_Event, IDisposable {
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private UCOMIConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            UCOMIConnectionPoint connectionPoint = null;
            System.Guid g = new System.Guid(new byte[] {
                    (byte)79, 
                    (byte)136, 
                    (byte)192, 
                    (byte)14, 
                    (byte)118, 
                    (byte)219, 
                    (byte)249, 
                    (byte)69, 
                    (byte)155, 
                    (byte)128, 
                    (byte)4, 
                    (byte)18, 
                    (byte)170, 
                    (byte)228, 
                    (byte)254, 
                    (byte)245});
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out connectionPoint);
            m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(connectionPoint));
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_Execute(ITableTransactionEvents_ExecuteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                ITableTransactionEvents_SinkHelper _SinkHelper = new ITableTransactionEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                _SinkHelper.m_dwCookie = cookie;
                _SinkHelper.m_ExecuteDelegate = value;
                m_aEventSinkHelpers.Add(_SinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_Execute(ITableTransactionEvents_ExecuteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers == null)) {
                    return;
                }
                int helperCount = m_aEventSinkHelpers.Count;
                for (int index = 0; (index < helperCount); index = (index + 1)) {
                    ITableTransactionEvents_SinkHelper _SinkHelper = ((ITableTransactionEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((_SinkHelper.m_ExecuteDelegate != null) 
                                && _SinkHelper.m_ExecuteDelegate.Equals(value))) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                        if ((helperCount == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public ITableTransactionEvents_EventProvider(object container) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }

    [ComImport, Guid("FFE80688-D3BD-4860-87D0-9167C0F42A00"), TypeLibType(((short)2)), ClassInterface(ClassInterfaceType.None)]
    public class ApplicationOptionsClass : IApplicationOptions, ApplicationOptions {

        /// <summary>
        /// Sets the application to open no document on startup.
        /// </summary>
        [DispId(60100)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDocumentOnStartupNone();
        
        /// <summary>
        /// Sets the application to create a new document on startup.
        /// </summary>
        [DispId(60101)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDocumentOnStartupCreateNew();
        
        /// <summary>
        /// Sets the application to open the specified existing document on startup.
        /// </summary>
        [DispId(60102)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDocumentOnStartupUseExisting([In, MarshalAs(UnmanagedType.BStr)] string pFilePath);
    }

    [ComImport, TypeLibType(((short)2)), Guid("71799DC4-5EBA-427A-ACD2-88E1BB6CF368"), ClassInterface(ClassInterfaceType.None)]
    public class ApplicationClass : IApplication, Application {

        /// <summary>
        /// If directory is one of the MmDirectory constants, returns path to that standard directory for the application.
        /// </summary>
        [DispId(43)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In] MmDirectory directory);
        
        /// <summary>
        /// Run a macro kit of the specified file name.
        /// </summary>
        [DispId(100)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RunMacro([In, MarshalAs(UnmanagedType.BStr)] string pFileName);
        
        /// <summary>
        /// Registers an XML schema for identifying versions in XML documents. Version
        /// info for the specified schema (namespace uri) must be available either in the
        /// schema provided or from the supplied location url.
        /// </summary>
        [TypeLibFunc(((short)64))]
        [DispId(101)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddXmlSchema(
                [In, MarshalAs(UnmanagedType.Struct)] object input, 
                [In, MarshalAs(UnmanagedType.BStr)] string pNamespaceUri, 
                [In, MarshalAs(UnmanagedType.BStr)] string pLocationUrl = "", 
                [In, MarshalAs(UnmanagedType.BStr)] string pPrefix = "");
        
        /// <summary>
        /// Registers an XML schema for identifying versions in XML documents. Version
        /// info for the specified schema (namespace uri) must be available either in the
        /// schema provided or from the supplied location url.
        /// </summary>
        [TypeLibFunc(((short)64))]
        [DispId(102)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddXmlSchemaFromUrl(
                [In, MarshalAs(UnmanagedType.BStr)] string pLocationUrl, 
                [In, MarshalAs(UnmanagedType.BStr)] string pNamespaceUri, 
                [In, MarshalAs(UnmanagedType.BStr)] string pPrefix = "");
        
        /// <summary>
        /// Returns a specific version part from a version string for the a specified namespace.
        /// </summary>
        [TypeLibFunc(((short)64))]
        [DispId(103)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetXmlSchemaVersion(
                [In, MarshalAs(UnmanagedType.BStr)] string pNamespaceUri, 
                [In] bool basicVersion, 
                [In] MmXmlSchemaVersionPart versionPart);
        
        /// <summary>
        /// Gets a file dialog object to use in open and save as dialogs.
        /// </summary>
        [DispId(51001)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FileDialog get_FileDialog([In] MmFileDialogType DialogType);
        
        /// <summary>
        /// Gets a file dialog object to use in open and save as dialogs.
        /// </summary>
        [DispId(52101)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FileDialog GetFileDialog([In] MmFileDialogType DialogType);
        
        /// <summary>
        /// If directory is one of the MmDirectory constants, returns path to that standard directory for the application.
        /// </summary>
        [DispId(52102)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPath([In] MmDirectory directory);
        
        /// <summary>
        /// Specify whether edits to topics corresponding to the specified style (as identified
        /// by its Uri) mark the document as changed.
        /// </summary>
        [DispId(60100)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCustomAttributeIsModifyingDocument([In, MarshalAs(UnmanagedType.BStr)] string Uri, [In] bool pVal);
        
        /// <summary>
        /// Determine whether edits to topics corresponding to the specified style (as identified
        /// by its Uri) mark the document as changed.
        /// </summary>
        [DispId(60101)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetCustomAttributeIsModifyingDocument([In, MarshalAs(UnmanagedType.BStr)] string Uri);
        
        /// <summary>
        /// Specify whether edits to topics corresponding to the specified style (as identified
        /// by its Uri) are tracked in the mind map's undo history.
        /// </summary>
        [DispId(60102)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCustomAttributeEmitsUndoHistory([In, MarshalAs(UnmanagedType.BStr)] string Uri, [In] bool pVal);
        
        /// <summary>
        /// Determine whether edits to topics corresponding to the specified style (as identified
        /// by its Uri) are tracked in the mind map's undo history.
        /// </summary>
        [DispId(60103)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetCustomAttributeEmitsUndoHistory([In, MarshalAs(UnmanagedType.BStr)] string Uri);
        public virtual extern Document ActiveDocument { [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern TaskPanes TaskPanes { [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern CommandBars CommandBars { get; }
        public virtual extern Commands Commands { get; }
        public virtual extern Events Events { get; }
        public virtual extern MapParts MapParts { get; }
        public virtual extern OptionPanes OptionPanes { get; }
        public virtual extern BusinessTypeRegistry BusinessTypeRegistry { get; }
    }
}
