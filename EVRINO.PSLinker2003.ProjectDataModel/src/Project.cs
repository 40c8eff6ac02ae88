/*
 * Holds one project's header values, tasks and resources, and converts them between objects and
 * XML. Header data round-trips through GetProjectHeaderXML and ParseProjectHeaderXML, or through
 * the variants that also carry resources. GetProjectSynchronizeXML writes a request document with
 * every task, its links and assignments, and the resources. Tasks and resources sit in keyed
 * collections whose key is the UID as text. BuildTreeStructure first numbers tasks with WBS codes
 * from their TaskID order and outline level, then fills one DataSet row per task and lets
 * CalculateTree derive each row's parent and sort number from those codes.
 */
using System;
using System.Collections ;
using System.Data ;
using System.Globalization;
using System.IO ;
using System.Security;
using System.Text;
using System.Xml ;

namespace EVRINO.PSLinker2003.ProjectDataModel
{
	/// <summary>
	/// Project class.
	/// Created: 31.03.2004
	/// </summary>
	/// 
	public partial class Project : ModelBase
	{
		/// <summary>
		/// Prefix put in front of every wrapped error message so the source class is visible in
		/// logs.
		/// </summary>
		private const string	CLASSNAME		= "[Project] ";

	    /// <summary>
	    /// Root element name for the header XML; the writers emit it and the parsers select it as
	    /// "/Project".
	    /// </summary>
	    private const string	PROJECT_TAG = "Project";

		/// <summary>
		/// Element names shared by the header writers and parsers; renaming one breaks
		/// round-tripping of XML written earlier.
		/// </summary>
		private const string	PROJECT_PSLINKERGUID = "PSLinkerGUID";
		private const string	PROJECT_MMDOCOBJID_TAG = "MMDocObjID";
		private const string	PROJECT_MMOBJID_TAG = "MMObjID";
		private const string	PROJECT_PROJECTID_TAG = "ProjectID";
		private const string	PROJECT_WPROJECTID_TAG = "WPROJID";
		private const string	PROJECT_PROJECTNAME_TAG = "ProjectName";
		private const string	PROJECT_PROJECTFILENAME_TAG = "ProjectFileName";
		private const string	PROJECT_STARTDATE_TAG = "StartDate";
		private const string	PROJECT_FINISHDATE_TAG = "FinishDate";
		private const string	PROJECT_PROJECTLASTSAVED_TAG = "ProjectLastSaved";
		private const string	PROJECT_MMLASTSAVED_TAG = "MMLastSaved";
		private const string	PROJECT_MMLASTUPDATED_TAG = "MMLastUpdated";
		private const string	PROJECT_ISCHECKEDOUT_TAG = "IsCheckedout";
		private const string	PROJECT_RESOURCES_TAG = "Resources";
		private const string	PROJECT_RESOURCE_TAG = "Resource";		
		private const string	PROJECT_BASE_DUR_TAG = "BaseDur";
		private const string	PROJECT_DURATION_TAG = "Duration";
		private const string	PROJECT_BASE_WORK_TAG = "BaseWork";
		private const string	PROJECT_WORK_TAG = "Work";
		private const string	PROJECT_BASE_COST_TAG = "BaseCost";
		private const string	PROJECT_COST_TAG = "Cost";
		private const string	PROJECT_VAC_TAG = "VAC";
		private const string	PROJECT_PERCENTCOMPLETE_TAG = "PercentComplete";
		/// <summary>
		/// Signature for listeners of Update; bolUpdateView is passed through unchanged from the
		/// caller.
		/// </summary>
		public delegate void UpdateHandler(object sender, bool bolUpdateView);
		public event UpdateHandler UpdateEvent;

		
		/// <summary>
		/// Stores any changes to the Project. 
		/// Created: 01.04.2004
		/// </summary>
		/// <param name="bolUpdateView"></param>
		public void Update(bool bolUpdateView) 
		{
			// Update only raises UpdateEvent with this project as sender; with no subscribers it
			// does nothing, and it stores nothing itself.
			if (UpdateEvent != null) 
			{
				UpdateEvent(this, bolUpdateView);
			}

		}

		
		/// Project Properties
		
		private	string mstrPSLinkerGUID = "";
		private	string mstrMMDocObjID = "";
		private	string mstrMMObjID = "";
		/// <summary>
		/// -1 is the initial and cleared value, so a project not yet loaded is not mistaken for ID
		/// 0.
		/// </summary>
		private	int mintProjectID = -1;
		private	string mstrProjectName = "";
		private	string mstrProjectFileName = "";
		private	DateTime mdtStartDate;
		private	DateTime mdtFinishDate;
		private	DateTime mdtProjectLastSaved;
		private	DateTime mdtMMLastSaved;
		private	DateTime mdtMMLastUpdated;
		private	bool mbolIsCheckedout = false;
		private	string mstrAuthor = "";
		private	int mintMinutesPerDay = 0;
		private	int mintMinutesPerWeek = 0;
		private	int mintDaysPerMonth = 0;
		private	int mintDurationFormat = 0;
		private	int mintWorkFormat = 0;

		/// <summary>
		/// Table of task rows (WBS, outline level, parent, sort key) built by BuildTreeStructure;
		/// created once in the constructor and only cleared afterwards.
		/// </summary>
		private DataSet moDSTreeStructure = null;
        private	int mintWPROJID = 0;
        private	int mintBaseDur = 0;
        private	int mintDur = 0;
        private	decimal mdecBaseWork = 0 ;
        private	decimal mdecWork = 0;
        private	decimal mdecBaseCost = 0;
        private	decimal mdecCost = 0;
        private	decimal mdecVAC = 0;
        private	decimal mdecPercentComplete = 0;
		
		/// <summary>
		/// Tasks keyed by TaskUID converted to text, e.g. UID 17 is stored under "17".
		/// </summary>
		private Tasks moTasks; 
		/// <summary>
		/// Resources keyed by their UID converted to text, the same way as tasks.
		/// </summary>
		private Resources moResources;

		public int BaseDur 
		{
			get
			{
				return mintBaseDur;
			}
			set
			{
				mintBaseDur = value;
			}
		

		}


		public int Dur 
		{
			get
			{
				return mintDur;
			}
			set
			{
				mintDur = value;
			}
		

		}


		public decimal BaseWork 
		{
			get
			{
				return mdecBaseWork;
			}
			set
			{
				mdecBaseWork = value;
			}
		

		}

		public decimal Work 
		{
			get
			{
				return mdecWork;
			}
			set
			{
				mdecWork = value;
			}
		

		}


		public decimal Cost 
		{
			get
			{
				return mdecCost;
			}
			set
			{
				mdecCost = value;
			}
		

		}

		public decimal BaseCost 
		{
			get
			{
				return mdecBaseCost;
			}
			set
			{
				mdecBaseCost = value;
			}
		

		}

		public decimal VAC 
		{
			get
			{
				return mdecVAC;
			}
			set
			{
				mdecVAC = value;
			}
		

		}

		public decimal PercentComplete 
		{
			get
			{
				return mdecPercentComplete;
			}
			set
			{
				mdecPercentComplete = value;
			}
		

		}




		public string PSLinkerGUID 
		{
			get
			{
				return mstrPSLinkerGUID;
			}
			set
			{
				mstrPSLinkerGUID = value;
			}
		

		}

		public string MMDocObjID 
		{
			get
			{
				return mstrMMDocObjID;
			}
			set
			{
				mstrMMDocObjID = value;
			}
		

		}

		public string MMObjID 
		{
			get
			{
				return mstrMMObjID;
			}
			set
			{
				mstrMMObjID = value;
			}
		

		}

