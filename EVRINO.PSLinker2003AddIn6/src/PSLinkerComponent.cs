/*
 * Hosts the add-in inside MindManager. The constructor checks the licence and builds the managers,
 * forms and one empty project model per background operation. Connect then registers commands,
 * host events, business types, the task pane and the option pane, and Disconnect releases them
 * again. Selection changes decide which project, task or topic commands are visible and which
 * properties form the task pane shows. Commands either act on the selected topic at once or start
 * a background thread guarded by a running flag. Topic data goes through moMMDataManager, map
 * structure through moMMMapManager and project storage through moProjectPlanManager, while the
 * selection handler and the form save handlers share moSelectedTopic, moProjectModel and
 * moTaskModel.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
// Custom .Net MindManager AddIn Includes
using MindManager;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.Data;
using EVRINO.PSLinkerAddIn.Components;
using EVRINO.PSLinkerAddIn.UI;
using EVRINO.PSLinkerAddIn.Configuration;
using EVRINO.PSLinkerAddIn.BusinessTypes;
using EVRINO.PSLinker2003.ProjectDataModel;
using EVRINO.PSLinkerAddIn.Adapter;
using EVRINO.PSLinkerAddIn.Presenter;
using EVRINO.PSLinkerAddIn.Views;
using EVRINO.PSLinkerAddIn.Project2003ServerInterface;
using EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface;
using EVRINO.PSLinkerAddIn.ClientSynchronize;
using EVRINO.PSLinkerAddIn.WIN32Api;
using System.Xml;
using Xheo.Licensing;

namespace EVRINO.PSLinkerAddIn
{
	#region PSLinker Visio Addin Class DocumentConversionRules
	/// <summary>
	/// PSLinkerComponent class
	/// </summary>
	[LicenseProvider(typeof(ExtendedLicenseProvider))]
	public partial class PSLinkerComponent : PSLinkerComponentBase
	{
		#region PSLinker Visio Addin Class Constants and Enumerations
		private const string ADDINNAME = "EVRINO.PSLinker2005.AddIn";
		/// <summary>
		/// Prefix placed before the localized text of wrapped error messages, so a message box or a
		/// rethrown ApplicationException shows that the failure came from this class.
		/// </summary>
		private const string CLASSNAME = "[PSLinkerComponent] ";
		/// <summary>
		/// Pixels taken off both the usable width and the usable height in GetRect, on top of the
		/// scrollbar sizes, before document coordinates are scaled to pixels.
		/// </summary>
		private const int CLIENT_RECT_MARGIN = 3;
		private const string MM5_VIEW_CLASS = "AfxFrameOrView70u";
		/// <summary>
		/// Keys into mhtEvents. The handlers use these same names to fetch a MindManager.Event and
		/// switch its delivery on or off, so each name must match the key under which that event
		/// was stored. A name absent from the table makes the lookup return null, and the following
		/// Enabled access throws.
		/// </summary>
		private const string EVENT_NAME_DOCUMENTOPENED = "OnDocumentOpened";
		private const string EVENT_NAME_DOCUMENTSELECTIONCHANGED = "OnDocumentSelectionChanged";
		private const string EVENT_NAME_DOCUMENTACTIVATED = "OnDocumentActivated";
		private const string EVENT_NAME_IDLE = "OnIdle";
		private const string EVENT_NAME_OBJECTADDED = "OnObjectAdded";
		private const string EVENT_NAME_OBJECTMODIFIED = "OnObjectModified";
		private const string EVENT_NAME_OBJECTDELETED = "OnObjectDeleted";
		/// <summary>
		/// Keys into mhtCommands. Every UpdateState and Click handler looks up its command by one
		/// of these names and casts the entry to MindManager.Command before reading or setting
		/// VisibleInDynamicMenu or Caption. A name absent from the table makes the lookup return
		/// null, and the following member access throws.
		/// </summary>
		private const string CMD_NAME_CREATEPROJECTSMP = "CmdCreateProjectSMP";
		private const string CMD_NAME_CREATETASKSMP = "CmdCreateTaskSMP";
		private const string CMD_NAME_CREATEPROJECTLISTSMP = "CmdCreateProjectListSMP";
		private const string CMD_NAME_ADDSERVERPROJECT = "CmdAddServerProject";
		private const string CMD_NAME_ADDLOCALPROJECT = "CmdAddLocalProject";
		private const string CMD_NAME_SYNCPROJECT = "CmdSyncProject";
		private const string CMD_NAME_IMPORTSERVERPROJECT = "CmdImportServerProject";
		private const string CMD_NAME_CREATEMULTIPROJECTVIEW = "CmdCreateMultiProjectView";
		private const string CMD_NAME_IMPORTLOCALPROJECT = "CmdImportLocalProject";
		private const string CMD_NAME_SAVESERVERPROJECT = "CmdSaveServerProject";
		private const string CMD_NAME_SAVELOCALPROJECT = "CmdSaveLocalProject";
		private const string CMD_NAME_CHECKINPROJECT = "CmdCheckinProject";
		private const string CMD_NAME_CHECKOUTPROJECT = "CmdCheckoutProject";
		private const string CMD_NAME_RECALCPROJECT = "CmdRecalcProject";
		private const string CMD_NAME_ADDTASK = "CmdAddTask";
		private const string CMD_NAME_FLAGAUTOLAYOUTREFRESHOPTION = "CmdFlagAutoLayoutRefreshOption";
		private const string CMD_NAME_SAVEMAPTEMPLATE = "CmdSaveMapTemplate";
		private const string CMD_NAME_FLAGDATACONTAINERVISIBLE = "CmdFlagDataContainerVisible";
		private const string CMD_NAME_FLAGDATACONTAINERNOTVISIBLE = "CmdFlagDataContainerNotVisible";
		private const string CMD_NAME_FLAGDATACONTAINERPROPVIEWMODEALL = "CmdFlagDataContainerPropViewModeAll";
		private const string CMD_NAME_FLAGDATACONTAINERPROPVIEWMODEBASIC = "CmdFlagDataContainerPropViewModeBasic";
		private const string CMD_NAME_ONLINEHELP = "CmdOnlineHelp";
		private const string CMD_NAME_UPDATEMULTIPROJECTVIEW = "CmdUpdateMultiProjectView";
		private const string CMDBAR_NAME_PSLINKERCOMMANDBAR = "PSLinkerCommandBar";
		/// <summary>
		/// Kind of smart topic last selected. OnDocumentSelection sets it, and
		/// SetProjectLinkerContextMenu reads it to choose between the local-project commands, the
		/// server-project commands and hiding both groups.
		/// </summary>
		public enum enumSmartType
		{
			enmTypeOther,
			enmTypeProject,
			enmTypeTask
		}

		/// <summary>
		/// InitComponent sets this to enmTypeOther. Selecting a ProjectListSMP topic leaves the
		/// value from the previous selection in place.
		/// </summary>
		private enumSmartType enmSelectedSmartType;
		#endregion

		#region Addin Class Declarations and Constructor
		// Geladene Lizenz
		private System.ComponentModel.License moXheoLicense = null;
		// User-defined fields
		private string mstrProjectLinkerFriendlyName = "";
		/// <summary>
		/// Host application received in Connect. Every handler reaches the active document and its
		/// selection through this field. Disconnect releases it last, after the worker threads have
		/// been stopped.
		/// </summary>
		private MindManager.Application moMMApp = null;
		/// <summary>
		/// Host event registrations keyed by the EVENT_NAME_ constants. DisconnectEvents disables
		/// each entry, releases it and clears the table.
		/// </summary>
		private Hashtable mhtEvents = null;
		/// <summary>
		/// Host commands keyed by the CMD_NAME_ constants. Their VisibleInDynamicMenu flag is the
		/// state that every UpdateState and Click handler checks before it acts.
		/// </summary>
		private Hashtable mhtCommands = null;
		/// <summary>
		/// MapPart objects, released one by one and then cleared by DisconnectMapPartsAndTopics.
		/// </summary>
		private Hashtable mhtMapParts = null;
		/// <summary>
		/// Document and topic recorded by OnDocumentSelection. The properties-form save and cancel
		/// handlers, the data-container commands and the sync worker act on these fields rather
		/// than on the live selection, so they refer to whatever was selected last.
		/// </summary>
		private MindManager.Document moSelectedDocument = null;
		private MindManager.Topic moSelectedTopic = null;
		private MindManager.Topic moSelectedParentTopic = null;
		// Component classes
		private MMCustomDataManager moMMDataManager = null;
		private MMBusinessTopicManager moMMBusinessTopicManager = null;
		private MMMapManager moMMMapManager = null;
		/// <summary>
		/// The only manager that Disconnect disposes. Its topic-found event supplies the per-task
		/// progress messages while a project map is parsed for saving.
		/// </summary>
		private ProjectPlanManager moProjectPlanManager = null;
		private Project2003Rules moProject2003Rules = null;
		// Caches
		private bool mbolRefreshResourcePool = true;
		/// <summary>
		/// Server resource pool. RefreshResourcePoolCacheProcess fills it on a background thread.
		/// EditFormTaskProperties binds it to the task form for server projects, and the server
		/// save passes it to RebuildProjectResources.
		/// </summary>
		private System.Data.DataSet moDSResourcePoolCache = null;
		/// <summary>
		/// Resource pool of the local project last in focus. RefreshLocalResourcePoolCache rebuilds
		/// it from moCurrentProjectData when a local project or task is selected, and twice during
		/// a local save.
		/// </summary>
		private System.Data.DataSet moDSLocalResourcePoolCache = null;
		// Business Types
		private TaskBusinessType mbtTask = null;
		private ProjectBusinessType mbtProject = null;
		// Stuff for our TaskPanes
		private MindManager.TaskPane moLinkerTaskPane = null;
		// the current project data for syncing
		private EVRINO.PSLinker2003.ProjectDataModel.Project moCurrentProjectData = null;
		/// <summary>
		/// OnDocumentSelection sets this to true only when the PROJECTTYPE attribute equals
		/// "LOCAL". Any other value counts as a server project. The flag chooses the resource pool,
		/// the pool header and the save commands shown.
		/// </summary>
		private bool mbolIsLocalProject = false;
		/// <summary>
		/// Set when the project's VIEWTYPE attribute equals "VIEWONLY". While it is set, the
		/// properties forms are not opened and only the data-view commands and help stay available.
		/// </summary>
		private bool mbolIsViewOnlyProject = false;
		// Stuff for our OptionPane
		private MindManager.OptionPane moOption01Pane = null;
		/// <summary>
		/// Loads the option pane form and validates and stores its values for the three option pane
		/// callbacks.
		/// </summary>
		private LinkerOptionsManager moLinkerOptionsManager = null;
		/// <summary>
		/// Each background operation has a ThreadStart, a Thread and a running flag. The flag is
		/// set on the calling thread before Start and is checked by the next click, so a second
		/// request while one is running is refused with a message rather than queued.
		/// </summary>
		private ThreadStart thsSaveProjectStart = null;
		private Thread thSaveProject = null;
		/// <summary>
		/// Shared by the server save and the local save, so only one save of either kind can run at
		/// a time. Each save worker clears it in its finally block.
		/// </summary>
		private bool mbolSavingThreadIsRunning = false;
		private ThreadStart thsReadResourcePoolStart = null;
		private Thread thReadResourcePool = null;
		/// <summary>
		/// Read by OnDocumentSelection, which refuses selection changes while the pool is loading.
		/// RefreshResourcePoolCacheProcess clears it in finally.
		/// </summary>
		private bool mbolReadResourcePoolThreadIsRunning = false;
		private ThreadStart thsImportServerProjectStart = null;
		private Thread thImportServerProject = null;
		private bool mbolImportServerProjectThreadIsRunning = false;
		/// <summary>
		/// Project model that CmdImportServerProjectProcess_OnExecute turns into a map under the
		/// primary topic. InitComponent starts it as an empty Project.
		/// </summary>
		private EVRINO.PSLinker2003.ProjectDataModel.Project moCurrentImportServerProject = null;
		private ThreadStart thsCreateMultiProjectViewStart = null;
		private Thread thCreateMultiProjectView = null;
		private bool mbolCreateMultiProjectViewThreadIsRunning = false;
		/// <summary>
		/// Model used by both CmdCreateMultiProjectView_OnExecute and
		/// CmdUpdateMultiProjectView_OnExecute to build the view-only multi-project section.
		/// </summary>
		private EVRINO.PSLinker2003.ProjectDataModel.Project moCurrentCreateMultiProject = null;
		private ThreadStart thsUpdateMultiProjectViewStart = null;
		private Thread thUpdateMultiProjectView = null;
		private bool mbolUpdateMultiProjectViewThreadIsRunning = false;
		private ThreadStart thsImportLocalProjectStart = null;
		private Thread thImportLocalProject = null;
		private bool mbolImportLocalProjectThreadIsRunning = false;
		/// <summary>
		/// Model used by the local import and the local sync when they build a LOCAL project map.
		/// </summary>
		private EVRINO.PSLinker2003.ProjectDataModel.Project moCurrentLocalProject = null;
		private ThreadStart thsSyncProjectStart = null;
		private Thread thSyncProject = null;
		private bool mbolSyncProjectThreadIsRunning = false;
		/// <summary>
		/// Model that CmdSyncServerProjectProcess_OnExecute rebuilds the server project map from.
		/// </summary>
		private EVRINO.PSLinker2003.ProjectDataModel.Project moCurrentSyncServerProject = null;
		private ThreadStart thsRecalcProjectStart = null;
		private Thread thRecalcProject = null;
		private bool mbolRecalcProjectThreadIsRunning = false;
		MindManager.Document moTempDocument = null;
		MindManager.Topics moTempSubTopics = null;
		/// <summary>
		/// Topic returned by the last server sync map build. It anchors the links and business
		/// topics created right after it.
		/// </summary>
		MindManager.Topic moNewProjectTopic = null;
		// Forms and models
		private HelpForm moHelpForm = null;
		/// <summary>
		/// Its window handle is what the task pane is first created around. ShowTaskPane later
		/// points the pane at one of the two properties forms instead.
		/// </summary>
		private EmptyForm moFrmEmptyForm = null;
		private Options01Form moFrmOptions01 = null;
		private TaskPropertiesForm moFrmTaskProperties = null;
		private ProjectPropertiesForm moFrmProjectProperties = null;
		/// <summary>
		/// Project model bound to the project properties form by EditFormProjectProperties and
		/// written back to the topic by OnProjectPropertiesPresenterSave. Its minutes per day,
		/// minutes per week and days per month also feed the task form.
		/// </summary>
		private EVRINO.PSLinker2003.ProjectDataModel.Project moProjectModel = null;
		/// <summary>
		/// Task model bound to the task properties form by EditFormTaskProperties and written back
		/// by OnTaskPropertiesPresenterSave.
		/// </summary>
		private TaskAdapter moTaskModel = null;
		// Flags
		private bool mbolFlagAutoProperties = true;
		/// <summary>
		/// Toggled by the auto-layout command. When it is set, both form save handlers re-lay out
		/// the whole project map after writing the topic data.
		/// </summary>
		private bool mbolFlagAutoLayoutRefresh = false;
		private bool mbolFlagDataContainerPropViewModeAll = false;
		private bool mbolFlagDataContainerVisible = false;
		/// <summary>
		/// Applies the default appearance to project and task topics created by the Add commands.
		/// </summary>
		private SMPLayouter moSMPLayouter = null;
		/// <summary>
		/// Progress window shared by the long operations. Each method that creates it closes,
		/// disposes and nulls it in its finally block. The map-build and parse callbacks only write
		/// to it while it is not null, so calls made outside an operation stay silent.
		/// </summary>
		private ProgressForm moProgressForm = null;

		// Constructor
		public PSLinkerComponent()
		{

			//Licensecheck
			try {
				//get the license
				moXheoLicense = LicenseManager.Validate(typeof(PSLinkerComponent), this);
			}
			catch (Exception ex) {
				// Any licence failure aborts construction here, so InitComponent never runs and no
				// form or manager is created for an unlicensed component.
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_LICENSE"] + "\n" + ex.Message);
			}

			// Reached only when Validate returned without throwing.
			InitComponent();
		}

		// The part of the construction that runs once the licence is granted
		private void InitComponent()
		{
			// The culture is forced before any resource string is read, so the friendly name read
			// below comes from the configured culture. Any failure while the components are
			// created is wrapped, with the original kept as InnerException.
			try {
				// Hashtable als Eventhandler fr CommandBar
				mhtEvents = new Hashtable();
				// Hashtable als Eventhandler fr CommandBar
				mhtCommands = new Hashtable();
				// Hashtable fr Map Parts anlegen
				mhtMapParts = new Hashtable();

				// Locale setzen
				AssemblyResource.Manager.SetCulture(AppConfiguration.ForceCulture);

				// Component Instanzen anlegen
				moFrmOptions01 = new Options01Form();
				moFrmEmptyForm = new EmptyForm();
				moFrmTaskProperties = new TaskPropertiesForm();
				moFrmProjectProperties = new ProjectPropertiesForm();
				moMMDataManager = new MMCustomDataManager();
				moMMBusinessTopicManager = new MMBusinessTopicManager();
				moMMMapManager = new MMMapManager();
				moProjectPlanManager = new ProjectPlanManager();
				// moProjectModel and moCurrentProjectData start as empty projects, so the
				// selection handler and EditFormTaskProperties can read their fields before any
				// project topic has been loaded.
				moProjectModel = new Project();
				moTaskModel = new TaskAdapter();
				moProject2003Rules = new Project2003Rules();
				moSMPLayouter = new SMPLayouter();
				moCurrentProjectData= new Project();

				// AddIn User Fields initialisieren
				mstrProjectLinkerFriendlyName = AssemblyResource.Manager["RES_PROJECTLINKER_FRIENDLYNAME"];
				enmSelectedSmartType = enumSmartType.enmTypeOther;
				moLinkerOptionsManager = new LinkerOptionsManager();
				moHelpForm = new HelpForm();
				// One empty model per background operation, so each operation works on its own
				// instance instead of sharing moCurrentProjectData with the selection handler.
				moCurrentImportServerProject = new Project();
				moCurrentSyncServerProject = new Project();
				moCurrentCreateMultiProject = new Project();
				moCurrentLocalProject = new Project();

			}
			catch (Exception exc) {
				// Construction failures reach the host as an ApplicationException, the same
				// exception type the licence check uses.
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_CREATECOMPONENT"] + "\n" + exc.Message, exc);
			}

		}
		#endregion

		#region Methods to Handle IDTExtensibility2 Addin Interfaces OnConnection and OnDisconnect
		/// <summary>
		/// Connect - called by MindManager framework when Addin is loaded.
		/// </summary>
		public void Connect(MindManager.Application oMMApp)
		{
			// Converter-Instant anlegen und initialisieren
			try {
			// Only ApplicationException is caught here, and it is rethrown unchanged, so any
			// exception from the setup steps reaches the host.
			Trace.WriteLine("PSLinkerComponent::Connect");

				// Stored first because every setup step below reaches the host through moMMApp.
				moMMApp = oMMApp;
				// Application base
				string installationPath = AppConfiguration.InstallPath;

				// CommandBars holen und das bentigte CommandBar-Control laden
				SetupGuiCommands();

				// MindManager Events installieren
				SetupMindManagerEventHandler();

				// PSLinker Events installieren
				SetupPSLinkerEventHandler();

				// Basics for pane windows
				InitFormsBasicLayout(moFrmTaskProperties);
				// Both properties forms lose their caption, control box, size grip and taskbar
				// entry before they are docked in the task pane.
				InitFormsBasicLayout(moFrmProjectProperties);

				// init caches
				InitCaches();

				// Install Presenter Events
				moFrmProjectProperties.Presenter.SaveEvent += new ProjectPropertiesPresenter.SaveHandler(OnProjectPropertiesPresenterSave);
				// Connects the forms' save actions to the handlers that write the edited models
				// back to the selected topic. Disconnect removes exactly these two handlers again.
				moFrmTaskProperties.Presenter.SaveEvent += new TaskPropertiesPresenter.SaveHandler(OnTaskPropertiesPresenterSave);

				// init businesstypes and register if needed
				SetupBusinessTopics();

				// Setup TaskPanes
				SetupTaskPanes();

				// Setup OptionPanes
				SetupOptionPanes();

				// Check for OptionUpdate
				CheckOptionsUpdate();
			}
			catch (ApplicationException ex) {
				// Rethrow
				throw ex;
			}
		}

		/// <summary>
		/// Disconnect - called by MindManager framework when Addin is unloaded.
		/// </summary>
		public void Disconnect()
		{
			// Converter-Instanz de-initialisieren
			try {
				
				// Disconnect CommandBar eventhandling
				DisconnectCommands();

				// Disconnect MapPart custom tags
				DisconnectMapPartsAndTopics();

				// Disconnect MindManager eventhandling
				DisconnectEvents();

				// Task- und Project-BusinessType freigeben
				if ((mbtTask != null)) {
					// Each business type is disposed and set to null, so a later Disconnect skips
					// it.
					mbtTask.Dispose();
					mbtTask = null;
				}

				if ((mbtProject != null)) {
					mbtProject.Dispose();
					mbtProject = null;
				}

				// Our task pane
				if (moLinkerTaskPane != null)
				{
					// The pane is deleted in the host before its COM reference is released. Once
					// ReleaseComObject has run, the wrapper can no longer be used for the Delete
					// call.
					moLinkerTaskPane.Delete();
					if (Marshal.IsComObject(moLinkerTaskPane))
						Marshal.ReleaseComObject(moLinkerTaskPane);
					moLinkerTaskPane = null;
				}

				// delete add-in's option pane
				if (moOption01Pane != null)
				{
					// Same order for the option pane: delete it in the host, release the wrapper,
					// then drop the field.
					moOption01Pane.Delete();
					if (Marshal.IsComObject(moOption01Pane))
						Marshal.ReleaseComObject(moOption01Pane);
					moOption01Pane = null;
				}

				// Deinitialize form callbacks
				moFrmProjectProperties.Presenter.SaveEvent -= new ProjectPropertiesPresenter.SaveHandler(OnProjectPropertiesPresenterSave);
				// A new delegate with the same target and method removes the handler that Connect
				// added, because delegate removal compares target and method.
				moFrmTaskProperties.Presenter.SaveEvent -= new TaskPropertiesPresenter.SaveHandler(OnTaskPropertiesPresenterSave);
				// Close task forms
				moFrmTaskProperties.Close();
				// The properties forms and the help form are closed and dropped, so nothing can
				// show them after the add-in is unloaded.
				moFrmTaskProperties = null;

				moFrmProjectProperties.Close();
				moFrmProjectProperties = null;

				moHelpForm.Close();
				moHelpForm = null;

				// COM-Objekte ungltig machen
				moSelectedDocument = null;
				moSelectedTopic = null;
				moSelectedParentTopic = null;
				moCurrentImportServerProject = null;
				moCurrentSyncServerProject = null;
				moCurrentCreateMultiProject = null;
				moCurrentLocalProject = null;
				moMMDataManager = null;
				moMMBusinessTopicManager = null;
				moMMMapManager = null;
				// moProjectPlanManager is the only component disposed here. The other managers are
				// only dereferenced.
				moProjectPlanManager.Dispose();
				moProjectPlanManager = null;
				moProject2003Rules = null;
				moSMPLayouter = null;
				if ((moTempDocument != null)) {
					moTempDocument = null;
				}

				if ((moTempSubTopics != null)) {
					moTempSubTopics = null;
				}

				if ((moNewProjectTopic != null)) {
					moNewProjectTopic = null;
				}

				// Terminiere Save-Thread
				if ((thSaveProject != null) && thSaveProject.IsAlive) {
					// Each live worker is aborted and then joined, so it has ended before the
					// application reference is released at the end of this method. The save and
					// resource-pool workers catch the abort, call ResetAbort and leave through
					// their finally blocks, which clear their running flags.
					thSaveProject.Abort();
					thSaveProject.Join();
				}

				// Terminiere ReadResourcePool-Thread
				if ((thReadResourcePool != null) && thReadResourcePool.IsAlive) {
					thReadResourcePool.Abort();
					thReadResourcePool.Join();
				}

				// Terminiere ImportServerProject-Thread
				if ((thImportServerProject != null) && thImportServerProject.IsAlive) {
					thImportServerProject.Abort();
					thImportServerProject.Join();
				}

				// Terminiere ImportLocalProject-Thread
				if ((thImportLocalProject != null) && thImportLocalProject.IsAlive) {
					thImportLocalProject.Abort();
					thImportLocalProject.Join();
				}

				// Terminiere SyncProject-Thread
				if ((thSyncProject != null) && thSyncProject.IsAlive) {
					thSyncProject.Abort();
					thSyncProject.Join();
				}

				// Terminiere RecalcProject-Thread
				if ((thRecalcProject != null) && thRecalcProject.IsAlive) {
					thRecalcProject.Abort();
					thRecalcProject.Join();
				}

				// COM-Objekte ungltig machen
				if (Marshal.IsComObject(moMMApp))
					Marshal.ReleaseComObject(moMMApp);
				// Released last, after all worker threads that use the host have been stopped.
				moMMApp = null;

			}
			catch (ThreadAbortException) {
				// An abort that reaches this method is cancelled so the calling thread goes on
				// running.
				Thread.ResetAbort();
			}
			catch (ApplicationException ex) {
				// Rethrow
				throw ex;
			}
			catch (Exception exc) {
				// Any unexpected failure during teardown reaches the host as an
				// ApplicationException carrying the RES_ERR_DISCONNECT text.
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_DISCONNECT"] + "\n" + exc.Message, exc);
			}

		}
		#endregion

		#region Eventhandler for Disconnect
		/// <summary>
		/// Disables every registered host event before releasing its COM wrapper, so the host stops
		/// delivering it, then clears the table. It also removes the map-build progress callback.
		/// </summary>
		private void DisconnectEvents()
		{
			try {
				foreach (MindManager.Event oEvent in mhtEvents.Values) {
					oEvent.Enabled = false;
					if (Marshal.IsComObject(oEvent))
						Marshal.ReleaseComObject(oEvent);
				}
				mhtEvents.Clear();

				moMMMapManager.MapAddTaskTopicsEvent -= new MMMapManager.MapAddTaskTopicsHandler(onMapAddTaskTopics);

			}
			catch (Exception exc) {
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_DISCONNECTEVENTS"] + "\n" + exc.Message, exc);
			}
		}

		/// <summary>
		/// Hides every command from the dynamic menu, releases its wrapper and clears the table, so
		/// the lookups in the handlers find nothing afterwards.
		/// </summary>
		private void DisconnectCommands()
		{
			try {

				foreach (MindManager.Command oCommand in mhtCommands.Values) {
					oCommand.VisibleInDynamicMenu = false;
					if (Marshal.IsComObject(oCommand))
						Marshal.ReleaseComObject(oCommand);
				}
				mhtCommands.Clear();

			}
			catch (Exception exc) {
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_DISCONNECTCOMMANDS"] + "\n" + exc.Message, exc);
			}
		}

		/// <summary>
		/// Releases the MapPart wrappers and the stored selected document and topic. The fields
		/// themselves are set to null later, in Disconnect.
		/// </summary>
		private void DisconnectMapPartsAndTopics()
		{
			try {

				foreach (MindManager.MapPart oMapPart in mhtMapParts.Values) {
					if (Marshal.IsComObject(oMapPart))
						Marshal.ReleaseComObject(oMapPart);
				}
				mhtMapParts.Clear();

				if (moSelectedDocument != null) {
					if (Marshal.IsComObject(moSelectedDocument))
						Marshal.ReleaseComObject(moSelectedDocument);
				}

				if (moSelectedTopic != null) {
					if (Marshal.IsComObject(moSelectedTopic))
						Marshal.ReleaseComObject(moSelectedTopic);
				}

			}
			catch (Exception exc) {
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_DISCONNECTMAPPARTS"] + "\n" + exc.Message, exc);
			}
		}
		#endregion
		#region Eventhandler for PSLinker Component Events
		/// <summary>
		/// Receives MMMapManager's MapAddTaskTopicsEvent with the name of a task being added while
		/// a project map is built. It updates the message only when an operation has a progress
		/// window open.
		/// </summary>
		private void onMapAddTaskTopics(string strTaskName)
		{
			if (moProgressForm != null) {
				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_IMPORTPROJECT_ADDTASK", new object[] {
					strTaskName
				}];
				moProgressForm.Presenter.View.RefreshView();
			}
		}

		/// <summary>
		/// Receives ProjectPlanManager's topic-found event while a map is parsed into a project
		/// model, for example during a server save, and shows the task name in the open progress
		/// window.
		/// </summary>
		private void onParseProjectMap2ProjectModelAddTopic(string strTaskName)
		{
			if (moProgressForm != null) {
				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_SAVEPROJECT_ADDTASK", new object[] {
					strTaskName
				}];
				moProgressForm.Presenter.View.RefreshView();
			}
		}
		#endregion
		#region Eventhandler for Options 01 Form
		/// <summary>
		/// Host callback that loads the current option values into the options form before the pane
		/// is shown.
		/// </summary>
		private void OnOption01InitializeData(MindManager.OptionPane pOptionPane)
		{
			//init the options
			moLinkerOptionsManager.InitOption01(moFrmOptions01);
		}

		/// <summary>
		/// When UpdateOption01 reports true, the user is shown the RES_INFO_APPNEWSTART message. A
		/// false result shows nothing.
		/// </summary>
		private void OnOption01Submit(MindManager.OptionPane pOptionPane)
		{
			if (moLinkerOptionsManager.UpdateOption01(moFrmOptions01)) {
				ShowInfoMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_INFO_APPNEWSTART"]);
			}
		}

		/// <summary>
		/// An empty string from IsValidForm means the form is valid. Any other text is shown as the
		/// error, and setting pIsValid to false tells the host to refuse the submit.
		/// </summary>
		private void OnOption01ValidateData(MindManager.OptionPane pOptionPane, out bool pIsValid)
		{
			// init return values
			pIsValid = true;
			// check for valid values
			string strErrInfo = moLinkerOptionsManager.IsValidForm(moFrmOptions01);
			if (!strErrInfo.Equals(string.Empty)) {
				// display user message
				MessageBox.Show(strErrInfo, AssemblyResource.Manager["RES_ERR_OptionsForm"], MessageBoxButtons.OK, MessageBoxIcon.Error);
				// refuse saving the data
				pIsValid = false;
			}
		}
		#endregion
		#region Eventhandler for MindManager OnDocumentOpened, OnDocumentSelectionChange and OnIdle Event
		/// <summary>
		/// Runs when a document opens. It shows a two-step progress window while
		/// CheckAndMarkUpdatedProjects scans the active document, then lists any updated projects.
		/// Every exception is swallowed so that opening a document is never interrupted, and
		/// finally always removes the progress window and restores the cursor.
		/// </summary>
		private void OnDocumentOpened(int eventFlag, MmEventTime time, object pSource, ref object pExtra)
		{
			try {
				//set progress bar basics
				moProgressForm = new ProgressForm();
				moProgressForm.Presenter.View.ProgressBarMinimum = 0;
				moProgressForm.Presenter.View.ProgressBarMaximum = 2;
				moProgressForm.Presenter.View.ProgressBarStep = 2;
				moProgressForm.Presenter.View.ProgressBarValue = 0;
				moProgressForm.Show();
				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_CHECKPROJECTUPDATES"];
				moProgressForm.Presenter.View.UpdateView();
				//set hour glass cursor
				Cursor.Current = Cursors.WaitCursor;

				// Returns a text listing the projects it marked as updated. An empty string means
				// none, and no message is shown.
				string updatedProjectsList = moMMMapManager.CheckAndMarkUpdatedProjects(moMMApp.ActiveDocument);

				// CheckAndMarkUpdatedProjects does an refresh of the gui Do an refresh again to show last generated information
				moProgressForm.Presenter.View.UpdateView();

				// any updated project?
				if (!updatedProjectsList.Equals("")) {
					ShowInfoMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_LABEL_UPDATECHECKHEADER"] + "\n" + updatedProjectsList);
				}
			}
			catch (ApplicationException) {
				// {-- Ok for now
			}
			catch (Exception) {
				// {-- Ok for now
			}
			finally {
				if ((moProgressForm != null)) {
					moProgressForm.Close();
					moProgressForm.Dispose();
					moProgressForm = null;
				}
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Routes each selection change. It records the selected document and topic, hides both
		/// properties forms and reads the topic's SMP id. For each kind it sets
		/// enmSelectedSmartType, the local and view-only flags and the visible command groups, and,
		/// when auto-properties is on, the task pane content. A change that arrives while the
		/// resource pool is loading, or with no source, leaves all of this state untouched.
		/// </summary>
		private void OnDocumentSelection(int eventFlag, MmEventTime time, object pSource, ref object pExtra)
		{
			bool bolIsSummaryTask = false;
			string strProjectType = "";
			string strViewType = "";

			try {
				// Check if a refresh on the resource pool cache is in progress In this case, the selection change event comes sometimes after we are open modal dialogs..
				if (mbolReadResourcePoolThreadIsRunning) {
					// Modal dialogs may be open while the pool thread runs, so the change is
					// refused with a message instead of reopening forms over them.
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_RefreshResourcePoolCacheThreadIsRunning"]);
					return;
				}

				// Auf gltige MindManager-Exemplare berprfen
				if ((pSource == null)) {
					return;
				}

				// TaskProperties aktualisieren
				// Document holen
				moSelectedDocument = moMMApp.ActiveDocument;
				// moSelectedTopic may become null here. The return below then keeps the previous
				// menus, and the save handlers later report that no topic is selected.
				moSelectedTopic = moMMApp.ActiveDocument.Selection.PrimaryTopic;

				if ((moSelectedTopic == null)) {
					return;
				}

				// close the form, should be done to be able to set the layout back
				if (moFrmProjectProperties.Visible)
					moFrmProjectProperties.Hide();
				// Both forms are hidden first so the pane can be switched to the form that fits
				// the new selection.
				if (moFrmTaskProperties.Visible)
					moFrmTaskProperties.Hide();

				//determine the color of the selected task topic
				if ((moSelectedTopic.AllSubTopics.Count > 0) || (moSelectedTopic.Level == 1)) {
					// A topic with subtopics, or any topic at level 1, counts as a summary task.
					// For example, a childless topic at level 3 is a normal task, while a
					// childless topic at level 1 still counts as a summary.
					bolIsSummaryTask = true;
				} else {
					bolIsSummaryTask = false;
				}
				//-----------------------------------------------

				string strActiveSmartTopicType = moMMDataManager.GetTopicSMPId(moSelectedTopic);

				// The SMP id chooses the branch. ProjectSMP and TaskSMP get their own handling,
				// and every other id, including an unknown one, falls to the topic menus.
				switch (strActiveSmartTopicType) {
					// Project lists change no flags or menus, so the state left by the previous
					// selection stays in place.
					case "ProjectListSMP":
						// no change on toolbar setting..
						break;
					case "ProjectSMP":
						enmSelectedSmartType = enumSmartType.enmTypeProject;
						strProjectType = moMMDataManager.GetAttribute(moSelectedTopic, "PROJECTTYPE");
						if (strProjectType.Equals("LOCAL")) {
							mbolIsLocalProject = true;
							// Rebuilds the local pool from moCurrentProjectData. That model is
							// loaded from the topic by the task branch below and by the local
							// save, check-in and check-out paths.
							RefreshLocalResourcePoolCache(moCurrentProjectData);
						} else {
							mbolIsLocalProject = false;
						}

						strViewType = moMMDataManager.GetAttribute(moSelectedTopic, "VIEWTYPE");
						if (strViewType.Equals("VIEWONLY")) {
							mbolIsViewOnlyProject = true;
						} else {
							mbolIsViewOnlyProject = false;
						}

						// Task and topic commands are hidden first. Then either the project
						// commands or, for a view-only project, only the data-view commands are
						// shown.
						SetTaskLinkerContextMenu(false);
						SetTopicLinkerContextMenu(false);
						if (!(mbolIsViewOnlyProject)) {
							SetProjectLinkerContextMenu(true);
						} else {
							SetProjectLinkerContextMenu(false);
							SetProjectLinkerViewOnlyContextMenu(true);
						}

						// View-only projects never open the project form, even when
						// auto-properties is on.
						if (mbolFlagAutoProperties && !(mbolIsViewOnlyProject)) {
							//Show ProjectForm
							ShowTaskPane(1);
							// Slot 1 of ShowTaskPane is the project form. Passing true makes
							// EditFormProjectProperties call Update on the model it loaded.
							EditFormProjectProperties(mbolIsLocalProject, true);
						}
						break;
					case "TaskSMP":
						enmSelectedSmartType = enumSmartType.enmTypeTask;

						// get relevant project data
						mbolIsLocalProject = false;
						// The previous result is cleared before the search, so a task outside any
						// project is not matched to the project found on an earlier call.
						moMMMapManager.SearchProjectTopicResult = null;
						moMMMapManager.SearchProjectTopic(moSelectedTopic);
						// If no project topic is found, mbolIsLocalProject has already been set to
						// false, and mbolIsViewOnlyProject keeps the value from the previous
						// selection.
						if (moMMMapManager.SearchProjectTopicResult != null) {
							strProjectType = moMMDataManager.GetAttribute(moMMMapManager.SearchProjectTopicResult, "PROJECTTYPE");
							if (strProjectType.Equals("LOCAL")) {
								//get local project model
								moMMDataManager.GetProjectData(moMMMapManager.SearchProjectTopicResult, ref moCurrentProjectData);
								
								mbolIsLocalProject = true;
								RefreshLocalResourcePoolCache(moCurrentProjectData);
							} else {
								mbolIsLocalProject = false;
							}
							strViewType = moMMDataManager.GetAttribute(moMMMapManager.SearchProjectTopicResult, "VIEWTYPE");
							if (strViewType.Equals("VIEWONLY")) {
								mbolIsViewOnlyProject = true;
							} else {
								mbolIsViewOnlyProject = false;
							}
						}

						SetProjectLinkerContextMenu(false);
						SetTopicLinkerContextMenu(false);
						if (!(mbolIsViewOnlyProject)) {
							SetTaskLinkerContextMenu(true);
						} else {
							SetTaskLinkerContextMenu(false);
						}


						if (mbolFlagAutoProperties && !(mbolIsViewOnlyProject)) {
							// Slot 2 of ShowTaskPane is the task form. The summary flag decides
							// which task fields stay editable.
							ShowTaskPane(2);
							EditFormTaskProperties(bolIsSummaryTask, mbolIsLocalProject);
						}
						break;
					default:
						// Any other topic shows the topic-level commands and hides the project and
						// task groups.
						enmSelectedSmartType = enumSmartType.enmTypeOther;
						SetProjectLinkerContextMenu(false);
						SetTaskLinkerContextMenu(false);
						SetTopicLinkerContextMenu(true);
						break;
				}
			} catch (ApplicationException exc) {
				//report al errors except RPC server errors
				ShowErrorMessage(mstrProjectLinkerFriendlyName, exc.Message);
			} catch (Exception exc) {
				//unknown failure
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_ONDOCUMENTSELECTION"] + "\n" + exc.Message);
			}
		}

		private void OnDocumentActivated(int eventFlag, MmEventTime time, object pSource, ref object pExtra)
		{
			//nothing yet, just for test
		}

		/// <summary>
		/// Reacts to topics the host adds. A topic that already existed, as reported in the first
		/// element of pExtra, is ignored. New TaskSMP and ProjectSMP topics get a GUID if they have
		/// none, and a default model is written into their data and their SMP view. Every failure
		/// is shown as a message and never reaches the host.
		/// </summary>
		private void OnObjectAdded(int eventFlag, MmEventTime time, object pSource, ref object pExtra)
		{
			string strNewGUID = "";

			try {
				//Mindmanager Version check.
				if (pSource == null) {
					return;
				}

				MindManager.Topic oAdjustTopic = null;
				string strAdjustTopicParentData = "";
				bool bolTopicAlreadyExists = false;

				// Validate object type
				MindManager.DocumentObject oDocObject = (MindManager.DocumentObject)pSource;
				if (oDocObject.Type == MindManager.MmDocumentObjectType.mmDocumentObjectTypeTopic) {
					oAdjustTopic = (MindManager.Topic)oDocObject;
					if ((oAdjustTopic != null) && (oAdjustTopic.ParentTopic != null)) {
						strAdjustTopicParentData = oAdjustTopic.ParentTopic.Text;
					}
				}

				if (pExtra != null) {
					// pExtra arrives as an array whose element 0 tells whether the topic already
					// existed. A null pExtra leaves the flag false, so the topic is handled as
					// new.
					bolTopicAlreadyExists = (bool)(((System.Array)(pExtra)).GetValue(0));
				}

				// Debugging
				MindManager.MmDocumentEventFlags iFlag = (MindManager.MmDocumentEventFlags)eventFlag;
				// The event details are written to the trace output for every added object, before
				// the type filter below.
				string strEventData = BuildMMEventDebugInfo(EVENT_NAME_OBJECTADDED, iFlag, oDocObject, oAdjustTopic, time, bolTopicAlreadyExists, strAdjustTopicParentData);
				Trace.WriteLine(strEventData);

				// Was a new topic added or just copied? Only handle new created topics
				if (!(bolTopicAlreadyExists) && (oAdjustTopic != null)) {
					string strTopicSMPID = moMMMapManager.GetSMPId(oAdjustTopic);

					switch (strTopicSMPID) {
						case "TaskSMP":
							// Do handling, when a new task SMP topic was added
							// ==================================================

							//get the already marked with external file data
							EVRINO.PSLinkerAddIn.Adapter.TaskAdapter markedTask = new EVRINO.PSLinkerAddIn.Adapter.TaskAdapter();
							// Reads any task data the topic already carries, for example data
							// written by an external process before the topic was added.
							moMMDataManager.GetTaskData(oAdjustTopic, ref markedTask);

							//is there already something from an external process?
							if((markedTask!=null) && (markedTask.Name!="") && (markedTask.Name!=AssemblyResource.Manager["RES_DEFAULTS_TASKNAME"])){
								//"reset" this action, since the server id is already known
								markedTask.TaskUID = -1;
								// A task already carrying a real name, one that is neither empty
								// nor the default task name, keeps its data. Only its three ids
								// are reset to -1 and written back, and the default model is not
								// applied. For example, a topic that already holds a task named
								// "Design" keeps that name but loses TaskUID, TaskID and
								// TaskIDNew.
								markedTask.TaskID = -1;
								markedTask.TaskIDNew = -1;
								moMMDataManager.SetTaskData(oAdjustTopic, markedTask);
								return;
							}

							// No PSLinkerGUID Tag => Task SMP was Copied via Copy/Paste => We need a new GUID
							strNewGUID = moMMDataManager.GetPSLinkerGUID(oAdjustTopic);
							// An existing GUID is kept. A new one is created only when the topic
							// has no GUID tag.
							if (strNewGUID.Equals("")) {
								strNewGUID = System.Guid.NewGuid().ToString();
								moMMDataManager.SetPSLinkerGUID(oAdjustTopic, strNewGUID);
							}

							// Init an new Task
							EVRINO.PSLinkerAddIn.Adapter.TaskAdapter oNewTask = moProject2003Rules.GetDefaultTask();
							// The default task from the rules object gets the topic's GUID before
							// it is stored, so the stored data and the separate GUID tag agree.
							oNewTask.PSLinkerGUID = strNewGUID;
							// Save the new model to the topic
							moMMDataManager.SetTaskData(oAdjustTopic, oNewTask);
							// Update the topics SMP Data
							moMMMapManager.SetTaskSMPTopicData(oAdjustTopic, oNewTask);

							// Update card if needed (it may be open)
							if (moFrmTaskProperties.Visible) {
								// If the task form is open, its name and duration fields are
								// refreshed from the default model, so it does not show values
								// from the earlier selection.
								moFrmTaskProperties.Presenter.View.TaskName = oNewTask.Name;
								moFrmTaskProperties.Presenter.View.DurationUI = oNewTask.DurationUI;
								moFrmTaskProperties.Presenter.View.DurationUIFormat = oNewTask.DurationFormatUI;
							}

							break;
						case "ProjectSMP":
							// Do handling, when a new project SMP topic was added
							// ===================================================

							// No PSLinkerGUID Tag => Project SMP was Copied via Copy/Paste => We need a new GUID
							strNewGUID = moMMDataManager.GetPSLinkerGUID(oAdjustTopic);
							// Same GUID rule as for tasks: an existing GUID stays, and a missing
							// one is created and stored.
							if (strNewGUID.Equals("")) {
								strNewGUID = System.Guid.NewGuid().ToString();
								moMMDataManager.SetPSLinkerGUID(oAdjustTopic, strNewGUID);
							}

							// Init a new project
							EVRINO.PSLinker2003.ProjectDataModel.Project oNewProject = moProject2003Rules.GetDefaultProject();
							oNewProject.PSLinkerGUID = strNewGUID;
							// Save the new model to the topic
							moMMDataManager.SetProjectData(oAdjustTopic, oNewProject);
							// Update the topics SMP Data
							moMMMapManager.SetProjectSMPTopicData(oAdjustTopic, oNewProject);

							//no bulk update on form => no need for further actions
							if (moFrmProjectProperties.Visible) {
								// Only the project name is pushed to an open project form. The
								// other fields are not refreshed.
								moFrmProjectProperties.Presenter.View.ProjectName = oNewProject.ProjectName;
							}
							break;
					}
				}
			} catch (ApplicationException ex) {
				//report al errors except RPC server errors
				ShowErrorMessage(mstrProjectLinkerFriendlyName, ex.Message);
			} catch (Exception exc) {
				//unknown failure
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_ONOBJECTADDED"] + "\n" + exc.Message);
			}
		}
		#endregion
		#region Eventhandler for MindManager OnObjectModified, OnObjectDeleted Events
		private void OnObjectModified(int eventFlag, MmEventTime time, object pSource, ref object pExtra)
		{
			// nothing implemented yet
		}

		private void OnObjectDeleted(int eventFlag, MmEventTime time, object pSource, ref object pExtra)
		{
			// nothing implemented yet
		}

		private void OnIdle(int eventFlag, MmEventTime time, object pSource, ref object pExtra)
		{
			// nothing implemented yet
		}
		#endregion
		#region PSLinker Visio Addin Class And CommandBar Event Handling
		#region call OnHelp
		/// <summary>
		/// Help is always enabled and never checked, whatever is selected.
		/// </summary>
		private void CmdOnlineHelp_UpdateState(ref bool pEnabled, ref bool pChecked)
		{
			pEnabled=true;
			pChecked=false;
		}

		/// <summary>
		/// Click handlers in this class first check the command's VisibleInDynamicMenu flag and do
		/// nothing when it is hidden, so a command the menus have hidden cannot run.
		/// </summary>
		private void CmdOnlineHelp_Click()
		{
			try {
				// Control visible?
				if (!((MindManager.Command)mhtCommands[CMD_NAME_ONLINEHELP]).VisibleInDynamicMenu) {
					return;
				}
				//display the online help
				moHelpForm.ShowHelpFile();
			} catch (ApplicationException exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, exc.Message);
			} catch (Exception exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CMDCLICK"] + "\n" + exc.Message);
			}
		}
		#endregion
		#region call SyncProject
		/// <summary>
		/// Enabled only when the primary topic is a project topic and the command is visible in the
		/// dynamic menu. Any exception, for example when no document is active, leaves both flags
		/// as the host passed them in.
		/// </summary>
		private void CmdSyncProject_UpdateState(ref bool pEnabled, ref bool pChecked)
		{
			try {
				// Shape with valid PSLinkerData?
				if (moMMMapManager.IsProjectSMP(moMMApp.ActiveDocument.Selection.PrimaryTopic)) {
					// Control visible?
					if (!((MindManager.Command)mhtCommands[CMD_NAME_SYNCPROJECT]).VisibleInDynamicMenu) {
						pEnabled = false;
					} else {
						pEnabled = true;
					}
					pChecked = false;
				} else {
					pEnabled = false;
					pChecked = false;
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Picks the local or the server sync worker from the primary topic's PROJECTTYPE and runs
		/// it on a background thread unless a sync is already running.
		/// </summary>
		private void CmdSyncProject_Click()
		{
			string strProjectType = "";

			try {
				// Control visible?
				if (!((MindManager.Command)mhtCommands[CMD_NAME_SYNCPROJECT]).VisibleInDynamicMenu) {
					return;
				}

				// Selectet Topic already checked in UpdateState-Event
				if (moMMApp.ActiveDocument.Selection.PrimaryTopic == null) {
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_SAVENOTOPICSELECTED"]);
					return;
				}

				// get projetct type LOCAL or SERVER
				strProjectType = moMMDataManager.GetAttribute(moMMApp.ActiveDocument.Selection.PrimaryTopic, "PROJECTTYPE");
				// Only the exact value "LOCAL" selects the local worker. Every other value,
				// including a missing attribute, syncs against the server.
				if (strProjectType.Equals("LOCAL")){
					thsSyncProjectStart = new ThreadStart(CmdSyncLocalProjectProcess);
				}else{
					thsSyncProjectStart = new ThreadStart(CmdSyncServerProjectProcess);
				}

				// Start Thread
				if (mbolSyncProjectThreadIsRunning) {
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_SyncProjectThreadIsRunning", new object[] {
						""
					}]);
					return;
				}
				thSyncProject = new Thread(thsSyncProjectStart);
				thSyncProject.IsBackground = true;
				thSyncProject.Name = "CmdSyncProjectProcessor";
				// The flag is set before Start, so a click that arrives while the thread is
				// starting is already refused.
				mbolSyncProjectThreadIsRunning = true;
				thSyncProject.Start();
			} catch (Exception exc) {
				//prt the error on screen
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CmdSyncProjectStartThread"] + "\n" + exc.Message);
			}
		}

		/// <summary>
		/// Rebuilds the server project map under moSelectedTopic from moCurrentSyncServerProject,
		/// then creates links and business topics and shows the project form. It writes to
		/// moProgressForm at each step, so it must run while its caller holds an open progress
		/// window.
		/// </summary>
		private void CmdSyncServerProjectProcess_OnExecute(MindManager.Document oMMDocument)
		{
			//some short info
			moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_SYNCPROJECT_CREATEMAP"];
			moProgressForm.Presenter.View.UpdateView();


			// Create a server project map
			moNewProjectTopic = moMMMapManager.CreateProjectMap(moMMApp.ActiveDocument.Guid, moSelectedTopic, moCurrentSyncServerProject, 0, "DEFAULTVIEW", 1);

			// Update the project SMP Data
			moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_SYNCPROJECT_UPDATEMAP"];
			moProgressForm.Presenter.View.UpdateView();


			//just some more information
			moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_CREATELINKS"];
			moProgressForm.Presenter.View.UpdateView();

			// Adjust any links in the map
			moMMMapManager.CreateProjectMapLinks(moMMApp.ActiveDocument, moCurrentSyncServerProject, moNewProjectTopic);

			// Business Topics anlegen
			moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_CREATEBUSITOPICS"];
			moProgressForm.Presenter.View.UpdateView();
			// Business topics are created for the DEFAULTVIEW layout that the map was built with.
			moMMMapManager.CreateProjectMapBusinessTopics(moMMApp.ActiveDocument, moNewProjectTopic, "DEFAULTVIEW");

			//display the properties of the new map, toooo
			EditFormProjectProperties(false, false);
			// The form was bound with bolUpdateModel false, so EditFormProjectProperties skipped
			// Update. Update(false) is called here on the loaded model instead.
			moProjectModel.Update(false);
			moProgressForm.Presenter.View.UpdateView();
		}

		/// <summary>
		/// Follows the server sync steps, but builds the map from moCurrentLocalProject, marks the
		/// new topic LOCAL and anchors the links on that new topic. No progress message is set
		/// before the map is built.
		/// </summary>
		private void CmdSyncLocalProject_OnExecute(MindManager.Document oMMDocument)
		{
			// Create a server project map
			MindManager.Topic newTopic = moMMMapManager.CreateProjectMap(moMMApp.ActiveDocument.Guid, moSelectedTopic, moCurrentLocalProject, 0, "DEFAULTVIEW", 1);
			// The LOCAL tag is what later makes OnDocumentSelection treat this topic as a local
			// project.
			moMMDataManager.SetAttribute(newTopic,"PROJECTTYPE","LOCAL");

			// Adjust any links in the map
			moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_CREATELINKS"];
			moProgressForm.Presenter.View.UpdateView();
			moMMMapManager.CreateProjectMapLinks(moMMApp.ActiveDocument, moCurrentLocalProject, newTopic);

			// Business Topics anlegen
			moMMMapManager.CreateProjectMapBusinessTopics(moMMApp.ActiveDocument, newTopic, "DEFAULTVIEW");

			//display the properties of the new map, too
			EditFormProjectProperties(true, false);
			moProjectModel.Update(false);
			moProgressForm.Presenter.View.UpdateView();
		}
		#endregion
		#region call AddServerProject
		/// <summary>
		/// Enabled exactly when the command is visible. It is never checked. Unlike the
		/// project-bound commands, it does not depend on the selected topic.
		/// </summary>
		private void CmdAddServerProject_UpdateState(ref bool pEnabled, ref bool pChecked)
		{
			// Control visible?
			if (((MindManager.Command)mhtCommands[CMD_NAME_ADDSERVERPROJECT]).VisibleInDynamicMenu) {
				pEnabled = true;
			} else {
				pEnabled = false;
			}

			pChecked = false;
		}

		/// <summary>
		/// Adds an empty subtopic under the primary topic, tags it with SMPID ProjectSMP and
		/// PROJECTTYPE SERVER, and applies the default project appearance.
		/// </summary>
		private void CmdAddServerProject_Click()
		{
			try {
				// Control visible?
				if (!((MindManager.Command)mhtCommands[CMD_NAME_ADDSERVERPROJECT]).VisibleInDynamicMenu) {
					return;
				}

				// selected topic exists?
				if (moMMApp.ActiveDocument.Selection.PrimaryTopic == null) {
					// With no primary topic, the error goes through the ApplicationException catch
					// below and is shown to the user.
					throw new ApplicationException(AssemblyResource.Manager["RES_ERR_NOTOPICSELECTED"]);
				}

				// create new topic
				MindManager.Topic newTopic = moMMApp.ActiveDocument.Selection.PrimaryTopic.AddSubTopic("");

				// Set the SMPID
				moMMDataManager.SetAttribute(newTopic, "SMPID", "ProjectSMP");
				// Set the Project type: SERVER
				moMMDataManager.SetAttribute(newTopic, "PROJECTTYPE", "SERVER");

				// Update the topics SMP Data
				moSMPLayouter.SetProjectSMPDefaultLayout(newTopic);
			} catch (ApplicationException exc) {
				//report al errors except RPC server errors
				ShowErrorMessage(mstrProjectLinkerFriendlyName, exc.Message);
			} catch (Exception exc) {
				//unknown failure
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CMDCLICK"] + "\n" + exc.Message);
			}
		}
		#endregion
		#region call AddLocalProject
		private void CmdAddLocalProject_UpdateState(ref bool pEnabled, ref bool pChecked)
		{
			// Control visible?
			if (((MindManager.Command)mhtCommands[CMD_NAME_ADDLOCALPROJECT]).VisibleInDynamicMenu) {
				pEnabled = true;
			} else {
				pEnabled = false;
			}

			pChecked = false;
		}

		/// <summary>
		/// Same as the server variant except that the new topic is tagged PROJECTTYPE LOCAL.
		/// </summary>
		private void CmdAddLocalProject_Click()
		{
			try {
				// Control visible?
				if (!((MindManager.Command)mhtCommands[CMD_NAME_ADDLOCALPROJECT]).VisibleInDynamicMenu) {
					return;
				}

				// selected topic exists?
				if (moMMApp.ActiveDocument.Selection.PrimaryTopic == null) {
					throw new ApplicationException(AssemblyResource.Manager["RES_ERR_NOTOPICSELECTED"]);
				}

				// create new topic
				MindManager.Topic newTopic = moMMApp.ActiveDocument.Selection.PrimaryTopic.AddSubTopic("");

				// Set the SMPID
				moMMDataManager.SetAttribute(newTopic, "SMPID", "ProjectSMP");
				// Set the Project type: LOCAL
				moMMDataManager.SetAttribute(newTopic, "PROJECTTYPE", "LOCAL");

				// Update the topics SMP Data
				moSMPLayouter.SetProjectSMPDefaultLayout(newTopic);
			} catch (ApplicationException exc) {
				//report al errors except RPC server errors
				ShowErrorMessage(mstrProjectLinkerFriendlyName, exc.Message);
			} catch (Exception exc) {
				//unknown failure
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CMDCLICK"] + "\n" + exc.Message);
			}
		}
		#endregion
		#region call ImportServerProject
		private void CmdImportServerProject_UpdateState(ref bool pEnabled, ref bool pChecked)
		{
			// Control visible?
			if (((MindManager.Command)mhtCommands[CMD_NAME_IMPORTSERVERPROJECT]).VisibleInDynamicMenu) {
				pEnabled = true;
			} else {
				pEnabled = false;
			}

			pChecked = false;
		}

		/// <summary>
		/// Starts the server import on a background thread unless an import is already running. A
		/// failure to start is shown with the RES_ERR_ImportServerProjectStartThread text.
		/// </summary>
		private void CmdImportServerProject_Click()
		{
			try {
				// Control visible?
				if (!((MindManager.Command)mhtCommands[CMD_NAME_IMPORTSERVERPROJECT]).VisibleInDynamicMenu) {
					return;
				}

				// Start Thread
				thsImportServerProjectStart = new ThreadStart(CmdImportServerProjectProcess);
				if (mbolImportServerProjectThreadIsRunning) {
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_ImportServerProjectThreadIsRunning", new object[] {
						""
					}]);
					return;
				}
				thImportServerProject = new Thread(thsImportServerProjectStart);
				thImportServerProject.IsBackground = true;
				thImportServerProject.Name = "CmdImportServerProjectProcessor";

				//everything is ok, start import..
				mbolImportServerProjectThreadIsRunning = true;
				thImportServerProject.Start();
			} catch (Exception exc) {
				//prt the error on screen
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_ImportServerProjectStartThread"] + "\n" + exc.Message);
			}
		}

		/// <summary>
		/// Builds a map for moCurrentImportServerProject under the primary topic, using depth 0 and
		/// DEFAULTVIEW, tags it SERVER, then creates links anchored on moSelectedTopic and business
		/// topics on the new topic. Every step reports to moProgressForm.
		/// </summary>
		private void CmdImportServerProjectProcess_OnExecute(MindManager.Document oMMDocument)
		{
			// Create a server project map
			MindManager.Topic importProjectTopic = moMMMapManager.CreateProjectMap(moMMApp.ActiveDocument.Guid, moMMApp.ActiveDocument.Selection.PrimaryTopic, moCurrentImportServerProject, 0, "DEFAULTVIEW", 0);

			// Set this topic as SERVER Project
			moMMDataManager.SetAttribute(importProjectTopic, "PROJECTTYPE", "SERVER");

			// Adjust any links in the map
			moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_CREATELINKS"];
			moProgressForm.Presenter.View.UpdateView();
			moMMMapManager.CreateProjectMapLinks(moMMApp.ActiveDocument, moCurrentImportServerProject, moSelectedTopic);

			// Business Topics anlegen
			moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_CREATEBUSITOPICS"];
			moProgressForm.Presenter.View.UpdateView();
			moMMMapManager.CreateProjectMapBusinessTopics(moMMApp.ActiveDocument, importProjectTopic, "DEFAULTVIEW");

			moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_IMPORTPROJECT_FINISHED"];
			moProgressForm.Presenter.View.UpdateView();
		}
		#endregion
		#region call CreateMultiProjectView
		private void CmdCreateMultiProjectView_UpdateState(ref bool pEnabled, ref bool pChecked)
		{
			// Control visible?
			if (((MindManager.Command)mhtCommands[CMD_NAME_CREATEMULTIPROJECTVIEW]).VisibleInDynamicMenu) {
				pEnabled = true;
			} else {
				pEnabled = false;
			}

			pChecked = false;
		}

		/// <summary>
		/// Starts the multi-project view build on a background thread, refused while a previous
		/// build is running.
		/// </summary>
		private void CmdCreateMultiProjectView_Click()
		{
			try {
				// Control visible?
				if (!((MindManager.Command)mhtCommands[CMD_NAME_CREATEMULTIPROJECTVIEW]).VisibleInDynamicMenu) {
					return;
				}
				thsCreateMultiProjectViewStart = new ThreadStart(CmdCreateMultiProjectViewProcess);
				if (mbolCreateMultiProjectViewThreadIsRunning) {
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_CreateMultiProjectViewThreadIsRunning", new object[] {
						""
					}]);
					return;
				}
				thCreateMultiProjectView = new Thread(thsCreateMultiProjectViewStart);
				thCreateMultiProjectView.IsBackground = true;
				thCreateMultiProjectView.Name = "CmdCreateMultiProjectViewProcessor";
				mbolCreateMultiProjectViewThreadIsRunning = true;
				thCreateMultiProjectView.Start();
			} catch (Exception exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CreateMultiProjectViewStartThread"] + "\n" + exc.Message);
			}
		}

		/// <summary>
		/// Builds a section AppConfiguration.MultiProjectViewDepth levels deep from
		/// moCurrentCreateMultiProject. The section is tagged SERVER and VIEWONLY, so
		/// OnDocumentSelection later hides the editing commands and the properties form for it.
		/// </summary>
		private void CmdCreateMultiProjectView_OnExecute(MindManager.Document oMMDocument)
		{
			// Create a multi project section, view only
			MindManager.Topic viewProjectTopic = moMMMapManager.CreateProjectMap(moMMApp.ActiveDocument.Guid, moMMApp.ActiveDocument.Selection.PrimaryTopic, moCurrentCreateMultiProject, AppConfiguration.MultiProjectViewDepth, "VIEWONLY", 0);

			moMMDataManager.SetAttribute(viewProjectTopic, "PROJECTTYPE", "SERVER");
			moMMDataManager.SetAttribute(viewProjectTopic, "VIEWTYPE", "VIEWONLY");
		}
		#endregion
		#region call UpdateMultiProjectView
		private void CmdUpdateMultiProjectView_UpdateState(ref bool pEnabled, ref bool pChecked)
		{
			// Control visible?
			if (((MindManager.Command)mhtCommands[CMD_NAME_UPDATEMULTIPROJECTVIEW]).VisibleInDynamicMenu) {
				pEnabled = true;
			} else {
				pEnabled = false;
			}

			pChecked = false;
		}

		/// <summary>
		/// Starts the multi-project view update on its own thread and flag, separate from the
		/// create command, so both can be refused independently.
		/// </summary>
		private void CmdUpdateMultiProjectView_Click()
		{
			try {
				// Control visible?
				if (!((MindManager.Command)mhtCommands[CMD_NAME_UPDATEMULTIPROJECTVIEW]).VisibleInDynamicMenu) {
					return;
				}
				thsUpdateMultiProjectViewStart = new ThreadStart(CmdUpdateMultiProjectViewProcess);
				if (mbolUpdateMultiProjectViewThreadIsRunning) {
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_UpdateMultiProjectViewThreadIsRunning", new object[] {
						""
					}]);
					return;
				}
				thUpdateMultiProjectView = new Thread(thsUpdateMultiProjectViewStart);
				thUpdateMultiProjectView.IsBackground = true;
				thUpdateMultiProjectView.Name = "CmdUpdateMultiProjectViewProcessor";
				mbolUpdateMultiProjectViewThreadIsRunning = true;
				thUpdateMultiProjectView.Start();
			} catch (Exception exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_UpdateMultiProjectViewStartThread"] + "\n" + exc.Message);
			}
		}

		/// <summary>
		/// Rebuilds the view-only section under moSelectedTopic with the same depth as when it was
		/// created. The last argument is 1 here, while the create path passes 0.
		/// </summary>
		private void CmdUpdateMultiProjectView_OnExecute(MindManager.Document oMMDocument)
		{
			//some short info
			moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_SYNCPROJECT_CREATEMAP"];
			moProgressForm.Presenter.View.UpdateView();


			// Create a server project map
			moMMMapManager.CreateProjectMap(moMMApp.ActiveDocument.Guid, moSelectedTopic, moCurrentCreateMultiProject, AppConfiguration.MultiProjectViewDepth, "VIEWONLY", 1);
		}

		#endregion
		#region call ImportLocalProject
		private void CmdImportLocalProject_UpdateState(ref bool pEnabled, ref bool pChecked)
		{
			// Control visible?
			if (((MindManager.Command)mhtCommands[CMD_NAME_IMPORTLOCALPROJECT]).VisibleInDynamicMenu) {
				pEnabled = true;
			} else {
				pEnabled = false;
			}

			pChecked = false;
		}

		/// <summary>
		/// Starts the local import on a background thread unless one is running. A start failure is
		/// reported with its own resource text.
		/// </summary>
		private void CmdImportLocalProject_Click()
		{
			try {
				// Control visible?
				if (!((MindManager.Command)mhtCommands[CMD_NAME_IMPORTLOCALPROJECT]).VisibleInDynamicMenu) {
					return;
				}

				// Start Thread
				thsImportLocalProjectStart = new ThreadStart(CmdImportLocalProjectProcess);
				if (mbolImportLocalProjectThreadIsRunning) {
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_ImportLocalProjectThreadIsRunning", new object[] {
						""
					}]);
					return;
				}
				thImportLocalProject = new Thread(thsImportLocalProjectStart);
				thImportLocalProject.IsBackground = true;
				thImportLocalProject.Name = "CmdImportLocalProjectProcessor";
				// Runs in a single-threaded apartment, as the local save worker does for its file
				// dialog. The server import thread does not set this.
				thImportLocalProject.SetApartmentState(ApartmentState.STA);

				//everything is ok, start import..
				mbolImportLocalProjectThreadIsRunning = true;
				thImportLocalProject.Start();
			} catch (Exception exc) {
				//prt the error on screen
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_ImportLocalProjectStartThread"] + "\n" + exc.Message);
			}
		}

		/// <summary>
		/// Builds a map for moCurrentLocalProject under the primary topic, tags it LOCAL, then
		/// creates links anchored on moSelectedTopic and business topics on the new topic, ending
		/// with the import-finished message.
		/// </summary>
		private void CmdImportLocalProjectProcess_OnExecute(MindManager.Document oMMDocument)
		{
			// Create a local project map
			MindManager.Topic importProjectTopic = moMMMapManager.CreateProjectMap(moMMApp.ActiveDocument.Guid, moMMApp.ActiveDocument.Selection.PrimaryTopic, moCurrentLocalProject, 0, "DEFAULTVIEW", 0);

			// Set topic type: LOCAL
			moMMDataManager.SetAttribute(importProjectTopic, "PROJECTTYPE", "LOCAL");

			// Adjust any links in the map
			moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_CREATELINKS"];
			moProgressForm.Presenter.View.UpdateView();
			moMMMapManager.CreateProjectMapLinks(moMMApp.ActiveDocument, moCurrentLocalProject, moSelectedTopic);

			// Business Topics anlegen
			moMMMapManager.CreateProjectMapBusinessTopics(moMMApp.ActiveDocument, importProjectTopic, "DEFAULTVIEW");

			// the finish information
			moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_IMPORTPROJECT_FINISHED"];
			moProgressForm.Presenter.View.UpdateView();
		}
		#endregion
		#region call SaveServerProject
		/// <summary>
		/// Same rule as the other project commands: enabled only for a project topic with the
		/// command visible. Any exception leaves the flags unchanged.
		/// </summary>
		private void CmdSaveServerProject_UpdateState(ref bool pEnabled, ref bool pChecked)
		{
			try {
				// Shape with valid PSLinkerData?
				if (moMMMapManager.IsProjectSMP(moMMApp.ActiveDocument.Selection.PrimaryTopic)) {
					// Control visible?
					if (!((MindManager.Command)mhtCommands[CMD_NAME_SAVESERVERPROJECT]).VisibleInDynamicMenu) {
						pEnabled = false;
					} else {
						pEnabled = true;
					}
					pChecked = false;
				} else {
					pEnabled = false;
					pChecked = false;
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Starts the server save on the shared save thread. A save of either kind that is already
		/// running makes this click show an error and return.
		/// </summary>
		private void CmdSaveServerProject_Click()
		{
			try {
				// Control visible?
				if (!((MindManager.Command)mhtCommands[CMD_NAME_SAVESERVERPROJECT]).VisibleInDynamicMenu) {
					return;
				}

				// Start Thread
				thsSaveProjectStart = new ThreadStart(CmdSaveServerProjectProcess);
				if (mbolSavingThreadIsRunning) {
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_SaveProjectThreadIsRunning", new object[] {
						""
					}]);
					return;
				}
				thSaveProject = new Thread(thsSaveProjectStart);
				thSaveProject.IsBackground = true;
				thSaveProject.Name = "CmdSaveServerProjectProcessor";
				mbolSavingThreadIsRunning = true;
				thSaveProject.Start();
			} catch (Exception exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CmdSaveProjectStartThread"] + "\n" + exc.Message);
			}
		}

		/// <summary>
		/// Server save worker. It parses the selected project topic into a model, asks for
		/// confirmation when the server copy changed after the map, renumbers the WBS codes,
		/// reconciles resources with the cached pool and sends the synchronize request. It then
		/// reads the project back to replace unknown UIDs and stamps the save time on the topic.
		/// When the confirmation dialog returns true, a FormatException ends the work silently.
		/// </summary>
		private void CmdSaveServerProjectProcess()
		{
			string result = "";
			string strServerDataForLog = "";
			try {

				//set progress bar basics
				moProgressForm = new ProgressForm();
				moProgressForm.Presenter.View.ProgressBarMinimum = 0;
				// Six steps of one each: analyse, WBS, call server, save, refresh and finish.
				moProgressForm.Presenter.View.ProgressBarMaximum = 6;
				moProgressForm.Presenter.View.ProgressBarStep = 1;
				moProgressForm.Presenter.View.ProgressBarValue = 0;
				moProgressForm.Show();

				//set hour glass cursor
				Cursor.Current = Cursors.WaitCursor;

				//analyse project map
				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_ANALYSEMAP"];
				moProgressForm.Presenter.View.UpdateView();
				// Parsing raises the topic-found event, which writes each task name into this
				// progress window.
				EVRINO.PSLinker2003.ProjectDataModel.Project currentProject = moProjectPlanManager.ParseProjectMap2ProjectModel(moMMApp.ActiveDocument, moMMApp.ActiveDocument.Selection.PrimaryTopic);


				//save only, if the project was changed since the last open/save
				DateTime mmLastUpdated = (currentProject.MMLastSaved > currentProject.MMLastUpdated) ? currentProject.MMLastSaved : currentProject.MMLastUpdated;
				// A ProjectID of -1 skips the server check. Otherwise the later of MMLastSaved and
				// MMLastUpdated is compared with the server's LastModified. For example, saved at
				// 10:00, updated at 11:00 and modified on the server at 11:30 gives 11:00 earlier
				// than 11:30, so the dialog is shown.
				if (currentProject.ProjectID != -1) {
					EVRINO.PSLinkerAddIn.Components.ProjectStatusData currentProjectStatus = moProjectPlanManager.GetProjectStatus(currentProject.ProjectID);
					if (currentProjectStatus.LastModified > mmLastUpdated) {
						if (ShowYesNoDialog(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_INFO_PROJECTFILECHANGED", new object[] {
							currentProject.ProjectName,
							currentProjectStatus.LastModified.ToShortDateString() + " " + currentProjectStatus.LastModified.ToShortTimeString()
						}])) {
							// FormatException is only the signal for the dialog answer. The
							// matching catch below ends the method without showing a message.
							throw new FormatException();
						}
					}
				}


				//generate new WBS
				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_RECALCWBS"];
				moProgressForm.Presenter.View.UpdateView();
				// WBS codes are recalculated before the request XML is built, so the server
				// receives the renumbered structure.
				currentProject.CalculateNewTaskWBSCode();

				//check dropped, modified or new resources
				moProjectPlanManager.RebuildProjectResources(ref currentProject, moDSResourcePoolCache);

				//call server
				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_CALLPDS"];
				moProgressForm.Presenter.View.UpdateView();
				//get project syncronize request
				result = currentProject.GetProjectSynchronizeXML("");
				// The request is copied aside before result is overwritten by the server reply.
				strServerDataForLog = result;
				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_SAVEPDS"];
				moProgressForm.Presenter.View.UpdateView();
				Prj2003PDSManager pdscal = new Prj2003PDSManager();
				result = pdscal.ExecuteProjectSyncRequest(result);

				//parse return
				XmlDocument serverMessages = new XmlDocument();
				// Setting XmlResolver to null stops LoadXml from resolving external resources
				// named in the reply.
				serverMessages.XmlResolver = null;
				serverMessages.LoadXml(result);
				XmlNode serverProjectIDNode = serverMessages.SelectSingleNode("Reply/ProjectSynchronize/ServerProjectID");
				// The reply must contain Reply/ProjectSynchronize/ServerProjectID. If the node is
				// absent the InnerText access throws, and a non-numeric value makes Int32.Parse
				// throw. Both cases are reported through the generic catch.
				int serverProjectId = Int32.Parse(serverProjectIDNode.InnerText);

				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_REFRESHPROJECT"];
				moProgressForm.Presenter.View.UpdateView();
				//replace unknown UIDs
				EVRINO.PSLinker2003.ProjectDataModel.Project replaceProject = pdscal.ExecuteGetProjectRequest(serverProjectId);
				// The project is read back from the server by its id, so ReplaceUnknownUID can
				// give tasks created in the map the UIDs the server assigned. Link UIDs and stored
				// UIDs in the map are then rewritten to match.
				moProjectPlanManager.ReplaceUnknownUID(ref currentProject, replaceProject);
				moMMMapManager.ReplaceLinkUIDs(ref currentProject);
				// false selects the server variant of the UID replacement. The local save passes
				// true.
				moMMMapManager.ReplaceStorageUIDsWithModelUIDs(moMMApp.ActiveDocument, moMMApp.ActiveDocument.Selection.PrimaryTopic, currentProject, false);

				//set latest save timestamp
				moMMMapManager.SetProjectDate(moMMApp.ActiveDocument.Selection.PrimaryTopic, EVRINO.PSLinkerAddIn.Components.MMMapManager.enumProjectDateTypes.enmDateMMLastSaved, DateTime.Now);

				//save finished
				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_SAVEFINISHED"];
				moProgressForm.Presenter.View.UpdateView();

				//display the properties UI
				EditFormProjectProperties(false, false);
				// The project form is rebound to the topic's updated data, and its Update is
				// skipped in favour of Update(false).
				moProjectModel.Update(false);
				moProgressForm.Presenter.View.UpdateView();

			} catch (FormatException) {
				// katch all for the "NO"-dialog.. No need to display an error.. Just simple going back..
			} catch (ThreadAbortException) {
				// An abort sent by Disconnect is cancelled so the thread leaves normally through
				// finally, which clears the save flag and closes the window.
				Thread.ResetAbort();
			} catch (ApplicationException exc) {

				//report the the error
				ShowErrorMessage(mstrProjectLinkerFriendlyName, exc.Message);
			} catch (Exception exc) {

				//report the the error
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CMDCLICK"] + "\n" + exc.Message);
			} finally {
				//clear the flag
				mbolSavingThreadIsRunning = false;
				// Close UI
				if ((moProgressForm != null)) {
					moProgressForm.Close();
					moProgressForm.Dispose();
					moProgressForm = null;
				}
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion
		#region call SaveLocalProject
		/// <summary>
		/// Same enablement rule as the server save. The menus decide which of the two save commands
		/// is visible.
		/// </summary>
		private void CmdSaveLocalProject_UpdateState(ref bool pEnabled, ref bool pChecked)
		{
			try {
				// Shape with valid PSLinkerData?
				if (moMMMapManager.IsProjectSMP(moMMApp.ActiveDocument.Selection.PrimaryTopic)) {
					// Control visible?
					if (!((MindManager.Command)mhtCommands[CMD_NAME_SAVELOCALPROJECT]).VisibleInDynamicMenu) {
						pEnabled = false;
					} else {
						pEnabled = true;
					}
					pChecked = false;
				} else {
					pEnabled = false;
					pChecked = false;
				}
			} catch (Exception) {
			}
		}

		private void CmdSaveLocalProject_Click()
		{
			try {
				// Control visible?
				if (!((MindManager.Command)mhtCommands[CMD_NAME_SAVELOCALPROJECT]).VisibleInDynamicMenu) {
					return;
				}

				// Start Thread
				thsSaveProjectStart = new ThreadStart(CmdSaveLocalProjectProcess);
				if (mbolSavingThreadIsRunning) {
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_SaveProjectThreadIsRunning", new object[] {
						""
					}]);
					return;
				}
				thSaveProject = new Thread(thsSaveProjectStart);
				thSaveProject.IsBackground = true;
				thSaveProject.Name = "CmdSaveLocalProjectProcessor";
				// STA is needed because this worker may show a SaveFileDialog, and Windows Forms
				// dialogs need a single-threaded apartment.
				thSaveProject.SetApartmentState(ApartmentState.STA);
				mbolSavingThreadIsRunning = true;
				thSaveProject.Start();
			} catch (Exception exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CmdSaveProjectStartThread"] + "\n" + exc.Message);
			}
		}

		/// <summary>
		/// Local save worker. It parses the selected project topic, then asks for a file name when
		/// the model has none, or else asks for confirmation when the file was updated after the
		/// map. It then opens the progress window, renumbers the WBS codes, reconciles resources
		/// with the local pool and passes the synchronize XML to the client processor. Finally it
		/// reads the saved file back to fix UIDs and copies the file's data onto the project topic.
		/// </summary>
		private void CmdSaveLocalProjectProcess()
		{
			string result = "";
			string projectDataForLog = "";

			try {

				//set hour glass cursor
				Cursor.Current = Cursors.WaitCursor;

				//analyse project map
				EVRINO.PSLinker2003.ProjectDataModel.Project currentProject = moProjectPlanManager.ParseProjectMap2ProjectModel(moMMApp.ActiveDocument, moMMApp.ActiveDocument.Selection.PrimaryTopic);

				//ask for a filename, if not already present
				//--------------------------------------------

				if (currentProject.ProjectFileName.Equals("")) {
					//ask for a filename, if not already present
					SaveFileDialog projectSaveDialog = new System.Windows.Forms.SaveFileDialog();
					// The dialog offers mpp as the default extension, with the filter taken from
					// the import resource text.
					projectSaveDialog.DefaultExt = "mpp";
					projectSaveDialog.Filter = AssemblyResource.Manager["RES_INFO_IMPORTPROJECT_FILEDIALOGFILTER"];

					// The progress window is created only after the file name is settled, so
					// moProgressForm is normally null when it is passed as the dialog owner here.
					DialogResult projectDialogResult = projectSaveDialog.ShowDialog(moProgressForm);
					// Cancel or Abort ends the save silently through the FormatException catch.
					if (projectDialogResult == DialogResult.Abort || projectDialogResult == DialogResult.Cancel) {
						throw new FormatException();
					}

					//remember file name
					if (projectSaveDialog.FileNames.Length > 0) {
						// Only the first name is used. The loop breaks after one entry.
						foreach (string fileName in projectSaveDialog.FileNames) {
							result = fileName;
							break;
						}
					}

					// if no file was entered=>show error
					if (result.Equals("")) {
						// An empty name shows a hint and ends the save in the same way as a
						// cancel.
						ShowInfoMessage("", AssemblyResource.Manager["RES_ERR_SAVEENTERFILENAME"]);
						throw new FormatException();
					}

					currentProject.ProjectFileName = result;
				} else {
					// Check project status
					result = currentProject.ProjectFileName;
					DateTime mmLastUpdated = (currentProject.MMLastSaved > currentProject.MMLastUpdated) ? currentProject.MMLastSaved : currentProject.MMLastUpdated;
					// The file date from the plan manager is compared with the later of the map's
					// save and update times. A newer file triggers the same confirmation as in the
					// server save.
					DateTime mmLastOpenedLocal = moProjectPlanManager.GetDateLocalProjectLastUpdated(result);
					if (mmLastOpenedLocal > mmLastUpdated) {
						if (ShowYesNoDialog(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_INFO_PROJECTFILECHANGED", new object[] {
							result,
							mmLastOpenedLocal.ToShortDateString() + " " + mmLastOpenedLocal.ToShortTimeString()
						}])) {
							throw new FormatException();
						}
					}
				}


				//make the ui
				//-------------------------

				//set progress bar basics
				moProgressForm = new ProgressForm();
				moProgressForm.Presenter.View.ProgressBarMinimum = 0;
				// Four steps of one each: WBS, call client, refresh and finish.
				moProgressForm.Presenter.View.ProgressBarMaximum = 4;
				moProgressForm.Presenter.View.ProgressBarStep = 1;
				moProgressForm.Presenter.View.ProgressBarValue = 0;
				moProgressForm.Show();
				//generate new WBS
				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_RECALCWBS"];
				moProgressForm.Presenter.View.UpdateView();
				currentProject.CalculateNewTaskWBSCode();


				//get a new resource pool by reading the local resources
				moMMDataManager.GetProjectData(moMMApp.ActiveDocument.Selection.PrimaryTopic, ref moCurrentProjectData);
				// The pool is rebuilt from the topic's stored data just before resources are
				// reconciled, so it reflects the topic as it is now.
				RefreshLocalResourcePoolCache(moCurrentProjectData);

				//check dropped, modified or new resources
				moProjectPlanManager.RebuildLocalProjectResources(ref currentProject, moDSLocalResourcePoolCache);


				//call client
				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_CALLPDS"];
				moProgressForm.Presenter.View.UpdateView();

				//get project syncronize request
				projectDataForLog = currentProject.GetProjectSynchronizeXML("");

				// send to local (from) current (to) pds processor
				EVRINO.PSLinkerAddIn.ClientSynchronize.Project2003ClientSynchronizeProcessor pdscal = new EVRINO.PSLinkerAddIn.ClientSynchronize.Project2003ClientSynchronizeProcessor();
				// The client processor receives the same synchronize XML format that the server
				// save sends. Its result is not read.
				pdscal.ProcessProjectSynchronizeRequest(projectDataForLog);

				//refresh the project instance
				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_REFRESHPROJECT"];
				moProgressForm.Presenter.View.UpdateView();
				EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface.Prj2003ProfessionalManager professionalManger = new EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface.Prj2003ProfessionalManager();
				// The saved file is read back, and the file name is set on the model so that it
				// survives when this model is written to the topic below.
				EVRINO.PSLinker2003.ProjectDataModel.Project modelProject = professionalManger.GetProject(result);
				modelProject.ProjectFileName = result;

				//replace unknown UIDs
				moProjectPlanManager.ReplaceLocalUnknownUID(ref currentProject, modelProject);

				moMMMapManager.ReplaceLinkUIDs(ref currentProject);
				// true selects the local variant of the storage UID replacement.
				moMMMapManager.ReplaceStorageUIDsWithModelUIDs(moMMApp.ActiveDocument, moMMApp.ActiveDocument.Selection.PrimaryTopic, currentProject, true);

				//set latest save timestamp
				moMMMapManager.SetProjectDate(moMMApp.ActiveDocument.Selection.PrimaryTopic, EVRINO.PSLinkerAddIn.Components.MMMapManager.enumProjectDateTypes.enmDateMMLastSaved, DateTime.Now);

				// update project map with ProjectMicrosoftProject2003XML
				moMMMapManager.ProjectSMPCopyLocalMapDataToObject(modelProject, moMMApp.ActiveDocument.Selection.PrimaryTopic);
				// The model read from the file replaces the topic's project data, and its GUID is
				// written as the topic's separate GUID tag so both agree.
				moMMDataManager.SetProjectData(moMMApp.ActiveDocument.Selection.PrimaryTopic, modelProject);
				// set the uid on the project SMP on the map
				moMMDataManager.SetPSLinkerGUID(moMMApp.ActiveDocument.Selection.PrimaryTopic, modelProject.PSLinkerGUID);

				//refresh resource cache for local tasks project
				moMMDataManager.GetProjectData(moMMApp.ActiveDocument.Selection.PrimaryTopic, ref moCurrentProjectData);
				// The pool is rebuilt again from the data just written, so the task form sees the
				// file's resources.
				RefreshLocalResourcePoolCache(moCurrentProjectData);

				//save finished
				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_SAVEFINISHED"];
				moProgressForm.Presenter.View.UpdateView();

				//display the properties UI
				EditFormProjectProperties(true, false);
				moProjectModel.Update(false);
				moProgressForm.Presenter.View.UpdateView();
			} catch (FormatException) {
				// katch all for the "NO"-dialog.. No need to display an error.. Just simple going back..
			} catch (ThreadAbortException) {
				Thread.ResetAbort();
			} catch (ApplicationException exc) {

				//report the the error
				ShowErrorMessage(mstrProjectLinkerFriendlyName, exc.Message);
			} catch (Exception exc) {

				//report the the error
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CMDCLICK"] + "\n" + exc.Message);
			} finally {
				//reset saving thread
				mbolSavingThreadIsRunning = false;
				// Close UI
				if ((moProgressForm != null)) {
					moProgressForm.Close();
					moProgressForm.Dispose();
					moProgressForm = null;
				}
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion
		#region call CheckinProject, CheckoutProject
		/// <summary>
		/// Enabled only for a project topic whose check-in command is visible. Exceptions leave the
		/// flags as passed in.
		/// </summary>
		private void CmdCheckinProject_UpdateState(ref bool pEnabled, ref bool pChecked)
		{
			try {
				// Shape with valid PSLinkerData?
				if (moMMMapManager.IsProjectSMP(moMMApp.ActiveDocument.Selection.PrimaryTopic)) {
					// Control visible?
					if (!((MindManager.Command)mhtCommands[CMD_NAME_CHECKINPROJECT]).VisibleInDynamicMenu) {
						pEnabled = false;
					} else {
						pEnabled = true;
					}
					pChecked = false;
				} else {
					pEnabled = false;
					pChecked = false;
				}
			}
			catch (Exception) {
			}
		}

		/// <summary>
		/// Checks in the selected project: by file name for a LOCAL project, by project id
		/// otherwise. The object-added and selection events are off during the call and are turned
		/// back on in finally on every path, including the early returns.
		/// </summary>
		private void CmdCheckinProject_Click()
		{
			string strProjectType = "";

			try {
				// Control visible?
				if (!((MindManager.Command)mhtCommands[CMD_NAME_CHECKINPROJECT]).VisibleInDynamicMenu) {
					return;
				}

				// Selectet Topic already checked in UpdateState-Event
				if (moMMApp.ActiveDocument.Selection.PrimaryTopic == null) {
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_SAVENOTOPICSELECTED"]);
					return;
				}


				// deactivate events
				((MindManager.Event)mhtEvents[EVENT_NAME_OBJECTADDED]).Enabled = false;
				((MindManager.Event)mhtEvents[EVENT_NAME_DOCUMENTSELECTIONCHANGED]).Enabled = false;


				// The project type is read from the live primary topic, not from the recorded
				// moSelectedTopic.
				strProjectType = moMMDataManager.GetAttribute(moMMApp.ActiveDocument.Selection.PrimaryTopic, "PROJECTTYPE");
				if (strProjectType.Equals("LOCAL")) {
					//get the filename
					moMMDataManager.GetProjectData(moMMApp.ActiveDocument.Selection.PrimaryTopic, ref moCurrentProjectData);
					string projectFileName = moCurrentProjectData.ProjectFileName;
					if (projectFileName.Equals("")) {
						ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_NOPROJECTFILENAMEFOUND"]);
						// activate events
						((MindManager.Event)mhtEvents[EVENT_NAME_OBJECTADDED]).Enabled = true;
						((MindManager.Event)mhtEvents[EVENT_NAME_DOCUMENTSELECTIONCHANGED]).Enabled = true;
						return;
					}
					moProjectPlanManager.CheckinLocalProject(projectFileName);
				} else {
					//get the project id
					int projectId = moMMDataManager.GetProjectID(moMMApp.ActiveDocument.Selection.PrimaryTopic);
					// Both 0 and -1 mean the topic has no usable server project id, so nothing is
					// checked in.
					if (projectId == 0 || projectId == -1) {
						ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_NOPROJECTIDFOUND"]);
						// activate events
						((MindManager.Event)mhtEvents[EVENT_NAME_OBJECTADDED]).Enabled = true;
						((MindManager.Event)mhtEvents[EVENT_NAME_DOCUMENTSELECTIONCHANGED]).Enabled = true;
						return;
					}
					moProjectPlanManager.CheckinProject(projectId);
				}

				ShowInfoMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_INFO_PROJECT_CHECKEDIN"]);
			} catch (ApplicationException exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, exc.Message);
			} catch (Exception exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CMDCLICK"] + "\n" + exc.Message);
			}	finally {
				// activate events
				((MindManager.Event)mhtEvents[EVENT_NAME_OBJECTADDED]).Enabled = true;
				((MindManager.Event)mhtEvents[EVENT_NAME_DOCUMENTSELECTIONCHANGED]).Enabled = true;
			}
		}

		private void CmdCheckoutProject_UpdateState(ref bool pEnabled, ref bool pChecked)
		{
			try {
				// Shape with valid PSLinkerData?
				if (moMMMapManager.IsProjectSMP(moMMApp.ActiveDocument.Selection.PrimaryTopic)) {
					// Control visible?
					if (!((MindManager.Command)mhtCommands[CMD_NAME_CHECKOUTPROJECT]).VisibleInDynamicMenu) {
						pEnabled = false;
					} else {
						pEnabled = true;
					}
					pChecked = false;
				} else {
					pEnabled = false;
					pChecked = false;
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Mirror of the check-in handler that calls the check-out methods instead. It follows the
		/// same event switching and the same rules for the file name and the id.
		/// </summary>
		private void CmdCheckoutProject_Click()
		{
			string strProjectType = "";

			try {
				// Control visible?
				if (!((MindManager.Command)mhtCommands[CMD_NAME_CHECKOUTPROJECT]).VisibleInDynamicMenu) {
					return;
				}

				// Selectet Topic already checked in UpdateState-Event
				if (moMMApp.ActiveDocument.Selection.PrimaryTopic == null) {
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_SAVENOTOPICSELECTED"]);
					return;
				}

				// deactivate events
				((MindManager.Event)mhtEvents[EVENT_NAME_OBJECTADDED]).Enabled = false;
				((MindManager.Event)mhtEvents[EVENT_NAME_DOCUMENTSELECTIONCHANGED]).Enabled = false;


				strProjectType = moMMDataManager.GetAttribute(moMMApp.ActiveDocument.Selection.PrimaryTopic, "PROJECTTYPE");
				if (strProjectType.Equals("LOCAL")) {
					//get the filename
					moMMDataManager.GetProjectData(moMMApp.ActiveDocument.Selection.PrimaryTopic, ref moCurrentProjectData);
					string projectFileName = moCurrentProjectData.ProjectFileName;
					if (projectFileName.Equals("")) {
						ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_NOPROJECTFILENAMEFOUND"]);
						// activate events
						((MindManager.Event)mhtEvents[EVENT_NAME_OBJECTADDED]).Enabled = true;
						((MindManager.Event)mhtEvents[EVENT_NAME_DOCUMENTSELECTIONCHANGED]).Enabled = true;
						return;
					}
					moProjectPlanManager.CheckoutLocalProject(projectFileName);
				} else {
					//get the project id
					int projectId = moMMDataManager.GetProjectID(moMMApp.ActiveDocument.Selection.PrimaryTopic);
					if (projectId == 0 || projectId == -1) {
						ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_NOPROJECTIDFOUND"]);
						// activate events
						((MindManager.Event)mhtEvents[EVENT_NAME_OBJECTADDED]).Enabled = true;
						((MindManager.Event)mhtEvents[EVENT_NAME_DOCUMENTSELECTIONCHANGED]).Enabled = true;
						return;
					}
					moProjectPlanManager.CheckoutProject(projectId);
				}

				ShowInfoMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_INFO_PROJECT_CHECKEDOUT"]);
			} catch (ApplicationException exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, exc.Message);
			} catch (Exception exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CMDCLICK"] + "\n" + exc.Message);
			}	finally {
				// activate events
				((MindManager.Event)mhtEvents[EVENT_NAME_OBJECTADDED]).Enabled = true;
				((MindManager.Event)mhtEvents[EVENT_NAME_DOCUMENTSELECTIONCHANGED]).Enabled = true;
			}
		}

		private void CmdSaveMapTemplate_UpdateState(ref bool pEnabled, ref bool pChecked)
		{
			try {
				// Control visible?
				if (((MindManager.Command)mhtCommands[CMD_NAME_SAVEMAPTEMPLATE]).VisibleInDynamicMenu) {
					pEnabled = true;
				} else {
					pEnabled = false;
				}
				pChecked = false;
			} catch (Exception) {
			}
		}

		/// <summary>
		/// CheckDocumentAsTemplate prepares the active document and returns a name, which seeds a
		/// Save As dialog with the .mmat extension. The document is saved only when Show returns
		/// -1, and the dialog's COM reference is released after it closes.
		/// </summary>
		private void CmdSaveMapTemplate_Click()
		{
			try {
				// Control visible?
				if (!((MindManager.Command)mhtCommands[CMD_NAME_SAVEMAPTEMPLATE]).VisibleInDynamicMenu) {
					return;
				}

				// clean up the document
				string templateName = moMMMapManager.CheckDocumentAsTemplate(moMMApp.ActiveDocument);

				// save template
				string fileName = "";
				MindManager.FileDialog fileDialog = moMMApp.GetFileDialog(MindManager.MmFileDialogType.mmFileDialogSaveAs);
				fileDialog.InitialFileName = templateName + ".mmat";
				fileDialog.FilterIndex = 1;
				if (fileDialog.Show() == -1) {
					fileName = fileDialog.Item.ToString();
					moMMApp.ActiveDocument.SaveAs(fileName, false);
				}
				if (Marshal.IsComObject(fileDialog))
					Marshal.ReleaseComObject(fileDialog);
				fileDialog = null;

			} catch (ApplicationException exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, exc.Message);
			} catch (Exception exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CMDCLICK"] + "\n" + exc.Message);
			}
		}

		private void CmdRecalcProject_UpdateState(ref bool pEnabled, ref bool pChecked)
		{
			try {
				// Shape with valid PSLinkerData?
				if (moMMMapManager.IsProjectSMP(moMMApp.ActiveDocument.Selection.PrimaryTopic)) {
					// Control visible?
					if (!((MindManager.Command)mhtCommands[CMD_NAME_RECALCPROJECT]).VisibleInDynamicMenu) {
						pEnabled = false;
					} else {
						pEnabled = true;
					}
					pChecked = false;
				} else {
					pEnabled = false;
					pChecked = false;
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Starts the recalculation worker on a background thread unless one is running. Enablement
		/// requires a project topic.
		/// </summary>
		private void CmdRecalcProject_Click()
		{
			try {
				// Control visible?
				if (!((MindManager.Command)mhtCommands[CMD_NAME_RECALCPROJECT]).VisibleInDynamicMenu) {
					return;
				}

				//set the calulations from server start thread
				thsRecalcProjectStart = new ThreadStart(CmdRecalcProjectProcess);
				if (mbolRecalcProjectThreadIsRunning) {
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_RecalcProjectThreadIsRunning", new object[] {
						""
					}]);
					return;
				}
				thRecalcProject = new Thread(thsRecalcProjectStart);
				thRecalcProject.IsBackground = true;
				thRecalcProject.Name = "CmdRecalcProjectProcessor";

				//everything is ok, start recalc..
				mbolRecalcProjectThreadIsRunning = true;
				thRecalcProject.Start();
			} catch (Exception exc) {
				//prt the error on screen
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CmdRecalcProjectStartThread"] + "\n" + exc.Message);
			}
		}

		/// <summary>
		/// Recalculation worker. It loads the project model from the selected topic and refuses
		/// projects without an id or currently checked out. It then drives the project client to
		/// load the project under its versioned name, save it and close. Both host events are off
		/// while it runs and are turned back on in finally, which also clears the running flag and
		/// closes the progress window.
		/// </summary>
		private void CmdRecalcProjectProcess()
		{
			try {
				// Selectet Topic already checked in UpdateState-Event
				if (moMMApp.ActiveDocument.Selection.PrimaryTopic == null) {
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_SAVENOTOPICSELECTED"]);
					return;
				}

				// deactivate events
				((MindManager.Event)mhtEvents[EVENT_NAME_OBJECTADDED]).Enabled = false;
				((MindManager.Event)mhtEvents[EVENT_NAME_DOCUMENTSELECTIONCHANGED]).Enabled = false;

				// get projectname
				moSelectedTopic = moMMApp.ActiveDocument.Selection.PrimaryTopic;
				// The data is loaded into the shared moProjectModel, the same object the project
				// form is bound to.
				moMMDataManager.GetProjectData(moSelectedTopic, ref moProjectModel);

				string projectName = "";
				int projectID = 0;
				// read data from map
				if (moProjectModel != null) {
					projectName = moProjectModel.ProjectName;
					projectID = moProjectModel.ProjectID;
				}
				// An id of 0 or -1 means the project was never saved to the server, so there is
				// nothing to recalculate.
				if (projectID == 0 || projectID == -1) {
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_NOPROJECTNAMEFOUND"]);
					// activate events
					((MindManager.Event)mhtEvents[EVENT_NAME_OBJECTADDED]).Enabled = true;
					((MindManager.Event)mhtEvents[EVENT_NAME_DOCUMENTSELECTIONCHANGED]).Enabled = true;
					return;
				}

				// Check project checkout status
				EVRINO.PSLinkerAddIn.Components.ProjectStatusData currentProjectStatus = moProjectPlanManager.GetProjectStatus(projectID);
				// A project checked out by anyone is refused, and the message names the user who
				// holds it.
				if ((currentProjectStatus.ProjectCheckedout)) {
					throw new ApplicationException(AssemblyResource.Manager["RES_ERR_IMPORTPROJECT_PROJECTISCHECKEDOUT", new object[] {
						currentProjectStatus.ProjectCheckedoutUser
					}]);
				}

				//set progress bar basics
				moProgressForm = new ProgressForm();
				moProgressForm.Presenter.View.ProgressBarMinimum = 0;
				moProgressForm.Presenter.View.ProgressBarMaximum = 3;
				moProgressForm.Presenter.View.ProgressBarStep = 1;
				moProgressForm.Presenter.View.ProgressBarValue = 0;
				moProgressForm.Show();
				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_RECALCPROJECT_STARTCLIENT"];
				moProgressForm.Presenter.View.UpdateView();
				//set hour glass cursor
				Cursor.Current = Cursors.WaitCursor;

				// start open project client
				EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface.Project2003ProfessionalServerAgent projectClient = new EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface.Project2003ProfessionalServerAgent();
				projectClient.LaunchProject2003Client();

				// load project
				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_RECALCPROJECT_LOADPROJECT", new object[] {
					projectName
				}];
				moProgressForm.Presenter.View.UpdateView();

				// The configured version suffix is appended only when it is missing. For example,
				// with suffix X the name "Plan" becomes "PlanX", while "PlanX" stays as it is.
				if (!projectName.EndsWith(AppConfiguration.DefaultProjectVersionName)) {
					projectName = projectName + AppConfiguration.DefaultProjectVersionName;
				}

				projectClient.LoadProject(projectName);

				// save project
				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_RECALCPROJECT_SAVEPROJECT", new object[] {
					projectName
				}];
				moProgressForm.Presenter.View.UpdateView();

				// Saving the active project in the client is the step that stores the recalculated
				// plan, and closing the client follows.
				projectClient.SaveActiveProject();

				// close open project client
				moProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_RECALCPROJECT_CLOSECLIENT"];
				moProgressForm.Presenter.View.UpdateView();
				projectClient.CloseProject2003Client();

			} catch (ApplicationException exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, exc.Message);
			} catch (Exception exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CMDCLICK"] + "\n" + exc.Message);
			} finally {
				// clear the flag
				mbolRecalcProjectThreadIsRunning = false;
				// activate events
				((MindManager.Event)mhtEvents[EVENT_NAME_OBJECTADDED]).Enabled=true;
				((MindManager.Event)mhtEvents[EVENT_NAME_DOCUMENTSELECTIONCHANGED]).Enabled=true;
				// Close UI
				if ((moProgressForm != null)) {
					moProgressForm.Close();
					moProgressForm.Dispose();
					moProgressForm = null;
				}
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion
		#region AddTask, Flags, Templates,...
		private void CmdAddTask_UpdateState(ref bool pEnabled, ref bool pChecked)
		{
			try {
				// Control visible?
				if (((MindManager.Command)mhtCommands[CMD_NAME_ADDTASK]).VisibleInDynamicMenu) {
					pEnabled = true;
				} else {
					pEnabled = false;
				}

				pChecked = false;
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Adds an empty subtopic tagged TaskSMP under the primary topic and applies the default
		/// task appearance. Selecting the new topic forces the editor to refresh, and the selection
		/// event fires for it.
		/// </summary>
		private void CmdAddTask_Click()
		{
			try {
				// Control visible?
				if (!((MindManager.Command)mhtCommands[CMD_NAME_ADDTASK]).VisibleInDynamicMenu) {
					return;
				}

				if (moMMApp.ActiveDocument.Selection.PrimaryTopic == null) {
					throw new ApplicationException(AssemblyResource.Manager["RES_ERR_NOTOPICSELECTED"]);
				}

				// Neues Topic anlegen
				MindManager.Topic newTopic = moMMApp.ActiveDocument.Selection.PrimaryTopic.AddSubTopic("");

				// Paket ID anlegen = Standard-SMP
				moMMDataManager.SetAttribute(newTopic, "SMPID", "TaskSMP");

				// Update the topics SMP Data
				moSMPLayouter.SetTaskSMPDefaultLayout(newTopic);

				// Update des Editors erzwingen
				moMMApp.ActiveDocument.Selection.Set(newTopic);

			} catch (ApplicationException exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, exc.Message);
			} catch (Exception exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CMDCLICK"] + "\n" + exc.Message);
			}
		}

		/// <summary>
		/// Always enabled. The checked state mirrors mbolFlagAutoLayoutRefresh.
		/// </summary>
		private void CmdFlagAutoLayoutRefreshOption_UpdateState(ref bool pEnabled, ref bool pChecked)
		{
			bool flag1 = true;

			try {
				// Control visible?
				pEnabled = true;

				if (mbolFlagAutoLayoutRefresh == false) {
					pChecked = false;
				} else if ((mbolFlagAutoLayoutRefresh == flag1)) {
					pChecked = true;
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Flips the flag and swaps the caption to the action the next click would take: the SETON
		/// text while the flag is off, the SETOFF text while it is on.
		/// </summary>
		private void CmdFlagAutoLayoutRefreshOption_Click()
		{
			bool flag1 = true;

			try {
				// Control visible?
				if (!((MindManager.Command)mhtCommands[CMD_NAME_FLAGAUTOLAYOUTREFRESHOPTION]).VisibleInDynamicMenu) {
					return;
				}

				// toggle flag
				mbolFlagAutoLayoutRefresh = !(mbolFlagAutoLayoutRefresh);

				if (mbolFlagAutoLayoutRefresh == false) {
					((MindManager.Command)mhtCommands[CMD_NAME_FLAGAUTOLAYOUTREFRESHOPTION]).Caption = AssemblyResource.Manager["RES_COMMAND_FLAGAUTOLAYOUTREFRESHOPTION_SETON"];
				} else if ((mbolFlagAutoLayoutRefresh == flag1)) {
					((MindManager.Command)mhtCommands[CMD_NAME_FLAGAUTOLAYOUTREFRESHOPTION]).Caption = AssemblyResource.Manager["RES_COMMAND_FLAGAUTOLAYOUTREFRESHOPTION_SETOFF"];
				}

			} catch (ApplicationException exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, exc.Message);
			} catch (Exception exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CMDCLICK"] + "\n" + exc.Message);
			}
		}

		private void CmdFlagDataContainerVisible_UpdateState(ref bool pEnabled, ref bool pChecked)
		{
			try {
				// Shape with valid PSLinkerData?
				if (moMMMapManager.IsProjectSMP(moMMApp.ActiveDocument.Selection.PrimaryTopic)) {
					// Control visible?
					if (!((MindManager.Command)mhtCommands[CMD_NAME_FLAGDATACONTAINERVISIBLE]).VisibleInDynamicMenu) {
						pEnabled = false;
					} else {
						pEnabled = true;
					}
					pChecked = false;
				} else {
					pEnabled = false;
					pChecked = false;
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Acts on the document and topic recorded at the last selection change, not on the live
		/// selection.
		/// </summary>
		private void CmdFlagDataContainerVisible_Click()
		{
			try {
				// Control visible?
				if (!((MindManager.Command)mhtCommands[CMD_NAME_FLAGDATACONTAINERVISIBLE]).VisibleInDynamicMenu) {
					return;
				}
				moMMMapManager.SetProjectMapContainerVisibleState(moSelectedDocument, moSelectedTopic, true);
			} catch (Exception) {
			}
		}

		private void CmdFlagDataContainerNotVisible_UpdateState(ref bool pEnabled, ref bool pChecked)
		{
			try {
				// Shape with valid PSLinkerData?
				if (moMMMapManager.IsProjectSMP(moMMApp.ActiveDocument.Selection.PrimaryTopic)) {
					// Control visible?
					if (!((MindManager.Command)mhtCommands[CMD_NAME_FLAGDATACONTAINERNOTVISIBLE]).VisibleInDynamicMenu) {
						pEnabled = false;
					} else {
						pEnabled = true;
					}
					pChecked = false;
				} else {
					pEnabled = false;
					pChecked = false;
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Same as the visible command but passes false, hiding the project map's data containers.
		/// </summary>
		private void CmdFlagDataContainerNotVisible_Click()
		{
			try {
				// Control visible?
				if (!((MindManager.Command)mhtCommands[CMD_NAME_FLAGDATACONTAINERNOTVISIBLE]).VisibleInDynamicMenu) {
					return;
				}
				moMMMapManager.SetProjectMapContainerVisibleState(moSelectedDocument, moSelectedTopic, false);
			} catch (Exception) {
			}
		}

		private void CmdFlagDataContainerPropViewModeAll_UpdateState(ref bool pEnabled, ref bool pChecked)
		{
			try {
				// Shape with valid PSLinkerData?
				if (moMMMapManager.IsProjectSMP(moMMApp.ActiveDocument.Selection.PrimaryTopic)) {
					// Control visible?
					if (!((MindManager.Command)mhtCommands[CMD_NAME_FLAGDATACONTAINERPROPVIEWMODEALL]).VisibleInDynamicMenu) {
						pEnabled = false;
					} else {
						pEnabled = true;
					}
					pChecked = false;
				} else {
					pEnabled = false;
					pChecked = false;
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Sets the property view of the recorded project map to show all properties. The basic
		/// command below passes false.
		/// </summary>
		private void CmdFlagDataContainerPropViewModeAll_Click()
		{
			try {
				// Control visible?
				if (!((MindManager.Command)mhtCommands[CMD_NAME_FLAGDATACONTAINERPROPVIEWMODEALL]).VisibleInDynamicMenu) {
					return;
				}
				moMMMapManager.SetProjectMapContainerPropViewState(moSelectedDocument, moSelectedTopic, true);
			} catch (Exception) {
			}
		}

		private void CmdFlagDataContainerPropViewModeBasic_UpdateState(ref bool pEnabled, ref bool pChecked)
		{
			try {
				// Shape with valid PSLinkerData?
				if (moMMMapManager.IsProjectSMP(moMMApp.ActiveDocument.Selection.PrimaryTopic)) {
					// Control visible?
					if (!((MindManager.Command)mhtCommands[CMD_NAME_FLAGDATACONTAINERPROPVIEWMODEBASIC]).VisibleInDynamicMenu) {
						pEnabled = false;
					} else {
						pEnabled = true;
					}
					pChecked = false;
				} else {
					pEnabled = false;
					pChecked = false;
				}
			} catch (Exception) {
			}
		}

		private void CmdFlagDataContainerPropViewModeBasic_Click()
		{
			try {
				// Control visible?
				if (!((MindManager.Command)mhtCommands[CMD_NAME_FLAGDATACONTAINERPROPVIEWMODEBASIC]).VisibleInDynamicMenu) {
					return;
				}
				moMMMapManager.SetProjectMapContainerPropViewState(moSelectedDocument, moSelectedTopic, false);
			} catch (Exception) {
			}
		}

		#endregion
		#endregion
		#region Event Handling PSLinkerSMP Class
		/// <summary>
		/// Answers the host's map-part query for project lists. It returns true with the localized
		/// name as both name and undo caption only for ProjectListSMP topics, and false with empty
		/// strings otherwise. Every path assigns all three out values.
		/// </summary>
		private void PSLinkerSMP_OnIsProjectListMapPartTopic(MindManager.Topic oTopic, out bool isMapPart, out string name, out string undoCaption)
		{
			string strAttributeValue = moMMDataManager.GetTopicSMPId(oTopic);
			switch (strAttributeValue) {
				case "ProjectListSMP":
					//this is a mappart topic, write data to abolish..
					name = AssemblyResource.Manager["RES_SMP_PROJECTLISTNAME"];
					undoCaption = AssemblyResource.Manager["RES_SMP_PROJECTLISTNAME"];
					isMapPart = true;
					break;
				default:
					// not handled for this part
					isMapPart = false;
					name = "";
					undoCaption = "";
					break;
			}
		}

		/// <summary>
		/// Map-part query for ProjectSMP topics, with the same pattern as the project-list query.
		/// </summary>
		private void PSLinkerSMP_OnIsProjectMapPartTopic(MindManager.Topic oTopic, out bool isMapPart, out string name, out string undoCaption)
		{
			string strAttributeValue = moMMDataManager.GetTopicSMPId(oTopic);
			switch (strAttributeValue) {
				case "ProjectSMP":
					//this is a mappart topic, write data to abolish..
					name = AssemblyResource.Manager["RES_SMP_PROJECTNAME"];
					undoCaption = AssemblyResource.Manager["RES_SMP_PROJECTNAME"];
					isMapPart = true;
					break;
				default:
					// not handled for this part
					isMapPart = false;
					name = "";
					undoCaption = "";
					break;
			}
		}

		/// <summary>
		/// Map-part query for TaskSMP topics, with the same pattern.
		/// </summary>
		private void PSLinkerSMP_OnIsTaskMapPartTopic(MindManager.Topic oTopic, out bool isMapPart, out string name, out string undoCaption)
		{
			string strAttributeValue = moMMDataManager.GetTopicSMPId(oTopic);
			switch (strAttributeValue) {
				case "TaskSMP":
					//this is a mappart topic, write data to abolish..
					name = AssemblyResource.Manager["RES_SMP_TASKNAME"];
					undoCaption = AssemblyResource.Manager["RES_SMP_TASKNAME"];
					isMapPart = true;
					break;
				default:
					// not handled for this part
					isMapPart = false;
					name = "";
					undoCaption = "";
					break;
			}
		}
		#endregion
		#region Event Handling ProjectListSMP Class
		/// <summary>
		/// For a newly inserted list topic, the selection moves to its parent, or to the central
		/// topic when it has none, before the topic is deleted. Then the server import starts as if
		/// its command had been clicked; that call still returns early when the command is hidden.
		/// Success is always reported.
		/// </summary>
		private void ProjectListSMP_OnRefresh(MindManager.Topic oTopic, bool isNewTopic, out bool success)
		{
			if (isNewTopic) {
				//do not show the topic to the user, since it was just appended
				if (oTopic.ParentTopic != null) {
					oTopic.ParentTopic.SelectOnly();
				} else {
					moMMApp.ActiveDocument.CentralTopic.SelectOnly();
				}
				oTopic.Delete();
				//request the import of the server projects
				CmdImportServerProject_Click();
			}
			success = true;
		}

		/// <summary>
		/// Refresh is offered and runs silently, without automatic refresh.
		/// </summary>
		private void ProjectListSMP_OnGetRefreshOptions(MindManager.Topic oTopic, out bool ProvidesRefreshFunctionality, out bool SilentRefreshEnabled, out bool AutoRefreshEnabled)
		{
			// init return values
			ProvidesRefreshFunctionality = true;
			SilentRefreshEnabled = true;
			AutoRefreshEnabled = false;
		}
		#endregion
		#region Event Handling ProjectSMP Class
		private void ProjectSMP_OnGetRefreshOptions(MindManager.Topic oTopic, out bool ProvidesRefreshFunctionality, out bool SilentRefreshEnabled, out bool AutoRefreshEnabled)
		{
			ProvidesRefreshFunctionality = true;
			SilentRefreshEnabled = true;
			AutoRefreshEnabled = false;
		}

		private void ProjectSMP_OnRefresh(MindManager.Topic oTopic, bool isNewTopic, out bool success)
		{
			success = true;
		}
		#endregion
		#region Event Handling TaskSMP Class
		/// <summary>
		/// Task topics offer no refresh at all.
		/// </summary>
		private void TaskSMP_OnGetRefreshOptions(MindManager.Topic oTopic, out bool ProvidesRefreshFunctionality, out bool SilentRefreshEnabled, out bool AutoRefreshEnabled)
		{
			// turn off refreshing feature
			ProvidesRefreshFunctionality = false;
			SilentRefreshEnabled = false;
			AutoRefreshEnabled = false;
		}
		#endregion
		#region Eventhandler for Projektkarte Enter/Cancel/Clear
		/// <summary>
		/// Writes moProjectModel back to moSelectedTopic: first the full data, then the project id
		/// and GUID as separate tags, then the SMP view and the business topic values. It re-lays
		/// out the map when auto-layout is on, then reselects the topic to refresh the editor and
		/// turns the selection event back on.
		/// </summary>
		private void OnProjectPropertiesPresenterSave(object subject)
		{
			try {
				if (subject is ProjectPropertiesPresenter) {
					if (moSelectedTopic == null) {
						throw new ApplicationException(AssemblyResource.Manager["RES_ERR_SAVENOTOPICSELECTED"]);
					}

					// Update the topics data model
					moMMDataManager.SetProjectData(moSelectedTopic, moProjectModel);

					// Key values stored by the data model must be stored seperately as well
					moMMDataManager.SetProjectID(moSelectedTopic, moProjectModel.ProjectID);
					// Key values stored by the data model must be stored seperately as well
					moMMDataManager.SetPSLinkerGUID(moSelectedTopic, moProjectModel.PSLinkerGUID);

					// Update the topics SMP Data
					moMMMapManager.SetProjectSMPTopicData(moSelectedTopic, moProjectModel);
					// Update SMP business topic data
					moMMBusinessTopicManager.SetProjectSMPBusinessTopicValues(moSelectedDocument, moSelectedTopic);

					// If auto layout, then refresh the whole map
					if (mbolFlagAutoLayoutRefresh) {
						// The whole project map is re-laid out, not just the edited topic.
						moMMMapManager.RefreshProjectMapLayout(moSelectedTopic);
					}

					// Force an update at the editor for removed content
					moSelectedDocument.Selection.Set(moSelectedTopic);

					// Nderungen wurden abgeschlossen => Event reaktivieren
					((MindManager.Event)mhtEvents[EVENT_NAME_DOCUMENTSELECTIONCHANGED]).Enabled = true;
				}
			} catch (ApplicationException exc) {
				// Errors are rethrown to the presenter that raised the save, not shown here.
				throw exc;
			} catch (Exception exc) {
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ONPROJECTPRESENTERSAVE"] + "\n" + exc.Message, exc);
			}
		}

		/// <summary>
		/// Reselects the recorded topic with the selection event off, so the editor refreshes
		/// without the selection handler reopening forms. A NullReferenceException is swallowed,
		/// for example when nothing has been selected yet and the recorded document is still null.
		/// </summary>
		private void OnProjectPropertiesPresenterCancel(object subject)
		{
			try {
				if (subject is ProjectPropertiesPresenter) {
					// Deactivate Events
					((MindManager.Event)mhtEvents[EVENT_NAME_DOCUMENTSELECTIONCHANGED]).Enabled = false;

					// Force editor update
					if (moSelectedTopic != null) {
						moSelectedDocument.Selection.Set(moSelectedTopic);
					}

					// Activate Events
					((MindManager.Event)mhtEvents[EVENT_NAME_DOCUMENTSELECTIONCHANGED]).Enabled = true;
				}
			} catch (ApplicationException exc) {
				throw exc;
			} catch (NullReferenceException) {
				// is ok, if nothing was selected...
			} catch (Exception exc) {
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ONPROJECTPRESENTERCANCEL"] + "\n" + exc.Message, exc);
			}
		}
		#endregion
		#region Eventhandler for Tasks Enter/Cancel/Clear
		/// <summary>
		/// Task counterpart of the project save. It writes the full task data, then the task id,
		/// UID and GUID as separate tags, then the SMP view and the business topic values. The
		/// selection event stays off during the writes and is turned back on in finally even after
		/// a failure.
		/// </summary>
		private void OnTaskPropertiesPresenterSave(object subject)
		{
			try {

				if (subject is TaskPropertiesPresenter) {
					if (moSelectedTopic == null) {
						throw new ApplicationException(AssemblyResource.Manager["RES_ERR_SAVENOTOPICSELECTED"]);
					}

					// Deactivate Events
					((MindManager.Event)mhtEvents[EVENT_NAME_DOCUMENTSELECTIONCHANGED]).Enabled = false;

					// Update the topics data model
					moMMDataManager.SetTaskData(moSelectedTopic, moTaskModel);

					// Key values stored by the data model must be stored seperately as well
					moMMDataManager.SetTaskID(moSelectedTopic, moTaskModel.TaskID);
					// Key values stored by the data model must be stored seperately as well
					moMMDataManager.SetTaskUID(moSelectedTopic, moTaskModel.TaskUID);
					// Key values stored by the data model must be stored seperately as well
					moMMDataManager.SetPSLinkerGUID(moSelectedTopic, moTaskModel.PSLinkerGUID);

					// Update the topics SMP Data
					moMMMapManager.SetTaskSMPTopicData(moSelectedTopic, moTaskModel);
					// Update SMP business topic data
					moMMBusinessTopicManager.SetTaskSMPBusinessTopicValues(moSelectedDocument, moSelectedTopic);

					// If auto layout, then refresh the whole map
					if (mbolFlagAutoLayoutRefresh) {
						// When auto-layout is on, the whole map is re-laid out after a task is
						// saved, as after a project save.
						moMMMapManager.RefreshProjectMapLayout(moSelectedTopic);
					}

					// Force an update at the editor for removed content
					moSelectedDocument.Selection.Set(moSelectedTopic);

					// Nderungen wurden abgeschlossen => Event reaktivieren
					((MindManager.Event)mhtEvents[EVENT_NAME_DOCUMENTSELECTIONCHANGED]).Enabled = true;
				}
			} catch (ApplicationException exc) {
				throw exc;
			} catch (Exception exc) {
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ONTASKPRESENTERSAVE"] + "\n" + exc.Message, exc);
			} finally {
				// Nderungen wurden abgeschlossen => Event reaktivieren
				((MindManager.Event)mhtEvents[EVENT_NAME_DOCUMENTSELECTIONCHANGED]).Enabled = true;
			}
		}

		/// <summary>
		/// Switches the selection event off and straight back on. It throws when no topic is
		/// recorded, and swallows null references.
		/// </summary>
		private void OnTaskPropertiesPresenterCancel(object subject)
		{
			try {
				if (subject is TaskPropertiesPresenter) {
					if (moSelectedTopic == null) {
						throw new ApplicationException(AssemblyResource.Manager["RES_ERR_SAVENOTOPICSELECTED"]);
					}

					// Deactivate Events
					((MindManager.Event)mhtEvents[EVENT_NAME_DOCUMENTSELECTIONCHANGED]).Enabled = false;

					// Activate Events
					((MindManager.Event)mhtEvents[EVENT_NAME_DOCUMENTSELECTIONCHANGED]).Enabled = true;

				}
			} catch (ApplicationException exc) {
				throw exc;
			} catch (NullReferenceException) {
				// is ok, if nothing was selected...
			} catch (Exception exc) {
				// Form sensitive handling
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ONTASKPRESENTERCANCEL"] + "\n" + exc.Message, exc);
			}
		}
		#endregion
		#region Handling for Addin Class Customized Local Procedures
		/// <summary>
		/// Sets sync, add-task, layout and data-container commands to bolFlag. Save, check-in,
		/// check-out and recalc depend instead on enmSelectedSmartType and mbolIsLocalProject: a
		/// local project gets the local save and no recalc, a server project gets the server save
		/// and recalc, and any other kind hides all five. Help stays visible. For view-only maps
		/// the caller follows with SetProjectLinkerViewOnlyContextMenu, which hides the editing
		/// commands again.
		/// </summary>
		private void SetProjectLinkerContextMenu(bool bolFlag)
		{
			((MindManager.Command)mhtCommands[CMD_NAME_SYNCPROJECT]).VisibleInDynamicMenu = bolFlag;
			if (enmSelectedSmartType == enumSmartType.enmTypeProject) {
				if (mbolIsLocalProject) {
					// local menues
					((MindManager.Command)mhtCommands[CMD_NAME_SAVELOCALPROJECT]).VisibleInDynamicMenu = true;
					((MindManager.Command)mhtCommands[CMD_NAME_SAVESERVERPROJECT]).VisibleInDynamicMenu = false;
					((MindManager.Command)mhtCommands[CMD_NAME_CHECKINPROJECT]).VisibleInDynamicMenu = true;
					((MindManager.Command)mhtCommands[CMD_NAME_CHECKOUTPROJECT]).VisibleInDynamicMenu = true;
					((MindManager.Command)mhtCommands[CMD_NAME_RECALCPROJECT]).VisibleInDynamicMenu = false;
				} else {
					// server menues
					((MindManager.Command)mhtCommands[CMD_NAME_SAVESERVERPROJECT]).VisibleInDynamicMenu = true;
					((MindManager.Command)mhtCommands[CMD_NAME_SAVELOCALPROJECT]).VisibleInDynamicMenu = false;
					((MindManager.Command)mhtCommands[CMD_NAME_CHECKINPROJECT]).VisibleInDynamicMenu = true;
					((MindManager.Command)mhtCommands[CMD_NAME_CHECKOUTPROJECT]).VisibleInDynamicMenu = true;
					((MindManager.Command)mhtCommands[CMD_NAME_RECALCPROJECT]).VisibleInDynamicMenu = true;
				}
			} else {
				((MindManager.Command)mhtCommands[CMD_NAME_SAVESERVERPROJECT]).VisibleInDynamicMenu = false;
				((MindManager.Command)mhtCommands[CMD_NAME_SAVELOCALPROJECT]).VisibleInDynamicMenu = false;
				((MindManager.Command)mhtCommands[CMD_NAME_CHECKINPROJECT]).VisibleInDynamicMenu = false;
				((MindManager.Command)mhtCommands[CMD_NAME_CHECKOUTPROJECT]).VisibleInDynamicMenu = false;
				((MindManager.Command)mhtCommands[CMD_NAME_RECALCPROJECT]).VisibleInDynamicMenu = false;
			}
			((MindManager.Command)mhtCommands[CMD_NAME_ADDTASK]).VisibleInDynamicMenu = bolFlag;
			((MindManager.Command)mhtCommands[CMD_NAME_FLAGAUTOLAYOUTREFRESHOPTION]).VisibleInDynamicMenu = bolFlag;
			((MindManager.Command)mhtCommands[CMD_NAME_FLAGDATACONTAINERVISIBLE]).VisibleInDynamicMenu = bolFlag;
			((MindManager.Command)mhtCommands[CMD_NAME_FLAGDATACONTAINERNOTVISIBLE]).VisibleInDynamicMenu = bolFlag;
			((MindManager.Command)mhtCommands[CMD_NAME_FLAGDATACONTAINERPROPVIEWMODEALL]).VisibleInDynamicMenu = bolFlag;
			((MindManager.Command)mhtCommands[CMD_NAME_FLAGDATACONTAINERPROPVIEWMODEBASIC]).VisibleInDynamicMenu = bolFlag;
			((MindManager.Command)mhtCommands[CMD_NAME_ONLINEHELP]).VisibleInDynamicMenu = true;
		}

		/// <summary>
		/// Hides every editing command and shows the four data-view commands according to bolFlag,
		/// with help always visible.
		/// </summary>
		private void SetProjectLinkerViewOnlyContextMenu(bool bolFlag)
		{
			// do not allow version edit, save...
			((MindManager.Command)mhtCommands[CMD_NAME_SYNCPROJECT]).VisibleInDynamicMenu = false;
			((MindManager.Command)mhtCommands[CMD_NAME_SAVELOCALPROJECT]).VisibleInDynamicMenu = false;
			((MindManager.Command)mhtCommands[CMD_NAME_SAVESERVERPROJECT]).VisibleInDynamicMenu = false;
			((MindManager.Command)mhtCommands[CMD_NAME_CHECKINPROJECT]).VisibleInDynamicMenu = false;
			((MindManager.Command)mhtCommands[CMD_NAME_CHECKOUTPROJECT]).VisibleInDynamicMenu = false;
			((MindManager.Command)mhtCommands[CMD_NAME_RECALCPROJECT]).VisibleInDynamicMenu = false;
			((MindManager.Command)mhtCommands[CMD_NAME_ADDTASK]).VisibleInDynamicMenu = false;
			((MindManager.Command)mhtCommands[CMD_NAME_FLAGAUTOLAYOUTREFRESHOPTION]).VisibleInDynamicMenu = false;
			// but allow data view
			((MindManager.Command)mhtCommands[CMD_NAME_FLAGDATACONTAINERVISIBLE]).VisibleInDynamicMenu = bolFlag;
			((MindManager.Command)mhtCommands[CMD_NAME_FLAGDATACONTAINERNOTVISIBLE]).VisibleInDynamicMenu = bolFlag;
			((MindManager.Command)mhtCommands[CMD_NAME_FLAGDATACONTAINERPROPVIEWMODEALL]).VisibleInDynamicMenu = bolFlag;
			((MindManager.Command)mhtCommands[CMD_NAME_FLAGDATACONTAINERPROPVIEWMODEBASIC]).VisibleInDynamicMenu = bolFlag;
			// and the help link
			((MindManager.Command)mhtCommands[CMD_NAME_ONLINEHELP]).VisibleInDynamicMenu = true;
		}

		/// <summary>
		/// Only the add-task command follows bolFlag here. Help stays visible.
		/// </summary>
		private void SetTaskLinkerContextMenu(bool bolFlag)
		{
			((MindManager.Command)mhtCommands[CMD_NAME_ADDTASK]).VisibleInDynamicMenu = bolFlag;
			((MindManager.Command)mhtCommands[CMD_NAME_ONLINEHELP]).VisibleInDynamicMenu = true;
		}

		/// <summary>
		/// With AppConfiguration.WorkLocal set, the server import, multi-project view and
		/// add-server commands stay hidden whatever bolFlag says. Local import, local add, template
		/// save and layout follow bolFlag, and both save commands are hidden.
		/// </summary>
		private void SetTopicLinkerContextMenu(bool bolFlag)
		{
			((MindManager.Command)mhtCommands[CMD_NAME_SAVEMAPTEMPLATE]).VisibleInDynamicMenu = bolFlag;
			if (AppConfiguration.WorkLocal) {
				// disable server functions
				((MindManager.Command)mhtCommands[CMD_NAME_IMPORTSERVERPROJECT]).VisibleInDynamicMenu = false;
				((MindManager.Command)mhtCommands[CMD_NAME_CREATEMULTIPROJECTVIEW]).VisibleInDynamicMenu = false;
				((MindManager.Command)mhtCommands[CMD_NAME_UPDATEMULTIPROJECTVIEW]).VisibleInDynamicMenu = false;
			} else {
				// enable server functions
				((MindManager.Command)mhtCommands[CMD_NAME_IMPORTSERVERPROJECT]).VisibleInDynamicMenu = bolFlag;
				((MindManager.Command)mhtCommands[CMD_NAME_CREATEMULTIPROJECTVIEW]).VisibleInDynamicMenu = bolFlag;
				((MindManager.Command)mhtCommands[CMD_NAME_UPDATEMULTIPROJECTVIEW]).VisibleInDynamicMenu = bolFlag;
			}
			((MindManager.Command)mhtCommands[CMD_NAME_IMPORTLOCALPROJECT]).VisibleInDynamicMenu = bolFlag;
			// The view commands are set a second time here with the same result as above, now next
			// to the add-server command.
			if (AppConfiguration.WorkLocal) {
				((MindManager.Command)mhtCommands[CMD_NAME_ADDSERVERPROJECT]).VisibleInDynamicMenu = false;
				((MindManager.Command)mhtCommands[CMD_NAME_CREATEMULTIPROJECTVIEW]).VisibleInDynamicMenu = false;
				((MindManager.Command)mhtCommands[CMD_NAME_UPDATEMULTIPROJECTVIEW]).VisibleInDynamicMenu = false;
			} else {
				((MindManager.Command)mhtCommands[CMD_NAME_ADDSERVERPROJECT]).VisibleInDynamicMenu = bolFlag;
				((MindManager.Command)mhtCommands[CMD_NAME_CREATEMULTIPROJECTVIEW]).VisibleInDynamicMenu = bolFlag;
				((MindManager.Command)mhtCommands[CMD_NAME_UPDATEMULTIPROJECTVIEW]).VisibleInDynamicMenu = bolFlag;
			}
			((MindManager.Command)mhtCommands[CMD_NAME_ADDLOCALPROJECT]).VisibleInDynamicMenu = bolFlag;
			((MindManager.Command)mhtCommands[CMD_NAME_FLAGAUTOLAYOUTREFRESHOPTION]).VisibleInDynamicMenu = bolFlag;
			((MindManager.Command)mhtCommands[CMD_NAME_SAVELOCALPROJECT]).VisibleInDynamicMenu = false;
			((MindManager.Command)mhtCommands[CMD_NAME_SAVESERVERPROJECT]).VisibleInDynamicMenu = false;
			((MindManager.Command)mhtCommands[CMD_NAME_ONLINEHELP]).VisibleInDynamicMenu = true;
		}

		/// <summary>
		/// The pane is created around the empty form's handle and kept hidden. ShowTaskPane later
		/// points it at a properties form and activates it.
		/// </summary>
		private void SetupTaskPanes()
		{
			//create task pane on an empty form
			int taskPaneHwnd = (int) (moFrmEmptyForm.Handle);

			// Add docked task pane
			moLinkerTaskPane= moMMApp.TaskPanes.Add(taskPaneHwnd, AppConfiguration.InstallPath + "Project.gif", "", "");
			//open the v panes
			moLinkerTaskPane.Visible = false;
		}

		/// <summary>
		/// Registers the project and the task business types under their schema identifiers. A data
		/// container is created only for a type whose registration reports IsValid.
		/// </summary>
		private void SetupBusinessTopics()
		{
			// register projek business type
			mbtProject = new ProjectBusinessType(moMMApp);
			mbtProject.RegisterBusinessType("http://schemas.vendor.example/MindManager/PSLinker/2003/Project", "");
			if ((mbtProject.IsValid)) {
				moMMBusinessTopicManager.CreateProjectSMPDataContainer(mbtProject);
			}

			// register task business type
			mbtTask = new TaskBusinessType(moMMApp);
			mbtTask.RegisterBusinessType("http://schemas.vendor.example/MindManager/PSLinker/2003/Task", "");
			if ((mbtTask.IsValid)) {
				moMMBusinessTopicManager.CreateTaskSMPDataContainer(mbtTask);
			}
		}

		/// <summary>
		/// Connects the two progress callbacks: one while a map is built, one while a map is parsed
		/// for saving.
		/// </summary>
		private void SetupPSLinkerEventHandler()
		{
			// installiert den MapAddTaskTopics Event
			moMMMapManager.MapAddTaskTopicsEvent += new MMMapManager.MapAddTaskTopicsHandler(onMapAddTaskTopics);

			// installiert den ParseProjectMap2ProjectModelOnTopicFound Event
			moProjectPlanManager.ParseProjectMap2ProjectModelOnTopicFoundEvent += new ProjectPlanManager.ParseProjectMap2ProjectModelOnTopicFoundHandler(onParseProjectMap2ProjectModelAddTopic);
		}

		/// <summary>
		/// Loads the recorded topic's task data into moTaskModel and fills any blank document id,
		/// topic id and GUID. It binds the model with the map's tasks and the local or server pool,
		/// and passes the project's working-time settings from moProjectModel. Published tasks get
		/// every field disabled, summary tasks get their summary fields disabled, and all other
		/// tasks get every field enabled.
		/// </summary>
		private void EditFormTaskProperties(bool bolIsSummaryTask, bool bolIsLocalProject)
		{
			try {
				// Refresh data in UI
				moMMDataManager.GetTaskData(moSelectedTopic, ref moTaskModel);

				// do some basic inits if needed
				if((moTaskModel.MMDocObjID == "")){
					moTaskModel.MMDocObjID = moSelectedDocument.Guid;
				}
				if((moTaskModel.MMObjID == "")){
					moTaskModel.MMObjID = moSelectedTopic.Guid;
				}
				if((moTaskModel.PSLinkerGUID == "")){
					// A GUID is created only for a task that has none, so an existing GUID is
					// never replaced.
					moTaskModel.PSLinkerGUID = System.Guid.NewGuid().ToString();
				}
				
				// bind date to form
				moTaskModel.IsSummary = bolIsSummaryTask;
				moFrmTaskProperties.Presenter.Model = moTaskModel;

				// Get MapTasks, check for existence as parent
				moFrmTaskProperties.Presenter.MapTasks = moMMMapManager.GetMapTasks(moSelectedDocument, moSelectedTopic);
				if (bolIsLocalProject) {
					moFrmTaskProperties.Presenter.ResourcePool = moDSLocalResourcePoolCache;
					moFrmTaskProperties.Presenter.View.LabelResourcePoolHeader = AssemblyResource.Manager["RES_TASKFORM_LOCALRESPOOLHEADER"];
				} else {
					moFrmTaskProperties.Presenter.ResourcePool = moDSResourcePoolCache;
					moFrmTaskProperties.Presenter.View.LabelResourcePoolHeader = AssemblyResource.Manager["RES_TASKFORM_RESPOOLHEADER"];
				}
				
				// These values come from moProjectModel as last loaded, by the project form or by
				// a recalculation, or from the empty model created in InitComponent.
				moFrmTaskProperties.Presenter.ProjectMinutesPerDay = moProjectModel.MinutesPerDay;
				moFrmTaskProperties.Presenter.ProjectMinutesPerWeek = moProjectModel.MinutesPerWeek;
				moFrmTaskProperties.Presenter.ProjectDaysPerMonth = moProjectModel.DaysPerMonth;

				// take care about sum task and project import settings
				if (moTaskModel.IsPublished) {
					// Published status takes precedence, so a published summary task is fully
					// disabled rather than partly enabled.
					moFrmTaskProperties.Presenter.View.DisableAllTaskFields();
				} else if (bolIsSummaryTask) {
					// summary task, adapt fields
					moFrmTaskProperties.Presenter.View.EnableAllTaskFields();
					moFrmTaskProperties.Presenter.View.DisableSummaryTaskFields();
				} else {
					moFrmTaskProperties.Presenter.View.EnableAllTaskFields();
				}

				// Initialen Sollpunkt ins MindManager-Objekt bzw. in Smart Topic Data schreiben
				moTaskModel.Update();

			} catch (ApplicationException exc) {
				throw exc;
			} catch (Exception exc) {
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_EditFormTaskProperties"] + "\n" + exc.Message, exc);
			}

		}

		/// <summary>
		/// Loads the recorded topic's project data into moProjectModel, fills a blank document id
		/// and GUID, and binds the model to the form. The form shows the local resource section
		/// only for local projects, and the model's Update runs only when bolUpdateModel is true.
		/// </summary>
		private void EditFormProjectProperties(bool bolIsLocalProject, bool bolUpdateModel)
		{
			// Update project settings on ui

			try {
				// Refresh data in UI
				moMMDataManager.GetProjectData(moSelectedTopic, ref moProjectModel);

				// do some basic inits if needed
				if((moProjectModel.MMDocObjID == "")){
					moProjectModel.MMDocObjID = moSelectedDocument.Guid;
				}
				if((moProjectModel.PSLinkerGUID == "")){
					moProjectModel.PSLinkerGUID = System.Guid.NewGuid().ToString();
				}

				// bind data to form
				moFrmProjectProperties.Presenter.Model = moProjectModel;
				if (bolIsLocalProject) {
					moFrmProjectProperties.Presenter.View.ShowLocalResources();
				} else {
					moFrmProjectProperties.Presenter.View.HideLocalResources();
				}
				if (bolUpdateModel) {
					// Initialen Sollpunkt ins MindManager-Objekt bzw. in Smart Topic Data schreiben
					moProjectModel.Update(bolUpdateModel);
				}

			} catch (ApplicationException exc) {
				throw exc;
			} catch (Exception exc) {
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_EditFormProjectProperties"] + "\n" + exc.Message, exc);
			}
		}

		/// <summary>
		/// Prepares a form to be docked: no minimize box, control box, caption, size grip or
		/// taskbar entry, and positioned manually.
		/// </summary>
		private void InitFormsBasicLayout(System.Windows.Forms.Form oForm)
		{
			// disable buttons
			oForm.MinimizeBox = false;
			oForm.ShowInTaskbar = false;
			oForm.ControlBox = false;
			oForm.Text = "";
			oForm.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			oForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		}

		/// <summary>
		/// Takes the topic's top-right corner from GetRect, sends an absolute-position mouse event
		/// with those coordinates, then a left button press and release.
		/// </summary>
		private void SendLeftMouseClickOnTopic(MindManager.Topic oTopic)
		{
			// Get positions
			Rectangle rect = GetRect(oTopic);
			Point topRight = new Point(rect.Right, rect.Top);

			// Left mouse button on topRight
			Win32.mouse_event((int)Win32.MouseEvent.MOUSEEVENTF_ABSOLUTE, topRight.X, topRight.Y, 0, IntPtr.Zero);
			Win32.mouse_event((int)Win32.MouseEvent.MOUSEEVENTF_LEFTDOWN, 0, 0, 0, IntPtr.Zero);
			Win32.mouse_event((int)Win32.MouseEvent.MOUSEEVENTF_LEFTUP, 0, 0, 0, IntPtr.Zero);
		}

		private Point GetBottomLeft(MindManager.Topic topic)
		{
			Rectangle rect = GetRect(topic);
			return new Point(rect.Left, rect.Bottom);
		}

		private Point GetTopRight(MindManager.Topic topic)
		{
			Rectangle rect = GetRect(topic);
			return new Point(rect.Right, rect.Top);
		}

		/// <summary>
		/// Converts the topic's bounding rectangle from document units to client-area pixels. The
		/// client size minus the scrollbar widths from GetSystemMetrics and the margin gives the
		/// usable pixel area. The topic's offset from the visible rectangle's origin, divided by
		/// the visible extent, becomes a fraction of that area, and the size is scaled by the same
		/// ratio.
		/// </summary>
		private Rectangle GetRect(MindManager.Topic topic)
		{
			Win32.RECT rc = new Win32.RECT();

			Win32.GetClientRect((IntPtr)(topic.Document.Window.hWnd), ref rc);

			// get boundings
			float[] boundings = new float[4];
			topic.GetBoundingRect(out boundings[0], out boundings[1], out boundings[2], out boundings[3]);

			//get screen metrics, take into condisdation
			// - scrollbars
			// - info bar
			// - window title bar
			// - window menu
			// - editors toolbar

			// get visible rect = visible points on document
			float[] screenPoints = new float[4];
			topic.Document.GetVisibleRect(out screenPoints[0], out screenPoints[1], out screenPoints[2], out screenPoints[3]);

			//fix the screen size
			int SM_CXVSCROLL = Win32.GetSystemMetrics(2);
			int SM_CYHSCROLL = Win32.GetSystemMetrics(3);

			//Horizontaler Screen = rc.Right - rc.Left - SM_CXVSCROLL
			//Vertikaler Screen = rc.Bottom - rc.Top - SM_CYHSCROLL
			float hScreen = (rc.right - rc.left - SM_CXVSCROLL - CLIENT_RECT_MARGIN);
			// For example, a client width of 1000 and a vertical scrollbar 17 pixels wide leave
			// 1000 - 17 - 3 = 980 usable pixels. The height is reduced by the horizontal scrollbar
			// in the same way.
			float vScreen = (rc.bottom - rc.top - SM_CYHSCROLL - CLIENT_RECT_MARGIN);

			//Ausgabefenster auf Visible Rect nrmieren
			float numFracTop = ((boundings[1] - screenPoints[1]) / (screenPoints[2]));
			float numFracLeft = ((boundings[0] - screenPoints[0]) / (screenPoints[3]));

			int pixelX = (int)(rc.left + numFracTop * hScreen);
			int pixelY = (int)(rc.top + numFracLeft * vScreen);

			//Groen des Topics in Pixeln ermitteln
			int width = (int)(hScreen * boundings[2] / screenPoints[2]);
			// For example, hScreen 800, boundings[2] 50 and screenPoints[2] 400 give a width of
			// 800 * 50 / 400 = 100 pixels. The height uses the same ratio with index 3 and
			// vScreen.
			int height = (int)(vScreen * boundings[3] / screenPoints[3]);

			return new Rectangle(pixelX, pixelY, width, height);
		}

		/// <summary>
		/// Runs its body only once. The first call starts the server pool read unless working
		/// locally, then clears the flag so later calls do nothing.
		/// </summary>
		private void InitCaches()
		{
			// Are the caches initialized yet ?
			if (mbolRefreshResourcePool) {
				// do the init only if not working local
				if (!(AppConfiguration.WorkLocal)) {
					RefreshResourcePoolCache();
				}
				mbolRefreshResourcePool = false;
			}
		}

		/// <summary>
		/// Reads the local pool synchronously on the calling thread, with a wait cursor while it
		/// runs. No shared pool exists for local projects.
		/// </summary>
		private void RefreshLocalResourcePoolCache(EVRINO.PSLinker2003.ProjectDataModel.Project oProject)
		{
			//set wait cursor
			Cursor.Current = Cursors.WaitCursor;
			// read resource pool for local project, no public poll for this
			moDSLocalResourcePoolCache = moProjectPlanManager.GetLocalResourcePoolForProject(oProject);
			//reset cursor
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Starts the server pool read on a background thread unless one is running. A start
		/// failure reuses the save-thread error text.
		/// </summary>
		private void RefreshResourcePoolCache()
		{
			try {

				thsReadResourcePoolStart = new ThreadStart(RefreshResourcePoolCacheProcess);
				//check for another running process
				if (mbolReadResourcePoolThreadIsRunning) {
					ShowErrorMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_ERR_RefreshResourcePoolCacheThreadIsRunning"]);
					return;
				}
				thReadResourcePool = new Thread(thsReadResourcePoolStart);
				thReadResourcePool.IsBackground = true;
				thReadResourcePool.Name = "RefreshResourcePoolCacheProcess";
				//start shedule thread
				mbolReadResourcePoolThreadIsRunning = true;
				thReadResourcePool.Start();
			} catch (Exception exc) {
				ShowErrorMessage(mstrProjectLinkerFriendlyName, CLASSNAME + AssemblyResource.Manager["RES_ERR_CmdSaveProjectStartThread"] + "\n" + exc.Message);
			}
		}

		/// <summary>
		/// Shows its own progress window, held in a local variable rather than moProgressForm,
		/// reads the current user's pool into moDSResourcePoolCache and closes the window. Finally
		/// clears the running flag that OnDocumentSelection checks, so selections are accepted
		/// again.
		/// </summary>
		private void RefreshResourcePoolCacheProcess()
		{
			//this thread is just for read resource pool....
			try {

				// Create and init progress form
				ProgressForm oProgressForm = new ProgressForm();

				// A range of 1 to 2 with value 1 starts the bar at its beginning for this single
				// step.
				oProgressForm.Presenter.View.ProgressBarMinimum = 1;
				oProgressForm.Presenter.View.ProgressBarMaximum = 2;
				oProgressForm.Presenter.View.ProgressBarStep = 1;
				oProgressForm.Presenter.View.ProgressBarValue = 1;
				oProgressForm.Show();
				oProgressForm.Presenter.View.Message = AssemblyResource.Manager["RES_INFO_REFRESHRESOURCEPOOL"];
				oProgressForm.Presenter.View.UpdateView();

				//set wait cursor
				Cursor.Current = Cursors.WaitCursor;

				//get a new resource pool
				moDSResourcePoolCache = moProjectPlanManager.GetResourcePoolForCurrentUser();

				//refresh the progress form
				oProgressForm.Presenter.View.UpdateView();

				// Close UI
				oProgressForm.Close();
				oProgressForm.Dispose();
				oProgressForm = null;
				//end client search, had problems wuth progress thread
				Cursor.Current = Cursors.Default;
			} catch (ApplicationException exc) {
				//report al errors except RPC server errors
				ShowErrorMessage(mstrProjectLinkerFriendlyName, exc.Message);
			} catch (ThreadAbortException) {
				Thread.ResetAbort();
			} finally {
				//clear the flag
				mbolReadResourcePoolThreadIsRunning = false;
			}
		}

		/// <summary>
		/// Value 1 shows the project form and 2 the task form, by pointing the single task pane at
		/// that form's handle, setting both captions and activating it. Any other value does
		/// nothing.
		/// </summary>
		private void ShowTaskPane(int i)
		{
			switch (i) {
				case 1:
					moLinkerTaskPane.hWnd = (int)moFrmProjectProperties.Handle;
					moLinkerTaskPane.TabCaption = AssemblyResource.Manager["TASKPANE_PROJECT_CAPTION"];
					moLinkerTaskPane.Caption = AssemblyResource.Manager["TASKPANE_PROJECT_CAPTION"];
					moFrmProjectProperties.Refresh();
					moLinkerTaskPane.Activate();
					break;
				case 2:
					moLinkerTaskPane.hWnd = (int)moFrmTaskProperties.Handle;
					moLinkerTaskPane.TabCaption = AssemblyResource.Manager["TASKPANE_TASK_CAPTION"];
					moLinkerTaskPane.Caption = AssemblyResource.Manager["TASKPANE_TASK_CAPTION"];
					moFrmTaskProperties.Refresh();
					moLinkerTaskPane.Activate();
					break;
			}
		}

		/// <summary>
		/// Tells the user once per Connect when the configuration reports pending option updates.
		/// </summary>
		private void CheckOptionsUpdate()
		{
			if (AppConfiguration.UpdateOptions) {
				ShowInfoMessage(mstrProjectLinkerFriendlyName, AssemblyResource.Manager["RES_INFO_UPDATEOPTIONS"]);
			}
		}

		private void DumpProject(string strMessage, EVRINO.PSLinker2003.ProjectDataModel.Project oProject)
		{
		}
		#endregion
	}
	#endregion

}
