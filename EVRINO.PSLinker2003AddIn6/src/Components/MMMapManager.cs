/*
 * Builds a tree of map topics from a project object model, then finds, updates, links and styles
 * those topics later on. Each created topic gets an SMPID attribute ("ProjectSMP" or "TaskSMP")
 * and a PSLinkerGUID through moMMDataManager, and nearly every later lookup matches on these two
 * values. SearchProjectTopic climbs parent topics to the owning project topic, and
 * CreateProjectTopicList_OnTopicFound fills mhtProjectTopicList keyed by PSLinkerGUID, which the
 * link, business-topic and container methods then walk. CreateProjectMap stores the project and
 * view type in shared fields that the recursive build and both topic-data setters read, and resets
 * the view type to DEFAULTVIEW in its finally block. Most public methods wrap unexpected
 * exceptions in an ApplicationException prefixed with CLASSNAME, while the topic-finder callbacks
 * record the error, set a stop flag and stop moParseTopicFinder instead of throwing.
 */
using System ;
using System.Collections ;
using System.Data ;
using System.Runtime.InteropServices ;
using Microsoft.Win32 ;
using MindManager ;

using EVRINO.PSLinker2003.ProjectDataModel ;
using EVRINO.PSLinkerAddIn.Configuration ;
using EVRINO.PSLinkerAddIn.Adapter ;
using EVRINO.PSLinkerAddIn.UI ;

using Task = EVRINO.PSLinker2003.ProjectDataModel.Task ;
using Resource = EVRINO.PSLinker2003.ProjectDataModel.Resource ;

namespace EVRINO.PSLinkerAddIn.Components 
{
	/// <summary>
	/// Builds and maintains project maps in MindManager documents.
	/// </summary>
	public partial class MMMapManager
	{
		//--------------------------------------------------
		// Constants
		//--------------------------------------------------
		private const string CLASSNAME = "[MMMapManager] ";


		/// <summary>
		/// Signature of the progress notification raised once per task topic in
		/// CreateProjectMapAddTaskTopics, carrying the task name.
		/// </summary>
		public delegate void MapAddTaskTopicsHandler(string strTaskName);
		/// <summary>
		/// May have no subscribers; the raiser checks for null before invoking it.
		/// </summary>
		public event MapAddTaskTopicsHandler MapAddTaskTopicsEvent;

		//--------------------------------------------------
		// Enums
		//--------------------------------------------------
		public enum enumProjectDateTypes 
		{
			/// <summary>
			/// SetProjectDate maps each value to exactly one date field of the project data stored
			/// on a project topic; any other value writes the data back unchanged.
			/// </summary>
			enmDateMMLastUpdated		= 1,
			enmDateMMLastSaved			= 2,
			enmDateProjectLastSaved		= 3
		}

		//--------------------------------------------------
		// Member vars
		//--------------------------------------------------
		private Topic moSearchProjectTopicResult = null;
		/// <summary>
		/// Target table for GetMapTasks_OnTopicFound. It must hold a DataSet with at least one
		/// table, such as the one from CreateMapTasksDataSet, before that callback runs, because
		/// the callback dereferences Tables[0].
		/// </summary>
		private DataSet moDSTopicFinderResult = null;
		/// <summary>
		/// Every read and write of the IDs, attributes and serialized data stored on topics goes
		/// through this helper.
		/// </summary>
		private MMCustomDataManager moMMDataManager = null;
		private Project2003Rules moProject2003Rules = null;
		/// <summary>
		/// Replaced by the caller's project in CreateProjectMap. Its TreeStructure and Tasks drive
		/// the recursive build, and its WPROJID drives the hyperlink added in view-only mode.
		/// </summary>
		private Project moCurrentProject = null;
		private SMPLayouter moSMPLayouter = null;
		/// <summary>
		/// Copied into the MMDocObjID of the project and of every task created during a build.
		/// </summary>
		private string mstrCurrentDocumentGuid = "";

		/// <summary>
		/// Finder whose scan the OnTopicFound callbacks stop when a topic fails; it must be set
		/// before those callbacks can fail.
		/// </summary>
		private TopicFinder moParseTopicFinder = null;
		/// <summary>
		/// Holds the last callback failure text; only the callbacks in this class write it.
		/// </summary>
		private string mstrParseTopicErrorMessage = "";
		/// <summary>
		/// Set to true by a failing callback alongside the stop request, so a caller can tell a
		/// stopped scan from a finished one.
		/// </summary>
		private bool mbolParsingHasStopped = false;

		/// <summary>
		/// Project topic resolved by the link, business-topic and container methods; falls back to
		/// the document's central topic when no ProjectSMP ancestor exists.
		/// </summary>
		private Topic moCurrentProjectTopic = null;
		private MindManager.Document moCurrentDocument = null;
		/// <summary>
		/// PSLinkerGUID to topic map. Hashtable.Add throws on a duplicate key, which makes the list
		/// callback record an error and stop the scan.
		/// </summary>
		private System.Collections.Hashtable mhtProjectTopicList = null;

		/// <summary>
		/// Reused for every task topic in RefreshProjectMapLayout_OnTopicFound, and cleared before
		/// each fill.
		/// </summary>
		private TaskAdapter moTempTaskAdapter = null;

		/// <summary>
		/// Depth limit for the task build; 0 means no limit, while 2 creates task topics two levels
		/// below the project topic and no deeper.
		/// </summary>
		private int mintMaxLevelDepth = 0;

		/// <summary>
		/// "VIEWONLY" switches both topic-data setters to stoplight icons and custom properties;
		/// any other value takes the plain branch.
		/// </summary>
		private string mstrMapViewType = "DEFAULTVIEW";



		//================================================
		// Properties
		//================================================

		public Topic SearchProjectTopicResult 
		{
			// SearchProjectTopic writes this value as its result, so callers read it right after
			// that call.
			get { return this.moSearchProjectTopicResult; }
			set { this.moSearchProjectTopicResult = value; }
		}


		//================================================
		// Construction
		//================================================
		public MMMapManager()
		{
			// Helpers are created once per instance. moCurrentProject starts as an empty Project
			// so the Clear call in CreateProjectMap always has an object to act on.
			moMMDataManager = new MMCustomDataManager();
			moProject2003Rules = new Project2003Rules();
			moCurrentProject = new Project();
			moSMPLayouter = new SMPLayouter();
			moTempTaskAdapter = new TaskAdapter();
		}

		//================================================
		public Topic SearchTopicByPSLinkerGUID(Document oDocument, string strSearchPSLinkerGUID) 
		{
			// Linear scan over every topic in the document that returns the first whose stored
			// PSLinkerGUID equals the search value. A null document or no match gives null, and
			// any failure during the scan is wrapped with the lookup error resource.
			if (oDocument == null) 
				return null;

			try 
			{
				foreach (Topic oTopic in oDocument.Range(MmRange.mmRangeAllTopics, true))  
				{
					if (moMMDataManager.GetPSLinkerGUID(oTopic) == strSearchPSLinkerGUID)
						return oTopic;
				}

				return null;
			}
			catch(Exception ex)
			{			
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GETTOPICBYPSLINKERGUID"] + "\n" + ex.Message, ex);
			}
		}

