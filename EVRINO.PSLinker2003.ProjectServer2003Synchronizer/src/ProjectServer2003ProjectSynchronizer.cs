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
		// The working minutes of a day, as Project's default calendar has them.
		private const int MINUTES_PER_DAY = 480;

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
			XmlNode oVersion = SendRequest("<Request><PDSInfo/></Request>").SelectSingleNode("Reply/PDSInfo/PDSVersion");
			return oVersion != null && oVersion.InnerText.StartsWith(PDS_VERSION_2003);
		}

		public override bool IsProjectServiceAvailable()
		{
			try
			{
				SendRequest("<Request><PDSInfo/></Request>");
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public override bool ExistsProject(int intProjectID)
		{
			XmlDocument oReply = SendRequest("<Request><ProjectsStatus><ProjectID>" + intProjectID + "</ProjectID></ProjectsStatus></Request>",
				PDS_STATUS_PROJECT_NOT_FOUND);
			return oReply.SelectSingleNode("Reply/ProjectsStatus/Project[ProjectID='" + intProjectID + "']") != null;
		}

		public override bool CheckoutProject(int intProjectID)
		{
			SendRequest("<Request><ProjectsCheckout><Project><ProjectID>" + intProjectID + "</ProjectID></Project></ProjectsCheckout></Request>");
			return true;
		}

		public override bool CheckinProject(int intProjectID)
		{
			SendRequest("<Request><ProjectsCheckin><Project><ProjectID>" + intProjectID + "</ProjectID></Project></ProjectsCheckin></Request>");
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
			return SendRequest("<Request><ProjectData><ProjectID>" + intProjectID + "</ProjectID></ProjectData></Request>").DocumentElement.OuterXml;
		}

		/// <summary>
		/// Creates the project with its tasks, resources and assignments (links are added one by
		/// one afterwards); its name gets the default version name. Returns the new ProjectID.
		/// </summary>
		public override int AddProject(Project oProject)
		{
			XmlTextWriter oXmlTextWriter = StartRequest("ProjectCreate", -1);
			oXmlTextWriter.WriteElementString("AutoPublish", "1");
			oXmlTextWriter.WriteStartElement("Project");
			WriteProjectHeader(oXmlTextWriter, oProject);
			oXmlTextWriter.WriteStartElement("Tasks");
			foreach (Task oTask in oProject.SortByTaskID())
				WriteTask(oXmlTextWriter, oTask, oTask.TaskIDNew);
			oXmlTextWriter.WriteEndElement();
			oXmlTextWriter.WriteStartElement("Resources");
			foreach (Resource oResource in oProject.Resources)
				WriteResource(oXmlTextWriter, oResource);
			oXmlTextWriter.WriteEndElement();
			oXmlTextWriter.WriteStartElement("Assignments");
			foreach (Task oTask in oProject.SortByTaskID())
				foreach (Assignment oAssignment in oTask.Assignments)
					WriteAssignment(oXmlTextWriter, oTask, oAssignment);
			oXmlTextWriter.WriteEndElement();
			oXmlTextWriter.WriteEndElement();
			XmlDocument oReply = SendRequest(EndRequest(oXmlTextWriter));
			return int.Parse(oReply.SelectSingleNode("Reply/ProjectCreate/ProjectID").InnerText);
		}

		public override void UpdateProject(Project oProject)
		{
			XmlTextWriter oXmlTextWriter = StartRequest("ProjectUpdate", oProject.ProjectID);
			oXmlTextWriter.WriteStartElement("Project");
			WriteProjectHeader(oXmlTextWriter, oProject);
			oXmlTextWriter.WriteEndElement();
			SendRequest(EndRequest(oXmlTextWriter));
		}

		/// <summary>
		/// The new task takes the ID intDestTaskID. Before and At move the tasks from that ID on
		/// down by one; After places it behind them and leaves their IDs to the caller. The task
		/// gets the unique id that Project Server gave it.
		/// </summary>
		public override void InsertTask(int intProjectID, Task oTask, enumPositions enmInsertPosition, int intDestTaskID)
		{
			XmlTextWriter oXmlTextWriter = StartRequest("ProjectTasksCreate", intProjectID);
			oXmlTextWriter.WriteElementString("MoveTaskIDs", enmInsertPosition == enumPositions.enmAfter ? "0" : "1");
			oXmlTextWriter.WriteStartElement("Tasks");
			WriteTask(oXmlTextWriter, oTask, intDestTaskID);
			oXmlTextWriter.WriteEndElement();
			XmlDocument oReply = SendRequest(EndRequest(oXmlTextWriter));
			oTask.TaskUID = int.Parse(oReply.SelectSingleNode("Reply/ProjectTasksCreate/Tasks/Task/UID").InnerText);
		}

		/// <summary>
		/// Deletes the task with its links and assignments.
		/// </summary>
		public override void DeleteTask(int intProjectID, Task oTask)
		{
			XmlTextWriter oXmlTextWriter = StartRequest("ProjectTasksDelete", intProjectID);
			oXmlTextWriter.WriteStartElement("Tasks");
			oXmlTextWriter.WriteStartElement("Task");
			oXmlTextWriter.WriteElementString("UID", FormatPDSNumber(oTask.TaskUID));
			oXmlTextWriter.WriteEndElement();
			oXmlTextWriter.WriteEndElement();
			SendRequest(EndRequest(oXmlTextWriter));
		}

		/// <summary>
		/// Writes every field of the task with the task's unique id, its ID becoming TaskIDNew.
		/// </summary>
		public override void UpdateTask(int intProjectID, Task oTask)
		{
			XmlTextWriter oXmlTextWriter = StartRequest("ProjectTasksUpdate", intProjectID);
			oXmlTextWriter.WriteStartElement("Tasks");
			WriteTask(oXmlTextWriter, oTask, oTask.TaskIDNew);
			oXmlTextWriter.WriteEndElement();
			SendRequest(EndRequest(oXmlTextWriter));
		}

		public override void AddPredecessorLink(int intProjectID, PredecessorLink oPredecessorLink)
		{
			XmlDocument oReply = SendRequest(LinkRequest("ProjectLinksCreate", intProjectID, oPredecessorLink));
			oPredecessorLink.LinkUID = int.Parse(oReply.SelectSingleNode("Reply/ProjectLinksCreate/Links/Link/LinkUID").InnerText);
		}

		/// <summary>
		/// Deletes the link between the predecessor and the successor task of the given link.
		/// </summary>
		public override void DeletePredecessorLink(int intProjectID, PredecessorLink oPredecessorLink)
		{
			SendRequest(LinkRequest("ProjectLinksDelete", intProjectID, oPredecessorLink));
		}

		/// <summary>
		/// Sets type and lag of the link between the predecessor and the successor task.
		/// </summary>
		public override void UpdatePredecessorLink(int intProjectID, PredecessorLink oPredecessorLink)
		{
			SendRequest(LinkRequest("ProjectLinksUpdate", intProjectID, oPredecessorLink));
		}

		/// <summary>
		/// Assigns the resource (by its unique id in the project) to the task; the assignment
		/// gets the unique id that Project Server gave it.
		/// </summary>
		public override void AddAssignment(int intProjectID, Task oTask, Assignment oAssignment)
		{
			XmlDocument oReply = SendRequest(AssignmentRequest("ProjectAssignmentsCreate", intProjectID, oTask, oAssignment));
			oAssignment.AssnUID = int.Parse(oReply.SelectSingleNode("Reply/ProjectAssignmentsCreate/Assignments/Assignment/UID").InnerText);
		}

		public override void DeleteAssignment(int intProjectID, Assignment oAssignment)
		{
			SendRequest(AssignmentRequest("ProjectAssignmentsDelete", intProjectID, null, oAssignment));
		}

		public override void UpdateAssignment(int intProjectID, Assignment oAssignment)
		{
			SendRequest(AssignmentRequest("ProjectAssignmentsUpdate", intProjectID, null, oAssignment));
		}

		/// <summary>
		/// Adds the (enterprise) resource to the project team.
		/// </summary>
		public override void AddResourceToProject(int intProjectID, Resource oResource)
		{
			XmlTextWriter oXmlTextWriter = StartRequest("ProjectResourcesAdd", intProjectID);
			oXmlTextWriter.WriteStartElement("Resources");
			WriteResource(oXmlTextWriter, oResource);
			oXmlTextWriter.WriteEndElement();
			SendRequest(EndRequest(oXmlTextWriter));
		}

		/// <summary>
		/// Removes the resource, with its assignments, from the project team.
		/// </summary>
		public override void DeleteResourceFromProject(int intProjectID, Resource oResource)
		{
			XmlTextWriter oXmlTextWriter = StartRequest("ProjectResourcesDelete", intProjectID);
			oXmlTextWriter.WriteStartElement("Resources");
			WriteResource(oXmlTextWriter, oResource);
			oXmlTextWriter.WriteEndElement();
			SendRequest(EndRequest(oXmlTextWriter));
		}

		#region PDS request helpers

		private XmlDocument SendRequest(string strRequest, params int[] intValidPDSStatusCodes)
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
			XmlTextWriter oXmlTextWriter = new XmlTextWriter(moRequestText);
			oXmlTextWriter.WriteStartElement("Request");
			oXmlTextWriter.WriteStartElement(strName);
			if (intProjectID >= 0)
				oXmlTextWriter.WriteElementString("ProjectID", FormatPDSNumber(intProjectID));
			return oXmlTextWriter;
		}

		private string EndRequest(XmlTextWriter oXmlTextWriter)
		{
			oXmlTextWriter.WriteEndElement();
			oXmlTextWriter.WriteEndElement();
			oXmlTextWriter.Flush();
			return moRequestText.ToString();
		}

		/// <summary>
		/// The project's name gets the default version name, unless it has it already: the map
		/// takes the server's name, version name included.
		/// </summary>
		private void WriteProjectHeader(XmlTextWriter oXmlTextWriter, Project oProject)
		{
			string strVersionName = EVRINO.PSLinker2003.PDSExtension.Configuration.GetConfigDefaultProjectVersionName();
			oXmlTextWriter.WriteElementString("ProjectName", oProject.ProjectName.EndsWith(strVersionName)
				? oProject.ProjectName : oProject.ProjectName + strVersionName);
			oXmlTextWriter.WriteElementString("ProjectFileName", oProject.ProjectFileName);
			oXmlTextWriter.WriteElementString("StartDate", moPDSConversion.NetDateTime2PDSDate(oProject.StartDate));
		}

		private void WriteTask(XmlTextWriter oXmlTextWriter, Task oTask, int intTaskID)
		{
			oXmlTextWriter.WriteStartElement("Task");
			oXmlTextWriter.WriteElementString("ID", FormatPDSNumber(intTaskID));
			if (oTask.TaskUID >= 0)
				oXmlTextWriter.WriteElementString("UID", FormatPDSNumber(oTask.TaskUID));
			oXmlTextWriter.WriteElementString("Name", oTask.Name);
			oXmlTextWriter.WriteElementString("WBS", oTask.WBS);
			oXmlTextWriter.WriteElementString("OutlineLevel", FormatPDSNumber(oTask.OutlineLevel));
			oXmlTextWriter.WriteElementString("Priority", FormatPDSNumber(oTask.Priority));
			oXmlTextWriter.WriteElementString("Duration", FormatPDSNumber(oTask.Duration));
			oXmlTextWriter.WriteElementString("DurationFormat", FormatPDSNumber(oTask.DurationFormat));
			oXmlTextWriter.WriteElementString("TaskNote", oTask.TaskNote);
			oXmlTextWriter.WriteElementString("Work", FormatPDSNumber(oTask.Work));
			oXmlTextWriter.WriteElementString("PercentComplete", FormatPDSNumber(oTask.PercentComplete));
			WriteDate(oXmlTextWriter, "Start", oTask.StartDate);
			WriteDate(oXmlTextWriter, "Finish", oTask.FinishDate);
			oXmlTextWriter.WriteElementString("Milestone", oTask.IsMilestone ? "1" : "0");
			oXmlTextWriter.WriteElementString("Summary", oTask.IsSummary ? "1" : "0");
			oXmlTextWriter.WriteElementString("IsPublished", oTask.IsPublished ? "1" : "0");
			oXmlTextWriter.WriteEndElement();
		}

		private void WriteResource(XmlTextWriter oXmlTextWriter, Resource oResource)
		{
			oXmlTextWriter.WriteStartElement("Resource");
			oXmlTextWriter.WriteElementString("ID", FormatPDSNumber(oResource.ID));
			oXmlTextWriter.WriteElementString("UID", FormatPDSNumber(oResource.UID));
			oXmlTextWriter.WriteElementString("EUID", FormatPDSNumber(oResource.EUID));
			oXmlTextWriter.WriteElementString("Type", FormatPDSNumber(oResource.Type));
			oXmlTextWriter.WriteElementString("Name", oResource.Name);
			oXmlTextWriter.WriteEndElement();
		}

		private void WriteAssignment(XmlTextWriter oXmlTextWriter, Task oTask, Assignment oAssignment)
		{
			// An assignment without units and work (the task pane gives it its resource only) gets what
			// Project gives a new one: 100 % units, the task's duration as work (in thousandths of a
			// minute, as the timephased work), the task's start and finish.
			if (oTask != null && oAssignment.Units == 0 && oAssignment.Work == 0)
			{
				oAssignment.Units = 1;
				oAssignment.Work = oTask.Duration * 1000m;
				oAssignment.StartDate = oTask.StartDate;
				oAssignment.FinishDate = TaskFinishDate(oTask);
			}
			oXmlTextWriter.WriteStartElement("Assignment");
			if (oTask != null)
			{
				oXmlTextWriter.WriteElementString("TaskID", FormatPDSNumber(oTask.TaskIDNew));
				oXmlTextWriter.WriteElementString("TaskUID", FormatPDSNumber(oTask.TaskUID));
			}
			oXmlTextWriter.WriteElementString("UID", FormatPDSNumber(oAssignment.AssnUID));
			oXmlTextWriter.WriteElementString("ResourceID", FormatPDSNumber(oAssignment.ResourceID));
			oXmlTextWriter.WriteElementString("ResourceUID", FormatPDSNumber(oAssignment.ResourceUID));
			oXmlTextWriter.WriteElementString("Units", FormatPDSNumber(oAssignment.Units));
			oXmlTextWriter.WriteElementString("Work", FormatPDSNumber(oAssignment.Work));
			oXmlTextWriter.WriteElementString("ActualOvertimeWork", FormatPDSNumber(oAssignment.ActualOvertimeWork));
			WriteDate(oXmlTextWriter, "Start", oAssignment.StartDate);
			WriteDate(oXmlTextWriter, "Finish", oAssignment.FinishDate);
			oXmlTextWriter.WriteEndElement();
		}

		/// <summary>
		/// The task's finish. A task made on the map has none (Project calculates it on opening the
		/// project): it is taken as its start plus its duration in working days (Monday to Friday)
		/// of MINUTES_PER_DAY.
		/// </summary>
		private static DateTime TaskFinishDate(Task oTask)
		{
			if (!oTask.FinishDate.Equals(new DateTime(0)) || oTask.StartDate.Equals(new DateTime(0)))
				return oTask.FinishDate;
			DateTime dtFinish = oTask.StartDate;
			int intMinutes = oTask.Duration;
			for (; intMinutes > MINUTES_PER_DAY; intMinutes -= MINUTES_PER_DAY)
			{
				do
					dtFinish = dtFinish.AddDays(1);
				while (dtFinish.DayOfWeek == DayOfWeek.Saturday || dtFinish.DayOfWeek == DayOfWeek.Sunday);
			}
			return dtFinish.AddMinutes(intMinutes);
		}

		private string AssignmentRequest(string strName, int intProjectID, Task oTask, Assignment oAssignment)
		{
			XmlTextWriter oXmlTextWriter = StartRequest(strName, intProjectID);
			oXmlTextWriter.WriteStartElement("Assignments");
			WriteAssignment(oXmlTextWriter, oTask, oAssignment);
			oXmlTextWriter.WriteEndElement();
			return EndRequest(oXmlTextWriter);
		}

		private string LinkRequest(string strName, int intProjectID, PredecessorLink oLink)
		{
			XmlTextWriter oXmlTextWriter = StartRequest(strName, intProjectID);
			oXmlTextWriter.WriteStartElement("Links");
			oXmlTextWriter.WriteStartElement("Link");
			oXmlTextWriter.WriteElementString("PredecessorUID", FormatPDSNumber(oLink.PredecessorUID));
			oXmlTextWriter.WriteElementString("SuccessorUID", FormatPDSNumber(oLink.SuccessorUID));
			oXmlTextWriter.WriteElementString("Type", FormatPDSNumber(oLink.Type));
			oXmlTextWriter.WriteElementString("LinkLag", FormatPDSNumber(oLink.LinkLag));
			oXmlTextWriter.WriteElementString("LinkLagFormat", FormatPDSNumber(oLink.LinkLagFormat));
			oXmlTextWriter.WriteElementString("CrossProject", oLink.IsCrossProject ? "1" : "0");
			oXmlTextWriter.WriteEndElement();
			oXmlTextWriter.WriteEndElement();
			return EndRequest(oXmlTextWriter);
		}

		private void WriteDate(XmlTextWriter oXmlTextWriter, string strName, DateTime dtValue)
		{
			if (!dtValue.Equals(new DateTime(0)))
				oXmlTextWriter.WriteElementString(strName, moPDSConversion.NetDateTime2PDSDate(dtValue));
		}

		private static string FormatPDSNumber(IFormattable oValue)
		{
			return oValue.ToString(null, CultureInfo.InvariantCulture);
		}

		#endregion
	}
}
