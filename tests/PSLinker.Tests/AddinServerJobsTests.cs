// The add-in's jobs with Project Server, run from where the host starts them, against the
// Project Server stand-in with the PDS extension registered.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EVRINO.PSLinker2003.PDSExtension;
using EVRINO.PSLinker2003.ProjectDataModel;
using EVRINO.PSLinkerAddIn;
using EVRINO.PSLinkerAddIn.Adapter;
using EVRINO.PSLinkerAddIn.Components;
using EVRINO.PSLinkerAddIn.Project2003ServerInterface;
using EVRINO.PSLinkerAddIn.UI;
using MindManager.StandIn;
using Microsoft.Win32;
using Xunit;
using Task = EVRINO.PSLinker2003.ProjectDataModel.Task;
using Topic = MindManager.Topic;

namespace PSLinker.Tests
{
	/// <summary>
	/// The "ProjectServer" collection passes these tests the ProjectServerFixture through the
	/// constructor and keeps them from running alongside each other. Each test connects the add-in
	/// to that server. It drives saves, imports and views through host commands, then checks the
	/// results both in the map and in the server's database, read with SQL.
	/// </summary>
	[Collection("ProjectServer")]
	public class AddinServerJobsTests : IDisposable
	{
		/// <summary>
		/// A new host for each test; the server and its database are shared through the fixture.
		/// </summary>
		private readonly StandInApplication moApp = new StandInApplication();
		private readonly MMCustomDataManager moData = new MMCustomDataManager();
		/// <summary>
		/// Npgsql connection string built from the server's own configuration file.
		/// </summary>
		private readonly string mstrDatabase;
		/// <summary>
		/// Null until Start runs, which is why Dispose checks it.
		/// </summary>
		private PSLinkerComponent moComponent;

