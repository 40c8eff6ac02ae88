// Stand-in for MindManager 6 (the host of the add-in): the members of the interop interfaces that
// the add-in never calls. An interface is implemented whole, so each is here and throws.
using System;

namespace MindManager.StandIn
{
	public partial class AppBusinessType
	{
		/// <summary>
		/// Every member below throws NotImplementedException in this stub, whereas MindManager
		/// carries out the call. A business type's Commit in MindManager applies its changes to the
		/// registration; here the call fails.
		/// </summary>
		void IBusinessType.Commit() { throw new NotImplementedException(); }
		void IBusinessType.SaveIcon(string pString) { throw new NotImplementedException(); }
		void IBusinessType.SetUiText(MmBusinessTypeUi uiItem, string pText) { throw new NotImplementedException(); }
		void ICallbackBase.Commit() { throw new NotImplementedException(); }
	}

	public partial class AppBusinessTypeRegistry
	{
		/// <summary>
		/// RemoveAll and UnRegisterBusinessType throw here, while MindManager drops the registered
		/// business types. A type registered through RegisterBusinessType therefore stays in Items
		/// for the whole run.
		/// </summary>
		void IBusinessTypeRegistry.RemoveAll() { throw new NotImplementedException(); }
		void IBusinessTypeRegistry.UnRegisterBusinessType(string pUri) { throw new NotImplementedException(); }
	}

	public partial class AppCommand
	{
		void ICallbackBase.Commit() { throw new NotImplementedException(); }
		void ICommand.Commit() { throw new NotImplementedException(); }
		void ICommand.DeleteImage() { throw new NotImplementedException(); }
		void ICommand.GetDynamicMenu(out MmDynamicMenu pMenu, out bool pIsMutable) { throw new NotImplementedException(); }
	}

	public partial class AppCommandBars
	{
		bool ICommandBars.ContainsCommand(Command pCommand) { throw new NotImplementedException(); }
		bool ICommandBars.get_HasCommand(Command pCommand) { throw new NotImplementedException(); }
		CommandBar ICommandBars.Find(MmCommandBar bar) { throw new NotImplementedException(); }
	}

	public partial class AppEvent
	{
		void ICallbackBase.Commit() { throw new NotImplementedException(); }
		void IEvent.Commit() { throw new NotImplementedException(); }
	}

	public partial class AppFileDialog
	{
		void IFileDialog.Execute() { throw new NotImplementedException(); }
		void IFileDialog.Reset() { throw new NotImplementedException(); }
	}

	public partial class AppMapPart
	{
		void ICallbackBase.Commit() { throw new NotImplementedException(); }
		void IMapPart.Commit() { throw new NotImplementedException(); }
	}

	public partial class BarControl
	{
		/// <summary>
		/// Deleting a command bar control throws in this stub, while MindManager takes the control
		/// off its bar. This differs from AppCommandBar.Delete, which does remove a bar from its
		/// list.
		/// </summary>
		void IControl.Delete() { throw new NotImplementedException(); }
	}

	public partial class BarControls
	{
		Control IControls.AddPopupMenu(string pName, int index) { throw new NotImplementedException(); }
		Control IControls.FindPopupMenu(MmMainMenu mainMenu) { throw new NotImplementedException(); }
		int IControls.FindByName(string Name) { throw new NotImplementedException(); }
		void IControls.AddSeparator(int index) { throw new NotImplementedException(); }
	}

	public partial class MapColor
	{
		void IColor.SetAutomatic() { throw new NotImplementedException(); }
	}

