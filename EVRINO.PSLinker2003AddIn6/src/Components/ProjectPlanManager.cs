/*
 * Turns a MindManager map's project topic and its task topics into a Project model, and links that
 * model to a project server and to local project files. ParseProjectMap2ProjectModel first reads
 * the project topic's data. It then runs a topic finder whose TopicFound handler converts each
 * task topic, gives it temporary IDs, rewrites the document references of its links and
 * assignments, and adds the task to the shared result project. Errors raised inside the handler
 * are kept in fields and rethrown after the finder returns. The Replace methods later copy real
 * IDs from a server or local project back onto the model, matching on the temporary ID. The other
 * methods build resource and project DataSets from server XML replies or from project resources,
 * renumber resources, and lock or unlock project files through an agent.
 */
using System;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using EVRINO.PSLinker2003.ProjectDataModel;

namespace EVRINO.PSLinkerAddIn.Components
{
	public class ProjectPlanManager : IDisposable
	{
		/// <summary>
		/// Prefix put in front of every error message this class throws, so the text shows which
		/// component failed.
		/// </summary>
		private const string CLASSNAME			= "[ProjectPlanManager] ";

		//----------------------------------------
		//MEMBER VARIABLES USED BY PARSING METHODS
		//----------------------------------------
		private	Project					moResultProject;
		/// <summary>
		/// Finder created for each parse call from the project topic. It is kept in a field so the
		/// TopicFound handler can call Stop on it when a task fails.
		/// </summary>
		private MindManager.TopicFinder	moParseTopicFinder;
		/// <summary>
		/// The handler cannot throw through the finder's event. It writes the error text here and
		/// sets the stop flag below, and ParseProjectMap2ProjectModel turns both into an exception
		/// once the finder has returned.
		/// </summary>
		private	string					mstrParseTopicErrorMessage;
		private	bool					mbolParsingHasStopped;
		/// <summary>
		/// Next temporary UID for tasks that have none yet. It starts at -1 and counts down, so
		/// temporary UIDs stay negative and never clash with stored, non-negative ones.
		/// </summary>
		private int						mintNewTaskUIDCounter;
		/// <summary>
		/// Next TaskIDNew. It starts at 1 and counts up in the order the finder reports task
		/// topics.
		/// </summary>
		private int						mintNewTaskIDCounter;
		private	string					mstrCurrentDocumentGUID;
		private MindManager.Topic		moCurrentProjectTopic;
		private MindManager.Document	moCurrentDocument;
		/// <summary>
		/// One adapter reused for every predecessor lookup. It is cleared before each read so
		/// values from the last predecessor do not carry over.
		/// </summary>
		private	EVRINO.PSLinkerAddIn.Adapter.TaskAdapter	moTempPredTaskAdapter;
		private Project2003Rules		moProject2003Rules;
		private MMCustomDataManager		moMMDataManager;
		private MMMapManager			moMMMapManager;
		/// <summary>
		/// Project start copied after the header is parsed. The handler rejects tasks that start
		/// earlier; an empty DateTime(0) turns that check off.
		/// </summary>
		private DateTime				mdatCurrentProjectStartDate;

		//--------------
		//EVENT HANDLERS
		//--------------
		public delegate void ParseProjectMap2ProjectModelOnTopicFoundHandler(string strTaskName);
		/// <summary>
		/// Raised once for each task added during parsing, with the task name. Listeners can use it
		/// to show progress.
		/// </summary>
		public event ParseProjectMap2ProjectModelOnTopicFoundHandler ParseProjectMap2ProjectModelOnTopicFoundEvent;

		//============
		//CONSTRUCTOR
		//============
		public ProjectPlanManager()
		{
			moProject2003Rules		= new Project2003Rules();
			moMMDataManager			= new MMCustomDataManager();
			moMMMapManager			= new MMMapManager();
			moTempPredTaskAdapter	= new EVRINO.PSLinkerAddIn.Adapter.TaskAdapter();
			moResultProject			= new Project();
		}

