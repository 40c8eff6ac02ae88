// Stand-in for Microsoft Project 2003's automation (Microsoft.Office.Interop.MSProject), not the real
// product: opening and saving "<>\name" projects on Project Server through its PDS, as the client
// does when started with /s. The server address is the setting MSPROJECT_SERVER_URL (environment),
// else the URL the running WINPROJ stand-in was started with. Logon is LgnIntAu.asp, or
// LgnPsAu.asp?un=&pwd= when MSPROJECT_SERVER_USER (and MSPROJECT_SERVER_PASSWORD) are set.
// Opening reads the project with the PSLinker extension's GetProject (found by name through
// ProjectsStatus); saving sends it with the extension's ProjectSynchronize.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;
using Model = EVRINO.PSLinker2003.ProjectDataModel;
using EVRINO.PSLinker2003.ProjectDataParser;

namespace Microsoft.Office.Interop.MSProject
{
	internal static class ProjectServerAccess
	{
		internal static string ServerUrl()
		{
			string url = Environment.GetEnvironmentVariable("MSPROJECT_SERVER_URL");
			if (string.IsNullOrEmpty(url))
				url = ClientSession.ServerUrl();
			if (string.IsNullOrEmpty(url))
				throw new InvalidOperationException("No Project Server is set (MSPROJECT_SERVER_URL, or WINPROJ /s).");
			return url.EndsWith("/") ? url : url + "/";
		}

		internal static void Open(Project project, string name)
		{
			string cookie = Logon();
			XmlDocument status = Call(cookie, "<Request><ProjectsStatus><ReturnGUID>1</ReturnGUID><ProjectType>0</ProjectType>" +
				"<ReturnAdmin>0</ReturnAdmin></ProjectsStatus></Request>");
			XmlNode entry = null;
			foreach (XmlNode node in status.SelectNodes("/Reply/ProjectsStatus/Project"))
				if (node.SelectSingleNode("ProjectName").InnerText == name)
					entry = node;
			if (entry == null)
				throw new FileNotFoundException("The project '" + name + "' is not on the server.");
			int projectID = int.Parse(entry.SelectSingleNode("ProjectID").InnerText);

			XmlDocument reply = Call(cookie, "<Request><GetProject><ProjectID>" + projectID + "</ProjectID></GetProject></Request>");
			Model.Project model = new PDSProjectDataParser().Parse(reply.SelectSingleNode("/Reply/GetProject/Reply").OuterXml);

			project.Name = name;
			project.ServerProjectID = projectID;
			project.ServerWPROJID = model.WPROJID;
			project.StartDate = project.Normalize(model.StartDate);
			if (model.MinutesPerDay > 0) project.HoursPerDay = model.MinutesPerDay / 60.0;
			if (model.MinutesPerWeek > 0) project.HoursPerWeek = model.MinutesPerWeek / 60.0;
			if (model.DaysPerMonth > 0) project.DaysPerMonth = model.DaysPerMonth;
			project.Author = model.Author;

			foreach (Model.Resource modelResource in model.Resources)
			{
				Resource resource = new Resource(project);
				resource.UniqueID = modelResource.UID;
				resource.Name = modelResource.Name;
				resource.Values["Type"] = modelResource.Type == 0 ? 1 : 0;
				resource.Values["EUID"] = modelResource.EUID;
				project.Resources.Insert(resource);
			}
			ArrayList modelTasks = model.SortByTaskID() ?? new ArrayList();
			foreach (Model.Task modelTask in modelTasks)
			{
				Task task = new Task(project);
				task.UniqueID = modelTask.TaskUID;
				task.Name = modelTask.Name;
				task.OutlineLevel = (short)modelTask.OutlineLevel;
				task.Priority = modelTask.Priority;
				task.Start = modelTask.StartDate;
				task.Values["Duration"] = modelTask.Duration;
				task.Values["DurationUnit"] = modelTask.DurationFormat >= 3 && modelTask.DurationFormat <= 12
					? (modelTask.DurationFormat - 1) / 2 * 2 + 1 : (int)PjUnit.pjDay;
				task.Work = (double)modelTask.Work;
				task.PercentComplete = (int)modelTask.PercentComplete;
				task.Notes = modelTask.TaskNote;
				project.Tasks.Insert(task);
				task.OpenedID = modelTask.TaskID;
			}
			foreach (Model.Task modelTask in modelTasks)
			{
				Task task = ProjectFile.FindTask(project, modelTask.TaskUID);
				foreach (Model.PredecessorLink link in modelTask.PredecessorLinks)
					project.Dependencies.Add(new TaskDependency(ProjectFile.FindTask(project, link.PredecessorUID), task,
						(PjTaskLinkType)link.Type, link.LinkLag));
				foreach (Model.Assignment modelAssignment in modelTask.Assignments)
				{
					Assignment assignment = new Assignment(task, project.Resources.FindByUniqueID(modelAssignment.ResourceUID));
					assignment.UniqueID = modelAssignment.AssnUID;
					assignment.Units = modelAssignment.Units;
					task.AssignmentList.Add(assignment);
					if (assignment.UniqueID >= project.NextAssignmentUID)
						project.NextAssignmentUID = assignment.UniqueID + 1;
				}
			}
		}

