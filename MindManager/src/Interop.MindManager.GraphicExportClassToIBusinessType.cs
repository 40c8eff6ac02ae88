/*
 * Runtime-callable wrapper classes and interfaces for native graphic export, hyperlinks,
 * application options, attachments, baselines, boundaries, business topics and business types. The
 * two classes have no class interface, and each method is an extern InternalCall stub that the
 * runtime forwards to the wrapped COM object, so no managed body runs. Interfaces flagged 4288 are
 * dual, dispatchable and non-extensible: early-bound calls go through vtable slots in declaration
 * order, and late-bound IDispatch callers use the DispIds. Reordering, adding or removing members
 * changes which native method a call reaches.
 */
namespace MindManager
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Creatable coclass (TypeLibType 2 is the can-create flag) that also implements GraphicExport;
    /// its Guid is the class id the runtime uses to create the native object.
    /// </summary>
    [ComImport()]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(((short)(2)))]
    [GuidAttribute("40788CC0-C31D-4A28-A365-7F5136A2D0F6")]
    public class GraphicExportClass : IGraphicExport, GraphicExport
    {
        
        /// <summary>
        /// The Topic goes across as an interface pointer; DispIds 100 through 109 identify each
        /// member on this class to late-bound callers.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(100)]
        public virtual extern void AddTopic([In()] [MarshalAs(UnmanagedType.Interface)] Topic pTopic);
        
        /// <summary>
        /// Like AddTopic, but it also passes a levelOfDetail integer unchanged to the native
        /// object.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(101)]
        public virtual extern void AddCustomizedTopic([In()] [MarshalAs(UnmanagedType.Interface)] Topic pTopic, [In()] int levelOfDetail);
        
        /// <summary>
        /// Fill and line colors are passed as Color interface pointers, not values, so the caller
        /// must supply live Color objects; the width is an int and the dash style is an
        /// MmLineDashStyle value.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(102)]
        public virtual extern void AddTopicWithFrame([In()] [MarshalAs(UnmanagedType.Interface)] Topic pTopic, [In()] int frameLevel, [In()] [MarshalAs(UnmanagedType.Interface)] Color pFillColor, [In()] [MarshalAs(UnmanagedType.Interface)] Color pLineColor, [In()] int LineWidth, [In()] MmLineDashStyle lineStyle);
        
        /// <summary>
        /// Combines the parameters of AddCustomizedTopic and AddTopicWithFrame, with levelOfDetail
        /// placed before frameLevel, so positional arguments must follow that order.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(103)]
        public virtual extern void AddCustomizedTopicWithFrame([In()] [MarshalAs(UnmanagedType.Interface)] Topic pTopic, [In()] int levelOfDetail, [In()] int frameLevel, [In()] [MarshalAs(UnmanagedType.Interface)] Color pFillColor, [In()] [MarshalAs(UnmanagedType.Interface)] Color pLineColor, [In()] int LineWidth, [In()] MmLineDashStyle lineStyle);
        
        /// <summary>
        /// Optional arguments are compiled into each call site, so a call that omits them passes
        /// true for useHighColorResolution and 0 for both maximums; changing a default here affects
        /// only callers that are recompiled.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(104)]
        public virtual extern void ExportZoomed([In()] [MarshalAs(UnmanagedType.BStr)] string pFileName, [In()] MmGraphicType graphicType, [In()] float theZoomFactor, [In()] bool useHighColorResolution = true, [In()] int maximumWidth = 0, [In()] int maximumHeight = 0);
        
        /// <summary>
        /// Takes a fixed width and height instead of a zoom factor; if the two trailing bools are
        /// omitted, both are passed as true.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(105)]
        public virtual extern void ExportSized([In()] [MarshalAs(UnmanagedType.BStr)] string pFileName, [In()] MmGraphicType graphicType, [In()] int fixedWidth, [In()] int fixedHeight, [In()] bool useHighColorResolution = true, [In()] bool fitToGraphic = true);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(106)]
        public virtual extern void Reset();
        
        /// <summary>
        /// pHref and pAlt must be given and only pExtra is optional; the MmLinkType value selects
        /// the kind of link.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(107)]
        public virtual extern void AddLink([In()] [MarshalAs(UnmanagedType.Interface)] Topic pTopic, [In()] MmLinkType Type, [In()] [MarshalAs(UnmanagedType.BStr)] string pHref, [In()] [MarshalAs(UnmanagedType.BStr)] string pAlt, [In()] [MarshalAs(UnmanagedType.BStr)] string pExtra = "");
        
        /// <summary>
        /// The BStr result is converted to a managed string, and pMapId is sent as a BStr.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(108)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetImageMap([In()] [MarshalAs(UnmanagedType.BStr)] string pMapId);

        /// <summary>
        /// The size comes back through two ref ints, so both variables must be assigned before the
        /// call and hold the native results after it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(109)]
        public virtual extern void GetImageSize(ref int pWidth, ref int pHeight);
    }
    
    /// <summary>
    /// Creatable coclass with only two members, both parameterless calls with DispIds 100 and 101.
    /// </summary>
    [ComImport()]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(((short)(2)))]
    [GuidAttribute("0D151324-72B6-4E2D-85F6-DDDF6CEA50EC")]
    public class HyperlinkClass : IHyperlink, Hyperlink
    {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(100)]
        public virtual extern void Follow();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(101)]
        public virtual extern void Delete();
    }

    /// <summary>
    /// Represents the ApplicationOptions object.
    /// </summary>
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4288)))]
    [GuidAttribute("1D17DDB7-B9CE-41A6-BB5A-708680A96EC7")]
    public interface IApplicationOptions
    {

        /// <summary>
        /// DispIds 60100 to 60102 match those of the same-named methods on ApplicationOptionsClass.
        /// </summary>
        [DispIdAttribute(60100)]
        void SetDocumentOnStartupNone();

        [DispIdAttribute(60101)]
        void SetDocumentOnStartupCreateNew();

        [DispIdAttribute(60102)]
        void SetDocumentOnStartupUseExisting([In(), MarshalAs(UnmanagedType.BStr)] string pFilePath);
    }
    
    /// <summary>
    /// Represents an attachment.
    /// </summary>
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4288)))]
    [GuidAttribute("04701835-090D-476B-9266-8115944FDAC7")]
    public interface IAttachment
    {

        /// <summary>
        /// Same three DispIds as AttachmentClass; none of the methods returns a value.
        /// </summary>
        [DispIdAttribute(60100)]
        void Open();

        [DispIdAttribute(60101)]
        void Reload();

        [DispIdAttribute(60102)]
        void SaveAs([In(), MarshalAs(UnmanagedType.BStr)] string pPath);
    }
    
    /// <summary>
    /// Represents a collection of attachments.
    /// </summary>
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4288)))]
    [GuidAttribute("2F826C43-3B56-49BC-B07C-8C574775D7D9")]
    public interface IAttachments : System.Collections.IEnumerable
    {

        /// <summary>
        /// DispId -4 with the restricted flag marks the standard enumerator, and the custom
        /// marshaler wraps the native enumerator as an IEnumerator so foreach works; new hides the
        /// inherited IEnumerable member so this declaration takes the slot.
        /// </summary>
        [TypeLibFuncAttribute(((short)(1)))]
        [DispIdAttribute(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshale" +
            "r, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f" +
            "11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Returns the added Attachment as an interface pointer.
        /// </summary>
        [DispIdAttribute(60100)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Attachment Add([In(), MarshalAs(UnmanagedType.BStr)] string pAttachmentLocation = "");

        /// <summary>
        /// The index is passed straight to the native collection and is not range-checked in
        /// managed code.
        /// </summary>
        [DispIdAttribute(60101)]
        void Remove([In()] int index);
    }

    /// <summary>
    /// get_HasAttributesNamespace takes a parameter, so it stays a method, because C# properties
    /// cannot take arguments.
    /// </summary>
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4288)))]
    [GuidAttribute("63EB0580-4A4D-44FB-803A-018C2D491DC8")]
    public interface IBaseObject
    {

        /// <summary>
        /// IBoundary redeclares this member with the same DispId and signature.
        /// </summary>
        [DispIdAttribute(1005)]
        bool get_HasAttributesNamespace([In(), MarshalAs(UnmanagedType.BStr)] string pNamespaceUri);
    }
    
    /// <summary>
    /// Represents a collection of baselines.
    /// </summary>
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4288)))]
    [GuidAttribute("C489272B-F39E-4702-85A2-9B5AFA1DA2E8")]
    public interface IBaselines
    {

        /// <summary>
        /// If pGuid is omitted, the declared default is compiled into the call, and the int result
        /// comes from the native object.
        /// </summary>
        [DispIdAttribute(100)]
        int Add([In(), MarshalAs(UnmanagedType.BStr)] string pGuid = "");

        /// <summary>
        /// Takes an int index and returns a BStr as a managed string; both members use the same
        /// DispIds as BaselinesClass.
        /// </summary>
        [DispIdAttribute(101)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetId([In()] int index);
    }

    /// <summary>
    /// Represents a Boundary.
    /// </summary>
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4288)))]
    [GuidAttribute("1AF2D06E-6D0E-4284-BB77-E5D429BAA6AD")]
    public interface IBoundary : IDocumentObject
    {

        /// <summary>
        /// Repeats the DispId 1005 member of IBaseObject, which gives IBoundary its own vtable slot
        /// for it.
        /// </summary>
        [DispIdAttribute(1005)]
        bool get_HasAttributesNamespace([In(), MarshalAs(UnmanagedType.BStr)] string pNamespaceUri);

        /// <summary>
        /// DispIds 2101 to 2105 are a block of parameterless commands on the boundary itself.
        /// </summary>
        [DispIdAttribute(2101)]
        void Delete();

        [DispIdAttribute(2102)]
        void SelectOnly();

        [DispIdAttribute(2103)]
        void ResetToStyle();

        [DispIdAttribute(2104)]
        void SnapIntoView();

        [DispIdAttribute(2105)]
        void CenterInView();

        /// <summary>
        /// TypeLibFunc 64 marks this member and the XML members below it as hidden in the type
        /// library; they can still be bound and called.
        /// </summary>
        [TypeLibFuncAttribute(((short)(64)))]
        [DispIdAttribute(2106)]
        void ResetDirty();

        /// <summary>
        /// The VARIANT is passed by reference in both directions, so the caller's object is
        /// replaced with whatever the native side writes.
        /// </summary>
        [TypeLibFuncAttribute(((short)(64)))]
        [DispIdAttribute(2107)]
        void GetToXml([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object pVal);

        /// <summary>
        /// Output comes back by reference through pOutputVal, while the transformation goes in as a
        /// VARIANT by value.
        /// </summary>
        [TypeLibFuncAttribute(((short)(64)))]
        [DispIdAttribute(2108)]
        void TransformToXml([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object pOutputVal, [In(), MarshalAs(UnmanagedType.Struct)] object transformationVal);

        /// <summary>
        /// Same as TransformToXml, except that a URL string names the transformation.
        /// </summary>
        [TypeLibFuncAttribute(((short)(64)))]
        [DispIdAttribute(2109)]
        void TransformWithUrlToXml([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object pOutputVal, [In(), MarshalAs(UnmanagedType.BStr)] string pTransformationUrl);

        /// <summary>
        /// Takes the XML source as a VARIANT; SetFromXmlUrl and SetFromXmlString below take a URL
        /// or XML text instead.
        /// </summary>
        [TypeLibFuncAttribute(((short)(64)))]
        [DispIdAttribute(2110)]
        void SetFromXml([In(), MarshalAs(UnmanagedType.Struct)] object val);

        [TypeLibFuncAttribute(((short)(64)))]
        [DispIdAttribute(2111)]
        void SetFromXmlUrl([In(), MarshalAs(UnmanagedType.BStr)] string pUrl);

        [TypeLibFuncAttribute(((short)(64)))]
        [DispIdAttribute(2112)]
        void TransformFromXml([In(), MarshalAs(UnmanagedType.Struct)] object inputVal, [In(), MarshalAs(UnmanagedType.Struct)] object transformationVal);

        [TypeLibFuncAttribute(((short)(64)))]
        [DispIdAttribute(2113)]
        void TransformWithUrlFromXml([In(), MarshalAs(UnmanagedType.Struct)] object inputVal, [In(), MarshalAs(UnmanagedType.BStr)] string pTransformationUrl);

        /// <summary>
        /// Input and transformation are both given as URLs, so only two strings cross the boundary.
        /// </summary>
        [DispIdAttribute(2114)]
        [TypeLibFuncAttribute(((short)(64)))]
        void TransformWithUrlFromUrlXml([In(), MarshalAs(UnmanagedType.BStr)] string pInputUrl, [In(), MarshalAs(UnmanagedType.BStr)] string pTransformationUrl);

        /// <summary>
        /// If validate is omitted, the call site passes true.
        /// </summary>
        [DispIdAttribute(2115)]
        [TypeLibFuncAttribute(((short)(64)))]
        void SetFromXmlString([In(), MarshalAs(UnmanagedType.BStr)] string pXml, [In()] bool validate = true);

        /// <summary>
        /// Takes a bool, so it is a method and not a property; omitting includeFiltered passes
        /// false.
        /// </summary>
        [DispIdAttribute(35)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Relationships get_Relationships([In()] bool includeFiltered = false);

        /// <summary>
        /// Returns a CustomAttributes interface for the namespace URI; ContainsAttributesNamespace
        /// below takes the same parameter and returns a bool.
        /// </summary>
        [DispIdAttribute(52101)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CustomAttributes GetAttributes([In(), MarshalAs(UnmanagedType.BStr)] string pNamespaceUri);

        [DispIdAttribute(52102)]
        bool ContainsAttributesNamespace([In(), MarshalAs(UnmanagedType.BStr)] string pNamespaceUri);

        [DispIdAttribute(60101)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Topic CreateSummaryTopic([In(), MarshalAs(UnmanagedType.BStr)] string pText);
        /// <summary>
        /// The properties come after the methods in declaration order, so their accessors take the
        /// last slots of this interface; FillColor and LineColor are read-only and return Color
        /// objects.
        /// </summary>
        Color FillColor { get; }
        Color LineColor { get; }
        MmLineDashStyle LineDashStyle { get; set; }
        /// <summary>
        /// LineWidth is a float here, while the frame methods of GraphicExportClass take an int
        /// width.
        /// </summary>
        float LineWidth { get; set; }
        MmBoundaryShape Shape { get; set; }
    }

    /// <summary>
    /// Two parameterless commands and a read-write BusinessTypeUri string.
    /// </summary>
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4288)))]
    [GuidAttribute("26006989-26DB-4942-BBF3-BF399969EC51")]
    public interface IBusinessTopic
    {

        [DispIdAttribute(60100)]
        void ConvertToRegular();

        [DispIdAttribute(60101)]
        void Refresh();
        /// <summary>
        /// Declared after the methods, so its get and set accessors take the last two vtable slots.
        /// </summary>
        string BusinessTypeUri { get; set; }
    }
    
    /// <summary>
    /// Inherits ICallbackBase; Commit uses DispId 3101, outside the 60100 block that the other two
    /// methods use.
    /// </summary>
    [ComImport()]
    [TypeLibTypeAttribute(((short)(4288)))]
    [GuidAttribute("B57B5113-3CAF-4DFE-AF2C-D8A5B263411C")]
    public interface IBusinessType : ICallbackBase
    {

        [DispIdAttribute(3101)]
        void Commit();

        [DispIdAttribute(60100)]
        void SaveIcon([In(), MarshalAs(UnmanagedType.BStr)] string pString);

        /// <summary>
        /// The MmBusinessTypeUi value chooses which UI item receives pText.
        /// </summary>
        [DispIdAttribute(60101)]
        void SetUiText([In()] MmBusinessTypeUi uiItem, [In(), MarshalAs(UnmanagedType.BStr)] string pText);
        /// <summary>
        /// Read-only and declared last, so its getter takes the final vtable slot.
        /// </summary>
        DataContainerDefinition DataContainerDefinition { get; }
    }
}
