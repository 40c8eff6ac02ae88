using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using EVRINO.PSLinker2003.PDSExtension;
using EVRINO.PSLinker2003.ProjectDataModel;
using EVRINO.PSLinker2003.ProjectDataParser;
using EVRINO.PSLinker2003.ProjectServer2003Synchronizer;
using Microsoft.Win32;
using Xunit;

namespace PSLinker.Tests
{
	/// <summary>EVRINO.PSLinker2003.PDSExtension's XMLRequestEx as the stand-in Project Server calls it, on its database.</summary>
	[Collection("ProjectServer")]
	public class PDSExtensionTests
	{
		private static readonly Random random = new Random();
		private readonly Project2003PDSAgent agent;
		private readonly string pdsInfo;
		private readonly int euid1 = random.Next(100000, int.MaxValue / 2), euid2;

		public PDSExtensionTests(ProjectServerFixture server)
		{
			euid2 = euid1 + 1;
			agent = new Project2003PDSAgent();
			agent.SessionCookie = agent.LogonToProjectServer();
			XmlDocument info = Load(agent.ExecuteWebserviceRequest("<Request><PDSInfo/></Request>"));
			XmlDocument settings = new XmlDocument();
			string tests = AppDomain.CurrentDomain.BaseDirectory;
			settings.Load(Path.Combine(tests, File.Exists(Path.Combine(tests, "../Debug/ProjectServer.exe.config")) ? "../Debug" : "..", "ProjectServer.exe.config"));
			Func<string, string> setting = key => settings.SelectSingleNode("//add[@key='" + key + "']/@value").Value;
			pdsInfo = "<PDSInfo><UserName>" + info.SelectSingleNode("//UserName").InnerText + "</UserName><UserGUID/><UserID>"
				+ info.SelectSingleNode("//UserID").InnerText + "</UserID><PDSConnect>Provider=SQLOLEDB.1;Password=" + setting("DbPassword")
				+ ";User ID=" + setting("DbUser") + ";Initial Catalog=" + setting("DbName") + ";Data Source=" + setting("DbHost")
				+ "</PDSConnect><BasePath/><DBType>0</DBType><SOAPRequestCookie>" + agent.SessionCookie + "</SOAPRequestCookie></PDSInfo>";
		}

		[Fact]
		public void NewProjectIsCreatedAndGetProjectReturnsIt()
		{
			Project project = ServerProject(Synchronize(ClientProject()));

			Assert.Equal("1:A 2:B 3:C 4:D | A>B:1 C>D:1 | A:R1 B:R1 C:R2 | R1 R2", Describe(project));
			Assert.EndsWith(".Published", project.ProjectName);
		}

		[Fact]
		public void ChangedProjectLeavesServerWithTheNewState()
		{
			Project client = ClientProject();
			Project project = ServerProject(Synchronize(client));
			project.ProjectName = client.ProjectName;
			Task a = Find(project, "A"), b = Find(project, "B"), c = Find(project, "C"), d = Find(project, "D");
			project.RemoveTask(b.TaskUID);
			c.Name = "C2";
			c.TaskIDNew = 2;
			d.TaskIDNew = 3;
			foreach (PredecessorLink link in d.PredecessorLinks)
				link.Type = 2;
			Task e = AddTask(project, -1, 4, "E");
			AddLink(e, d.TaskUID, 3, -1, 4);
			int removed = 0;
			foreach (Assignment assignment in a.Assignments)
				removed = assignment.AssnUID;
			a.RemoveAssignment(removed);
			AddAssignment(a, FindResource(project, "R2"));

			Assert.Equal(project.ProjectID, Synchronize(project));
			Assert.Equal("1:A 2:C2 3:D 4:E | C2>D:2 D>E:1 | A:R2 C2:R2 | R1 R2", Describe(ServerProject(project.ProjectID)));
		}