		internal static void Save(Project project, string name)
		{
			Model.Project model = new Model.Project();
			model.ProjectID = project.ServerProjectID;
			model.WPROJID = project.ServerWPROJID;
			model.ProjectName = name;
			model.StartDate = project.StartDate;

			foreach (Resource resource in project.Resources)
			{
				Model.Resource modelResource = model.CreateResource();
				modelResource.ID = resource.ID;
				modelResource.UID = resource.UniqueID;
				modelResource.EUID = resource.Get(-1, "EUID");
				modelResource.Type = resource.Type == PjResourceTypes.pjResourceTypeWork ? 1 : 0;
				modelResource.Name = resource.Name;
				model.AddResource(modelResource);
			}
			foreach (Task task in project.Tasks)
			{
				Model.Task modelTask = model.CreateTask();
				modelTask.TaskIDOld = task.OpenedID;
				modelTask.TaskIDNew = task.ID;
				modelTask.TaskID = task.ID;
				modelTask.TaskUID = task.UniqueID;
				modelTask.Name = task.Name;
				modelTask.StartDate = (DateTime)task.Start;
				modelTask.FinishDate = (DateTime)task.Finish;
				modelTask.Duration = Convert.ToInt32(task.Duration);
				modelTask.DurationFormat = (int)task.DurationUnit;
				modelTask.WBS = task.WBS;
				modelTask.OutlineLevel = task.OutlineLevel;
				modelTask.Priority = task.Priority;
				modelTask.Work = Convert.ToDecimal(task.Work);
				modelTask.PercentComplete = Convert.ToDouble(task.PercentComplete);
				modelTask.IsMilestone = (bool)task.Milestone;
				modelTask.IsSummary = task.IsSummary;
				modelTask.TaskNote = task.Notes;
				foreach (TaskDependency link in project.Dependencies)
				{
					if (link.To != task)
						continue;
					Model.PredecessorLink modelLink = modelTask.CreatePredecessorLink();
					modelLink.PredecessorID = link.From.ID;
					modelLink.PredecessorUID = link.From.UniqueID;
					modelLink.SuccessorID = task.ID;
					modelLink.SuccessorUID = task.UniqueID;
					modelLink.Type = (int)link.Type;
					modelLink.LinkLag = Convert.ToInt32(link.Lag);
					modelLink.LinkLagFormat = (int)PjUnit.pjMinute;
					modelTask.AddPredecessorLink(modelLink);
				}
				foreach (Assignment assignment in task.AssignmentList)
				{
					Model.Assignment modelAssignment = modelTask.CreateAssignment();
					modelAssignment.AssnUID = assignment.UniqueID;
					modelAssignment.TaskID = task.ID;
					modelAssignment.TaskUID = task.UniqueID;
					modelAssignment.ResourceID = assignment.ResourceID;
					modelAssignment.ResourceUID = assignment.Resource.UniqueID;
					modelAssignment.ResourceEUID = assignment.Resource.Get(-1, "EUID");
					modelAssignment.ResourceName = assignment.ResourceName;
					modelAssignment.Units = Convert.ToDecimal(assignment.Units);
					modelAssignment.Work = Convert.ToDecimal(assignment.Work);
					modelAssignment.StartDate = (DateTime)task.Start;
					modelAssignment.FinishDate = (DateTime)task.Finish;
					modelTask.AddAssignment(modelAssignment);
				}
				model.AddTask(modelTask);
			}
			Call(Logon(), model.GetProjectSynchronizeXML(""));
		}

		private static string Logon()
		{
			string url = ServerUrl();
			string user = Environment.GetEnvironmentVariable("MSPROJECT_SERVER_USER");
			string page = string.IsNullOrEmpty(user) ? "LgnIntAu.asp" : "LgnPsAu.asp?un=" + Uri.EscapeDataString(user) +
				"&pwd=" + Uri.EscapeDataString(Environment.GetEnvironmentVariable("MSPROJECT_SERVER_PASSWORD") ?? "");
			using (WebClient client = new WebClient())
			{
				client.Credentials = CredentialCache.DefaultCredentials;
				XmlDocument reply = new XmlDocument();
				reply.LoadXml(client.DownloadString(url + page));
				XmlNode cookie = reply.SelectSingleNode("//Cookie");
				if (cookie == null || cookie.InnerText.Length == 0)
					throw new UnauthorizedAccessException("The logon to Project Server failed: " + reply.InnerText);
				return cookie.InnerText;
			}
		}

		/// <summary>One PDS call, SoapXMLRequest(sCookie, sXML); the reply must have HRESULT and STATUS 0.</summary>
		private static XmlDocument Call(string cookie, string request)
		{
			string body = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
				"<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
				"<q1:SoapXMLRequest xmlns:q1=\"http://tempuri.org/message/\"><sCookie>" + SecurityElement.Escape(cookie) +
				"</sCookie><sXML>" + SecurityElement.Escape(request) + "</sXML></q1:SoapXMLRequest></soap:Body></soap:Envelope>";
			string answer;
			using (WebClient client = new WebClient())
			{
				client.Credentials = CredentialCache.DefaultCredentials;
				client.Encoding = Encoding.UTF8;
				client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
				client.Headers["SOAPAction"] = "\"http://tempuri.org/action/CMain.SoapXMLRequest\"";
				answer = client.UploadString(ServerUrl() + "PDS.wsdl", body);
			}
			XmlDocument envelope = new XmlDocument();
			envelope.LoadXml(answer);
			XmlNodeList results = envelope.GetElementsByTagName("Result");
			if (results.Count == 0)
				throw new InvalidDataException("Project Server sent no result.");
			XmlDocument reply = new XmlDocument();
			reply.LoadXml(results[0].InnerText);
			XmlNode hresult = reply.SelectSingleNode("/Reply/HRESULT");
			XmlNode status = reply.SelectSingleNode("/Reply/STATUS");
			if (hresult == null || hresult.InnerText != "0" || status == null || status.InnerText != "0")
				throw new InvalidOperationException("Project Server refused the request: " + reply.DocumentElement.InnerXml);
			return reply;
		}
	}
}