		//======================================================
		//SERVICE METHODS
		//Parses the project topic of the given topic and all its
		//task topics into one project model
		//======================================================
		public Project ParseProjectMap2ProjectModel(MindManager.Document oDocument, MindManager.Topic oTopic)
		{
			try
			{
				//find the project topic the topic belongs to
				moMMMapManager.SearchProjectTopic(oTopic);
				// SearchProjectTopic puts its answer in a property rather than returning it. A
				// null result means the given topic is not inside any project topic.
				moCurrentProjectTopic	= moMMMapManager.SearchProjectTopicResult;
				if(moCurrentProjectTopic == null)
				{
					throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ProjectTopicNotFound", oTopic.Text]);
				}
				// The document GUID is stored for the whole run. The handler stamps it onto
				// projects, tasks, links and assignments whose stored document ID differs.
				moCurrentDocument		= oDocument;
				mstrCurrentDocumentGUID	= oDocument.Guid;

				//init the parsing state: new tasks get negative UIDs, IDs follow the map order
				mstrParseTopicErrorMessage	= "";
				mbolParsingHasStopped		= false;
				// The counters and the error state are reset on every call, so the temporary IDs
				// of a second parse start again at -1 and 1.
				mintNewTaskUIDCounter		= -1;
				mintNewTaskIDCounter		= 1;

				//project header and resources
				moResultProject			= new Project();
				ParseProjectTopic2ProjectModel(moCurrentProjectTopic);
				// The start date has to be read after the header is parsed and before the finder
				// starts, because the handler compares each task against it.
				mdatCurrentProjectStartDate	= moResultProject.StartDate;

				//tasks
				moParseTopicFinder		= moCurrentProjectTopic.NewTopicFinder();
				// The handler is attached only while the finder runs. Removing it with a new
				// delegate works because .NET compares delegates by target and method.
				moParseTopicFinder.TopicFound += new MindManager.ITopicFinderEvents_TopicFoundEventHandler(ParseProjectMap2ProjectModel_OnTopicFound);
				moParseTopicFinder.Start();
				moParseTopicFinder.TopicFound -= new MindManager.ITopicFinderEvents_TopicFoundEventHandler(ParseProjectMap2ProjectModel_OnTopicFound);

				// The flag is checked right after Start returns, so this code depends on Start
				// raising all TopicFound events before it returns.
				if(mbolParsingHasStopped)
				{
					throw new ApplicationException(mstrParseTopicErrorMessage);
				}

				return moResultProject;
			}
			catch(ApplicationException oAppExc)
			{
				// Exceptions that already carry an application message pass through unchanged. Any
				// other failure is wrapped together with the topic text.
				throw oAppExc;
			}
			catch(Exception e)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_PARSEPROJECTMAP2PROJECTMODEL_EVENT", oTopic.Text] + "\n" + e.Message, e);
			}
		}
		

		//======================================================
		//SERVICE METHODS
		//Generates a Project2003 Model from Mindmanager Data
		//======================================================
		private void ParseProjectTopic2ProjectModel(MindManager.Topic oProjectTopic)
		{
			// Fills the shared result project from the data stored on the project topic.
			moMMDataManager.GetProjectData(oProjectTopic, ref moResultProject);
			// A project without a PSLinkerGUID gets a new random GUID here, so every parsed model
			// carries an identifier.
			if(moResultProject.PSLinkerGUID.Equals(""))
			{
				moResultProject.PSLinkerGUID = System.Guid.NewGuid().ToString();
			}
		}