		[Fact]
		public void GetAvaibilityAnswersTheResourceWorkInTheRange()
		{
			Synchronize(ClientProject());
			XmlDocument reply = Load(Call("<Request><GetAvaibility><ResEUID>" + euid2 + "</ResEUID><StartDate>20240305000000</StartDate>"
				+ "<EndDate>20240307000000</EndDate></GetAvaibility></Request>"));

			XmlNodeList rows = reply.SelectNodes("/Reply/GetAvaibility/NewDataSet/ResGraph");
			Assert.Equal(2, rows.Count);
			Assert.StartsWith("2024-03-05T00:00:00", rows[0]["WWORK_START"].InnerText);
			Assert.Equal(8m, decimal.Parse(rows[0]["WWORK_VALUE"].InnerText, System.Globalization.CultureInfo.InvariantCulture));
			Assert.NotNull(rows[1]["AssignmentUniqueID"]);
		}

		[Fact]
		public void TestAndErrorRepliesCarryTheirStatus()
		{
			Assert.Contains("TEST Reply at", Load(Call("<Request><Test/></Request>")).SelectSingleNode("/Reply/Test").InnerText);
			Assert.Equal("10001", Status(Call("<Request><Unknown/></Request>")));
			Assert.Equal("10002", Status(Call("<Request><GetProject>")));
			Assert.Equal("10002", Status(Call("<Request><GetProject><ProjectID>0</ProjectID></GetProject></Request>")));

			string outer = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "pslinker-reg-" + Guid.NewGuid().ToString("N")));
			try
			{
				AppDomain domain = AppDomain.CreateDomain("unconfigured", null, AppDomain.CurrentDomain.SetupInformation);
				Isolated isolated = (Isolated)domain.CreateInstanceAndUnwrap(typeof(Isolated).Assembly.FullName, typeof(Isolated).FullName);
				Assert.Equal("10003", Status(isolated.Call("<Request><Test/></Request>", pdsInfo)));
			}
			finally
			{
				Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", outer);
			}
		}

		[Fact]
		public void ProjectSynchronizeOverHttpReachesTheRegisteredExtension()
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Office\11.0\MS Project\WebClient Server\ProjectServer"))
				key.SetValue("PDSExtensionEx1", typeof(PSLinker2003PDSExtension).FullName);

			XmlDocument reply = Load(agent.ExecuteWebserviceRequest(ClientProject().GetProjectSynchronizeXML("")));
			int projectID = int.Parse(reply.SelectSingleNode("/Reply/ProjectSynchronize/ServerProjectID").InnerText);
			Assert.StartsWith("1:A 2:B 3:C 4:D |", Describe(ServerProject(projectID)));
		}

		public class Isolated : MarshalByRefObject
		{
			public string Call(string xml, string pdsInfo)
			{
				short handled = 0;
				return new PSLinker2003PDSExtension().XMLRequestEx(xml, pdsInfo, ref handled);
			}
		}

		private string Call(string xml)
		{
			return new Isolated().Call(xml, pdsInfo);
		}

		private int Synchronize(Project project)
		{
			XmlDocument reply = Load(Call(project.GetProjectSynchronizeXML("")));
			Assert.Equal("0", reply.SelectSingleNode("/Reply/STATUS").InnerText);
			return int.Parse(reply.SelectSingleNode("/Reply/ProjectSynchronize/ServerProjectID").InnerText);
		}

		private Project ServerProject(int projectID)
		{
			XmlDocument reply = Load(Call("<Request><GetProject><ProjectID>" + projectID + "</ProjectID></GetProject></Request>"));
			return new PDSProjectDataParser().Parse(reply.SelectSingleNode("/Reply/GetProject/Reply").OuterXml);
		}

		/// <summary>Tasks A-D, links A>B and C>D, R1 on A and B, R2 on C (3 days from March 4, 2024).</summary>
		private Project ClientProject()
		{
			Project project = new Project();
			project.ProjectName = "PDSExtensionTest " + Guid.NewGuid().ToString("N");
			project.StartDate = new DateTime(2024, 3, 4, 8, 0, 0);
			foreach (string name in new string[] { "R1", "R2" })
			{
				Resource resource = project.CreateResource();
				resource.ID = resource.UID = name == "R1" ? 1 : 2;
				resource.EUID = name == "R1" ? euid1 : euid2;
				resource.Type = 1;
				resource.Name = name;
				project.AddResource(resource);
			}
			Task[] tasks = new Task[4];
			for (int i = 0; i < 4; i++)
				tasks[i] = AddTask(project, i + 1, i + 1, ((char)('A' + i)).ToString());
			AddLink(tasks[1], 1, 1, 2, 2);
			AddLink(tasks[3], 3, 3, 4, 4);
			AddAssignment(tasks[0], project.GetResource(1));
			AddAssignment(tasks[1], project.GetResource(1));
			AddAssignment(tasks[2], project.GetResource(2));
			return project;
		}

		private static Task AddTask(Project project, int uid, int id, string name)
		{
			Task task = project.CreateTask();
			task.TaskUID = uid;
			task.TaskID = task.TaskIDNew = id;
			task.TaskIDOld = uid < 0 ? -1 : id;
			task.Name = name;
			task.WBS = id.ToString();
			task.OutlineLevel = 1;
			task.Priority = 500;
			task.Duration = 3;
			task.Work = 24;
			task.StartDate = new DateTime(2024, 3, 4, 8, 0, 0);
			project.AddTask(task);
			return task;
		}

		private static void AddLink(Task successor, int predUID, int predID, int succUID, int succID)
		{
			PredecessorLink link = successor.CreatePredecessorLink();
			link.LinkUID = -1;
			link.PredecessorUID = predUID;
			link.PredecessorID = predID;
			link.SuccessorUID = succUID;
			link.SuccessorID = succID;
			link.Type = 1;
			successor.AddPredecessorLink(link);
		}

		private static void AddAssignment(Task task, Resource resource)
		{
			Assignment assignment = task.CreateAssignment();
			assignment.AssnUID = -1;
			assignment.ResourceID = resource.ID;
			assignment.ResourceUID = resource.UID;
			assignment.ResourceEUID = resource.EUID;
			assignment.Units = 1;
			assignment.Work = 24;
			assignment.StartDate = new DateTime(2024, 3, 4, 8, 0, 0);
			assignment.FinishDate = new DateTime(2024, 3, 6, 17, 0, 0);
			task.AddAssignment(assignment);
		}

		private static Task Find(Project project, string name)
		{
			foreach (Task task in project.Tasks)
				if (task.Name == name)
					return task;
			return null;
		}

		private static Resource FindResource(Project project, string name)
		{
			foreach (Resource resource in project.Resources)
				if (resource.Name == name)
					return resource;
			return null;
		}

		/// <summary>"ID:Name ... | Pred>Succ:Type ... | Task:Resource ... | Resource ...", each part sorted.</summary>
		private static string Describe(Project project)
		{
			List<string> tasks = new List<string>(), links = new List<string>(), assignments = new List<string>(), resources = new List<string>();
			Dictionary<int, string> names = new Dictionary<int, string>();
			foreach (Task task in project.Tasks)
				names[task.TaskUID] = task.Name;
			foreach (Task task in project.Tasks)
			{
				tasks.Add(task.TaskID + ":" + task.Name);
				foreach (PredecessorLink link in task.PredecessorLinks)
					links.Add(names[link.PredecessorUID] + ">" + names[link.SuccessorUID] + ":" + link.Type);
				foreach (Assignment assignment in task.Assignments)
					assignments.Add(task.Name + ":" + assignment.ResourceName);
			}
			foreach (Resource resource in project.Resources)
				resources.Add(resource.Name);
			return string.Join(" | ", new string[] { Sorted(tasks), Sorted(links), Sorted(assignments), Sorted(resources) });
		}

		private static string Sorted(List<string> items)
		{
			items.Sort(StringComparer.Ordinal);
			return string.Join(" ", items.ToArray());
		}

		private static XmlDocument Load(string xml)
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml(xml);
			return document;
		}

		private static string Status(string reply)
		{
			return Load(reply).SelectSingleNode("/Reply/STATUS").InnerText;
		}
	}
}