		/// <summary>
		/// Same scan as SearchTopicByPSLinkerGUID, but a match counts only when its owning
		/// ProjectSMP topic has the same Guid as oProjectTopic. This way a GUID that appears under
		/// two projects in one document resolves to the right one. oProjectTopic must be non-null
		/// once a match is found, and the call overwrites moSearchProjectTopicResult as a side
		/// effect.
		/// </summary>
		public Topic SearchTopicByPSLinkerGUIDAndProject(Document oDocument, Topic oProjectTopic, string strSearchPSLinkerGUID) 
		{
			if (oDocument == null) 
				return null;

			try 
			{
				foreach (Topic oTopic in oDocument.Range(MmRange.mmRangeAllTopics, true))  
				{
					if (moMMDataManager.GetPSLinkerGUID(oTopic) == strSearchPSLinkerGUID)
					{
						// Costs one walk up the parent chain per GUID match; the result is read
						// back from the shared field on the next line.
						this.SearchProjectTopic(oTopic);
						if (moSearchProjectTopicResult != null && moSearchProjectTopicResult.Guid == oProjectTopic.Guid)
							return oTopic;
					}
				}

				return null;
			}
			catch(Exception ex)
			{			
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GETTOPICBYPSLINKERGUID"] + "\n" + ex.Message, ex);
			}
		}
		
		//================================================
		public DataSet CreateMapTasksDataSet() 
		{	
			// Builds the empty MapTasks schema with seven columns in a single table named
			// MapTasksTable. Rows are appended by GetMapTasks_OnTopicFound.
			DataSet ds = new DataSet("MapTasks");
			DataTable dtTasks = new DataTable("MapTasksTable");

			DataColumn column = default(DataColumn);
			DataColumn column01 = default(DataColumn);
			DataColumn column02 = default(DataColumn);
			DataColumn column03 = default(DataColumn);
			DataColumn column04 = default(DataColumn);
			DataColumn column05 = default(DataColumn);
			DataColumn column06 = default(DataColumn);

			column = new DataColumn("ID", System.Type.GetType("System.Int32"));
			column01 = new DataColumn("PredPSLinkerGUID", System.Type.GetType("System.String"));
			column02 = new DataColumn("MMDocumentGUID", System.Type.GetType("System.String"));
			column03 = new DataColumn("MMTopicGUID", System.Type.GetType("System.String"));
			column04 = new DataColumn("TaskID", System.Type.GetType("System.Int32"));
			column05 = new DataColumn("TaskUID", System.Type.GetType("System.Int32"));
			column06 = new DataColumn("TaskName", System.Type.GetType("System.String"));

			dtTasks.Columns.Add(column);
			dtTasks.Columns.Add(column01);
			dtTasks.Columns.Add(column02);
			dtTasks.Columns.Add(column03);
			dtTasks.Columns.Add(column04);
			dtTasks.Columns.Add(column05);
			dtTasks.Columns.Add(column06);

			ds.Tables.Add(dtTasks);

			// ID numbers itself from seed 0 in steps of 1, so three added rows get IDs 0, 1 and 2
			// without the callback setting them.
			ds.Tables["MapTasksTable"].Columns["ID"].AutoIncrement = true;
			ds.Tables["MapTasksTable"].Columns["ID"].AutoIncrementStep = 1;
			ds.Tables["MapTasksTable"].Columns["ID"].AutoIncrementSeed = 0;

			return ds;
		}

		/// <summary>
		/// Adds one row per TaskSMP topic and ignores every other topic. The ID column is left for
		/// auto-increment to fill.
		/// </summary>
		private void GetMapTasks_OnTopicFound(Topic oTopic) 
		{						
			if (this.IsTaskSMP(oTopic)) 
			{
				DataRow drNewRow = moDSTopicFinderResult.Tables[0].NewRow();

				drNewRow["MMTopicGUID"] = oTopic.Guid;
				drNewRow["TaskID"] = moMMDataManager.GetTaskID(oTopic);
				drNewRow["TaskUID"] = moMMDataManager.GetTaskUID(oTopic);
				drNewRow["TaskName"] = oTopic.Text;

				string strTempPSLinkerGUID = moMMDataManager.GetPSLinkerGUID(oTopic);
				// A task topic without a PSLinkerGUID gets a fresh Guid written back onto the
				// topic. The row and the topic then carry the same value, so later PSLinkerGUID
				// lookups find the topic; this means the scan also changes the document.
				if (strTempPSLinkerGUID == "")
				{
					// If a linked task has no PSLinkerGUID -> Generate a new one
					strTempPSLinkerGUID = Guid.NewGuid().ToString();
					moMMDataManager.SetPSLinkerGUID(oTopic, strTempPSLinkerGUID);
				}
				drNewRow["PredPSLinkerGUID"] = strTempPSLinkerGUID;
					
				moDSTopicFinderResult.Tables[0].Rows.Add(drNewRow);
			}
		}

		/// <summary>
		/// Reads the SMPID attribute straight from the topic's attribute namespace rather than
		/// through moMMDataManager; a null topic gives "".
		/// </summary>
		public string GetSMPId(Topic oTopic) 
		{
			if (oTopic == null) 
				return "";

			return oTopic.GetAttributes("http://schemas.vendor.example/MindManager/PSLinker/2003").GetAttributeValue("SMPID");
		}
		/// <summary>
		/// Reads PSLINKERGUID the same way; a null topic gives "".
		/// CreateProjectTopicList_OnTopicFound uses this to key the topic list.
		/// </summary>
		public string GetPSLinkerGUID(Topic oTopic) 
		{
			if (oTopic == null) 
				return "";

			return oTopic.GetAttributes("http://schemas.vendor.example/MindManager/PSLinker/2003").GetAttributeValue("PSLINKERGUID");
		}

		/// <summary>
		/// True only for an exact "TaskSMP" attribute value; a null topic gives false.
		/// </summary>
		public bool IsTaskSMP(Topic oTopic) 
		{
			if (oTopic == null)
				return false;

			if (oTopic.GetAttributes("http://schemas.vendor.example/MindManager/PSLinker/2003").GetAttributeValue("SMPID") == "TaskSMP") 
				return true;

			return false;
		}

		/// <summary>
		/// True only for an exact "ProjectSMP" attribute value; a null topic gives false.
		/// </summary>
		public bool IsProjectSMP(Topic oTopic) 
		{
			if (oTopic == null)
				return false;

			if (oTopic.GetAttributes("http://schemas.vendor.example/MindManager/PSLinker/2003").GetAttributeValue("SMPID") == "ProjectSMP") 
				return true;

			return false;
		}

		/// <summary>
		/// Recursive walk up ParentTopic that stops at the first ProjectSMP topic, which may be
		/// oTopic itself, and leaves it in moSearchProjectTopicResult, or null when the root is
		/// reached without a match. For a task two levels under a project topic it checks the task,
		/// its parent, then the project topic. oTopic must not be null, since its ParentTopic is
		/// read.
		/// </summary>
		public void SearchProjectTopic(Topic oTopic) 
		{
			bool bolIsFound = false;

			// Cleared on entry at every level, so a result from an earlier search never survives a
			// miss.
			moSearchProjectTopicResult = null;

			if (this.IsProjectSMP(oTopic)) 
			{
				moSearchProjectTopicResult = oTopic;
				bolIsFound = true;
			}			

			if (oTopic.ParentTopic != null && !bolIsFound) 
			{					
				this.SearchProjectTopic(oTopic.ParentTopic);				
			}
		}