		/// <summary>
		/// Called once for each topic the finder reports. Only project and task topics are handled.
		/// A task gets OutlineLevel set to its topic Level minus one, so a topic at level 3 becomes
		/// outline level 2.
		/// </summary>
		private void ParseProjectMap2ProjectModel_OnTopicFound(MindManager.Topic oTopic)
		{
			bool					bTask;
			Project					oProject;
			EVRINO.PSLinkerAddIn.Adapter.TaskAdapter		oTaskAdapter;
			bool					bLinkHasChanged;
			MindManager.Topic		oPredTopic;

			try
			{
				// GetSMPId classifies the topic. Any value other than the two cases below is
				// skipped without a change.
				switch(moMMMapManager.GetSMPId(oTopic))
				{
					case "ProjectSMP":
					{
						// A project topic seen during the walk only has its stored document ID
						// brought in line with the current document; nothing is added to the
						// result.
						oProject = new Project();
						moMMDataManager.GetProjectData(oTopic, ref oProject);
						if(oProject.MMDocObjID != mstrCurrentDocumentGUID)
						{
							oProject.MMDocObjID	= mstrCurrentDocumentGUID;
							moMMDataManager.SetProjectData(oTopic, oProject);
						}
					}
					break;
					case "TaskSMP":
					{
						oTaskAdapter = new EVRINO.PSLinkerAddIn.Adapter.TaskAdapter();
						moMMDataManager.GetTaskData(oTopic, ref oTaskAdapter);
						// The PSLinkerGUID is read apart from the other task data and put on the
						// adapter, because predecessor links below use it for successors.
						oTaskAdapter.PSLinkerGUID	= moMMDataManager.GetPSLinkerGUID(oTopic);
						
						//Set temporary TaskUID
						bTask = false;
						// A negative stored UID means the task has never received a real one.
						// Example: the first two such tasks get -1 and -2, and the counter then
						// holds -3.
						if(oTaskAdapter.TaskUID < 0)
						{
							//UID not specified -> increment temp part
							bTask = true;
						}
						if(bTask)
						{
							oTaskAdapter.TaskUID = mintNewTaskUIDCounter;
							mintNewTaskUIDCounter --;
						}

						//Set temporary TaskIDNew
						oTaskAdapter.TaskIDNew = mintNewTaskIDCounter;
						mintNewTaskIDCounter ++;

						//Check StartDate against ProjectStartDate
						if(mdatCurrentProjectStartDate != new DateTime(0) && oTaskAdapter.StartDate < mdatCurrentProjectStartDate)
						{
							//Task is imported earlier than ProjectStartDate
							mstrParseTopicErrorMessage = AssemblyResource.Manager["RES_ERR_INVALIDTASKSTARTDATE", oTopic.Text];
							// Stopping the finder ends the walk. The stored message becomes the
							// exception that ParseProjectMap2ProjectModel throws.
							mbolParsingHasStopped = true;
							moParseTopicFinder.Stop();
							return;
						}

						//Set isSummary
						if(oTopic.AllSubTopics.Count > 0)
						{
							// A topic with any subtopics is marked as a summary task. Tasks that
							// have no subtopics keep the value GetTaskData loaded.
							oTaskAdapter.IsSummary = true;
						}

						//Set temp UIDs in PredecessorLinks and Assignments
						bLinkHasChanged = true;
						if(oTaskAdapter.MMDocObjID != mstrCurrentDocumentGUID)
						{
							oTaskAdapter.MMDocObjID = mstrCurrentDocumentGUID;
						}
						// UIDs of links whose predecessor topic is gone are gathered here and
						// removed after the loop, so the link collection is not changed while it
						// is being enumerated.
						System.Collections.ArrayList oObsoleteLinkUIDs = new System.Collections.ArrayList();
						foreach(PredecessorLink oPredLink in oTaskAdapter.PredecessorLinks)
						{
							
							// Both ends of every link are stamped with the current document,
							// because predecessor and successor are both looked up in this map.
							if(oPredLink.MMPredDocObjID != mstrCurrentDocumentGUID)
							{
								oPredLink.MMPredDocObjID = mstrCurrentDocumentGUID;
							}
							
							if(oPredLink.MMSuccDocObjID != mstrCurrentDocumentGUID)
							{
								oPredLink.MMSuccDocObjID = mstrCurrentDocumentGUID;
							}
							
							// A link with no successor data yet is tied to the task being parsed,
							// by GUID and by topic object ID.
							if(oPredLink.SuccPSLinkerGUID.Equals(""))
							{
								oPredLink.SuccPSLinkerGUID = oTaskAdapter.PSLinkerGUID;
							}

							if(oPredLink.MMSuccObjID.Equals(""))
							{
								oPredLink.MMSuccObjID = oTaskAdapter.MMObjID;
							}

							// The predecessor is searched by its PSLinkerGUID, and only inside the
							// current project topic of the current document.
							oPredTopic = moMMMapManager.SearchTopicByPSLinkerGUIDAndProject(moCurrentDocument, moCurrentProjectTopic, oPredLink.PredPSLinkerGUID);
							if(oPredTopic != null)
							{
								if(moTempPredTaskAdapter != null)
								{
									moTempPredTaskAdapter.Clear();
								}
								// The predecessor's stored TaskIDNew and TaskUID are copied into
								// the link, so the link uses whatever numbering is saved on that
								// topic.
								moMMDataManager.GetTaskData(oPredTopic, ref moTempPredTaskAdapter);
								if(moTempPredTaskAdapter != null)
								{
									oPredLink.PredecessorID  = moTempPredTaskAdapter.TaskIDNew;
									oPredLink.PredecessorUID = moTempPredTaskAdapter.TaskUID;
								}
							}
							else
							{
								//Predecessor Topic not found! This link is obsolete -> remove
								oObsoleteLinkUIDs.Add(oPredLink.LinkUID.ToString());
								// The link is only marked here and taken out after the loop.
								bLinkHasChanged = true;
							}
							// Every link gets this task's new temporary ID and UID as its
							// successor values, whether or not its predecessor was found.
							oPredLink.SuccessorID  = oTaskAdapter.TaskIDNew;
							oPredLink.SuccessorUID = oTaskAdapter.TaskUID;
						}
						foreach(string strObsoleteLinkUID in oObsoleteLinkUIDs)
						{
							oTaskAdapter.PredecessorLinks.Remove(strObsoleteLinkUID);
						}

						// Assignments are stamped with the current document the same way as links.
						foreach(Assignment oAssignment in oTaskAdapter.Assignments)
						{
							if(oAssignment.MMDocObjID != mstrCurrentDocumentGUID)
							{
								oAssignment.MMDocObjID	= mstrCurrentDocumentGUID;
							}
						}

						if(bLinkHasChanged)
						{
							// Writes the adapter back to the topic, so the temporary UID and
							// TaskIDNew, the link changes and the document IDs are stored on the
							// map. Later predecessor lookups read these values.
							moMMDataManager.SetTaskData(oTopic, oTaskAdapter);
						}
						
						//Set OutlineLevel
						oTaskAdapter.OutlineLevel = (oTopic.Level - 1);

						//Add Task to Project
						moResultProject.AddTask((PSLinker2003.ProjectDataModel.Task)oTaskAdapter);

						//Raise event
						if(ParseProjectMap2ProjectModelOnTopicFoundEvent != null)
						{
							// The event is raised only after the task has been added to the result
							// project.
							ParseProjectMap2ProjectModelOnTopicFoundEvent(oTaskAdapter.Name);
						}
					}
					break;
				}
			}
			catch(Exception e)
			{
				// Any failure while handling a topic is recorded instead of thrown. The finder
				// stops, and the caller raises the error with this topic's text.
				mstrParseTopicErrorMessage = CLASSNAME + AssemblyResource.Manager["RES_ERR_PARSEPROJECTMAP2PROJECTMODEL_EVENT",oTopic.Text] + "\n" + e.Message;
				mbolParsingHasStopped = true;
				moParseTopicFinder.Stop();
			}
		}

