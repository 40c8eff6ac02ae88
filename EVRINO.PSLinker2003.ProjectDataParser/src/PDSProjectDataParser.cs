/*
 * Converts an XML reply string into a filled Project object. Parse reads the project fields under
 * /Reply/ProjectData/Project, then turns each child of Tasks into a Task with its predecessor
 * links and with the assignments whose TaskID matches, looking up each assigned resource's UID,
 * EUID and name by resource ID. The Resources list is read next, and every project, task,
 * assignment and resource gets a newly generated GUID. Only once all tasks are in the project does
 * a second pass copy the predecessor's and successor's task GUIDs into each link, via
 * GetTaskPSLinkerGUIDByTaskUID. Any failure other than an ApplicationException is rethrown as one
 * with a localized message.
 */
using System;
using System.Xml;
using EVRINO.PSLinker2003.PDSConversionHelper;
using EVRINO.PSLinker2003.ProjectDataModel;

namespace EVRINO.PSLinker2003.ProjectDataParser
{
	/// <summary>
	/// Summary description for PDSProjectDataParser.
	/// </summary>
	public class PDSProjectDataParser
	{
    /// <summary>
    /// Prefix put in front of error messages so they show which parser raised them.
    /// </summary>
    private const string CLASSNAME = "[PDSProjectDataParser] ";

		public PDSProjectDataParser()
		{}

