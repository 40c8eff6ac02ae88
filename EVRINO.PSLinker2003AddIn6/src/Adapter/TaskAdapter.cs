/*
 * Extends the data model's task with two extra values, a duration format and a duration for the
 * UI, and carries them through the task's XML. The copy constructor takes the base fields, links
 * and assignments from an existing task. ParseTaskXML lets the base class read the XML, then reads
 * the two extra elements under /Task. GetTaskXML takes the base class's XML and has PatchTaskXML
 * append those two elements, so its output can be read back by ParseTaskXML. Clear resets both
 * extra values before the base class clears the rest.
 */
using System;
using System.Xml;

namespace EVRINO.PSLinkerAddIn.Adapter
{
	/// <summary>
	/// Zusammenfassung für TaskAdapter.
	/// </summary>
	public class TaskAdapter:EVRINO.PSLinker2003.ProjectDataModel.Task
	{
		/// <summary>
		/// Prefix put in front of every exception message raised by this class.
		/// </summary>
		private const string CLASSNAME					=				"[ProjectServer2003ProjectSynchronizer] ";
		private const string SUBNODE_DURATIONFORMATUI_TAGNAME		=	"DurationFormatUI";
		private const string SUBNODE_DURATIONUI_TAGNAME				=	"DurationUI";

		private int mintDurationFormatUI = 0;
		private decimal mdecDurationUI = 0.00M;

		public int DurationFormatUI
		{
			get { return this.mintDurationFormatUI; }
			set { this.mintDurationFormatUI = value; }
		}
		
		public decimal DurationUI
		{
			get { return this.mdecDurationUI; }
			set { this.mdecDurationUI = value; }
		}

		public TaskAdapter()
		{
		}
		
		/// <summary>
		/// Predecessor links and assignments are re-added one by one through the base class's add
		/// methods. DurationFormatUI and DurationUI are not copied and stay at 0.
		/// </summary>
		public TaskAdapter(EVRINO.PSLinker2003.ProjectDataModel.Task oTask)
		{
			// Kopie der Basisinformationen
			this.PSLinkerGUID		=	oTask.PSLinkerGUID;
			this.MMDocObjID			=	oTask.MMDocObjID;
			this.MMObjID			=	oTask.MMObjID;
			
			this.TaskUID			=	oTask.TaskUID;
			this.TaskID				=	oTask.TaskID;
			this.TaskIDOld			=	oTask.TaskIDOld;
			this.TaskIDNew			=	oTask.TaskIDNew;
			
			this.Name				=	oTask.Name;
			this.WBS				=	oTask.WBS;
			this.OutlineLevel		=	oTask.OutlineLevel;
			this.Priority			=	oTask.Priority;
			this.Duration			=	oTask.Duration;
			this.DurationFormat		=	oTask.DurationFormat;
			this.TaskNote			=	oTask.TaskNote;
			this.Work				=	oTask.Work;
			this.PercentComplete	=	oTask.PercentComplete;
			this.StartDate			=	oTask.StartDate;
			this.FinishDate			=	oTask.FinishDate;
			
			this.IsMilestone		=	oTask.IsMilestone;
			this.IsSummary			=	oTask.IsSummary;
			this.IsPublished		=	oTask.IsPublished;
			this.LastUpdate			=	oTask.LastUpdate;

			this.BaseDur			=	oTask.BaseDur;
			this.BaseWork			=	oTask.BaseWork;
			this.BaseCost			=	oTask.BaseCost;
			this.Cost				=	oTask.Cost;
			this.VAC				=	oTask.VAC;
			
			foreach (EVRINO.PSLinker2003.ProjectDataModel.PredecessorLink oLink in oTask.PredecessorLinks)
			{
				this.AddPredecessorLink(oLink);
			}
			
			foreach (EVRINO.PSLinker2003.ProjectDataModel.Assignment oAssignment in oTask.Assignments)
			{
				this.AddAssignment(oAssignment);
			}
		}

		public override void Clear()
		{
			this.mintDurationFormatUI	=	0;
			this.mdecDurationUI		=	0.00M;

			base.Clear();
		}

		public override void ParseTaskXML(string strXML)
		{
			try
			{
				System.Diagnostics.Trace.WriteLine(strXML);
				
				// The base class parses first. The same XML is then loaded a second time only to
				// reach the two extra elements.
				base.ParseTaskXML(strXML);
				
				XmlDocument oXMLDocument				=	new XmlDocument();
				oXMLDocument.LoadXml(strXML);
				
				// If either element is missing, SelectSingleNode returns null and the member
				// access throws, which the catch below turns into an ApplicationException. Both
				// Parse calls use the current culture, as do the ToString calls in PatchTaskXML,
				// so a value such as 2.5 is written and read back the same way only under the same
				// culture.
				this.mintDurationFormatUI				=	Int32.Parse(oXMLDocument.SelectSingleNode("/Task/" + SUBNODE_DURATIONFORMATUI_TAGNAME).InnerXml.ToString());
				this.mdecDurationUI						=	Decimal.Parse(oXMLDocument.SelectSingleNode("/Task/" + SUBNODE_DURATIONUI_TAGNAME).InnerXml.ToString());
				
				oXMLDocument							=	null;
			}
			catch(System.Exception ex)
			{
				throw new ApplicationException(TaskAdapter.CLASSNAME + AssemblyResource.Manager["RES_ERR_GETTASKDATA"] + "\n" + ex.Message, ex);
			}
		}
		
		public override string GetTaskXML()
		{
			try
			{
				string oXML			=	base.GetTaskXML();
				oXML				=	this.PatchTaskXML(oXML);
			
				return oXML;
			}
			catch(ApplicationException ex)
			{
				throw ex;
			}
		}
		
		/// <summary>
		/// Appends two empty elements to the end of the /Task root and fills each with its value.
		/// For example, 7 and 2.5 give
		/// &lt;DurationFormatUI&gt;7&lt;/DurationFormatUI&gt;&lt;DurationUI&gt;2.5&lt;/DurationUI&gt;.
		/// </summary>
		private string PatchTaskXML(string strXML)
		{
			try
			{
				XmlDocument oXMLDocument												=	new XmlDocument();
				oXMLDocument.LoadXml(strXML);
				
				XmlNode oRootNode														=	oXMLDocument.SelectSingleNode("/Task");

				oRootNode.AppendChild(oRootNode.OwnerDocument.CreateNode(XmlNodeType.Element, SUBNODE_DURATIONFORMATUI_TAGNAME, ""));
				oRootNode.AppendChild(oRootNode.OwnerDocument.CreateNode(XmlNodeType.Element, SUBNODE_DURATIONUI_TAGNAME, ""));

				// Each element is found again by its tag name. If that name appears more than once
				// under /Task, the first match gets the value.
				oRootNode.SelectSingleNode("child::*[name(.) = '" + SUBNODE_DURATIONFORMATUI_TAGNAME + "']").InnerXml	=	this.mintDurationFormatUI.ToString();
				oRootNode.SelectSingleNode("child::*[name(.) = '" + SUBNODE_DURATIONUI_TAGNAME + "']").InnerXml			=	this.mdecDurationUI.ToString();
				
				return oXMLDocument.OuterXml;
			}
			catch(System.Exception ex)
			{
				throw new ApplicationException(TaskAdapter.CLASSNAME + AssemblyResource.Manager["RES_ERR_PATCHADAPTERXML"] + "\n" + ex.Message, ex);
			}
		}
	}
}