	public partial class MapDocument
	{
		bool IBaseObject.get_HasAttributesNamespace(string pNamespaceUri) { throw new NotImplementedException(); }
		bool IDocument.ContainsAttributesNamespace(string pNamespaceUri) { throw new NotImplementedException(); }
		bool IDocument.get_HasAttributesNamespace(string pNamespaceUri) { throw new NotImplementedException(); }
		CustomAttributes IDocument.GetAttributes(string pNamespaceUri) { throw new NotImplementedException(); }
		IDocumentObject IDocument.GetObjectByPoint(float x, float y) { throw new NotImplementedException(); }
		Topics IDocument.get_FloatingTopics(bool includeFiltered) { throw new NotImplementedException(); }
		void IDocument.AssignMapMarkers(string pFileName) { throw new NotImplementedException(); }
		void IDocument.AssignStyle(string pFileName) { throw new NotImplementedException(); }
		void IDocument.CenterInView() { throw new NotImplementedException(); }
		/// <summary>
		/// Closing a map throws here, while MindManager closes the document. The stub's map
		/// therefore stays the active document for as long as the host runs.
		/// </summary>
		void IDocument.Close() { throw new NotImplementedException(); }
		void IDocument.ExportMapMarkers(string pFileName) { throw new NotImplementedException(); }
		void IDocument.ExportStyle(string pFileName) { throw new NotImplementedException(); }
		void IDocument.GetBoundingRect(out float pTop, out float pLeft, out float pWidth, out float pHeight) { throw new NotImplementedException(); }
		void IDocument.GetVisibleRect(out float pTop, out float pLeft, out float pWidth, out float pHeight) { throw new NotImplementedException(); }
		void IDocument.QuickPrint() { throw new NotImplementedException(); }
		void IDocument.Zoom(MmZoomOption Zoom) { throw new NotImplementedException(); }
	}

	public partial class MapRange
	{
		IDocumentObject IRange.FindByHyperlinkBookmark(Hyperlink Hyperlink) { throw new NotImplementedException(); }
		IDocumentObject IRange.FindByHyperlinkLabel(Hyperlink Hyperlink) { throw new NotImplementedException(); }
	}

