// The add-in's jobs with local project files, run from where the host starts them, with
// project files of the Microsoft Project stand-in that the tests make in temp folders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using EVRINO.PSLinker2003.ProjectDataModel;
using EVRINO.PSLinkerAddIn;
using EVRINO.PSLinkerAddIn.Adapter;
using EVRINO.PSLinkerAddIn.Components;
using EVRINO.PSLinkerAddIn.Project2003ServerInterface;
using MindManager.StandIn;
using MSP = Microsoft.Office.Interop.MSProject;
using Xunit;
using Task = EVRINO.PSLinker2003.ProjectDataModel.Task;
using Topic = MindManager.Topic;

namespace PSLinker.Tests
{
	/// <summary>Answers the file dialogs shown while it lives with a file name (null: Cancel).</summary>
	internal sealed class FileDialogAnswerer : IDisposable
	{
		/// <summary>
		/// Number of file dialog windows found visible and answered. A dialog is counted once for
		/// each tick that finds it visible, so a dialog that stays open for more than one tick is
		/// counted again.
		/// </summary>
		public int Count;
		/// <summary>
		/// Apartment state of the thread that ran the last answer, taken inside the Invoke call.
		/// </summary>
		public ApartmentState Apartment;
		/// <summary>
		/// Fires every 100 ms, with the first tick after 100 ms. It stays alive until Dispose.
		/// </summary>
		private readonly System.Threading.Timer moTimer;

		/// <summary>Looks from a thread of its own and answers on the dialog's thread (as MessageBoxCloser).</summary>
		public FileDialogAnswerer(string strFileName)
		{
			// Each tick lists every open form and answers those that belong to a FileDialog. A
			// null file name presses Cancel; any other name is typed into the dialog and
			// confirmed.
			moTimer = new System.Threading.Timer(delegate {
				// Timer callbacks can overlap on pool threads when a tick takes longer than 100
				// ms. A tick that cannot take the lock returns at once, so a dialog is not
				// answered by two ticks at the same time.
				if (!Monitor.TryEnter(this)) return;
				foreach (Form oForm in MessageBoxCloser.OpenForms()) {
					// The form's runtime type is searched for a private instance field named
					// "owner". Only a form whose field holds a FileDialog is handled; every other
					// form is skipped.
					FieldInfo oOwner = oForm.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
					FileDialog oDialog = oOwner == null ? null : oOwner.GetValue(oForm) as FileDialog;
					if (oDialog == null || !oForm.Visible) continue;
					Count++;
					// Invoke runs the answer on the form's own thread and blocks until it is done,
					// so the dialog's controls are only touched on their own thread.
					oForm.Invoke((MethodInvoker)delegate {
						Apartment = Thread.CurrentThread.GetApartmentState();
						// The name is written into the dialog's private file name box before the
						// button handler runs, so the handler finds that name.
						if (strFileName != null) ((ComboBox)Private(oDialog, "fileNameComboBox")).Text = strFileName;
						// The private handler for the Open/Save or the Cancel button is called
						// through reflection, with a null sender and empty event arguments.
						typeof(FileDialog).GetMethod(strFileName != null ? "OnClickOpenSaveButton" : "OnClickCancelButton", BindingFlags.Instance | BindingFlags.NonPublic)
							.Invoke(oDialog, new object[] { null, EventArgs.Empty });
					});
				}
				// Releases the lock taken by TryEnter so the next tick can look for dialogs again.
				Monitor.Exit(this);
			}, null, 100, 100);
		}

		/// <summary>
		/// Reads a private instance field that FileDialog itself declares from the given object.
		/// The field is looked up on typeof(FileDialog), not on the object's runtime type.
		/// </summary>
		private static object Private(object oObject, string strName)
		{
			return typeof(FileDialog).GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oObject);
		}

