// The add-in's jobs on the map, driven as MindManager (the stand-in) drives them: follow the
// selection, set up new topics, the project and task panes, template, display toggles, map parts,
// help and progress.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using EVRINO.PSLinker2003.ProjectDataModel;
using EVRINO.PSLinkerAddIn;
using EVRINO.PSLinkerAddIn.Adapter;
using EVRINO.PSLinkerAddIn.Components;
using EVRINO.PSLinkerAddIn.UI;
using EVRINO.PSLinkerAddIn.Views;
using MindManager.StandIn;
using Xunit;
using Topic = MindManager.Topic;

namespace PSLinker.Tests
{
	/// <summary>
	/// Each test gets a new instance, so the application, the data reader and the component start
	/// fresh. xUnit keeps this class in the "AddinRegistry" collection, so it does not run in
	/// parallel with other classes in that collection. The tests act only through the host: they
	/// select topics, invoke commands and press pane buttons, then read back what the add-in wrote
	/// into the topics.
	/// </summary>
	[Collection("AddinRegistry")]
	public class AddinMapJobsTests : IDisposable
	{
		/// <summary>
		/// The commands that every project topic offers, whether editable or view-only. The
		/// editable project menu adds its own commands to these, and a view-only project shows just
		/// these five.
		/// </summary>
		private static readonly string[] DATA_COMMANDS = { "CmdFlagDataContainerVisible", "CmdFlagDataContainerNotVisible", "CmdFlagDataContainerPropViewModeAll", "CmdFlagDataContainerPropViewModeBasic", "CmdOnlineHelp" };
		/// <summary>
		/// The host the component connects to; selection, commands, menus and pasting all go
		/// through it.
		/// </summary>
		private readonly StandInApplication moApp = new StandInApplication();
		/// <summary>
		/// Reads and writes the add-in's data on topics without going through the component. The
		/// tests use it to check what the add-in stored and to plant data the add-in must then
		/// react to.
		/// </summary>
		private readonly MMCustomDataManager moData = new MMCustomDataManager();
		/// <summary>
		/// Null until Connect runs, which is why Dispose checks it.
		/// </summary>
		private PSLinkerComponent moComponent;

		#region The user's steps
		/// <summary>Connects the add-in, working locally unless oChange says otherwise.</summary>
		private void Connect(Action<XmlDocument> oChange = null)
		{
			// The callback sets WorkLocal to "1" before the caller's change runs, so oChange comes
			// last and may override any node, WorkLocal included.
			AddinTestHost.UseConfiguration(x => { x.SelectSingleNode("//WorkLocal").InnerText = "1"; if (oChange != null) oChange(x); });
			moComponent = AddinTestHost.CreateComponent();
			moComponent.Connect(moApp);
		}

		public void Dispose()
		{
			// Only a test that connected leaves a component to disconnect.
			if (moComponent != null) moComponent.Disconnect();
		}

		/// <summary>The user selects the topic and invokes the command; the topic's last sub-topic.</summary>
		private Topic Invoke(string strCommand, Topic oSelected)
		{
			// Commands act on the current selection, so the topic is selected first. The assert
			// fails the test if the host reports the command as not handled.
			moApp.SelectTopic(oSelected);
			Assert.True(moApp.InvokeCommand(strCommand));
			Topic oLast = null;
			// Walks all sub-topics and keeps the last one, which is the topic a command just
			// appended; the result is null when the topic has no sub-topics.
			foreach (Topic oTopic in oSelected.AllSubTopics) oLast = oTopic;
			return oLast;
		}