	public partial class MapRelationship
	{
		bool IRelationship.ContainsAttributesNamespace(string pNamespaceUri) { throw new NotImplementedException(); }
		bool IRelationship.get_HasAttributesNamespace(string pNamespaceUri) { throw new NotImplementedException(); }
		CustomAttributes IRelationship.GetAttributes(string pNamespaceUri) { throw new NotImplementedException(); }
		Topics IRelationship.get_CalloutTopics(bool includeFiltered) { throw new NotImplementedException(); }
		void IDocumentObject.CenterInView() { throw new NotImplementedException(); }
		/// <summary>
		/// Delete, SelectOnly and the XML import and export members of a relationship all throw in
		/// this stub. In MindManager they remove, select, serialise or rebuild the relationship.
		/// </summary>
		void IDocumentObject.Delete() { throw new NotImplementedException(); }
		void IDocumentObject.GetToXml(ref object pVal) { throw new NotImplementedException(); }
		void IDocumentObject.ResetDirty() { throw new NotImplementedException(); }
		void IDocumentObject.ResetToStyle() { throw new NotImplementedException(); }
		void IDocumentObject.SelectOnly() { throw new NotImplementedException(); }
		void IDocumentObject.SetFromXml(object val) { throw new NotImplementedException(); }
		void IDocumentObject.SetFromXmlString(string pXml, bool validate) { throw new NotImplementedException(); }
		void IDocumentObject.SetFromXmlUrl(string pUrl) { throw new NotImplementedException(); }
		void IDocumentObject.SnapIntoView() { throw new NotImplementedException(); }
		void IDocumentObject.TransformFromXml(object inputVal, object transformationVal) { throw new NotImplementedException(); }
		void IDocumentObject.TransformToXml(ref object pOutputVal, object transformationVal) { throw new NotImplementedException(); }
		void IDocumentObject.TransformWithUrlFromUrlXml(string pInputUrl, string pTransformationUrl) { throw new NotImplementedException(); }
		void IDocumentObject.TransformWithUrlFromXml(object inputVal, string pTransformationUrl) { throw new NotImplementedException(); }
		void IDocumentObject.TransformWithUrlToXml(ref object pOutputVal, string pTransformationUrl) { throw new NotImplementedException(); }
		void IRelationship.CenterInView() { throw new NotImplementedException(); }
		void IRelationship.Delete() { throw new NotImplementedException(); }
		void IRelationship.GetControlPoints(out float xOffset1, out float yOffset1, out float xOffset2, out float yOffset2) { throw new NotImplementedException(); }
		void IRelationship.GetToXml(ref object pVal) { throw new NotImplementedException(); }
		void IRelationship.ResetDirty() { throw new NotImplementedException(); }
		void IRelationship.ResetToStyle() { throw new NotImplementedException(); }
		void IRelationship.SelectOnly() { throw new NotImplementedException(); }
		void IRelationship.SetConnection1ToBoundary(Boundary pBoundary) { throw new NotImplementedException(); }
		void IRelationship.SetConnection1ToTopic(Topic pTopic) { throw new NotImplementedException(); }
		void IRelationship.SetConnection2ToBoundary(Boundary pBoundary) { throw new NotImplementedException(); }
		void IRelationship.SetConnection2ToTopic(Topic pTopic) { throw new NotImplementedException(); }
		void IRelationship.SetControlPoints(float xOffset1, float yOffset1, float xOffset2, float yOffset2) { throw new NotImplementedException(); }
		void IRelationship.SetFromXml(object val) { throw new NotImplementedException(); }
		void IRelationship.SetFromXmlString(string pXml, bool validate) { throw new NotImplementedException(); }
		void IRelationship.SetFromXmlUrl(string pUrl) { throw new NotImplementedException(); }
		void IRelationship.SnapIntoView() { throw new NotImplementedException(); }
		void IRelationship.TransformFromXml(object inputVal, object transformationVal) { throw new NotImplementedException(); }
		void IRelationship.TransformToXml(ref object pOutputVal, object transformationVal) { throw new NotImplementedException(); }
		void IRelationship.TransformWithUrlFromUrlXml(string pInputUrl, string pTransformationUrl) { throw new NotImplementedException(); }
		void IRelationship.TransformWithUrlFromXml(object inputVal, string pTransformationUrl) { throw new NotImplementedException(); }
		void IRelationship.TransformWithUrlToXml(ref object pOutputVal, string pTransformationUrl) { throw new NotImplementedException(); }
	}

	public partial class MapSelection
	{
		bool ISelection.CanCopy(object pClipboard) { throw new NotImplementedException(); }
		bool ISelection.CanCut(object pClipboard) { throw new NotImplementedException(); }
		bool ISelection.CanPaste(object pClipboard) { throw new NotImplementedException(); }
		bool ISelection.CanPasteSpecial(MmPasteSpecialPriority pastePriority, object pClipboard) { throw new NotImplementedException(); }
		bool ISelection.ContainsObject(IDocumentObject pObject) { throw new NotImplementedException(); }
		bool ISelection.get_HasObject(IDocumentObject pObject) { throw new NotImplementedException(); }
		/// <summary>
		/// Adding to, removing from or clearing the selection throws here, as do clipboard Cut,
		/// Copy and Paste, while MindManager changes the selection or the clipboard. The Can…
		/// queries also throw rather than returning a bool.
		/// </summary>
		void ISelection.Add(IDocumentObject pObject) { throw new NotImplementedException(); }
		void ISelection.Copy(object pClipboard) { throw new NotImplementedException(); }
		void ISelection.Cut(object pClipboard) { throw new NotImplementedException(); }
		void ISelection.Paste(object pClipboard) { throw new NotImplementedException(); }
		void ISelection.PasteSpecial(MmPasteSpecialPriority pastePriority, object pClipboard) { throw new NotImplementedException(); }
		void ISelection.Remove(IDocumentObject pObject) { throw new NotImplementedException(); }
		void ISelection.RemoveAll() { throw new NotImplementedException(); }
	}

