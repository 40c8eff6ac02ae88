// Stand-in for MindManager 6 (the host of the add-in): the in-memory map. Documents, selection,
// topics with their attributes, text, icons, relationships, notes, boundary, data container and
// business topic, the topic finder and transactions, as far as the add-in calls them. A map is
// kept in memory and saved to / opened from a plain XML file of its own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace MindManager.StandIn
{
	/// <summary>A map document.</summary>
	public partial class MapDocument : Document
	{
		internal readonly StandInApplication App;
		internal readonly List<MapRelationship> Relationships = new List<MapRelationship>();
		private readonly MapTopic moCentralTopic;
		private readonly MapSelection moSelection;
		private readonly MapWindow moWindow = new MapWindow();
		private string mstrGuid = System.Guid.NewGuid().ToString();

		internal MapDocument(StandInApplication oApp, string strCentralText)
		{
			App = oApp;
			moCentralTopic = new MapTopic(this, null, strCentralText);
			moSelection = new MapSelection(this);
		}

		/// <summary>The file the map was opened from or saved to ("" for a new map).</summary>
		public string FullName { get; private set; } = "";

		public string Guid { get { return mstrGuid; } }
		public Topic CentralTopic { get { return moCentralTopic; } }
		public Selection Selection { get { return moSelection; } }
		public DocumentWindow Window { get { return moWindow; } }

		/// <summary>All topics of the map, the central topic first, each before its subtopics.</summary>
		public Range Range(MmRange enmRange, bool bolIncludeFiltered = false)
		{
			// bolIncludeFiltered is ignored in this stub, so every topic is collected whatever the
			// flag says; in MindManager the flag decides whether objects hidden by a map filter
			// belong to the range.
			List<object> alObjects = new List<object>();
			if (enmRange == MmRange.mmRangeAll || enmRange == MmRange.mmRangeAllTopics) {
				moCentralTopic.CollectTree(alObjects);
			}
			if (enmRange == MmRange.mmRangeAll || enmRange == MmRange.mmRangeAllRelationships) {
				alObjects.AddRange(Relationships.ToArray());
			}
			return new MapRange(alObjects);
		}

		public Transaction NewTransaction(string strUndoCaption)
		{
			return new MapTransaction(this, strUndoCaption);
		}

		public void Activate()
		{
			App.ActivateDocument(this);
		}

		public void Save()
		{
			SaveAs(FullName, false);
		}

		/// <summary>Writes the map as XML; unless it is a copy, the document then stands for that file.</summary>
		public void SaveAs(string strFileName, bool bolSaveAsCopy = false)
		{
			XmlDocument xmlDoc = new XmlDocument();
			XmlElement xmlMap = xmlDoc.CreateElement("map");
			xmlMap.SetAttribute("guid", mstrGuid);
			xmlDoc.AppendChild(xmlMap);
			moCentralTopic.WriteXml(xmlMap);
			foreach (MapRelationship oRelationship in Relationships) {
				XmlElement xmlRel = xmlDoc.CreateElement("relationship");
				xmlRel.SetAttribute("from", oRelationship.From.Guid);
				xmlRel.SetAttribute("to", oRelationship.To.Guid);
				xmlRel.SetAttribute("label", oRelationship.Label);
				xmlMap.AppendChild(xmlRel);
			}
			xmlDoc.Save(strFileName);
			if (!bolSaveAsCopy) {
				FullName = strFileName;
			}
			App.RaiseDocumentEvent(this, MmDocumentEventFlags.mmEventFlagDocumentSaved, this, null);
		}

		/// <summary>Reads a map written by SaveAs.</summary>
		internal static MapDocument Load(StandInApplication oApp, string strFileName)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(strFileName);
			XmlElement xmlMap = xmlDoc.DocumentElement;
			XmlElement xmlCentral = (XmlElement)xmlMap.SelectSingleNode("topic");
			MapDocument oDoc = new MapDocument(oApp, "");
			oDoc.mstrGuid = xmlMap.GetAttribute("guid");
			oDoc.FullName = strFileName;
			oDoc.moCentralTopic.ReadXml(xmlCentral);
			foreach (XmlElement xmlRel in xmlMap.SelectNodes("relationship")) {
				MapTopic oFrom = oDoc.FindTopic(xmlRel.GetAttribute("from"));
				MapTopic oTo = oDoc.FindTopic(xmlRel.GetAttribute("to"));
				if (oFrom != null && oTo != null) {
					oDoc.Relationships.Add(new MapRelationship(oFrom, oTo, xmlRel.GetAttribute("label")));
				}
			}
			return oDoc;
		}

		/// <summary>The topic with that GUID, or null.</summary>
		public MapTopic FindTopic(string strGuid)
		{
			return (MapTopic)((MapRange)Range(MmRange.mmRangeAllTopics)).FindByGuid(strGuid);
		}
	}

	/// <summary>The selected objects of a document.</summary>
	public partial class MapSelection : Selection
	{
		private readonly MapDocument moDocument;
		private readonly List<IDocumentObject> mlstSelected = new List<IDocumentObject>();

		internal MapSelection(MapDocument oDocument)
		{
			moDocument = oDocument;
		}

		public Topic PrimaryTopic
		{
			get {
				foreach (IDocumentObject oObject in mlstSelected) {
					if (oObject is Topic) return (Topic)oObject;
				}
				return null;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return mlstSelected.ToArray().GetEnumerator();
		}

		/// <summary>Selects the object alone; the host reports the change of selection.</summary>
		public void Set(IDocumentObject oObject)
		{
			mlstSelected.Clear();
			mlstSelected.Add(oObject);
			moDocument.App.RaiseDocumentEvent(moDocument, MmDocumentEventFlags.mmEventFlagDocumentSelectionChanged, moDocument, null);
		}

		internal void Forget(IDocumentObject oObject)
		{
			mlstSelected.Remove(oObject);
		}
	}

	/// <summary>A topic of the map.</summary>
	public partial class MapTopic : Topic, DocumentObject
	{
		private readonly MapDocument moDocument;
		private MapTopic moParent;
		private readonly List<MapTopic> mlstSubTopics = new List<MapTopic>();
		private readonly Dictionary<string, Dictionary<string, string>> mdicAttributes = new Dictionary<string, Dictionary<string, string>>();
		private string mstrText;
		private string mstrGuid = System.Guid.NewGuid().ToString();
		private TopicBoundary moBoundary;
		private readonly TopicIcons moIcons;
		private readonly TopicTask moTask = new TopicTask();
		private readonly TopicNotes moNotes;
		private readonly TopicDataContainer moDataContainer;
		private readonly TopicBusinessTopic moBusinessTopic;
		private readonly TopicShape moShape = new TopicShape();
		private readonly MapColor moFillColor = new MapColor();
		private readonly TopicFont moFont = new TopicFont();

		internal MapTopic(MapDocument oDocument, MapTopic oParent, string strText)
		{
			moDocument = oDocument;
			moParent = oParent;
			mstrText = strText;
			moIcons = new TopicIcons(this);
			moNotes = new TopicNotes(this);
			moDataContainer = new TopicDataContainer(this);
			moBusinessTopic = new TopicBusinessTopic(this);
		}

		public MmDocumentObjectType Type { get { return MmDocumentObjectType.mmDocumentObjectTypeTopic; } }
		public string Guid { get { return mstrGuid; } }
		public Document Document { get { return moDocument; } }
		internal MapDocument MapDocument { get { return moDocument; } }
		public Topic ParentTopic { get { return moParent; } }
		public int Level { get { return moParent == null ? 0 : moParent.Level + 1; } }
		public Topics AllSubTopics { get { return new MapTopics(mlstSubTopics); } }
		public bool Collapsed { get; set; }
		public Task Task { get { return moTask; } }
		public Notes Notes { get { return moNotes; } }
		public DataContainer DataContainer { get { return moDataContainer; } }
		public BusinessTopic BusinessTopic { get { return moBusinessTopic; } }
		public Icons AllIcons { get { return moIcons; } }
		public bool HasBoundary { get { return moBoundary != null; } }
		public Boundary Boundary { get { return moBoundary; } }
		public Shape Shape { get { return moShape; } }
		public Color FillColor { get { return moFillColor; } }
		public TextFont Font { get { return moFont; } }
		/// <summary>The address of the topic's hyperlink ("" without one).</summary>
		public string HyperlinkAddress { get; private set; } = "";

		public string Text
		{
			get { return mstrText; }
			set {
				mstrText = value;
				moDocument.App.RaiseDocumentEvent(moDocument, MmDocumentEventFlags.mmEventFlagObjectModified, this, null);
			}
		}

		public Relationships AllRelationships
		{
			get { return new TopicRelationships(this); }
		}

		/// <summary>Adds a subtopic; the host reports the new object (pExtra[0] = false: not an existing one).</summary>
		public Topic AddSubTopic(string strText)
		{
			MapTopic oTopic = new MapTopic(moDocument, this, strText);
			mlstSubTopics.Add(oTopic);
			moDocument.App.RaiseDocumentEvent(moDocument, MmDocumentEventFlags.mmEventFlagObjectAdded, oTopic, new object[] { false });
			return oTopic;
		}

		/// <summary>Removes the topic, its subtopics and their relationships from the map.</summary>
		public void Delete()
		{
			if (moParent == null) {
				throw new InvalidOperationException("The central topic cannot be deleted.");
			}
			List<object> alTree = new List<object>();
			CollectTree(alTree);
			foreach (MapTopic oTopic in alTree) {
				((MapSelection)moDocument.Selection).Forget(oTopic);
			}
			moDocument.Relationships.RemoveAll(r => alTree.Contains(r.From) || alTree.Contains(r.To));
			moParent.mlstSubTopics.Remove(this);
			moParent = null;
			moDocument.App.RaiseDocumentEvent(moDocument, MmDocumentEventFlags.mmEventFlagObjectDeleted, this, null);
		}

		public void SelectOnly()
		{
			moDocument.Selection.Set(this);
		}

		public CustomAttributes GetAttributes(string strNamespaceUri)
		{
			return new TopicAttributes(this, strNamespaceUri);
		}

		public bool get_HasAttributesNamespace(string strNamespaceUri)
		{
			return mdicAttributes.ContainsKey(strNamespaceUri) && mdicAttributes[strNamespaceUri].Count > 0;
		}

		public bool ContainsAttributesNamespace(string strNamespaceUri)
		{
			return get_HasAttributesNamespace(strNamespaceUri);
		}

		internal Dictionary<string, string> AttributeValues(string strNamespaceUri, bool bolCreate)
		{
			Dictionary<string, string> dicValues;
			if (!mdicAttributes.TryGetValue(strNamespaceUri, out dicValues) && bolCreate) {
				dicValues = new Dictionary<string, string>();
				mdicAttributes[strNamespaceUri] = dicValues;
			}
			return dicValues;
		}

		public Boundary CreateBoundary()
		{
			if (moBoundary == null) {
				moBoundary = new TopicBoundary(this);
			}
			return moBoundary;
		}

		internal void RemoveBoundary()
		{
			moBoundary = null;
		}

		public Hyperlink CreateHyperlink(string strAddress)
		{
			HyperlinkAddress = strAddress;
			return new TopicHyperlink(this);
		}

		public TopicFinder NewTopicFinder()
		{
			return new MapTopicFinder(this);
		}

		internal void CollectTree(List<object> alTopics)
		{
			alTopics.Add(this);
			foreach (MapTopic oSubTopic in mlstSubTopics) {
				oSubTopic.CollectTree(alTopics);
			}
		}

		/// <summary>A copy of this topic and its subtopics below oParent, with new GUIDs (the host's paste).</summary>
		internal MapTopic CopyTo(MapTopic oParent)
		{
			XmlDocument xmlDoc = new XmlDocument();
			XmlElement xmlRoot = xmlDoc.CreateElement("copy");
			WriteXml(xmlRoot);
			MapTopic oCopy = new MapTopic(oParent.moDocument, oParent, "");
			oCopy.ReadXml((XmlElement)xmlRoot.FirstChild);
			oCopy.RenewGuids();
			oParent.mlstSubTopics.Add(oCopy);
			return oCopy;
		}

		private void RenewGuids()
		{
			mstrGuid = System.Guid.NewGuid().ToString();
			foreach (MapTopic oSubTopic in mlstSubTopics) oSubTopic.RenewGuids();
		}

		internal void WriteXml(XmlElement xmlParent)
		{
			XmlElement xmlTopic = xmlParent.OwnerDocument.CreateElement("topic");
			xmlTopic.SetAttribute("guid", mstrGuid);
			xmlTopic.SetAttribute("text", mstrText);
			xmlTopic.SetAttribute("collapsed", Collapsed ? "1" : "0");
			xmlTopic.SetAttribute("hyperlink", HyperlinkAddress);
			xmlTopic.SetAttribute("notes", moNotes.TextRTF);
			xmlTopic.SetAttribute("businessType", moBusinessTopic.BusinessTypeUri);
			xmlTopic.SetAttribute("boundary", moBoundary != null ? "1" : "0");
			foreach (KeyValuePair<string, Dictionary<string, string>> kvNamespace in mdicAttributes) {
				foreach (KeyValuePair<string, string> kvAttribute in kvNamespace.Value) {
					XmlElement xmlAttribute = xmlParent.OwnerDocument.CreateElement("attribute");
					xmlAttribute.SetAttribute("ns", kvNamespace.Key);
					xmlAttribute.SetAttribute("name", kvAttribute.Key);
					xmlAttribute.SetAttribute("value", kvAttribute.Value);
					xmlTopic.AppendChild(xmlAttribute);
				}
			}
			foreach (KeyValuePair<string, object> kvProperty in moDataContainer.Properties.Values) {
				XmlElement xmlProperty = xmlParent.OwnerDocument.CreateElement("property");
				xmlProperty.SetAttribute("uri", kvProperty.Key);
				xmlProperty.SetAttribute("value", Convert.ToString(kvProperty.Value));
				xmlTopic.AppendChild(xmlProperty);
			}
			foreach (string strIcon in moIcons.Files) {
				XmlElement xmlIcon = xmlParent.OwnerDocument.CreateElement("icon");
				xmlIcon.SetAttribute("file", strIcon);
				xmlTopic.AppendChild(xmlIcon);
			}
			xmlParent.AppendChild(xmlTopic);
			foreach (MapTopic oSubTopic in mlstSubTopics) {
				oSubTopic.WriteXml(xmlTopic);
			}
		}

		internal void ReadXml(XmlElement xmlTopic)
		{
			mstrGuid = xmlTopic.GetAttribute("guid");
			mstrText = xmlTopic.GetAttribute("text");
			Collapsed = xmlTopic.GetAttribute("collapsed") == "1";
			HyperlinkAddress = xmlTopic.GetAttribute("hyperlink");
			moNotes.TextRTF = xmlTopic.GetAttribute("notes");
			moBusinessTopic.Uri = xmlTopic.GetAttribute("businessType");
			if (xmlTopic.GetAttribute("boundary") == "1") CreateBoundary();
			foreach (XmlElement xmlChild in xmlTopic.ChildNodes) {
				switch (xmlChild.Name) {
					case "attribute":
						AttributeValues(xmlChild.GetAttribute("ns"), true)[xmlChild.GetAttribute("name")] = xmlChild.GetAttribute("value");
						break;
					case "property":
						moDataContainer.Properties.Values[xmlChild.GetAttribute("uri")] = xmlChild.GetAttribute("value");
						break;
					case "icon":
						moIcons.Files.Add(xmlChild.GetAttribute("file"));
						break;
					case "topic":
						MapTopic oSubTopic = new MapTopic(moDocument, this, "");
						oSubTopic.ReadXml(xmlChild);
						mlstSubTopics.Add(oSubTopic);
						break;
				}
			}
		}
	}

	/// <summary>A list of topics (subtopics of a topic).</summary>
	public partial class MapTopics : Topics
	{
		private readonly MapTopic[] maTopics;

		internal MapTopics(List<MapTopic> lstTopics)
		{
			maTopics = lstTopics.ToArray();
		}

		public int Count { get { return maTopics.Length; } }

		public IEnumerator GetEnumerator()
		{
			return maTopics.GetEnumerator();
		}
	}

	/// <summary>The objects of a document range.</summary>
	public partial class MapRange : Range
	{
		private readonly List<object> mlstObjects;

		internal MapRange(List<object> lstObjects)
		{
			mlstObjects = lstObjects;
		}

		public IEnumerator GetEnumerator()
		{
			return mlstObjects.GetEnumerator();
		}

		public IDocumentObject FindByGuid(string strGuid)
		{
			foreach (object oObject in mlstObjects) {
				MapTopic oTopic = oObject as MapTopic;
				if (oTopic != null && oTopic.Guid == strGuid) return oTopic;
			}
			return null;
		}
	}

	/// <summary>The attributes of one namespace on a topic.</summary>
	public partial class TopicAttributes : CustomAttributes
	{
		private readonly MapTopic moTopic;
		private readonly string mstrNamespace;

		internal TopicAttributes(MapTopic oTopic, string strNamespace)
		{
			moTopic = oTopic;
			mstrNamespace = strNamespace;
		}

		public bool HasAttribute(string strLocalName)
		{
			Dictionary<string, string> dicValues = moTopic.AttributeValues(mstrNamespace, false);
			return dicValues != null && dicValues.ContainsKey(strLocalName);
		}

		/// <summary>The value, or "" when the attribute is not set.</summary>
		public string GetAttributeValue(string strLocalName)
		{
			Dictionary<string, string> dicValues = moTopic.AttributeValues(mstrNamespace, false);
			string strValue;
			return (dicValues != null && dicValues.TryGetValue(strLocalName, out strValue)) ? strValue : "";
		}

		public void SetAttributeValue(string strLocalName, string strValue)
		{
			moTopic.AttributeValues(mstrNamespace, true)[strLocalName] = strValue;
		}
	}

	/// <summary>The icons of a topic, each named by its image file.</summary>
	public partial class TopicIcons : Icons
	{
		internal readonly List<string> Files = new List<string>();
		private readonly MapTopic moTopic;

		internal TopicIcons(MapTopic oTopic)
		{
			moTopic = oTopic;
		}

		public int Count { get { return Files.Count; } }

		public IEnumerator GetEnumerator()
		{
			List<Icon> lstIcons = Files.ConvertAll(f => (Icon)new TopicIcon(f));
			return lstIcons.GetEnumerator();
		}

		public Icon AddCustomIcon(string strFileName, bool bolToggleIfMapMarker = true)
		{
			if (!Files.Contains(strFileName)) {
				Files.Add(strFileName);
			}
			return new TopicIcon(strFileName);
		}

		public void RemoveAll()
		{
			Files.Clear();
		}
	}

	/// <summary>An icon, named by its image file.</summary>
	public partial class TopicIcon : Icon
	{
		internal TopicIcon(string strFileName)
		{
			FileName = strFileName;
		}

		public string FileName { get; private set; }
	}

	/// <summary>The relationships that start or end at a topic.</summary>
	public partial class TopicRelationships : Relationships
	{
		private readonly MapTopic moTopic;

		internal TopicRelationships(MapTopic oTopic)
		{
			moTopic = oTopic;
		}

		public IEnumerator GetEnumerator()
		{
			return moTopic.MapDocument.Relationships.FindAll(r => r.From == moTopic || r.To == moTopic).GetEnumerator();
		}

		/// <summary>A relationship from this topic to another, labelled with the callout text.</summary>
		public Relationship AddToTopic(Topic oTopic, string strCalloutText = "")
		{
			MapRelationship oRelationship = new MapRelationship(moTopic, (MapTopic)oTopic, strCalloutText);
			moTopic.MapDocument.Relationships.Add(oRelationship);
			moTopic.MapDocument.App.RaiseDocumentEvent(moTopic.MapDocument, MmDocumentEventFlags.mmEventFlagObjectAdded, oRelationship, new object[] { false });
			return oRelationship;
		}
	}

	/// <summary>A relationship between two topics (a document object, as the ObjectAdded event hands it on).</summary>
	public partial class MapRelationship : Relationship, DocumentObject
	{
		internal MapRelationship(MapTopic oFrom, MapTopic oTo, string strLabel)
		{
			From = oFrom;
			To = oTo;
			Label = strLabel;
			LineDashStyle = MmLineDashStyle.mmLineDashStyleSolid;
			LineWidth = 1;
		}

		public MapTopic From { get; private set; }
		public MapTopic To { get; private set; }
		public string Label { get; private set; }
		public MmDocumentObjectType Type { get { return MmDocumentObjectType.mmDocumentObjectTypeRelationship; } }
		public MmLineDashStyle LineDashStyle { get; set; }
		public float LineWidth { get; set; }
	}

	/// <summary>The notes of a topic.</summary>
	public partial class TopicNotes : Notes
	{
		private readonly MapTopic moTopic;

		internal TopicNotes(MapTopic oTopic)
		{
			moTopic = oTopic;
			TextRTF = "";
		}

		public string TextRTF { get; set; }

		/// <summary>Ends the edit of the notes; the host reports the topic as modified.</summary>
		public void Commit()
		{
			moTopic.MapDocument.App.RaiseDocumentEvent(moTopic.MapDocument, MmDocumentEventFlags.mmEventFlagObjectModified, moTopic, null);
		}
	}

	/// <summary>The boundary around a topic and its subtopics.</summary>
	public partial class TopicBoundary : Boundary
	{
		private readonly MapTopic moTopic;
		private readonly MapColor moFillColor = new MapColor();
		private readonly MapColor moLineColor = new MapColor();

		internal TopicBoundary(MapTopic oTopic)
		{
			moTopic = oTopic;
		}

		public MmDocumentObjectType Type { get { return MmDocumentObjectType.mmDocumentObjectTypeBoundary; } }
		public Color FillColor { get { return moFillColor; } }
		public Color LineColor { get { return moLineColor; } }
		public MmLineDashStyle LineDashStyle { get; set; }
		public float LineWidth { get; set; }
		public MmBoundaryShape Shape { get; set; }

		public void Delete()
		{
			moTopic.RemoveBoundary();
		}
	}

	/// <summary>A colour (alpha, red, green, blue).</summary>
	public partial class MapColor : Color
	{
		public byte Alpha, Red, Green, Blue;

		public void SetARGB(byte bAlpha, byte bRed, byte bGreen, byte bBlue)
		{
			Alpha = bAlpha; Red = bRed; Green = bGreen; Blue = bBlue;
		}

		public void GetARGB(out byte bAlpha, out byte bRed, out byte bGreen, out byte bBlue)
		{
			bAlpha = Alpha; bRed = Red; bGreen = Green; bBlue = Blue;
		}
	}

	/// <summary>The data container of a topic: its custom properties.</summary>
	public partial class TopicDataContainer : DataContainer
	{
		internal readonly TopicCustomProperties Properties = new TopicCustomProperties();
		private readonly MapTopic moTopic;

		internal TopicDataContainer(MapTopic oTopic)
		{
			moTopic = oTopic;
		}

		public bool Visible { get; set; }
		public CustomProperties CustomProperties { get { return Properties; } }

		/// <summary>Custom properties once a value is set, else the type its business type defines, else none.</summary>
		public MmDataContainerType DataContainerType
		{
			get {
				if (Properties.Values.Count > 0) return MmDataContainerType.mmDataContainerTypeCustomProperties;
				AppBusinessType oType = moTopic.MapDocument.App.FindBusinessType(moTopic.BusinessTopic.BusinessTypeUri);
				return oType != null ? oType.Definition.DataContainerType : MmDataContainerType.mmDataContainerTypeNone;
			}
		}
	}

	/// <summary>The custom property values of a topic, by URI.</summary>
	public partial class TopicCustomProperties : CustomProperties
	{
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

		public MmCustomPropertiesViewMode CustomPropertiesViewMode { get; set; }

		public void SetCustomPropertyValue(string strUri, object oValue)
		{
			Values[strUri] = oValue;
		}

		/// <summary>The value, or null when it is not set.</summary>
		public object GetCustomPropertyValue(string strUri)
		{
			object oValue;
			return Values.TryGetValue(strUri, out oValue) ? oValue : null;
		}
	}

	/// <summary>The business topic part of a topic: the URI of its business type.</summary>
	public partial class TopicBusinessTopic : BusinessTopic
	{
		internal string Uri = "";
		private readonly MapTopic moTopic;

		internal TopicBusinessTopic(MapTopic oTopic)
		{
			moTopic = oTopic;
		}

		/// <summary>Setting the URI of a registered business type makes the host report a business topic added.</summary>
		public string BusinessTypeUri
		{
			get { return Uri; }
			set {
				bool bolChanged = Uri != value;
				Uri = value ?? "";
				AppBusinessType oType = moTopic.MapDocument.App.FindBusinessType(Uri);
				if (bolChanged && oType != null) {
					oType.OnBusinessTopicAdded(moTopic.Document, moTopic);
				}
			}
		}
	}

	/// <summary>The task information of a topic.</summary>
	public partial class TopicTask : Task
	{
		public int Complete { get; set; }
		public string Resources { get; set; } = "";
	}

	/// <summary>The shape types of a topic.</summary>
	public partial class TopicShape : Shape
	{
		public MmStandardTopicShape StandardType;
		public MmFloatingTopicShape FloatingType;
		public MmCalloutTopicShape CalloutType;

		public void SetTypes(MmStandardTopicShape enmStandardType, MmFloatingTopicShape enmFloatingType, MmCalloutTopicShape enmCalloutType)
		{
			StandardType = enmStandardType; FloatingType = enmFloatingType; CalloutType = enmCalloutType;
		}

		public void GetTypes(out MmStandardTopicShape enmStandardType, out MmFloatingTopicShape enmFloatingType, out MmCalloutTopicShape enmCalloutType)
		{
			enmStandardType = StandardType; enmFloatingType = FloatingType; enmCalloutType = CalloutType;
		}
	}

	/// <summary>The font of a topic.</summary>
	public partial class TopicFont : TextFont
	{
		public bool Bold { get; set; }
		public float Size { get; set; } = 10;
	}

	/// <summary>The hyperlink of a topic.</summary>
	public partial class TopicHyperlink : Hyperlink
	{
		private readonly MapTopic moTopic;

		internal TopicHyperlink(MapTopic oTopic)
		{
			moTopic = oTopic;
		}

		public void Delete()
		{
			moTopic.CreateHyperlink("");
		}
	}

	/// <summary>The window of a document (no real window here: handle 0).</summary>
	public partial class MapWindow : DocumentWindow
	{
		public int hWnd { get { return 0; } }
	}

	/// <summary>Reports a topic and every topic below it, each before its subtopics, until stopped.</summary>
	public partial class MapTopicFinder : TopicFinder
	{
		private readonly MapTopic moStartTopic;
		private bool mbolStopped;

		internal MapTopicFinder(MapTopic oStartTopic)
		{
			moStartTopic = oStartTopic;
		}

		public event ITopicFinderEvents_TopicFoundEventHandler TopicFound;

		public void Start()
		{
			List<object> alTopics = new List<object>();
			moStartTopic.CollectTree(alTopics);
			mbolStopped = false;
			foreach (MapTopic oTopic in alTopics) {
				if (mbolStopped) break;
				ITopicFinderEvents_TopicFoundEventHandler oHandler = TopicFound;
				if (oHandler != null) oHandler(oTopic);
			}
		}

		public void Stop()
		{
			mbolStopped = true;
		}
	}

	/// <summary>An undoable change of a document: Start runs the Execute handlers on the document.</summary>
	public partial class MapTransaction : Transaction
	{
		private readonly MapDocument moDocument;

		internal MapTransaction(MapDocument oDocument, string strUndoCaption)
		{
			moDocument = oDocument;
			UndoCaption = strUndoCaption;
		}

		public string UndoCaption { get; private set; }

		public event ITransactionEvents_ExecuteEventHandler Execute;

		public void Start()
		{
			// This stub only calls the Execute handlers on the document and records nothing for
			// undo; in MindManager the changes made in Execute become one undoable step, shown
			// under UndoCaption.
			ITransactionEvents_ExecuteEventHandler oHandler = Execute;
			if (oHandler != null) oHandler(moDocument);
		}
	}
}