		//================================================
		public void ReplaceStorageUIDsWithModelUIDs(MindManager.Document oDocument, Topic oSearchProjectTopic, Project oMapProject, bool bolIsLocalProject) 
		{
			// Copies the IDs held in oMapProject into the data stored on the project topic and on
			// each task topic under oSearchProjectTopic, matching topics by PSLinkerGUID. It
			// throws when the project topic or any task topic is missing, and tasks handled before
			// that point keep their new values. bolIsLocalProject also copies the assignment
			// resource IDs.
			int j = 0;
			int k = 0;
			int intTaskProcessedCount = 0;
			
			try 
			{
				Topic hitTempTopic = this.SearchTopicByPSLinkerGUIDAndProject(oDocument, oSearchProjectTopic, oMapProject.PSLinkerGUID);
				if (hitTempTopic != null) 
				{					
					// Read-modify-write of the stored project data, in which only ProjectID and
					// ProjectName change and all other stored fields are preserved.
					Project moTempProject = new Project();
					moMMDataManager.GetProjectData(hitTempTopic, ref moTempProject);
					moTempProject.ProjectID = oMapProject.ProjectID;
					moTempProject.ProjectName = oMapProject.ProjectName;
					moMMDataManager.SetProjectData(hitTempTopic, moTempProject);
					moMMDataManager.SetProjectID(hitTempTopic, oMapProject.ProjectID);
				} 
				else 
					throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ProjectTopicNotFound", new object[1] { oMapProject.PSLinkerGUID }]);

				foreach (Task moMapTask in oMapProject.Tasks) 
				{
					Topic hitTempTaskTopic = this.SearchTopicByPSLinkerGUIDAndProject(oDocument, oSearchProjectTopic, moMapTask.PSLinkerGUID);
					if (hitTempTaskTopic != null) 
					{			
						// Stored task data is read first, and only the ID fields and link and
						// assignment IDs below are overwritten. TaskIDOld is set to the same value
						// as TaskID.
						TaskAdapter moTempTask = new TaskAdapter();
						moMMDataManager.GetTaskData(hitTempTaskTopic, ref moTempTask);
						moTempTask.TaskID = moMapTask.TaskID;
						moTempTask.TaskIDOld = moMapTask.TaskID;
						moTempTask.TaskUID = moMapTask.TaskUID;

						// Links are matched by position, so the k-th model link updates the k-th
						// stored link. The stored task needs at least as many links, in the same
						// order, as the model task.
						k = 0;
						foreach (PredecessorLink moPredecessorLink in moMapTask.PredecessorLinks) 
						{
							moTempTask.PredecessorLinks[k].PredecessorUID = moPredecessorLink.PredecessorUID;
							moTempTask.PredecessorLinks[k].SuccessorUID = moPredecessorLink.SuccessorUID;
							moTempTask.PredecessorLinks[k].LinkUID = moPredecessorLink.LinkUID;
							// LinkUID, LinkUIDOld and LinkUIDNew all end up equal to the model's
							// LinkUID.
							moTempTask.PredecessorLinks[k].LinkUIDOld = moPredecessorLink.LinkUID;
							moTempTask.PredecessorLinks[k].LinkUIDNew = moPredecessorLink.LinkUID;
							k++;
						}

						// Here the loop runs over the stored assignments and indexes the model's
						// by position, so the model task needs at least as many assignments in
						// matching order.
						if (bolIsLocalProject) 
						{
							j = 0;
							foreach (Assignment moAssignment in moTempTask.Assignments) 
							{
								moAssignment.ResourceEUID = moMapTask.Assignments[j].ResourceEUID;
								moAssignment.ResourceUID = moMapTask.Assignments[j].ResourceUID;
								moAssignment.ResourceID = moMapTask.Assignments[j].ResourceID;
								j++;
							}
						}

						// The IDs are written both inside the task data and as separate values, in
						// the same sequence CreateProjectMapAddTaskTopics uses when it first
						// creates the topic.
						moMMDataManager.SetTaskData(hitTempTaskTopic, moTempTask);
						moMMDataManager.SetTaskID(hitTempTaskTopic, moMapTask.TaskID);
						moMMDataManager.SetTaskUID(hitTempTaskTopic, moMapTask.TaskUID);

						intTaskProcessedCount++;
					} 
					else 
						throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_TaskTopicNotFound", new object[1] { moMapTask.PSLinkerGUID }]);
				}
			} 
			catch(ApplicationException appEx) 
			{			
				// Throw current exception to outer method
				throw appEx;
			}
			catch(Exception ex) 
			{			
				// ApplicationExceptions are caught first and pass through unwrapped, keeping their
				// own message; only other exceptions get this wrapper.
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ReplaceStorageUIDs"] + "\n" + ex.Message, ex);
			}
		}

		//================================================
		public void ReplaceLinkUIDs(ref Project oMapProject) 
		{			
			// Rewrites PredecessorUID and SuccessorUID on every link from the current TaskUID of
			// the task with the matching PredecessorID or SuccessorID. When no task has that ID,
			// the old UID stays. Each link costs two linear scans of the task list.
			try 
			{
				foreach (Task oTask in oMapProject.Tasks) 
				{
					foreach (PredecessorLink oPredecessorLink in oTask.PredecessorLinks) 
					{
						// Replace PredecessorUID and SuccessorUID (with new Task UIDs)
						
						// [PREADD UIDs]
						// Get pred task
						Task hitPredTask = this.GetTaskByTaskID(oMapProject, oPredecessorLink.PredecessorID);
						// For example, a link with PredecessorID 4, where task 4 now has TaskUID
						// 17, ends with PredecessorUID 17.
						if (hitPredTask != null)
							oPredecessorLink.PredecessorUID = hitPredTask.TaskUID;
                            
						// Get succ task
						Task hitSuccTask = this.GetTaskByTaskID(oMapProject, oPredecessorLink.SuccessorID);
						if (hitSuccTask != null)
							oPredecessorLink.SuccessorUID = hitSuccTask.TaskUID;
					}
				}
			}
			catch(ApplicationException appEx) 
			{			
				// Throw current exception to outer method
				throw appEx;
			}
			catch(Exception ex) 
			{			
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ReplaceLinkUIDs"] + "\n" + ex.Message, ex);
			}
		}

		//================================================
		public void SetProjectSMPTopicData(Topic oTopic, Project oProject) 
		{
			// View-only mode rebuilds the topic title, icons, stoplights and hyperlink. The other
			// mode only sets the title to the project name passed twice through StripProjectName.
			if (mstrMapViewType == "VIEWONLY")
			{
				//-------------------------
				string strCurrentDate = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
				// The title is the stripped name plus the local date and time in short format,
				// e.g. "Plan(3/4/2024 10:15 AM)" with an en-US culture, stripped once more as a
				// whole.
				oTopic.Text = moProject2003Rules.StripProjectName(moProject2003Rules.StripProjectName(oProject.ProjectName) + "(" + strCurrentDate + ")");
				oTopic.Collapsed = true;

				if (oProject != null) 
				{	
					// Icons are removed first so repeated calls do not stack stoplight icons.
					if (oTopic.AllIcons.Count > 0)
						oTopic.AllIcons.RemoveAll();

					// Percent complete is cast to int, so 42.9 becomes 42. A value of 0 leaves the
					// topic's existing completion unchanged.
					if (oProject.PercentComplete > 0) 
						oTopic.Task.Complete = (int)oProject.PercentComplete;


					// Variance is (Dur - BaseDur) / BaseDur * 100. It shows green at 0 or below,
					// yellow up to mintStopLightDurationYellow percent, and red above that; for
					// example BaseDur 100, Dur 115 and threshold 10 give 15 and a red icon. The
					// BaseDur > 0 guard keeps the division defined.
					if (oProject.BaseDur > 0) 
					{
						// Converts both values to decimal through their string form so the
						// variance is computed in decimal.
						decimal dcmDur = decimal.Parse(oProject.Dur.ToString());
						decimal dcmBaseDur = decimal.Parse(oProject.BaseDur.ToString());
						decimal dcmSLDuration = AppConfiguration.mintStopLightDurationYellow;

						decimal dcmDiff = dcmDur - dcmBaseDur;
						decimal dcmVar = 0;
						dcmVar = (dcmDiff / dcmBaseDur)*100;

						if (dcmVar <= 0) 
							oTopic.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + AssemblyResource.Manager["RES_IMG_DURATION_GREEN"], true);
						else if (dcmVar > 0 && dcmVar <= dcmSLDuration) 
							oTopic.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + AssemblyResource.Manager["RES_IMG_DURATION_YELLOW"], true);
						else if (dcmVar > dcmSLDuration) 
							oTopic.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + AssemblyResource.Manager["RES_IMG_DURATION_RED"], true);
					}

