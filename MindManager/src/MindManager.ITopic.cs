namespace MindManager {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Interface supporting the Topic object
    ///</summary>
    [ComImport()]
    [Guid("CC20CBDC-21E3-423C-9FF9-2737FEF0E36D")]
    [TypeLibType(((short)(4288)))]
    public interface ITopic : IDocumentObject {
        /// <summary>
        ///Gets the boolean that indicates whether this topic contains the attributes namespace
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1005)]
        bool get_HasAttributesNamespace([In()] [MarshalAs(UnmanagedType.BStr)] string pNamespaceUri);

        /// <summary>
        ///Deletes the Topic object
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2101)]
        void Delete();

        /// <summary>
        ///Selects the Topic, deselecting all other selected objects
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2102)]
        void SelectOnly();

        /// <summary>
        ///Reset Topic to Style
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2103)]
        void ResetToStyle();

        /// <summary>
        ///Snaps the Topic into view within the Mindmanager UI
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2104)]
        void SnapIntoView();

        /// <summary>
        ///Centers the Topic in the middle of view within the Mindmanager UI
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2105)]
        void CenterInView();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(2106)]
        void ResetDirty();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(2107)]
        void GetToXml([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(2108)]
        void TransformToXml([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object pOutputVal, [In()] [MarshalAs(UnmanagedType.Struct)] object transformationVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(2109)]
        void TransformWithUrlToXml([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object pOutputVal, [In()] [MarshalAs(UnmanagedType.BStr)] string pTransformationUrl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(2110)]
        void SetFromXml([In()] [MarshalAs(UnmanagedType.Struct)] object val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(2111)]
        void SetFromXmlUrl([In()] [MarshalAs(UnmanagedType.BStr)] string pUrl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(2112)]
        void TransformFromXml([In()] [MarshalAs(UnmanagedType.Struct)] object inputVal, [In()] [MarshalAs(UnmanagedType.Struct)] object transformationVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(2113)]
        void TransformWithUrlFromXml([In()] [MarshalAs(UnmanagedType.Struct)] object inputVal, [In()] [MarshalAs(UnmanagedType.BStr)] string pTransformationUrl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(2114)]
        void TransformWithUrlFromUrlXml([In()] [MarshalAs(UnmanagedType.BStr)] string pInputUrl, [In()] [MarshalAs(UnmanagedType.BStr)] string pTransformationUrl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(2115)]
        void SetFromXmlString([In()] [MarshalAs(UnmanagedType.BStr)] string pXml, [In()] bool validate=true);

        /// <summary>
        ///SubTopics collection object
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        [DispId(39)]
        Topics get_SubTopics([In()] bool includeFiltered=false);

        /// <summary>
        ///CalloutTopics collection object
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        [DispId(40)]
        Topics get_CalloutTopics([In()] bool includeFiltered=false);

        /// <summary>
        ///Relationships collection object
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        [DispId(64)]
        Relationships get_Relationships([In()] bool includeFiltered=false);

        /// <summary>
        ///Icons collection object
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        [DispId(65)]
        Icons get_Icons([In()] bool includeAutomatic=false);

        /// <summary>
        ///Creates an Image object
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(100)]
        Image CreateImage([In()] [MarshalAs(UnmanagedType.BStr)] string pFileName);

        /// <summary>
        ///Creates a Boundary object
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(101)]
        Boundary CreateBoundary();

        /// <summary>
        ///Creates a Hyperlink object
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(102)]
        Hyperlink CreateHyperlink([In()] [MarshalAs(UnmanagedType.BStr)] string pAddress);

        /// <summary>
        ///Creates a Hyperlink object that links to another Topic in the map
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(103)]
        Hyperlink CreateHyperlinkToTopic([In()] [MarshalAs(UnmanagedType.BStr)] string pTopicLabel, [In()] [MarshalAs(UnmanagedType.BStr)] string pAddress="");

        /// <summary>
        ///Creates a Hyperlink object that links to another Topic in the map
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(104)]
        Hyperlink CreateHyperlinkToTopicByGuid([In()] [MarshalAs(UnmanagedType.BStr)] string pTopicGuid, [In()] [MarshalAs(UnmanagedType.BStr)] string pAddress="");

        /// <summary>
        ///Creates a TopicFinder object that can be used to locate Topics within a subtree
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(105)]
        TopicFinder NewTopicFinder();

        /// <summary>
        ///Gets the Topic's x and y offsets
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(106)]
        void GetOffset(out float pxOffset, out float pyOffset);

        /// <summary>
        ///Sets the Topic's offset
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(107)]
        void SetOffset([In()] float xOffset, [In()] float yOffset);

        /// <summary>
        ///Sets the Topic's structure level
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(108)]
        void SetLevelOfDetail([In()] int Level);

        /// <summary>
        ///Adds a SubTopic
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(109)]
        Topic AddSubTopic([In()] [MarshalAs(UnmanagedType.BStr)] string pText);

        /// <summary>
        ///Shows a frame encircling a topic at a specified level
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(110)]
        void ShowFrame([In()] int Level, [In()] [MarshalAs(UnmanagedType.Interface)] Color pFillColor, [In()] [MarshalAs(UnmanagedType.Interface)] Color pLineColor, [In()] int LineWidth, [In()] MmLineDashStyle lineStyle);

        /// <summary>
        ///Hides the frame previously drawn via ShowFrame method
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(111)]
        void HideFrame();

        /// <summary>
        ///Scrolls the Topic into view
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(112)]
        void Show();

        /// <summary>
        ///Sets the mouse focus to the Topic. If the Topic is a Topic Callout or Callout Boundary then it will also be shown
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(113)]
        void Focus();

        /// <summary>
        ///Searches for all instances of a specified pattern in Topic text
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(114)]
        int Find([In()] [MarshalAs(UnmanagedType.BStr)] string pPattern, [In()] int MmFindFlags=0, [In()] int startPos=1);

        /// <summary>
        ///Returns the next instance that is found after a call to the Find method
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(115)]
        int FindNext();

        /// <summary>
        ///Gets the topic and all its subtopics bounding rectangle without including any labels
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(116)]
        void GetBoundingRect(out float pTop, out float pLeft, out float pWidth, out float pHeight);

        /// <summary>
        ///Moves the APPx Main Topic via the specified x and y offsets. This method is meant to be called on the top Topic of the specified layout so that all children of the Top Topic move as a group.
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(51101)]
        void SetMainTopicOffset([In()] float xOffset, [In()] float yOffset);

        /// <summary>
        ///Adds a SubTopic using the map's map layout strategy for laying out the tree
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(52101)]
        Topic AddBalancedSubTopic([In()] [MarshalAs(UnmanagedType.BStr)] string pText);

        /// <summary>
        ///Generates a CustomAttributes object that has the specified namespace, if it exists on the object
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(52102)]
        CustomAttributes GetAttributes([In()] [MarshalAs(UnmanagedType.BStr)] string pNamespaceUri);

        /// <summary>
        ///Checks for the presence of an attribute namespace on the object.
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(52103)]
        bool ContainsAttributesNamespace([In()] [MarshalAs(UnmanagedType.BStr)] string pNamespaceUri);

        /// <summary>
        ///Adds a ControlStripType to the topic.
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(60100)]
        void AddControlStripType([In()] [MarshalAs(UnmanagedType.BStr)] string pControlStripTypeUri);

        /// <summary>
        ///Removes a control strip previously added with AddControlStripType Method.
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(60101)]
        void RemoveControlStripType([In()] [MarshalAs(UnmanagedType.BStr)] string pControlStripTypeUri);

        /// <summary>
        ///Checks for the presence of an control strip type on the topic.
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(60102)]
        bool ContainsControlStripType([In()] [MarshalAs(UnmanagedType.BStr)] string pControlStripTypeUri);
        string Text { get; set; }
        Topic ParentTopic { get; }
        Topics AllSubTopics { get; }
        int Level { get; }
        string Guid { get; }
        Document Document { get; }
        bool Collapsed { get; set; }
        Task Task { get; }
        Notes Notes { get; }
        DataContainer DataContainer { get; }
        BusinessTopic BusinessTopic { get; }
        Icons AllIcons { get; }
        Relationships AllRelationships { get; }
        bool HasBoundary { get; }
        Boundary Boundary { get; }
        Shape Shape { get; }
        Color FillColor { get; }
        TextFont Font { get; }
    }
}
