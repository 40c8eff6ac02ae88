/*
 * Takes an XML synchronize request, parses it into a project model and writes that project into
 * the project server. If the project is new, it is created and its links are inserted. If it
 * already exists, the server copy is loaded and checked out, then reconciled in a fixed order:
 * project header, deleted tasks, resources, new tasks, changed tasks, links and assignments. The
 * project is then flagged as edited and checked back in. Two Project objects are shared by all
 * steps: the request's project and the server's copy. Each step relies on task, link and resource
 * IDs that earlier steps have rewritten, either to the -99999 marker or to values read back from
 * the database. Any exception that is not an ApplicationException is wrapped into one, with the
 * class prefix and a resource message.
 */
using System;
using System.Collections;
using System.Data;
using EVRINO.PSLinker2003.ProjectDataModel;
using EVRINO.PSLinker2003.ProjectServer2003DataLayer;
using EVRINO.PSLinker2003.PDSConversionHelper;
using EVRINO.PSLinker2003.ProjectSyncFactory;
using EVRINO.PSLinker2003.SynchronizeRequestParser;

namespace EVRINO.PSLinker2003.PDSExtension
{
	public class ProjectSynchronizeProcessor
	{
		/// <summary>
		/// The properties can only be set, not read. Session, user and connection values must be
		/// set before ProcessProjectSynchronizeRequest runs, because SynchronizeProject copies the
		/// cookie and connect string onto the synchronizer. Fields that are never set stay as empty
		/// strings.
		/// </summary>
		public string SessionCookie
		{
			set { mstrSessionCookie = value; }
		}

		public string UserName
		{
			set {mstrUserName	= value; }
		}

		public string UserID
		{
			set { mstrUserID = value; }
		}

		public string UserGuid
		{
			set { mstrUserGUID = value; }
		}

		public string PDSConnect
		{
			set 
			{
				// A connect string that starts with "Provider=" is treated as OLEDB and converted
				// by PDSConversion; any other string is used as given. A null value throws here,
				// because StartsWith is called on it.
				if (value.StartsWith("Provider="))  // Is the database connect an OLEDB connect
				{
					mstrPDSConnect	= moPDSConversion.ConvertConnectionStringFormat(value); 
				}
				else
				{
					mstrPDSConnect = value;
				}
				// The data-access layer gets the connection at once. The synchronizer gets the
				// same string later, in SynchronizeProject, so direct database lookups and
				// synchronizer calls both use one connection.
				moProjectDTL.ConnectionString = mstrPDSConnect;
			}
		}

		public string BasePath
		{
			set 
			{
				mstrBasePath = value; 
			}
		}

		private string			mstrSessionCookie = "";
		private string			mstrUserName = "";
		private string			mstrUserID = "";
		private string			mstrUserGUID = "";
		private string			mstrPDSConnect = "";
		private string			mstrBasePath = "";
		private string			mstrRequestXML = "";

		private const	string	CLASSNAME = "[ProjectSynchronizeProcessor] ";
		/// <summary>
		/// All three markers share the same negative value. A task marked this way has TaskUID &lt;
		/// 0, so SynchronizeNewTasks inserts it. InsertLinks adds only links carrying
		/// LINK_MARKED_AS_NEW, while DeleteLinks, UpdateLinks and UpdateLinksContent skip them.
		/// </summary>
		private const	int		TASK_MARKED_AS_NEW				= -99999;
		private const	int		LINK_MARKED_AS_NEW				= -99999;
		private const	int		ASSIGNMENT_MARKED_AS_NEW		= -99999;

		private ProjectSynchronizerFactory						moSyncFactory		= null;
		private ProjectSynchronizer								moProjectSynchronizer = null;
		private EVRINO.PSLinker2003.SynchronizeRequestParser.ProjectSynchronizeRequestParser moRequestParser		= null;
		private ProjectServer2003DTL							moProjectDTL		= null;
		private EVRINO.PSLinker2003.PDSConversionHelper.PDSConversion  moPDSConversion	= null;
		/// <summary>
		/// moSyncProject is the project parsed from the request. moPrjProject is the server's copy
		/// of the same project, which the sync project is compared against.
		/// </summary>
		private Project											moSyncProject		= null;
		private Project											moPrjProject		= null;
		/// <summary>
		/// Holds the value returned to the caller. It stays at -1 until AddNewProject or
		/// SynchronizeExistingProject sets it.
		/// </summary>
		private int												intServerProjectID	= -1;
		/// <summary>
		/// Set by MarkNewSyncTasksAsNew when any request task was switched to the new marker.
		/// SynchronizeLinks uses it to decide whether link endpoints must be re-resolved from the
		/// request's tasks.
		/// </summary>
		private bool											mbolTasksMarkedAsNew = false;
	
		public ProjectSynchronizeProcessor()
		{
			// Both helpers are created here because the PDSConnect setter writes into moProjectDTL
			// and calls moPDSConversion.
			moProjectDTL		= new ProjectServer2003DTL();
			moPDSConversion		= new PDSConversion();
		}
		
