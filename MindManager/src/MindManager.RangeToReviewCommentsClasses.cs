/*
 * Declares managed wrappers for five COM classes of the MindManager type library: a range, a
 * relationship, a collection of relationships, a review comment and a collection of review
 * comments. No member has a body; each extern member is supplied by the runtime, which forwards
 * the call to the underlying COM object. Strings cross as BSTRs, object parameters as VARIANTs and
 * typed parameters as COM interface pointers. Range lookups hand back IDocumentObject, which
 * RelationshipClass also implements. The two Add-style collections create and return new
 * Relationship and ReviewComment objects. The three enumerable classes expose the COM enumerator
 * to foreach through a custom marshaler.
 */
namespace MindManager {
    /// <summary>
    /// ComImport means the type's members come from the COM class with this GUID, not from C# code.
    /// ClassInterfaceType.None means no class interface is made for the type, so COM callers reach
    /// it only through IRange and Range. TypeLibType 2 is the FCanCreate flag.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [global::System.Runtime.InteropServices.GuidAttribute("2833028F-5E2F-4DBB-A9F5-9E41E5633270")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RangeClass : MindManager.IRange, MindManager.Range, global::System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM slot that COM clients use for enumeration.
        /// TypeLibFunc 1 marks it restricted. The EnumeratorToEnumVariantMarshaler wraps the
        /// object's IEnumVARIANT as a .NET IEnumerator, which lets foreach over a RangeClass walk
        /// the COM items. Each call yields a new enumerator from the COM side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(-4)]
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(1)))]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(global::System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler), MarshalCookie="")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Looks up an object in the range by a GUID passed as a BSTR and returns it as the
        /// IDocumentObject interface. So the caller gets the shared document-object members, such
        /// as Delete or the XML methods, and must cast to reach type-specific ones. What comes back
        /// when no object matches is decided by the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(100)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern MindManager.IDocumentObject FindByGuid([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pGuid);
        
        /// <summary>
        /// Takes a Hyperlink interface rather than text and returns the matching object as
        /// IDocumentObject. The shared return type allows a relationship, which implements
        /// IDocumentObject, to be returned alongside other object kinds.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(101)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern MindManager.IDocumentObject FindByHyperlinkBookmark([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] MindManager.Hyperlink Hyperlink);
        
        /// <summary>
        /// Resolves by a hyperlink's label instead of its bookmark, with the same argument and
        /// return marshaling as FindByHyperlinkBookmark. Its DispId sits far from 100 and 101, so
        /// late-bound callers must use this exact id rather than the next number in sequence.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(60100)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern MindManager.IDocumentObject FindByHyperlinkLabel([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] MindManager.Hyperlink Hyperlink);
    }
    
    /// <summary>
    /// Wraps a COM relationship object. Besides IRelationship and Relationship, it implements
    /// IDocumentObject, which is why it carries two sets of the shared document-object members:
    /// public ones with DispIds and explicit IDocumentObject ones further down.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [global::System.Runtime.InteropServices.GuidAttribute("8E27E0DB-87BA-4D2C-8802-783D2C582370")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RelationshipClass : MindManager.IRelationship, MindManager.Relationship, MindManager.IDocumentObject {
        
        /// <summary>
        /// SpecialName with the get_ prefix marks this as the getter of a parameterized property:
        /// it takes a namespace URI and reports whether the relationship has attributes in it. C#
        /// code calls it as a method, but late-bound COM clients see it as a property read at
        /// DispId 1005.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1005)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public virtual extern bool get_HasAttributesNamespace([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pNamespaceUri);
        
        /// <summary>
        /// Asks the COM object to remove the relationship. After the call, the managed wrapper
        /// still exists, so further calls through it depend on how the COM side treats a deleted
        /// object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(2101)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        
        /// <summary>
        /// Makes this relationship the sole selection; DispIds 2101 to 2105 form the block of
        /// shared object actions that take no arguments.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(2102)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SelectOnly();
        
        /// <summary>
        /// Restores the relationship's formatting to its style through the COM object; no state is
        /// held on the managed side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(2103)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ResetToStyle();
        
        /// <summary>
        /// Scrolls the view so the relationship is visible, as opposed to CenterInView, which is a
        /// separate dispatch id.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(2104)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SnapIntoView();
        
        /// <summary>
        /// Places the relationship at the center of the view via the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(2105)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CenterInView();
        
        /// <summary>
        /// TypeLibFunc 64 is the FHidden flag, so this and the XML members below it are left out of
        /// type-library browsers but stay callable. It clears the object's dirty state on the COM
        /// side.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.InteropServices.DispId(2106)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();
        
        /// <summary>
        /// pVal is marked both In and Out and is marshaled as a VARIANT. The caller passes a
        /// variable by ref, and after the call it holds the XML produced by the COM object. Its
        /// runtime type is set by the COM side.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.InteropServices.DispId(2107)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetToXml([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pVal);
        
        /// <summary>
        /// Writes the transformed XML into pOutputVal, which is an in/out VARIANT like GetToXml's
        /// argument. The transformation is passed by value as a VARIANT in transformationVal. This
        /// pairs with TransformWithUrlToXml, which names the transformation by URL instead.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.InteropServices.DispId(2108)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void TransformToXml([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pOutputVal, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object transformationVal);
        
        /// <summary>
        /// Same output contract as TransformToXml, but the transformation is given as a BSTR URL
        /// for the COM object to load.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.InteropServices.DispId(2109)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void TransformWithUrlToXml([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pOutputVal, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pTransformationUrl);
        
        /// <summary>
        /// Loads the relationship's state from XML passed as a VARIANT; it is the inverse of
        /// GetToXml.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.InteropServices.DispId(2110)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetFromXml([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object val);
        
        /// <summary>
        /// Loads XML from a location given as a BSTR, leaving the fetching to the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.InteropServices.DispId(2111)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetFromXmlUrl([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pUrl);
        
        /// <summary>
        /// Applies transformationVal to inputVal and loads the result into the object. Both arrive
        /// as VARIANTs and nothing is returned.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.InteropServices.DispId(2112)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void TransformFromXml([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object inputVal, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object transformationVal);
        
        /// <summary>
        /// Like TransformFromXml, but the transformation is referenced by URL.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.InteropServices.DispId(2113)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void TransformWithUrlFromXml([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object inputVal, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pTransformationUrl);
        
        /// <summary>
        /// Both the input XML and the transformation are given as URLs, so the managed side passes
        /// only two BSTRs.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.InteropServices.DispId(2114)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void TransformWithUrlFromUrlXml([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pInputUrl, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pTransformationUrl);
        
        /// <summary>
        /// Loads from an XML string. validate defaults to true, so a caller that omits it gets the
        /// validating path; passing false is the only way to skip it.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.InteropServices.DispId(2115)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetFromXmlString([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pXml, [global::System.Runtime.InteropServices.In()] bool validate = true);
        
        /// <summary>
        /// A parameterized property getter at DispId 37 that returns the relationship's callout
        /// topics as a Topics collection. includeFiltered defaults to false, so a plain call leaves
        /// out filtered topics unless the caller opts in.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(37)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public virtual extern MindManager.Topics get_CalloutTopics([global::System.Runtime.InteropServices.In()] bool includeFiltered = false);
        
        /// <summary>
        /// Returns four floats through out parameters in the order x1, y1, x2, y2. SetControlPoints
        /// takes the same four values in the same order, so reading and then writing back keeps the
        /// shape unchanged if none are edited.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(100)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetControlPoints(out float xOffset1, out float yOffset1, out float xOffset2, out float yOffset2);
        
        /// <summary>
        /// Sets all four offsets in one call; no overload exists to change a single offset, so a
        /// partial change needs the current values from GetControlPoints first.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(101)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetControlPoints([global::System.Runtime.InteropServices.In()] float xOffset1, [global::System.Runtime.InteropServices.In()] float yOffset1, [global::System.Runtime.InteropServices.In()] float xOffset2, [global::System.Runtime.InteropServices.In()] float yOffset2);
        
        /// <summary>
        /// Attaches the relationship's first end to a Topic interface. Its counterpart
        /// SetConnection1ToBoundary takes a Boundary, so each end can attach to either kind through
        /// a separate method.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(102)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetConnection1ToTopic([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] MindManager.Topic pTopic);
        
        /// <summary>
        /// Attaches the first end to a Boundary instead of a Topic.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(103)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetConnection1ToBoundary([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] MindManager.Boundary pBoundary);
        
        /// <summary>
        /// Attaches the second end to a Topic, mirroring SetConnection1ToTopic at the next DispId
        /// pair.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(104)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetConnection2ToTopic([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] MindManager.Topic pTopic);
        
        /// <summary>
        /// Attaches the second end to a Boundary.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(105)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetConnection2ToBoundary([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] MindManager.Boundary pBoundary);
        
        /// <summary>
        /// Returns the CustomAttributes collection for the namespace URI given as a BSTR.
        /// ContainsAttributesNamespace lets a caller test for the namespace before fetching it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(52101)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern MindManager.CustomAttributes GetAttributes([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pNamespaceUri);
        
        /// <summary>
        /// A method form of the check that get_HasAttributesNamespace offers as a property read, at
        /// a different DispId.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(52102)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ContainsAttributesNamespace([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pNamespaceUri);
        
        /// <summary>
        /// This explicit IDocumentObject implementation carries no DispId. Calls made through an
        /// IDocumentObject-typed reference, such as the objects returned by RangeClass lookups,
        /// bind to these explicit members. Calls on a RelationshipClass reference use the public
        /// members above.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void MindManager.IDocumentObject.Delete();
        
        /// <summary>
        /// Explicit IDocumentObject form of SelectOnly, used when the object is held as
        /// IDocumentObject.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void MindManager.IDocumentObject.SelectOnly();
        
        /// <summary>
        /// Explicit IDocumentObject form of ResetToStyle.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void MindManager.IDocumentObject.ResetToStyle();
        
        /// <summary>
        /// Explicit IDocumentObject form of SnapIntoView.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void MindManager.IDocumentObject.SnapIntoView();
        
        /// <summary>
        /// Explicit IDocumentObject form of CenterInView.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void MindManager.IDocumentObject.CenterInView();
        
        /// <summary>
        /// Explicit IDocumentObject form of ResetDirty, which keeps the hidden flag.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void MindManager.IDocumentObject.ResetDirty();
        
        /// <summary>
        /// Explicit form of GetToXml, with the same in/out VARIANT contract. The caller's variable
        /// is replaced by the XML the COM object produces.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void MindManager.IDocumentObject.GetToXml([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pVal);
        
        /// <summary>
        /// Explicit form of TransformToXml, with the output in the first, by-ref VARIANT.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void MindManager.IDocumentObject.TransformToXml([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pOutputVal, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object transformationVal);
        
        /// <summary>
        /// Explicit form of TransformWithUrlToXml.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void MindManager.IDocumentObject.TransformWithUrlToXml([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pOutputVal, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pTransformationUrl);
        
        /// <summary>
        /// Explicit form of SetFromXml.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void MindManager.IDocumentObject.SetFromXml([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object val);
        
        /// <summary>
        /// Explicit form of SetFromXmlUrl.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void MindManager.IDocumentObject.SetFromXmlUrl([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pUrl);
        
        /// <summary>
        /// Explicit form of TransformFromXml.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void MindManager.IDocumentObject.TransformFromXml([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object inputVal, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object transformationVal);
        
        /// <summary>
        /// Explicit form of TransformWithUrlFromXml.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void MindManager.IDocumentObject.TransformWithUrlFromXml([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object inputVal, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pTransformationUrl);
        
        /// <summary>
        /// Explicit form of TransformWithUrlFromUrlXml.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void MindManager.IDocumentObject.TransformWithUrlFromUrlXml([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pInputUrl, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pTransformationUrl);
        
        /// <summary>
        /// Explicit form of SetFromXmlString, keeping validate defaulting to true. Callers through
        /// IDocumentObject therefore get the same validating default as callers on the class.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void MindManager.IDocumentObject.SetFromXmlString([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pXml, [global::System.Runtime.InteropServices.In()] bool validate = true);
        /// <summary>
        /// These extern properties carry no attributes, and their accessors are supplied by the
        /// runtime. Reading or writing LineDashStyle goes straight to the COM object, and no value
        /// is cached in the wrapper.
        /// </summary>
        public virtual extern MmLineDashStyle LineDashStyle { get; set; }
        /// <summary>
        /// A float line width, read and written on the COM object each time.
        /// </summary>
        public virtual extern float LineWidth { get; set; }
        /// <summary>
        /// Read-only; reports the kind of document object, which lets code holding an
        /// IDocumentObject tell a relationship apart from other kinds.
        /// </summary>
        public virtual extern MmDocumentObjectType Type { get; }
    }
    
    /// <summary>
    /// Wraps the COM collection of relationships. Its IEnumerable support lets foreach walk
    /// existing relationships, and the two Add methods create new ones anchored to a topic or a
    /// boundary.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [global::System.Runtime.InteropServices.GuidAttribute("0E35FAEF-945B-4D16-913C-16FFD70FE9A3")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RelationshipsClass : MindManager.IRelationships, MindManager.Relationships, global::System.Collections.IEnumerable {
        
        /// <summary>
        /// Uses the same DISPID_NEWENUM enumeration path as RangeClass, with a custom marshaler
        /// turning IEnumVARIANT into IEnumerator.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(1)))]
        [global::System.Runtime.InteropServices.DispId(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(global::System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler), MarshalCookie="")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Creates a relationship to the given Topic and returns it as a Relationship. pCalloutText
        /// is optional, and a caller that leaves it out gets the declared default.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(100)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern MindManager.Relationship AddToTopic([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] MindManager.Topic pTopic, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pCalloutText = "");
        
        /// <summary>
        /// Same as AddToTopic, but anchored to a Boundary. The returned Relationship can then have
        /// its other end set with SetConnection2ToTopic or SetConnection2ToBoundary.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(101)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern MindManager.Relationship AddToBoundary([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] MindManager.Boundary pBoundary, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pCalloutText = "");
    }
    
    /// <summary>
    /// Wraps a single COM review comment; Delete is its only class member.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [global::System.Runtime.InteropServices.GuidAttribute("2567BB74-847E-42D5-942A-DCFB65AC0F17")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ReviewCommentClass : MindManager.IReviewComment, MindManager.ReviewComment {
        
        /// <summary>
        /// Removes this comment through the COM object. To clear every comment at once, use
        /// ReviewCommentsClass.RemoveAll.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(100)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
    }
    
    /// <summary>
    /// Wraps the COM collection of review comments, which supports enumeration, adding and removing
    /// all.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [global::System.Runtime.InteropServices.GuidAttribute("D879BBB1-F197-4007-8BCD-E6D11E2B21AA")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ReviewCommentsClass : MindManager.IReviewComments, MindManager.ReviewComments, global::System.Collections.IEnumerable {
        
        /// <summary>
        /// Enumerates the comments through the same custom-marshaler path as the other collections.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFunc(((short)(1)))]
        [global::System.Runtime.InteropServices.DispId(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(global::System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler), MarshalCookie="")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Creates a comment and returns it. pAuthorName and Date are both Optional, so a C# caller
        /// may pass only pText. pAuthorName's default comes from DefaultParameterValue, and Date's
        /// default is a fixed tick count given by DateTimeConstant, not the current time.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(100)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern MindManager.ReviewComment Add([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pText, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValue("")] string pAuthorName, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.CompilerServices.DateTimeConstant(599264352000000000)] System.DateTime Date);
        
        /// <summary>
        /// Clears the whole collection in one COM call, without enumerating and deleting each
        /// ReviewComment.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(101)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
    }
}
