/*
 * Declares managed wrappers for four MindManager COM classes: a topic, a topic finder, a
 * collection of topics and a transaction. Each class is marked ComImport, so an instance is a
 * runtime callable wrapper and every extern member call is forwarded to the underlying COM object
 * instead of running in .NET. The DispId on a member is the dispatch identifier used for that
 * call. Per-parameter marshaling rules move data across the boundary: strings go as BSTR, object
 * parameters as VARIANT, and other MindManager objects as COM interface pointers that come back
 * wrapped in their own classes. A topic therefore hands out Topics, Icons, Hyperlink and
 * TopicFinder objects that lead to further calls, and the finder and transaction deliver events
 * through COM connection points.
 */
namespace MindManager
{
    
    
    /// <summary>Represents a MindManager topic. </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(2)]
    [System.Runtime.InteropServices.GuidAttribute("63DD2439-9F7B-43AB-8C1B-B27E59A2870A")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    public class TopicClass : Topic, ITopic, IDocumentObject
    {
        
        /// <summary>
        /// Asks the COM object whether this topic holds attributes under the given namespace URI;
        /// the URI is sent as a BSTR and the COM boolean result is converted to bool.
        /// ContainsAttributesNamespace further down takes the same argument and also returns bool,
        /// under a different dispatch identifier.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1005)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool get_HasAttributesNamespace(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pNamespaceUri);
        
        /// <summary>
        /// Called through a TopicClass reference. Dispatch identifiers 2101 to 2115 form the group
        /// that IDocumentObject also declares. Calls made through an IDocumentObject reference go
        /// to the explicit implementations further down, not to these public virtual members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2101)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        
        /// <summary>
        /// Takes no arguments and returns nothing, so any effect is visible only through the COM
        /// object; a failing HRESULT from the call surfaces in .NET as an exception rather than a
        /// return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2102)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SelectOnly();
        
        /// <summary>
        /// Forwarded under dispatch identifier 2102's neighbour 2103 with no arguments; nothing is
        /// held on the managed side, so there is no local state to reset alongside it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2103)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ResetToStyle();
        
        /// <summary>
        /// No arguments and no result; the call is passed straight to the COM object under dispatch
        /// identifier 2104.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2104)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SnapIntoView();
        
        /// <summary>
        /// No arguments and no result; forwarded under dispatch identifier 2105, next to
        /// SnapIntoView in the same group.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2105)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CenterInView();
        
        /// <summary>
        /// TypeLibFunc 64 is the hidden flag, so type library browsers and IntelliSense may not
        /// list this member, yet it can still be called normally from C#.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2106)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();
        
        /// <summary>
        /// The single parameter is a ref VARIANT marked both In and Out: the caller must pass a
        /// variable, whose current value is sent and which receives the result on return, so read
        /// it only after the call completes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2107)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetToXml(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OutAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pVal);
        
        /// <summary>
        /// The result comes back through the ref VARIANT pOutputVal, while the transformation is
        /// passed in by value as a second VARIANT. The URL variant below differs only in how the
        /// transformation is supplied.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2108)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void TransformToXml(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OutAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pOutputVal, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object transformationVal);
        
        /// <summary>
        /// Same shape as TransformToXml, but the transformation is named by a URL sent as a BSTR
        /// instead of being passed as a VARIANT value; the output still returns through the ref
        /// parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2109)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void TransformWithUrlToXml(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OutAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pOutputVal, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pTransformationUrl);
        
        /// <summary>
        /// Loads the topic from a VARIANT passed in one direction only, so nothing is written back
        /// to the caller's value. SetFromXmlUrl and SetFromXmlString take the source as a URL or a
        /// string instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2110)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetFromXml(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object val);
        
        /// <summary>
        /// Counterpart of SetFromXml that passes the source as a URL in a BSTR instead of as a
        /// VARIANT value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2111)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetFromXmlUrl(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pUrl);
        
        /// <summary>
        /// Both the input and the transformation travel as VARIANTs in one direction; there is no
        /// output parameter, so the result of the transformation is applied on the COM side, not
        /// returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2112)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void TransformFromXml(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object inputVal, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object transformationVal);
        
        /// <summary>
        /// Input as a VARIANT value, transformation as a URL string; it sits between
        /// TransformFromXml (both values) and TransformWithUrlFromUrlXml (both URLs).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2113)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void TransformWithUrlFromXml(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object inputVal, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pTransformationUrl);
        
        /// <summary>
        /// Both the input and the transformation are given as URL strings, so no XML content
        /// crosses the boundary in this call, only the two BSTRs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2114)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void TransformWithUrlFromUrlXml(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pInputUrl, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pTransformationUrl);
        
        /// <summary>
        /// includeFiltered is optional and defaults to false, so C# callers may omit it. The
        /// returned Topics interface pointer is wrapped for managed use. AllSubTopics further down
        /// takes no argument at all.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Topics get_SubTopics(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.Optional()]
                    [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool includeFiltered);
        
        /// <summary>
        /// Same optional includeFiltered flag as get_SubTopics, defaulting to false when omitted,
        /// but it returns the callout topics as a separate Topics collection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Topics get_CalloutTopics(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.Optional()]
                    [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool includeFiltered);
        
        /// <summary>
        /// The parameterised form of the topic's relationships; omitting includeFiltered sends
        /// false. AllRelationships further down is the argument-free property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Relationships get_Relationships(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.Optional()]
                    [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool includeFiltered);
        
        /// <summary>
        /// The flag here is includeAutomatic, not includeFiltered, and it defaults to false.
        /// AllIcons further down is the argument-free property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Icons get_Icons(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.Optional()]
                    [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool includeAutomatic);
        
        /// <summary>
        /// The file name is sent as a BSTR and the new Image comes back as a COM interface pointer
        /// wrapped for .NET. A failure on the COM side arrives as an exception, not as a null
        /// result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Image CreateImage(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pFileName);
        
        /// <summary>
        /// Takes no arguments; the returned Boundary is a COM interface pointer. HasBoundary and
        /// Boundary among the properties below read the topic's boundary state.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Boundary CreateBoundary();
        
        /// <summary>
        /// The address is sent as a BSTR and the created Hyperlink is returned as a wrapped
        /// interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Hyperlink CreateHyperlink(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pAddress);
        
        /// <summary>
        /// pAddress is optional. Omitting it sends an empty string rather than null, so only
        /// pTopicLabel has to be supplied.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Hyperlink CreateHyperlinkToTopic(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pTopicLabel, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.Optional()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string pAddress);
        
        /// <summary>
        /// Like CreateHyperlinkToTopic, but the target topic is identified by a GUID string instead
        /// of a label. pAddress again defaults to an empty string when omitted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Hyperlink CreateHyperlinkToTopicByGuid(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pTopicGuid, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.Optional()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string pAddress);
        
        /// <summary>
        /// Returns a TopicFinder, which TopicFinderClass below wraps with Start, Stop and Commit
        /// and a TopicFound event. The finder is a separate COM object, not state kept inside this
        /// topic wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(105)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TopicFinder NewTopicFinder();
        
        /// <summary>
        /// Both results are out parameters that the COM call assigns, so callers pass two
        /// uninitialised float variables and receive x in the first and y in the second.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(106)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetOffset(out float pxOffset, out float pyOffset);
        
        /// <summary>
        /// Takes the same x-then-y float pair that GetOffset returns, so an offset read there can
        /// be passed back here in the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(107)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetOffset(
                    [System.Runtime.InteropServices.InAttribute()] float xOffset, 
                    [System.Runtime.InteropServices.InAttribute()] float yOffset);
        
        /// <summary>
        /// The level is passed as a plain int, with no range checked on the managed side; any
        /// validation happens in the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(108)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetLevelOfDetail(
                    [System.Runtime.InteropServices.InAttribute()] int Level);
        