		//Behandelt das Project-XML in strXml und liefert bei Erfolg ein gefülltes
		//Projekt-Objekt.
		public Project Parse(string strXml)
		{
			Project tmpProject = null;
			// One converter instance serves all date fields of the project, tasks and assignments.
			PDSConversion PDSConv = new PDSConversion();
			try
			{
				XmlDocument XmlDoc = new XmlDocument();
				// Malformed XML throws here; the general catch below wraps it into an
				// ApplicationException.
				XmlDoc.LoadXml(strXml);
				tmpProject = new Project();

				//Project Teil führt alle Projekt-Felder auf
				XmlNode ProjectNode = XmlDoc.SelectSingleNode("/Reply/ProjectData/Project");
				tmpProject.MMObjID = "";
				// A required element that is missing makes SelectSingleNode return null, so the
				// property access throws and the whole parse fails through the catch below.
				tmpProject.ProjectID = int.Parse(ProjectNode.SelectSingleNode("ProjectID").InnerXml);
				// WPROJID is optional; without it the project gets 0.
				if( ProjectNode.SelectSingleNode("WPROJID") != null )
					tmpProject.WPROJID = int.Parse(ProjectNode.SelectSingleNode("WPROJID").InnerXml);
				else
					tmpProject.WPROJID = 0;
				// Text fields use InnerText so entities are decoded, e.g. "R&amp;D" becomes "R&D",
				// while numbers and dates are read from InnerXml.
				tmpProject.ProjectName = ProjectNode.SelectSingleNode("ProjectName").InnerText;
				tmpProject.StartDate = PDSConv.PDSDate2NetDateTime(ProjectNode.SelectSingleNode("StartDate").InnerXml);
				tmpProject.FinishDate = PDSConv.PDSDate2NetDateTime(ProjectNode.SelectSingleNode("FinishDate").InnerXml);
				tmpProject.Author = ProjectNode.SelectSingleNode("Author").InnerText;
				tmpProject.MinutesPerDay = int.Parse(ProjectNode.SelectSingleNode("MinutesPerDay").InnerXml);
				tmpProject.DaysPerMonth = int.Parse(ProjectNode.SelectSingleNode("DaysPerMonth").InnerXml);
				tmpProject.MinutesPerWeek = int.Parse(ProjectNode.SelectSingleNode("MinutesPerWeek").InnerXml);
				tmpProject.DurationFormat = int.Parse(ProjectNode.SelectSingleNode("DurationFormat").InnerXml);
				tmpProject.WorkFormat = int.Parse(ProjectNode.SelectSingleNode("WorkFormat").InnerXml);
				tmpProject.ProjectLastSaved = PDSConv.PDSDate2NetDateTime(ProjectNode.SelectSingleNode("ProjectLastSaved").InnerXml);
				// A freshly parsed project is always marked as not checked out.
				tmpProject.IsCheckedout = false;
				// The following totals are optional; when an element is absent the property keeps
				// the value a new Project already holds.
				if( ProjectNode.SelectSingleNode("BaseDur") != null )
					tmpProject.BaseDur = int.Parse(ProjectNode.SelectSingleNode("BaseDur").InnerXml);
				if( ProjectNode.SelectSingleNode("Duration") != null )
					tmpProject.Dur = int.Parse(ProjectNode.SelectSingleNode("Duration").InnerXml);
				if( ProjectNode.SelectSingleNode("BaseWork") != null )
					tmpProject.BaseWork = decimal.Parse(ProjectNode.SelectSingleNode("BaseWork").InnerXml);
				if( ProjectNode.SelectSingleNode("Work") != null )
					tmpProject.Work = decimal.Parse(ProjectNode.SelectSingleNode("Work").InnerXml);
				if( ProjectNode.SelectSingleNode("Cost") != null )
					tmpProject.Cost = decimal.Parse(ProjectNode.SelectSingleNode("Cost").InnerXml);
				if( ProjectNode.SelectSingleNode("BaseCost") != null )
					tmpProject.BaseCost = decimal.Parse(ProjectNode.SelectSingleNode("BaseCost").InnerXml);
				if( ProjectNode.SelectSingleNode("VAC") != null )
					tmpProject.VAC = decimal.Parse(ProjectNode.SelectSingleNode("VAC").InnerXml);
				// The percentage must be a whole number: "75" becomes 75m, while "75.5" makes
				// int.Parse throw and aborts the whole parse.
				if( ProjectNode.SelectSingleNode("PercentComplete") != null )
					tmpProject.PercentComplete = (decimal)int.Parse(ProjectNode.SelectSingleNode("PercentComplete").InnerXml);
				
				//INVENTION:
				tmpProject.PSLinkerGUID = Guid.NewGuid().ToString();

				//Tasks-Teil führt alle enthaltenen Vorgänge auf
				XmlNode TasksNode = XmlDoc.SelectSingleNode("/Reply/ProjectData/Project/Tasks");
				// Each child of Tasks becomes one task; it is added to the project only after its
				// links and assignments are filled in.
				foreach (XmlNode TaskNode in TasksNode.ChildNodes)
				{
					Task tmpTask = tmpProject.CreateTask();
					tmpTask.TaskID = int.Parse(TaskNode.SelectSingleNode("ID").InnerXml);
					// Old and new IDs both start equal to the ID read from the reply.
					tmpTask.TaskIDOld = tmpTask.TaskID;
					tmpTask.TaskIDNew = tmpTask.TaskID;
					tmpTask.TaskUID = int.Parse(TaskNode.SelectSingleNode("UID").InnerXml);
					tmpTask.Name = TaskNode.SelectSingleNode("Name").InnerText;
					tmpTask.MMObjID = "";
					tmpTask.WBS = TaskNode.SelectSingleNode("WBS").InnerText;
					tmpTask.OutlineLevel = int.Parse(TaskNode.SelectSingleNode("OutlineLevel").InnerXml);
					tmpTask.Priority = int.Parse(TaskNode.SelectSingleNode("Priority").InnerXml);
					tmpTask.Duration = int.Parse(TaskNode.SelectSingleNode("Duration").InnerXml);
					tmpTask.DurationFormat = int.Parse(TaskNode.SelectSingleNode("DurationFormat").InnerXml);
					tmpTask.TaskNote = TaskNode.SelectSingleNode("TaskNote").InnerText;
					tmpTask.Work = decimal.Parse(TaskNode.SelectSingleNode("Work").InnerXml);
					tmpTask.PercentComplete = double.Parse(TaskNode.SelectSingleNode("PercentComplete").InnerXml);
					tmpTask.StartDate = PDSConv.PDSDate2NetDateTime(TaskNode.SelectSingleNode("Start").InnerXml);
					// Finish date and last update are not read from the XML; they are set to zero
					// ticks, i.e. DateTime.MinValue.
					tmpTask.FinishDate = new System.DateTime(0);
					// Only the exact text "1" counts as true; "0", "true" or an empty element all
					// give false.
					tmpTask.IsMilestone = (TaskNode.SelectSingleNode("Milestone").InnerXml.Equals("1")?true:false);
					tmpTask.IsSummary = (TaskNode.SelectSingleNode("Summary").InnerXml.Equals("1")?true:false);
					tmpTask.IsPublished = (TaskNode.SelectSingleNode("IsPublished").InnerXml.Equals("1")?true:false);
					tmpTask.LastUpdate = new System.DateTime(0);
					
					// Baseline and cost values are optional per task and only set when present.
					if(TaskNode.SelectSingleNode("BaseDur") != null)
						tmpTask.BaseDur = int.Parse(TaskNode.SelectSingleNode("BaseDur").InnerXml);
					if(TaskNode.SelectSingleNode("BaseWork") != null)
						tmpTask.BaseWork = decimal.Parse(TaskNode.SelectSingleNode("BaseWork").InnerXml);
					if(TaskNode.SelectSingleNode("BaseCost") != null)
						tmpTask.BaseCost = decimal.Parse(TaskNode.SelectSingleNode("BaseCost").InnerXml);
					if(TaskNode.SelectSingleNode("Cost") != null)
						tmpTask.Cost = decimal.Parse(TaskNode.SelectSingleNode("Cost").InnerXml);
					if(TaskNode.SelectSingleNode("VAC") != null)
						tmpTask.VAC = decimal.Parse(TaskNode.SelectSingleNode("VAC").InnerXml);
					
					//INVENTION:
					tmpTask.PSLinkerGUID = Guid.NewGuid().ToString();

					//Predecessorlinks-Teil führt alle Predecessorlinks für den Vorgang auf.
					XmlNodeList PredLinkNodeList = TaskNode.SelectNodes("PredecessorLink");
					// The relative name finds only PredecessorLink elements directly under this
					// task; if there are none the task gets no links.
					foreach(XmlNode PredLinkNode in PredLinkNodeList)
					{
						PredecessorLink tmpPredecessorLink = tmpTask.CreatePredecessorLink();
						tmpPredecessorLink.MMPredDocObjID = "";
						tmpPredecessorLink.PredecessorID = int.Parse(PredLinkNode.SelectSingleNode("PredecessorID").InnerXml);
						tmpPredecessorLink.LinkLag = int.Parse(PredLinkNode.SelectSingleNode("LinkLag").InnerXml);
						tmpPredecessorLink.Type = int.Parse(PredLinkNode.SelectSingleNode("Type").InnerXml);
						tmpPredecessorLink.IsCrossProject = (PredLinkNode.SelectSingleNode("CrossProject").InnerXml.Equals("1")?true:false);
						tmpPredecessorLink.LinkUID = int.Parse(PredLinkNode.SelectSingleNode("LinkUID").InnerXml);
						// The UIDs stored here are what the later GUID pass matches against task
						// UIDs.
						tmpPredecessorLink.PredecessorUID = int.Parse(PredLinkNode.SelectSingleNode("PredecessorUID").InnerXml);
						tmpPredecessorLink.SuccessorUID = int.Parse(PredLinkNode.SelectSingleNode("SuccessorUID").InnerXml);
						tmpPredecessorLink.SuccessorID = int.Parse(PredLinkNode.SelectSingleNode("SuccessorID").InnerXml);
						tmpPredecessorLink.LinkLagFormat = int.Parse(PredLinkNode.SelectSingleNode("LinkLagFormat").InnerXml);

						tmpTask.AddPredecessorLink(tmpPredecessorLink);
					}

					//Assignments-Teil führt alle Assignments für den Vorgang auf
					XmlNodeList AssignmentNodeList = TaskNode.SelectNodes("/Reply/ProjectData/Project/Assignments/Assignment[TaskID=" + tmpTask.TaskID.ToString() + "]");
					// The XPath starts at the document root, so although called on TaskNode it
					// searches every Assignment in the reply; for TaskID 12 the filter is
					// Assignment[TaskID=12].
					foreach(XmlNode AssignmentNode in AssignmentNodeList)
					{
						Assignment tmpAssignment = tmpTask.CreateAssignment();
						tmpAssignment.AssnUID = int.Parse(AssignmentNode.SelectSingleNode("UID").InnerXml);
						tmpAssignment.MMObjID = "";
						
						tmpAssignment.ResourceID = int.Parse(AssignmentNode.SelectSingleNode("ResourceID").InnerXml);
						// The resource is found by ID in the Resources section: ResourceID 3
						// selects Resource[ID=3]/UID. If no such resource exists the call returns
						// null and the access throws, aborting the parse.
						tmpAssignment.ResourceUID = int.Parse(XmlDoc.SelectSingleNode("/Reply/ProjectData/Project/Resources/Resource[ID=" + tmpAssignment.ResourceID.ToString() + "]/UID").InnerXml);
						XmlNode ResourceEUIDNode = XmlDoc.SelectSingleNode("/Reply/ProjectData/Project/Resources/Resource[ID=" + tmpAssignment.ResourceID.ToString() + "]/EUID");
						// A resource without EUID is recorded as -1, the same default the resource
						// loop below uses.
						if( ResourceEUIDNode != null )
							tmpAssignment.ResourceEUID = int.Parse(ResourceEUIDNode.InnerXml);
						else
							tmpAssignment.ResourceEUID = -1;
						XmlNode ResourceNameNode = XmlDoc.SelectSingleNode("/Reply/ProjectData/Project/Resources/Resource[ID=" + tmpAssignment.ResourceID.ToString() + "]/Name");
						// Without a Name element the assignment's resource name is left unset.
						if( ResourceNameNode != null )
							tmpAssignment.ResourceName = ResourceNameNode.InnerText.ToString();
						
						// Units is parsed with the invariant culture, so "0.5" means one half
						// whatever the thread culture; Work and ActualOvertimeWork below use the
						// current culture.
						tmpAssignment.Units = decimal.Parse(AssignmentNode.SelectSingleNode("Units").InnerXml, System.Globalization.CultureInfo.InvariantCulture);
						tmpAssignment.Work = decimal.Parse(AssignmentNode.SelectSingleNode("Work").InnerXml);
						tmpAssignment.ActualOvertimeWork = decimal.Parse(AssignmentNode.SelectSingleNode("ActualOvertimeWork").InnerXml);
						
						// Start and Finish are optional; a missing one leaves that date unset.
						XmlNode amTmpNode = AssignmentNode.SelectSingleNode("Start");
						if( amTmpNode != null )
							tmpAssignment.StartDate = PDSConv.PDSDate2NetDateTime(amTmpNode.InnerXml);
						
						amTmpNode = AssignmentNode.SelectSingleNode("Finish");
						if( amTmpNode != null )
							tmpAssignment.FinishDate = PDSConv.PDSDate2NetDateTime(amTmpNode.InnerXml);

						//INVENTION:
						tmpAssignment.PSLinkerGUID = Guid.NewGuid().ToString();

						tmpTask.AddAssignment(tmpAssignment);
					
					}//for each Assignment
					tmpProject.AddTask(tmpTask);
				}
				//Resources-Teil führt alle enthaltenen Ressourcen auf
				XmlNode ResourcesNode = XmlDoc.SelectSingleNode("/Reply/ProjectData/Project/Resources");
				// A reply without a Resources element yields a project with no resources.
				if( ResourcesNode != null )
				{
					foreach (XmlNode ResourceNode in ResourcesNode.ChildNodes)
					{
						Resource tmpResource = tmpProject.CreateResource();
						tmpResource.MMObjID = "";
						tmpResource.ID = int.Parse(ResourceNode.SelectSingleNode("ID").InnerXml);
						tmpResource.UID = int.Parse(ResourceNode.SelectSingleNode("UID").InnerXml);
						XmlNode ResNdTmp = ResourceNode.SelectSingleNode("EUID");
						// EUID defaults to -1 when absent.
						if( ResNdTmp != null )
							tmpResource.EUID = int.Parse(ResourceNode.SelectSingleNode("EUID").InnerXml);
						else
							tmpResource.EUID = -1;
						tmpResource.Type = int.Parse(ResourceNode.SelectSingleNode("Type").InnerXml);
						tmpResource.Name = ResourceNode.SelectSingleNode("Name").InnerText;

						//INVENTION:
						tmpResource.PSLinkerGUID = Guid.NewGuid().ToString();

						tmpProject.AddResource(tmpResource);
					}
				}
				// Drops the document reference; the remaining work uses only the built project.
				XmlDoc = null;

				//PSLinkerGUIDs der Vorgänger und Nachfolger in den Predecessorlinks setzen
				foreach(Task oTask in tmpProject.Tasks)
				{
					// This pass must follow adding all tasks, since a link may point to a task
					// that appears later in the XML.
					foreach(PredecessorLink oPredLink in oTask.PredecessorLinks)
					{
						// A UID matching no task in this project yields an empty string rather
						// than an error.
						oPredLink.PredPSLinkerGUID = GetTaskPSLinkerGUIDByTaskUID(tmpProject, oPredLink.PredecessorUID);
						oPredLink.SuccPSLinkerGUID = GetTaskPSLinkerGUIDByTaskUID(tmpProject, oPredLink.SuccessorUID);
					}
				}
			} 
			catch(ApplicationException appExc)
			{
				// ApplicationExceptions pass through without being wrapped a second time.
				throw appExc;
			} 
			catch (Exception e)
			{
				// Other exceptions become an ApplicationException whose message joins the class
				// prefix, the localized text for the key and the original message, keeping the
				// original as inner exception.
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ParseResponseFailed"] + e.Message, e);
			}
			// Reached only on success; a failure always leaves by exception, never with a null
			// result.
			return tmpProject;
		}

		//Gibt die PSLinkerGUID des Tasks mit der angegebenen UID zurueck
		private string GetTaskPSLinkerGUIDByTaskUID(Project oProject, int intTaskUID)
		{
			try
			{
				// Linear search; with duplicate UIDs the first task enumerated wins.
				foreach(Task oTask in oProject.Tasks)
				{
					if( oTask.TaskUID == intTaskUID)
					{
						return oTask.PSLinkerGUID;
					}
				}
				return "";
			}
			catch(Exception)
			{
				// Any exception during the search also gives "", so a lookup never stops the
				// parse.
				return "";
			}
		}
		
		//Hilfsmethode, die prüft ob in dem angegeben XmlNode ein Node mit dem angegeben Namen enthalten ist
		private bool ExistsNodeName(string strNodeName, XmlNode oXmlSearchNode)
		{
			try
			{
				// Only direct children are checked, by exact case-sensitive comparison with their
				// qualified name; a null node or name throws and ends up as false.
				foreach( XmlNode oChild in oXmlSearchNode.ChildNodes )
				{
					if( strNodeName.Equals( oChild.Name ) )
					{
						return true;
					}
				}
				return false;
			}
			catch(Exception)
			{
				return false;
			}
		}


	}
}