		/// <summary>
		/// Copies identity from the server's copy of the project onto the parsed map model. Each
		/// map task is matched by its TaskIDNew against a server TaskID. It takes that task's
		/// TaskID, as both TaskID and TaskIDOld, and its TaskUID, which replaces any negative
		/// temporary UID.
		/// </summary>
		public void ReplaceUnknownUID(ref Project oMapProject, Project oServerProject)
		{
			try
			{
				//replace ProjectID
				oMapProject.ProjectID	= oServerProject.ProjectID;
				//replace ProjectName
				oMapProject.ProjectName	= oServerProject.ProjectName;

				//replace Tasks
				Task	oServerTask = new Task();
				// One map task with no server match stops the whole replacement with an error.
				// Tasks already handled keep their new values.
				foreach(Task oMapTask in oMapProject.Tasks)
				{
					// Example: a map task with TaskIDNew 3 takes the TaskID and TaskUID of the
					// server task whose TaskID is 3.
					oServerTask = GetTaskByTaskID(oServerProject, oMapTask.TaskIDNew);
					if(oServerTask == null)
					{
						throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ReplacePrjTaskNotFound", oMapTask.TaskID]);
					}
					oMapTask.TaskID		= oServerTask.TaskID;
					oMapTask.TaskIDOld	= oServerTask.TaskID;
					oMapTask.TaskUID	= oServerTask.TaskUID;
				}
			}
			catch(ApplicationException oAppExc)
			{
				throw oAppExc;
			}
			catch(Exception e)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ReplaceUnknownUID"] + "\n" + e.Message, e);
			}
		}

		/// <summary>
		/// Works like ReplaceUnknownUID against a local project. It also copies resource
		/// identifiers into assignments by position.
		/// </summary>
		public void ReplaceLocalUnknownUID(ref Project oMapProject, Project oLocalProject)
		{
			try
			{
				//replace ProjectID
				oMapProject.ProjectID	= oLocalProject.ProjectID;
				//replace ProjectName
				oMapProject.ProjectName	= oLocalProject.ProjectName;

				//replace Tasks
				Task	oLocalTask = new Task();
				foreach(Task oMapTask in oMapProject.Tasks)
				{
					oLocalTask = GetTaskByTaskID(oLocalProject, oMapTask.TaskIDNew);
					if(oLocalTask == null)
					{
						throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ReplacePrjTaskNotFound", oMapTask.TaskID]);
					}
					oMapTask.TaskID		= oLocalTask.TaskID;
					oMapTask.TaskIDOld	= oLocalTask.TaskID;
					oMapTask.TaskUID	= oLocalTask.TaskUID;

					//replace Assignments
					int j=0;
					// The j-th map assignment takes the EUID, UID and ID of the j-th assignment on
					// the matching local task. This relies on both tasks listing assignments in
					// the same order.
					foreach(Assignment oMapAssignment in oMapTask.Assignments)
					{
						oMapAssignment.ResourceEUID	= oLocalTask.Assignments[j].ResourceEUID;
						oMapAssignment.ResourceUID	= oLocalTask.Assignments[j].ResourceUID;
						oMapAssignment.ResourceID	= oLocalTask.Assignments[j].ResourceID;
						j++;
					}
				}
				
			}
			catch(ApplicationException oAppExc)
			{
				throw oAppExc;
			}
			catch(Exception e)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ReplaceUnknownUID"] + "\n" + e.Message, e);
			}
		}

		/// <summary>
		/// Asks the server for resource status and turns each ResourceStatus node into a row of a
		/// new resource pool DataSet.
		/// </summary>
		public DataSet GetResourcePoolForCurrentUser()
		{
			int				intResEUID	= 0;
			string			strResName	= "";
			EVRINO.PSLinkerAddIn.Project2003ServerInterface.Prj2003PDSManager	oPDSManager;
			XmlDocument		oResponse;
			DataSet			oResultDataSet;
			XmlNodeList		oResourcePool;
			DataRow			oNewResPoolRow;

			try
			{
				oPDSManager	= new EVRINO.PSLinkerAddIn.Project2003ServerInterface.Prj2003PDSManager();
				oResponse	= oPDSManager.ExecuteGetResourcesStatusRequest();
				
				oResultDataSet	= CreateResourcePoolDataSet();

				//_____XML Reply____
				oResourcePool	= oResponse.SelectNodes("Reply/ResourcesStatus/ResourceStatus");
				// Any reply that has no matching nodes gives an empty table. A node without
				// ResourceUID or ResourceName, or with a non-numeric UID, fails and is wrapped by
				// the general catch.
				foreach(XmlNode oResource in oResourcePool)
				{
					intResEUID	= Int32.Parse(oResource.SelectSingleNode("ResourceUID").InnerText);
					strResName	= oResource.SelectSingleNode("ResourceName").InnerText;

					oNewResPoolRow = oResultDataSet.Tables[0].NewRow();
					oNewResPoolRow["IsSelected"]= false;
					// Server resources have no project-local UID yet, so UID is 0. The server's
					// ResourceUID goes into EUID, the field that assignments match on.
					oNewResPoolRow["UID"]		= 0;
					oNewResPoolRow["EUID"]		= intResEUID;
					oNewResPoolRow["Name"]		= strResName;
					oResultDataSet.Tables[0].Rows.Add(oNewResPoolRow);
				}

				return oResultDataSet;
			}
			catch(ApplicationException oAppExc)
			{
				throw oAppExc;
			}
			catch(Exception e)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GetResourcePoolForCurrentUser"] + "\n" + e.Message, e);
			}
		}

		/// <summary>
		/// Builds the same DataSet layout from a project's own resources and keeps their local UID
		/// next to the EUID. Null entries in the collection are skipped.
		/// </summary>
		public DataSet GetLocalResourcePoolForProject(Project oProject)
		{
			DataSet	oResultDataSet;
			DataRow	oNewResPoolRow;

			try
			{
				oResultDataSet	= CreateResourcePoolDataSet();

				foreach(Resource oResource in oProject.Resources)
				{
					if(oResource != null)
					{
						oNewResPoolRow = oResultDataSet.Tables[0].NewRow();
						oNewResPoolRow["IsSelected"]= false;
						oNewResPoolRow["UID"]		= oResource.UID;
						oNewResPoolRow["EUID"]		= oResource.EUID;
						oNewResPoolRow["Name"]		= oResource.Name;
						oResultDataSet.Tables[0].Rows.Add(oNewResPoolRow);
					}
				}

				return oResultDataSet;
			}
			catch(ApplicationException oAppExc)
			{
				throw oAppExc;
			}
			catch(Exception e)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GetLocalResourcePoolForProject", oProject.ProjectName]  + "\n" + e.Message, e);
			}
		}

		/// <summary>
		/// Fetches the server's project list, limited to projects or templates by the enum, and
		/// fills a project list DataSet.
		/// </summary>
		public DataSet GetProjectListForCurrentUser(enumProjectTypes enmProjectType)
		{
			int				intProjectID	= 0;
			String			strProjectName	= "";
			EVRINO.PSLinkerAddIn.Project2003ServerInterface.Prj2003PDSManager	oPDSManager;
			XmlDocument		oResponse;
			DataSet			oResultDataSet;
			XmlNodeList		oProjectPool;
			DataRow			oNewProjectListRow;

			try
			{
				oPDSManager	= new EVRINO.PSLinkerAddIn.Project2003ServerInterface.Prj2003PDSManager();
				oResponse	= oPDSManager.ExecuteGetProjectsStatusRequest(enmProjectType);

				oResultDataSet	= CreateProjectListDataSet();

				//_____XML Reply____
				oProjectPool	= oResponse.SelectNodes("Reply/ProjectsStatus/Project");
				foreach(XmlNode oProject in oProjectPool)
				{
					intProjectID	= Int32.Parse(oProject.SelectSingleNode("ProjectID").InnerText);
					strProjectName	= oProject.SelectSingleNode("ProjectName").InnerText;

					oNewProjectListRow = oResultDataSet.Tables[0].NewRow();
					oNewProjectListRow["IsSelected"]	= false;
					oNewProjectListRow["ProjectID"]		= intProjectID;
					// Only ProjectID and ProjectName are filled. The name is passed through
					// StripProjectName; ProjectGUID, ProjectType, AdminProject and
					// ProjectCheckedout stay null.
					oNewProjectListRow["ProjectName"]	= moProject2003Rules.StripProjectName(strProjectName);
					oResultDataSet.Tables[0].Rows.Add(oNewProjectListRow);
				}

				return oResultDataSet;
			}
			catch(ApplicationException oAppExc)
			{
				throw oAppExc;
			}
			catch(Exception e)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GetProjectListForCurrentUser"] + "\n" + e.Message, e);
			}
		}

		public ProjectStatusData GetProjectStatus(int intProjectID)
		{
			try
			{
				EVRINO.PSLinkerAddIn.Project2003ServerInterface.Prj2003PDSManager	oPDSManager = new EVRINO.PSLinkerAddIn.Project2003ServerInterface.Prj2003PDSManager();
				XmlDocument		oResponse		= oPDSManager.ExecuteGetProjectStatusRequest(intProjectID);
				// ProjectStatusData is built straight from the raw XML reply of the status
				// request.
				ProjectStatusData	oMapProjectStatusData	= new ProjectStatusData(oResponse);
				return oMapProjectStatusData;
			}
			catch(ApplicationException oAppExc)
			{
				throw oAppExc;
			}
			catch(Exception e)
			{
				//DLL not registered correctly -> error creating object
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GetProjectStatus"] + "\n" + e.Message, e);
			}
		}

		public void CheckoutProject(int intProjectID)
		{
			try
			{
				EVRINO.PSLinkerAddIn.Project2003ServerInterface.Prj2003PDSManager	oPDSManager		= new EVRINO.PSLinkerAddIn.Project2003ServerInterface.Prj2003PDSManager();
				// The reply is not read. Only an exception from the request counts as a failure.
				XmlDocument		oResponse		= oPDSManager.ExecuteCheckoutProject(intProjectID);
			}
			catch(ApplicationException oAppExc)
			{
				throw oAppExc;
			}
			catch(Exception e)
			{
				//DLL not registered correctly -> error creating object
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_CheckoutProject"] + "\n" + e.Message, e);
			}
		}

		public void CheckinProject(int intProjectID)
		{
			try
			{
				//>>defTTF Checkin normal PDS Project
				EVRINO.PSLinkerAddIn.Project2003ServerInterface.Prj2003PDSManager	oPDSManager		= new EVRINO.PSLinkerAddIn.Project2003ServerInterface.Prj2003PDSManager();

				oPDSManager.ExecuteCheckinProject(intProjectID);
			}
			catch(ApplicationException oAppExc)
			{
				throw oAppExc;
			}
			catch(Exception e)
			{
				//DLL not registered correctly -> error creating object
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_CheckinProject"] + "\n" + e.Message, e);
			}
		}

		/// <summary>
		/// Unlocks the local project file through a professional agent. The agent is disposed in
		/// the finally block, so this happens even when UnlockProjectFile throws.
		/// </summary>
		public void CheckinLocalProject(string strProjectFileName)
		{
			try
			{
				EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface.Prj2003ProfessionalAgent	oProf2003Agent;
				oProf2003Agent	= new EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface.Prj2003ProfessionalAgent();

				try
				{
					//unlock project file
					oProf2003Agent.UnlockProjectFile(strProjectFileName);
				}
				finally
				{
					oProf2003Agent.Dispose();
				}
				oProf2003Agent	= null;
			}
			catch(ApplicationException oAppExc)
			{
				throw oAppExc;
			}
			catch(Exception e)
			{
				//DLL not registered correctly -> error creating object
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_CheckinProject"] + "\n" + e.Message, e);
			}
		}

		/// <summary>
		/// Locks the local project file. Like CheckinLocalProject, it disposes the agent whether or
		/// not the lock succeeds.
		/// </summary>
		public void CheckoutLocalProject(string strProjectFileName)
		{
			try
			{
				EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface.Prj2003ProfessionalAgent	oProf2003Agent;
				oProf2003Agent	= new EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface.Prj2003ProfessionalAgent();

				try
				{
					//lock project file
					oProf2003Agent.LockProjectFile(strProjectFileName);
				}
				finally
				{
					oProf2003Agent.Dispose();
				}
				oProf2003Agent	= null;
			}
			catch(ApplicationException oAppExc)
			{
				throw oAppExc;
			}
			catch(Exception e)
			{
				//DLL not registered correctly -> error creating object
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_CheckoutProject"] + "\n" + e.Message, e);
			}
		}

		/// <summary>
		/// Creates the empty resource pool layout shared by both resource pool builders. Callers
		/// reach the single table as Tables[0].
		/// </summary>
		public DataSet CreateResourcePoolDataSet()
		{
			DataSet		oResourcePool	= new DataSet("ResourcePool");

			//------------------
			//Create fact table
			//------------------
			DataTable	oResPoolTable = new DataTable("ResourcePoolTable");

			//Create columns and rows for FACT table
			DataColumn		oColID				= new DataColumn("ID",				typeof(Int32));
			DataColumn		oColIsSelected		= new DataColumn("IsSelected",		typeof(bool));	
			DataColumn		oColUID				= new DataColumn("UID",				typeof(Int32));
			DataColumn		oColEUID			= new DataColumn("EUID",			typeof(Int32));
			DataColumn		oColName			= new DataColumn("Name",			typeof(string));

			oResPoolTable.Columns.Add(oColID);
			oResPoolTable.Columns.Add(oColIsSelected);
			oResPoolTable.Columns.Add(oColUID);
			oResPoolTable.Columns.Add(oColEUID);
			oResPoolTable.Columns.Add(oColName);

			oResourcePool.Tables.Add(oResPoolTable);

			//Enable AutoIncrement
			oResourcePool.Tables["ResourcePoolTable"].Columns["ID"].AutoIncrement		= true;
			oResourcePool.Tables["ResourcePoolTable"].Columns["ID"].AutoIncrementStep	= 1;
			// With seed 0 and step 1, the first added row gets ID 0, the next 1, and so on, in the
			// order rows are added.
			oResourcePool.Tables["ResourcePoolTable"].Columns["ID"].AutoIncrementSeed	= 0;

			return oResourcePool;
		}

		/// <summary>
		/// Creates the empty project list layout. Its ID column auto-increments from 0 like the
		/// resource pool's.
		/// </summary>
		public DataSet CreateProjectListDataSet()
		{
			DataSet		oProjectList	= new DataSet("Projects");

			//Create columns and rows for FACT table
			DataColumn		oColID				= new DataColumn("ID",				typeof(Int32));
			DataColumn		oColIsSelected		= new DataColumn("IsSelected",		typeof(Boolean));
			DataColumn		oColProjectGUID		= new DataColumn("ProjectGUID",		typeof(string));
			DataColumn		oColProjectID		= new DataColumn("ProjectID",		typeof(Int32));
			DataColumn		oColProjectName		= new DataColumn("ProjectName",		typeof(string));
			DataColumn		oColProjectType		= new DataColumn("ProjectType",		typeof(Int32));
			DataColumn		oColAdminProject	= new DataColumn("AdminProject",	typeof(Int32));
			DataColumn		oColProjectCheckedout	= new DataColumn("ProjectCheckedout",		typeof(Int32));

			//------------------
			//Create result table
			//------------------
			DataTable oProjectListTable = new DataTable("ProjectsTable");

			oProjectListTable.Columns.Add(oColID);
			oProjectListTable.Columns.Add(oColIsSelected);
			oProjectListTable.Columns.Add(oColProjectGUID);
			oProjectListTable.Columns.Add(oColProjectID);
			oProjectListTable.Columns.Add(oColProjectName);
			oProjectListTable.Columns.Add(oColProjectType);
			oProjectListTable.Columns.Add(oColAdminProject);
			oProjectListTable.Columns.Add(oColProjectCheckedout);

			oProjectList.Tables.Add(oProjectListTable);

			//Enable AutoIncrement
			oProjectList.Tables["ProjectsTable"].Columns["ID"].AutoIncrement		= true;
			oProjectList.Tables["ProjectsTable"].Columns["ID"].AutoIncrementStep	= 1;
			oProjectList.Tables["ProjectsTable"].Columns["ID"].AutoIncrementSeed	= 0;
	
			return oProjectList;
		}

		/// <summary>
		/// Rebuilds the project's resource list from the assignments alone. Resources are numbered
		/// 1, 2, … in the order each new EUID first shows up, and names come from the pool DataSet.
		/// </summary>
		public void RebuildProjectResources(ref Project oProject, DataSet oDSResourcePool)
		{
			string			strResName	= "";
			int				intResID	= 0;
			Resource		oProjectResource = null;

			try
			{
				// Clearing the list first means every resource is made again, so old IDs and UIDs
				// are not kept.
				oProject.Resources.Clear();

				Resource		oNewResource;
				foreach(Task oTask in oProject.Tasks)
				{
					//Task resources
					foreach(Assignment oAssignment in oTask.Assignments)
					{
						// An EUID missing from the pool gives an empty name, and the resource is
						// still created.
						strResName			= GetResNameFromResPoolByResEUID(oDSResourcePool, oAssignment.ResourceEUID);
						oProjectResource	= GetProjectResourceByResEUID(oProject, oAssignment.ResourceEUID);
						// Example: assignments with EUIDs 7, 9, 7 create resource 1 for EUID 7 and
						// resource 2 for EUID 9. The third assignment finds resource 1 again and
						// reuses its ID and UID.
						if(oProjectResource == null)
						{
							//resource is not in core project
							oNewResource		= new Resource();
							// ID and UID are set to the same running number, so a rebuilt resource
							// has matching ID and UID.
							intResID ++;
							oNewResource.ID		= intResID;
							oNewResource.Type	= 1;
							oNewResource.UID	= intResID;
							oNewResource.EUID	= oAssignment.ResourceEUID;
							oNewResource.Name	= strResName;
							oProject.AddResource(oNewResource);
							oAssignment.ResourceID	= oNewResource.ID;
							oAssignment.ResourceUID	= oNewResource.UID;
						}
						else if(oProjectResource.Name == strResName)
						{
							// A resource that already exists is reused only when its name matches
							// the pool name. If the name differs, the assignment keeps its old
							// IDs.
							oAssignment.ResourceID	= oProjectResource.ID;
							oAssignment.ResourceUID	= oProjectResource.UID;
						}
					}
				}
				
			}
			catch(ApplicationException oAppExc)
			{
				throw oAppExc;
			}
			catch(Exception e)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_RebuildProjectResources"] + "\n" + e.Message, e);
			}
		}


		/// <summary>
		/// Renumbers the existing local resources 1..n in collection order, then points each
		/// assignment at the new ID of the resource with the same EUID. UIDs are not changed.
		/// </summary>
		public void RebuildLocalProjectResources(ref Project oProject, DataSet oDSResourcePool)
		{
			int				intResID	= 0;
			Resource		oProjectResource = null;

			try
			{
				//rebuild local resources id sequence
				intResID = 0;
				foreach(Resource oResource in oProject.Resources)
				{
					intResID ++;
					oResource.ID= intResID;
				}


				foreach(Task oTask in oProject.Tasks)
				{
					//Task resources
					foreach(Assignment oAssignment in oTask.Assignments)
					{
						// An assignment whose EUID matches no resource keeps its old ResourceID.
						// If two resources share an EUID, the first one found wins.
						oProjectResource = GetProjectResourceByResEUID(oProject, oAssignment.ResourceEUID);
						if(oProjectResource != null)
						{
							oAssignment.ResourceID = oProjectResource.ID;
						}
					}
				}
				
			}
			catch(ApplicationException oAppExc)
			{
				throw oAppExc;
			}
			catch(Exception e)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_RebuildProjectResources"] + "\n" + e.Message, e);
			}
		}

		public void SetAssignmentsResourceNames(Project oProject)
		{
			foreach(Task oTask in oProject.Tasks)
			{
				foreach(Assignment oAssignment in oTask.Assignments)
				{
					// Only assignments with an EUID of 0 or more and no name yet are filled in.
					// The resources collection is indexed by the assignment's UID as a string.
					if(oAssignment.ResourceEUID >= 0 && oAssignment.ResourceName.Equals(""))
					{
						oAssignment.ResourceName = oProject.Resources[oAssignment.ResourceUID.ToString()].Name;
					}
				}
			}
		}

		public DateTime GetDateLocalProjectLastUpdated(string strProjectFileName)
		{
			DateTime	datLastUpdated;
			try
			{
				EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface.Prj2003ProfessionalAgent	oProf2003Agent;
				oProf2003Agent	= new EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface.Prj2003ProfessionalAgent();

				try
				{
					// The agent's timestamp is saved before Dispose runs in the finally block, and
					// only then returned.
					datLastUpdated	= oProf2003Agent.GetDateLocalProjectLastUpdated(strProjectFileName);
				}
				finally
				{
					oProf2003Agent.Dispose();
				}
				oProf2003Agent	= null;
				return datLastUpdated;
			}
			catch(ApplicationException oAppExc)
			{
				throw oAppExc;
			}
			catch(Exception e)
			{
				//DLL not registered correctly -> error creating object
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GetDateLastUpdated"] + "\n" + e.Message, e);
			}
		}

		//===============
		//HELPER METHODS
		//===============
		private Task GetTaskByTaskID(Project oProject, int intTaskID)
		{
			// Linear search that returns the first task whose TaskID matches, or null when none
			// does. The Replace methods turn null into a task-not-found error.
			foreach(Task oTask in oProject.Tasks)
			{
				if(oTask.TaskID == intTaskID)
				{
					return oTask;
				}
			}
			return null;
		}

		private string GetResNameFromResPoolByResEUID(DataSet oDSResourcePool, int intResEUID)
		{
			string	strResName	= "";

			foreach(DataRow oResRow in oDSResourcePool.Tables[0].Rows)
			{
				// Each row's EUID is read as text and parsed, so a null EUID cell fails here.
				if(Int32.Parse(oResRow["EUID"].ToString()) == intResEUID)
				{
					strResName	= oResRow["Name"].ToString();
					break;
				}
			}
			// Returns an empty string when no row has the EUID. RebuildProjectResources then
			// creates the resource with no name.
			return strResName;
		}

		private Resource GetProjectResourceByResEUID(Project oProject, int intResEUID)
		{
			// Linear search that returns the first resource with the given EUID, or null.
			foreach(Resource oResource in oProject.Resources)
			{
				if(oResource.EUID == intResEUID)
				{
					return oResource;
				}
			}
			return null;
		}

		/// <summary>
		/// The value is passed to the server's project status request to choose between ordinary
		/// projects and templates.
		/// </summary>
		public enum enumProjectTypes : int
		{
			enmTypeProjects		= 1,
			enmTypeTemplates	= 2
		}
		
		//==============================
		// * Implement IDisposable   >>
		//==============================
		public void Dispose()
		{
			// Most references are just set to null. Only the map topic and the document are
			// checked for being COM objects and released.
			if(moTempPredTaskAdapter != null)
			{
				moTempPredTaskAdapter = null;
			}

			if(moResultProject != null)
			{
				moResultProject = null;
			}

			if(moParseTopicFinder != null)
			{
				moParseTopicFinder = null;
			}

			if(moMMDataManager != null)
			{
				moMMDataManager = null;
			}

			if(moMMMapManager != null)
			{
				moMMMapManager = null;
			}

			if(moCurrentProjectTopic != null)
			{
				// ReleaseComObject is called only on real COM wrappers, so a managed object stored
				// in these fields is simply dropped.
				if(Marshal.IsComObject(moCurrentProjectTopic))
					Marshal.ReleaseComObject(moCurrentProjectTopic);
				moCurrentProjectTopic = null;
			}

			if(moCurrentDocument != null)
			{
				if(Marshal.IsComObject(moCurrentDocument))
					Marshal.ReleaseComObject(moCurrentDocument);
				moCurrentDocument = null;
			}

			if(moProject2003Rules != null)
			{
				moProject2003Rules = null;
			}
		}
		//==============================
		// * Implement IDisposable   <<
		//==============================
	}
}