		/// <summary>
		/// Read on every use, so it follows whichever map is active at that moment.
		/// </summary>
		private Topic Central { get { return moApp.ActiveDocument.CentralTopic; } }
		/// <summary>
		/// Both panes are private fields of the component, read anew on each access.
		/// </summary>
		private ProjectPropertiesForm ProjectPane { get { return AddinTestHost.Field<ProjectPropertiesForm>(moComponent, "moFrmProjectProperties"); } }
		private TaskPropertiesForm TaskPane { get { return AddinTestHost.Field<TaskPropertiesForm>(moComponent, "moFrmTaskProperties"); } }
		/// <summary>
		/// Looks up the button field by name, public or not, and clicks it, which runs the form's
		/// own click handler. A wrong name fails with an exception.
		/// </summary>
		private void Click(Form oForm, string strButton) { ((Button)oForm.GetType().GetField(strButton, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(oForm)).PerformClick(); }

		/// <summary>
		/// Each call fills a new object from the topic's stored data, so it shows the state after
		/// the add-in's latest write.
		/// </summary>
		private Project ProjectOf(Topic oTopic)
		{
			Project oProject = new Project();
			moData.GetProjectData(oTopic, ref oProject);
			return oProject;
		}

		private TaskAdapter TaskOf(Topic oTopic)
		{
			TaskAdapter oTask = new TaskAdapter();
			moData.GetTaskData(oTopic, ref oTask);
			return oTask;
		}

		/// <summary>
		/// Sorted sets make menu comparisons ignore order and duplicates. The first overload builds
		/// the expected set; the second reads the host's current context menu.
		/// </summary>
		private SortedSet<string> Menu(params string[] astrCommands) { return new SortedSet<string>(astrCommands); }
		private SortedSet<string> Menu() { return new SortedSet<string>(moApp.GetContextMenu()); }
		#endregion

		[Fact]
		public void SelectionSetsTheMenuOfEachKindOfTopicAndShowsItsPane()
		{
			Connect();
			// The central topic gets the new project as its last sub-topic, so Invoke returns that
			// project.
			Topic oProject = Invoke("CmdAddLocalProject", Central);
			// The host's first task pane; its window handle shows which of the two forms it
			// currently hosts.
			AppTaskPane oPane = ((AppTaskPanes)moApp.TaskPanes).Items[0];

			moApp.SelectTopic(oProject);
			SortedSet<string> oProjectMenu = Menu(DATA_COMMANDS);
			// An editable local project adds sync, local save, check-in, check-out, add-task and
			// the layout toggle to the shared data commands.
			oProjectMenu.UnionWith(new[] { "CmdSyncProject", "CmdSaveLocalProject", "CmdCheckinProject", "CmdCheckoutProject", "CmdAddTask", "CmdFlagAutoLayoutRefreshOption" });
			Assert.Equal(oProjectMenu, Menu());
			// Handles are compared, so the pane must actually be showing the project form, not
			// just have it open.
			Assert.Equal((int)ProjectPane.Handle, oPane.hWnd);
			Assert.True(ProjectPane.Visible);
			Assert.Equal(AddinTestHost.Res("RES_DEFAULTS_PROJECTNAME"), ProjectPane.txtProjectName.Text);

			Topic oTask = Invoke("CmdAddTask", oProject);
			// A task topic offers only adding a sub-task and help.
			Assert.Equal(Menu("CmdAddTask", "CmdOnlineHelp"), Menu());
			Assert.Equal((int)TaskPane.Handle, oPane.hWnd);
			Assert.Equal(AddinTestHost.Res("RES_DEFAULTS_TASKNAME"), TaskPane.txtTaskName.Text);

			// a view-only project shows its data and nothing to edit, its tasks nothing to add
			moData.SetAttribute(oProject, "VIEWTYPE", "VIEWONLY");
			// The attribute was written outside the add-in, so the project is selected again to
			// make the add-in rebuild its menu and pane from it.
			moApp.SelectTopic(oProject);
			Assert.Equal(Menu(DATA_COMMANDS), Menu());
			Assert.False(ProjectPane.Visible || TaskPane.Visible);
			moApp.SelectTopic(oTask);
			Assert.Equal(Menu("CmdOnlineHelp"), Menu());

			moApp.SelectTopic(Central);
			// The central topic offers the map-level commands: template save, import, new local
			// project, the layout toggle and help.
			Assert.Equal(Menu("CmdSaveMapTemplate", "CmdImportLocalProject", "CmdAddLocalProject", "CmdFlagAutoLayoutRefreshOption", "CmdOnlineHelp"), Menu());
		}

		[Fact]
		public void NewProjectAndTaskTopicsGetTheirDefaultsAndPastedOnesKeepTheirData()
		{
			Connect();
			// working with the server from now on: its commands show
			AddinTestHost.UseConfiguration(null);
			// The configuration is written again without the WorkLocal override, after which the
			// server project command is accepted.
			Topic oServer = Invoke("CmdAddServerProject", Central);
			Topic oLocal = Invoke("CmdAddLocalProject", Central);

			Assert.Equal("SERVER", moData.GetAttribute(oServer, "PROJECTTYPE"));
			Assert.Equal("LOCAL", moData.GetAttribute(oLocal, "PROJECTTYPE"));
			foreach (Topic oProject in new[] { oServer, oLocal }) {
				// Both project kinds share the map-part id and the default name, both on the topic
				// and in the stored project.
				Assert.Equal("ProjectSMP", moData.GetTopicSMPId(oProject));
				Assert.Equal(AddinTestHost.Res("RES_DEFAULTS_PROJECTNAME"), oProject.Text);
				Assert.Equal(AddinTestHost.Res("RES_DEFAULTS_PROJECTNAME"), ProjectOf(oProject).ProjectName);
				// Only the date part of the start is compared with today.
				Assert.Equal(DateTime.Today, ProjectOf(oProject).StartDate.Date);
			}
			// Each new project topic gets its own PSLinker GUID.
			Assert.NotEqual(moData.GetPSLinkerGUID(oServer), moData.GetPSLinkerGUID(oLocal));
			moApp.SelectTopic(oServer);
			Assert.Contains("CmdSaveServerProject", Menu());
			Assert.Contains("CmdRecalcProject", Menu());

			Topic oTask = Invoke("CmdAddTask", oServer);
			// Adding a task also moves the selection to the new task.
			Assert.Same(oTask, moApp.ActiveDocument.Selection.PrimaryTopic);
			TaskAdapter oDefaultTask = TaskOf(oTask);
			Assert.Equal(AddinTestHost.Res("RES_DEFAULTS_TASKNAME"), oTask.Text);
			Assert.Equal(AddinTestHost.Res("RES_DEFAULTS_TASKNAME"), oDefaultTask.Name);
			// A new task lasts one unit in the days format.
			Assert.Equal(1m, oDefaultTask.DurationUI);
			Assert.Equal(Project2003Rules.MM_UIDURFMT_UNIT_DAYS, oDefaultTask.DurationFormatUI);
			// The task data carries the same GUID as its topic.
			Assert.Equal(moData.GetPSLinkerGUID(oTask), oDefaultTask.PSLinkerGUID);

			// pasted: "already exists" keeps all; a new copy of a project starts anew, of a task loses its server ids
			Project oNamed = ProjectOf(oLocal);
			oNamed.ProjectName = "Apollo";
			moData.SetProjectData(oLocal, oNamed);
			Assert.Equal("Apollo", ProjectOf(moApp.PasteTopic(Central, oLocal, true)).ProjectName);
			Assert.Equal(AddinTestHost.Res("RES_DEFAULTS_PROJECTNAME"), ProjectOf(moApp.PasteTopic(Central, oLocal)).ProjectName);
			// A name and a TaskID of 7 are stored so the two kinds of paste can be told apart. The
			// flagged paste keeps 7; the plain paste keeps the name but resets the id to -1.
			oDefaultTask.Name = "Dig";
			oDefaultTask.TaskID = 7;
			moData.SetTaskData(oTask, oDefaultTask);
			Assert.Equal(7, TaskOf(moApp.PasteTopic(oServer, oTask, true)).TaskID);
			TaskAdapter oPastedTask = TaskOf(moApp.PasteTopic(oServer, oTask));
			Assert.Equal("Dig", oPastedTask.Name);
			Assert.Equal(-1, oPastedTask.TaskID);
		}

		[Fact]
		public void AddTaskSelectsTheNewTaskInTheActiveMapAfterAnotherMapWasUsed()
		{
			Connect();
			// The cast exposes Activate, used below to switch back to this map.
			MapDocument oFirst = (MapDocument)moApp.ActiveDocument;
			Topic oProject = Invoke("CmdAddLocalProject", oFirst.CentralTopic);
			moApp.SelectTopic(oProject);
			// A second map becomes active, and its own project is selected there.
			MapDocument oSecond = moApp.NewDocument("Second");
			moApp.SelectTopic(Invoke("CmdAddLocalProject", oSecond.CentralTopic));
			// Back in the first map, whose selection is still its project; nothing is selected
			// again before the command runs.
			oFirst.Activate();

			// Invoked directly rather than through Invoke, so the command has to find its target
			// in the active map's own selection.
			Assert.True(moApp.InvokeCommand("CmdAddTask"));
			Topic oTask = oFirst.Selection.PrimaryTopic;
			// The new task lands under the first map's project and is selected there, and the pane
			// shows the default task name.
			Assert.Same(oProject, oTask.ParentTopic);
			Assert.Equal(AddinTestHost.Res("RES_DEFAULTS_TASKNAME"), TaskPane.txtTaskName.Text);
		}

		[Fact]
		public void ProjectPaneOkWritesTheProjectToItsTopicAndRefusesAnEmptyOrOverlongName()
		{
			Connect();
			Topic oProject = Invoke("CmdAddLocalProject", Central);
			moApp.SelectTopic(oProject);
			ProjectPane.txtProjectName.Text = "Apollo";
			// The start date goes through the presenter's view interface, while the name goes
			// through the text box.
			ProjectPane.Presenter.View.StartDate = new DateTime(2024, 3, 4);
			// A new, unticked row in the first local-resources table; it is the one resource the
			// OK button should save.
			DataRow oResource = ProjectPane.LocalResources.Tables[0].NewRow();
			oResource["IsSelected"] = false;
			oResource["Name"] = "Ann";
			ProjectPane.LocalResources.Tables[0].Rows.Add(oResource);
			Click(ProjectPane, "butOK");

			Project oSaved = ProjectOf(oProject);
			Assert.Equal("Apollo", oProject.Text);
			Assert.Equal("Apollo", oSaved.ProjectName);
			Assert.Equal(new DateTime(2024, 3, 4), oSaved.StartDate.Date);
			// Together with the count on the next line, this shows the saved project holds exactly
			// one resource, carrying the row's name.
			foreach (Resource oSavedResource in oSaved.Resources) Assert.Equal("Ann", oSavedResource.Name);
			Assert.Equal(1, oSaved.Resources.Count);
			// The name is also copied into the topic's data container as the custom property
			// "projectname".
			Assert.Equal("Apollo", ((TopicCustomProperties)oProject.DataContainer.CustomProperties).GetCustomPropertyValue("projectname"));

			using (MessageBoxCloser oCloser = new MessageBoxCloser()) {
				// Both an empty name and a 251-character name are refused. Each refusal shows a
				// message formatted with the rejected name, and the check reads the latest message
				// collected.
				foreach (string strName in new[] { "", new string('x', 251) }) {
					ProjectPane.txtProjectName.Text = strName;
					Click(ProjectPane, "butOK");
					Assert.Equal(string.Format(AddinTestHost.Res("RES_ERR_UI_INVALIDPROJECTNAME"), strName), oCloser.Messages[oCloser.Messages.Count - 1]);
				}
			}
			// After both refusals, the stored name is still the one saved first.
			Assert.Equal("Apollo", ProjectOf(oProject).ProjectName);
		}

		[Fact]
		public void TaskPaneOkWritesTheTaskWithItsPredecessorAndItsAssignmentsFromThePool()
		{
			Connect();
			Topic oProject = Invoke("CmdAddLocalProject", Central);
			Project oWithPool = ProjectOf(oProject);
			// A pool resource whose EUID of 5 differs from its UID and ID of 1, so the later
			// assertion shows that an assignment takes the EUID.
			oWithPool.Resources.Add("R1", new Resource { Name = "Ann", UID = 1, EUID = 5, ID = 1, PSLinkerGUID = "R1" });
			moData.SetProjectData(oProject, oWithPool);
			Topic oFirst = Invoke("CmdAddTask", oProject);
			// After this call the second task is selected, so the task pane edits it.
			Topic oSecond = Invoke("CmdAddTask", oProject);

			ITaskPropertiesView oView = TaskPane.Presenter.View;
			oView.TaskName = "Pour";
			oView.StartDate = new DateTime(2024, 5, 6);
			oView.DurationUI = 3;
			oView.DurationUIFormat = Project2003Rules.MM_UIDURFMT_UNIT_WEEKS;
			// The first task's row in the map-task table, found by its topic GUID; that row's ID
			// becomes the predecessor.
			DataRow oMapTask = Array.Find(TaskPane.Presenter.MapTasks.Tables[0].Select(), r => (string)r["MMTopicGUID"] == oFirst.Guid);
			// a new link whose type the user left open: finish-start
			oView.Predecessors.Tables[0].Rows.Add(null, null, oMapTask["ID"]);
			// Ticking the pool row and pressing add copies the resource into the task's
			// assignments before OK saves them.
			oView.ResourcePool.Tables[0].Rows[0]["IsSelected"] = true;
			Click(TaskPane, "butAddAssignment");
			Click(TaskPane, "butOK");

			TaskAdapter oSaved = TaskOf(oSecond);
			Assert.Equal("Pour", oSecond.Text);
			Assert.Equal("Pour", oSaved.Name);
			Assert.Equal(new DateTime(2024, 5, 6), oSaved.StartDate.Date);
			Assert.Equal(3m, oSaved.DurationUI);
			Assert.Equal(Project2003Rules.MM_UIDURFMT_UNIT_WEEKS, oSaved.DurationFormatUI);
			// Duration is stored in minutes, so three weeks is 3 times DEFAULT_MINUTES_PER_WEEK.
			Assert.Equal(3 * Project2003Rules.DEFAULT_MINUTES_PER_WEEK, oSaved.Duration);
			foreach (PredecessorLink oLink in oSaved.PredecessorLinks) {
				Assert.Equal(moData.GetPSLinkerGUID(oFirst), oLink.PredPSLinkerGUID);
				// Type 1 is the finish-start type that the open link defaulted to.
				Assert.Equal(1, oLink.Type);
			}
			foreach (Assignment oAssignment in oSaved.Assignments) Assert.Equal(5, oAssignment.ResourceEUID);
			Assert.Equal(1, oSaved.PredecessorLinks.Count);
			Assert.Equal(1, oSaved.Assignments.Count);

			// the assignment removed again
			moApp.SelectTopic(oSecond);
			// With the task selected again, its saved assignment is the first row of the
			// assignments table. Ticking it and pressing remove drops it from what OK saves.
			oView.Assignments.Tables[0].Rows[0]["IsSelected"] = true;
			Click(TaskPane, "butRemoveAssignment");
			Click(TaskPane, "butOK");
			Assert.Equal(0, TaskOf(oSecond).Assignments.Count);

			// a fractional duration keeps its fraction in minutes
			oView.DurationUI = 1.5m;
			Click(TaskPane, "butOK");
			// 1.5 weeks becomes 3 × DEFAULT_MINUTES_PER_WEEK / 2 minutes, with no rounding to
			// whole weeks.
			Assert.Equal(3 * Project2003Rules.DEFAULT_MINUTES_PER_WEEK / 2, TaskOf(oSecond).Duration);
		}

		[Fact]
		public void SummaryTaskKeepsStartAndDurationAndAPublishedTaskCannotBeEdited()
		{
			Connect();
			Topic oProject = Invoke("CmdAddLocalProject", Central);
			Topic oSummary = Invoke("CmdAddTask", oProject);
			// Giving the first task a sub-task turns it into a summary task.
			Topic oTask = Invoke("CmdAddTask", oSummary);
			// The summary task's data before the edit, used to show that start and duration
			// survive.
			TaskAdapter oBefore = TaskOf(oSummary);

			moApp.SelectTopic(oSummary);
			// For a summary task, the duration box is disabled.
			Assert.False(AddinTestHost.Field<NumericUpDown>(TaskPane, "numDuration").Enabled);
			TaskPane.Presenter.View.TaskName = "Phase";
			// Duration and start are still set on the view, yet OK keeps the old values while
			// taking the new name.
			TaskPane.Presenter.View.DurationUI = 9;
			TaskPane.Presenter.View.StartDate = new DateTime(2030, 1, 1);
			Click(TaskPane, "butOK");
			TaskAdapter oAfter = TaskOf(oSummary);
			Assert.Equal("Phase", oAfter.Name);
			Assert.Equal(oBefore.DurationUI, oAfter.DurationUI);
			Assert.Equal(oBefore.StartDate, oAfter.StartDate);

			// published, with the note its project file gave it
			TaskAdapter oPublished = TaskOf(oTask);
			oPublished.IsPublished = true;
			// The note is RTF, and the pane's rich text box must show its text.
			oPublished.TaskNote = @"{\rtf1\ansi{\*\generator Riched20 5.50.99.2009;}Check the pumps\par}";
			moData.SetTaskData(oTask, oPublished);
			moApp.SelectTopic(oTask);
			// A published task opens read-only, with the name box and OK disabled.
			Assert.False(TaskPane.txtTaskName.Enabled);
			Assert.False(TaskPane.butOK.Enabled);
			Assert.Contains("Check the pumps", AddinTestHost.Field<RichTextBox>(TaskPane, "rtbNote").Text);
		}

		[Fact]
		public void SaveMapTemplateSavesAMapWithOneNewProjectUnderItsNameOnly()
		{
			Connect();
			Invoke("CmdAddLocalProject", Central);
			// A fresh folder under the temp path for each run, used as the folder the host's file
			// dialog picks.
			moApp.FileDialogFolder = Path.Combine(Path.GetTempPath(), "pslinker-template-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(moApp.FileDialogFolder);
			// The template is saved under the project's name with the .mmat extension.
			string strTemplate = Path.Combine(moApp.FileDialogFolder, AddinTestHost.Res("RES_DEFAULTS_PROJECTNAME") + ".mmat");

			moApp.SelectTopic(Central);
			Assert.True(moApp.InvokeCommand("CmdSaveMapTemplate"));
			Assert.True(File.Exists(strTemplate));
			// The active map is now the saved template file.
			Assert.Equal(strTemplate, ((MapDocument)moApp.ActiveDocument).FullName);

			File.Delete(strTemplate);
			// With the file deleted, adding a second project makes the map unfit for a template.
			Invoke("CmdAddLocalProject", Central);
			using (MessageBoxCloser oCloser = new MessageBoxCloser()) {
				moApp.SelectTopic(Central);
				Assert.True(moApp.InvokeCommand("CmdSaveMapTemplate"));
				// The only message is the two-or-more-projects refusal, and the empty folder below
				// shows nothing was written.
				Assert.Equal(new[] { AddinTestHost.Res("RES_ERR_CheckDocumentAsTemplate_TwoOrMoreProjects") }, oCloser.Messages);
			}
			Assert.Empty(Directory.GetFiles(moApp.FileDialogFolder));
		}

		[Fact]
		public void DisplayTogglesSetTheDataContainersOfTheProjectAndTheAutoLayoutFlag()
		{
			Connect();
			Topic oProject = Invoke("CmdAddLocalProject", Central);
			Topic oTask = Invoke("CmdAddTask", oProject);
			// OK on the task pane and then on the project pane writes data for both topics before
			// the toggles run.
			Click(TaskPane, "butOK");
			moApp.SelectTopic(oProject);
			Click(ProjectPane, "butOK");
			MindManager.DataContainer[] aContainers = { oProject.DataContainer, oTask.DataContainer };

			// With the project selected, each toggle changes the containers of both the project
			// and its task.
			Assert.True(moApp.InvokeCommand("CmdFlagDataContainerVisible"));
			Assert.All(aContainers, c => Assert.True(c.Visible));
			Assert.True(moApp.InvokeCommand("CmdFlagDataContainerNotVisible"));
			Assert.All(aContainers, c => Assert.False(c.Visible));
			Assert.True(moApp.InvokeCommand("CmdFlagDataContainerPropViewModeAll"));
			Assert.All(aContainers, c => Assert.Equal(MindManager.MmCustomPropertiesViewMode.mmCustomPropertiesViewModeAll, c.CustomProperties.CustomPropertiesViewMode));
			Assert.True(moApp.InvokeCommand("CmdFlagDataContainerPropViewModeBasic"));
			Assert.All(aContainers, c => Assert.Equal(MindManager.MmCustomPropertiesViewMode.mmCustomPropertiesViewModeBasicOnly, c.CustomProperties.CustomPropertiesViewMode));

			bool bolChecked;
			moApp.SelectTopic(Central);
			// The layout toggle starts off and is on after one invoke; its caption then offers to
			// switch it off.
			moApp.GetCommandState("CmdFlagAutoLayoutRefreshOption", out bolChecked);
			Assert.False(bolChecked);
			Assert.True(moApp.InvokeCommand("CmdFlagAutoLayoutRefreshOption"));
			moApp.GetCommandState("CmdFlagAutoLayoutRefreshOption", out bolChecked);
			Assert.True(bolChecked);
			Assert.Equal(AddinTestHost.Res("RES_COMMAND_FLAGAUTOLAYOUTREFRESHOPTION_SETOFF"), moApp.FindCommand("CmdFlagAutoLayoutRefreshOption").Caption);
		}

		[Fact]
		public void MapPartsRecogniseTheirTopicsAndANewProjectListTopicMakesWayForTheImport()
		{
			Connect();
			Topic oProject = Invoke("CmdAddLocalProject", Central);
			Topic oTask = Invoke("CmdAddTask", oProject);

			// A project topic belongs to the project map part; the central topic belongs to none.
			Assert.Equal(AddinTestHost.Res("RES_SMP_PROJECTNAME"), moApp.FindMapPart(oProject).Name);
			Assert.Null(moApp.FindMapPart(Central));
			// Refreshing as a map part works on the project topic but is refused on a task.
			Assert.True(moApp.RefreshMapPartTopic(oProject));
			Assert.False(moApp.RefreshMapPartTopic(oTask));

			// Inserting the project-list part on the project is accepted, yet the project keeps
			// its single task and stays selected.
			Assert.True(moApp.InsertMapPart(AddinTestHost.Res("RES_SMP_PROJECTLISTNAME"), oProject));
			Assert.Equal(1, oProject.AllSubTopics.Count);
			Assert.Same(oProject, moApp.ActiveDocument.Selection.PrimaryTopic);
		}

		[Fact]
		public void HelpOpensTheFileOfTheConfiguredLanguageAndReportsAMissingOne()
		{
			// The folder of the add-in's assembly, with a trailing slash, is set as the install
			// path; the expected help file path starts with it.
			string strInstall = Path.GetDirectoryName(new Uri(typeof(PSLinkerComponent).Assembly.CodeBase).LocalPath) + "/";
			string strOpened = Path.GetTempFileName();
			string strViewer = Path.GetTempFileName();
			// A shell script that writes its arguments into strOpened; chmod makes it runnable.
			File.WriteAllText(strViewer, "#!/bin/sh\necho \"$@\" > " + strOpened + "\n");
			Process.Start("chmod", "+x " + strViewer).WaitForExit();
			// The help command is expected to run this viewer, named by MONO_HELP_VIEWER, with the
			// help file's path as an argument.
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", strViewer);
			Connect(x => x.SelectSingleNode("//InstallPath").InnerText = strInstall);

			Assert.True(moApp.InvokeCommand("CmdOnlineHelp"));
			// The viewer runs as its own process, so the file is polled up to 100 times at 100 ms,
			// about ten seconds, until it has content.
			for (int i = 0; i < 100 && new FileInfo(strOpened).Length == 0; i++) Thread.Sleep(100);
			// The English help file in the install folder was the one opened.
			Assert.Contains(strInstall + "pslinker2006help_en.chm", File.ReadAllText(strOpened));

			// A folder with no help file and the German culture: the command still succeeds but
			// reports the German file as missing.
			AddinTestHost.UseConfiguration(x => {
				x.SelectSingleNode("//InstallPath").InnerText = Path.GetTempPath() + "pslinker-nohelp/";
				x.SelectSingleNode("//ForceCulture").InnerText = AddinTestHost.Res("RES_OPTIONS_LANGUAGE_DE_ID");
			});
			using (MessageBoxCloser oCloser = new MessageBoxCloser()) {
				Assert.True(moApp.InvokeCommand("CmdOnlineHelp"));
				Assert.Equal(new[] { string.Format(AddinTestHost.Res("RES_ERR_HELPFILENOTFOUND"), "pslinker2006help_de.chm") }, oCloser.Messages);
			}
		}
	}
}
