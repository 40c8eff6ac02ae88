namespace MindManager
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Provides Utilities methods
    /// </summary>
    [GuidAttribute("FFF537F6-7026-4B09-9EB1-B6A40C5F572A")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ComImportAttribute()]
    public class UtilitiesClass : IUtilities, Utilities
    {
        
        /// <summary>
        /// Returns the signature for icon file name
        /// </summary>
        [DispId(100)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCustomIconSignature([In()] [MarshalAs(UnmanagedType.BStr)] string pFileName);
        
        /// <summary>
        /// Reads file and convert it into base 64 string
        /// </summary>
        [DispId(101)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string LoadBinaryAsBase64([In()] [MarshalAs(UnmanagedType.BStr)] string pFilenameToBinary);
        
        /// <summary>
        /// Convert the base 64 string to binary file
        /// </summary>
        [DispId(102)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SaveBase64AsBinary([In()] [MarshalAs(UnmanagedType.BStr)] string pFilenameToBinary, [In()] [MarshalAs(UnmanagedType.BStr)] string pBase64String);
        
        /// <summary>
        /// Get info about icon - not used anymore
        /// </summary>
        [DispId(103)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void GetCommandImageInfo(ref int pWidth, ref int pHeight, ref int pColorBits);
        
        /// <summary>
        /// Convert from pixels to millimeters
        /// </summary>
        [DispId(104)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void PixelsToMillimeters([In()] [Out()] ref float Value);
        
        /// <summary>
        /// Convert from millimeters to pixels
        /// </summary>
        [DispId(105)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void MillimetersToPixels([In()] [Out()] ref float Value);
        
        /// <summary>
        /// Convert the binary array into base64 string
        /// </summary>
        [DispId(51101)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string BinaryToBase64([In()] System.Array pBinaryBuffer);
        
        /// <summary>
        /// Convert the base 64 string into binary array
        /// </summary>
        [DispId(51102)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Base64ToBinary([In()] [Out()] System.Array pBinaryBuffer, [Out()] out int pLength, [In()] [MarshalAs(UnmanagedType.BStr)] string pBase64String);
        
        /// <summary>
        /// Calculate how much memmory we should allocate to convert from base64 to binary
        /// </summary>
        [DispId(51103)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int CalculateBinaryLength([In()] [MarshalAs(UnmanagedType.BStr)] string pBase64String);
        
        /// <summary>
        /// Executes a shell command
        /// </summary>
        /// <param name="commandPath">Path to shell command executable</param>
        /// <param name="startInPath">Directory in which shell command executable will be started</param>
        /// <param name="commandArguments">Command line arguments that will be passed to shell command</param>
        /// <param name="showErrorMessage">if true and execution fails system error message will be displayed; if false just returns the error code</param>
        [DispId(51104)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern MmExecuteShellCommandResult ExecuteShellCommand([In()] [MarshalAs(UnmanagedType.BStr)] string commandPath, [In()] [MarshalAs(UnmanagedType.BStr)] string startInPath = "", [In()] [MarshalAs(UnmanagedType.BStr)] string commandArguments = "", [In()] bool showErrorMessage = true);
        
        /// <summary>
        /// Convert string to base 64
        /// </summary>
        [DispId(52101)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string StringToBase64([In()] [MarshalAs(UnmanagedType.BStr)] string pString);
        
        /// <summary>
        /// Convert base 64 to normal UNICODE
        /// </summary>
        [DispId(52102)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Base64ToString([In()] [MarshalAs(UnmanagedType.BStr)] string pBase64String);
        
        /// <summary>
        /// Saves the main map or topics in an image file
        /// </summary>
        /// <param name="pExtension">file extension (PNG, JPG or GIF)</param>
        /// <param name="pPath">the path to which to save the image</param>
        /// <param name="graphicType">specifies whether to save the whole document, the selection only or the background</param>
        /// <param name="suggestedWidth">the width in pixels of the wanted graphic; if omitted or -1, the original dimensions are used</param>
        /// <param name="suggesetdHeight">the height in pixels of the wanted graphic; if omitted or -1, the original dimensions are used</param>
        [DispId(60101)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SaveImageForExtension([In()] [MarshalAs(UnmanagedType.BStr)] string pExtension, [In()] [MarshalAs(UnmanagedType.BStr)] string pPath, [In()] MmGraphicType graphicType, [In()] int suggestedWidth = -1, [In()] int suggesetdHeight = -1);
        
        /// <summary>
        /// Returns the value of the default color which is set in the system according to the index Color.
        /// </summary>
        /// <param name="Color">Index for default color listed below.</param>
        [DispId(60102)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int GetSystemColor([In()] MmSystemColor Color);
    }

    /// <summary>
    /// Provides methods related to the HTML export.
    /// </summary>
    [GuidAttribute("1AFA2F6E-C3F4-4C4E-9F81-26636D7513CE")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FCanCreate)]
    [ComImportAttribute()]
    public class WebExportCallbackClass : IWebExportCallback, WebExportCallback
    {
        
        /// <summary>
        /// Returns the export target path of the specified map.
        /// </summary>
        [DispId(31)]
        [SpecialName]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DocumentExportPath([In()] [MarshalAs(UnmanagedType.Interface)] Document pDocument);
        
        /// <summary>
        /// Sets the export target path of the specified map.
        /// </summary>
        [DispId(31)]
        [SpecialName]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void set_DocumentExportPath([In()] [MarshalAs(UnmanagedType.Interface)] Document pDocument, [In()] [MarshalAs(UnmanagedType.BStr)] string pExportDocumentExportPath);
        
        /// <summary>
        /// Returns the full export target path of the specified document with folder. MindManager main process only.
        /// </summary>
        [DispId(32)]
        [SpecialName]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_AbsoluteDocumentExportPath([In()] [MarshalAs(UnmanagedType.Interface)] Document pDocument);
        
        /// <summary>
        /// Returns the display name of the current template.
        /// </summary>
        /// <param name="packageRelativeTemplatePath">The package-relative type path of the current template.</param>
        /// <returns>Returns the template name for display, including the version information from the XML header (optional).</returns>
        [DispId(100)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTemplateNameForDisplay([In()] [MarshalAs(UnmanagedType.BStr)] string packageRelativeTemplatePath);
        
        /// <summary>
        /// Returns the description string of the specified template.
        /// </summary>
        [DispId(101)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTemplateDescription([In()] [MarshalAs(UnmanagedType.BStr)] string packageRelativeTemplatePath);
        
        /// <summary>
        /// Returns the path to the preview image of the specified template.
        /// </summary>
        [DispId(102)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTemplatePreviewImage([In()] [MarshalAs(UnmanagedType.BStr)] string packageRelativeTemplatePath);
        
        /// <summary>
        /// Activates the template editing dialog of the export callbacks. Calls the same methods to do so as the HTML exporter, but everywhere but in the normal HTML exporter will open the dialog directly.
        /// </summary>
        /// <param name="packageRelativeTemplatePath">The package-relative type path of the current template.</param>
        [DispId(103)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool ShowEditingTemplatesDialog([In()] [MarshalAs(UnmanagedType.BStr)] string packageRelativeTemplatePath);
        
        /// <summary>
        /// Resets the template of the specified map. MindManager main process only.
        /// </summary>
        [DispId(104)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ResetTemplate([In()] [MarshalAs(UnmanagedType.Interface)] Document pDocument, [In()] [MarshalAs(UnmanagedType.BStr)] string packageRelativeTemplatePath, [In()] bool resetCommonParameters, [In()] bool resetTemplateSpecificParameters);
        
        /// <summary>
        /// Saves the parameter override properties in the document settings. MindManager main process only.
        /// </summary>
        [DispId(105)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SaveParameterOverrides([In()] [MarshalAs(UnmanagedType.Interface)] Document pDocument, [In()] [MarshalAs(UnmanagedType.BStr)] string packageRelativeTemplatePath);
        
        /// <summary>
        /// Method wtill worked only to support old legacy API (do not use it)
        /// </summary>
        [DispId(106)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SingleMapExport([In()] [MarshalAs(UnmanagedType.Interface)] Document pMap);
        
        /// <summary>
        /// Method wtill worked only to support old legacy API (do not use it)
        /// </summary>
        [DispId(107)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool MultimapExport([In()] [MarshalAs(UnmanagedType.Interface)] Document pPrimaryMap, [In()] [MarshalAs(UnmanagedType.BStr)] string secondaryMapList);
        
        /// <summary>
        /// Converts a hyperlink to its URL and text for display.
        /// </summary>
        [DispId(108)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void UrlFromHyperlink([In()] [MarshalAs(UnmanagedType.Interface)] Document Document, [In()] [MarshalAs(UnmanagedType.Interface)] Hyperlink Hyperlink, [MarshalAs(UnmanagedType.BStr)] [Out()] out string pUrl, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string pTextToDisplay, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string pTarget);
        
        /// <summary>
        /// Transfers the export parameters of the specified map.
        /// </summary>
        [DispId(109)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void TransferWebExportParameters([In()] [MarshalAs(UnmanagedType.Interface)] Document fromDocument, [In()] [MarshalAs(UnmanagedType.Interface)] Document toDocument);
    }

    /// <summary>
    /// Provides methods for working with callbacks of the HTML export.
    /// </summary>
    [GuidAttribute("97FC6C72-A8B3-4FB9-BD2E-558E10BD836F")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FCanCreate)]
    [ComImportAttribute()]
    public class WebExportHelperClass : IWebExportHelper, WebExportHelper
    {
        
        /// <summary>
        /// Calls the dialog for the template selection of the export callbacks , as it is in the HTML exporter by default. This method may only be called from an export callback - while a document is beeing exported.
        /// </summary>
        [DispId(100)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool ShowSelectTemplateDialog([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string ppTemplate);
        
        /// <summary>
        /// Converts a package-relative path into an absolut path. This method may only be called from an export callback - while a document is beeing exported.
        /// </summary>
        [DispId(101)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string PackageRelativeToAbsolutePath([In()] [MarshalAs(UnmanagedType.BStr)] string pPackageRelativePath);
        
        /// <summary>
        /// Returns the hyperlink type as version-independent constant.
        /// </summary>
        [DispId(102)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void GetHyperlinkType([In()] [MarshalAs(UnmanagedType.Interface)] Hyperlink pHyperlink, out MmWebExportHyperlinkType pType);
    }
}
