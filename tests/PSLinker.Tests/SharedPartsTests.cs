/*
 * Tests the shared libraries: configuration and logging, value conversion, the project data
 * model's XML round trips, the synchronize request parser and the project data reply parser.
 * Configuration and logging keep static state that loads once per application domain.
 * IsolatedConfiguration therefore gives each test a new domain and a new Mono registry folder and
 * calls into it through a remoting proxy. The model tests build one sample project with
 * SampleProject and feed the XML it writes back through the parsers. Test parallelization is off
 * for the assembly because tests change process-wide state: the MONO_REGISTRY_PATH variable, the
 * thread culture and a registry key.
 */
using System;
using System.IO;
using EVRINO.PSLinker2003.PDSConversionHelper;
using EVRINO.PSLinker2003.PDSExtension;
using EVRINO.PSLinker2003.ProjectDataModel;
using EVRINO.PSLinker2003.ProjectDataParser;
using EVRINO.PSLinker2003.SynchronizeRequestParser;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PSLinker.Tests
{
	/// <summary>
	/// Runs EVRINO.PSLinker2003.Configuration's static Configuration and EVRINO.PSLinker2003.Logging's ApplicationLog in an application domain of their own,
	/// with a registry of their own, so that each test sees them load for the first time.
	/// </summary>
	public class IsolatedConfiguration : MarshalByRefObject
	{
		/// <summary>
		/// MONO_REGISTRY_PATH points at a fresh folder only while the domain is created and
		/// Register runs inside it. It is then restored, and a null outer value removes the
		/// variable again.
		/// </summary>
		public static IsolatedConfiguration Create(string configFile)
		{
			string registry = Path.Combine(Path.GetTempPath(), "pslinker-reg-" + Guid.NewGuid().ToString("N"));
			string outer = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
			try
			{
				AppDomainSetup setup = new AppDomainSetup();
				// The new domain loads the test and library assemblies from the same folder as the
				// current one.
				setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
				AppDomain domain = AppDomain.CreateDomain("configuration", null, setup);
				// Because the class derives from MarshalByRefObject, the caller gets a proxy, and
				// every later call runs inside the new domain, where Configuration has not loaded
				// yet.
				IsolatedConfiguration inner = (IsolatedConfiguration)domain.CreateInstanceAndUnwrap(
					typeof(IsolatedConfiguration).Assembly.FullName, typeof(IsolatedConfiguration).FullName);
				// Register runs before any Configuration call in that domain, so Configuration's
				// first load reads the path written here.
				inner.Register(configFile);
				return inner;
			}
			finally
			{
				Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", outer);
			}
		}

		private void Register(string configFile)
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Project\PSLinker2003"))
					key.SetValue("CONFIGFILEPATH", configFile);
		}

		public string Error() { return Configuration.GetInitConfigError(); }

		/// <summary>
		/// Returns the PDS URL, user name, default version name and tracing level as text, so one
		/// array comparison checks them all across the domain boundary.
		/// </summary>
		public string[] Settings()
		{
			return new string[] { Configuration.GetConfigProjectServerPDSUrl(), Configuration.GetPDSUsername(),
				Configuration.GetConfigDefaultProjectVersionName(), Configuration.GetConfigTracingLevel().ToString() };
		}

		public void Log(string trace, string error)
		{
			ApplicationLog.WriteTrace(trace);
			// The status code 42 comes back in the error log as "Statuscode: 42".
			ApplicationLog.WriteError(42, error);
		}
	}

	public class ConfigurationAndLogTests
	{
		private static string ShippedConfig()
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EVRINO.PSLinker2003.PDSExtension.Config.xml");
		}

		[Fact]
		public void ReadsTheFileThatTheRegistryNames()
		{
			// The full path is registered because the new domain may resolve a relative path
			// differently.
			IsolatedConfiguration configuration = IsolatedConfiguration.Create(Path.GetFullPath(ShippedConfig()));

			Assert.Equal("", configuration.Error());
			// These are the values in the shipped configuration file, with the tracing level
			// compared as text.
			Assert.Equal(new string[] { "http://127.0.0.1:8188/projectserver/", "Administrator", ".Published", "4" }, configuration.Settings());
		}

		[Fact]
		public void ReportsAMissingFile()
		{
			// Mono reports a missing folder as DirectoryNotFoundException, which EVRINO.PSLinker2003.Configuration files under its XML errors
			Assert.Matches("^Configuration file (not found|xml error)", IsolatedConfiguration.Create("/nonexistent-pslinker/none.xml").Error());
			// This file lives in an existing folder, so only the file itself is missing and the
			// message must say not found.
			Assert.StartsWith("Configuration file not found", IsolatedConfiguration.Create(Path.Combine(Path.GetTempPath(), "none.xml")).Error());
		}

		[Fact]
		public void WritesTraceAndErrorLines()
		{
			// A new folder per run keeps earlier log files from satisfying the assertions.
			string folder = Path.Combine(Path.GetTempPath(), "pslinker-log-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string config = Path.Combine(folder, "config.xml");
			// Enables tracing and puts the folder in front of both file names. The names
			// themselves come from the shipped file, which is why the assertions expect them.
			File.WriteAllText(config, File.ReadAllText(ShippedConfig())
				.Replace("<Enabled>false</Enabled>", "<Enabled>true</Enabled>")
				.Replace("<TraceFile>", "<TraceFile>" + folder + "/").Replace("<ErrorFile>", "<ErrorFile>" + folder + "/"));

			IsolatedConfiguration.Create(config).Log("a trace line", "an error line");

			string trace = File.ReadAllText(Path.Combine(folder, "PSLinker2003PDSExtensionTraceLog.txt"));
			string error = File.ReadAllText(Path.Combine(folder, "PSLinker2003PDSExtensionErrorLog.txt"));
			Assert.Contains("a trace line", trace);
			// The error call writes only to the error log, not the trace log.
			Assert.DoesNotContain("an error line", trace);
			Assert.Contains("Statuscode: 42 ErrorMessage: an error line", error);
		}
	}

	public class ConversionTests
	{
		private readonly PDSConversion conversion = new PDSConversion();

		[Fact]
		public void DatesBoolsAndConnectionStrings()
		{
			DateTime date = new DateTime(2004, 7, 9, 13, 5, 59);
			// PDS dates are 14 digits: year, month, day, hour, minute and second. An empty string
			// becomes a DateTime of zero ticks, and month 13 raises FormatException.
			Assert.Equal("20040709130559", conversion.NetDateTime2PDSDate(date));
			Assert.Equal(date, conversion.PDSDate2NetDateTime("20040709130559"));
			Assert.Equal(new DateTime(0), conversion.PDSDate2NetDateTime(""));
			Assert.Throws<FormatException>(() => conversion.PDSDate2NetDateTime("20041309000000"));

			// 1 maps to true and 2 to false, so NumToBool is not a plain nonzero test.
			Assert.True(conversion.NumToBool(1));
			Assert.False(conversion.NumToBool(2));
			Assert.Equal(1, conversion.BoolToNum(true));
			Assert.Equal(0, conversion.BoolToNum(false));

			// The OLE DB keys are rewritten as server, database, uid and pwd in that fixed order,
			// each ending in a semicolon, and the Provider entry is dropped.
			Assert.Equal("server=db1;database=ProjectServer;uid=MSProjectUser;pwd=secret;",
				conversion.ConvertConnectionStringFormat("Provider=SQLOLEDB;Password=secret;User ID=MSProjectUser;Initial Catalog=ProjectServer;Data Source=db1"));
		}
	}

	public class ProjectModelTests
	{
		/// <summary>A project with two tasks, a cross-project link, a milestone, an assignment and a resource.</summary>
		internal static Project SampleProject()
		{
			Project project = new Project();
			project.ProjectID = 7;
			project.ProjectName = "Plan A";
			project.StartDate = new DateTime(2005, 1, 3, 8, 0, 0);
			Resource resource = project.CreateResource();
			resource.ID = 1; resource.UID = 11; resource.EUID = 101; resource.Type = 1; resource.Name = "Anna";
			project.AddResource(resource);
			// Task i gets Duration and Work of 4800 * i, so 4800 and 9600, and only task 2 is a
			// milestone.
			for (int i = 1; i <= 2; i++)
			{
				Task task = project.CreateTask();
				task.TaskUID = i; task.TaskID = i; task.TaskIDOld = i; task.TaskIDNew = i;
				task.Name = "Task " + i; task.WBS = i.ToString(); task.OutlineLevel = 1; task.Priority = 500;
				task.Duration = 4800 * i; task.DurationFormat = 7; task.Work = 4800 * i;
				task.StartDate = new DateTime(2005, 1, 3 + i, 8, 0, 0); task.IsMilestone = i == 2;
				task.TaskNote = "note " + i;
				project.AddTask(task);
			}
			// The link sits on task 2 and names task 1 as its predecessor by both ID and UID.
			PredecessorLink link = project.GetTask(2).CreatePredecessorLink();
			link.LinkUID = 5; link.PredecessorID = 1; link.PredecessorUID = 1; link.SuccessorID = 2; link.SuccessorUID = 2;
			link.Type = 1; link.IsCrossProject = true; link.LinkLag = 480; link.LinkLagFormat = 7;
			project.GetTask(2).AddPredecessorLink(link);
			// Assignment 3 puts resource UID 11 (EUID 101) on task 1.
			Assignment assignment = project.GetTask(1).CreateAssignment();
			assignment.AssnUID = 3; assignment.ResourceID = 1; assignment.ResourceUID = 11; assignment.ResourceEUID = 101;
			assignment.Units = 1; assignment.Work = 4800;
			assignment.StartDate = new DateTime(2005, 1, 4, 8, 0, 0); assignment.FinishDate = new DateTime(2005, 1, 4, 17, 0, 0);
			project.GetTask(1).AddAssignment(assignment);
			return project;
		}

		[Fact]
		public void TaskXmlRoundTripsWithItsLinksAndAssignments()
		{
			Project project = SampleProject();
			Task copy = new Task();
			// Round-trips task 2 through its own XML into a new Task.
			copy.ParseTaskXML(project.GetTask(2).GetTaskXML());
			Assert.Equal("Task 2", copy.Name);
			Assert.Equal("note 2", copy.TaskNote);
			Assert.True(copy.IsMilestone);
			PredecessorLink link = (PredecessorLink)copy.PredecessorLinks.GetEnumerator().FirstItem();
			Assert.True(link.IsCrossProject);
			Assert.Equal(480, link.LinkLag);

			// The same copy is reused: parsing task 1 leaves no links, so ParseTaskXML replaces
			// the earlier link collection rather than adding to it.
			copy.ParseTaskXML(project.GetTask(1).GetTaskXML());
			Assert.Equal(0, copy.PredecessorLinks.Count);
			Assignment assignment = copy.GetAssignment(3);
			Assert.Equal(4800m, assignment.Work);
			Assert.Equal(new DateTime(2005, 1, 4, 17, 0, 0), assignment.FinishDate);

			// Clear empties the assignments and resets Name to an empty string rather than null.
			copy.Clear();
			Assert.Equal(0, copy.Assignments.Count);
			Assert.Equal("", copy.Name);
		}

		[Fact]
		public void ProjectHeaderAndResourcesRoundTrip()
		{
			Project copy = new Project();
			copy.ParseProjectHeaderAndResourcesXML(SampleProject().GetProjectHeaderAndResourcesXML());
			Assert.Equal(7, copy.ProjectID);
			Assert.Equal("Plan A", copy.ProjectName);
			Assert.Equal(new DateTime(2005, 1, 3, 8, 0, 0), copy.StartDate);
			Assert.Equal("Anna", copy.GetResource(11).Name);
			Assert.Equal(101, copy.GetResource(11).EUID);

			copy.Clear();
			// A cleared Project has ProjectID -1.
			Assert.Equal(-1, copy.ProjectID);
			Assert.Equal(0, copy.Resources.Count);
		}

		[Fact]
		public void TasksSortByTaskID()
		{
			Project project = SampleProject();
			// Raising task 1's TaskID to 9 puts it after task 2, so the order follows TaskID, not
			// UID or insertion order.
			project.GetTask(1).TaskID = 9;
			Assert.Equal(new object[] { project.GetTask(2), project.GetTask(1) }, project.SortByTaskID().ToArray());
		}

		[Fact]
		public void SynchronizeRequestParsesBackThroughTheRequestParser()
		{
			Project sample = SampleProject();
			ProjectSynchronizeRequestParser parser = new ProjectSynchronizeRequestParser();
			// The request parser reads the XML the model wrote, and the result is taken from
			// parser.Project.
			parser.Parse(sample.GetProjectSynchronizeXML(""));
			Project project = parser.Project;

			Assert.Equal(7, project.ProjectID);
			Assert.Equal("Plan A", project.ProjectName);
			Assert.Equal(2, project.Tasks.Count);
			Assert.True(project.GetTask(2).IsMilestone);
			Assert.False(project.GetTask(1).IsMilestone);
			PredecessorLink link = (PredecessorLink)project.GetTask(2).PredecessorLinks.GetEnumerator().FirstItem();
			Assert.Equal(1, link.Type);
			Assert.True(link.IsCrossProject);
			Assert.Equal(1, link.PredecessorUID);
			Assert.Equal(101, project.GetTask(1).GetAssignment(3).ResourceEUID);
			Assert.Equal(new DateTime(2005, 1, 4, 17, 0, 0), project.GetTask(1).GetAssignment(3).FinishDate);
			// The sample never sets a task FinishDate, so it comes back as zero ticks.
			Assert.Equal(new DateTime(0), project.GetTask(1).FinishDate);
			Assert.Equal("Anna", project.GetResource(11).Name);

			// written under one culture and parsed under the other: half units stay half
			sample.GetTask(1).GetAssignment(3).Units = 0.5m;
			System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			// Both orders are tried. de-DE writes a comma as decimal separator and en-US a period,
			// and 0.5 must survive either mismatch.
			foreach (string[] cultures in new[] { new[] { "de-DE", "en-US" }, new[] { "en-US", "de-DE" } })
			{
				try
				{
					System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(cultures[0]);
					string request = sample.GetProjectSynchronizeXML("");
					System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(cultures[1]);
					parser = new ProjectSynchronizeRequestParser();
					parser.Parse(request);
				}
				finally
				{
					// The original culture is restored even when parsing throws, so later tests do
					// not run under a changed culture.
					System.Threading.Thread.CurrentThread.CurrentCulture = culture;
				}
				Assert.Equal(0.5m, parser.Project.GetTask(1).GetAssignment(3).Units);
			}
		}

		[Fact]
		public void RequestParserReportsAnEmptyValue()
		{
			ProjectSynchronizeRequestParser parser = new ProjectSynchronizeRequestParser();
			string request = SampleProject().GetProjectSynchronizeXML("").Replace("<IsMilestone>1</IsMilestone>", "<IsMilestone></IsMilestone>");
			// Any exception type is accepted; the test checks only that the message names the
			// emptied element.
			Exception error = Assert.ThrowsAny<Exception>(() => parser.Parse(request));
			Assert.Contains("<IsMilestone> holds an invalid value.", error.Message);
		}

		[Fact]
		public void ProjectDataReplyParses()
		{
			const string reply = "<Reply><HRESULT>0</HRESULT><STATUS>0</STATUS><ProjectData><Project><ProjectID>4</ProjectID>" +
				"<ProjectName>Plan.Published</ProjectName><StartDate>20050103080000</StartDate><FinishDate>20050110170000</FinishDate>" +
				"<Author>me</Author><MinutesPerDay>480</MinutesPerDay><DaysPerMonth>20</DaysPerMonth><MinutesPerWeek>2400</MinutesPerWeek>" +
				"<DurationFormat>7</DurationFormat><WorkFormat>2</WorkFormat><ProjectLastSaved>20050101120000</ProjectLastSaved>" +
				"<Tasks><Task><ID>1</ID><UID>10</UID><Name>Build</Name><WBS>1</WBS><OutlineLevel>1</OutlineLevel><Priority>500</Priority>" +
				"<Duration>4800</Duration><DurationFormat>7</DurationFormat><TaskNote/><Work>4800</Work><PercentComplete>50</PercentComplete>" +
				"<Start>20050103080000</Start><Milestone>0</Milestone><Summary>0</Summary><IsPublished>1</IsPublished></Task>" +
				"<Task><ID>2</ID><UID>20</UID><Name>Done</Name><WBS>2</WBS><OutlineLevel>1</OutlineLevel><Priority>500</Priority>" +
				"<Duration>0</Duration><DurationFormat>7</DurationFormat><TaskNote/><Work>0</Work><PercentComplete>0</PercentComplete>" +
				"<Start>20050104080000</Start><Milestone>1</Milestone><Summary>0</Summary><IsPublished>1</IsPublished>" +
				"<PredecessorLink><PredecessorID>1</PredecessorID><LinkLag>0</LinkLag><Type>1</Type><CrossProject>0</CrossProject>" +
				"<LinkUID>3</LinkUID><PredecessorUID>10</PredecessorUID><SuccessorUID>20</SuccessorUID><SuccessorID>2</SuccessorID>" +
				"<LinkLagFormat>7</LinkLagFormat></PredecessorLink></Task></Tasks>" +
				"<Assignments><Assignment><TaskID>1</TaskID><UID>8</UID><ResourceID>1</ResourceID><Units>1</Units><Work>4800</Work>" +
				"<ActualOvertimeWork>0</ActualOvertimeWork></Assignment></Assignments>" +
				"<Resources><Resource><ID>1</ID><UID>11</UID><EUID>101</EUID><Type>1</Type><Name>Anna</Name></Resource></Resources>" +
				"</Project></ProjectData></Reply>";

			// Tasks are stored by UID 10 and 20. The link's PredecessorUID 10 resolves to task
			// 10's PSLinkerGUID. The assignment's TaskID 1 maps to task UID 10, and its ResourceID
			// 1 picks up the resource's EUID 101 and name.
			Project project = new PDSProjectDataParser().Parse(reply);

			Assert.Equal("Plan.Published", project.ProjectName);
			Assert.True(project.GetTask(20).IsMilestone);
			PredecessorLink link = (PredecessorLink)project.GetTask(20).PredecessorLinks.GetEnumerator().FirstItem();
			Assert.Equal(project.GetTask(10).PSLinkerGUID, link.PredPSLinkerGUID);
			Assignment assignment = project.GetTask(10).GetAssignment(8);
			Assert.Equal(101, assignment.ResourceEUID);
			Assert.Equal("Anna", assignment.ResourceName);
			// ProjectData without a Project element raises ApplicationException.
			Assert.Throws<ApplicationException>(() => new PDSProjectDataParser().Parse("<Reply><ProjectData/></Reply>"));
		}
	}

	internal static class EnumeratorExtensions
	{
		/// <summary>
		/// Fails the test through an assertion when the enumerator is empty, instead of returning
		/// an undefined Current.
		/// </summary>
		public static object FirstItem(this System.Collections.IEnumerator e)
		{
			Assert.True(e.MoveNext());
			return e.Current;
		}
	}
}