		/// <summary>
		/// Timer.Dispose(WaitHandle) signals the event only after every callback already queued has
		/// finished. Waiting on it means no tick can answer a dialog opened after this object is
		/// gone.
		/// </summary>
		public void Dispose()
		{
			using (ManualResetEvent oDone = new ManualResetEvent(false)) {
				moTimer.Dispose(oDone);
				oDone.WaitOne();
			}
		}
	}

	/// <summary>
	/// Tests in this collection run one after another, never in parallel with each other.
	/// </summary>
	[Collection("AddinRegistry")]
	public class AddinLocalJobsTests : IDisposable
	{
		private readonly StandInApplication moApp = new StandInApplication();
		private readonly PSLinkerComponent moComponent;
		private readonly MMCustomDataManager moData = new MMCustomDataManager();
		/// <summary>
		/// A new folder name for each test instance, so project and map files never clash between
		/// tests.
		/// </summary>
		private readonly string mstrFolder = Path.Combine(Path.GetTempPath(), "pslinker-local-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// Creates the temp folder. WorkLocal is set to "1" in the configuration before the
		/// component is created and connected to the application.
		/// </summary>
		public AddinLocalJobsTests()
		{
			Directory.CreateDirectory(mstrFolder);
			AddinTestHost.UseConfiguration(x => x.SelectSingleNode("//WorkLocal").InnerText = "1");
			moComponent = AddinTestHost.CreateComponent();
			moComponent.Connect(moApp);
		}

		/// <summary>
		/// Disconnects the component from the application. The temp folder is left in place.
		/// </summary>
		public void Dispose()
		{
			moComponent.Disconnect();
		}

		/// <summary>Pumps this thread's messages until the job's busy flag is cleared.</summary>
		internal static void WaitWhile(PSLinkerComponent oComponent, string strFlag)
		{
			// Polls the private bool field named strFlag every 25 ms, at most 1200 times, which is
			// about 30 seconds. Sleeping does not pump this thread's messages.
			for (int i = 0; i < 1200 && AddinTestHost.Field<bool>(oComponent, strFlag); i++) {
				Thread.Sleep(25);
			}
			// Fails with the flag name as the message when the job is still flagged busy after the
			// wait.
			Assert.False(AddinTestHost.Field<bool>(oComponent, strFlag), strFlag);
		}

		/// <summary>A project file with tasks Design (2 days) and Build (3 days), Build after Design.</summary>
		private string MakeProjectFile(string strName)
		{
			// Missing.Value fills every optional COM parameter that is not given.
			object m = Missing.Value;
			MSP.Project oProject = new MSP.ApplicationClass().Projects.Add(m, m, m);
			oProject.Name = strName;
			// The project starts today at 08:00.
			oProject.ProjectStart = DateTime.Today.AddHours(8);
			MSP.Task oDesign = oProject.Tasks.Add("Design", m), oBuild = oProject.Tasks.Add("Build", m);
			oDesign.Duration = "2d";
			oBuild.Duration = "3d";
			// A finish-to-start link makes Design the predecessor of Build.
			oBuild.LinkPredecessors(oDesign, MSP.PjTaskLinkType.pjFinishStart, m);
			string strFile = Path.Combine(mstrFolder, strName + ".mpp");
			oProject.SaveAs(strFile, MSP.PjFileFormat.pjMPP, m, m, m, m, m, m, m, m, m, m, m, m, m);
			// The file's write time is set one hour back, so a new file does not count as changed
			// after the map was last updated. Tests move this time forward when they want a change
			// to be seen.
			File.SetLastWriteTime(strFile, DateTime.Now.AddHours(-1));
			return strFile;
		}

		/// <summary>A local project topic below the central topic with tasks A and B, B after A.</summary>
		private Topic MakeProjectMap(string strName)
		{
			return AddinTestHost.MakeProjectMap(moApp, "CmdAddLocalProject", strName);
		}

		/// <summary>Runs a command on the project topic; the file dialog gets strFileName; returns the messages shown.</summary>
		private List<string> RunOnProject(Topic oProject, string strCommand, string strFlag, string strFileName = null)
		{
			// The command works on the selected topic, so the topic is selected first.
			moApp.SelectTopic(oProject);
			using (FileDialogAnswerer oAnswerer = new FileDialogAnswerer(strFileName))
			using (MessageBoxCloser oCloser = new MessageBoxCloser()) {
				// InvokeCommand has to report that the command was handled.
				Assert.True(moApp.InvokeCommand(strCommand));
				// A null flag means the command is expected to finish before InvokeCommand
				// returns, so there is nothing to wait for.
				if (strFlag != null) WaitWhile(moComponent, strFlag);
				// With a file name exactly one dialog must have been answered; without one, none
				// must have appeared. This checks that saving to a file the map already knows
				// shows no dialog.
				Assert.Equal(strFileName == null ? 0 : 1, oAnswerer.Count);
				// a file dialog needs a single-threaded apartment
				if (strFileName != null) Assert.Equal(ApartmentState.STA, oAnswerer.Apartment);
				// Messages collected by the closer, in the order the message boxes were shown.
				return oCloser.Messages;
			}
		}

		/// <summary>
		/// Imports strFile below oParent through the file dialog and returns the new topic. It
		/// expects exactly one topic to be added, as the last child.
		/// </summary>
		private Topic ImportLocal(string strFile, Topic oParent)
		{
			moApp.SelectTopic(oParent);
			int intBefore = oParent.AllSubTopics.Count;
			using (FileDialogAnswerer oAnswerer = new FileDialogAnswerer(strFile))
			using (MessageBoxCloser oCloser = new MessageBoxCloser()) {
				Assert.True(moApp.InvokeCommand("CmdImportLocalProject"));
				WaitWhile(moComponent, "mbolImportLocalProjectThreadIsRunning");
				Assert.Equal(1, oAnswerer.Count);
				Assert.Equal(ApartmentState.STA, oAnswerer.Apartment);
			}
			Assert.Equal(intBefore + 1, oParent.AllSubTopics.Count);
			// The new topic is taken to be the last child, as the count check above allows only
			// one addition.
			return oParent.AllSubTopics.Cast<Topic>().Last();
		}

		/// <summary>
		/// The file is imported twice. The first topic's data container is shown, so the second
		/// import can be checked for leaving it alone.
		/// </summary>
		[Fact]
		public void ImportLocalProjectMakesALocalProjectTopicWithTasksLinksAndBusinessValues()
		{
			string strFile = MakeProjectFile("Alpha");
			Topic oOther = ImportLocal(strFile, moApp.ActiveDocument.CentralTopic);
			oOther.DataContainer.Visible = true;

			Topic oProject = ImportLocal(strFile, moApp.ActiveDocument.CentralTopic);

			// Both markers of a local project are checked: the topic's SMP id and the PROJECTTYPE
			// attribute.
			Assert.Equal("ProjectSMP", moData.GetTopicSMPId(oProject));
			Assert.Equal("LOCAL", moData.GetAttribute(oProject, "PROJECTTYPE"));
			Project oModel = new Project();
			moData.GetProjectData(oProject, ref oModel);
			Assert.Equal(strFile, oModel.ProjectFileName);
			// Task topics follow the file's task order.
			Assert.Equal(new[] { "Design", "Build" }, oProject.AllSubTopics.Cast<Topic>().Select(t => t.Text).ToArray());
			// Build has exactly one relationship, which comes from its finish-to-start link to
			// Design.
			Assert.Single(oProject.AllSubTopics.Cast<Topic>().Last().AllRelationships.Cast<object>());
			Assert.Equal("http://schemas.vendor.example/MindManager/PSLinker/2003/Project", oProject.BusinessTopic.BusinessTypeUri);
			Assert.Equal("http://schemas.vendor.example/MindManager/PSLinker/2003/Task", oProject.AllSubTopics.Cast<Topic>().First().BusinessTopic.BusinessTypeUri);
			// the business values of the new project only: the other project's data container stays shown
			Assert.True(oOther.DataContainer.Visible);
		}

		[Fact]
		public void SyncLocalProjectRebuildsTheTopicFromTheChangedFile()
		{
			string strFile = MakeProjectFile("Alpha");
			Topic oProject = ImportLocal(strFile, moApp.ActiveDocument.CentralTopic);
			MSP.ApplicationClass oClient = OpenInClient(strFile);
			// Tasks in the client are indexed from 1, so Tasks[1] is Design.
			oClient.ActiveProject.Tasks[1].Name = "Design 2";
			oClient.ActiveProject.Tasks.Add("Test", Missing.Value).Duration = "1w";
			oClient.FileSave();

			// Sync must finish without showing any message box.
			Assert.Empty(RunOnProject(oProject, "CmdSyncProject", "mbolSyncProjectThreadIsRunning"));

			Assert.Equal(new[] { "Design 2", "Build", "Test" }, oProject.AllSubTopics.Cast<Topic>().Select(t => t.Text).ToArray());
			Assert.Equal("LOCAL", moData.GetAttribute(oProject, "PROJECTTYPE"));
			// Syncing leaves the properties form's local resources panel visible.
			Assert.True(LocalResourcesShown());
		}

		[Fact]
		public void CheckOutAndInSetAndClearTheFilesReadOnlyFlagAndANewProjectHasNoFile()
		{
			string strFile = MakeProjectFile("Alpha");
			Topic oProject = ImportLocal(strFile, moApp.ActiveDocument.CentralTopic);

			// Checkout finishes inside InvokeCommand with exactly one info message, and it sets
			// the file's ReadOnly attribute.
			Assert.Equal(new[] { AddinTestHost.Res("RES_INFO_PROJECT_CHECKEDOUT") }, RunOnProject(oProject, "CmdCheckoutProject", null));
			Assert.True((File.GetAttributes(strFile) & FileAttributes.ReadOnly) != 0);
			// a checked out file is not saved over
			Assert.Contains(string.Format(AddinTestHost.Res("RES_ERR_ProjectFileIsLocked"), strFile), Assert.Single(RunOnProject(oProject, "CmdSaveLocalProject", "mbolSavingThreadIsRunning")));
			// Check-in shows one info message and clears the ReadOnly attribute again.
			Assert.Equal(new[] { AddinTestHost.Res("RES_INFO_PROJECT_CHECKEDIN") }, RunOnProject(oProject, "CmdCheckinProject", null));
			Assert.False((File.GetAttributes(strFile) & FileAttributes.ReadOnly) != 0);

			moApp.SelectTopic(moApp.ActiveDocument.CentralTopic);
			Assert.True(moApp.InvokeCommand("CmdAddLocalProject"));
			// A project just added with CmdAddLocalProject has no file name yet, so checkout must
			// refuse it.
			Topic oNew = moApp.ActiveDocument.CentralTopic.AllSubTopics.Cast<Topic>().Last();
			Assert.Equal(new[] { AddinTestHost.Res("RES_ERR_NOPROJECTFILENAMEFOUND") }, RunOnProject(oNew, "CmdCheckoutProject", null));
		}

		[Fact]
		public void OpeningAMapMarksAndListsTheLocalProjectsWhoseFilesChangedSinceTheLastUpdate()
		{
			// Both files are dated one hour back by MakeProjectFile.
			string strAlpha = MakeProjectFile("Alpha"), strGamma = MakeProjectFile("Gamma");
			ImportLocal(strAlpha, moApp.ActiveDocument.CentralTopic);
			ImportLocal(strGamma, moApp.ActiveDocument.CentralTopic);
			string strMap = Path.Combine(mstrFolder, "map.mmap");
			((MapDocument)moApp.ActiveDocument).SaveAs(strMap);
			// Only Alpha's write time is moved past the map's save, five minutes ahead.
			File.SetLastWriteTime(strAlpha, DateTime.Now.AddMinutes(5));

			using (MessageBoxCloser oCloser = new MessageBoxCloser()) {
				moApp.OpenDocument(strMap);
				// Opening the map shows exactly one message, and it names Alpha but not Gamma.
				Assert.Contains("Alpha", Assert.Single(oCloser.Messages));
				Assert.DoesNotContain("Gamma", oCloser.Messages[0]);
			}
			Topic[] oProjects = moApp.ActiveDocument.CentralTopic.AllSubTopics.Cast<Topic>().ToArray();
			// Alpha was imported first, so it is topic 0. Its fill is ARGB 100, 255, 51, 0, while
			// Gamma's fill is anything else.
			Assert.Equal(new byte[] { 100, 255, 51, 0 }, Fill(oProjects[0]));
			Assert.NotEqual(new byte[] { 100, 255, 51, 0 }, Fill(oProjects[1]));
		}

		[Fact]
		public void DurationsReachTheFileInTheirUnitAndComeBackWithIt()
		{
			Topic oProject = MakeProjectMap("Delta");
			Topic[] oTasks = oProject.AllSubTopics.Cast<Topic>().ToArray();
			// Sets durations of 19200 and 7200 minutes, with duration formats 11 and 9.
			SetDuration(oTasks[0], 2 * 20 * 480, 11);
			SetDuration(oTasks[1], 3 * 2400, 9);
			string strFile = Path.Combine(mstrFolder, "Delta.mpp");

			// The first save asks for a file name through the dialog, which is answered with
			// strFile.
			Assert.Empty(RunOnProject(oProject, "CmdSaveLocalProject", "mbolSavingThreadIsRunning", strFile));

			MSP.ApplicationClass oClient = OpenInClient(strFile);
			// The client must hold the same minute values for both tasks.
			Assert.Equal(new[] { 2 * 20 * 480, 3 * 2400 }, oClient.ActiveProject.Tasks.Cast<MSP.Task>().Select(t => Convert.ToInt32(t.Duration)).ToArray());
			Project oFile = new EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface.Prj2003ProfessionalManager().GetProject(strFile);
			// Reading the file back must give the same formats, so the unit survives the trip
			// through the file.
			Assert.Equal(new[] { 11, 9 }, oFile.Tasks.Cast<Task>().Select(t => t.DurationFormat).ToArray());
		}

		/// <summary>
		/// Reads the task data, changes only the duration and its format, and writes the data back,
		/// so every other field of the task stays as it was.
		/// </summary>
		private void SetDuration(Topic oTopic, int intMinutes, int intFormat)
		{
			TaskAdapter oTask = new TaskAdapter();
			moData.GetTaskData(oTopic, ref oTask);
			oTask.Duration = intMinutes;
			oTask.DurationFormat = intFormat;
			moData.SetTaskData(oTopic, oTask);
		}

		/// <summary>The project file opened in the client (the Microsoft Project stand-in).</summary>
		private static MSP.ApplicationClass OpenInClient(string strFile)
		{
			object m = Missing.Value;
			// Each call starts its own client instance. The file is opened without its resource
			// pool, and the client's ActiveProject is that file.
			MSP.ApplicationClass oClient = new MSP.ApplicationClass();
			oClient.FileOpen(strFile, m, m, m, m, m, m, m, m, m, m, MSP.PjPoolOpen.pjDoNotOpenPool, m, m, m, m);
			return oClient;
		}

		private static byte[] Fill(Topic oTopic)
		{
			byte a, r, g, b;
			// GetARGB returns alpha, red, green and blue, and the array keeps that order.
			oTopic.Boundary.FillColor.GetARGB(out a, out r, out g, out b);
			return new[] { a, r, g, b };
		}

		private bool LocalResourcesShown()
		{
			// Reads the private properties form from the component, then that form's private local
			// resources panel.
			return AddinTestHost.Field<Panel>(AddinTestHost.Field<object>(moComponent, "moFrmProjectProperties"), "panelLocalResources").Visible;
		}

		[Fact]
		public void SaveLocalProjectCreatesTheFileThenUpdatesItAndWritesUIDsBack()
		{
			Topic oProject = MakeProjectMap("Beta");
			string strFile = Path.Combine(mstrFolder, "Beta.mpp");

			Assert.Empty(RunOnProject(oProject, "CmdSaveLocalProject", "mbolSavingThreadIsRunning", strFile));

			// The file is read back through the project manager. Its Tasks list is indexed from 0,
			// unlike the client's list.
			Project oFile = new EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface.Prj2003ProfessionalManager().GetProject(strFile);
			Assert.Equal(new[] { "A", "B" }, oFile.Tasks.Cast<Task>().Select(t => t.Name).ToArray());
			Topic[] oTasks = oProject.AllSubTopics.Cast<Topic>().ToArray();
			TaskAdapter oTaskB = new TaskAdapter();
			moData.GetTaskData(oTasks[1], ref oTaskB);
			// The UIDs the file gave its tasks are written back onto the map: B's topic gets task
			// B's UID, and B's predecessor link points to A's UID.
			Assert.Equal(((Task)oFile.Tasks[1]).TaskUID, moData.GetTaskUID(oTasks[1]));
			Assert.Equal(((Task)oFile.Tasks[0]).TaskUID, ((PredecessorLink)oTaskB.PredecessorLinks[0]).PredecessorUID);
			Project oModel = new Project();
			moData.GetProjectData(oProject, ref oModel);
			Assert.Equal(strFile, oModel.ProjectFileName);
			Assert.True(LocalResourcesShown());

			// the map and the file changed: asked first (answered no), the file is updated without a file dialog
			TaskAdapter oTaskA = new TaskAdapter();
			moData.GetTaskData(oTasks[0], ref oTaskA);
			oTaskA.Name = "A1";
			moData.SetTaskData(oTasks[0], oTaskA);
			MSP.ApplicationClass oClient = OpenInClient(strFile);
			// In the client, Tasks[2] is B. Text1 is held only by the file, not by the map.
			oClient.ActiveProject.Tasks[2].Text1 = "kept";
			oClient.FileSave();
			// The write time is moved five minutes ahead, so the file counts as changed after the
			// map's last update.
			File.SetLastWriteTime(strFile, DateTime.Now.AddMinutes(5));
			// Exactly one question is shown, and no file dialog appears because no file name is
			// passed. The file still gets the map's renamed task A1.
			Assert.Contains("after the map was last updated", Assert.Single(RunOnProject(oProject, "CmdSaveLocalProject", "mbolSavingThreadIsRunning")));
			oFile = new EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface.Prj2003ProfessionalManager().GetProject(strFile);
			Assert.Equal(new[] { "A1", "B" }, oFile.Tasks.Cast<Task>().Select(t => t.Name).ToArray());
			// updated, not made anew: what only the file holds stays
			Assert.Equal("kept", OpenInClient(strFile).ActiveProject.Tasks[2].Text1);
			// a file not changed since the map's last save: saved without asking
			File.SetLastWriteTime(strFile, DateTime.Now.AddMinutes(-1));
			Assert.Empty(RunOnProject(oProject, "CmdSaveLocalProject", "mbolSavingThreadIsRunning"));
		}

		[Fact]
		public void SavingAFileWhoseTaskUIDsHaveGapsKeepsWhatOnlyTheFileHoldsAndDropsATaskDeletedOnTheMap()
		{
			// Design (UID 1) is gone from the file, "Test & <more>" (UID 3) is added: the file's UIDs are 2 and 3
			string strFile = MakeProjectFile("Gaps");
			// The saved file is read as XML. The first Task element and every Link element are
			// removed, leaving Build and no links.
			XmlDocument oXml = new XmlDocument();
			oXml.Load(strFile);
			foreach (XmlNode oNode in oXml.SelectNodes("/MSProjectStandIn/Task[1] | /MSProjectStandIn/Link")) oXml.DocumentElement.RemoveChild(oNode);
			oXml.Save(strFile);
			MSP.ApplicationClass oClient = OpenInClient(strFile);
			// After the removal, Tasks[1] in the client is Build. It gets a Text1 value and notes
			// that contain an ampersand.
			oClient.ActiveProject.Tasks[1].Text1 = "kept";
			oClient.ActiveProject.Tasks[1].Notes = "R & D";
			// The name contains &, < and >, and these must survive the import and the save
			// unchanged.
			oClient.ActiveProject.Tasks.Add("Test & <more>", Missing.Value).Duration = "1d";
			oClient.FileSave();
			File.SetLastWriteTime(strFile, DateTime.Now.AddHours(-1));

			Topic oProject = ImportLocal(strFile, moApp.ActiveDocument.CentralTopic);
			Assert.Equal(new[] { "Build", "Test & <more>" }, oProject.AllSubTopics.Cast<Topic>().Select(t => t.Text).ToArray());
			// The ampersand in the notes reaches the topic's RTF as is, followed by the paragraph
			// end.
			Assert.EndsWith("R & D\\par}", oProject.AllSubTopics.Cast<Topic>().First().Notes.TextRTF);
			// The added task is deleted on the map, so the save has to drop it from the file.
			oProject.AllSubTopics.Cast<Topic>().Last().Delete();
			Assert.Empty(RunOnProject(oProject, "CmdSaveLocalProject", "mbolSavingThreadIsRunning"));

			MSP.Project oSaved = OpenInClient(strFile).ActiveProject;
			Assert.Equal(new[] { "Build" }, oSaved.Tasks.Cast<MSP.Task>().Select(t => t.Name).ToArray());
			// Build's Text1 survives, although its UID no longer matches its position in the file.
			Assert.Equal("kept", oSaved.Tasks[1].Text1);
		}

		[Fact]
		public void TheProjectManagerUpdatesAFileWithNoConnectBeforeAndAgainOnTheSameManager()
		{
			string strFile = MakeProjectFile("Twice");
			MSP.ApplicationClass oClient = OpenInClient(strFile);
			oClient.ActiveProject.Tasks[2].Text1 = "kept";
			oClient.FileSave();
			// The model is read from the file, and its file name is set before the update, which
			// is given no file dialog.
			Project oModel = new EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface.Prj2003ProfessionalManager().GetProject(strFile);
			oModel.ProjectFileName = strFile;
			EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface.Prj2003ProfessionalManager oManager = new EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface.Prj2003ProfessionalManager();

			oManager.UpdateExistingProjectFile(oModel);
			// The update writes strFile itself. No other file whose name starts with Twice appears
			// in the folder.
			Assert.Equal(new[] { strFile }, Directory.GetFiles(mstrFolder, "Twice*"));
			Assert.Equal("kept", OpenInClient(strFile).ActiveProject.Tasks[2].Text1);

			// again with Design gone from the plan: what only the file holds follows Build to its new UID
			Task oBuild = (Task)oModel.Tasks[1];
			// Design is removed by its UID, and Build is renumbered to ID 1. Build's predecessor
			// links are cleared, since they pointed at Design.
			oModel.RemoveTask(((Task)oModel.Tasks[0]).TaskUID);
			oBuild.TaskID = 1;
			oBuild.PredecessorLinks.Clear();
			// The same manager object is used for a second update.
			oManager.UpdateExistingProjectFile(oModel);
			MSP.Project oSaved = OpenInClient(strFile).ActiveProject;
			Assert.Equal(new[] { "Build" }, oSaved.Tasks.Cast<MSP.Task>().Select(t => t.Name).ToArray());
			Assert.Equal("kept", oSaved.Tasks[1].Text1);
		}

		[Fact]
		public void SavingALocalProjectAgainAtOnceAsksNothingButAFileChangedSinceAsks()
		{
			Topic oProject = MakeProjectMap("Again");
			string strFile = Path.Combine(mstrFolder, "Again.mpp");
			Assert.Empty(RunOnProject(oProject, "CmdSaveLocalProject", "mbolSavingThreadIsRunning", strFile));

			// A second save straight after the first, with no file dialog, must ask nothing.
			Assert.Empty(RunOnProject(oProject, "CmdSaveLocalProject", "mbolSavingThreadIsRunning"));
			// Two seconds ahead is enough for the file to count as changed after the last save.
			File.SetLastWriteTime(strFile, DateTime.Now.AddSeconds(2));
			Assert.Contains("after the map was last updated", Assert.Single(RunOnProject(oProject, "CmdSaveLocalProject", "mbolSavingThreadIsRunning")));
		}
	}

	/// <summary>Recalculate: a server project opened in the client (the WINPROJ stand-in) and saved back.</summary>
	[Collection("ProjectServer")]
	public class AddinRecalcJobTests : IDisposable
	{
		private readonly StandInApplication moApp = new StandInApplication();
		private readonly PSLinkerComponent moComponent;
		private readonly MMCustomDataManager moData = new MMCustomDataManager();

		public AddinRecalcJobTests(ProjectServerFixture oServer)
		{
			// Writes the extension's full type name under the server key in HKLM, so the test
			// needs write access to that hive.
			using (Microsoft.Win32.RegistryKey oKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Office\11.0\MS Project\WebClient Server\ProjectServer"))
				oKey.SetValue("PDSExtensionEx1", typeof(EVRINO.PSLinker2003.PDSExtension.PSLinker2003PDSExtension).FullName);
			// The client executable path is resolved from the test's base directory.
			string strClient = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../Debug/WINPROJ.exe"));
			// Server work: WorkLocal is set to 0, along with the fixture's server URL and the
			// client executable path.
			AddinTestHost.UseConfiguration(x => {
				x.SelectSingleNode("//WorkLocal").InnerText = "0";
				x.SelectSingleNode("//ServerUrl").InnerText = oServer.ServerUrl;
				x.SelectSingleNode("//ProjectClient/Application").InnerText = strClient;
			});
			moComponent = AddinTestHost.CreateComponent();
			moComponent.Connect(moApp);
			// Waits until the resource pool read started by Connect has finished, so it is not
			// still running when a test starts.
			AddinLocalJobsTests.WaitWhile(moComponent, "mbolReadResourcePoolThreadIsRunning");
		}

		public void Dispose()
		{
			moComponent.Disconnect();
		}

		[Fact]
		public void RecalcOpensTheServerProjectInTheClientAndSavesItButRefusesACheckedOutOne()
		{
			// a server project, and its topic in the map
			Project oServerProject = new Project();
			// Eight hex characters of a new GUID make the project name unique on the server.
			oServerProject.ProjectName = "Recalc " + Guid.NewGuid().ToString("N").Substring(0, 8);
			oServerProject.StartDate = DateTime.Today.AddHours(8);
			Task oTask = oServerProject.CreateTask();
			oTask.TaskID = 1;
			oTask.TaskUID = -1;
			oTask.Name = "A";
			oTask.OutlineLevel = 1;
			oTask.StartDate = oServerProject.StartDate;
			oTask.Duration = 480;
			oTask.DurationFormat = 7;
			oServerProject.AddTask(oTask);
			oServerProject.CalculateNewTaskWBSCode();
			Prj2003PDSManager oPDS = new Prj2003PDSManager();
			System.Xml.XmlDocument xmlReply = new System.Xml.XmlDocument();
			// Sends the project's synchronize XML to the server. The reply gives the ID of the new
			// server project.
			xmlReply.LoadXml(oPDS.ExecuteProjectSyncRequest(oServerProject.GetProjectSynchronizeXML("")));
			int intID = int.Parse(xmlReply.SelectSingleNode("Reply/ProjectSynchronize/ServerProjectID").InnerText);
			moApp.SelectTopic(moApp.ActiveDocument.CentralTopic);
			Assert.True(moApp.InvokeCommand("CmdAddServerProject"));
			Topic oProject = moApp.ActiveDocument.CentralTopic.AllSubTopics.Cast<Topic>().Last();
			Project oModel = new Project();
			moData.GetProjectData(oProject, ref oModel);
			oModel.ProjectName = oServerProject.ProjectName;
			// The new server project topic is pointed at that project by storing its name and ID
			// in the topic's data.
			oModel.ProjectID = intID;
			moData.SetProjectData(oProject, oModel);
			ProjectPlanManager oPlans = new ProjectPlanManager();
			DateTime dtSaved = oPlans.GetProjectStatus(intID).LastModified;
			// Waits more than a second before recalculating, so the strict greater-than check
			// below can tell the new save time from dtSaved.
			Thread.Sleep(1100);

			Assert.Empty(Recalc(oProject));
			Assert.True(oPlans.GetProjectStatus(intID).LastModified > dtSaved);

			oPlans.CheckoutProject(intID);
			string strUser = oPlans.GetProjectStatus(intID).ProjectCheckedoutUser;
			// Checked out on the server, recalculation is refused with one error that names the
			// user holding the checkout.
			Assert.Equal(new[] { string.Format(AddinTestHost.Res("RES_ERR_IMPORTPROJECT_PROJECTISCHECKEDOUT"), strUser) }, Recalc(oProject));
			// Checks the project back in so the server project is left checked in.
			oPlans.CheckinProject(intID);
		}

		/// <summary>
		/// Runs CmdRecalcProject on the topic, waits for its job to finish, and returns the
		/// messages shown while it ran.
		/// </summary>
		private List<string> Recalc(Topic oProject)
		{
			moApp.SelectTopic(oProject);
			using (MessageBoxCloser oCloser = new MessageBoxCloser()) {
				Assert.True(moApp.InvokeCommand("CmdRecalcProject"));
				AddinLocalJobsTests.WaitWhile(moComponent, "mbolRecalcProjectThreadIsRunning");
				return oCloser.Messages;
			}
		}
	}
}