					// Same green, yellow and red rule as duration, applied to work with the
					// mintStopLightWorkYellow threshold.
					if (oProject.BaseWork > 0) 
					{
						decimal dcmWork = oProject.Work;
						decimal dcmBaseWork = oProject.BaseWork;
						decimal dcmSLWork = AppConfiguration.mintStopLightWorkYellow;
											
						decimal dcmDiff = dcmWork - dcmBaseWork;
						decimal dcmVar = 0;
						dcmVar = (dcmDiff / dcmBaseWork)*100;

						if (dcmVar <= 0)
							oTopic.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + AssemblyResource.Manager["RES_IMG_WORK_GREEN"], true);
						else if (dcmVar > 0 && dcmVar <= dcmSLWork) 
							oTopic.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + AssemblyResource.Manager["RES_IMG_WORK_YELLOW"], true);
						else if (dcmVar > dcmSLWork) 
							oTopic.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + AssemblyResource.Manager["RES_IMG_WORK_RED"], true);
					}

					// Same rule again, applied to cost with the mintStopLightCostYellow threshold.
					if (oProject.BaseCost > 0) 
					{
						decimal dcmCost = oProject.Cost;
						decimal dcmBaseCost = oProject.BaseCost;
						decimal dcmSLCost = AppConfiguration.mintStopLightCostYellow;

						decimal dcmDiff = dcmCost - dcmBaseCost;
						decimal dcmVar = 0;
						dcmVar = (dcmDiff / dcmBaseCost)*100;
						
						if (dcmVar <= 0)
							oTopic.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + AssemblyResource.Manager["RES_IMG_COST_GREEN"], true);
						else if (dcmVar > 0 && dcmVar <= dcmSLCost) 
							oTopic.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + AssemblyResource.Manager["RES_IMG_COST_YELLOW"], true);
						else if (dcmVar > dcmSLCost) 
							oTopic.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + AssemblyResource.Manager["RES_IMG_COST_RED"], true);
					}

					//-------------------------
					if (moCurrentProject.WPROJID > 0)
					{
						string strHyperLink = AppConfiguration.ProjectServerUrl + string.Format("Views/ProjectReport.asp?_projectID={0}", moCurrentProject.WPROJID.ToString());
						oTopic.CreateHyperlink(strHyperLink);
					}
				}

			}
			else
			{
				// Outside view-only mode only the title changes; icons, completion and hyperlink
				// are left as they are.
				oTopic.Text = moProject2003Rules.StripProjectName(moProject2003Rules.StripProjectName(oProject.ProjectName));
			}
		}

		/// <summary>
		/// Sets title and layout, with level-1 layout for summary tasks and default layout
		/// otherwise. The milestone layout is applied afterwards to non-summary tasks that are
		/// milestones or have zero duration, overriding the default. In view-only mode it then
		/// writes the business type, hidden custom properties, stoplight icons and hyperlink.
		/// Otherwise it adds published and resource icons and the note. Existing icons are always
		/// removed first.
		/// </summary>
		public void SetTaskSMPTopicData(Topic oTopic, TaskAdapter oTask) 
		{
			// Remove old MM Icons
			if (oTopic.AllIcons.Count > 0)
				oTopic.AllIcons.RemoveAll();

			oTopic.Text = oTask.Name;
			
			if (oTask.IsSummary)
				// Level 1 Tasks
				moSMPLayouter.SetTaskSMPLevel1DefaultLayout(oTopic);
			else
				// Tasks
				moSMPLayouter.SetTaskSMPDefaultLayout(oTopic);

			// This check runs after the base layout so the milestone layout wins for non-summary
			// tasks; summary tasks keep the level-1 layout even at zero duration.
			if (oTask.IsMilestone || oTask.Duration == 0) 
			{
				if (!oTask.IsSummary) 
				{
					// Milestone
					moSMPLayouter.SetTaskSMPMilestoneDefaultLayout(oTopic);
				}
			}

			// Cast to int truncates the value, and 0 leaves the existing completion as it is.
			if (oTask.PercentComplete > 0) 
				oTopic.Task.Complete = (int)oTask.PercentComplete;
				

			if (mstrMapViewType == "VIEWONLY")
			{
				oTopic.BusinessTopic.BusinessTypeUri = "http://schemas.vendor.example/MindManager/PSLinker/2003/Task";

				//Hide standard container
				oTopic.DataContainer.Visible = false;

				//Set custom properties
				oTopic.DataContainer.CustomProperties.SetCustomPropertyValue("taskname", oTask.Name);
				oTopic.DataContainer.CustomProperties.SetCustomPropertyValue("taskstartdate", oTask.StartDate.ToString());
				// Formats like "2.5" followed by the unit name for DurationFormatUI from
				// ConvertUIDurationFormatToString.
				oTopic.DataContainer.CustomProperties.SetCustomPropertyValue("duration", oTask.DurationUI.ToString("#0.0") + " " + moProject2003Rules.ConvertUIDurationFormatToString(oTask.DurationFormatUI));

				// The baseline is divided by 10 before comparison with Duration. For example,
				// BaseDur 4800 becomes 480, and Duration 540 gives (540 - 480) / 480 * 100 = 12.5
				// percent.
				if (oTask.BaseDur > 0)
				{
					decimal dcmDur = decimal.Parse(oTask.Duration.ToString());
					decimal dcmBaseDur = decimal.Parse((oTask.BaseDur/10).ToString());
					decimal dcmSLDuration = AppConfiguration.mintStopLightDurationYellow;

					decimal dcmDiff = dcmDur - dcmBaseDur;
					decimal dcmVar = 0;
					dcmVar = (dcmDiff / dcmBaseDur)*100;

					if (dcmVar <= 0) 
						oTopic.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + AssemblyResource.Manager["RES_IMG_DURATION_GREEN"], true);
					else if (dcmVar > 0 && dcmVar <= dcmSLDuration) 
						oTopic.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + AssemblyResource.Manager["RES_IMG_DURATION_YELLOW"], true);
					else if (dcmVar > dcmSLDuration) 
						oTopic.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + AssemblyResource.Manager["RES_IMG_DURATION_RED"], true);

					// Both values are divided by 60 only for display after the icon has been
					// chosen, so 480 shows as "8.0" with the hour label. The variance written is
					// the unscaled percentage.
					dcmDur = dcmDur / 60;
					dcmBaseDur = dcmBaseDur / 60;
					oTopic.DataContainer.CustomProperties.SetCustomPropertyValue("slduration_basedur", dcmBaseDur.ToString("#0.0") + " " + AssemblyResource.Manager["RES_DURFMT_HOUR"]);
					oTopic.DataContainer.CustomProperties.SetCustomPropertyValue("slduration_durvar", dcmVar.ToString("#0.0"));
				}

				// The baseline work is divided by 1000 before comparison. For example, BaseWork
				// 480000 becomes 480, and Work 600 gives a variance of 25 percent.
				if (oTask.BaseWork > 0) 
				{
					decimal dcmWork = oTask.Work;
					decimal dcmBaseWork = oTask.BaseWork / 1000;
					decimal dcmSLWork = AppConfiguration.mintStopLightWorkYellow;

					decimal dcmDiff = dcmWork - dcmBaseWork;
					decimal dcmVar = 0;
					dcmVar = (dcmDiff / dcmBaseWork)*100;

					if (dcmVar <= 0)
						oTopic.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + AssemblyResource.Manager["RES_IMG_WORK_GREEN"], true);
					else if (dcmVar > 0 && dcmVar <= dcmSLWork) 
						oTopic.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + AssemblyResource.Manager["RES_IMG_WORK_YELLOW"], true);
					else if (dcmVar > dcmSLWork) 
						oTopic.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + AssemblyResource.Manager["RES_IMG_WORK_RED"], true);

					// Divided by 60 for display with the hour label, e.g. 600 shows as "10.0".
					dcmWork = dcmWork / 60;
					dcmBaseWork = dcmBaseWork / 60;
					oTopic.DataContainer.CustomProperties.SetCustomPropertyValue("slwork_work", dcmWork.ToString("#0.0") + " " + AssemblyResource.Manager["RES_DURFMT_HOUR"]);
					oTopic.DataContainer.CustomProperties.SetCustomPropertyValue("slwork_basework", dcmBaseWork.ToString("#0.0") + " " + AssemblyResource.Manager["RES_DURFMT_HOUR"]);
					oTopic.DataContainer.CustomProperties.SetCustomPropertyValue("slwork_workvar", dcmVar.ToString("#0.0"));
				}
				
				// Cost is compared unscaled, and only the displayed values are divided by 100,
				// e.g. 12340 shows as "123.4".
				if (oTask.BaseCost > 0) 
				{
					decimal dcmCost = oTask.Cost;
					decimal dcmBaseCost = oTask.BaseCost;
					decimal dcmSLCost = AppConfiguration.mintStopLightCostYellow;

					decimal dcmDiff = dcmCost - dcmBaseCost;
					decimal dcmVar = 0;
					dcmVar = (dcmDiff / dcmBaseCost)*100;

					if (dcmVar <= 0)
						oTopic.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + AssemblyResource.Manager["RES_IMG_COST_GREEN"], true);
					else if (dcmVar > 0 && dcmVar <= dcmSLCost) 
						oTopic.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + AssemblyResource.Manager["RES_IMG_COST_YELLOW"], true);
					else if (dcmVar > dcmSLCost) 
						oTopic.AllIcons.AddCustomIcon(AppConfiguration.InstallPath + AssemblyResource.Manager["RES_IMG_COST_RED"], true);

					dcmCost = dcmCost / 100;
					dcmBaseCost = dcmBaseCost / 100;
					oTopic.DataContainer.CustomProperties.SetCustomPropertyValue("slcost_cost", dcmCost.ToString("#0.0")); 
					oTopic.DataContainer.CustomProperties.SetCustomPropertyValue("slcost_basecost", dcmBaseCost.ToString("#0.0")); 
					oTopic.DataContainer.CustomProperties.SetCustomPropertyValue("slcost_costvar", dcmVar.ToString("#0.0")); 
				}

				//-------------------------
				if (moCurrentProject.WPROJID > 0)
				{
					string strHyperLink = AppConfiguration.ProjectServerUrl + string.Format("Views/ProjectReport.asp?_projectID={0}", moCurrentProject.WPROJID.ToString());
 					oTopic.CreateHyperlink(strHyperLink);
				}
			}
			else
			{

				//-------------------------
				if (oTask.IsPublished) 
					moSMPLayouter.AddIsPublishedIcon(oTopic);

				// The resource icon is added whenever the task has any assignment, even when every
				// resource name is empty.
				if (oTask.Assignments.Count > 0) 
				{
					string strTempResources = "";
					foreach (Assignment moAssignment in oTask.Assignments) 
					{
						if (!moAssignment.ResourceName.Equals("")) 
							strTempResources = strTempResources + moAssignment.ResourceName + ";";
					}
					
					moSMPLayouter.AddResourcesIcon(oTopic);
				}			

				// An empty TaskNote leaves any existing note untouched; otherwise the note is
				// replaced with the RTF text and committed.
				if (!oTask.TaskNote.Equals("")) 
				{
					oTopic.Notes.TextRTF = oTask.TaskNote;
					oTopic.Notes.Commit();
				}
			}
		}



		

		//================================================
		private void RefreshProjectMapLayout_OnTopicFound(Topic oTopic) 
		{
			// Topic-finder callback that re-applies layouts. ProjectSMP topics are left alone, and
			// TaskSMP topics get a layout chosen from stored task data and the topic tree. Any
			// failure records a message with the topic text, sets mbolParsingHasStopped and stops
			// moParseTopicFinder, so the rest of the scan is skipped.
			try 
			{
				switch (this.GetSMPId(oTopic)) 
				{		
					case "ProjectSMP":
						break;

					case "TaskSMP":
						// Cleared so values from the previous topic cannot leak into this one.
						if (moTempTaskAdapter != null)
							moTempTaskAdapter.Clear();
						// The branch order matters. A zero-duration leaf gets the milestone
						// layout, while a zero-duration topic with children falls through to the
						// level-1 layout, as does any topic at level 1.
						moMMDataManager.GetTaskData(oTopic, ref moTempTaskAdapter);

						// Milestone
						if (moTempTaskAdapter.Duration == 0 && oTopic.AllSubTopics.Count == 0) 
						{
							moSMPLayouter.SetTaskSMPMilestoneDefaultLayout(oTopic);
						} else if (oTopic.AllSubTopics.Count > 0 || oTopic.Level == 1) 
						{
							// Level 1 Tasks
							moSMPLayouter.SetTaskSMPLevel1DefaultLayout(oTopic);
						} 
						else 
						{							
							moSMPLayouter.SetTaskSMPDefaultLayout(oTopic);
						}

						// Add Resource MM Icon
						if (!oTopic.Task.Resources.Equals("")) 
							moSMPLayouter.AddResourcesIcon(oTopic);

						break;
				}
			}
			catch(Exception ex) 
			{
				this.mstrParseTopicErrorMessage = CLASSNAME + AssemblyResource.Manager["RES_ERR_RefreshProjectMapLayout_OnTopicFound", new object[1] { oTopic.Text }] + "\n" + ex.Message;

				this.mbolParsingHasStopped = true;
				moParseTopicFinder.Stop();
			}
		}



		//================================================
		public string CheckDocumentAsTemplate(Document oDocument) 
		{
			// Validates a document for use as a template. It needs exactly one ProjectSMP topic
			// whose stored ProjectID is -1, and returns that project's name. No project, two or
			// more projects, or any other ID each throw a distinct ApplicationException.
			int intCountProject = 0;
			int intProjectId = 0;
			string strTempProjectName = "";
			try 
			{
				// One Project object is reused for every match; GetProjectData fills it by
				// reference.
				Project oTempProject = new Project();
				foreach (Topic oTopic in oDocument.Range(MmRange.mmRangeAllTopics, true))  
				{
					if (moMMDataManager.GetTopicSMPId(oTopic) == "ProjectSMP")
					{
						moMMDataManager.GetProjectData(oTopic, ref oTempProject);
						strTempProjectName = oTempProject.ProjectName	;
						intProjectId = oTempProject.ProjectID;
						intCountProject++;
						// The scan stops at the second project topic, since that alone decides the
						// error.
						if (intCountProject > 1)
							break;
					}
				}
				oTempProject = null;
				
				if (intCountProject == 0)
					throw new ApplicationException(AssemblyResource.Manager["RES_ERR_CheckDocumentAsTemplate_NoProjectFound"]);
				
				if (intCountProject > 1)
					throw new ApplicationException(AssemblyResource.Manager["RES_ERR_CheckDocumentAsTemplate_TwoOrMoreProjects"]);
				
				if (intProjectId != -1)
					throw new ApplicationException(AssemblyResource.Manager["RES_ERR_CheckDocumentAsTemplate_OnlyNewProjects"]);

				return strTempProjectName;
			}
			catch(ApplicationException appEx) 
			{			
				// Throw current exception to outer method
				throw appEx;
			}
			catch(Exception ex) 
			{			
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_CheckDocumentAsTemplate"] + "\n" + ex.Message, ex);
			}
		}

		//================================================
		public Topic CreateProjectMap(string strCurrentDocumentGuid, Topic oRootTopic, Project oProject, int intMaxLevelDepth, string strMapViewType, int intCreationMode) 
		{			
			// The order of steps matters. The project is adopted and its tree built before any
			// topic is created. The project topic is a new subtopic when intCreationMode is 0, or
			// the root topic itself otherwise. Its IDs and data are written before the task
			// recursion, and SetProjectSMPTopicData runs last, once all task topics exist.
			Topic oProjectTopic = null;

			try 
			{
				// [INIT]
				moCurrentProject.Clear();
				// Clear acts on the previous project before the reference is swapped, so from here
				// on moCurrentProject and oProject are the same object.
				moCurrentProject = oProject;
				mstrCurrentDocumentGuid = strCurrentDocumentGuid;

				// [BUILD TREE STRUCTURE OBJECT]
				moCurrentProject.BuildTreeStructure();

				// [CREATE MAIN TOPIC]
				if (intCreationMode == 0)
					oProjectTopic = oRootTopic.AddSubTopic("");
				else
					oProjectTopic = oRootTopic;

				// [SET PROJECT SMP_ID, MMOBJID AND DATA]
				oProject.MMDocObjID = mstrCurrentDocumentGuid;
				// Set on oProject before SetProjectData runs, so the stored project data already
				// contains the topic Guid and document Guid.
				oProject.MMObjID = oProjectTopic.Guid;
				// the map is updated from the project now
				oProject.MMLastUpdated = DateTime.Now;

				// The topic gets four values here: project ID, SMPID "ProjectSMP", full project
				// data and PSLinkerGUID. These are the values the search and check methods match
				// on later.
				moMMDataManager.SetProjectID(oProjectTopic, moCurrentProject.ProjectID);
				moMMDataManager.SetAttribute(oProjectTopic, "SMPID", "ProjectSMP");
				moMMDataManager.SetProjectData(oProjectTopic, moCurrentProject);
				moMMDataManager.SetPSLinkerGUID(oProjectTopic, moCurrentProject.PSLinkerGUID);

				// Both fields must be set before the recursion and SetProjectSMPTopicData, which
				// read them.
				this.mintMaxLevelDepth = intMaxLevelDepth;
				this.mstrMapViewType = strMapViewType;

				// [SET PROJECT SMP LAYOUT]
				moSMPLayouter.SetProjectSMPDefaultLayout(oProjectTopic);

				// [CREATE TASK SUB-TOPICS]
				this.CreateProjectMapAddTaskTopics(moCurrentProject.TreeStructure, 0, 0, oProjectTopic);
				
				// In view-only mode this collapses the project topic and titles it with the
				// current time after all task topics exist.
				SetProjectSMPTopicData(oProjectTopic, moCurrentProject);

				return oProjectTopic;
			}
			catch(ApplicationException appEx) 
			{			
				// Throw current exception to outer method
				throw appEx;
			}
			catch(Exception ex) 
			{			
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_CreateProjectMap"] + "\n" + ex.Message, ex);
			}
			finally
			{
				// Always runs, even on failure, so the setters fall back to the plain branch
				// between builds.
				this.mstrMapViewType = "DEFAULTVIEW";
			}
		}

		/// <summary>
		/// Depth-first build. It selects the rows whose ParentTaskID equals intParentID, sorted by
		/// SortWBS, creates a subtopic for each, and recurses with that row's TaskID as the new
		/// parent. The first call passes parent 0 and level 0. With mintMaxLevelDepth 2, level-1
		/// and level-2 topics are created and the level-3 call returns at once.
		/// </summary>
		private void CreateProjectMapAddTaskTopics(System.Data.DataSet oDSTree, int intParentID, int intLevel, Topic oTopic) 
		{
			string strTaskUID = "";
			Task oMSTask = null;

			try 
			{
				// The filter is built as a string literal; the same intParentID then selects child
				// rows at every depth.
				DataRow[] drTemp = oDSTree.Tables[0].Select("ParentTaskID = '" + intParentID.ToString() + "'", "SortWBS ASC");
					
				intLevel++;
				// The level is incremented before the check, so the first call works at level 1.
				if (this.mintMaxLevelDepth > 0 && intLevel > this.mintMaxLevelDepth) 
					return;

				for (int i = 0; i <= drTemp.GetUpperBound(0); i++) 
				{
					strTaskUID = drTemp[i]["TaskUID"].ToString();
					string strSortWbs = drTemp[i]["SortWBS"].ToString();
					// Model tasks are looked up by TaskUID in string form, taken from the tree
					// row.
					oMSTask = moCurrentProject.Tasks[strTaskUID];

					TaskAdapter oTask = new TaskAdapter(oMSTask);

					//----- Create new Task Topic at next level
					Topic oTaskTopic = oTopic.AddSubTopic("");
					oTaskTopic.Text = oMSTask.Name;
					// The new topic's Guid is stored back on the model task, linking model and
					// map.
					oMSTask.MMObjID = oTaskTopic.Guid;

					//----- Set duration values					
					int intTempDurationFormat = moProject2003Rules.ConvertProjectDurationFormat2UIDurationFormat(oMSTask.DurationFormat);
					// -1 from the converter triggers the fallback: UI format 0 and minutes divided
					// by 60, so 480 minutes gives 8.
					if (intTempDurationFormat == -1) 
					{
						oTask.DurationFormatUI = 0; 
						oTask.DurationUI = oMSTask.Duration / 60;
					} 
					else 
					{						
						oTask.DurationFormatUI = intTempDurationFormat; 
						// Known formats convert minutes using the project's minutes per day,
						// minutes per week and days per month.
						oTask.DurationUI = moProject2003Rules.ConvertMinutes2DurationUnit(oMSTask.Duration, oMSTask.DurationFormat, moCurrentProject.MinutesPerDay, moCurrentProject.MinutesPerWeek, moCurrentProject.DaysPerMonth); 
					}					

					//----- Set mapping object attributes					
					oTask.MMDocObjID = mstrCurrentDocumentGuid;
					oTask.MMObjID = oMSTask.MMObjID;
					//----- Set task SMP topic data
					this.SetTaskSMPTopicData(oTaskTopic, oTask);
					oTaskTopic.BusinessTopic.BusinessTypeUri = "http://schemas.vendor.example/MindManager/PSLinker/2003/Task";
					
					// Data and IDs are written after the layout, matching the write sequence in
					// ReplaceStorageUIDsWithModelUIDs.
					moMMDataManager.SetTaskData(oTaskTopic, oTask);
					moMMDataManager.SetTaskID(oTaskTopic, oTask.TaskID);
					moMMDataManager.SetTaskUID(oTaskTopic, oTask.TaskUID);
					moMMDataManager.SetPSLinkerGUID(oTaskTopic, oTask.PSLinkerGUID);
					moMMDataManager.SetAttribute(oTaskTopic, "SMPID", "TaskSMP");

					// - Update task map form controls
					if (this.MapAddTaskTopicsEvent != null) 
						this.MapAddTaskTopicsEvent(oMSTask.Name);
					
					// Recurses with this row's TaskID as parent, so the children are nested under
					// oTaskTopic.
					this.CreateProjectMapAddTaskTopics(oDSTree, int.Parse(drTemp[i]["TaskID"].ToString()), intLevel, oTaskTopic);
				}
			}
			catch(ApplicationException appEx) 
			{			
				// Throw current exception to outer method
				throw appEx;
			}
			catch(Exception ex) 
			{			
				// The message names the TaskUID of the row being processed when the failure
				// happened.
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_CreateProjectMapAddTaskTopics", new object[1] { strTaskUID.ToString()}] + "\n" + ex.Message, ex);
			}
		}

		//================================================
		public void CreateProjectMapLinks(Document oDocument, Project oProject, Topic oTopic) 
		{
			// Draws a relationship from each predecessor topic to its successor topic for every
			// link in oProject, resolving both ends through mhtProjectTopicList by PSLinkerGUID. A
			// link is skipped when either end has no topic. A null oTopic returns at once.
			if (oTopic == null) 
				return;
			
			try 
			{
				if (!this.IsProjectSMP(oTopic)) 
				{
					this.SearchProjectTopic(oTopic);
					moCurrentProjectTopic = this.SearchProjectTopicResult;
				} 
				else 
					moCurrentProjectTopic = oTopic;

				// With no ProjectSMP ancestor, the whole map from the central topic is used.
				if (moCurrentProjectTopic == null) 
					moCurrentProjectTopic = oDocument.CentralTopic;

				// [INIT PROJECT TOPICS LIST]
				this.CreateProjectTopicList(moCurrentProjectTopic);
					
				Topic oPredTopic = null;
				Topic oSuccTopic = null;
				string strRelationLabel = "";
				foreach (Task oTask in oProject.Tasks) 
				{
					// Get successor topic
					oSuccTopic = (Topic)mhtProjectTopicList[oTask.PSLinkerGUID];

					if (oSuccTopic != null) 
					{
						foreach (PredecessorLink oPredLink in oTask.PredecessorLinks) 
						{
							// Get predecessor topic
							oPredTopic = (Topic)mhtProjectTopicList[oPredLink.PredPSLinkerGUID];
			
							if (oPredTopic != null) 
							{
								//Set link type
								strRelationLabel = "";
								// Types 0 to 3 select a label resource; any other type leaves the
								// label empty but still creates the link.
								switch (oPredLink.Type) 
								{										
									case 3:
										strRelationLabel = AssemblyResource.Manager["RES_LINKTYPE_BEGINBEGIN"];
										break;
									case 2:
										strRelationLabel = AssemblyResource.Manager["RES_LINKTYPE_BEGINEND"];
										break;
									case 1:
										strRelationLabel = AssemblyResource.Manager["RES_LINKTYPE_ENDBEGIN"];
										break;
									case 0:
										strRelationLabel = AssemblyResource.Manager["RES_LINKTYPE_ENDEND"];
										break;
								}

								//Link topics
								Relationship oRelationship = oPredTopic.AllRelationships.AddToTopic(oSuccTopic, strRelationLabel);
								// Every relationship drawn here gets the same dotted style with
								// width 1.
								oRelationship.LineDashStyle = MmLineDashStyle.mmLineDashStyleRoundDot;
								oRelationship.LineWidth = 1;							
							}
						}
					}
				}
			}
			catch(Exception ex) 
			{			
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_CreateProjectMapLinks"] + "\n" + ex.Message, ex);
			}
		}

		//================================================
		public void CreateProjectMapBusinessTopics(Document oDocument, Topic oProjectTopic, string strViewType) 
		{
			// Resolves the project topic, rebuilds the topic list and applies business-topic
			// values. ProjectSMP topics get project values, and every other listed topic gets task
			// values. Each listed topic's container is then hidden and set to basic-only view.
			// strViewType does not affect the result.
			MMBusinessTopicManager moMMBusinessTopicManager = null;

			if (oProjectTopic == null) 
				return;

			try 
			{
				if (!this.IsProjectSMP(oProjectTopic)) 
				{
					this.SearchProjectTopic(oProjectTopic);
					moCurrentProjectTopic = this.SearchProjectTopicResult;
				} 
				else 
					moCurrentProjectTopic = oProjectTopic;

				if (moCurrentProjectTopic == null) 
					moCurrentProjectTopic = oDocument.CentralTopic;

				// [INIT PROJECT TOPICS LIST]
				this.CreateProjectTopicList(moCurrentProjectTopic);

				moMMBusinessTopicManager = new MMBusinessTopicManager();

				//-----------------------------------------------
				//----- Project and Task SMP Topics
				//-----------------------------------------------
				foreach (Topic oTopic in this.mhtProjectTopicList.Values) 
				{
					if (this.IsProjectSMP(oTopic)) 
					{
						moMMBusinessTopicManager.SetProjectSMPBusinessTopicValues(oDocument, oTopic);
					} 
					else 
					{
						moMMBusinessTopicManager.SetTaskSMPBusinessTopicValues(oDocument, oTopic);
					}
					oTopic.DataContainer.Visible = false;
					oTopic.DataContainer.CustomProperties.CustomPropertiesViewMode = MindManager.MmCustomPropertiesViewMode.mmCustomPropertiesViewModeBasicOnly;
				}
			} 
			catch(Exception ex) 
			{			
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_CreateBusinessTopics"] + "\n" + ex.Message, ex);
			}
		}

		//================================================
		public void SetProjectMapContainerVisibleState(Document oDocument, Topic oProjectTopic, bool bolVisible) 
		{
			// Shows or hides the data container of every listed topic, but only where the
			// container type is custom properties; other container types stay as they are. A null
			// topic returns at once.
			if (oProjectTopic == null) 
				return;

			try 
			{
				if (!this.IsProjectSMP(oProjectTopic)) 
				{
					this.SearchProjectTopic(oProjectTopic);
					moCurrentProjectTopic = this.SearchProjectTopicResult;
				} 
				else 
					moCurrentProjectTopic = oProjectTopic;

				if (moCurrentProjectTopic == null) 
					moCurrentProjectTopic = oDocument.CentralTopic;

				// [INIT PROJECT TOPICS LIST]
				this.CreateProjectTopicList(moCurrentProjectTopic);

				foreach (Topic myTopic in mhtProjectTopicList.Values) 
				{
					if (myTopic.DataContainer.DataContainerType == MmDataContainerType.mmDataContainerTypeCustomProperties)
					{
						if (bolVisible) 
						{
							myTopic.DataContainer.Visible = true;
						} 
						else 
						{
							myTopic.DataContainer.Visible = false;
						}
					}
				}
			} 
			catch(Exception ex) 
			{			
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SetProjectMapContainerVisibleState"] + "\n" + ex.Message, ex);
			}
		}

		//================================================
		public void SetProjectMapContainerPropViewState(Document oDocument, Topic oProjectTopic, bool bolViewAll) 
		{
			// Switches the custom-properties view between all and basic-only for every listed
			// topic with a custom-properties container. A null topic returns at once.
			if (oProjectTopic == null) 
				return;

			try 
			{
				if (!this.IsProjectSMP(oProjectTopic)) 
				{
					this.SearchProjectTopic(oProjectTopic);
					moCurrentProjectTopic = this.SearchProjectTopicResult;
				} 
				else 
					moCurrentProjectTopic = oProjectTopic;
					  				
				if (moCurrentProjectTopic == null) 
					moCurrentProjectTopic = oDocument.CentralTopic;
					 
				// [INIT PROJECT TOPICS LIST]					 
				this.CreateProjectTopicList(moCurrentProjectTopic);

				foreach (Topic myTopic in mhtProjectTopicList.Values) 
				{
					// [set DataContainerTypeCustomProperties Container]
					if (myTopic.DataContainer.DataContainerType == MmDataContainerType.mmDataContainerTypeCustomProperties)
					{
						if (bolViewAll) 
						{
							myTopic.DataContainer.CustomProperties.CustomPropertiesViewMode = MindManager.MmCustomPropertiesViewMode.mmCustomPropertiesViewModeAll;
						}
						else 
						{
							myTopic.DataContainer.CustomProperties.CustomPropertiesViewMode = MindManager.MmCustomPropertiesViewMode.mmCustomPropertiesViewModeBasicOnly;
						}
					}				
				}
			} 
			catch(Exception ex) 
			{			
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SetProjectMapContainerPropViewState"] + "\n" + ex.Message, ex);
			}
		}

		//================================================
		public string CheckAndMarkUpdatedProjects(Document oDocument) 
		{
			// For each ProjectSMP topic, compares the later of MMLastSaved and MMLastUpdated with
			// the source's last change. That source is the local file date for PROJECTTYPE
			// "LOCAL", or the server status for other types except view-only ones. Each newer
			// source adds a line to the result and tints the topic boundary; "" means nothing
			// changed.
			string strTempErrorMessage = "";
			int intTempProjectID = 0;
			string strTempProjectName = "";
			string strTempLocalProjectFilename = "";
			string strTempProjectType = "";
			DateTime dtmMMLastUpdated = DateTime.MinValue;
			ProjectPlanManager moProjectPlanManager = null;
			try 
			{	
				moProjectPlanManager = new ProjectPlanManager();

				//-------------------------------------------
				Project oTempProject = new Project();
				foreach (Topic oTopic in oDocument.Range(MmRange.mmRangeAllTopics, true))  
				{
					if (moMMDataManager.GetTopicSMPId(oTopic) == "ProjectSMP")
					{
						moMMDataManager.GetProjectData(oTopic, ref oTempProject);
						
						intTempProjectID = oTempProject.ProjectID;
						strTempProjectName = oTempProject.ProjectName;
						strTempLocalProjectFilename = oTempProject.ProjectFileName;
						// For example, a project saved at 10:00 and updated at 11:00 is compared
						// against 11:00, so a source change at 10:30 is not reported.
						dtmMMLastUpdated = (oTempProject.MMLastSaved > oTempProject.MMLastUpdated) ? oTempProject.MMLastSaved : oTempProject.MMLastUpdated;

						strTempProjectType = moMMDataManager.GetAttribute(oTopic, "PROJECTTYPE");
						if (strTempProjectType.Equals("LOCAL")) 
						{
							DateTime dtmFileDateLocalProjectLastModified = moProjectPlanManager.GetDateLocalProjectLastUpdated(strTempLocalProjectFilename);
							if (dtmFileDateLocalProjectLastModified > dtmMMLastUpdated) 
							{
								strTempErrorMessage += "\n" + strTempProjectName + " " + AssemblyResource.Manager["RES_LABEL_CHANGED_AT"] + " " + dtmFileDateLocalProjectLastModified.ToShortDateString() + " " + dtmFileDateLocalProjectLastModified.ToShortTimeString();
								oTopic.Boundary.FillColor.SetARGB(100, 255, 51, 0);
							}
						} 
						else 
						{
							string strViewType = moMMDataManager.GetAttribute(oTopic, "VIEWTYPE");
							// View-only projects that are not local are skipped and never queried
							// for status.
							if (strViewType != "VIEWONLY")
							{
								ProjectStatusData oTempProjectStatusData = moProjectPlanManager.GetProjectStatus(intTempProjectID);
								if (oTempProjectStatusData.LastModified > dtmMMLastUpdated) 
								{
									strTempErrorMessage += "\n" + strTempProjectName + " " + AssemblyResource.Manager["RES_LABEL_CHANGED_AT"] + " " + oTempProjectStatusData.LastModified.ToShortDateString() + " " + oTempProjectStatusData.LastModified.ToShortTimeString();
									oTopic.Boundary.FillColor.SetARGB(100, 255, 51, 0);
								}
							}
						}
					}
				}

				// Cleanup & Tidy
				oTempProject = null;
				// The reference is nulled after disposal, so the finally block disposes again only
				// when an exception left the manager set.
				moProjectPlanManager.Dispose();
				moProjectPlanManager = null;
			
				return strTempErrorMessage;
			}
			catch(ApplicationException appEx) 
			{			
				// Throw current exception to outer method
				throw appEx;
			}
			catch(Exception ex) 
			{			
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_CheckUpdatedProjects"] + "\n" + ex.Message, ex);
			}
			finally
			{
				if (moProjectPlanManager != null)
					moProjectPlanManager.Dispose();
			}
		}
		
		//================================================
		public void SetProjectDate(Topic oTopic, enumProjectDateTypes enmDateType, DateTime oDate) 
		{
			// Read-modify-write of the stored project data, where only the selected date field
			// changes.
			try 
			{
				Project oTempProject = new Project();
				moMMDataManager.GetProjectData(oTopic, ref oTempProject);

				switch (enmDateType) 
				{
					case enumProjectDateTypes.enmDateMMLastSaved:
						oTempProject.MMLastSaved = oDate;
						break;
					case enumProjectDateTypes.enmDateMMLastUpdated:
						oTempProject.MMLastUpdated = oDate;
						break;
					case enumProjectDateTypes.enmDateProjectLastSaved:
						oTempProject.ProjectLastSaved = oDate;
						break;
				}
				moMMDataManager.SetProjectData(oTopic, oTempProject);
			}
			catch(Exception ex) 
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SetProjectDate"] + "\n" + ex.Message, ex);
			}
		}

		//================================================
		public void ProjectSMPCopyLocalMapDataToObject(Project oProject, Topic oTopic) 
		{
			// Copies only the three stored dates from the topic into oProject; all other fields of
			// oProject are untouched.
			try 
			{
				Project oTempProject = new Project();
				moMMDataManager.GetProjectData(oTopic, ref oTempProject);
				
				oProject.MMLastSaved = oTempProject.MMLastSaved;
				oProject.MMLastUpdated = oTempProject.MMLastUpdated;
				oProject.ProjectLastSaved = oTempProject.ProjectLastSaved;
			}
			catch(Exception ex) 
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ProjectSMPCopyLocalMapDataToObject"] + "\n" + ex.Message, ex);
			}
		}

		//================================================
		private void CreateProjectTopicList_OnTopicFound(Topic oTopic) 
		{
			// Topic-finder callback that adds each topic with a non-empty PSLinkerGUID to
			// mhtProjectTopicList. A duplicate GUID makes Hashtable.Add throw, which records the
			// topic text, sets the stop flag and stops the scan.
			string strTempPSLinkerGUID = "";

			try 
			{
				strTempPSLinkerGUID = this.GetPSLinkerGUID(oTopic);
				if (!strTempPSLinkerGUID.Equals("")) 
					this.mhtProjectTopicList.Add(strTempPSLinkerGUID, oTopic);
			}
			catch(Exception ex) 
			{
				this.mstrParseTopicErrorMessage = CLASSNAME + AssemblyResource.Manager["RES_ERR_CreateProjectTopicList_Event", new object[1] { oTopic.Text }] + "\n" + ex.Message;

				this.mbolParsingHasStopped = true;
				moParseTopicFinder.Stop();
			}
		}

		//================================================
		// Private Helper Functions
		//================================================
		private Task GetTaskByTaskID(Project oProject, int intTaskID) 
		{
			// Returns the first task with the given TaskID, or null; ReplaceLinkUIDs relies on the
			// null to skip unmatched links.
			foreach (Task oTempTask in oProject.Tasks) 
			{
				if (oTempTask.TaskID == intTaskID) 
				{
					return oTempTask;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the first topic in the project topic's AllSubTopics whose Guid equals strObjID,
		/// or null.
		/// </summary>
		private Topic GetTopicByObjGUID(Topic oProjectTopic, string strObjID) 
		{
			foreach (Topic tempTopic in oProjectTopic.AllSubTopics) 
			{
				if (tempTopic.Guid == strObjID) 
				{
					return tempTopic;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the first project resource with the given EUID, or null.
		/// </summary>
		private Resource GetProjectResourceByResEUID(Project oProject, int intResEUID) 
		{
			foreach (Resource oTempResource in oProject.Resources) 
			{
				if (oTempResource.EUID == intResEUID) 
				{
					return oTempResource;
				}
			}
			return null;
		}
	}
}