        /// <summary>
        /// The text is sent as a BSTR and the newly created child comes back as a Topic interface
        /// pointer. That wrapper can be used at once for further calls such as AddSubTopic on the
        /// child.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(109)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Topic AddSubTopic(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pText);
        
        /// <summary>
        /// The two colours are Color COM interfaces passed as interface pointers, so they must be
        /// objects obtained from MindManager. lineStyle crosses as the integer value of the
        /// MmLineDashStyle enum. HideFrame below takes no arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(110)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ShowFrame(
                    [System.Runtime.InteropServices.InAttribute()] int Level, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Color pFillColor, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Color pLineColor, 
                    [System.Runtime.InteropServices.InAttribute()] int LineWidth, 
                    [System.Runtime.InteropServices.InAttribute()] MmLineDashStyle lineStyle);
        
        /// <summary>
        /// No arguments: it does not need the level or colours that ShowFrame took.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(111)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HideFrame();
        
        /// <summary>
        /// No arguments and no result; forwarded under dispatch identifier 112.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(112)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Show();
        
        /// <summary>
        /// No arguments and no result; forwarded under dispatch identifier 113, next to Show.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(113)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Focus();
        
        /// <summary>
        /// Omitting the last two arguments sends 0 for MmFindFlags and 1 for startPos, not 0. The
        /// flags travel as a plain int, so any combination is built by the caller as an integer.
        /// The int result is returned directly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(114)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Find(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pPattern, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.Optional()]
                    [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int MmFindFlags, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.Optional()]
                    [System.Runtime.InteropServices.DefaultParameterValueAttribute(1)] int startPos);
        
        /// <summary>
        /// Takes no pattern or position, so whatever it continues from must be held by the COM
        /// object after Find; it returns an int like Find.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(115)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int FindNext();
        
        /// <summary>
        /// The four out values come in the order top, left, width, height, which is not the usual
        /// x-then-y order. For example, writing GetBoundingRect(out x, out y, out w, out h) would
        /// put the top coordinate into x.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(116)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetBoundingRect(out float pTop, out float pLeft, out float pWidth, out float pHeight);
        
        /// <summary>
        /// Takes an x-then-y float pair like SetOffset but sits in a separate dispatch range
        /// (51101), so the two calls are distinct COM methods.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(51101)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMainTopicOffset(
                    [System.Runtime.InteropServices.InAttribute()] float xOffset, 
                    [System.Runtime.InteropServices.InAttribute()] float yOffset);
        
        /// <summary>
        /// Same signature as AddSubTopic (text in, new Topic out) under a different dispatch
        /// identifier, 52101.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52101)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Topic AddBalancedSubTopic(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pText);
        
        /// <summary>
        /// The namespace URI selects which CustomAttributes collection comes back.
        /// ContainsAttributesNamespace can check for the namespace first under the same URI.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52102)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CustomAttributes GetAttributes(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pNamespaceUri);
        
        /// <summary>
        /// Takes the same BSTR namespace URI as GetAttributes and returns a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52103)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ContainsAttributesNamespace(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pNamespaceUri);
        
        /// <summary>
        /// The control strip type is identified by a URI string. RemoveControlStripType and
        /// ContainsControlStripType below use the same URI form.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(60100)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddControlStripType(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pControlStripTypeUri);
        
        /// <summary>
        /// Reverses AddControlStripType for the same URI.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(60101)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveControlStripType(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pControlStripTypeUri);
        
        /// <summary>
        /// Reports, as a bool, whether the URI given to AddControlStripType is present.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(60102)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ContainsControlStripType(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pControlStripTypeUri);
        
        /// <summary>
        /// Explicit IDocumentObject implementation with no DispId of its own, so its dispatch
        /// binding comes from the IDocumentObject declaration. Calling Delete through a TopicClass
        /// reference reaches the public member above instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IDocumentObject.Delete();
        
        /// <summary>
        /// Reached only through an IDocumentObject reference; same arguments as the public
        /// SelectOnly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IDocumentObject.SelectOnly();
        
        /// <summary>
        /// Reached only through an IDocumentObject reference; same arguments as the public
        /// ResetToStyle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IDocumentObject.ResetToStyle();
        
        /// <summary>
        /// Reached only through an IDocumentObject reference; same arguments as the public
        /// SnapIntoView.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IDocumentObject.SnapIntoView();
        
        /// <summary>
        /// Reached only through an IDocumentObject reference; same arguments as the public
        /// CenterInView.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IDocumentObject.CenterInView();
        
        /// <summary>
        /// Keeps the hidden flag (64) of its public counterpart and is reachable only through an
        /// IDocumentObject reference.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IDocumentObject.ResetDirty();
        
        /// <summary>
        /// Same ref VARIANT in-and-out rule as the public GetToXml: the caller's variable is sent
        /// and then overwritten with the result.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IDocumentObject.GetToXml([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pVal);
        
        /// <summary>
        /// The interface form of TransformToXml; the output still returns through the ref
        /// parameter.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IDocumentObject.TransformToXml([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pOutputVal, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object transformationVal);
        
        /// <summary>
        /// The interface form of TransformWithUrlToXml, with the transformation given as a URL.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IDocumentObject.TransformWithUrlToXml([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pOutputVal, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pTransformationUrl);
        
        /// <summary>
        /// The interface form of SetFromXml; the VARIANT is input only.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IDocumentObject.SetFromXml([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object val);
        
        /// <summary>
        /// The interface form of SetFromXmlUrl.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IDocumentObject.SetFromXmlUrl([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pUrl);
        
        /// <summary>
        /// The interface form of TransformFromXml; both VARIANTs are input only.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IDocumentObject.TransformFromXml([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object inputVal, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object transformationVal);
        
        /// <summary>
        /// The interface form of TransformWithUrlFromXml.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IDocumentObject.TransformWithUrlFromXml([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object inputVal, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pTransformationUrl);
        
        /// <summary>
        /// The interface form of TransformWithUrlFromUrlXml; both arguments are URL strings.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IDocumentObject.TransformWithUrlFromUrlXml([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pInputUrl, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pTransformationUrl);
        
        /// <summary>
        /// validate is optional and defaults to true, so callers must pass false explicitly to turn
        /// it off. The public SetFromXmlString below has the same default.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IDocumentObject.SetFromXmlString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pXml, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool validate);
        
        /// <summary>
        /// Dispatch identifier 2115 extends the 2101–2114 document-object group. The XML arrives as
        /// a BSTR, and validate defaults to true when omitted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2115)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetFromXmlString(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pXml, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.Optional()]
                    [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool validate);
        /// <summary>
        /// The only read-write string property here; both get and set are forwarded to the COM
        /// object, so each read is a fresh cross-boundary call, not a cached value.
        /// </summary>
        public virtual extern string Text { get; set; }
        /// <summary>
        /// Read-only; returns the parent as another Topic wrapper.
        /// </summary>
        public virtual extern Topic ParentTopic { get; }
        /// <summary>
        /// Argument-free counterpart of get_SubTopics, which instead accepts an includeFiltered
        /// flag.
        /// </summary>
        public virtual extern Topics AllSubTopics { get; }
        /// <summary>
        /// Read-only int.
        /// </summary>
        public virtual extern int Level { get; }
        /// <summary>
        /// Returned as a string, the same type that CreateHyperlinkToTopicByGuid and
        /// Topics.AddWithGuid accept for a GUID.
        /// </summary>
        public virtual extern string Guid { get; }
        /// <summary>
        /// Read-only link from the topic back to its Document object.
        /// </summary>
        public virtual extern Document Document { get; }
        /// <summary>
        /// Read-write bool; assigning it is forwarded to the COM object like any other call.
        /// </summary>
        public virtual extern bool Collapsed { get; set; }
        public virtual extern Task Task { get; }
        public virtual extern Notes Notes { get; }
        /// <summary>
        /// Read-only; each access returns the DataContainer through a COM call.
        /// </summary>
        public virtual extern DataContainer DataContainer { get; }
        public virtual extern BusinessTopic BusinessTopic { get; }
        /// <summary>
        /// Argument-free counterpart of get_Icons, which accepts includeAutomatic.
        /// </summary>
        public virtual extern Icons AllIcons { get; }
        /// <summary>
        /// Argument-free counterpart of get_Relationships, which accepts includeFiltered.
        /// </summary>
        public virtual extern Relationships AllRelationships { get; }
        /// <summary>
        /// Read-only bool that can be checked before reading Boundary; CreateBoundary above creates
        /// one.
        /// </summary>
        public virtual extern bool HasBoundary { get; }
        public virtual extern Boundary Boundary { get; }
        public virtual extern Shape Shape { get; }
        /// <summary>
        /// Read-only here, while ShowFrame takes its own fill Color as an argument.
        /// </summary>
        public virtual extern Color FillColor { get; }
        public virtual extern TextFont Font { get; }
        /// <summary>
        /// Reports the kind of document object as an MmDocumentObjectType value.
        /// </summary>
        public virtual extern MmDocumentObjectType Type { get; }
    }
    
    /// <summary>Represents a MindManager topic finder. </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(2)]
    [System.Runtime.InteropServices.GuidAttribute("2C68096B-6110-49D7-9649-F2F4D7BBCD30")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("MindManager.ITopicFinderEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    public class TopicFinderClass : TopicFinder, ITopicFinder, ITopicFinderEvents_Event
    {
        
        /// <summary>
        /// Dispatch identifier 3101 is also used by TransactionClass.Commit. Dispatch identifiers
        /// are scoped to each interface, so the reuse does not clash.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3101)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Commit();
        
        /// <summary>
        /// Dispatch identifier 100 also appears on CreateImage, Topics.Add and
        /// TransactionClass.Start, each in its own interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Start();
        
        /// <summary>
        /// No arguments and no result; forwarded under dispatch identifier 101.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Stop();
        /// <summary>
        /// Results arrive through this event. Attaching a handler connects a sink to the COM
        /// connection point of ITopicFinderEvents, named in ComSourceInterfaces, whose string ends
        /// in the double null that terminates that list. With no handler attached, found topics
        /// have nowhere to go in managed code.
        /// </summary>
        public virtual extern event ITopicFinderEvents_TopicFoundEventHandler TopicFound;
    }
    
    /// <summary>Represents a collection of MindManager topics. </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(2)]
    [System.Runtime.InteropServices.GuidAttribute("65C96D32-BDD4-4F1E-98E4-64A86E82BB05")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    public class TopicsClass : Topics, ITopics, System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Dispatch identifier -4 is the standard new-enum identifier, and TypeLibFunc 1 marks the
        /// member as restricted. The custom marshaler turns the COM IEnumVARIANT into an
        /// IEnumerator, which is what lets foreach walk a TopicsClass; items come back typed as
        /// object and need a cast to Topic.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f" +
            "11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// pTemplateFile is optional and defaults to an empty string, so Add() with no argument is
        /// allowed; the new topic returns as a Topic wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Topic Add(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.Optional()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string pTemplateFile);
        
        /// <summary>
        /// index is optional and defaults to 0 when omitted; the topic passed in is sent as a COM
        /// interface pointer, so it must be a MindManager Topic.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Insert(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Topic pTopic, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.Optional()]
                    [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int index);
        
        /// <summary>
        /// Like Add, but the caller supplies the GUID string for the new topic, and there is no
        /// template argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(51001)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Topic AddWithGuid(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pGuid);
        /// <summary>
        /// Read-only int, fetched from the COM object on each access, so it reflects Add, Insert
        /// and AddWithGuid calls made since the last read.
        /// </summary>
        public virtual extern int Count { get; }
    }
    
    /// <summary>Represents a transaction in MindManager. </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(2)]
    [System.Runtime.InteropServices.GuidAttribute("C67FB749-A640-45BF-B369-655860B4C02B")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("MindManager.ITransactionEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    public class TransactionClass : Transaction, ITransaction, ITransactionEvents_Event
    {
        
        /// <summary>
        /// Shares dispatch identifier 3101 with TopicFinderClass.Commit; there is no clash because
        /// each lives in its own interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3101)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Commit();
        
        /// <summary>
        /// No arguments and no result; dispatch identifier 100, reused independently by other
        /// interfaces in this namespace.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Start();
        /// <summary>
        /// Delivered through the ITransactionEvents connection point named in ComSourceInterfaces.
        /// A handler must be attached before this event can reach managed code.
        /// </summary>
        public virtual extern event ITransactionEvents_ExecuteEventHandler Execute;
    }
}