		public int ProjectID 
		{
			get
			{
				return mintProjectID;
			}
			set
			{
				mintProjectID = value;
			}
		

		}

		public int WPROJID 
		{
			get
			{
				return mintWPROJID;
			}
			set
			{
				mintWPROJID = value;
			}
		

		}

		public string ProjectName 
		{
			get
			{
				return mstrProjectName;
			}
			set
			{
				mstrProjectName = value;
			}
		

		}

		public string ProjectFileName 
		{
			get
			{
				return mstrProjectFileName;
			}
			set
			{
				mstrProjectFileName = value;
			}
		

		}

		public DateTime StartDate 
		{
			get
			{
				return mdtStartDate;
			}
			set
			{
				mdtStartDate = value;
			}
		

		}

		public DateTime FinishDate 
		{
			get
			{
				return mdtFinishDate;
			}
			set
			{
				mdtFinishDate = value;
			}
		

		}

		public DateTime ProjectLastSaved 
		{
			get
			{
				return mdtProjectLastSaved;
			}
			set
			{
				mdtProjectLastSaved = value;
			}
		

		}

		public DateTime MMLastSaved 
		{
			get
			{
				return mdtMMLastSaved;
			}
			set
			{
				mdtMMLastSaved = value;
			}
		

		}

		public DateTime MMLastUpdated 
		{
			get
			{
				return mdtMMLastUpdated;
			}
			set
			{
				mdtMMLastUpdated = value;
			}
		

		}

		public bool IsCheckedout 
		{
			get
			{
				return mbolIsCheckedout;
			}
			set
			{
				mbolIsCheckedout = value;
			}
		

		}

		public string Author 
		{
			get
			{
				return mstrAuthor;
			}
			set
			{
				mstrAuthor = value;
			}
		

		}

		public int MinutesPerDay 
		{
			get
			{
				return mintMinutesPerDay;
			}
			set
			{
				mintMinutesPerDay = value;
			}
		

		}

		public int MinutesPerWeek 
		{
			get
			{
				return mintMinutesPerWeek;
			}
			set
			{
				mintMinutesPerWeek = value;
			}
		

		}

		public int DaysPerMonth 
		{
			get
			{
				return mintDaysPerMonth;
			}
			set
			{
				mintDaysPerMonth = value;
			}
		

		}

		public int DurationFormat 
		{
			get
			{
				return mintDurationFormat;
			}
			set
			{
				mintDurationFormat = value;
			}
		

		}

		public int WorkFormat 
		{
			get
			{
				return mintWorkFormat;
			}
			set
			{
				mintWorkFormat = value;
			}
		

		}
		

		public Tasks Tasks 
		{
			get
			{
				return moTasks;
			}
			set
			{
				moTasks = value;
			}
		

		}

		public Resources Resources
		{
			get
			{
				return moResources;
			}
			set
			{
				moResources = value;
			}
		

		}

		/// <summary>
		/// Read-only view; its rows are current only after BuildTreeStructure has run.
		/// </summary>
		public DataSet TreeStructure
		{
			get
			{
				return moDSTreeStructure;
			}
		}

		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public Project() : base()
		{
			// The five dates start as DateTime with zero ticks, the same value the task writers
			// treat as "unset".
			mdtStartDate = new DateTime();
			mdtFinishDate = new DateTime();
			mdtProjectLastSaved = new DateTime();
			mdtMMLastSaved = new DateTime();
			mdtMMLastUpdated = new DateTime();
			
			// Tasks, resources and the tree DataSet are created here so that Clear and the XML
			// methods can use them without null checks.
			moTasks = new Tasks();
			moResources= new Resources();
			moDSTreeStructure = CreateTreeStructureDataSet();
		}

		
		/// <summary>
		/// Creates a new Task.
		/// Created: 29.03.2004
		/// </summary>
		/// <returns></returns>
		public Task CreateTask() 
		{
			// Returns a detached Task; it is not added to the collection, so the caller must set a
			// non-zero TaskUID and pass it to AddTask.
			Task oTask;

			if (moTasks == null) 
			{
				moTasks = new Tasks();
			}

			try
			{
				oTask = new Task();
			}
			catch (Exception) 
			{
				return null;
			}

			return oTask;
		}


		/// <summary>
		/// Adds an existing Task to the collections of Tasks. 
		/// (Key will be the TaskUID of Task object). 
		/// Created: 29.03.2004
		/// </summary>
		/// <param name="oTask"></param>
		public void AddTask(Task oTask)
		{
			// A null task throws ArgumentNullException, and a TaskUID of 0 throws
			// ArgumentException before the collection is touched.
			if (oTask == null)
			{
				throw new ArgumentNullException("oTask");
			}

			if (moTasks == null) 
			{
				moTasks = new Tasks();
			}

			// no merge becouse TimeStamp is important
			if (oTask.TaskUID == 0) 
			{
				throw new ArgumentException(AssemblyResource.Manager["RES_TaskUIDNotValid"]);
			}

			try
			{
				// A duplicate TaskUID is rejected with an ApplicationException instead of
				// replacing or merging the existing task.
				if (moTasks.KeyExists(oTask.TaskUID.ToString()))
					throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ErrAddTaskKeyExists", new object[] { oTask.TaskUID.ToString() }]);
			
				moTasks.Add(oTask.TaskUID.ToString(), oTask);
			}
			catch (ApplicationException oAE)
			{
				throw oAE;
			}
			catch (Exception oE)
			{
				// Any non-application failure from the collection is wrapped and reuses the
				// key-exists message, followed by the inner message.
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ErrAddTaskKeyExists", new object[] { oTask.TaskUID.ToString() }] + oE.Message, oE);
			}
		}


		/// <summary>
		/// Removes a Task from the Tasks collection.
		/// Created: 29.03.2004
		/// </summary>
		/// <param name="intTaskUID"></param>
		public void RemoveTask(int intTaskUID) 
		{
			// UID 0 is rejected up front; other failures inside Remove are wrapped in an
			// ApplicationException with the class prefix.
			if (intTaskUID == 0) 
			{
				throw new ArgumentException(CLASSNAME + AssemblyResource.Manager["RES_InvalidParamTaskUID"]);
			}

			if (moTasks == null) 
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ProjectHasNoTasks"]);
			}

