#pragma warning disable 1591

namespace MindManager
{
    /// <summary>
    /// Apart from the two unit conversions, every method passes files, paths and text as BSTRs. The
    /// Base64 helpers come in three forms: file to string and back, Array to string and back, and
    /// string to string and back.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2F41B619-FF9F-49DB-81AD-0D44345EA66D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IUtilities
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetCustomIconSignature([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pFileName);
        
        /// <summary>
        /// LoadBinaryAsBase64 takes a file name and returns a BSTR. SaveBase64AsBinary takes a file
        /// name and a Base64 BSTR and returns nothing, so in its signature it is the write
        /// direction of the same file round trip.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string LoadBinaryAsBase64([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pFilenameToBinary);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        void SaveBase64AsBinary([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pFilenameToBinary, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pBase64String);
        
        /// <summary>
        /// Because all three values come back through ref ints, the caller must initialize the
        /// width, height and color-bit variables before the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        void GetCommandImageInfo(ref int pWidth, ref int pHeight, ref int pColorBits);
        
        /// <summary>
        /// The single float is marked both In and Out, so the caller's value is sent and the result
        /// overwrites it in the same variable. Keep a copy if the original value is needed
        /// afterwards. MillimetersToPixels below works the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        void PixelsToMillimeters([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] 
                        ref float Value);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(105)]
        void MillimetersToPixels([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] 
                        ref float Value);
        
        /// <summary>
        /// BinaryToBase64 takes the buffer as a System.Array rather than a typed array and returns
        /// the encoded text as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(51101)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string BinaryToBase64([System.Runtime.InteropServices.InAttribute()] System.Array pBinaryBuffer);
        
        /// <summary>
        /// The caller supplies the Array, marked In and Out so its contents can be written back,
        /// and receives the decoded length through out pLength. CalculateBinaryLength takes the
        /// same kind of Base64 string and returns an int, so it can be used to size the buffer
        /// before this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(51102)]
        void Base64ToBinary([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array pBinaryBuffer, 
                        out int pLength, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pBase64String);
        
        /// <summary>
        /// CalculateBinaryLength returns a plain int for a Base64 BSTR. It writes nothing, unlike
        /// Base64ToBinary.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(51103)]
        int CalculateBinaryLength([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pBase64String);
        
        /// <summary>
        /// Only commandPath is required. startInPath and commandArguments default to empty BSTRs,
        /// showErrorMessage defaults to true, and the outcome is returned as an
        /// MmExecuteShellCommandResult value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(51104)]
        MmExecuteShellCommandResult ExecuteShellCommand([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string commandPath, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string startInPath, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string commandArguments, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool showErrorMessage);
        
        /// <summary>
        /// StringToBase64 and Base64ToString below are mirror signatures: each takes one BSTR and
        /// returns one BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(52101)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string StringToBase64([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        string pString);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(52102)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Base64ToString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        string pBase64String);
        
        /// <summary>
        /// pExtension, pPath and graphicType are required. suggestedWidth and suggesetdHeight are
        /// optional and both default to -1 when omitted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60101)]
        void SaveImageForExtension([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pExtension, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pPath, 
                        [System.Runtime.InteropServices.InAttribute()] MmGraphicType graphicType, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int suggestedWidth, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int suggesetdHeight);
        
        /// <summary>
        /// GetSystemColor takes an MmSystemColor selector and returns the color as a plain int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60102)]
        int GetSystemColor([System.Runtime.InteropServices.InAttribute()] MmSystemColor Color);
    }

    /// <summary>
    /// DocumentExportPath is a COM property that takes a Document argument. C# cannot declare such
    /// a property, so its get and put appear as get_DocumentExportPath and set_DocumentExportPath.
    /// Both must keep DispId 31, because IDispatch tells a property get from a put by the invoke
    /// kind, not by a separate id.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("342A3F22-92BC-472D-981E-0BCBBDCAF517")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IWebExportCallback
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_DocumentExportPath([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Document pDocument);
        
        /// <summary>
        /// The setter takes the same Document key as the getter plus the new path as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        void set_DocumentExportPath([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Document pDocument, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pExportDocumentExportPath);
        
        /// <summary>
        /// AbsoluteDocumentExportPath, at DispId 32, has only a getter, so there is no matching
        /// set_ method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_AbsoluteDocumentExportPath([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Document pDocument);
        
        /// <summary>
        /// The methods from DispId 100 to 103 each take one package-relative template path as a
        /// BSTR. GetTemplateNameForDisplay, GetTemplateDescription and GetTemplatePreviewImage
        /// return BSTRs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTemplateNameForDisplay([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string packageRelativeTemplatePath);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTemplateDescription([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string packageRelativeTemplatePath);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTemplatePreviewImage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string packageRelativeTemplatePath);
        
        /// <summary>
        /// ShowEditingTemplatesDialog is the only template method here that returns a bool instead
        /// of a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        bool ShowEditingTemplatesDialog([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string packageRelativeTemplatePath);
        
        /// <summary>
        /// ResetTemplate takes a Document and a template path, then two independent bools, one for
        /// common parameters and one for template-specific parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        void ResetTemplate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Document pDocument, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string packageRelativeTemplatePath, [System.Runtime.InteropServices.InAttribute()] bool resetCommonParameters, [System.Runtime.InteropServices.InAttribute()] bool resetTemplateSpecificParameters);
        
        /// <summary>
        /// SaveParameterOverrides takes the same Document and template-path pair as ResetTemplate
        /// but no flags.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(105)]
        void SaveParameterOverrides([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Document pDocument, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string packageRelativeTemplatePath);
        
        /// <summary>
        /// SingleMapExport takes one Document and returns nothing. MultimapExport below takes a
        /// primary Document plus all secondary maps as a single BSTR list and returns a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(106)]
        void SingleMapExport([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Document pMap);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(107)]
        bool MultimapExport([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Document pPrimaryMap, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string secondaryMapList);

        /// <summary>
        /// pUrl is out, but pTextToDisplay and pTarget are ref with In and Out, so the caller's
        /// values are sent in and may be replaced. Initialize both strings before the call. The
        /// parameters named Document and Hyperlink share the names of their types.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(108)]
        void UrlFromHyperlink([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Document Document, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Hyperlink Hyperlink, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pUrl, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pTextToDisplay, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pTarget);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(109)]
        void TransferWebExportParameters([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Document fromDocument, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Document toDocument);
    }

    /// <summary>
    /// ShowSelectTemplateDialog passes ppTemplate both in and out and also returns a bool.
    /// GetHyperlinkType reports its answer through an out MmWebExportHyperlinkType.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0F0604B0-7949-4C06-81B5-224E0CFAC73A")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IWebExportHelper
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        bool ShowSelectTemplateDialog([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ppTemplate);
        
        /// <summary>
        /// PackageRelativeToAbsolutePath takes a package-relative path, the same kind of path the
        /// template methods of IWebExportCallback take, and returns a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string PackageRelativeToAbsolutePath([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pPackageRelativePath);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        void GetHyperlinkType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Hyperlink pHyperlink, out MmWebExportHyperlinkType pType);
    }

    /// <summary>
    /// Objects are added and removed by namespace URI alone. Parameters are keyed by local name
    /// plus namespace URI, so RemoveParameter needs both parts that AddParameter received.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("96FEAD00-77BA-48A9-944D-CF31EAC951CC")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IXmlTransformationContext
    {
        /// <summary>
        /// pObject is marshaled as IDispatch, so it must be a COM object or a managed object that
        /// the runtime can expose through IDispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(52101)]
        void AddObject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        string pNamespaceUri, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] 
                        object pObject);
        
        /// <summary>
        /// RemoveObject takes only the namespace URI, the same key AddObject used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(52102)]
        void RemoveObject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        string pNamespaceUri);
        
        /// <summary>
        /// The parameter value is marshaled with UnmanagedType.Struct, which for an object means a
        /// VARIANT, so any value the runtime can convert to a VARIANT can be passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(52103)]
        void AddParameter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pLocalName, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pNamespaceUri, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
                        object parameter);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(52104)]
        void RemoveParameter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pLocalName, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pNamespaceUri);
    }
    #region IconClass

    /// <summary>
    /// IconClass is the creatable coclass behind IIcon and Icon. Its DispIds 100 and 101 are the
    /// decimal forms of IIcon's 100 and 0x65. Each member is extern with InternalCall, so every
    /// call is forwarded to the COM object.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("0F47F7CC-9FBD-4489-8D6E-6A80A4CA90C9")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class IconClass : IIcon, Icon
    {
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Save([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        string pPath, [System.Runtime.InteropServices.InAttribute()] MmGraphicType graphicType);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        public virtual extern void Delete();
    }
    #endregion

    #region IconsClass

    /// <summary>
    /// The class lists IEnumerable alongside IIcons and Icons, so foreach on an IconsClass uses the
    /// marshaled enumerator at DispId -4. Its DispIds repeat those of IIcons in decimal: 31 is 0x1f
    /// and 52101 is 0xcb85. A mismatch would send dispatch calls to a different member.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A06C80C1-0FFD-465C-BA60-F9ED8E2A9722")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class IconsClass : IIcons, Icons, System.Collections.IEnumerable
    {
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler," +
            " CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
            "d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// get_HasStockIcon through get_CustomIcon below use DispIds 30 to 33, the same values as
        /// the parameterized properties in IIcons.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool get_HasStockIcon([System.Runtime.InteropServices.InAttribute()] 
                        MmStockIcon Type);
        
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool get_HasCustomIcon([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        string pSignature);
        
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Icon get_StockIcon([System.Runtime.InteropServices.InAttribute()] 
                        MmStockIcon Type);
        
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Icon get_CustomIcon([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        string pSignature);
        
        /// <summary>
        /// toggleIfMapMarker defaults to true when omitted, matching IIcons.AddStockIcon.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Icon AddStockIcon([System.Runtime.InteropServices.InAttribute()] 
                        MmStockIcon Type, [System.Runtime.InteropServices.InAttribute()] 
                        [System.Runtime.InteropServices.Optional()] 
                        [System.Runtime.InteropServices.DefaultParameterValue(true)] 
                        bool toggleIfMapMarker);
        
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveStockIcon([System.Runtime.InteropServices.InAttribute()] 
                        MmStockIcon Type);

        /// <summary>
        /// As with the stock variant, toggleIfMapMarker defaults to true. The icon is identified by
        /// file name here, while removal and lookup use a signature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Icon AddCustomIcon([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        string pFileName, [System.Runtime.InteropServices.InAttribute()] 
                        [System.Runtime.InteropServices.Optional()] 
                        [System.Runtime.InteropServices.DefaultParameterValue(true)] 
                        bool toggleIfMapMarker);
        
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveCustomIcon([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        string pSignature);
        
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
        
        /// <summary>
        /// ContainsStockIcon through GetCustomIcon use DispIds 52101 to 52104, which are 0xcb85 to
        /// 0xcb88 in IIcons.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ContainsStockIcon([System.Runtime.InteropServices.InAttribute()] 
                        MmStockIcon Type);
        
        [System.Runtime.InteropServices.DispIdAttribute(52102)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ContainsCustomIcon([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        string pSignature);
        
        [System.Runtime.InteropServices.DispIdAttribute(52103)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Icon GetStockIcon([System.Runtime.InteropServices.InAttribute()] 
                        MmStockIcon Type);
        
        [System.Runtime.InteropServices.DispIdAttribute(52104)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Icon GetCustomIcon([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        string pSignature);
        public virtual extern int Count { get; }
    }
    #endregion

    #region ImageClass

    /// <summary>
    /// ImageClass is the creatable coclass for IImage and Image. Save, Load and Delete use DispIds
    /// 100 to 102, which are the decimal forms of 100, 0x65 and 0x66.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("84D6A209-E9E6-472B-AE8F-63902CAA1A7A")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class ImageClass : IImage, Image
    {
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Save([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        string pPath, [System.Runtime.InteropServices.InAttribute()] MmGraphicType graphicType);
        
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Load([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        string pFileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        
        /// <summary>
        /// DispId 60100 equals 0xeac4, the value IImage gives SaveWithSize.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(60100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveWithSize([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        string pPath, [System.Runtime.InteropServices.InAttribute()] 
                        MmGraphicType graphicType, [System.Runtime.InteropServices.InAttribute()] 
                        int Width, [System.Runtime.InteropServices.InAttribute()] 
                        int Height);
    }
    #endregion

    #region ImportFilterClass

    /// <summary>
    /// ComSourceInterfaces names IImportFilterEvents as the class's event source, the dispinterface
    /// whose DispIds 1 to 4 the event delegates declared with it correspond to. The class also
    /// lists IImportFilterEvents_Event among its interfaces.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("173D2060-D206-47BD-933B-F250A290714C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute(@"MindManager.IImportFilterEvents")]
    public class ImportFilterClass : IImportFilter, ImportFilter, IImportFilterEvents_Event
    {
        /// <summary>
        /// DispId 3101 is the decimal form of 0xc1d, the id IImportFilter gives Commit, so both
        /// paths reach the same dispatch member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Commit();
    }
    #endregion
}
#pragma warning restore 1591
