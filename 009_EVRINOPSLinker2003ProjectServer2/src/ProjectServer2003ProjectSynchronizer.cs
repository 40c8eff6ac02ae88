/*
 * The Project Server 2003 synchronizer of the PDS extension: it reads and changes a project on
 * Project Server through PDS requests, sent by the Project2003PDSAgent with the session cookie of
 * the caller. Project data travels in the PDS ProjectData format (Project, Tasks/Task,
 * Resources/Resource, Assignments/Assignment, dates as yyyyMMddHHmmss).
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;

using EVRINO.PSLinker2003.PDSConversionHelper;
using EVRINO.PSLinker2003.ProjectDataModel;
using EVRINO.PSLinker2003.ProjectDataParser;
using EVRINO.PSLinker2003.ProjectSyncFactory;

namespace EVRINO.PSLinker2003.ProjectServer2003Synchronizer
{
	public class ProjectServer2003ProjectSynchronizer : ProjectSynchronizer
	{
		private const string CLASSNAME = "[ProjectServer2003ProjectSynchronizer] ";
		// The PDS version of Project Server 2003 is 11.x.
		private const string PDS_VERSION_2003 = "11.";
		// The STATUS of a ProjectsStatus request for a ProjectID that does not exist.
		private const int PDS_STATUS_PROJECT_NOT_FOUND = 6;

		private string mstrResult = "";
		private string mstrSessionCookie = "";
		private string mstrConnectionString = "";
		private PDSConversion moPDSConversion = new PDSConversion();
		private StringWriter moRequestText = null;

		public ProjectServer2003ProjectSynchronizer()
		{
		}

		public override string Result
		{
			get { return mstrResult; }
		}

		public override string SessionCookie
		{
			get { return mstrSessionCookie; }
			set { mstrSessionCookie = value; }
		}

		public override string ConnectionString
		{
			get { return mstrConnectionString; }
			set { mstrConnectionString = value; }
		}

		public override bool IsValidProjectInstallation()
		{
			XmlNode oVersion = Send("<Request><PDSInfo/></Request>").SelectSingleNode("Reply/PDSInfo/PDSVersion");
			return oVersion != null && oVersion.InnerText.StartsWith(PDS_VERSION_2003);
		}

		public override bool IsProjectServiceAvailable()
		{
			try
			{
				Send("<Request><PDSInfo/></Request>");
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public override bool ExistsProject(int intProjectID)
		{
			XmlDocument oReply = Send("<Request><ProjectsStatus><ProjectID>" + intProjectID + "</ProjectID></ProjectsStatus></Request>",
				PDS_STATUS_PROJECT_NOT_FOUND);
			return oReply.SelectSingleNode("Reply/ProjectsStatus/Project[ProjectID='" + intProjectID + "']") != null;
		}

		public override bool CheckoutProject(int intProjectID)
		{
			Send("<Request><ProjectsCheckout><Project><ProjectID>" + intProjectID + "</ProjectID></Project></ProjectsCheckout></Request>");
			return true;
		}

		public override bool CheckinProject(int intProjectID)
		{
			Send("<Request><ProjectsCheckin><Project><ProjectID>" + intProjectID + "</ProjectID></Project></ProjectsCheckin></Request>");
			return true;
		}

		public override Project GetProject(int intProjectID)
		{
			return new PDSProjectDataParser().Parse(GetProjectXML(intProjectID));
		}

		/// <summary>
		/// The PDS ProjectData reply of the project (Reply/ProjectData/Project), without XML declaration.
		/// </summary>
		public override string GetProjectXML(int intProjectID)
		{
			return Send("<Request><ProjectData><ProjectID>" + intProjectID + "</ProjectID></ProjectData></Request>").DocumentElement.OuterXml;
		}

		/// <summary>
		/// Creates the project with its tasks, resources and assignments (links are added one by
		/// one afterwards); its name gets the default version name. Returns the new ProjectID.
		/// </summary>
		public override int AddProject(Project oProject)
		{
			XmlTextWriter w = StartRequest("ProjectCreate", -1);
			w.WriteElementString("AutoPublish", "1");
			w.WriteStartElement("Project");
			WriteProjectHeader(w, oProject);
			w.WriteStartElement("Tasks");
			foreach (Task oTask in oProject.SortByTaskID())
				WriteTask(w, oTask, oTask.TaskIDNew);
			w.WriteEndElement();
			w.WriteStartElement("Resources");
			foreach (Resource oResource in oProject.Resources)
				WriteResource(w, oResource);
			w.WriteEndElement();
			w.WriteStartElement("Assignments");
			foreach (Task oTask in oProject.SortByTaskID())
				foreach (Assignment oAssignment in oTask.Assignments)
					WriteAssignment(w, oTask, oAssignment);
			w.WriteEndElement();
			w.WriteEndElement();
			XmlDocument oReply = Send(EndRequest(w));
			return int.Parse(oReply.SelectSingleNode("Reply/ProjectCreate/ProjectID").InnerText);
		}

		public override void UpdateProject(Project oProject)
		{
			XmlTextWriter w = StartRequest("ProjectUpdate", oProject.ProjectID);
			w.WriteStartElement("Project");
			WriteProjectHeader(w, oProject);
			w.WriteEndElement();
			Send(EndRequest(w));
		}

		/// <summary>
		/// The new task takes the ID intDestTaskID. Before and At move the tasks from that ID on
		/// down by one; After places it behind them and leaves their IDs to the caller. The task
		/// gets the unique id that Project Server gave it.
		/// </summary>
		public override void InsertTask(int intProjectID, Task oTask, enumPositions enmInsertPosition, int intDestTaskID)
		{
			XmlTextWriter w = StartRequest("ProjectTasksCreate", intProjectID);
			w.WriteElementString("MoveTaskIDs", enmInsertPosition == enumPositions.enmAfter ? "0" : "1");
			w.WriteStartElement("Tasks");
			WriteTask(w, oTask, intDestTaskID);
			w.WriteEndElement();
			XmlDocument oReply = Send(EndRequest(w));
			oTask.TaskUID = int.Parse(oReply.SelectSingleNode("Reply/ProjectTasksCreate/Tasks/Task/UID").InnerText);
		}

		/// <summary>
		/// Deletes the task with its links and assignments.
		/// </summary>
		public override void DeleteTask(int intProjectID, Task oTask)
		{
			XmlTextWriter w = StartRequest("ProjectTasksDelete", intProjectID);
			w.WriteStartElement("Tasks");
			w.WriteStartElement("Task");
			w.WriteElementString("UID", Num(oTask.TaskUID));
			w.WriteEndElement();
			w.WriteEndElement();
			Send(EndRequest(w));
		}

		/// <summary>
		/// Writes every field of the task with the task's unique id, its ID becoming TaskIDNew.
		/// </summary>
		public override void UpdateTask(int intProjectID, Task oTask)
		{
			XmlTextWriter w = StartRequest("ProjectTasksUpdate", intProjectID);
			w.WriteStartElement("Tasks");
			WriteTask(w, oTask, oTask.TaskIDNew);
			w.WriteEndElement();
			Send(EndRequest(w));
		}

		public override void AddPredecessorLink(int intProjectID, PredecessorLink oPredecessorLink)
		{
			XmlDocument oReply = Send(LinkRequest("ProjectLinksCreate", intProjectID, oPredecessorLink));
			oPredecessorLink.LinkUID = int.Parse(oReply.SelectSingleNode("Reply/ProjectLinksCreate/Links/Link/LinkUID").InnerText);
		}

		/// <summary>
		/// Deletes the link between the predecessor and the successor task of the given link.
		/// </summary>
		public override void DeletePredecessorLink(int intProjectID, PredecessorLink oPredecessorLink)
		{
			Send(LinkRequest("ProjectLinksDelete", intProjectID, oPredecessorLink));
		}

		/// <summary>
		/// Sets type and lag of the link between the predecessor and the successor task.
		/// </summary>
		public override void UpdatePredecessorLink(int intProjectID, PredecessorLink oPredecessorLink)
		{
			Send(LinkRequest("ProjectLinksUpdate", intProjectID, oPredecessorLink));
		}

		/// <summary>
		/// Assigns the resource (by its unique id in the project) to the task; the assignment
		/// gets the unique id that Project Server gave it.
		/// </summary>
		public override void AddAssignment(int intProjectID, Task oTask, Assignment oAssignment)
		{
			XmlDocument oReply = Send(AssignmentRequest("ProjectAssignmentsCreate", intProjectID, oTask, oAssignment));
			oAssignment.AssnUID = int.Parse(oReply.SelectSingleNode("Reply/ProjectAssignmentsCreate/Assignments/Assignment/UID").InnerText);
		}

		public override void DeleteAssignment(int intProjectID, Assignment oAssignment)
		{
			Send(AssignmentRequest("ProjectAssignmentsDelete", intProjectID, null, oAssignment));
		}

		public override void UpdateAssignment(int intProjectID, Assignment oAssignment)
		{
			Send(AssignmentRequest("ProjectAssignmentsUpdate", intProjectID, null, oAssignment));
		}

		/// <summary>
		/// Adds the (enterprise) resource to the project team.
		/// </summary>
		public override void AddResourceToProject(int intProjectID, Resource oResource)
		{
			XmlTextWriter w = StartRequest("ProjectResourcesAdd", intProjectID);
			w.WriteStartElement("Resources");
			WriteResource(w, oResource);
			w.WriteEndElement();
			Send(EndRequest(w));
		}

		/// <summary>
		/// Removes the resource, with its assignments, from the project team.
		/// </summary>
		public override void DeleteResourceFromProject(int intProjectID, Resource oResource)
		{
			XmlTextWriter w = StartRequest("ProjectResourcesDelete", intProjectID);
			w.WriteStartElement("Resources");
			WriteResource(w, oResource);
			w.WriteEndElement();
			Send(EndRequest(w));
		}

		#region PDS request helpers

		private XmlDocument Send(string strRequest, params int[] intValidPDSStatusCodes)
		{
			Project2003PDSAgent oAgent = new Project2003PDSAgent();
			oAgent.SessionCookie = mstrSessionCookie;
			mstrResult = oAgent.ExecuteWebserviceRequest(strRequest, intValidPDSStatusCodes);
			XmlDocument oReply = new XmlDocument();
			oReply.XmlResolver = null;
			oReply.LoadXml(mstrResult);
			return oReply;
		}

		private XmlTextWriter StartRequest(string strName, int intProjectID)
		{
			moRequestText = new StringWriter(CultureInfo.InvariantCulture);
			XmlTextWriter w = new XmlTextWriter(moRequestText);
			w.WriteStartElement("Request");
			w.WriteStartElement(strName);
			if (intProjectID >= 0)
				w.WriteElementString("ProjectID", Num(intProjectID));
			return w;
		}

		private string EndRequest(XmlTextWriter w)
		{
			w.WriteEndElement();
			w.WriteEndElement();
			w.Flush();
			return moRequestText.ToString();
		}

		private void WriteProjectHeader(XmlTextWriter w, Project oProject)
		{
			w.WriteElementString("ProjectName", oProject.ProjectName
				+ EVRINO.PSLinker2003.PDSExtension.Configuration.GetConfigDefaultProjectVersionName());
			w.WriteElementString("ProjectFileName", oProject.ProjectFileName);
			w.WriteElementString("StartDate", moPDSConversion.NetDateTime2PDSDate(oProject.StartDate));
		}

		private void WriteTask(XmlTextWriter w, Task oTask, int intTaskID)
		{
			w.WriteStartElement("Task");
			w.WriteElementString("ID", Num(intTaskID));
			if (oTask.TaskUID >= 0)
				w.WriteElementString("UID", Num(oTask.TaskUID));
			w.WriteElementString("Name", oTask.Name);
			w.WriteElementString("WBS", oTask.WBS);
			w.WriteElementString("OutlineLevel", Num(oTask.OutlineLevel));
			w.WriteElementString("Priority", Num(oTask.Priority));
			w.WriteElementString("Duration", Num(oTask.Duration));
			w.WriteElementString("DurationFormat", Num(oTask.DurationFormat));
			w.WriteElementString("TaskNote", oTask.TaskNote);
			w.WriteElementString("Work", Num(oTask.Work));
			w.WriteElementString("PercentComplete", Num(oTask.PercentComplete));
			WriteDate(w, "Start", oTask.StartDate);
			WriteDate(w, "Finish", oTask.FinishDate);
			w.WriteElementString("Milestone", oTask.IsMilestone ? "1" : "0");
			w.WriteElementString("Summary", oTask.IsSummary ? "1" : "0");
			w.WriteElementString("IsPublished", oTask.IsPublished ? "1" : "0");
			w.WriteEndElement();
		}

		private void WriteResource(XmlTextWriter w, Resource oResource)
		{
			w.WriteStartElement("Resource");
			w.WriteElementString("ID", Num(oResource.ID));
			w.WriteElementString("UID", Num(oResource.UID));
			w.WriteElementString("EUID", Num(oResource.EUID));
			w.WriteElementString("Type", Num(oResource.Type));
			w.WriteElementString("Name", oResource.Name);
			w.WriteEndElement();
		}

		private void WriteAssignment(XmlTextWriter w, Task oTask, Assignment oAssignment)
		{
			w.WriteStartElement("Assignment");
			if (oTask != null)
			{
				w.WriteElementString("TaskID", Num(oTask.TaskIDNew));
				w.WriteElementString("TaskUID", Num(oTask.TaskUID));
			}
			w.WriteElementString("UID", Num(oAssignment.AssnUID));
			w.WriteElementString("ResourceID", Num(oAssignment.ResourceID));
			w.WriteElementString("ResourceUID", Num(oAssignment.ResourceUID));
			w.WriteElementString("Units", Num(oAssignment.Units));
			w.WriteElementString("Work", Num(oAssignment.Work));
			w.WriteElementString("ActualOvertimeWork", Num(oAssignment.ActualOvertimeWork));
			WriteDate(w, "Start", oAssignment.StartDate);
			WriteDate(w, "Finish", oAssignment.FinishDate);
			w.WriteEndElement();
		}

		private string AssignmentRequest(string strName, int intProjectID, Task oTask, Assignment oAssignment)
		{
			XmlTextWriter w = StartRequest(strName, intProjectID);
			w.WriteStartElement("Assignments");
			WriteAssignment(w, oTask, oAssignment);
			w.WriteEndElement();
			return EndRequest(w);
		}

		private string LinkRequest(string strName, int intProjectID, PredecessorLink oLink)
		{
			XmlTextWriter w = StartRequest(strName, intProjectID);
			w.WriteStartElement("Links");
			w.WriteStartElement("Link");
			w.WriteElementString("PredecessorUID", Num(oLink.PredecessorUID));
			w.WriteElementString("SuccessorUID", Num(oLink.SuccessorUID));
			w.WriteElementString("Type", Num(oLink.Type));
			w.WriteElementString("LinkLag", Num(oLink.LinkLag));
			w.WriteElementString("LinkLagFormat", Num(oLink.LinkLagFormat));
			w.WriteElementString("CrossProject", oLink.IsCrossProject ? "1" : "0");
			w.WriteEndElement();
			w.WriteEndElement();
			return EndRequest(w);
		}

		private void WriteDate(XmlTextWriter w, string strName, DateTime dtValue)
		{
			if (!dtValue.Equals(new DateTime(0)))
				w.WriteElementString(strName, moPDSConversion.NetDateTime2PDSDate(dtValue));
		}

		private static string Num(IFormattable oValue)
		{
			return oValue.ToString(null, CultureInfo.InvariantCulture);
		}

		#endregion
	}
}