			try
			{
				moTasks.Remove(intTaskUID.ToString());
			}
			catch (ApplicationException oAE)
			{
				throw oAE;
			}
			catch (Exception oE)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ErrRemoveTask"] + oE.Message, oE);
			}
		}


		/// <summary>
		/// Retrieves a Task from the Tasks collection using the TaskUID.
		/// Created: 29.03.2004
		/// </summary>
		/// <param name="intTaskUID"></param>
		/// <returns></returns>
		public Task GetTask(int intTaskUID) 
		{
			// Returns null for an empty collection and also when the keyed lookup throws, so
			// callers cannot tell a missing UID from an error.
			if (moTasks == null || moTasks.Count == 0) 
			{
				return null;
			}

			try
			{
				return (Task)moTasks[intTaskUID.ToString()];
			}		
			catch (Exception) 
			{
				return null;
			}		
		}


		/// <summary>
		/// Sorts all Task objects by TaskID (sequenz)
		/// Created: 29.03.2004
		/// </summary>
		/// <returns>ArrayList object</returns>
		public ArrayList SortByTaskID() 
		{
			// Delegates to the collection; returns null for no tasks or on any exception instead
			// of an empty list.
			if (moTasks == null || moTasks.Count == 0) 
			{
				return null;
			}

			try
			{
				return moTasks.SortByTaskID();
			}		
			catch (Exception) 
			{
				return null;
			}		
		}
	

		/// <summary>
		/// Creates a new Resource
		/// Created: 14.04.2004
		/// </summary>
		/// <returns>Resource Object or null if an exception occured</returns>
		public Resource CreateResource() 
		{
			// Like CreateTask, the new Resource is detached and must be added with AddResource
			// after its UID is set.
			Resource oResource;

			if (moResources == null) 
			{
				moResources = new Resources();
			}

			try
			{
				oResource = new Resource();
			}
			catch (Exception) 
			{
				return null;
			}

			return oResource;
		}

		/// <summary>
		/// Adds the sent Resource to the Resource collection if its UID is not yet contained
		/// </summary>
		/// <param name="oResource">Resource object that must be added</param>
		public void AddResource(Resource oResource)
		{
			// Null throws ArgumentNullException and UID 0 throws ArgumentException, mirroring
			// AddTask.
			if (oResource == null)
			{
				throw new ArgumentNullException("oResource");
			}

			if (moResources == null) 
			{
				moResources = new Resources();
			}

			// no merge becouse TimeStamp is important
			if (oResource.UID == 0) 
			{
				throw new ArgumentException(AssemblyResource.Manager["RES_ResUIDNotValid"]);
			}

			try
			{
				// Unlike AddTask, a duplicate UID is skipped silently and the resource already
				// stored is kept.
				if (!moResources.KeyExists(oResource.UID.ToString()))
				{
					moResources.Add(oResource.UID.ToString(), oResource);
				}
			}
			catch (Exception oE)
			{
				throw new ApplicationException(AssemblyResource.Manager["RES_ErrAddResource"] + oE.Message, oE);
			}
		}

		/// <summary>
		/// Removes the resource with the spec. UID
		/// </summary>
		/// <param name="intUID">the resource UID</param>
		public void RemoveResource(int intUID) 
		{
			// UID 0 throws ArgumentException; a null collection throws ApplicationException; other
			// failures from Remove are wrapped.
			if (intUID == 0) 
			{
				throw new ArgumentException(AssemblyResource.Manager["RES_InvalidParamResUID"]);
			}

			if (moResources == null) 
			{
				throw new ApplicationException(AssemblyResource.Manager["RES_ProjectHasNoResources"]);
			}

			try
			{
				moResources.Remove(intUID.ToString());
			}
			catch (ApplicationException oAE)
			{
				throw oAE;
			}
			catch (Exception oE)
			{
				throw new ApplicationException(AssemblyResource.Manager["RES_ErrRemoveResource"] + oE.Message, oE);
			}
		}


		/// <summary>
		/// Retrieves a Resource from the Resources collection using the resource UID.
		/// </summary>
		/// <param name="intUID">the resource UID</param>
		/// <returns>The resource object or null</returns>
		public Resource GetResource(int intUID) 
		{
			// Returns null on an empty collection or when the lookup throws.
			if (moResources == null || moResources.Count == 0) 
			{
				return null;
			}

			try
			{
				return (Resource)moResources[intUID.ToString()];
			}		
			catch (Exception) 
			{
				return null;
			}		
		}


		/// <summary>
		/// Builds the XML synchronize string for a *.MPP-Projectfile
		/// Created: 09.07.2004
		/// </summary>
		/// <param name="strNewProjectName"></param>
		/// <returns></returns>
		public string GetProjectSynchronizeXML(string strNewProjectName)
		{
			// Builds a Request/ProjectSynchronize document by string concatenation: header values,
			// then each task with its predecessor links and assignments, then all resources. Names
			// are escaped with SecurityElement.Escape. Any failure, including a null
			// strNewProjectName, is rethrown as an ApplicationException naming the ProjectID.
			StringBuilder	oStringBuilder;
			string			strXML;
		

			try
			{
				oStringBuilder	= new StringBuilder();

				oStringBuilder.Append("<Request>");
					oStringBuilder.Append("<ProjectSynchronize>");
						oStringBuilder.Append("<Projects>");
							oStringBuilder.Append("<Project>");
								oStringBuilder.Append("<ProjectID>" + ProjectID.ToString() + "</ProjectID>");
								oStringBuilder.Append("<WPROJID>" + mintWPROJID.ToString() + "</WPROJID>");
								oStringBuilder.Append("<ProjectUID>" + "-1" + "</ProjectUID>");

								// An empty strNewProjectName keeps the current ProjectName; any
								// other value renames the project in the request only, not in this
								// object.
								if (strNewProjectName.Equals(""))
									oStringBuilder.Append("<Name>" + SecurityElement.Escape(ProjectName) + "</Name>");
								else
									oStringBuilder.Append("<Name>" + SecurityElement.Escape(strNewProjectName) + "</Name>");

								oStringBuilder.Append("<ProjectFileName>" + mstrProjectFileName + "</ProjectFileName>");
								oStringBuilder.Append("<StartDate>" + PDSConversionService.NetDateTime2PDSDate(StartDate) + "</StartDate>");
								oStringBuilder.Append("<BaseDur>" + mintBaseDur.ToString() + "</BaseDur>");
								oStringBuilder.Append("<Duration>" + mintDur.ToString() + "</Duration>");
								oStringBuilder.Append("<BaseWork>" + mdecBaseWork.ToString() + "</BaseWork>");
								oStringBuilder.Append("<Work>" + mdecWork.ToString() + "</Work>");
								oStringBuilder.Append("<Cost>" + mdecCost.ToString() + "</Cost>");
								oStringBuilder.Append("<BaseCost>" + mdecBaseCost.ToString() + "</BaseCost>");
								oStringBuilder.Append("<VAC>" + mdecVAC.ToString() + "</VAC>");
								oStringBuilder.Append("<PercentComplete>" + mdecPercentComplete.ToString() + "</PercentComplete>");

								oStringBuilder.Append("<Tasks>");
								
								foreach (Task oTask in moTasks)
								{
								    oStringBuilder.Append("<Task>");
										oStringBuilder.Append("<TaskIDOld>" + oTask.TaskIDOld.ToString() + "</TaskIDOld>");
										oStringBuilder.Append("<TaskIDNew>" + oTask.TaskIDNew.ToString() + "</TaskIDNew>");
										oStringBuilder.Append("<TaskUID>" + oTask.TaskUID.ToString() + "</TaskUID>");
										oStringBuilder.Append("<Name>" + SecurityElement.Escape(oTask.Name) + "</Name>");

										// Task dates equal to DateTime with zero ticks (the unset
										// default) are left out of the element entirely rather
										// than written as a converted date.
										if (!oTask.StartDate.Equals(new DateTime(0)))
											oStringBuilder.Append("<StartDate>" + PDSConversionService.NetDateTime2PDSDate(oTask.StartDate) + "</StartDate>");

										if (!oTask.FinishDate.Equals(new DateTime(0)))
											oStringBuilder.Append("<FinishDate>" + PDSConversionService.NetDateTime2PDSDate(oTask.FinishDate) + "</FinishDate>");

										oStringBuilder.Append("<Duration>" + oTask.Duration.ToString() + "</Duration>");
										oStringBuilder.Append("<DurationFormat>" + oTask.DurationFormat.ToString() + "</DurationFormat>");
										oStringBuilder.Append("<WBS>" + oTask.WBS.ToString() + "</WBS>");
										oStringBuilder.Append("<OutlineLevel>" + oTask.OutlineLevel.ToString() + "</OutlineLevel>");
										oStringBuilder.Append("<Priority>" + oTask.Priority.ToString() + "</Priority>");
										// Task and assignment numbers use the invariant culture,
										// so a value such as 2.5 is always written with a dot; the
										// header decimals above use the current culture.
										oStringBuilder.Append("<Work>" + oTask.Work.ToString(CultureInfo.InvariantCulture) + "</Work>");
										oStringBuilder.Append("<PercentComplete>" + oTask.PercentComplete.ToString(CultureInfo.InvariantCulture) + "</PercentComplete>");
										// Booleans are written as "1" or "0", e.g. a milestone
										// task produces <IsMilestone>1</IsMilestone>.
										oStringBuilder.Append("<IsMilestone>" + (oTask.IsMilestone ? "1" : "0") + "</IsMilestone>");
										oStringBuilder.Append("<IsSummary>" + (oTask.IsSummary ? "1" : "0") + "</IsSummary>");
										oStringBuilder.Append("<IsPublished>" + (oTask.IsPublished ? "1" : "0") + "</IsPublished>");
										
										if (!oTask.LastUpdate.Equals(new DateTime(0)))
											oStringBuilder.Append("<LastUpdate>" + PDSConversionService.NetDateTime2PDSDate(oTask.LastUpdate) + "</LastUpdate>");

										oStringBuilder.Append("<PredecessorLinks>");

										foreach (PredecessorLink oPredecessorLink in oTask.PredecessorLinks)
										{
											oStringBuilder.Append("<PredecessorLink>");
												oStringBuilder.Append("<PredecessorID>" + oPredecessorLink.PredecessorID.ToString() + "</PredecessorID>");
												oStringBuilder.Append("<Type>" + oPredecessorLink.Type.ToString() + "</Type>");
												oStringBuilder.Append("<IsCrossProject>" + (oPredecessorLink.IsCrossProject ? "1" : "0") + "</IsCrossProject>");
												oStringBuilder.Append("<LinkLag>" + oPredecessorLink.LinkLag.ToString() + "</LinkLag>");
												oStringBuilder.Append("<LinkLagFormat>" + oPredecessorLink.LinkLagFormat.ToString() + "</LinkLagFormat>");
												oStringBuilder.Append("<PredecessorUID>" + oPredecessorLink.PredecessorUID.ToString() + "</PredecessorUID>");
												oStringBuilder.Append("<SuccessorUID>" + oPredecessorLink.SuccessorUID.ToString() + "</SuccessorUID>");
												oStringBuilder.Append("<SuccessorID>" + oPredecessorLink.SuccessorID.ToString() + "</SuccessorID>");
												oStringBuilder.Append("<LinkUID>" + oPredecessorLink.LinkUID.ToString() + "</LinkUID>");
											oStringBuilder.Append("</PredecessorLink>");
										}

										oStringBuilder.Append("</PredecessorLinks>");

										oStringBuilder.Append("<Assignments>");

										foreach (Assignment oAssignment in oTask.Assignments)
										{
											oStringBuilder.Append("<Assignment>");
												oStringBuilder.Append("<AssnUID>" + oAssignment.AssnUID.ToString() + "</AssnUID>");
												oStringBuilder.Append("<ResourceID>" + oAssignment.ResourceID.ToString() + "</ResourceID>");
												oStringBuilder.Append("<ResourceUID>" + oAssignment.ResourceUID.ToString() + "</ResourceUID>");
												oStringBuilder.Append("<ResourceEUID>" + oAssignment.ResourceEUID.ToString() + "</ResourceEUID>");
												oStringBuilder.Append("<Units>" + oAssignment.Units.ToString(CultureInfo.InvariantCulture) + "</Units>");
												oStringBuilder.Append("<Work>" + oAssignment.Work.ToString(CultureInfo.InvariantCulture) + "</Work>");
												oStringBuilder.Append("<ActualOvertimeWork>" + oAssignment.ActualOvertimeWork.ToString(CultureInfo.InvariantCulture) + "</ActualOvertimeWork>");
												// Assignment dates are written unconditionally, even
												// when they hold the zero-tick default.
												oStringBuilder.Append("<StartDate>" + PDSConversionService.NetDateTime2PDSDate(oAssignment.StartDate) + "</StartDate>");
												oStringBuilder.Append("<FinishDate>" + PDSConversionService.NetDateTime2PDSDate(oAssignment.FinishDate) + "</FinishDate>");
											oStringBuilder.Append("</Assignment>");
										}

										oStringBuilder.Append("</Assignments>");

									oStringBuilder.Append("</Task>");
								}

								oStringBuilder.Append("</Tasks>");


								oStringBuilder.Append("<Resources>");
								
								foreach (Resource oResource in moResources)
								{
									oStringBuilder.Append("<Resource>");
										oStringBuilder.Append("<ResourceID>" + oResource.ID.ToString() + "</ResourceID>");
										oStringBuilder.Append("<ResourceUID>" + oResource.UID.ToString() + "</ResourceUID>");
										oStringBuilder.Append("<ResourceEUID>" + oResource.EUID.ToString() + "</ResourceEUID>");
										oStringBuilder.Append("<Type>" + oResource.Type.ToString() + "</Type>");
										oStringBuilder.Append("<Name>" + SecurityElement.Escape(oResource.Name) + "</Name>");
									oStringBuilder.Append("</Resource>");
								}

								oStringBuilder.Append("</Resources>");


							oStringBuilder.Append("</Project>");
						oStringBuilder.Append("</Projects>");
					oStringBuilder.Append("</ProjectSynchronize>");
				oStringBuilder.Append("</Request>");

				strXML = oStringBuilder.ToString();
			}
			catch (ApplicationException oAE)
			{
				throw oAE;
			}
			catch (Exception oE)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ErrGetProjectSynchronizeXML", new object[] { ProjectID.ToString() }] + "\n" + oE.Message, oE);
			}

			return strXML;
		}


		/// <summary>
		/// Builds the XML string for the project header data.
		/// Created: 31.03.2004
		/// </summary>
		/// <returns></returns>
		public string GetProjectHeaderXML()
		{
			// Serializes only the header fields to a standalone Project element; tasks and
			// resources are not included. The decimal values use the current culture, so
			// ParseProjectHeaderXML must run under the same culture to read them back.
			MemoryStream	oMemoryStream;
			XmlTextWriter	oXmlTextWriter;
			string			strHelp;
			string			strXML;


			try
			{
				oMemoryStream	= new MemoryStream();
				// XmlTextWriter over a MemoryStream with Encoding.UTF8; the stream is converted
				// back to text after Close.
				oXmlTextWriter	= new XmlTextWriter(oMemoryStream, System.Text.Encoding.UTF8);

				oXmlTextWriter.WriteStartElement(PROJECT_TAG);
				
				oXmlTextWriter.WriteElementString(PROJECT_PSLINKERGUID, mstrPSLinkerGUID);
				oXmlTextWriter.WriteElementString(PROJECT_MMDOCOBJID_TAG, mstrMMDocObjID);
				oXmlTextWriter.WriteElementString(PROJECT_MMOBJID_TAG, mstrMMObjID);
				oXmlTextWriter.WriteElementString(PROJECT_PROJECTID_TAG, mintProjectID.ToString());
				oXmlTextWriter.WriteElementString(PROJECT_WPROJECTID_TAG, mintWPROJID.ToString());
				oXmlTextWriter.WriteElementString(PROJECT_PROJECTNAME_TAG, mstrProjectName);
				oXmlTextWriter.WriteElementString(PROJECT_PROJECTFILENAME_TAG, mstrProjectFileName);
				oXmlTextWriter.WriteElementString(PROJECT_STARTDATE_TAG, PDSConversionService.NetDateTime2PDSDate(mdtStartDate));
				oXmlTextWriter.WriteElementString(PROJECT_FINISHDATE_TAG, PDSConversionService.NetDateTime2PDSDate(mdtFinishDate));
				oXmlTextWriter.WriteElementString(PROJECT_PROJECTLASTSAVED_TAG, PDSConversionService.NetDateTime2PDSDate(mdtProjectLastSaved));
				oXmlTextWriter.WriteElementString(PROJECT_MMLASTSAVED_TAG, PDSConversionService.NetDateTime2PDSDate(mdtMMLastSaved));
				oXmlTextWriter.WriteElementString(PROJECT_MMLASTUPDATED_TAG, PDSConversionService.NetDateTime2PDSDate(mdtMMLastUpdated));
				oXmlTextWriter.WriteElementString(PROJECT_ISCHECKEDOUT_TAG, PDSConversionService.BoolToNum(mbolIsCheckedout).ToString());
				
				oXmlTextWriter.WriteElementString(PROJECT_BASE_DUR_TAG, mintBaseDur.ToString());
				oXmlTextWriter.WriteElementString(PROJECT_DURATION_TAG, mintDur.ToString());
				oXmlTextWriter.WriteElementString(PROJECT_BASE_WORK_TAG, mdecBaseWork.ToString());
				oXmlTextWriter.WriteElementString(PROJECT_WORK_TAG, mdecWork.ToString());
				oXmlTextWriter.WriteElementString(PROJECT_COST_TAG, mdecCost.ToString());
				oXmlTextWriter.WriteElementString(PROJECT_BASE_COST_TAG, mdecBaseCost.ToString());
				oXmlTextWriter.WriteElementString(PROJECT_VAC_TAG, mdecVAC.ToString());
				oXmlTextWriter.WriteElementString(PROJECT_PERCENTCOMPLETE_TAG, mdecPercentComplete.ToString());

				
				oXmlTextWriter.WriteEndElement();

				// Flush before Close so all buffered output reaches the stream before ToArray
				// copies it.
				oXmlTextWriter.Flush();
				oXmlTextWriter.Close();
				strHelp = UTF8ByteArrayToString(oMemoryStream.ToArray());
				// Drops the first character of the decoded text, where the UTF-8 byte-order mark
				// written by the writer ends up; an empty result would make Substring throw.
				strXML = strHelp.Substring(1, strHelp.Length - 1);
			}

			catch (Exception oE)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ErrGetProjectHeaderXML"] + "\n" + oE.Message, oE);
			}

			return strXML;
		}


		/// <summary>
		/// Parses the XML string for the project header data.
		/// Created: 31.03.2004
		/// </summary>
		/// <param name="strXML"></param>
		public void ParseProjectHeaderXML(string strXML)
		{
			// Reads the fields written by GetProjectHeaderXML back into this object. Every element
			// must be present: a missing one makes SelectSingleNode return null and the error is
			// wrapped with the full input XML in the message. Fields assigned before the failing
			// element keep their new values.
			XmlDocument		oXmlDocument;
			XmlNode			oXmlNode;
			
			try
			{
				oXmlDocument	= new XmlDocument();
				// A null resolver keeps LoadXml from fetching external DTDs or entities.
				oXmlDocument.XmlResolver = null;
				oXmlDocument.LoadXml(strXML);
				
				// Get hole Document
				oXmlNode	= oXmlDocument.SelectSingleNode(@"/" + PROJECT_TAG);

				// Text fields use InnerText so escaped characters such as &amp; come back decoded.
				mstrPSLinkerGUID = oXmlNode.SelectSingleNode(PROJECT_PSLINKERGUID).InnerText;
				mstrMMDocObjID = oXmlNode.SelectSingleNode(PROJECT_MMDOCOBJID_TAG).InnerText;
				mstrMMObjID = oXmlNode.SelectSingleNode(PROJECT_MMOBJID_TAG).InnerText;
				mintProjectID = int.Parse(oXmlNode.SelectSingleNode(PROJECT_PROJECTID_TAG).InnerXml);
				mintWPROJID = int.Parse(oXmlNode.SelectSingleNode(PROJECT_WPROJECTID_TAG).InnerXml);
				mstrProjectName = oXmlNode.SelectSingleNode(PROJECT_PROJECTNAME_TAG).InnerText;
				mstrProjectFileName = oXmlNode.SelectSingleNode(PROJECT_PROJECTFILENAME_TAG).InnerText;
				mdtStartDate = PDSConversionService.PDSDate2NetDateTime(oXmlNode.SelectSingleNode(PROJECT_STARTDATE_TAG).InnerXml);
				mdtFinishDate = PDSConversionService.PDSDate2NetDateTime(oXmlNode.SelectSingleNode(PROJECT_FINISHDATE_TAG).InnerXml);
				mdtProjectLastSaved = PDSConversionService.PDSDate2NetDateTime(oXmlNode.SelectSingleNode(PROJECT_PROJECTLASTSAVED_TAG).InnerXml);
				mdtMMLastSaved = PDSConversionService.PDSDate2NetDateTime(oXmlNode.SelectSingleNode(PROJECT_MMLASTSAVED_TAG).InnerXml);
				mdtMMLastUpdated = PDSConversionService.PDSDate2NetDateTime(oXmlNode.SelectSingleNode(PROJECT_MMLASTUPDATED_TAG).InnerXml);
				// The stored 0/1 flag is parsed as an int and converted back with NumToBool, the
				// inverse of BoolToNum used when writing.
				mbolIsCheckedout = PDSConversionService.NumToBool(int.Parse(oXmlNode.SelectSingleNode(PROJECT_ISCHECKEDOUT_TAG).InnerXml));
				mintBaseDur = int.Parse(oXmlNode.SelectSingleNode(PROJECT_BASE_DUR_TAG).InnerXml);
				mintDur = int.Parse(oXmlNode.SelectSingleNode(PROJECT_DURATION_TAG).InnerXml);
				mdecBaseWork = decimal.Parse(oXmlNode.SelectSingleNode(PROJECT_BASE_WORK_TAG).InnerXml);
				mdecWork = decimal.Parse(oXmlNode.SelectSingleNode(PROJECT_WORK_TAG).InnerXml);
				mdecCost = decimal.Parse(oXmlNode.SelectSingleNode(PROJECT_COST_TAG).InnerXml);
				mdecBaseCost = decimal.Parse(oXmlNode.SelectSingleNode(PROJECT_BASE_COST_TAG).InnerXml);
				mdecVAC = decimal.Parse(oXmlNode.SelectSingleNode(PROJECT_VAC_TAG).InnerXml);
				mdecPercentComplete = decimal.Parse(oXmlNode.SelectSingleNode(PROJECT_PERCENTCOMPLETE_TAG).InnerXml);

				oXmlNode	= null;
				oXmlDocument	= null;
			}

			catch (Exception oE)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ErrParseProjectHeaderXML", new object[] { strXML }] + "\n" + oE.Message, oE);
			}
		}


		/// <summary>
		/// Builds the XML string for the project header data.
		/// Also Build Resource String
		/// Created: 11.05.2004
		/// </summary>
		/// <returns></returns>
		public string GetProjectHeaderAndResourcesXML()
		{
			// Same header output as GetProjectHeaderXML, plus a Resources element holding each
			// resource's own XML. It pairs with ParseProjectHeaderAndResourcesXML.
			MemoryStream	oMemoryStream;
			XmlTextWriter	oXmlTextWriter;
			string			strHelp;
			string			strXML;


			try
			{
				oMemoryStream	= new MemoryStream();
				oXmlTextWriter	= new XmlTextWriter(oMemoryStream, System.Text.Encoding.UTF8);

				oXmlTextWriter.WriteStartElement(PROJECT_TAG);
				
				oXmlTextWriter.WriteElementString(PROJECT_PSLINKERGUID, mstrPSLinkerGUID);
				oXmlTextWriter.WriteElementString(PROJECT_MMDOCOBJID_TAG, mstrMMDocObjID);
				oXmlTextWriter.WriteElementString(PROJECT_MMOBJID_TAG, mstrMMObjID);
				oXmlTextWriter.WriteElementString(PROJECT_PROJECTID_TAG, mintProjectID.ToString());
				oXmlTextWriter.WriteElementString(PROJECT_WPROJECTID_TAG, mintWPROJID.ToString());
				oXmlTextWriter.WriteElementString(PROJECT_PROJECTNAME_TAG, mstrProjectName);
				oXmlTextWriter.WriteElementString(PROJECT_PROJECTFILENAME_TAG, mstrProjectFileName);
				oXmlTextWriter.WriteElementString(PROJECT_STARTDATE_TAG, PDSConversionService.NetDateTime2PDSDate(mdtStartDate));
				oXmlTextWriter.WriteElementString(PROJECT_FINISHDATE_TAG, PDSConversionService.NetDateTime2PDSDate(mdtFinishDate));
				oXmlTextWriter.WriteElementString(PROJECT_PROJECTLASTSAVED_TAG, PDSConversionService.NetDateTime2PDSDate(mdtProjectLastSaved));
				oXmlTextWriter.WriteElementString(PROJECT_MMLASTSAVED_TAG, PDSConversionService.NetDateTime2PDSDate(mdtMMLastSaved));
				oXmlTextWriter.WriteElementString(PROJECT_MMLASTUPDATED_TAG, PDSConversionService.NetDateTime2PDSDate(mdtMMLastUpdated));
				oXmlTextWriter.WriteElementString(PROJECT_ISCHECKEDOUT_TAG, PDSConversionService.BoolToNum(mbolIsCheckedout).ToString());
				
				oXmlTextWriter.WriteElementString(PROJECT_BASE_DUR_TAG, mintBaseDur.ToString());
				oXmlTextWriter.WriteElementString(PROJECT_DURATION_TAG, mintDur.ToString());
				oXmlTextWriter.WriteElementString(PROJECT_BASE_WORK_TAG, mdecBaseWork.ToString());
				oXmlTextWriter.WriteElementString(PROJECT_WORK_TAG, mdecWork.ToString());
				oXmlTextWriter.WriteElementString(PROJECT_COST_TAG, mdecCost.ToString());
				oXmlTextWriter.WriteElementString(PROJECT_BASE_COST_TAG, mdecBaseCost.ToString());
				oXmlTextWriter.WriteElementString(PROJECT_VAC_TAG, mdecVAC.ToString());
				oXmlTextWriter.WriteElementString(PROJECT_PERCENTCOMPLETE_TAG, mdecPercentComplete.ToString());

			
				// Write Resources
				if (moResources.Count > 0)
				{
					// The Resources element is written only when at least one resource exists; the
					// parser accepts both forms.
					oXmlTextWriter.WriteStartElement(PROJECT_RESOURCES_TAG);

					foreach (Resource oResource in moResources)
					{
						// WriteRaw inserts each resource's XML as-is without checking it, so
						// Resource.GetXML must return a well-formed Resource element.
						oXmlTextWriter.WriteRaw(oResource.GetXML());
					}

					oXmlTextWriter.WriteEndElement();
				}
				
				oXmlTextWriter.WriteEndElement();

				oXmlTextWriter.Flush();
				oXmlTextWriter.Close();
				strHelp = UTF8ByteArrayToString(oMemoryStream.ToArray());
				strXML = strHelp.Substring(1, strHelp.Length - 1);
			}

			catch (Exception oE)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ErrGetProjectHeaderAndResourcesXML"] + "\n" + oE.Message, oE);
			}

			return strXML;
		}


		/// <summary>
		/// Parses the XML string for the project header data.
		/// Parses the resources XML-Nodes
		/// Created: 28.07.2004
		/// </summary>
		/// <param name="strXML"></param>
		public void ParseProjectHeaderAndResourcesXML(string strXML)
		{
			// Parses the header like ParseProjectHeaderXML, then replaces the resource collection
			// with the Resource elements found under Resources. Resources are cleared only after
			// all header fields parsed successfully.
			XmlDocument		oXmlDocument;
			XmlNode			oXmlNode;
			XmlNodeList		oXmlNodes;
			Resource		oResource;
			
			try
			{
				oXmlDocument	= new XmlDocument();
				oXmlDocument.XmlResolver = null;
				oXmlDocument.LoadXml(strXML);
				
				// Get hole Document
				oXmlNode	= oXmlDocument.SelectSingleNode(@"/" + PROJECT_TAG);

				mstrPSLinkerGUID = oXmlNode.SelectSingleNode(PROJECT_PSLINKERGUID).InnerText;
				mstrMMDocObjID = oXmlNode.SelectSingleNode(PROJECT_MMDOCOBJID_TAG).InnerText;
				mstrMMObjID = oXmlNode.SelectSingleNode(PROJECT_MMOBJID_TAG).InnerText;
				mintProjectID = int.Parse(oXmlNode.SelectSingleNode(PROJECT_PROJECTID_TAG).InnerXml);
				mintWPROJID = int.Parse(oXmlNode.SelectSingleNode(PROJECT_WPROJECTID_TAG).InnerXml);
				mstrProjectName = oXmlNode.SelectSingleNode(PROJECT_PROJECTNAME_TAG).InnerText;
				mstrProjectFileName = oXmlNode.SelectSingleNode(PROJECT_PROJECTFILENAME_TAG).InnerText;
				mdtStartDate = PDSConversionService.PDSDate2NetDateTime(oXmlNode.SelectSingleNode(PROJECT_STARTDATE_TAG).InnerXml);
				mdtFinishDate = PDSConversionService.PDSDate2NetDateTime(oXmlNode.SelectSingleNode(PROJECT_FINISHDATE_TAG).InnerXml);
				mdtProjectLastSaved = PDSConversionService.PDSDate2NetDateTime(oXmlNode.SelectSingleNode(PROJECT_PROJECTLASTSAVED_TAG).InnerXml);
				mdtMMLastSaved = PDSConversionService.PDSDate2NetDateTime(oXmlNode.SelectSingleNode(PROJECT_MMLASTSAVED_TAG).InnerXml);
				mdtMMLastUpdated = PDSConversionService.PDSDate2NetDateTime(oXmlNode.SelectSingleNode(PROJECT_MMLASTUPDATED_TAG).InnerXml);
				mbolIsCheckedout = PDSConversionService.NumToBool(int.Parse(oXmlNode.SelectSingleNode(PROJECT_ISCHECKEDOUT_TAG).InnerXml));
				mintBaseDur = int.Parse(oXmlNode.SelectSingleNode(PROJECT_BASE_DUR_TAG).InnerXml);
				mintDur = int.Parse(oXmlNode.SelectSingleNode(PROJECT_DURATION_TAG).InnerXml);
				mdecBaseWork = decimal.Parse(oXmlNode.SelectSingleNode(PROJECT_BASE_WORK_TAG).InnerXml);
				mdecWork = decimal.Parse(oXmlNode.SelectSingleNode(PROJECT_WORK_TAG).InnerXml);
				mdecCost = decimal.Parse(oXmlNode.SelectSingleNode(PROJECT_COST_TAG).InnerXml);
				mdecBaseCost = decimal.Parse(oXmlNode.SelectSingleNode(PROJECT_BASE_COST_TAG).InnerXml);
				mdecVAC = decimal.Parse(oXmlNode.SelectSingleNode(PROJECT_VAC_TAG).InnerXml);
				mdecPercentComplete = decimal.Parse(oXmlNode.SelectSingleNode(PROJECT_PERCENTCOMPLETE_TAG).InnerXml);

				// Resources
				moResources.Clear();

				// The relative path "Resources/Resource" matches the layout written by
				// GetProjectHeaderAndResourcesXML; no matches yields an empty resource set.
				oXmlNodes = oXmlNode.SelectNodes(PROJECT_RESOURCES_TAG + @"/" + PROJECT_RESOURCE_TAG);
			
				if (oXmlNodes != null)
				{
					foreach (System.Xml.XmlNode oXmlResourceNode in oXmlNodes)
					{
						oResource = new Resource();
						oResource.ParseXML(oXmlResourceNode.OuterXml);
						// Goes through AddResource, so a second resource with the same UID is
						// skipped and a UID of 0 aborts the parse with an exception.
						this.AddResource(oResource);
					}
				}

				oXmlNode	= null;
				oXmlDocument	= null;
			}

			catch (Exception oE)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ErrParseProjectHeaderAndResourcesXML", new object[] { strXML }] + "\n" + oE.Message, oE);
			}
		}

		/// <summary>
		/// Sets the internal TreeStructure data
		/// Created: 09.07.2004
		/// </summary>
		public void BuildTreeStructure() 
		{
			// Rebuilds the tree table from scratch. WBS codes must be recalculated first because
			// CalculateTree derives parents and sort keys from them.
			try
			{
				CalculateNewTaskWBSCode();

				// Removes the previous rows so tasks are not listed twice when the tree is
				// rebuilt.
				moDSTreeStructure.Clear();

				foreach (Task oTask in moTasks) 
				{
				    DataRow  oRow = moDSTreeStructure.Tables[0].NewRow();
				    // SortWBS 0 and ParentTaskID -1 are placeholders; CalculateTree overwrites
				    // them for rows whose TaskID is above 0.
				    oRow["SortWBS"] = 0;
				    oRow["WBS"] = oTask.WBS;
				    oRow["OutlineLevel"] = oTask.OutlineLevel;
				    oRow["ParentTaskID"] = -1;
				    oRow["TaskID"] = oTask.TaskID;
					oRow["TaskUID"] = oTask.TaskUID;
					oRow["PSLinkerGuid"] = oTask.PSLinkerGUID;
				    moDSTreeStructure.Tables[0].Rows.Add(oRow);
				}

				CalculateTree();
			}
			catch (ApplicationException oAE)
			{
				throw oAE;
			}
			catch (Exception oE)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ErrBuildTreeStructure", new object[] { ProjectID.ToString() }] + "\n" + oE.Message, oE);
			}
		}
			
		/// <summary>
		/// Returns a LinkList with definition of all Links - KEY: ProjectID.TaskIDNew.LinkUID
		/// Created: 28.07.2004
		/// </summary>
		/// <returns>Hashtable with PredecessorLink-Objects</returns>
		public Hashtable GetLinkList()
		{
			// Flattens every task's predecessor links into one table keyed
			// "ProjectID.TaskIDNew.LinkUID", e.g. "5.12.3".
			Hashtable oHashtable;
			string		strKey;


			try
			{
				oHashtable = new Hashtable();
				strKey = "";

				foreach (Task oTask in moTasks)
				{
					foreach (PredecessorLink oPredecessorLink in oTask.PredecessorLinks)
					{
						strKey = this.ProjectID.ToString() + "." 
						+ oTask.TaskIDNew.ToString() + "." 
						+ oPredecessorLink.LinkUID.ToString();

						// Hashtable.Add throws on a repeated key, which reaches the caller wrapped
						// as an ApplicationException.
						oHashtable.Add(strKey, oPredecessorLink);
					}
				}
			}
			catch (ApplicationException oAE)
			{
				throw oAE;
			}
			catch (Exception oE)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ErrGetLinkList", new object[] { ProjectID.ToString() }] + "\n" + oE.Message, oE);
			}

			return oHashtable;
		}


		/// <summary>
		/// Returns a AssignmentList with definition of all Assignments - KEY: Assignment
		/// Created: 02.09.2004
		/// </summary>
		/// <returns>Hashtable with Assignment-Objects</returns>
		public Hashtable GetAssignmentList()
		{
			// Flattens all assignments keyed "ProjectID.TaskIDNew.AssnUID.ResourceID". It also
			// writes the owning task's UID, new ID and the resource name into each assignment
			// object, so calling it changes the assignments.
			Hashtable	oHashtable;
			string		strKey;


			try
			{
				oHashtable = new Hashtable();
				strKey = "";

				foreach (Task oTask in moTasks)
				{
					foreach (Assignment oAssignment in oTask.Assignments)
					{
						strKey = this.ProjectID.ToString() + "." 
							+ oTask.TaskIDNew.ToString() + "." 
							+ oAssignment.AssnUID.ToString() + "."
							+ oAssignment.ResourceID.ToString();

						oAssignment.TaskUID = oTask.TaskUID;
						oAssignment.TaskID = oTask.TaskIDNew;
						// Name lookup matches on EUID, not UID; an assignment with no matching
						// resource gets an empty name.
						oAssignment.ResourceName = GetProjectResourceNameByResEUID(oAssignment.ResourceEUID);

						oHashtable.Add(strKey, oAssignment);
					}
				}
			}
			catch (ApplicationException oAE)
			{
				throw oAE;
			}
			catch (Exception oE)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ErrGetAssignmentList", new object[] { ProjectID.ToString() }] + "\n" + oE.Message, oE);
			}

			return oHashtable;
		}

		
		/// <summary>
		/// Linear scan that returns the first resource whose EUID matches, or "" when none does.
		/// </summary>
		private string GetProjectResourceNameByResEUID(int intResourceEUID) 
		{
			string strResName = "";

			foreach (Resource oResource in moResources)
			{
				if (oResource.EUID == intResourceEUID)
				{
					strResName = oResource.Name;
					break;
				}
			}	

			return strResName;
		}

		/// <summary>
		/// Returns a LinkList with definition of all Links - KEY: PredecessorUID + SuccessorUID
		/// Created: 25.07.2004
		/// </summary>
		/// <returns>Hashtable with PredecessorLink-Objects</returns>
		public Hashtable GetLinkListUIDKey()
		{
			// Same as GetLinkList but keyed "ProjectID.PredecessorUID.SuccessorUID", so two links
			// between the same pair of tasks cause a duplicate-key exception.
			Hashtable oHashtable;
			string		strKey;


			try
			{
				oHashtable = new Hashtable();
				strKey = "";

				foreach (Task oTask in moTasks)
				{
					foreach (PredecessorLink oPredecessorLink in oTask.PredecessorLinks)
					{
						strKey = this.ProjectID.ToString() + "." 
						+ oPredecessorLink.PredecessorUID.ToString() + "." 
						+ oPredecessorLink.SuccessorUID.ToString();

						oHashtable.Add(strKey, oPredecessorLink);
					}
				}
			}
			catch (ApplicationException oAE)
			{
				throw oAE;
			}
			catch (Exception oE)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ErrGetLinkList", new object[] { ProjectID.ToString() }] + "\n" + oE.Message, oE);
			}

			return oHashtable;
		}


		/// <summary>
		/// Creates a new WBS-Code for all Tasks
		/// Created: 09.07.2004
		/// </summary>
		public void CalculateNewTaskWBSCode()
		{
			// Assigns dotted WBS codes by walking tasks in TaskID order with one counter per
			// outline level. For levels 1,2,2,1,2 this gives "1", "1.1", "1.2", "2", "2.1".
			// OutlineLevel must lie between 0 and 29, or the array index throws.
			string	strWBS = "";
			int		intOL;
			int[]	intOLArray;
			int[]	intArray = new int[30];
			ArrayList oSortedArrayList;

			// The counters start at zero for every call, so numbering is recomputed from scratch
			// each time.
			intOLArray = intArray;

			// Sort all Tasks asgining by TaskID
			oSortedArrayList = moTasks.SortByTaskID();

			// Assign Tasks and create WBS
			for (int i=0;i<=oSortedArrayList.Count-1;i++)
			{
				intOL = ((Task)oSortedArrayList[i]).OutlineLevel; 
				// Advance this task's level counter.
				intOLArray[intOL]++; 
				
				// Reset every deeper level so that a new branch restarts its children at 1.
				for (int y=intOL+1;y<30;y++)
				{
					intOLArray[y]=0;
				}

				strWBS = "";

				for (int x=0;x<=intOL;x++)
				{
					// Zero counters are skipped, so skipping a level does not produce a "0"
					// segment; level 1 followed by level 3 gives "1.1".
					if (intOLArray[x].ToString()!="0")
						strWBS+=intOLArray[x].ToString(CultureInfo.InvariantCulture) + (".");
				}

				// Strip the trailing separator, e.g. "2.1." becomes "2.1".
				if (strWBS.EndsWith("."))
					strWBS = strWBS.Substring(0, strWBS.Length-1);

				((Task)oSortedArrayList[i]).WBS = strWBS;
			}
		}


		/// <summary>
		/// Builds the empty tree DataSet: one table whose ID column numbers rows automatically from
		/// 0 in steps of 1, alongside the task columns filled by BuildTreeStructure.
		/// </summary>
		private DataSet CreateTreeStructureDataSet()
		{
			DataSet oDataSet = new DataSet("ProjectTreeStructure");
			DataTable oTable = new DataTable("ProjectTreeStructureTable");
			DataColumn oColumnID = new DataColumn("ID", typeof(int));
			DataColumn oColumnSortWBS = new DataColumn("SortWBS", typeof(int));
			DataColumn oColumnWBS = new DataColumn("WBS", typeof(string));
			DataColumn oColumnOutlineLevel = new DataColumn("OutlineLevel", typeof(int));
			DataColumn oColumnParentTaskID = new DataColumn("ParentTaskID", typeof(int));
			DataColumn oColumnTaskID = new DataColumn("TaskID", typeof(int));
			DataColumn oColumnTaskUID = new DataColumn("TaskUID", typeof(int));
			DataColumn oColumnPSLinkerGuid = new DataColumn("PSLinkerGuid", typeof(string));

			// Columns hinzufügen
			oTable.Columns.Add(oColumnID);
			oTable.Columns.Add(oColumnSortWBS);
			oTable.Columns.Add(oColumnWBS);
			oTable.Columns.Add(oColumnOutlineLevel);
			oTable.Columns.Add(oColumnParentTaskID);
			oTable.Columns.Add(oColumnTaskID);
			oTable.Columns.Add(oColumnTaskUID);
			oTable.Columns.Add(oColumnPSLinkerGuid);

			// Table hinzufügen
			oDataSet.Tables.Add(oTable);

			// Column Properies ändern
			oDataSet.Tables["ProjectTreeStructureTable"].Columns["ID"].AutoIncrement = true;
			oDataSet.Tables["ProjectTreeStructureTable"].Columns["ID"].AutoIncrementStep = 1;
			oDataSet.Tables["ProjectTreeStructureTable"].Columns["ID"].AutoIncrementSeed = 0;

			return oDataSet;
		}


		/// <summary>
		/// For each row with TaskID above 0, processed in TaskID order, sets ParentTaskID from the
		/// row's WBS code and computes SortWBS. It requires that each row's WBS has at least
		/// OutlineLevel segments and that the parent's WBS exists in the table, otherwise the
		/// indexing throws.
		/// </summary>
		public void CalculateTree() 
		{
			string		helpStr = "";
			string		newParentTaskID = "";
			int			intOL = 0;
			int			sortWBS = 0;
			Array		arrWBS = null;
			Array		arrWBS2 = null;

			DataRow[] oFindRow;
			oFindRow = moDSTreeStructure.Tables[0].Select("TaskID > 0", "TaskID ASC");

			for (int i=0;i<oFindRow.GetUpperBound(0)+1;i++) 
			{
				intOL=int.Parse(oFindRow[i]["OutlineLevel"].ToString()); 
				helpStr = oFindRow[i]["WBS"].ToString();

				// Calculate ParentTaskID
				if (intOL == 1) 
				{
					// Top-level tasks get parent "0", stored as 0 in the int column.
					newParentTaskID = "0";
				}
				else 
				{
					// The parent's WBS is the first OutlineLevel-1 segments, e.g. "2.3.1" at level
					// 3 gives "2.3", whose row supplies the TaskID.
					arrWBS = helpStr.Split('.');
					helpStr = "";
					for (int x=0;x<intOL-1;x++) 
					{
						helpStr+=arrWBS.GetValue(x).ToString();
						if (x<intOL-2) 
						{
							helpStr+=".";
						}
					}
					DataRow[] oFindRowParent;
					// Only the first row with a matching WBS is used.
					oFindRowParent = moDSTreeStructure.Tables[0].Select("WBS='"+helpStr+"'");
					newParentTaskID = oFindRowParent[0]["TaskID"].ToString();
				}

				// Calculate Sortnr
				sortWBS = 0;

				// The sort key weights segment y by 100-y; "2.3.1" gives 2*100 + 3*99 + 1*98 =
				// 595.
				arrWBS2 = oFindRow[i]["WBS"].ToString().Split('.');

				for (int y=0;y<intOL;y++) 
				{
					sortWBS+=(int.Parse(arrWBS2.GetValue(y).ToString())*(100-y));
				}

				oFindRow[i]["ParentTaskID"] = newParentTaskID;
				oFindRow[i]["SortWBS"] = sortWBS;
			}
		}
	
		/// <summary>
		/// Resets the project to its default values and empties its tasks and resources.
		/// </summary>
		public void Clear()
		{
			// Restores every field to its constructor value, with ProjectID back at -1, and
			// empties tasks, resources and the tree rows while keeping the same collection
			// objects.
			mstrPSLinkerGUID = "";
			mstrMMDocObjID = "";
			mstrMMObjID = "";
			mintProjectID = -1;
			mstrProjectName = "";
			mstrProjectFileName = "";
			mdtStartDate = new DateTime();
			mdtFinishDate = new DateTime();
			mdtProjectLastSaved = new DateTime();
			mdtMMLastSaved = new DateTime();
			mdtMMLastUpdated = new DateTime();
			mbolIsCheckedout = false;
			mstrAuthor = "";
			mintMinutesPerDay = 0;
			mintMinutesPerWeek = 0;
			mintDaysPerMonth = 0;
			mintDurationFormat = 0;
			mintWorkFormat = 0;
			mintWPROJID = 0;
			mintBaseDur = 0;
			mintDur = 0;
			mdecBaseWork = 0;
			mdecWork = 0;
			mdecBaseCost = 0;
			mdecCost = 0;
			mdecVAC = 0;
			mdecPercentComplete = 0;
			moTasks.Clear();
			moResources.Clear();
			moDSTreeStructure.Clear();
		}
	}
}