	public partial class MapTopic
	{
		bool ITopic.ContainsControlStripType(string pControlStripTypeUri) { throw new NotImplementedException(); }
		Hyperlink ITopic.CreateHyperlinkToTopic(string pTopicLabel, string pAddress) { throw new NotImplementedException(); }
		Hyperlink ITopic.CreateHyperlinkToTopicByGuid(string pTopicGuid, string pAddress) { throw new NotImplementedException(); }
		Icons ITopic.get_Icons(bool includeAutomatic) { throw new NotImplementedException(); }
		Image ITopic.CreateImage(string pFileName) { throw new NotImplementedException(); }
		int ITopic.Find(string pPattern, int MmFindFlags, int startPos) { throw new NotImplementedException(); }
		int ITopic.FindNext() { throw new NotImplementedException(); }
		Relationships ITopic.get_Relationships(bool includeFiltered) { throw new NotImplementedException(); }
		Topic ITopic.AddBalancedSubTopic(string pText) { throw new NotImplementedException(); }
		Topics ITopic.get_CalloutTopics(bool includeFiltered) { throw new NotImplementedException(); }
		Topics ITopic.get_SubTopics(bool includeFiltered) { throw new NotImplementedException(); }
		void IDocumentObject.CenterInView() { throw new NotImplementedException(); }
		void IDocumentObject.GetToXml(ref object pVal) { throw new NotImplementedException(); }
		void IDocumentObject.ResetDirty() { throw new NotImplementedException(); }
		void IDocumentObject.ResetToStyle() { throw new NotImplementedException(); }
		void IDocumentObject.SetFromXml(object val) { throw new NotImplementedException(); }
		void IDocumentObject.SetFromXmlString(string pXml, bool validate) { throw new NotImplementedException(); }
		void IDocumentObject.SetFromXmlUrl(string pUrl) { throw new NotImplementedException(); }
		void IDocumentObject.SnapIntoView() { throw new NotImplementedException(); }
		void IDocumentObject.TransformFromXml(object inputVal, object transformationVal) { throw new NotImplementedException(); }
		void IDocumentObject.TransformToXml(ref object pOutputVal, object transformationVal) { throw new NotImplementedException(); }
		void IDocumentObject.TransformWithUrlFromUrlXml(string pInputUrl, string pTransformationUrl) { throw new NotImplementedException(); }
		void IDocumentObject.TransformWithUrlFromXml(object inputVal, string pTransformationUrl) { throw new NotImplementedException(); }
		void IDocumentObject.TransformWithUrlToXml(ref object pOutputVal, string pTransformationUrl) { throw new NotImplementedException(); }
		void ITopic.AddControlStripType(string pControlStripTypeUri) { throw new NotImplementedException(); }
		void ITopic.CenterInView() { throw new NotImplementedException(); }
		void ITopic.Focus() { throw new NotImplementedException(); }
		void ITopic.GetBoundingRect(out float pTop, out float pLeft, out float pWidth, out float pHeight) { throw new NotImplementedException(); }
		void ITopic.GetOffset(out float pxOffset, out float pyOffset) { throw new NotImplementedException(); }
		void ITopic.GetToXml(ref object pVal) { throw new NotImplementedException(); }
		void ITopic.HideFrame() { throw new NotImplementedException(); }
		void ITopic.RemoveControlStripType(string pControlStripTypeUri) { throw new NotImplementedException(); }
		void ITopic.ResetDirty() { throw new NotImplementedException(); }
		void ITopic.ResetToStyle() { throw new NotImplementedException(); }
		void ITopic.SetFromXml(object val) { throw new NotImplementedException(); }
		void ITopic.SetFromXmlString(string pXml, bool validate) { throw new NotImplementedException(); }
		void ITopic.SetFromXmlUrl(string pUrl) { throw new NotImplementedException(); }
		void ITopic.SetLevelOfDetail(int Level) { throw new NotImplementedException(); }
		void ITopic.SetMainTopicOffset(float xOffset, float yOffset) { throw new NotImplementedException(); }
		void ITopic.SetOffset(float xOffset, float yOffset) { throw new NotImplementedException(); }
		void ITopic.Show() { throw new NotImplementedException(); }
		void ITopic.ShowFrame(int Level, Color pFillColor, Color pLineColor, int LineWidth, MmLineDashStyle lineStyle) { throw new NotImplementedException(); }
		void ITopic.SnapIntoView() { throw new NotImplementedException(); }
		void ITopic.TransformFromXml(object inputVal, object transformationVal) { throw new NotImplementedException(); }
		void ITopic.TransformToXml(ref object pOutputVal, object transformationVal) { throw new NotImplementedException(); }
		void ITopic.TransformWithUrlFromUrlXml(string pInputUrl, string pTransformationUrl) { throw new NotImplementedException(); }
		void ITopic.TransformWithUrlFromXml(object inputVal, string pTransformationUrl) { throw new NotImplementedException(); }
		void ITopic.TransformWithUrlToXml(ref object pOutputVal, string pTransformationUrl) { throw new NotImplementedException(); }
	}