		/// <summary>
		/// Synchronize the requested project and returns an int value of
		/// positiv number of ProjectID value. If an error occurs an
		/// ApplicationException is thrown.
		/// </summary>
		/// <param name="strXML"></param>
		/// <returns></returns>
		public int ProcessProjectSynchronizeRequest(string strXML)
		{
			ApplicationLog.WriteTrace("==[BEGIN ProcessProjectSynchronizeRequest]===============================");
			ApplicationLog.WriteTrace("XML-Request: " + strXML);

			// Only null is rejected here. An empty or malformed string reaches the parser, and any
			// error it raises is wrapped below.
			if(strXML==null)
			{
				throw new ArgumentNullException("strXML");
			}

			mstrRequestXML = strXML;

			try
			{
				// A new parser is created for each request, and the project it builds becomes the
				// sync project that every later step reads and changes.
				moRequestParser = new ProjectSynchronizeRequestParser();
				moRequestParser.Parse(strXML);
			
				moSyncProject = moRequestParser.Project;
				SynchronizeProject();

				// This is the ID the server assigned when a project was added, or the request's
				// own project ID when an existing project was synchronized.
				return intServerProjectID;
			}
			catch (ApplicationException exApp)
			{
				// An ApplicationException from an inner step already carries the class prefix and
				// a resource message, so it is passed on unchanged. Only other exceptions get
				// wrapped; every method below follows the same pattern.
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ProcessProjectSynchronizeRequest"] + exGen.Message, exGen);
			}
		}

