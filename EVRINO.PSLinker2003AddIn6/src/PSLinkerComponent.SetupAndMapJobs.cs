/*
 * Wires the add-in into MindManager and runs its import and refresh jobs. Setup registers the
 * commands, each on one command bar and in the topic context menu, plus six document events, an
 * idle event, three map parts and an options pane, and keeps them in the hashtables mhtCommands,
 * mhtEvents and mhtMapParts by name. Each job checks the selection, then asks the user or reads
 * the topic's stored project data, and shows a progress form. It then reads a project from the
 * server through Prj2003PDSManager or from a file through Prj2003ProfessionalManager.
 * RunMapTransaction takes only a handler, so the target topic and the project pass to it through
 * moSelectedTopic and the moCurrent fields, which are set just before each transaction. Every
 * job's finally block clears its running flag and closes the progress form, and errors end as a
 * message box instead of leaving the job.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using MindManager;
using System.Windows.Forms;
using System.Threading;
using EVRINO.PSLinkerAddIn.Components;
using EVRINO.PSLinkerAddIn.UI;
using EVRINO.PSLinkerAddIn.Project2003ServerInterface;
using EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface;
using EVRINO.PSLinker2003.ProjectDataModel;

namespace EVRINO.PSLinkerAddIn
{
	/// <summary>
	/// PSLinkerComponent: the wiring to MindManager (commands, events, map parts, option pane)
	/// and the background jobs that import or refresh project maps.
	/// </summary>
	public partial class PSLinkerComponent
	{
		#region Setup of commands, events, map parts and option pane
		/// <summary>
		/// One command with its Click and UpdateState handlers for each command of the add-in, each
		/// in the topic context menu and on the add-in's command bar.
		/// </summary>
		private void SetupGuiCommands()
		{
			// Commands.Add and this bar are both keyed by ADDINNAME; the bar is created once here
			// and every AddGuiCommand call below appends a button to it.
			MindManager.CommandBar oCommandBar = moMMApp.CommandBars.Add(ADDINNAME, CMDBAR_NAME_PSLINKERCOMMANDBAR);

			// Twenty commands in all; each is stored in mhtCommands under its name, which the
			// caption change below relies on to find the auto layout command.
			AddGuiCommand(oCommandBar, CMD_NAME_ADDSERVERPROJECT, new ICommandEvents_ClickEventHandler(CmdAddServerProject_Click), new ICommandEvents_UpdateStateEventHandler(CmdAddServerProject_UpdateState));
			AddGuiCommand(oCommandBar, CMD_NAME_ADDLOCALPROJECT, new ICommandEvents_ClickEventHandler(CmdAddLocalProject_Click), new ICommandEvents_UpdateStateEventHandler(CmdAddLocalProject_UpdateState));
			AddGuiCommand(oCommandBar, CMD_NAME_IMPORTSERVERPROJECT, new ICommandEvents_ClickEventHandler(CmdImportServerProject_Click), new ICommandEvents_UpdateStateEventHandler(CmdImportServerProject_UpdateState));
			AddGuiCommand(oCommandBar, CMD_NAME_IMPORTLOCALPROJECT, new ICommandEvents_ClickEventHandler(CmdImportLocalProject_Click), new ICommandEvents_UpdateStateEventHandler(CmdImportLocalProject_UpdateState));
			AddGuiCommand(oCommandBar, CMD_NAME_CREATEMULTIPROJECTVIEW, new ICommandEvents_ClickEventHandler(CmdCreateMultiProjectView_Click), new ICommandEvents_UpdateStateEventHandler(CmdCreateMultiProjectView_UpdateState));
			AddGuiCommand(oCommandBar, CMD_NAME_UPDATEMULTIPROJECTVIEW, new ICommandEvents_ClickEventHandler(CmdUpdateMultiProjectView_Click), new ICommandEvents_UpdateStateEventHandler(CmdUpdateMultiProjectView_UpdateState));
			AddGuiCommand(oCommandBar, CMD_NAME_SYNCPROJECT, new ICommandEvents_ClickEventHandler(CmdSyncProject_Click), new ICommandEvents_UpdateStateEventHandler(CmdSyncProject_UpdateState));
			AddGuiCommand(oCommandBar, CMD_NAME_SAVESERVERPROJECT, new ICommandEvents_ClickEventHandler(CmdSaveServerProject_Click), new ICommandEvents_UpdateStateEventHandler(CmdSaveServerProject_UpdateState));
			AddGuiCommand(oCommandBar, CMD_NAME_SAVELOCALPROJECT, new ICommandEvents_ClickEventHandler(CmdSaveLocalProject_Click), new ICommandEvents_UpdateStateEventHandler(CmdSaveLocalProject_UpdateState));
			AddGuiCommand(oCommandBar, CMD_NAME_CHECKINPROJECT, new ICommandEvents_ClickEventHandler(CmdCheckinProject_Click), new ICommandEvents_UpdateStateEventHandler(CmdCheckinProject_UpdateState));
			AddGuiCommand(oCommandBar, CMD_NAME_CHECKOUTPROJECT, new ICommandEvents_ClickEventHandler(CmdCheckoutProject_Click), new ICommandEvents_UpdateStateEventHandler(CmdCheckoutProject_UpdateState));
			AddGuiCommand(oCommandBar, CMD_NAME_RECALCPROJECT, new ICommandEvents_ClickEventHandler(CmdRecalcProject_Click), new ICommandEvents_UpdateStateEventHandler(CmdRecalcProject_UpdateState));
			AddGuiCommand(oCommandBar, CMD_NAME_ADDTASK, new ICommandEvents_ClickEventHandler(CmdAddTask_Click), new ICommandEvents_UpdateStateEventHandler(CmdAddTask_UpdateState));
			AddGuiCommand(oCommandBar, CMD_NAME_SAVEMAPTEMPLATE, new ICommandEvents_ClickEventHandler(CmdSaveMapTemplate_Click), new ICommandEvents_UpdateStateEventHandler(CmdSaveMapTemplate_UpdateState));
			AddGuiCommand(oCommandBar, CMD_NAME_FLAGAUTOLAYOUTREFRESHOPTION, new ICommandEvents_ClickEventHandler(CmdFlagAutoLayoutRefreshOption_Click), new ICommandEvents_UpdateStateEventHandler(CmdFlagAutoLayoutRefreshOption_UpdateState));
			AddGuiCommand(oCommandBar, CMD_NAME_FLAGDATACONTAINERVISIBLE, new ICommandEvents_ClickEventHandler(CmdFlagDataContainerVisible_Click), new ICommandEvents_UpdateStateEventHandler(CmdFlagDataContainerVisible_UpdateState));
			AddGuiCommand(oCommandBar, CMD_NAME_FLAGDATACONTAINERNOTVISIBLE, new ICommandEvents_ClickEventHandler(CmdFlagDataContainerNotVisible_Click), new ICommandEvents_UpdateStateEventHandler(CmdFlagDataContainerNotVisible_UpdateState));
			AddGuiCommand(oCommandBar, CMD_NAME_FLAGDATACONTAINERPROPVIEWMODEALL, new ICommandEvents_ClickEventHandler(CmdFlagDataContainerPropViewModeAll_Click), new ICommandEvents_UpdateStateEventHandler(CmdFlagDataContainerPropViewModeAll_UpdateState));
			AddGuiCommand(oCommandBar, CMD_NAME_FLAGDATACONTAINERPROPVIEWMODEBASIC, new ICommandEvents_ClickEventHandler(CmdFlagDataContainerPropViewModeBasic_Click), new ICommandEvents_UpdateStateEventHandler(CmdFlagDataContainerPropViewModeBasic_UpdateState));
			AddGuiCommand(oCommandBar, CMD_NAME_ONLINEHELP, new ICommandEvents_ClickEventHandler(CmdOnlineHelp_Click), new ICommandEvents_UpdateStateEventHandler(CmdOnlineHelp_UpdateState));

			// the auto layout flag starts switched off, its caption offers to switch it on
			((MindManager.Command)mhtCommands[CMD_NAME_FLAGAUTOLAYOUTREFRESHOPTION]).Caption = AssemblyResource.Manager["RES_COMMAND_FLAGAUTOLAYOUTREFRESHOPTION_SETON"];

			// nothing of ours is selected yet: the menu of a plain topic
			SetProjectLinkerContextMenu(false);
			SetTaskLinkerContextMenu(false);
			SetTopicLinkerContextMenu(true);
		}

		/// <summary>
		/// Creates the command, hooks both handlers, offers it in the topic context menu and on the
		/// bar, then files it in mhtCommands.
		/// </summary>
		private void AddGuiCommand(MindManager.CommandBar oCommandBar, string strCommandName, ICommandEvents_ClickEventHandler oClickHandler, ICommandEvents_UpdateStateEventHandler oUpdateStateHandler)
		{
			MindManager.Command oCommand = moMMApp.Commands.Add(ADDINNAME, strCommandName);
			oCommand.Click += oClickHandler;
			oCommand.UpdateState += oUpdateStateHandler;
			// the context menu shows the command while VisibleInDynamicMenu is set
			oCommand.SetDynamicMenu(MmDynamicMenu.mmDynamicMenuContextTopic, true);
			oCommandBar.Controls.AddButton(oCommand, 0);

			// The indexer set, unlike Hashtable.Add, does not throw on a repeated name; the table
			// then keeps only the last command of that name.
			mhtCommands[strCommandName] = oCommand;
		}

		/// <summary>
		/// The seven document and user interface events of the add-in, and the map parts of the
		/// project list, project and task topics.
		/// </summary>
		private void SetupMindManagerEventHandler()
		{
			// Six document events go through AddDocumentEvent; the idle event is a user interface
			// event and is built by hand below with the same false, true, null arguments.
			AddDocumentEvent(EVENT_NAME_DOCUMENTOPENED, MmDocumentEventFlags.mmEventFlagDocumentOpened, new IEventEvents_FireEventHandler(OnDocumentOpened));
			AddDocumentEvent(EVENT_NAME_DOCUMENTSELECTIONCHANGED, MmDocumentEventFlags.mmEventFlagDocumentSelectionChanged, new IEventEvents_FireEventHandler(OnDocumentSelection));
			AddDocumentEvent(EVENT_NAME_DOCUMENTACTIVATED, MmDocumentEventFlags.mmEventFlagDocumentActivated, new IEventEvents_FireEventHandler(OnDocumentActivated));
			AddDocumentEvent(EVENT_NAME_OBJECTADDED, MmDocumentEventFlags.mmEventFlagObjectAdded, new IEventEvents_FireEventHandler(OnObjectAdded));
			AddDocumentEvent(EVENT_NAME_OBJECTMODIFIED, MmDocumentEventFlags.mmEventFlagObjectModified, new IEventEvents_FireEventHandler(OnObjectModified));
			AddDocumentEvent(EVENT_NAME_OBJECTDELETED, MmDocumentEventFlags.mmEventFlagObjectDeleted, new IEventEvents_FireEventHandler(OnObjectDeleted));

			MindManager.Event oIdleEvent = moMMApp.Events.AddUserInterfaceEvent((int)MmUserInterfaceEventFlags.mmEventFlagIdle, false, true, null);
			oIdleEvent.Fire += new IEventEvents_FireEventHandler(OnIdle);
			// Enabled is set only after Fire is hooked, as in AddDocumentEvent, so the event is
			// not switched on before it has a handler.
			oIdleEvent.Enabled = true;
			mhtEvents[EVENT_NAME_IDLE] = oIdleEvent;

			// Map parts
			MindManager.MapPart oProjectListMapPart = moMMApp.MapParts.Add(AssemblyResource.Manager["RES_SMP_PROJECTLISTNAME"]);
			// The project list and project parts get IsMapPartTopic, GetRefreshOptions and Refresh
			// handlers; the task part below gets no Refresh handler.
			oProjectListMapPart.IsMapPartTopic += new IMapPartEvents_IsMapPartTopicEventHandler(PSLinkerSMP_OnIsProjectListMapPartTopic);
			oProjectListMapPart.GetRefreshOptions += new IMapPartEvents_GetRefreshOptionsEventHandler(ProjectListSMP_OnGetRefreshOptions);
			oProjectListMapPart.Refresh += new IMapPartEvents_RefreshEventHandler(ProjectListSMP_OnRefresh);
			// The keys ProjectSMP and TaskSMP are the same texts that GetTopicSMPId results are
			// compared with in RemoveTaskTopics and IsViewOnlyProjectTopic.
			mhtMapParts["ProjectListSMP"] = oProjectListMapPart;

			MindManager.MapPart oProjectMapPart = moMMApp.MapParts.Add(AssemblyResource.Manager["RES_SMP_PROJECTNAME"]);
			oProjectMapPart.IsMapPartTopic += new IMapPartEvents_IsMapPartTopicEventHandler(PSLinkerSMP_OnIsProjectMapPartTopic);
			oProjectMapPart.GetRefreshOptions += new IMapPartEvents_GetRefreshOptionsEventHandler(ProjectSMP_OnGetRefreshOptions);
			oProjectMapPart.Refresh += new IMapPartEvents_RefreshEventHandler(ProjectSMP_OnRefresh);
			mhtMapParts["ProjectSMP"] = oProjectMapPart;

			MindManager.MapPart oTaskMapPart = moMMApp.MapParts.Add(AssemblyResource.Manager["RES_SMP_TASKNAME"]);
			oTaskMapPart.IsMapPartTopic += new IMapPartEvents_IsMapPartTopicEventHandler(PSLinkerSMP_OnIsTaskMapPartTopic);
			oTaskMapPart.GetRefreshOptions += new IMapPartEvents_GetRefreshOptionsEventHandler(TaskSMP_OnGetRefreshOptions);
			mhtMapParts["TaskSMP"] = oTaskMapPart;
		}

		/// <summary>
		/// Registers one document event for the given flag, hooks its handler, switches it on and
		/// files it in mhtEvents under strEventName.
		/// </summary>
		private void AddDocumentEvent(string strEventName, MmDocumentEventFlags enmEventFlag, IEventEvents_FireEventHandler oFireHandler)
		{
			// after the change, for every document
			MindManager.Event oEvent = moMMApp.Events.AddDocumentEvent((int)enmEventFlag, false, true, null);
			oEvent.Fire += oFireHandler;
			oEvent.Enabled = true;

			mhtEvents[strEventName] = oEvent;
		}

		/// <summary>
		/// The add-in's page in MindManager's options dialog, on the options form.
		/// </summary>
		private void SetupOptionPanes()
		{
			// The pane is attached by the window handle of moFrmOptions01; reading Handle creates
			// the form's window if it does not exist yet.
			moOption01Pane = moMMApp.OptionPanes.Add((int)moFrmOptions01.Handle, mstrProjectLinkerFriendlyName);
			moOption01Pane.InitializeData += new IOptionPaneEvents_InitializeDataEventHandler(OnOption01InitializeData);
			moOption01Pane.ValidateData += new IOptionPaneEvents_ValidateDataEventHandler(OnOption01ValidateData);
			moOption01Pane.Submit += new IOptionPaneEvents_SubmitEventHandler(OnOption01Submit);
		}
		#endregion

		#region Background jobs: import, sync and multi project view
		/// <summary>
		/// Imports one server project below the selected topic: the user picks it in
		/// ProjectServerImportForm, a checked out project is refused, and the project read from the
		/// server goes into moCurrentImportServerProject before
		/// CmdImportServerProjectProcess_OnExecute runs in one transaction.
		/// </summary>
		private void CmdImportServerProjectProcess()
		{
			// Declared outside the try so the finally block can dispose it on every path,
			// including an early return or an exception.
			ProjectServerImportForm oImportForm = null;

			try {
				// the new project topic goes below the selected topic
				if (moMMApp.ActiveDocument.Selection.PrimaryTopic == null) {
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_NOTOPICSELECTED"]);
					return;
				}
				// The topic is kept in a field for the rest of the job, since RunMapTransaction
				// passes nothing but the handler.
				moSelectedTopic = moMMApp.ActiveDocument.Selection.PrimaryTopic;

				// let the user pick the server project
				oImportForm = new ProjectServerImportForm();
				oImportForm.Presenter.RefreshList(ProjectPlanManager.enumProjectTypes.enmTypeProjects);
				// Any result but OK ends the job; the return still runs the finally block, which
				// clears the flag, disposes the form and resets the cursor.
				if (oImportForm.ShowDialog() != DialogResult.OK) {
					return;
				}
				int intProjectID = oImportForm.Presenter.Model.SelectedProjectID;

				// a checked out project is not imported
				ProjectStatusData oProjectStatus = moProjectPlanManager.GetProjectStatus(intProjectID);
				// The user holding the checkout is formatted into the resource text; the
				// ApplicationException is caught below and shown with its bare message.
				if (oProjectStatus.ProjectCheckedout) {
					throw new ApplicationException(AssemblyResource.Manager["RES_ERR_IMPORTPROJECT_PROJECTISCHECKEDOUT", new object[] {
						oProjectStatus.ProjectCheckedoutUser
					}]);
				}

				//set progress bar basics
				CreateProgressForm(2);
				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_CALLPDS"];
				moProgressForm.Presenter.View.UpdateView();
				// The wait cursor is set back to Default in CloseProgressForm, which every job
				// calls from its finally block.
				Cursor.Current = Cursors.WaitCursor;

				// read the project from the server
				Prj2003PDSManager oPDSManager = new Prj2003PDSManager();
				// Stored in a field rather than passed on, because RunMapTransaction takes only
				// the handler.
				moCurrentImportServerProject = oPDSManager.ExecuteGetProjectRequest(intProjectID);

				// build the project map
				RunMapTransaction(new ITransactionEvents_ExecuteEventHandler(CmdImportServerProjectProcess_OnExecute));

			} catch (ThreadAbortException) {
				// Without ResetAbort the ThreadAbortException would be raised again at the end of
				// this catch block; with it, the finally block runs and the thread ends normally.
				Thread.ResetAbort();
			} catch (ApplicationException exc) {
				// ApplicationException messages are shown as they are; any other exception is
				// prefixed with CLASSNAME and the general command error text.
				ShowErrorMessage(mstrProjectLinkerFriendlyName, exc.Message);
			} catch (Exception exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CMDCLICK"] + "\n" + exc.Message);
			} finally {
				//clear the flag
				mbolImportServerProjectThreadIsRunning = false;
				if (oImportForm != null) {
					oImportForm.Dispose();
				}
				CloseProgressForm();
			}
		}

		/// <summary>
		/// Same flow as the server import, but the project comes from a file chosen in an
		/// OpenFileDialog and read by Prj2003ProfessionalManager into moCurrentLocalProject; no
		/// checkout test is made.
		/// </summary>
		private void CmdImportLocalProjectProcess()
		{
			try {
				// the new project topic goes below the selected topic
				if (moMMApp.ActiveDocument.Selection.PrimaryTopic == null) {
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_NOTOPICSELECTED"]);
					return;
				}
				moSelectedTopic = moMMApp.ActiveDocument.Selection.PrimaryTopic;

				// let the user pick the project file
				OpenFileDialog projectOpenDialog = new System.Windows.Forms.OpenFileDialog();
				projectOpenDialog.DefaultExt = "mpp";
				projectOpenDialog.Filter = AssemblyResource.Manager["RES_INFO_IMPORTPROJECT_FILEDIALOGFILTER"];
				projectOpenDialog.CheckFileExists = true;
				// An empty FileName is treated like a cancel; CheckFileExists already makes the
				// dialog refuse the name of a missing file.
				if (projectOpenDialog.ShowDialog() != DialogResult.OK || projectOpenDialog.FileName.Equals("")) {
					return;
				}
				string strProjectFileName = projectOpenDialog.FileName;

				//set progress bar basics
				CreateProgressForm(2);
				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_REFRESHPROJECT"];
				moProgressForm.Presenter.View.UpdateView();
				Cursor.Current = Cursors.WaitCursor;

				// read the project file
				Prj2003ProfessionalManager oProfessionalManager = new Prj2003ProfessionalManager();
				moCurrentLocalProject = oProfessionalManager.GetProject(strProjectFileName);
				// Set after GetProject returns, so the project carries exactly the path just
				// chosen, whatever GetProject put there.
				moCurrentLocalProject.ProjectFileName = strProjectFileName;

				// build the project map
				RunMapTransaction(new ITransactionEvents_ExecuteEventHandler(CmdImportLocalProjectProcess_OnExecute));

			} catch (ThreadAbortException) {
				Thread.ResetAbort();
			} catch (ApplicationException exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, exc.Message);
			} catch (Exception exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CMDCLICK"] + "\n" + exc.Message);
			} finally {
				//clear the flag
				mbolImportLocalProjectThreadIsRunning = false;
				CloseProgressForm();
			}
		}

		/// <summary>
		/// Rebuilds the selected project topic from the server: the ProjectID comes from the
		/// topic's stored project data, the topic's task topics are deleted, and
		/// CmdSyncServerProjectProcess_OnExecute builds the map again in one transaction.
		/// </summary>
		private void CmdSyncServerProjectProcess()
		{
			try {
				// the selected project topic is rebuilt in place
				moSelectedTopic = moMMApp.ActiveDocument.Selection.PrimaryTopic;
				Project oMapProject = new Project();
				moMMDataManager.GetProjectData(moSelectedTopic, ref oMapProject);
				// Both 0 and -1 are taken as no server project; only other ids are sent to the
				// server.
				if (oMapProject.ProjectID == 0 || oMapProject.ProjectID == -1) {
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_NOPROJECTIDFOUND"]);
					return;
				}

				//set progress bar basics
				CreateProgressForm(4);
				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_CALLPDS"];
				moProgressForm.Presenter.View.UpdateView();
				Cursor.Current = Cursors.WaitCursor;

				// read the project from the server
				Prj2003PDSManager oPDSManager = new Prj2003PDSManager();
				// The server is read before any topic is deleted, so a failed request leaves the
				// map as it was.
				moCurrentSyncServerProject = oPDSManager.ExecuteGetProjectRequest(oMapProject.ProjectID);

				// rebuild the project map
				RemoveTaskTopics(moSelectedTopic);
				// RemoveTaskTopics ran before this call, so the deletion is not part of this
				// transaction.
				RunMapTransaction(new ITransactionEvents_ExecuteEventHandler(CmdSyncServerProjectProcess_OnExecute));

			} catch (ThreadAbortException) {
				Thread.ResetAbort();
			} catch (ApplicationException exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, exc.Message);
			} catch (Exception exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CMDCLICK"] + "\n" + exc.Message);
			} finally {
				//clear the flag
				mbolSyncProjectThreadIsRunning = false;
				CloseProgressForm();
			}
		}

		/// <summary>
		/// Like the server sync, but re-reads the project file named in the topic's stored project
		/// data; both syncs clear the same mbolSyncProjectThreadIsRunning flag.
		/// </summary>
		private void CmdSyncLocalProjectProcess()
		{
			try {
				// the selected project topic is rebuilt in place
				moSelectedTopic = moMMApp.ActiveDocument.Selection.PrimaryTopic;
				Project oMapProject = new Project();
				moMMDataManager.GetProjectData(moSelectedTopic, ref oMapProject);
				string strProjectFileName = oMapProject.ProjectFileName;
				// An empty stored file name ends the job with an error message before any progress
				// form is shown.
				if (strProjectFileName.Equals("")) {
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_NOPROJECTFILENAMEFOUND"]);
					return;
				}

				//set progress bar basics
				CreateProgressForm(3);
				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_REFRESHPROJECT"];
				moProgressForm.Presenter.View.UpdateView();
				Cursor.Current = Cursors.WaitCursor;

				// read the project file
				Prj2003ProfessionalManager oProfessionalManager = new Prj2003ProfessionalManager();
				moCurrentLocalProject = oProfessionalManager.GetProject(strProjectFileName);
				moCurrentLocalProject.ProjectFileName = strProjectFileName;

				// rebuild the project map
				RemoveTaskTopics(moSelectedTopic);
				RunMapTransaction(new ITransactionEvents_ExecuteEventHandler(CmdSyncLocalProject_OnExecute));

			} catch (ThreadAbortException) {
				Thread.ResetAbort();
			} catch (ApplicationException exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, exc.Message);
			} catch (Exception exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CMDCLICK"] + "\n" + exc.Message);
			} finally {
				//clear the flag
				mbolSyncProjectThreadIsRunning = false;
				CloseProgressForm();
			}
		}

		/// <summary>
		/// Builds one view only project topic per ticked server project below the selected topic;
		/// each project is read in turn into moCurrentCreateMultiProject and gets its own
		/// transaction.
		/// </summary>
		private void CmdCreateMultiProjectViewProcess()
		{
			ProjectServerMultiProjectImportForm oImportForm = null;

			try {
				// the view only project topics go below the selected topic
				if (moMMApp.ActiveDocument.Selection.PrimaryTopic == null) {
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_NOTOPICSELECTED"]);
					return;
				}
				moSelectedTopic = moMMApp.ActiveDocument.Selection.PrimaryTopic;

				// let the user tick the server projects
				oImportForm = new ProjectServerMultiProjectImportForm();
				oImportForm.Presenter.RefreshList(ProjectPlanManager.enumProjectTypes.enmTypeProjects);
				if (oImportForm.ShowDialog() != DialogResult.OK) {
					return;
				}
				// The values are project ids as strings; the progress bar gets one step per entry,
				// and an empty table runs no transaction at all.
				Hashtable htSelectedProjects = oImportForm.Presenter.Model.SelectedProjectList;

				//set progress bar basics
				CreateProgressForm(htSelectedProjects.Count);
				Cursor.Current = Cursors.WaitCursor;

				// one view only project topic per project
				Prj2003PDSManager oPDSManager = new Prj2003PDSManager();
				// Hashtable enumeration has no fixed order, so the projects need not be built in
				// the order they were ticked or listed.
				foreach (string strProjectID in htSelectedProjects.Values) {
					moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_CALLPDS"];
					moProgressForm.Presenter.View.UpdateView();

					// Int32.Parse throws FormatException on text that is not a number; any failure
					// ends the loop, after the transactions of earlier projects have already run.
					moCurrentCreateMultiProject = oPDSManager.ExecuteGetProjectRequest(Int32.Parse(strProjectID));
					// The field is overwritten for each project, so each transaction runs before
					// the next project is read.
					RunMapTransaction(new ITransactionEvents_ExecuteEventHandler(CmdCreateMultiProjectView_OnExecute));
				}

			} catch (ThreadAbortException) {
				Thread.ResetAbort();
			} catch (ApplicationException exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, exc.Message);
			} catch (Exception exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CMDCLICK"] + "\n" + exc.Message);
			} finally {
				//clear the flag
				mbolCreateMultiProjectViewThreadIsRunning = false;
				if (oImportForm != null) {
					oImportForm.Dispose();
				}
				CloseProgressForm();
			}
		}

		/// <summary>
		/// Refreshes view only project topics: the selected topic if it is one, otherwise each such
		/// topic in its AllSubTopics. Each view's stored ProjectID is read from the server, its
		/// task topics are deleted and CmdUpdateMultiProjectView_OnExecute runs in its own
		/// transaction.
		/// </summary>
		private void CmdUpdateMultiProjectViewProcess()
		{
			try {
				// the view only project topic selected, or those below the selected topic
				MindManager.Topic oParentTopic = moMMApp.ActiveDocument.Selection.PrimaryTopic;
				if (oParentTopic == null) {
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_NOTOPICSELECTED"]);
					return;
				}
				// The view topics are all collected before any is changed, which keeps the
				// AllSubTopics walk apart from the deletions in the loop below.
				ArrayList alViewTopics = new ArrayList();
				if (IsViewOnlyProjectTopic(oParentTopic)) {
					alViewTopics.Add(oParentTopic);
				} else {
					foreach (MindManager.Topic oSubTopic in oParentTopic.AllSubTopics) {
						if (IsViewOnlyProjectTopic(oSubTopic)) {
							alViewTopics.Add(oSubTopic);
						}
					}
				}

				//set progress bar basics
				CreateProgressForm(alViewTopics.Count);
				Cursor.Current = Cursors.WaitCursor;

				// rebuild each view from its server project
				Prj2003PDSManager oPDSManager = new Prj2003PDSManager();
				foreach (MindManager.Topic oViewTopic in alViewTopics) {
					// moSelectedTopic moves to each view topic in turn before its transaction, as
					// in the single project jobs.
					moSelectedTopic = oViewTopic;
					moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_CALLPDS"];
					moProgressForm.Presenter.View.UpdateView();

					Project oMapProject = new Project();
					moMMDataManager.GetProjectData(oViewTopic, ref oMapProject);
					moCurrentCreateMultiProject = oPDSManager.ExecuteGetProjectRequest(oMapProject.ProjectID);

					// As in the syncs, the task topics are deleted outside the transaction that
					// rebuilds them.
					RemoveTaskTopics(oViewTopic);
					RunMapTransaction(new ITransactionEvents_ExecuteEventHandler(CmdUpdateMultiProjectView_OnExecute));
				}

			} catch (ThreadAbortException) {
				Thread.ResetAbort();
			} catch (ApplicationException exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, exc.Message);
			} catch (Exception exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CMDCLICK"] + "\n" + exc.Message);
			} finally {
				//clear the flag
				mbolUpdateMultiProjectViewThreadIsRunning = false;
				CloseProgressForm();
			}
		}
		#endregion

		#region Helpers of the background jobs
		/// <summary>
		/// Runs a map change as one undoable MindManager transaction on the active document.
		/// </summary>
		private void RunMapTransaction(ITransactionEvents_ExecuteEventHandler oExecuteHandler)
		{
			// The handler is hooked only around Start and unhooked after it; the runtime wrapper
			// is then released at once with ReleaseComObject instead of at garbage collection.
			MindManager.Transaction oTransaction = moMMApp.ActiveDocument.NewTransaction(mstrProjectLinkerFriendlyName);
			oTransaction.Execute += oExecuteHandler;
			oTransaction.Start();
			oTransaction.Execute -= oExecuteHandler;
			// ReleaseComObject throws ArgumentException for an object that is not a COM wrapper,
			// hence the IsComObject test.
			if (Marshal.IsComObject(oTransaction))
				Marshal.ReleaseComObject(oTransaction);
		}

		/// <summary>
		/// Deletes the task topics below a project topic before the project map is built again
		/// into the same topic; other topics stay.
		/// </summary>
		private void RemoveTaskTopics(MindManager.Topic oProjectTopic)
		{
			// Task topics are gathered first and deleted in a second loop, so no topic is deleted
			// while AllSubTopics is being enumerated.
			ArrayList alTaskTopics = new ArrayList();
			foreach (MindManager.Topic oSubTopic in oProjectTopic.AllSubTopics) {
				if (moMMDataManager.GetTopicSMPId(oSubTopic) == "TaskSMP") {
					alTaskTopics.Add(oSubTopic);
				}
			}
			foreach (MindManager.Topic oTaskTopic in alTaskTopics) {
				oTaskTopic.Delete();
			}
		}

		private bool IsViewOnlyProjectTopic(MindManager.Topic oTopic)
		{
			// Both must hold: a ProjectSMP topic without VIEWTYPE set to VIEWONLY is a normal
			// project topic and is left out.
			return (moMMDataManager.GetTopicSMPId(oTopic) == "ProjectSMP" && moMMDataManager.GetAttribute(oTopic, "VIEWTYPE") == "VIEWONLY");
		}

		/// <summary>
		/// The bar runs from 0 to intSteps in steps of 1; Show opens the form modeless, so the job
		/// keeps running while the form is open until CloseProgressForm.
		/// </summary>
		private void CreateProgressForm(int intSteps)
		{
			moProgressForm = new ProgressForm();
			moProgressForm.Presenter.View.ProgressBarMinimum = 0;
			moProgressForm.Presenter.View.ProgressBarMaximum = intSteps;
			moProgressForm.Presenter.View.ProgressBarStep = 1;
			moProgressForm.Presenter.View.ProgressBarValue = 0;
			moProgressForm.Show();
		}

		private void CloseProgressForm()
		{
			// The null test lets every job call this from its finally block, even one that
			// returned before creating the form; the cursor is reset in both cases.
			if ((moProgressForm != null)) {
				moProgressForm.Close();
				moProgressForm.Dispose();
				// Clearing the field makes a second call leave the form alone and only reset the
				// cursor.
				moProgressForm = null;
			}
			Cursor.Current = Cursors.Default;
		}
		#endregion
	}
}