	public partial class MapTopicFinder
	{
		void ICallbackBase.Commit() { throw new NotImplementedException(); }
		void ITopicFinder.Commit() { throw new NotImplementedException(); }
	}

	public partial class MapTopics
	{
		Topic ITopics.Add(string pTemplateFile) { throw new NotImplementedException(); }
		Topic ITopics.AddWithGuid(string pGuid) { throw new NotImplementedException(); }
		void ITopics.Insert(Topic pTopic, int index) { throw new NotImplementedException(); }
	}

	public partial class MapTransaction
	{
		void ICallbackBase.Commit() { throw new NotImplementedException(); }
		void ITransaction.Commit() { throw new NotImplementedException(); }
	}

	public partial class MapWindow
	{
		void IDocumentWindow.Show() { throw new NotImplementedException(); }
	}

	public partial class PropertyFormatDefinition
	{
		int ICustomPropertyFormatDefinition.GetListOptionCount() { throw new NotImplementedException(); }
		string ICustomPropertyFormatDefinition.GetListOption(int index) { throw new NotImplementedException(); }
		void ICustomPropertyFormatDefinition.AddListOption(string pOption) { throw new NotImplementedException(); }
		void ICustomPropertyFormatDefinition.RemoveAllListOptions() { throw new NotImplementedException(); }
		void ICustomPropertyFormatDefinition.RemoveListOption(string pOption) { throw new NotImplementedException(); }
		void ICustomPropertyFormatDefinition.SetMaskedFieldOptions(string pMask, string pLiteral, string pValidChars) { throw new NotImplementedException(); }
	}

	public partial class TopicAttributes
	{
		/// <summary>
		/// Deleting custom attributes throws in this stub, whereas MindManager removes them from
		/// the topic.
		/// </summary>
		void ICustomAttributes.DeleteAll() { throw new NotImplementedException(); }
		void ICustomAttributes.DeleteAttribute(string pLocalName) { throw new NotImplementedException(); }
	}