		public AddinServerJobsTests(ProjectServerFixture oServer)
		{
			// Stores the PDS extension's type name under the Project Server key; CreateSubKey
			// opens the key or creates it.
			using (RegistryKey oKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Office\11.0\MS Project\WebClient Server\ProjectServer"))
				oKey.SetValue("PDSExtensionEx1", typeof(PSLinker2003PDSExtension).FullName);
			// Server mode: WorkLocal off and the fixture's URL, written before any component is
			// created.
			AddinTestHost.UseConfiguration(x => {
				x.SelectSingleNode("//WorkLocal").InnerText = "0";
				x.SelectSingleNode("//ServerUrl").InnerText = oServer.ServerUrl;
			});
			System.Xml.XmlDocument xmlSettings = new System.Xml.XmlDocument();
			string strTests = AppDomain.CurrentDomain.BaseDirectory;
			// The server's config file is looked for in ../Debug first, and otherwise in the
			// parent of the tests' base folder.
			xmlSettings.Load(System.IO.Path.Combine(strTests, System.IO.File.Exists(System.IO.Path.Combine(strTests, "../Debug/ProjectServer.exe.config")) ? "../Debug" : "..", "ProjectServer.exe.config"));
			// Reads the value attribute of the add element whose key is k; a missing key throws.
			Func<string, string> fnSetting = k => xmlSettings.SelectSingleNode("//add[@key='" + k + "']/@value").Value;
			mstrDatabase = "Host=" + fnSetting("DbHost") + ";Port=" + fnSetting("DbPort") + ";Database=" + fnSetting("DbName")
				+ ";Username=" + fnSetting("DbUser") + ";Password=" + fnSetting("DbPassword");
		}

		/// <summary>The host loads the add-in: Connect, and the resource pool read at the start.</summary>
		private void Start()
		{
			// Connect reads the resource pool on a thread. Waiting for its flag to clear means
			// each test sees the full pool.
			moComponent = AddinTestHost.CreateComponent();
			moComponent.Connect(moApp);
			WaitWhile("mbolReadResourcePoolThreadIsRunning");
		}

		public void Dispose()
		{
			if (moComponent != null) moComponent.Disconnect();
		}

		/// <summary>Runs SQL on the stand-in server's database; arguments are @p0, @p1...</summary>
		private object Sql(string strSql, params object[] aArgs)
		{
			// Opens a new connection for each call; arguments bind by position to @p0, @p1 and so
			// on. ExecuteScalar returns the first column of the first row, null when there are no
			// rows, and DBNull for a SQL NULL.
			using (Npgsql.NpgsqlConnection oConnection = new Npgsql.NpgsqlConnection(mstrDatabase)) {
				oConnection.Open();
				Npgsql.NpgsqlCommand oCommand = new Npgsql.NpgsqlCommand(strSql, oConnection);
				for (int i = 0; i < aArgs.Length; i++) oCommand.Parameters.AddWithValue("p" + i, aArgs[i]);
				return oCommand.ExecuteScalar();
			}
		}

		/// <summary>A new resource of the enterprise resource pool; returns its EUID.</summary>
		private int AddPoolResource(string strName)
		{
			// Adds the resource to every project with proj_type 3. Its UID is one more than the
			// largest res_uid among those projects' resources, or 1 when there are none (a largest
			// of 12 gives 13), and res_id takes the same value. RETURNING hands back that UID,
			// which is used as the EUID.
			return (int)Sql("INSERT INTO msp_resources (proj_id, res_uid, res_id, res_name) SELECT proj_id, m, m, @p0 FROM msp_projects, "
				+ "(SELECT coalesce(max(res_uid), 0) + 1 AS m FROM msp_resources r JOIN msp_projects q ON q.proj_id = r.proj_id AND q.proj_type = 3) x "
				+ "WHERE proj_type = 3 RETURNING res_uid", strName);
		}

		/// <summary>Waits for a form of that type to be shown (on any thread), and returns it.</summary>
		private T WaitForForm<T>() where T : Form
		{
			// Polls the open forms 400 times at 25 ms, about ten seconds, then fails with a
			// TimeoutException naming the type.
			for (int i = 0; i < 400; i++) {
				T oForm = MessageBoxCloser.OpenForms().OfType<T>().FirstOrDefault(f => f.Visible);
				if (oForm != null) return oForm;
				Thread.Sleep(25);
			}
			throw new TimeoutException(typeof(T).Name);
		}

		/// <summary>The user works with a form on its own thread (oAction), e.g. presses a button.</summary>
		private static void OnForm(Form oForm, Action oAction)
		{
			// Control.Invoke runs the action on the form's own thread and blocks until it has
			// finished.
			oForm.Invoke((MethodInvoker)delegate { oAction(); });
		}

		private static void Press(Form oForm, string strButton)
		{
			OnForm(oForm, () => AddinTestHost.Field<Button>(oForm, strButton).PerformClick());
		}

		/// <summary>In the import form, the user clicks the project's row and presses Open.</summary>
		private void ChooseInImportForm(int intProjectID)
		{
			// Single fails unless exactly one row's first column reads as the project id. Setting
			// the current cell selects that row before Open is pressed.
			ProjectServerImportForm oForm = WaitForForm<ProjectServerImportForm>();
			OnForm(oForm, delegate {
				DataGrid dgProjects = AddinTestHost.Field<DataGrid>(oForm, "dgProjects");
				int intRows = ((System.Data.DataView)dgProjects.DataSource).Count;
				int intRow = Enumerable.Range(0, intRows).Single(r => dgProjects[r, 0].ToString() == intProjectID.ToString());
				dgProjects.CurrentCell = new DataGridCell(intRow, 1);
			});
			Press(oForm, "butOpen");
		}

		/// <summary>In a new map the user imports the server project from its central topic; no message is shown.</summary>
		private void ImportIntoNewMap(string strMap, int intProjectID)
		{
			moApp.NewDocument(strMap);
			moApp.SelectTopic(moApp.ActiveDocument.CentralTopic);
			// The import must finish without any message box.
			using (MessageBoxCloser oBoxes = new MessageBoxCloser()) {
				Assert.True(moApp.InvokeCommand("CmdImportServerProject"));
				ChooseInImportForm(intProjectID);
				WaitWhile("mbolImportServerProjectThreadIsRunning");
				Assert.Empty(oBoxes.Messages);
			}
		}

		/// <summary>Waits until the job's busy flag is cleared.</summary>
		private void WaitWhile(string strFlag)
		{
			// Polls the component's private flag up to 1200 times at 25 ms, about thirty seconds.
			// If the job is still running after that, the assert fails with the flag's name.
			for (int i = 0; i < 1200 && AddinTestHost.Field<bool>(moComponent, strFlag); i++) {
				Thread.Sleep(25);
			}
			Assert.False(AddinTestHost.Field<bool>(moComponent, strFlag), strFlag);
		}

		/// <summary>A server project topic below the central topic with tasks A and B, B after A.</summary>
		private Topic MakeProjectMap(string strName)
		{
			// Selecting the project afterwards leaves the map ready for a save or for a pane.
			Topic oProject = AddinTestHost.MakeProjectMap(moApp, "CmdAddServerProject", strName);
			moApp.SelectTopic(oProject);
			return oProject;
		}

		private int SaveToServer(Topic oProject)
		{
			moApp.SelectTopic(oProject);
			Assert.True(moApp.InvokeCommand("CmdSaveServerProject"));
			// Saving runs on a thread, so the id is read only after the thread's flag clears, from
			// the topic where the add-in wrote it.
			WaitWhile("mbolSavingThreadIsRunning");
			return moData.GetProjectID(oProject);
		}

		/// <summary>In the task pane the user ticks these pool resources, presses + and OK.</summary>
		private void Assign(Topic oTask, params int[] aEUIDs)
		{
			moApp.SelectTopic(oTask);
			TaskPropertiesForm oPane = AddinTestHost.Field<TaskPropertiesForm>(moComponent, "moFrmTaskProperties");
			// Every pool row is set, ticked if its EUID is listed and unticked otherwise, so no
			// selection left from an earlier call remains. The presenter's add and save are called
			// directly, and Save must report success.
			foreach (System.Data.DataRow oRow in oPane.Presenter.ResourcePool.Tables[0].Rows)
				oRow["IsSelected"] = aEUIDs.Contains((int)oRow["EUID"]);
			oPane.Presenter.AddAssignment();
			Assert.True(oPane.Presenter.Save());
		}

		/// <summary>The server project's assignments as "task: resource", in that order.</summary>
		private string[] ServerAssignments(int intID)
		{
			// Joins the assignments to their tasks and resources by project and UID, and lists
			// them sorted by task name, then resource name, with '|' between entries.
			object oList = Sql("SELECT string_agg(t.task_name || ': ' || r.res_name, '|' ORDER BY t.task_name, r.res_name) FROM msp_assignments a "
				+ "JOIN msp_tasks t ON t.proj_id = a.proj_id AND t.task_uid = a.task_uid JOIN msp_resources r ON r.proj_id = a.proj_id AND r.res_uid = a.res_uid "
				+ "WHERE a.proj_id = @p0", intID);
			// With no assignments, string_agg yields NULL, which comes back as DBNull rather than
			// a string, so the method returns an empty array.
			return oList is string ? ((string)oList).Split('|') : new string[0];
		}

		[Fact]
		public void SaveSendsTheMapProjectAndWritesServerIdsBack()
		{
			Start();
			Topic oProject = MakeProjectMap("Save " + Guid.NewGuid().ToString("N"));
			using (MessageBoxCloser oBoxes = new MessageBoxCloser(DialogResult.Yes)) {
				int intID = SaveToServer(oProject);
				// The save must show no message box and return a positive server id.
				Assert.Empty(oBoxes.Messages);
				Assert.True(intID > 0);
			}
			Topic[] aTasks = oProject.AllSubTopics.Cast<Topic>().ToArray();
			// Every task topic has received a server task UID.
			Assert.All(aTasks, t => Assert.True(moData.GetTaskUID(t) > 0));
			TaskAdapter oTaskB = new TaskAdapter();
			moData.GetTaskData(aTasks[1], ref oTaskB);
			// B's single link names A's UID as predecessor and B's own UID as successor.
			PredecessorLink oLink = oTaskB.PredecessorLinks.Cast<PredecessorLink>().Single();
			Assert.Equal(moData.GetTaskUID(aTasks[0]), oLink.PredecessorUID);
			Assert.Equal(moData.GetTaskUID(aTasks[1]), oLink.SuccessorUID);
			// The project read back from the server holds tasks A and B, compared in sorted name
			// order.
			Project oServer = new Prj2003PDSManager().ExecuteGetProjectRequest(moData.GetProjectID(oProject));
			Assert.Equal(new[] { "A", "B" }, oServer.Tasks.Cast<Task>().Select(t => t.Name).OrderBy(n => n));
		}

		[Fact]
		public void ImportAndSaveStepsReportEachTaskInTheProgressForm()
		{
			Start();
			// what the job's progress form shows when the job reaches each task
			List<string> lstShown = new List<string>();
			// Records the progress form's info label at the moment each per-task event fires, so
			// the list shows what the user saw.
			Action<string> fnShown = s => lstShown.Add(AddinTestHost.Field<Label>(AddinTestHost.Field<ProgressForm>(moComponent, "moProgressForm"), "lblInfo").Text);
			// Parsing the map fires once per task during the save; adding topics fires once per
			// task during the import.
			AddinTestHost.Field<ProjectPlanManager>(moComponent, "moProjectPlanManager").ParseProjectMap2ProjectModelOnTopicFoundEvent += s => fnShown(s);
			AddinTestHost.Field<MMMapManager>(moComponent, "moMMMapManager").MapAddTaskTopicsEvent += s => fnShown(s);

			int intID = SaveToServer(MakeProjectMap("Steps " + Guid.NewGuid().ToString("N")));
			ImportIntoNewMap("Steps", intID);
			string[] aTasks = { "A", "B" };
			// Expected: the save message for A and B, then the import message for A and B, each
			// formatted with the task name.
			Assert.Equal(aTasks.Select(t => string.Format(AddinTestHost.Res("RES_INFO_SAVEPROJECT_ADDTASK"), t))
				.Concat(aTasks.Select(t => string.Format(AddinTestHost.Res("RES_INFO_IMPORTPROJECT_ADDTASK"), t))), lstShown);
		}

		[Fact]
		public void SavingAgainKeepsTheServerProjectsNameAndARenameInThePaneRenamesIt()
		{
			Start();
			string strName = "Named " + Guid.NewGuid().ToString("N");
			Topic oProject = MakeProjectMap(strName);
			int intID = SaveToServer(oProject);
			using (MessageBoxCloser oBoxes = new MessageBoxCloser(DialogResult.Yes)) {
				// Two more saves of the project, which is now known on the server, with no
				// message.
				SaveToServer(oProject);
				SaveToServer(oProject);
				Assert.Empty(oBoxes.Messages);
			}
			// The server keeps the map name with ".Published" appended, unchanged by the repeated
			// saves.
			Assert.Equal(strName + ".Published", Sql("SELECT proj_name FROM msp_projects WHERE proj_id = @p0", intID));

			moApp.SelectTopic(oProject);
			ProjectPropertiesForm oPane = AddinTestHost.Field<ProjectPropertiesForm>(moComponent, "moFrmProjectProperties");
			oPane.txtProjectName.Text = "Renamed " + strName;
			// Saving the pane writes the new name to the topic, and the next server save renames
			// the same server project.
			oPane.Presenter.Save();
			SaveToServer(oProject);
			Assert.Equal("Renamed " + strName + ".Published", Sql("SELECT proj_name FROM msp_projects WHERE proj_id = @p0", intID));
		}

		[Fact]
		public void SavingAgainKeepsTheMapsAssignmentsOnTheServerAddsTheNewAndDeletesTheRemoved()
		{
			string strAnna = "Anna " + Guid.NewGuid().ToString("N"), strBert = "Bert " + Guid.NewGuid().ToString("N");
			// The resources exist before Start, so the pool read at connect includes them.
			int intAnna = AddPoolResource(strAnna), intBert = AddPoolResource(strBert);
			Start();
			Topic oProject = MakeProjectMap("Team " + Guid.NewGuid().ToString("N"));
			Topic[] aTasks = oProject.AllSubTopics.Cast<Topic>().ToArray();
			Assign(aTasks[0], intAnna);
			Assign(aTasks[1], intAnna, intBert);
			int intID = SaveToServer(oProject);
			// Sorted as ServerAssignments returns them: by task name, then by resource name.
			Assert.Equal(new[] { "A: " + strAnna, "B: " + strAnna, "B: " + strBert }, ServerAssignments(intID));

			// A deleted, B renamed, C added with Anna
			aTasks[0].Delete();
			TaskAdapter oTaskB = new TaskAdapter();
			moData.GetTaskData(aTasks[1], ref oTaskB);
			oTaskB.Name = "B2";
			moData.SetTaskData(aTasks[1], oTaskB);
			// The new task C gets one assignment before the second save.
			Assign(AddinTestHost.AddTask(moApp, oProject, "C"), intAnna);
			using (MessageBoxCloser oBoxes = new MessageBoxCloser(DialogResult.Yes)) {
				SaveToServer(oProject);
				Assert.Empty(oBoxes.Messages);
			}
			// A's assignment is gone from the server, B's two remain under B's new name, and C's
			// is added, all in the same server project.
			Assert.Equal(new[] { "B2: " + strAnna, "B2: " + strBert, "C: " + strAnna }, ServerAssignments(intID));
		}

		[Fact]
		public void AnAssignmentMadeInTheTaskPaneTakesTheTasksDaysInTheAvailability()
		{
			string strName = "Anna " + Guid.NewGuid().ToString("N");
			int intEUID = AddPoolResource(strName);
			Start();
			Topic oTopic = MakeProjectMap("Work " + Guid.NewGuid().ToString("N")).AllSubTopics.Cast<Topic>().First();
			// a task of two days from next Monday
			DateTime dtMonday = DateTime.Today.AddDays(7 - ((int)DateTime.Today.DayOfWeek + 6) % 7);
			TaskAdapter oTask = new TaskAdapter();
			moData.GetTaskData(oTopic, ref oTask);
			// The task starts at 08:00 that Monday with a duration of 2.
			oTask.StartDate = dtMonday.AddHours(8);
			oTask.DurationUI = 2;
			moData.SetTaskData(oTopic, oTask);
			Assign(oTopic, intEUID);
			SaveToServer((Topic)oTopic.ParentTopic);

			moApp.SelectTopic(oTopic);
			TaskPropertiesForm oPane = AddinTestHost.Field<TaskPropertiesForm>(moComponent, "moFrmTaskProperties");
			// Ticking the resource in the pool lets the overview build a row for it alone.
			oPane.Presenter.ResourcePool.Tables[0].Select("EUID = " + intEUID)[0]["IsSelected"] = true;
			System.Data.DataRow oRow = oPane.Presenter.BuildResourcepoolAvaibilityOverview().Tables[0].Rows.Cast<System.Data.DataRow>().Single();
			// Columns are named by day as ddMMyyyy, and both of the task's days read as empty
			// strings.
			Assert.Equal(new object[] { "", "" }, new[] { oRow[dtMonday.ToString("ddMMyyyy")], oRow[dtMonday.AddDays(1).ToString("ddMMyyyy")] });
		}

		[Fact]
		public void ConnectLoadsTheServerResourcePoolThatTheTaskPaneOffers()
		{
			string strName = "Pool " + Guid.NewGuid().ToString("N");
			int intEUID = AddPoolResource(strName);
			Start();

			// The component's pool cache, filled at Start, must list the new resource with its
			// EUID and name.
			System.Data.DataSet dsPool = AddinTestHost.Field<System.Data.DataSet>(moComponent, "moDSResourcePoolCache");
			Assert.Contains(dsPool.Tables[0].Rows.Cast<System.Data.DataRow>(), r => (int)r["EUID"] == intEUID && (string)r["Name"] == strName);
			Topic oProject = MakeProjectMap("Pool");
			moApp.SelectTopic(oProject.AllSubTopics.Cast<Topic>().First());
			// The task pane works on this very DataSet instance.
			Assert.Same(dsPool, AddinTestHost.Field<TaskPropertiesForm>(moComponent, "moFrmTaskProperties").Presenter.ResourcePool);
		}

		[Fact]
		public void ImportBuildsTheChosenServerProjectIntoTheMap()
		{
			Start();
			string strName = "Import " + Guid.NewGuid().ToString("N");
			int intID = SaveToServer(MakeProjectMap(strName));
			moApp.NewDocument("Imported");
			moApp.SelectTopic(moApp.ActiveDocument.CentralTopic);

			using (MessageBoxCloser oBoxes = new MessageBoxCloser()) {
				Assert.True(moApp.InvokeCommand("CmdImportServerProject"));
				// a second click while the import runs is refused and leaves the running job as it is
				WaitForForm<ProjectServerImportForm>();
				Thread oRunning = AddinTestHost.Field<Thread>(moComponent, "thImportServerProject");
				// A second invoke still returns true, but the running thread is not replaced. Its
				// refusal message is the only message shown.
				Assert.True(moApp.InvokeCommand("CmdImportServerProject"));
				Assert.Same(oRunning, AddinTestHost.Field<Thread>(moComponent, "thImportServerProject"));
				ChooseInImportForm(intID);
				WaitWhile("mbolImportServerProjectThreadIsRunning");
				Assert.Equal(string.Format(AddinTestHost.Res("RES_ERR_ImportServerProjectThreadIsRunning"), ""), oBoxes.Messages.Single());
			}

			Topic oProject = moApp.ActiveDocument.CentralTopic.AllSubTopics.Cast<Topic>().Single();
			// The imported topic is a server project bound to the chosen id. Its text starts with
			// the saved name, and it carries the add-in's project business type.
			Assert.Equal("SERVER", moData.GetAttribute(oProject, "PROJECTTYPE"));
			Assert.Equal(intID, moData.GetProjectID(oProject));
			Assert.StartsWith(strName, oProject.Text);
			Assert.Equal("http://schemas.vendor.example/MindManager/PSLinker/2003/Project", oProject.BusinessTopic.BusinessTypeUri);
			Topic[] aTasks = oProject.AllSubTopics.Cast<Topic>().ToArray();
			Assert.Equal(new[] { "A", "B" }, aTasks.Select(t => t.Text));
			// A's only relationship points to B and carries the end-begin label.
			MapRelationship oLink = aTasks[0].AllRelationships.Cast<MapRelationship>().Single();
			Assert.Same(aTasks[1], oLink.To);
			Assert.Equal(AddinTestHost.Res("RES_LINKTYPE_ENDBEGIN"), oLink.Label);
		}

		[Fact]
		public void NamesWithAnAmpersandOrAngleBracketsSaveToTheServerAndImportBackUnchanged()
		{
			Start();
			string strName = "R&D <" + Guid.NewGuid().ToString("N") + ">";
			Topic oProject = MakeProjectMap(strName);
			AddinTestHost.AddTask(moApp, oProject, "C & <D>");
			int intID = SaveToServer(oProject);
			// The ampersand and angle brackets reach the database unchanged, in both the project
			// name and the task name.
			Assert.Equal(strName + ".Published", Sql("SELECT proj_name FROM msp_projects WHERE proj_id = @p0", intID));
			// count(*) returns a bigint, hence 1L.
			Assert.Equal(1L, Sql("SELECT count(*) FROM msp_tasks WHERE proj_id = @p0 AND task_name = 'C & <D>'", intID));

			ImportIntoNewMap("Imported", intID);
			Topic oImported = moApp.ActiveDocument.CentralTopic.AllSubTopics.Cast<Topic>().Single();
			Assert.StartsWith(strName, oImported.Text);
			Assert.Equal(new[] { "A", "B", "C & <D>" }, oImported.AllSubTopics.Cast<Topic>().Select(t => t.Text));
		}

		[Fact]
		public void ImportFromTheProjectListMapPartRefusesAProjectCheckedOutBySomeoneElse()
		{
			Start();
			int intID = SaveToServer(MakeProjectMap("Checked out " + Guid.NewGuid().ToString("N")));
			string strOther = "Other " + Guid.NewGuid().ToString("N");
			// Inserts another web resource and, in the same statement, marks the project as
			// checked out by it.
			Sql("WITH o AS (INSERT INTO msp_web_resources (res_name, wres_guid) VALUES (@p0, @p1) RETURNING wres_id) "
				+ "UPDATE msp_projects SET proj_checkedout = 1, proj_checkoutby = (SELECT wres_id FROM o) WHERE proj_id = @p2", strOther, Guid.NewGuid(), intID);
			moApp.NewDocument("Refused");

			using (MessageBoxCloser oBoxes = new MessageBoxCloser()) {
				// Inserting the project-list map part on the central topic opens the import form.
				moApp.InsertMapPart(AddinTestHost.Res("RES_SMP_PROJECTLISTNAME"), moApp.ActiveDocument.CentralTopic);
				ChooseInImportForm(intID);
				WaitWhile("mbolImportServerProjectThreadIsRunning");
				// The import refuses with a message naming the other user, and the map gets no
				// topic.
				Assert.Equal(string.Format(AddinTestHost.Res("RES_ERR_IMPORTPROJECT_PROJECTISCHECKEDOUT"), strOther), oBoxes.Messages.Single());
			}
			Assert.Equal(0, moApp.ActiveDocument.CentralTopic.AllSubTopics.Count);
		}

		[Fact]
		public void SaveAsksFirstWhenTheServerProjectChangedSinceTheMapsLastUpdate()
		{
			Start();
			string strName = "Changed " + Guid.NewGuid().ToString("N");
			Topic oProject = MakeProjectMap(strName);
			int intID = SaveToServer(oProject);
			using (MessageBoxCloser oBoxes = new MessageBoxCloser(DialogResult.Yes)) {
				SaveToServer(oProject);
				Assert.Empty(oBoxes.Messages);

				// Moving the last-saved time an hour ahead makes the server project look changed
				// since the map's update, and the task rename changes its content too.
				Sql("UPDATE msp_projects SET proj_last_saved = now() + interval '1 hour' WHERE proj_id = @p0", intID);
				Sql("UPDATE msp_tasks SET task_name = 'server' WHERE proj_id = @p0", intID);
				SaveToServer(oProject);
				string strQuestion = AddinTestHost.Res("RES_INFO_PROJECTFILECHANGED");
				// Exactly one message, beginning with the project name.
				Assert.StartsWith(strName, oBoxes.Messages.Single());
				// The question's fixed words, from its fourth character up to the {1} placeholder,
				// must appear in the message.
				Assert.Contains(strQuestion.Substring(3, strQuestion.IndexOf("{1}") - 3), oBoxes.Messages[0]);
			}
			// After the save, every server task still has the name set by SQL.
			Assert.All(new Prj2003PDSManager().ExecuteGetProjectRequest(intID).Tasks.Cast<Task>(), t => Assert.Equal("server", t.Name));
		}

		[Fact]
		public void SyncRebuildsTheProjectTopicFromTheServer()
		{
			Start();
			Topic oProject = MakeProjectMap("Sync " + Guid.NewGuid().ToString("N"));
			int intID = SaveToServer(oProject);
			// The map loses B and the server renames A, so the sync has to take both changes from
			// the server.
			oProject.AllSubTopics.Cast<Topic>().Last().Delete();
			Sql("UPDATE msp_tasks SET task_name = 'A2' WHERE proj_id = @p0 AND task_name = 'A'", intID);

			moApp.SelectTopic(oProject);
			using (MessageBoxCloser oBoxes = new MessageBoxCloser()) {
				Assert.True(moApp.InvokeCommand("CmdSyncProject"));
				WaitWhile("mbolSyncProjectThreadIsRunning");
				Assert.Empty(oBoxes.Messages);
			}
			// The same project topic remains as the only topic under the central topic. It is
			// rebuilt with A2 and B and keeps its id.
			Assert.Same(oProject, moApp.ActiveDocument.CentralTopic.AllSubTopics.Cast<Topic>().Single());
			Assert.Equal(new[] { "A2", "B" }, oProject.AllSubTopics.Cast<Topic>().Select(t => t.Text));
			Assert.Equal(intID, moData.GetProjectID(oProject));
		}

		[Fact]
		public void CheckOutAndCheckInChangeTheServerStateAndANeverSavedProjectGetsItsMessage()
		{
			Start();
			Topic oProject = MakeProjectMap("Checkout " + Guid.NewGuid().ToString("N"));
			int intID = SaveToServer(oProject);
			// A separate plan manager reads the server's checkout state.
			ProjectPlanManager oPlans = new ProjectPlanManager();
			using (MessageBoxCloser oBoxes = new MessageBoxCloser()) {
				moApp.SelectTopic(oProject);
				Assert.True(moApp.InvokeCommand("CmdCheckoutProject"));
				Assert.True(oPlans.GetProjectStatus(intID).ProjectCheckedout);
				Assert.True(moApp.InvokeCommand("CmdCheckinProject"));
				Assert.False(oPlans.GetProjectStatus(intID).ProjectCheckedout);
				// Each command reports its success, in that order.
				Assert.Equal(new[] { AddinTestHost.Res("RES_INFO_PROJECT_CHECKEDOUT"), AddinTestHost.Res("RES_INFO_PROJECT_CHECKEDIN") }, oBoxes.Messages);

				oBoxes.Messages.Clear();
				moApp.SelectTopic(moApp.ActiveDocument.CentralTopic);
				// A new server project that was never saved to the server.
				Assert.True(moApp.InvokeCommand("CmdAddServerProject"));
				moApp.SelectTopic(moApp.ActiveDocument.CentralTopic.AllSubTopics.Cast<Topic>().Last());
				// Saving the pane writes the new topic's project data, yet both commands report
				// that no project id was found.
				AddinTestHost.Field<ProjectPropertiesForm>(moComponent, "moFrmProjectProperties").Presenter.Save();
				Assert.True(moApp.InvokeCommand("CmdCheckoutProject"));
				Assert.True(moApp.InvokeCommand("CmdCheckinProject"));
				Assert.Equal(new[] { AddinTestHost.Res("RES_ERR_NOPROJECTIDFOUND"), AddinTestHost.Res("RES_ERR_NOPROJECTIDFOUND") }, oBoxes.Messages);
			}
		}

		[Fact]
		public void MultiProjectViewShowsTheChosenProjectsWithTheirStopLightsAndUpdateRefreshesThem()
		{
			Start();
			int[] aIDs = { SaveToServer(MakeProjectMap("View1 " + Guid.NewGuid().ToString("N"))), SaveToServer(MakeProjectMap("View2 " + Guid.NewGuid().ToString("N"))) };
			// The first project's tasks are set to 50 percent done, with a baseline of half the
			// task duration.
			Sql("UPDATE msp_tasks SET task_pct_comp = 50, task_base_dur = round(task_dur / 2) WHERE proj_id = @p0", aIDs[0]);
			moApp.NewDocument("Overview");
			moApp.SelectTopic(moApp.ActiveDocument.CentralTopic);

			using (MessageBoxCloser oBoxes = new MessageBoxCloser()) {
				Assert.True(moApp.InvokeCommand("CmdCreateMultiProjectView"));
				ProjectServerMultiProjectImportForm oForm = WaitForForm<ProjectServerMultiProjectImportForm>();
				OnForm(oForm, delegate {
					// On the form's thread, only the two saved projects are ticked in the form's
					// list.
					foreach (System.Data.DataRow oRow in oForm.ProjectList.Tables[0].Rows)
						oRow["IsSelected"] = aIDs.Contains(Convert.ToInt32(oRow["ProjectID"]));
				});
				Press(oForm, "butOpen");
				WaitWhile("mbolCreateMultiProjectViewThreadIsRunning");
				// Any messages are joined into the failure text.
				Assert.True(oBoxes.Messages.Count == 0, string.Join("|", oBoxes.Messages));
			}

			MapTopic[] aViews = moApp.ActiveDocument.CentralTopic.AllSubTopics.Cast<MapTopic>().ToArray();
			Assert.Equal(2, aViews.Length);
			// Both view topics are view-only.
			Assert.All(aViews, t => Assert.Equal("VIEWONLY", moData.GetAttribute(t, "VIEWTYPE")));
			MapTopic oView = aViews.Single(t => moData.GetProjectID(t) == aIDs[0]);
			Assert.Equal(50, oView.Task.Complete);
			// The topic carries exactly one icon, the red duration image, and links to the
			// server's project report.
			Assert.EndsWith(AddinTestHost.Res("RES_IMG_DURATION_RED"), oView.AllIcons.Cast<TopicIcon>().Single().FileName);
			Assert.Contains("Views/ProjectReport.asp?_projectID=", oView.HyperlinkAddress);

			// After the server sets 100 percent, the update command refreshes the same topic.
			Sql("UPDATE msp_tasks SET task_pct_comp = 100 WHERE proj_id = @p0", aIDs[0]);
			moApp.SelectTopic(moApp.ActiveDocument.CentralTopic);
			Assert.True(moApp.InvokeCommand("CmdUpdateMultiProjectView"));
			WaitWhile("mbolUpdateMultiProjectViewThreadIsRunning");
			Assert.Equal(100, oView.Task.Complete);
		}

		[Fact]
		public void TaskPaneShowsTheResourcePoolsAvailabilityOneColumnADay()
		{
			string strName = "Busy " + Guid.NewGuid().ToString("N");
			int intEUID = AddPoolResource(strName);
			Start();
			Topic oProject = MakeProjectMap("Availability " + Guid.NewGuid().ToString("N"));
			Topic oTaskA = oProject.AllSubTopics.Cast<Topic>().First();
			TaskAdapter oTask = new TaskAdapter();
			moData.GetTaskData(oTaskA, ref oTask);
			// An assignment built by hand: AssnUID -1, the new resource, one unit, a Work of 8 ×
			// 60 × 1000 = 480000, running nine hours from the task start.
			Assignment oAssignment = oTask.CreateAssignment();
			oAssignment.AssnUID = -1;
			oAssignment.ResourceEUID = intEUID;
			oAssignment.Units = 1;
			oAssignment.Work = 8 * 60 * 1000;
			oAssignment.StartDate = oTask.StartDate;
			oAssignment.FinishDate = oTask.StartDate.AddHours(9);
			oTask.AddAssignment(oAssignment);
			moData.SetTaskData(oTaskA, oTask);
			SaveToServer(oProject);

			moApp.SelectTopic(oTaskA);
			TaskPropertiesForm oPane = AddinTestHost.Field<TaskPropertiesForm>(moComponent, "moFrmTaskProperties");
			oPane.Presenter.ResourcePool.Tables[0].Select("EUID = " + intEUID)[0]["IsSelected"] = true;
			System.Data.DataSet dsShown = null;
			int intColumns = 0;
			// The timer starts before the click handler is called, and its ticks run on this
			// thread. Once the availability form is open, a tick copies the form's data set and
			// grid column count and then closes the form.
			using (System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer()) {
				oTimer.Interval = 100;
				oTimer.Tick += delegate {
					AvaibilityForm oForm = Application.OpenForms.OfType<AvaibilityForm>().FirstOrDefault();
					if (oForm == null) return;
					dsShown = AddinTestHost.Field<System.Data.DataSet>(oForm, "dsAvailability");
					intColumns = AddinTestHost.Field<DataGrid>(oForm, "dgAvailabilityOverview").TableStyles[0].GridColumnStyles.Count;
					oForm.Close();
				};
				oTimer.Start();
				typeof(TaskPropertiesForm).GetMethod("butResourcePoolAvailability_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oPane, new object[] { null, EventArgs.Empty });
			}

			System.Data.DataTable oTable = dsShown.Tables[0];
			// The grid has one column style for each data column.
			Assert.Equal(oTable.Columns.Count, intColumns);
			System.Data.DataRow oRow = oTable.Rows.Cast<System.Data.DataRow>().Single();
			Assert.Equal(strName, oRow["ResName"]);
			// The table has one row, for the new resource, and its start-day column is empty.
			Assert.Equal("", oRow[oTask.StartDate.ToString("ddMMyyyy")]);
		}

		[Fact]
		public void OpeningAMapMarksAndListsTheServerProjectsChangedSinceItsLastUpdate()
		{
			Start();
			string strName = "Opened " + Guid.NewGuid().ToString("N");
			Topic oProject = MakeProjectMap(strName);
			int intID = SaveToServer(oProject);
			SaveToServer(MakeProjectMap("Unchanged " + Guid.NewGuid().ToString("N")));
			// The map with both projects is saved to a temp file; only after that is the first
			// project moved ahead on the server.
			string strFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pslinker-open-" + Guid.NewGuid().ToString("N") + ".mmap");
			((MapDocument)moApp.ActiveDocument).SaveAs(strFile);
			Sql("UPDATE msp_projects SET proj_last_saved = now() + interval '1 hour' WHERE proj_id = @p0", intID);

			using (MessageBoxCloser oBoxes = new MessageBoxCloser()) {
				// Opening the file shows a single message. It starts with the update header and
				// has exactly one line starting with the first project's name.
				MapDocument oOpened = moApp.OpenDocument(strFile);
				string strList = oBoxes.Messages.Single();
				Assert.StartsWith(AddinTestHost.Res("RES_LABEL_UPDATECHECKHEADER"), strList);
				Assert.Single(strList.Split('\n'), l => l.StartsWith(strName));
				MapTopic[] aProjects = oOpened.CentralTopic.AllSubTopics.Cast<MapTopic>().ToArray();
				// The changed project gets a boundary whose red component is 255; the unchanged
				// project does not.
				Assert.Equal(new[] { true, false }, aProjects.Select(t => t.HasBoundary && ((MapColor)t.Boundary.FillColor).Red == 255));
			}
		}

		[Fact]
		public void OptionsPaneTestsTheServerAndReportsAWrongUrl()
		{
			Start();
			// The same options form, taken once as its URL box and once as the form whose private
			// handler is called.
			TextBox txtUrl = AddinTestHost.Field<Options01Form>(moComponent, "moFrmOptions01").txtProjectServerURL;
			Form oOptions = AddinTestHost.Field<Options01Form>(moComponent, "moFrmOptions01");
			using (MessageBoxCloser oBoxes = new MessageBoxCloser()) {
				// The delegate runs while the options dialog is shown. It tests the configured
				// URL, then a URL on port 1 of the local host, and puts the original URL back.
				moApp.ShowOptionsDialog(delegate {
					string strUrl = txtUrl.Text;
					typeof(Options01Form).GetMethod("butTestConnection_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oOptions, new object[] { null, EventArgs.Empty });
					txtUrl.Text = "http://127.0.0.1:1/projectserver/";
					typeof(Options01Form).GetMethod("butTestConnection_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oOptions, new object[] { null, EventArgs.Empty });
					txtUrl.Text = strUrl;
				});
				// The first test succeeds; the second message starts with the failure text
				// followed by a line break.
				Assert.Equal(AddinTestHost.Res("RES_ERR_ExecuteIsProjectserverAlive_SUCCESS"), oBoxes.Messages[0]);
				Assert.StartsWith(AddinTestHost.Res("RES_ERR_ExecuteIsProjectserverAlive_FAILURE") + "\n", oBoxes.Messages[1]);
			}
		}
	}
}