		private void SynchronizeProject()
		{
			try
			{
				// Open a project factory and create a projectsynchronizer
				moSyncFactory		= new PSLinkerProjectSynchronizerServerFactory();
				// The factory is asked for the synchronizer for the 2003 server, and all server
				// writes in this class go through it.
				moProjectSynchronizer	= moSyncFactory.CreateProjectSynchronizer(enumProjectServerSystems.enmProject2003Server);
				
				// Set the sessionvalues
				moProjectSynchronizer.SessionCookie = mstrSessionCookie;
				moProjectSynchronizer.ConnectionString = mstrPDSConnect;
				// The flag is reset for every request, so a second request on the same instance
				// does not inherit it from the first.
				mbolTasksMarkedAsNew		= false;

				// A negative ID skips the ExistsProject call through short-circuit evaluation. For
				// example, ProjectID -1 goes to AddNewProject. ProjectID 42, when unknown to the
				// server, also goes there and gets a new server ID, so the caller may receive a
				// value other than 42.
				if ((moSyncProject.ProjectID < 0) || (!moProjectSynchronizer.ExistsProject(moSyncProject.ProjectID)) )
				{
					AddNewProject();
				}
				else
				{
					SynchronizeExistingProject();
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SynchronizeProject"] + exGen.Message, exGen);
			}
		}

		private void AddNewProject()
		{
			try
			{	
				// The server's new ID is written back into the sync project, so the database
				// lookups below, which filter by project ID, find the tasks that were just
				// created.
				int intProjectID = moProjectSynchronizer.AddProject(moSyncProject);
				
				intServerProjectID = intProjectID;
				moSyncProject.ProjectID = intProjectID;

				// Mark all links as new so that InsertLinks adds them
				System.Collections.Hashtable htSyncProjectLinkList = moSyncProject.GetLinkList();
				// The new project has no links on the server yet, so every link is given the new
				// marker; InsertLinks adds only marked links.
				foreach (System.Collections.DictionaryEntry oEntry in htSyncProjectLinkList)
				{
					((PredecessorLink)oEntry.Value).LinkUID = LINK_MARKED_AS_NEW;	
				}

				// The order matters. First, task UIDs are read from the database by TaskIDNew.
				// Next, negative link endpoint UIDs are filled from the database. Last, endpoints
				// are re-resolved through the request's now-updated tasks, so every link refers to
				// real server task UIDs before it is inserted.
				ReplaceSyncProjectTaskUIDs();
				SetMissingTaskUIDs(htSyncProjectLinkList);
				CorrectSyncProjectLinkUIDs();
				DumpLinkList("SyncLinkList", htSyncProjectLinkList);
				InsertLinks(htSyncProjectLinkList);
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_AddNewProjectException", moSyncProject.ProjectID.ToString()] + exGen.Message, exGen);
			}
		}

		private void SynchronizeExistingProject()
		{
			// The project is checked in only when checkout succeeded. If loading the project or
			// checking it out throws, the finally block does nothing.
			bool	bolProjectCheckedOut = false;
			
			// Set before the try block, so the caller receives the request's own project ID.
			intServerProjectID = moSyncProject.ProjectID;
            
			try
			{
				// Get project
				GetPrjProject(moSyncProject.ProjectID);
			
				// Checkout project
				moProjectSynchronizer.CheckoutProject(moSyncProject.ProjectID);
				bolProjectCheckedOut = true;

				// The project header is updated first. Unknown request tasks are marked new before
				// SynchronizeNewTasks inserts every task with a negative UID. Resources run before
				// assignments because ReplaceResourceIDsProcessor rewrites the resource IDs on the
				// request's assignments. New tasks get real UIDs before links and assignments
				// refer to them.
				SynchronizeUpdatedProject();
				SynchronizeDeletedTasks();
				MarkNewSyncTasksAsNew();

				SynchronizeProjectResources();
				SynchronizeNewTasks();
				SynchronizeUpdatedTasks();
				
				SynchronizeLinks();

				SynchronizeAssignments();

				// The edited flag is set through the data-access layer directly, while the project
				// is still checked out.
				SetProjectIsEditedStatus(moSyncProject.ProjectID);
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SynchronizeExistingProject"] + exGen.Message, exGen);
			}
			finally
			{
				if (bolProjectCheckedOut)
				{
					// The check-in runs after both success and failure.
					moProjectSynchronizer.CheckinProject(moSyncProject.ProjectID);
				}
			}
		}

		private void MarkNewSyncTasksAsNew()
		{
			try
			{
				foreach (Task oTask in moSyncProject.Tasks)
				{
					// A request task whose UID is not a key in the server's task list is new. If
					// its UID is not -1, it gets the marker and the flag is set. A task with UID
					// -1 is left as it is; because -1 is already negative, SynchronizeNewTasks
					// inserts it anyway, but it does not set the flag. Example: UID 17 missing on
					// the server becomes -99999 and sets the flag.
					if (!moPrjProject.Tasks.KeyExists(oTask.TaskUID.ToString()))  // Not in Database exists yet
					{
						if (oTask.TaskUID != -1)
						{
							oTask.TaskUID = TASK_MARKED_AS_NEW;
							mbolTasksMarkedAsNew = true;
						}
					}  // end of set to new task
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_MarkNewSyncTasksAsNew", moSyncProject.ProjectID] + exGen.Message, exGen);
			}
		}
	
		private void SynchronizeUpdatedProject()
		{
			string strRevisionProjectName = "";

			try
			{
				// Get current PDS-Project-Data
				GetPrjProject(moSyncProject.ProjectID);
				
				// The server's stored name is expected to be the request name plus this configured
				// suffix. For example, request name "Plan" with suffix "_v" is compared against
				// "Plan_v".
				strRevisionProjectName = Configuration.GetConfigDefaultProjectVersionName();

				bool bolUpdateProject = false;

                // Update the Project data
				if (!moPrjProject.StartDate.Equals(moSyncProject.StartDate)) 
				{
					bolUpdateProject = true;
				}
				if (!moPrjProject.ProjectName.Equals(moSyncProject.ProjectName + strRevisionProjectName))
				{
					bolUpdateProject = true;
				}
				if (bolUpdateProject)
				{
					moProjectSynchronizer.UpdateProject(moSyncProject);
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SynchronizeUpdatedProject", moSyncProject.ProjectID] + exGen.Message, exGen);
			}
		}

		private void SynchronizeNewTasks()
		{
			try
			{
				int intNewTaskUID = 0;

				foreach (Task oTask in moSyncProject.Tasks)
				{
					// A negative UID covers both -1 and the new marker. Each such task is inserted
					// after the position given by its TaskIDNew.
					if (oTask.TaskUID < 0)  
					{
						moProjectSynchronizer.InsertTask(moSyncProject.ProjectID, oTask, ProjectSynchronizer.enumPositions.enmAfter, oTask.TaskIDNew);

						// If the insert did not fill in the UID on the object, the UID is read
						// from the database by TaskID. Links and assignments processed later need
						// a real UID to match on.
						if (oTask.TaskUID < 0)
						{
							intNewTaskUID = moProjectDTL.GetTaskUIDByTaskID(moSyncProject.ProjectID, oTask.TaskID);
							oTask.TaskUID = intNewTaskUID;
						}
					}
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SynchronizeNewTasks", moSyncProject.ProjectID] + exGen.Message, exGen);
			}
		}

		private void SynchronizeDeletedTasks()
		{
			try
			{
				foreach (Task oPrjTask in moPrjProject.Tasks)
				{
					// Server tasks with a negative UID are ignored. Any other server task whose
					// UID is not a key among the request's tasks is deleted.
					if (oPrjTask.TaskUID >= 0) 
					{
						if (!moSyncProject.Tasks.KeyExists(oPrjTask.TaskUID.ToString()))
						{
							moProjectSynchronizer.DeleteTask(moSyncProject.ProjectID, oPrjTask);
							// The deleted task's links and assignments are also removed from the
							// in-memory server copy, so the link and assignment lists built from
							// it later do not contain them.
							oPrjTask.PredecessorLinks.Clear();
							oPrjTask.Assignments.Clear();
						}
					}
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SynchronizeDeletedTasks", moSyncProject.ProjectID] + exGen.Message, exGen);
			}
		}

		private void SynchronizeUpdatedTasks()
		{
			Task oPrjTask = null;
			bool bolUpdateTask = false;

			try
			{
				foreach (Task oSyncTask in moSyncProject.Tasks)
				{
					// Only tasks that exist on the server and have an old ID of 0 or more are
					// compared. Tasks that cannot be found in the server copy are skipped.
					if (oSyncTask.TaskUID >= 0 && oSyncTask.TaskIDOld >= 0)
					{
						oPrjTask = moPrjProject.Tasks[oSyncTask.TaskUID.ToString()];
						
						if (oPrjTask!=null)
						{
							bolUpdateTask = false;

							// A change in any of twelve values, including a moved task position
							// (old ID differs from new ID), sends the whole request task in one
							// UpdateTask call.
							if (oSyncTask.TaskIDOld != oSyncTask.TaskIDNew)
							{
								bolUpdateTask = true;
							}
							if (oSyncTask.Duration != oPrjTask.Duration)
							{
								bolUpdateTask = true;
							}
							if (oSyncTask.DurationFormat != oPrjTask.DurationFormat)
							{
								bolUpdateTask = true;
							}
							if (oSyncTask.Name != oPrjTask.Name)
							{
								bolUpdateTask = true;
							}
							if (oSyncTask.WBS != oPrjTask.WBS)
							{
								bolUpdateTask = true;
							}
							if (oSyncTask.OutlineLevel != oPrjTask.OutlineLevel)
							{
								bolUpdateTask = true;
							}
							if (oSyncTask.Priority != oPrjTask.Priority)
							{
								bolUpdateTask = true;
							}
							if (oSyncTask.Work != oPrjTask.Work)
							{
								bolUpdateTask = true;
							}
							if (oSyncTask.PercentComplete != oPrjTask.PercentComplete)
							{
								bolUpdateTask = true;
							}
							if (oSyncTask.StartDate != oPrjTask.StartDate)
							{
								bolUpdateTask = true;
							}
							if (oSyncTask.IsMilestone != oPrjTask.IsMilestone)
							{
								bolUpdateTask = true;
							}
							if (oSyncTask.IsSummary != oPrjTask.IsSummary)
							{
								bolUpdateTask = true;
							}

							if (bolUpdateTask)
							{
								moProjectSynchronizer.UpdateTask(moSyncProject.ProjectID, oSyncTask);
							}
						}
					}
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SynchronizeUpdatedTasks", moSyncProject.ProjectID] + exGen.Message, exGen);
			}
		}

		private void SynchronizeLinks()
		{
			try
			{
				// Both lists are keyed by link UID. Later steps compare links across the two
				// projects by that key.
				System.Collections.Hashtable htPrjProjectLinkList  = moPrjProject.GetLinkListUIDKey();
				System.Collections.Hashtable htSyncProjectLinkList = moSyncProject.GetLinkListUIDKey();

				// Endpoints still negative are filled from the database, which by now contains the
				// newly inserted tasks.
				SetMissingTaskUIDs(htSyncProjectLinkList);
				if (mbolTasksMarkedAsNew)
				{
					// Links are re-resolved through the request's tasks only when some task was
					// switched to the new marker. The list is then rebuilt, so it reflects the
					// corrected links.
					CorrectSyncProjectLinkUIDs();
				}
				htSyncProjectLinkList = moSyncProject.GetLinkListUIDKey();
				
				DumpLinkList("PrjLinkList", htPrjProjectLinkList);
				DumpLinkList("SyncLinkList", htSyncProjectLinkList);

				// Server links whose key is missing from the request are removed before new links
				// are marked and inserted.
				DeleteLinks(htPrjProjectLinkList, htSyncProjectLinkList);

				// Because we have deleted some Links, the htPrjProjectLinklist
				// must be renewed and get the old list from the db again
				htPrjProjectLinkList  = moPrjProject.GetLinkListUIDKey();
				DumpLinkList("PrjLinkList", htPrjProjectLinkList);
				// Marking happens against the re-read server list, so a link counts as new when
				// its key is missing there.
				MarkNewSyncLinksAsNew(htPrjProjectLinkList, ref htSyncProjectLinkList);

				// New links are added; a link with changed endpoints is replaced; a link whose
				// Type changed is updated in place. The last two steps skip marked links, so each
				// new link is added only once.
				InsertLinks(htSyncProjectLinkList);
				UpdateLinks(htPrjProjectLinkList, htSyncProjectLinkList);
				
				// Update predecessor Type in linklist
				UpdateLinksContent(htPrjProjectLinkList, htSyncProjectLinkList);
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SynchronizeLinks", moSyncProject.ProjectID] + exGen.Message, exGen);
			}
		}

		private void CorrectSyncProjectLinkUIDs()
		{
			try
			{
				int intPredUID = 0;
				int intSuccUID = 0;

				foreach (EVRINO.PSLinker2003.ProjectDataModel.Task oSyncTask in moSyncProject.Tasks)
				{
					foreach (EVRINO.PSLinker2003.ProjectDataModel.PredecessorLink oPredLink in oSyncTask.PredecessorLinks)
					{
						// The endpoint UID is looked up by task ID among the request's tasks, and
						// it replaces the current value only when the found UID is positive. The
						// lookup returns -1 when no task matches, and the marker is also negative,
						// so neither value is ever written. Example: PredecessorID 5 maps to UID
						// 23, so a stored 7 becomes 23; if task 5 still holds -99999, the 7 stays.
						intPredUID = SynProjectGetTaskUIDByTaskID(oPredLink.PredecessorID);
						if (oPredLink.PredecessorUID != intPredUID && intPredUID > 0)
						{
							oPredLink.PredecessorUID = intPredUID;
						}

						intSuccUID = SynProjectGetTaskUIDByTaskID(oPredLink.SuccessorID);
						if (oPredLink.SuccessorUID != intSuccUID && intSuccUID > 0)
						{
							oPredLink.SuccessorUID = intSuccUID;
						}
					}
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_CorrectSyncProjectLinkUIDs",  moSyncProject.ProjectID] + exGen.Message, exGen);
			}
		}

		private int SynProjectGetTaskUIDByTaskID(int intTaskID)
		{
			// This is a linear scan of the request's tasks that returns the first task with a
			// matching TaskID, or -1 when none matches.
			foreach (EVRINO.PSLinker2003.ProjectDataModel.Task oTask in moSyncProject.Tasks)
			{
				if (oTask.TaskID == intTaskID)
				{
					return oTask.TaskUID;
				}
			}

			return -1;
		}

		private void MarkNewSyncLinksAsNew(System.Collections.Hashtable htPrjProjectLinkList, ref System.Collections.Hashtable htSyncProjectLinkList)
		{
			string strSyncProjectLinkKey = "";

			PredecessorLink oSyncLink = null;

			try
			{
				foreach (System.Collections.DictionaryEntry oEntry in htSyncProjectLinkList)
				{
					strSyncProjectLinkKey = oEntry.Key.ToString();

					// Any request link whose key is missing from the server list gets the new
					// marker, which InsertLinks then acts on.
					if (!htPrjProjectLinkList.ContainsKey(strSyncProjectLinkKey))  // Not in Database exists yet
					{
						oSyncLink = (PredecessorLink) oEntry.Value;
						oSyncLink.LinkUID = LINK_MARKED_AS_NEW;
					}
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_MarkNewSyncLinksAsNew", moSyncProject.ProjectID] + exGen.Message, exGen);
			}
		}

		private void InsertLinks(System.Collections.Hashtable htSyncProjectLinkList)
		{
			try
			{
				PredecessorLink oSyncLink = null;

				foreach (System.Collections.DictionaryEntry oEntry in htSyncProjectLinkList)
				{
					oSyncLink = (PredecessorLink) oEntry.Value;

					// Only marked links are added; every other link is handled by DeleteLinks,
					// UpdateLinks or UpdateLinksContent.
					if (oSyncLink.LinkUID == LINK_MARKED_AS_NEW)
					{
						moProjectSynchronizer.AddPredecessorLink(moSyncProject.ProjectID, oSyncLink);
					}
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_InsertLinks"] + exGen.Message, exGen);
			}
		}

		private void DeleteLinks(System.Collections.Hashtable htPrjProjectLinkList, System.Collections.Hashtable htSyncProjectLinkList)
		{
			try
			{
				string	strPrjProjectLinkKey = "";
				
				foreach (System.Collections.DictionaryEntry oEntry in htPrjProjectLinkList)
				{
					PredecessorLink oPrjLink = (PredecessorLink) oEntry.Value;

					if (oPrjLink.LinkUID != LINK_MARKED_AS_NEW) // means link exists in Database, not in memmory
					{
						strPrjProjectLinkKey = oEntry.Key.ToString();

						if (!htSyncProjectLinkList.ContainsKey(strPrjProjectLinkKey))  // Not in the synchronized project anymore
						{
							moProjectSynchronizer.DeletePredecessorLink(moSyncProject.ProjectID, oPrjLink);
						}
					}
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_DeleteLinks"] + exGen.Message, exGen);
			}
		}

		private void UpdateLinks(System.Collections.Hashtable htPrjProjectLinkList, System.Collections.Hashtable htSyncProjectLinkList)
		{
			try
			{
				PredecessorLink oSyncLink = null;
				PredecessorLink oPrjLink = null;
				bool bolUpdateLink = false;

				string strSyncProjectLinkKey = "";

				foreach (System.Collections.DictionaryEntry oEntry in htSyncProjectLinkList)
				{
					oSyncLink = (PredecessorLink) oEntry.Value;

					if (oSyncLink.LinkUID != LINK_MARKED_AS_NEW)
					{
						strSyncProjectLinkKey = oEntry.Key.ToString();
						// The Hashtable indexer returns null for a missing key, so request links
						// that have no server counterpart are skipped.
						oPrjLink = (PredecessorLink) htPrjProjectLinkList[strSyncProjectLinkKey];

						if (oPrjLink != null)
						{
							bolUpdateLink = false;

							if (oSyncLink.PredecessorUID != oPrjLink.PredecessorUID)
							{
								bolUpdateLink = true;
							}

							if (oSyncLink.SuccessorUID != oPrjLink.SuccessorUID)
							{
								bolUpdateLink = true;
							}

							// A change of either endpoint is applied as a delete of the server
							// link followed by an add of the request link. A change of Type alone
							// is handled in place by UpdateLinksContent.
							if (bolUpdateLink)
							{
								moProjectSynchronizer.DeletePredecessorLink(moSyncProject.ProjectID, oPrjLink);
								moProjectSynchronizer.AddPredecessorLink(moSyncProject.ProjectID, oSyncLink);
							}
						}
					}
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_UpdateLinks"] + exGen.Message, exGen);
			}
		}

		private void UpdateLinksContent(System.Collections.Hashtable htPrjProjectLinkList, System.Collections.Hashtable htSyncProjectLinkList)
		{
			PredecessorLink oSyncLink = null;
			PredecessorLink oPrjLink = null;
			bool bolUpdateLink = false;

			// Declared outside the try block so the error message can name the key of the link
			// being processed when the failure happened.
			string strSyncProjectLinkKey = "";

			try
			{
				foreach (System.Collections.DictionaryEntry oEntry in htSyncProjectLinkList)
				{
					oSyncLink = (PredecessorLink) oEntry.Value;

					if (oSyncLink.LinkUID != LINK_MARKED_AS_NEW)
					{
						strSyncProjectLinkKey = oEntry.Key.ToString();
						oPrjLink = (PredecessorLink) htPrjProjectLinkList[strSyncProjectLinkKey];

						if (oPrjLink != null)
						{
							bolUpdateLink = false;

							if (oSyncLink.Type != oPrjLink.Type)
							{
								bolUpdateLink = true;
							}

							if (bolUpdateLink)
							{
								// The new Type is copied onto the server's link object, and that
								// object is sent. Its other values stay as the server had them.
								oPrjLink.Type = oSyncLink.Type;
								moProjectSynchronizer.UpdatePredecessorLink(moSyncProject.ProjectID, oPrjLink);
							}
						}
					}
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_UpdateLinksContent", strSyncProjectLinkKey] + exGen.Message, exGen);
			}
		}

		private void SetMissingTaskUIDs(System.Collections.Hashtable htSyncProjectLinkList)
		{
			try
			{
				PredecessorLink oSyncLink = null;

				foreach (System.Collections.DictionaryEntry oEntry in htSyncProjectLinkList)
				{
					oSyncLink = (PredecessorLink) oEntry.Value;
					
					// Any negative endpoint UID, including the marker, is replaced by the UID the
					// database holds for that task ID in this project. Example: PredecessorID 4
					// with UID -1 gets the database UID of task 4.
					if (oSyncLink.PredecessorUID < 0)
					{
						oSyncLink.PredecessorUID = moProjectDTL.GetTaskUIDByTaskID(moSyncProject.ProjectID, oSyncLink.PredecessorID);
					}
					if (oSyncLink.SuccessorUID < 0)
					{
						oSyncLink.SuccessorUID = moProjectDTL.GetTaskUIDByTaskID(moSyncProject.ProjectID, oSyncLink.SuccessorID);
					}
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SetMissingTaskUIDs"] + exGen.Message, exGen);
			}
		}

		private void ReplaceSyncProjectTaskUIDs()
		{
			try
			{
				int			intTaskUID = 0;

				foreach (Task oSyncTask in moSyncProject.Tasks)
				{
					// After AddProject, every request task's UID is overwritten with the database
					// UID for its TaskIDNew, so links and assignments can then be matched against
					// real server UIDs.
					intTaskUID = moProjectDTL.GetTaskUIDByTaskID(moSyncProject.ProjectID, oSyncTask.TaskIDNew);
					oSyncTask.TaskUID = intTaskUID;
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ReplaceSyncProjectTaskUIDs"] + exGen.Message, exGen);
			}
		}

		#region Synchronized Project resources functions
		/// <summary>
		/// Synchronize the resources of a project
		/// </summary>
		private void SynchronizeProjectResources()
		{
			try
			{
				// Resources are matched by name only. Server resources missing from the request
				// are removed, and request resources missing on the server are added. The
				// request's resource and assignment IDs are then aligned with the database.
				DeleteResources(moPrjProject.Resources, moSyncProject.Resources);
				InsertResources(moPrjProject.Resources, moSyncProject.Resources);
				ReplaceResourceIDsProcessor(moSyncProject);
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SynchronizeProjectResources", moSyncProject.ProjectID] + exGen.Message, exGen);
			}
		}
		/// <summary>
		/// check whether a resource was removed and remove the resource from
		/// the project
		/// </summary>
		private void DeleteResources(Resources oProjectResources, Resources oSyncResources)
		{
			string strResName = "";

			try
			{
				foreach (Resource oProjectResource in oProjectResources)
				{
					strResName = oProjectResource.Name;

					// A resource with an empty name is never deleted here.
					if (strResName.Equals(""))
					{
						continue;
					}

					// look up if the resources exists in new project file
					if (!ExistsResourceNameInResources(oSyncResources, strResName))
					{
						moProjectSynchronizer.DeleteResourceFromProject(moSyncProject.ProjectID, oProjectResource);
					}
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_DeleteResources"] + exGen.Message, exGen);
			}
		}
		/// <summary>
		/// check whether a resource was added and add them to the project
		/// </summary>
		private void InsertResources(Resources oProjectResources, Resources oSyncResources)
		{
			string strResName = "";

			try
			{
				foreach (Resource oSyncResource in oSyncResources)
				{
					strResName = oSyncResource.Name;

					// A resource with an empty name is never added here.
					if (strResName.Equals(""))
					{
						continue;
					}

					// look up if the resources exists in project
					if (!ExistsResourceNameInResources(oProjectResources, strResName))
					{
						moProjectSynchronizer.AddResourceToProject(moSyncProject.ProjectID, oSyncResource);
					}
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_InsertResources"] + exGen.Message, exGen);
			}
		}

		private void ReplaceResourceIDsProcessor(Project oSyncProject)
		{
			try
			{
				// The resources are read after the inserts, so newly added resources are included.
				// A null result leaves every resource and assignment ID unchanged.
				DataSet oDSet = moProjectDTL.GetResourcesByProjectID(oSyncProject.ProjectID);

				if (oDSet == null)
				{
					return;
				}
				foreach (DataRow oRow in oDSet.Tables[0].Rows)
				{ 
					// Find corresponding assignments 
					ReplaceResourceIDsForResName(oSyncProject, oRow);
				}

				// Assignments are rewritten only after every resource row has been mapped, because
				// this step relies on the IsDirty and IDOld values set above.
				ReplaceAssignmentsResourceIDs(oSyncProject);

				DumpProject("### After ReplaceResourceIDsProcessor ###", oSyncProject);
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ReplaceResourceIDsProcessor"] + exGen.Message, exGen);
			}
		}

		private void ReplaceResourceIDsForResName(Project oProject, DataRow oResourceRow)
		{
			int				intResID	= 0;
			int				intResUID	= 0;
			int				intResEUID	= 0;
			string			strResName	= "";

			try
			{
				// Rows without an EUID are skipped. A value in the ID columns that cannot be
				// parsed as a number throws and is wrapped below.
				if (oResourceRow["RES_EUID"] == DBNull.Value)
				{
					return;
				}
				intResEUID	= int.Parse(oResourceRow["RES_EUID"].ToString());
				
				// check with DB Row Data
				intResID	= int.Parse(oResourceRow["RES_ID"].ToString());
				intResUID	= int.Parse(oResourceRow["RES_UID"].ToString());
				strResName	= oResourceRow["RES_NAME"].ToString();

				foreach (Resource	oResource in oProject.Resources)
				{
					// Only the first request resource with the same name is updated. Its EUID is
					// always taken from the row. If its ID or UID differ, the old ID is kept in
					// IDOld and the resource is marked dirty. Example: request ID 3 and UID 3
					// against RES_ID 12 and RES_UID 40 give IDOld 3, ID 12 and UID 40.
					if (oResource.Name.Equals(strResName))
					{
						oResource.EUID = intResEUID;

						if (oResource.ID != intResID || oResource.UID != intResUID) // Found a resource name with IDs different from old format in DB
						{
							oResource.IsDirty = true; // Set tool a resource that is dirty 	
							oResource.IDOld = oResource.ID;
							oResource.UID = intResUID;
							oResource.ID = intResID; 		// Replace the old resource IDs with the new from the servers Resource DB
						}
						return;
					}
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ReplaceResourceIDsForResName", strResName] + exGen.Message, exGen);
			}
		}
		/// <summary>
		/// Replace all assignments resource ids that are corresponding in
		/// the project being synchronized
		/// </summary>
		private void ReplaceAssignmentsResourceIDs(Project oProject)
		{
			string	strResName = "";
			string	strAssnUID = "";

			try
			{
				foreach (Resource oResource in oProject.Resources)
				{	// Find resource marked as dirty
					if(oResource.IsDirty)
					{
						strResName = oResource.Name;
                        
						foreach (Task oTask in oProject.Tasks) // View all taks in this project
						{
							foreach (Assignment oAssignment in oTask.Assignments) // Find assignments corresponding to ressource
							{
								// An assignment is matched by the resource's old ID. Marking it
								// dirty keeps later resources from moving it again. Example:
								// resource A moves from ID 3 to 12 and resource B from 12 to 15.
								// An assignment with 3 becomes 12 and is marked dirty, so B's pass
								// does not move it on to 15.
								if (!oAssignment.IsDirty &&
									(oAssignment.ResourceID == oResource.IDOld))
								{
									strAssnUID = oAssignment.AssnUID.ToString();

									oAssignment.ResourceID = oResource.ID;
									oAssignment.ResourceUID = oResource.UID;
									oAssignment.ResourceEUID = oResource.EUID;
									oAssignment.ResourceName = oResource.Name;

									oAssignment.IsDirty = true;		// After got change it so it will not be found again in the foreach loop
								}
								// else,the Assignment is ok. (new resource) 
							}
						}
					}
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + 
					AssemblyResource.Manager["RES_ERR_ReplaceAssignmentsResourceIDs", strResName, strAssnUID] + exGen.Message,
					exGen);
			}
		}

		private bool ExistsResourceNameInResources(Resources oResources, string strResourceName)
		{
			foreach (Resource oResource in oResources)
			{
				// EUID Exchange Unique Identifier 
				// EUID = 0 means that this resource object is made at the client but not yet sent to the server
				if (oResource.Name.Equals(strResourceName))
				{
					return true;
				}
			}
			return false;
		}
		#endregion Synchronized Project resources functions

		#region Synchronized Project assignements functions
		private void SynchronizeAssignments()
		{
			try
			{
				// Both lists are built after the task and resource steps, so the request's
				// assignments already carry server task UIDs and resource IDs. Deletes run before
				// inserts.
				Hashtable htPrjAssignmentList  = moPrjProject.GetAssignmentList();
				Hashtable htSyncAssignmentList = moSyncProject.GetAssignmentList();
				
				DumpAssignmentLinkList("htPrjAssignmentList", htPrjAssignmentList);
				DumpAssignmentLinkList("htSyncAssignmentList", htSyncAssignmentList);

				DeleteAssignments(htPrjAssignmentList, htSyncAssignmentList);
				InsertAssignments(htPrjAssignmentList, htSyncAssignmentList);
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SynchronizeAssignments", moSyncProject.ProjectID] + exGen.Message, exGen);
			}
		}

		private void DeleteAssignments(Hashtable htPrjAssignmentList, Hashtable htSyncAssignmentList)
		{
			Assignment	oPrjAssignment		= null;

			try
			{
				foreach (System.Collections.DictionaryEntry oEntry in htPrjAssignmentList)
				{
					oPrjAssignment = (Assignment) oEntry.Value;

					// A server assignment is removed when it is not marked new and no request
					// assignment has the same task UID and resource UID.
					if ( (oPrjAssignment.AssnUID != ASSIGNMENT_MARKED_AS_NEW) &&    // not in Sync Project, but into DB
						 (!ExistsAssignmentInProject(htSyncAssignmentList, oPrjAssignment))
						)
					{
						moProjectSynchronizer.DeleteAssignment(moSyncProject.ProjectID, oPrjAssignment);
					}
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_DeleteAssignments"] + exGen.Message, exGen);
			}
		}



		private void InsertAssignments(Hashtable htPrjAssignmentList, Hashtable htSyncAssignmentList)
		{
			try
			{
				Task		oSyncTask			= null;
				Assignment	oSyncAssignment		= null;

				foreach (System.Collections.DictionaryEntry syncEntry in htSyncAssignmentList)
				{
					oSyncAssignment = (Assignment) syncEntry.Value;

					// A request assignment is added when no server assignment has its task UID and
					// resource UID pair. The task is found by UID among the request's tasks, and
					// it is null when none matches.
					if (!ExistsAssignmentInProject(htPrjAssignmentList, oSyncAssignment))
					{
						oSyncTask = GetTaskByTaskUID(moSyncProject, oSyncAssignment.TaskUID);
						moProjectSynchronizer.AddAssignment(moSyncProject.ProjectID, oSyncTask, oSyncAssignment);
					}
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_InsertAssignments"] + exGen.Message, exGen);
			}
		}

		private bool ExistsAssignmentInProject(Hashtable htAssignmentList, Assignment oCheckAssignment)
		{
			Assignment oAssignment = null;

			try
			{
				foreach (System.Collections.DictionaryEntry oEntry in htAssignmentList)
				{
					oAssignment = (Assignment) oEntry.Value;

					// Assignments count as equal when task UID and resource UID match. The
					// hashtable keys are ignored, so each check scans the whole list.
					if (oAssignment.TaskUID == oCheckAssignment.TaskUID &&
						oAssignment.ResourceUID == oCheckAssignment.ResourceUID)
					{
						return true;
					}
				}
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_DeleteAssignments"] + exGen.Message, exGen);
			}


			return false;
		}

		private Task GetTaskByTaskUID(Project oProject, int intTaskUID)
		{
			// This is a linear scan that returns the first task with the given UID, or null.
			foreach (Task oTask in oProject.Tasks)
			{
				if (oTask.TaskUID == intTaskUID)
				{
					return oTask;
				}
			}
			return null;
		}
		#endregion Synchronized Project assignements functions

		#region Get response project functions from server
		private void GetPrjProject(int intProjectID)
		{
			// Once the server copy is loaded, it is kept for the lifetime of this instance. Later
			// calls, including those for a later request, return the same copy without asking the
			// server again.
			if (moPrjProject != null) { return; }  // Project is already saved
			try
			{
			moPrjProject = moProjectSynchronizer.GetProject(intProjectID);
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GetPrjProject"] + exGen.Message, exGen);
			}
		}
		#endregion Get response project functions from server

		private void SetProjectIsEditedStatus(int intProjectID)
		{
			try
			{
				// The edited flag is set through the data-access layer directly, not through the
				// synchronizer.
				moProjectDTL.SetProjectIsEdited(intProjectID);
			}
			catch (ApplicationException exApp)
			{
				throw exApp;
			}
			catch (Exception exGen)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SetProjectIsEditedStatus", intProjectID.ToString()] + exGen.Message, exGen);
			}
		}


		private void DumpLinkList(string strListName, Hashtable htLinkList)
		{
		}


		private void DumpAssignmentLinkList(string strListName, Hashtable htLinkList)
		{
		}

		private void DumpProject(string strMessage, Project oProject)
		{
		}
	}
}