	public partial class TopicBoundary
	{
		bool IBoundary.ContainsAttributesNamespace(string pNamespaceUri) { throw new NotImplementedException(); }
		bool IBoundary.get_HasAttributesNamespace(string pNamespaceUri) { throw new NotImplementedException(); }
		CustomAttributes IBoundary.GetAttributes(string pNamespaceUri) { throw new NotImplementedException(); }
		Relationships IBoundary.get_Relationships(bool includeFiltered) { throw new NotImplementedException(); }
		Topic IBoundary.CreateSummaryTopic(string pText) { throw new NotImplementedException(); }
		void IBoundary.CenterInView() { throw new NotImplementedException(); }
		void IBoundary.GetToXml(ref object pVal) { throw new NotImplementedException(); }
		void IBoundary.ResetDirty() { throw new NotImplementedException(); }
		void IBoundary.ResetToStyle() { throw new NotImplementedException(); }
		void IBoundary.SelectOnly() { throw new NotImplementedException(); }
		void IBoundary.SetFromXml(object val) { throw new NotImplementedException(); }
		void IBoundary.SetFromXmlString(string pXml, bool validate) { throw new NotImplementedException(); }
		void IBoundary.SetFromXmlUrl(string pUrl) { throw new NotImplementedException(); }
		void IBoundary.SnapIntoView() { throw new NotImplementedException(); }
		void IBoundary.TransformFromXml(object inputVal, object transformationVal) { throw new NotImplementedException(); }
		void IBoundary.TransformToXml(ref object pOutputVal, object transformationVal) { throw new NotImplementedException(); }
		void IBoundary.TransformWithUrlFromUrlXml(string pInputUrl, string pTransformationUrl) { throw new NotImplementedException(); }
		void IBoundary.TransformWithUrlFromXml(object inputVal, string pTransformationUrl) { throw new NotImplementedException(); }
		void IBoundary.TransformWithUrlToXml(ref object pOutputVal, string pTransformationUrl) { throw new NotImplementedException(); }
		void IDocumentObject.CenterInView() { throw new NotImplementedException(); }
		void IDocumentObject.GetToXml(ref object pVal) { throw new NotImplementedException(); }
		void IDocumentObject.ResetDirty() { throw new NotImplementedException(); }
		void IDocumentObject.ResetToStyle() { throw new NotImplementedException(); }
		void IDocumentObject.SelectOnly() { throw new NotImplementedException(); }
		void IDocumentObject.SetFromXml(object val) { throw new NotImplementedException(); }
		void IDocumentObject.SetFromXmlString(string pXml, bool validate) { throw new NotImplementedException(); }
		void IDocumentObject.SetFromXmlUrl(string pUrl) { throw new NotImplementedException(); }
		void IDocumentObject.SnapIntoView() { throw new NotImplementedException(); }
		void IDocumentObject.TransformFromXml(object inputVal, object transformationVal) { throw new NotImplementedException(); }
		void IDocumentObject.TransformToXml(ref object pOutputVal, object transformationVal) { throw new NotImplementedException(); }
		void IDocumentObject.TransformWithUrlFromUrlXml(string pInputUrl, string pTransformationUrl) { throw new NotImplementedException(); }
		void IDocumentObject.TransformWithUrlFromXml(object inputVal, string pTransformationUrl) { throw new NotImplementedException(); }
		void IDocumentObject.TransformWithUrlToXml(ref object pOutputVal, string pTransformationUrl) { throw new NotImplementedException(); }
	}

	public partial class TopicBusinessTopic
	{
		void IBusinessTopic.ConvertToRegular() { throw new NotImplementedException(); }
		void IBusinessTopic.Refresh() { throw new NotImplementedException(); }
	}

	public partial class TopicDataContainer
	{
		CustomProperties IDataContainer.InsertCustomProperties() { throw new NotImplementedException(); }
		Table IDataContainer.InsertTable() { throw new NotImplementedException(); }
		void IDataContainer.RemoveDataContainer() { throw new NotImplementedException(); }
	}

	public partial class TopicFont
	{
		bool ITextFont.IsAttributeAutomatic(int attributeFlags) { throw new NotImplementedException(); }
		void ITextFont.SetAttributeAutomatic(int attributeFlags) { throw new NotImplementedException(); }
		void ITextFont.SetAutomatic(int attributeFlags) { throw new NotImplementedException(); }
	}

	public partial class TopicHyperlink
	{
		/// <summary>
		/// Following a hyperlink throws here, while MindManager opens the link's target.
		/// </summary>
		void IHyperlink.Follow() { throw new NotImplementedException(); }
	}

