/*
 * Business type for project topics. It overrides four of the base class's event handlers with
 * empty bodies, so StartEditor, CloseEditor and ValidateEditorData keep the base defaults.
 */
using System;
using MindManager;

namespace EVRINO.PSLinkerAddIn.BusinessTypes
{
	public class ProjectBusinessType:BusinessTypeBase, IDisposable
	{
		public ProjectBusinessType(Application pApplication):base(pApplication)
		{
		}
		
		#region "Events/Methoden"
		protected override void mmBusinessType_Refresh(Document pDocument, Topic pTopic)
		{
		}

		protected override void mmBusinessType_BusinessTopicAdded(Document pDocument, Topic pTopic)
		{
		}

		protected override void mmDataContainerDefinition_SubmitEditor(Topic pTopic)
		{
		}

		protected override void mmDataContainerDefinition_CancelEditor(Topic pTopic)
		{
		}
		#endregion
	}
}