	public partial class TopicIcon
	{
		void IIcon.Delete() { throw new NotImplementedException(); }
		void IIcon.Save(string pPath, MmGraphicType graphicType) { throw new NotImplementedException(); }
	}

	public partial class TopicIcons
	{
		bool IIcons.ContainsCustomIcon(string pSignature) { throw new NotImplementedException(); }
		bool IIcons.ContainsStockIcon(MmStockIcon Type) { throw new NotImplementedException(); }
		bool IIcons.get_HasCustomIcon(string pSignature) { throw new NotImplementedException(); }
		bool IIcons.get_HasStockIcon(MmStockIcon Type) { throw new NotImplementedException(); }
		Icon IIcons.AddStockIcon(MmStockIcon Type, bool toggleIfMapMarker) { throw new NotImplementedException(); }
		Icon IIcons.get_CustomIcon(string pSignature) { throw new NotImplementedException(); }
		Icon IIcons.get_StockIcon(MmStockIcon Type) { throw new NotImplementedException(); }
		Icon IIcons.GetCustomIcon(string pSignature) { throw new NotImplementedException(); }
		Icon IIcons.GetStockIcon(MmStockIcon Type) { throw new NotImplementedException(); }
		void IIcons.RemoveCustomIcon(string pSignature) { throw new NotImplementedException(); }
		void IIcons.RemoveStockIcon(MmStockIcon Type) { throw new NotImplementedException(); }
	}

	public partial class TopicRelationships
	{
		Relationship IRelationships.AddToBoundary(Boundary pBoundary, string pCalloutText) { throw new NotImplementedException(); }
	}

	public partial class TopicShape
	{
		void IShape.GetAutomatic(out bool pIsStandardTopicAutomatic, out bool pIsFloatingTopicAutomatic, out bool pIsCalloutTopicAutomatic) { throw new NotImplementedException(); }
		void IShape.GetBottomMargins(out float pStandardTopicMargin, out float pFloatingTopicMargin, out float pCalloutTopicMargin) { throw new NotImplementedException(); }
		void IShape.GetLeftMargins(out float pStandardTopicMargin, out float pFloatingTopicMargin, out float pCalloutTopicMargin) { throw new NotImplementedException(); }
		void IShape.GetRightMargins(out float pStandardTopicMargin, out float pFloatingTopicMargin, out float pCalloutTopicMargin) { throw new NotImplementedException(); }
		void IShape.GetTopMargins(out float pStandardTopicMargin, out float pFloatingTopicMargin, out float pCalloutTopicMargin) { throw new NotImplementedException(); }
		void IShape.LoadImages(string pStandardTopicShapeFileName, string pFloatingTopicShapeFileName, string pCalloutTopicShapeFileName) { throw new NotImplementedException(); }
		void IShape.SaveImages(MmGraphicType Type, string pStandardTopicShapeFileName, string pFloatingTopicShapeFileName, string pCalloutTopicShapeFileName) { throw new NotImplementedException(); }
		void IShape.SetAutomatic() { throw new NotImplementedException(); }
		void IShape.SetBottomMargins(float standardTopicMargin, float floatingTopicMargin, float clloutTopicMargin) { throw new NotImplementedException(); }
		void IShape.SetLeftMargins(float standardTopicMargin, float floatingTopicMargin, float calloutTopicMargin) { throw new NotImplementedException(); }
		void IShape.SetRightMargins(float standardTopicMargin, float floatingTopicMargin, float calloutTopicMargin) { throw new NotImplementedException(); }
		void IShape.SetTopMargins(float standardTopicMargin, float floatingTopicMargin, float calloutTopicMargin) { throw new NotImplementedException(); }
	}

	public partial class TopicTask
	{
		int ITask.GetDuration(MmDurationUnit unit) { throw new NotImplementedException(); }
		void ITask.SetDuration(MmDurationUnit unit, int duration) { throw new NotImplementedException(); }
	}

}
