using System;
using System.IO;
using System.Xml;

namespace EVRINO.PSLinker2003.ProjectDataModel
{
	/// <summary>
	/// EVRINO.PSLinker2003.ProjectDataModel.Task
	/// The Task model class provides encapsulation of data and behaviors related  
	/// to the transfer of task data between Microsoft Project and ProjectWise/
	/// ProjectSite.
	/// </summary>
	public partial class Task : ModelBase
	{
		#region Variables and Constants

		/// <summary>Version 1.0.3 - added variable</summary>
		private bool mbolIsDirty = false;

		private const string CLASSNAME = "[Task] ";
		private const string TASK_TAG = "Task";
		private const string TASK_PSLINKERGUID_TAG = "PSLinkerGUID";
		private const string TASK_MMDOCOBJ_TAG = "MMDocObjID";
		private const string TASK_MMOBJ_TAG = "MMObjID";
		private const string TASK_TASKUID_TAG = "TaskUID";
		private const string TASK_TASKID_TAG = "TaskID";
		private const string TASK_TASKIDOLD_TAG = "TaskIDOld";
		private const string TASK_TASKIDNEW_TAG = "TaskIDNew";
		private const string TASK_NAME_TAG = "Name";
		private const string TASK_WBS_TAG = "WBS";
		private const string TASK_OUTLINELEVEL_TAG = "OutlineLevel";
		private const string TASK_PRIORITY_TAG = "Priority";
		private const string TASK_DURATION_TAG = "Duration";
		private const string TASK_DURATIONFORMAT_TAG = "DurationFormat";
		private const string TASK_TASKNOTE_TAG = "TaskNote";
		private const string TASK_WORK_TAG = "Work";
		private const string TASK_PERCENTCOMPLETE_TAG = "PercentComplete";
		private const string TASK_STARTDATE_TAG = "StartDate";
		private const string TASK_FINISHDATE_TAG = "FinishDate";
		private const string TASK_ISMILESTONE_TAG = "IsMilestone";
		private const string TASK_ISSUMMARY_TAG = "IsSummary";
		private const string TASK_ISPUBLISHED_TAG = "IsPublished";
		private const string TASK_LASTUPDATE_TAG = "LastUpdate";
		private const string TASK_PREDECESSORLINKS_TAG = "PredecessorLinks";
		private const string TASK_PREDECESSORLINK_TAG = "PredecessorLink";
		private const string TASK_ASSIGNMENTS_TAG = "Assignments";
		private const string TASK_ASSIGNMENT_TAG = "Assignment";
		private const string TASK_BASE_DUR_TAG = "BaseDur";
		private const string TASK_BASE_WORK_TAG = "BaseWork";
		private const string TASK_BASE_COST_TAG = "BaseCost";
		private const string TASK_COST_TAG = "Cost";
		private const string TASK_VAC_TAG = "VAC";

		private string mstrPSLinkerGUID = "";
		private string mstrMMDocObjID = "";
		private string mstrMMObjID = ""; 
		private int mintTaskUID = -1;
		private int mintTaskID = -1;
		private int mintTaskIDOld = -1;
		private int mintTaskIDNew = -1;
		private string mstrName = "";
		private string mstrWBS = "";
		private int mintOutlineLevel = 0;
		private int mintPriority = 0;
		private int mintDuration = 0;
		private int mintDurationFormat = 0;
		private string mstrTaskNote = "";
		private decimal mdecWork = 0;

		private double mdblPercentComplete = 0;
		private DateTime mdtStartDate = new DateTime();
		private DateTime mdtFinishDate = new DateTime(); 
		private bool mbolIsMilestone = false;
		private bool mbolIsSummary = false;
		private bool mbolIsPublished = false;
		private DateTime mdtLastUpdate = new DateTime();

		private int mintBaseDur = 0;
		private decimal mdecBaseWork = 0;
		private decimal mdecBaseCost = 0;
		private decimal mdecCost = 0;
		private decimal mdecVAC = 0;

		private PredecessorLinks moPredecessorLinks;
		private Assignments moAssignments;
		#endregion

		#region Events
		/// <summary>
		/// Event handler that is raised by the Task class.
		/// </summary>
		public delegate void UpdateHandler(object sender);
		/// <summary>
		/// Event instance that is raised by the Task class.
		/// </summary>
		public event UpdateHandler UpdateEvent;
		#endregion

		#region Properties
		/// <summary>
		/// IsDirty class instance property.
		/// Returns true if the Project Task has been updated. This property is not used to 
		/// determine the Project Task data is valid (i.e. complete) for operations (e.g. create).
		/// </summary>
		public bool IsDirty
		{
			get{return mbolIsDirty;}
			set{mbolIsDirty = value;}
		}
		/// <summary>PSLinkerGUID class instance property.</summary>
		public string PSLinkerGUID
		{
			get{return mstrPSLinkerGUID;}
			set{mstrPSLinkerGUID = value;}
		}
		/// <summary>
		/// MMDocObjID class property.
		/// The ProjectWise Document ID (as a string) that the task e-form is attached to.
		/// </summary>
		public string MMDocObjID
		{
			get{return mstrMMDocObjID;}
			set{mstrMMDocObjID = value;}
		}
		/// <summary>
		/// MMObjID class property.
		/// THE MMOBJID string is UNUSED as of PSLinker 3.0 with Microsoft Project 2000.
		/// </summary>
		public string MMObjID
		{
			get{return mstrMMObjID;}
			set{mstrMMObjID = value;}
		}
		/// <summary>TaskUID class property.</summary>
		public int TaskUID
		{
			get{return mintTaskUID;}
			set{mintTaskUID = value;}
		}
		/// <summary>TaskID class property.</summary>
		public int TaskID
		{
			get{return mintTaskID;}
			set{mintTaskID = value;}
		}
		/// <summary>TaskIDOld class property.</summary>
		public int TaskIDOld
		{
			get{return mintTaskIDOld;}
			set{mintTaskIDOld = value;}
		}
		/// <summary>TaskIDNew class property.</summary>
		public int TaskIDNew
		{
			get{return mintTaskIDNew;}
			set{mintTaskIDNew = value;}
		}
		/// <summary>Name class property.</summary>
		public string Name
		{
			get{return mstrName;}
			set{mstrName = value;}
		}
		/// <summary>WBS class property.</summary>
		public string WBS
		{
			get{return mstrWBS;}
			set{mstrWBS = value;}
		}
		/// <summary>OutlineLevel class property.</summary>
		public int OutlineLevel
		{
			get{return mintOutlineLevel;}
			set{mintOutlineLevel = value;}
		}
		/// <summary>Priority class property.</summary>
		public int Priority
		{
			get{return mintPriority;}
			set{mintPriority = value;}
		}
		/// <summary>Duration class property.</summary>
		public int Duration
		{
			get{return mintDuration;}
			set{mintDuration = value;}
		}
		/// <summary>DurationFormat class property.</summary>
		public int DurationFormat
		{
			get{return mintDurationFormat;}
			set{mintDurationFormat = value;}
		}
		/// <summary>TaskNote class property.</summary>
		public string TaskNote
		{
			get{return mstrTaskNote;}
			set{mstrTaskNote = value;}
		}
		/// <summary>Work class property.</summary>
		public decimal Work
		{
			get{return mdecWork;}
			set{mdecWork = value;}
		}
		/// <summary>PercentComplete class property.</summary>
		public double PercentComplete
		{
			get{return mdblPercentComplete;}
			set{mdblPercentComplete = value;}
		}
		/// <summary>StartDate class property.</summary>
		public DateTime StartDate
		{
			get{return mdtStartDate;}
			set{mdtStartDate = value;}
		}
		/// <summary>FinishDate class property.</summary>
		public DateTime FinishDate
		{
			get{return mdtFinishDate;}
			set{mdtFinishDate = value;}
		}
		/// <summary>IsMilestone class property.</summary>
		public bool IsMilestone
		{
			get{return mbolIsMilestone;}
			set{mbolIsMilestone = value;}
		}
		/// <summary>IsSummary class property.</summary>
		public bool IsSummary
		{
			get{return mbolIsSummary;}
			set{mbolIsSummary = value;}
		}
		/// <summary>IsPublished class property.</summary>
		public bool IsPublished
		{
			get{return mbolIsPublished;}
			set{mbolIsPublished = value;}
		}
		/// <summary>LastUpdate class property.</summary>
		public DateTime LastUpdate
		{
			get{return mdtLastUpdate;}
			set{mdtLastUpdate = value;}
		}
		/// <summary>PredecessorLinks class property.</summary>
		public PredecessorLinks PredecessorLinks
		{
			get{return moPredecessorLinks;}
		}
		/// <summary>Assignments class property.</summary>
		public Assignments Assignments
		{
			get{return moAssignments;}
		}
		//----------------------------------------------------------
		// The following properties relate to EXTRA PSLinker 2003 Task Entities
		//----------------------------------------------------------
		/// <summary>
		/// BaseDur class property.
		/// </summary>
		public int BaseDur
		{
			get{return mintBaseDur;}
			set{mintBaseDur = value;}
		}
		/// <summary>
		/// BaseWork class property.
		/// </summary>
		public decimal BaseWork
		{
			get{return mdecBaseWork;}
			set{mdecBaseWork = value;}
		}
		/// <summary>
		/// BaseCost class property.
		/// </summary>
		public decimal BaseCost
		{
			get{return mdecBaseCost;}
			set{mdecBaseCost = value;}
		}
		/// <summary>
		/// Cost class property.
		/// </summary>
		public decimal Cost
		{
			get{return mdecCost;}
			set{mdecCost = value;}
		}
		/// <summary>
		/// VAC class property.
		/// </summary>
		public decimal VAC
		{
			get{return mdecVAC;}
			set{mdecVAC = value;}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public Task()
		{
			mdtStartDate = new DateTime();
			mdtFinishDate = new DateTime();
			mdtLastUpdate = new DateTime();
			moAssignments = new Assignments();
			moPredecessorLinks = new PredecessorLinks();
			Clear();
		}
		#endregion

		#region Class Methods
		//----------------------------------------------------
		// Predecessor Link Functions
		//----------------------------------------------------
		/// <summary>
		/// This function creates a new predecessor link object (instance) for the Task object (instance).
		/// </summary>
		/// <returns>Returns a PredecessorLink instance.</returns>
		public PredecessorLink CreatePredecessorLink()
		{
			if(moPredecessorLinks == null)
			{
				moPredecessorLinks = new PredecessorLinks();
			}
			try
			{
				return new PredecessorLink();
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// This function adds a predecessor link object (instance) to the Task object (instance).
		/// </summary>
		/// <param name="oPredecessorLink">A PredecessorLink instance.</param>
		public void AddPredecessorLink(PredecessorLink oPredecessorLink)
		{
			if(oPredecessorLink == null)
			{
				throw new ArgumentNullException("oPredecessorLink");
			}
			if(moPredecessorLinks == null)
			{
				moPredecessorLinks = new PredecessorLinks();
			}
			try
			{
				moPredecessorLinks.Add(oPredecessorLink);
			}
			catch (Exception exc)
			{
				throw new ApplicationException(AssemblyResource.Manager["RES_ErrAddPredecessorLink"],exc);
			}
		}

		/// <summary>
		/// This function removes a predecessor link object (instance) from the Task object (instance).
		/// </summary>
		/// <param name="intLinkUID">A predecessor link object (instance) UID.</param>
		public void RemovePredecessorLink(int intLinkUID)
		{
			if(intLinkUID == 0)
			{
				throw new ArgumentException(AssemblyResource.Manager["RES_InvalidParamLinkUID"]);
			}
			if(moPredecessorLinks == null)
			{
				throw new ApplicationException(AssemblyResource.Manager["RES_TaskHasNoPredecessorLinks"]);
			}
			try
			{
				moPredecessorLinks.Remove(intLinkUID.ToString());
			}
			catch(Exception exc)
			{
				throw new ApplicationException(AssemblyResource.Manager["RES_ErrRemovePredecessorLink"],exc);
			}
		}

		/// <summary>
		/// This function returns a predecessor link object (instance) from the Task object (instance).
		/// </summary>
		/// <param name="intLinkUID">A predecessor link object (instance) UID.</param>
		/// <returns>Returns a PredecessorLink instance if the UID passed exists.</returns>
		/// <returns>Returns a null value (the .NET framework equivalent to Visual 
		/// Basic's Nothing) if the UID passed does not exist in the 
		/// Task objects PredecessorLinks collection.</returns>
		public PredecessorLink GetPredecessorLink(int intLinkUID)
		{
			if(moPredecessorLinks == null || moPredecessorLinks.Count == 0)
			{
				return null;
			}
			try
			{
				return moPredecessorLinks[intLinkUID.ToString()];
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// This function creates a new task assignment object (instance).
		/// </summary>
		/// <returns>Returns an Assignment instance.</returns>
		public Assignment CreateAssignment()
		{
			if(moAssignments == null)
			{
				moAssignments = new Assignments();
			}
			try
			{
				return new Assignment();
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// This function adds a task assignment object (instance).
		/// </summary>
		/// <param name="oAssignment">A Task Assignment object (instance).</param>
		public void AddAssignment(Assignment oAssignment)
		{
			if(oAssignment == null)
			{
				throw new ArgumentNullException(TASK_ASSIGNMENT_TAG);
			}
			if(moAssignments == null)
			{
				moAssignments = new Assignments();
			}
			if(oAssignment.AssnUID == 0)
			{
				throw new ArgumentException(AssemblyResource.Manager["RES_AssnUIDNotValid"]);
			}
			try
			{
				if(!moAssignments.KeyExists(oAssignment.AssnUID.ToString()))
				{
					moAssignments.Add(oAssignment.AssnUID.ToString(),oAssignment);
				}
			}
			catch (Exception exc)
			{
				throw new ApplicationException(AssemblyResource.Manager["RES_ErrAddAssignment"],exc);
			}
		}

		/// <summary>
		/// This function removes a task assignment object (instance).
		/// </summary>
		/// <param name="intAssnUID">A Task Assignment object (instance) UID.</param>
		public void RemoveAssignment(int intAssnUID)
		{
			if(intAssnUID == 0)
			{
				throw new ArgumentException(AssemblyResource.Manager["RES_InvalidParamAssnUID"]);
			}
			if(moAssignments == null)
			{
				throw new ApplicationException(AssemblyResource.Manager["RES_TaskHasNoAssignments"]);
			}
			try
			{
				moAssignments.Remove(intAssnUID.ToString());
			}
			catch(Exception exc)
			{
				throw new ApplicationException(AssemblyResource.Manager["RES_ErrRemoveAssignment"],exc);
			}
		}

		/// <summary>
		/// This function returns a task assignment object (instance).
		/// </summary>
		/// <param name="intAssnUID">A Task Assignment object (instance) UID.</param>
		/// <returns>Returns an Assignment instance.</returns>
		public Assignment GetAssignment(int intAssnUID)
		{
			if(moAssignments == null || moAssignments.Count == 0)
			{
				return null;
			}
			try
			{
				return moAssignments[intAssnUID.ToString()];
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// This function raises the EventSink event and executes any 
		/// registered delegates. Usually the server raises the update event 
		/// (indirectly) by calling project task set ready message methods 
		/// and project resource set ready message methods.
		/// </summary>
		public void Update()
		{
			if(UpdateEvent != null)
			{
				UpdateEvent(this);
			}
		}
		/// <summary>
		/// This function returns an XML representation of the Task class instance.
		/// </summary>
		/// <returns>Returns a string representation of the Task class instance.</returns>
		public virtual string GetTaskXML()
		{
			try
			{
				MemoryStream oMemoryStream = new MemoryStream();
				XmlTextWriter oXmlTextWriter = new XmlTextWriter(oMemoryStream, System.Text.Encoding.UTF8);
				oXmlTextWriter.WriteStartElement(TASK_TAG);
				oXmlTextWriter.WriteElementString(TASK_PSLINKERGUID_TAG,PSLinkerGUID.ToString());
				oXmlTextWriter.WriteElementString(TASK_MMDOCOBJ_TAG, MMDocObjID.ToString());
				oXmlTextWriter.WriteElementString(TASK_MMOBJ_TAG, MMObjID.ToString());	
				oXmlTextWriter.WriteElementString(TASK_TASKUID_TAG,TaskUID.ToString());
				oXmlTextWriter.WriteElementString(TASK_TASKID_TAG,TaskID.ToString());
				oXmlTextWriter.WriteElementString(TASK_TASKIDOLD_TAG,TaskIDOld.ToString());
				oXmlTextWriter.WriteElementString(TASK_TASKIDNEW_TAG,TaskIDNew.ToString());
				oXmlTextWriter.WriteElementString(TASK_NAME_TAG,Name);
				oXmlTextWriter.WriteElementString(TASK_WBS_TAG,WBS);
				oXmlTextWriter.WriteElementString(TASK_OUTLINELEVEL_TAG,OutlineLevel.ToString());
				oXmlTextWriter.WriteElementString(TASK_PRIORITY_TAG,Priority.ToString());
				oXmlTextWriter.WriteElementString(TASK_DURATION_TAG,Duration.ToString());
				oXmlTextWriter.WriteElementString(TASK_DURATIONFORMAT_TAG,DurationFormat.ToString());
				//Changes to convert TaskNote to Base64 string
				byte[] strTaskNote = System.Text.Encoding.UTF8.GetBytes(TaskNote);
				oXmlTextWriter.WriteElementString(TASK_TASKNOTE_TAG,Convert.ToBase64String(strTaskNote));
				oXmlTextWriter.WriteElementString(TASK_WORK_TAG,Work.ToString());
				oXmlTextWriter.WriteElementString(TASK_PERCENTCOMPLETE_TAG,PercentComplete.ToString());
				oXmlTextWriter.WriteElementString(TASK_STARTDATE_TAG,PDSConversionService.NetDateTime2PDSDate(StartDate));	
				oXmlTextWriter.WriteElementString(TASK_FINISHDATE_TAG,PDSConversionService.NetDateTime2PDSDate(FinishDate));
				oXmlTextWriter.WriteElementString(TASK_ISMILESTONE_TAG,PDSConversionService.BoolToNum(IsMilestone).ToString());
				oXmlTextWriter.WriteElementString(TASK_ISSUMMARY_TAG,PDSConversionService.BoolToNum(IsSummary).ToString());
				oXmlTextWriter.WriteElementString(TASK_ISPUBLISHED_TAG,PDSConversionService.BoolToNum(IsPublished).ToString());	
				oXmlTextWriter.WriteElementString(TASK_LASTUPDATE_TAG,PDSConversionService.NetDateTime2PDSDate(LastUpdate));
				// Changes for the additional attributes
                oXmlTextWriter.WriteElementString(TASK_BASE_DUR_TAG, mintBaseDur.ToString());
                oXmlTextWriter.WriteElementString(TASK_BASE_WORK_TAG, mdecBaseWork.ToString());
                oXmlTextWriter.WriteElementString(TASK_BASE_COST_TAG, mdecBaseCost.ToString());
                oXmlTextWriter.WriteElementString(TASK_COST_TAG, mdecCost.ToString());
                oXmlTextWriter.WriteElementString(TASK_VAC_TAG, mdecVAC.ToString());
				if(moPredecessorLinks.Count > 0)
				{
					oXmlTextWriter.WriteStartElement(TASK_PREDECESSORLINKS_TAG);
					foreach(PredecessorLink oPredecessorLink in moPredecessorLinks)
					{
						oXmlTextWriter.WriteRaw(oPredecessorLink.GetXML());
					}
					oXmlTextWriter.WriteEndElement();
				}
				if(moAssignments.Count > 0)
				{
					oXmlTextWriter.WriteStartElement(TASK_ASSIGNMENTS_TAG);
					foreach(Assignment oAssignment in moAssignments)
					{
						oXmlTextWriter.WriteRaw(oAssignment.GetXML());
					}
					oXmlTextWriter.WriteEndElement();
				}
				oXmlTextWriter.WriteEndElement();
				oXmlTextWriter.Flush();
				oXmlTextWriter.Close();
				string sTaskXML = UTF8ByteArrayToString(oMemoryStream.ToArray());
				return sTaskXML.Substring(1,sTaskXML.Length - 1);
			}
			catch(Exception exc)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ErrGetTaskXML"] + "\n" + exc.Message,exc);
			}
		}

		/// <summary>
		/// This function adjusts a task object (instance) from an XML string of task data.
		/// </summary>
		/// <param name="strXML">A valid Task class XML string.</param>
		public virtual void ParseTaskXML(string strXML)
		{
			try
			{
				XmlDocument oXML = new XmlDocument();
				oXML.XmlResolver = null;
				oXML.LoadXml(strXML);
				XmlNode oTask = oXML.SelectSingleNode("/" + TASK_TAG);
				mstrPSLinkerGUID = oTask.SelectSingleNode(TASK_PSLINKERGUID_TAG).InnerText;
				mstrMMDocObjID = oTask.SelectSingleNode(TASK_MMDOCOBJ_TAG).InnerText;
				mstrMMObjID = oTask.SelectSingleNode(TASK_MMOBJ_TAG).InnerText;
				mintTaskUID = Int32.Parse(oTask.SelectSingleNode(TASK_TASKUID_TAG).InnerXml);
				mintTaskID = Int32.Parse(oTask.SelectSingleNode(TASK_TASKID_TAG).InnerXml);
				mintTaskIDOld = Int32.Parse(oTask.SelectSingleNode(TASK_TASKIDOLD_TAG).InnerXml);
				mintTaskIDNew = Int32.Parse(oTask.SelectSingleNode(TASK_TASKIDNEW_TAG).InnerXml);
				mstrName = oTask.SelectSingleNode(TASK_NAME_TAG).InnerText;
				mstrWBS = oTask.SelectSingleNode(TASK_WBS_TAG).InnerText;
				mintOutlineLevel = Int32.Parse(oTask.SelectSingleNode(TASK_OUTLINELEVEL_TAG).InnerXml);
				mintPriority = Int32.Parse(oTask.SelectSingleNode(TASK_PRIORITY_TAG).InnerXml);
				mintDuration = Int32.Parse(oTask.SelectSingleNode(TASK_DURATION_TAG).InnerXml);
				mintDurationFormat = Int32.Parse(oTask.SelectSingleNode(TASK_DURATIONFORMAT_TAG).InnerXml);
				//Changes to decode Task Notes as Base64 string and translate it to UTF8

				string strTaskNote = oTask.SelectSingleNode(TASK_TASKNOTE_TAG).InnerXml;
				if(strTaskNote.IndexOf("generator Riched20")<0)	{
					byte[] objBase64ToByteArray = Convert.FromBase64String(strTaskNote);
					mstrTaskNote = System.Text.Encoding.UTF8.GetString(objBase64ToByteArray);
				} else {
					mstrTaskNote = strTaskNote;
				}
				mdecWork = Decimal.Parse(oTask.SelectSingleNode(TASK_WORK_TAG).InnerXml);
				mdblPercentComplete = Double.Parse(oTask.SelectSingleNode(TASK_PERCENTCOMPLETE_TAG).InnerXml);
				mdtStartDate = PDSConversionService.PDSDate2NetDateTime(oTask.SelectSingleNode(TASK_STARTDATE_TAG).InnerXml);	
				mdtFinishDate = PDSConversionService.PDSDate2NetDateTime(oTask.SelectSingleNode(TASK_FINISHDATE_TAG).InnerXml);
				mbolIsMilestone = PDSConversionService.NumToBool(Int32.Parse(oTask.SelectSingleNode(TASK_ISMILESTONE_TAG).InnerXml));
				mbolIsSummary = PDSConversionService.NumToBool(Int32.Parse(oTask.SelectSingleNode(TASK_ISSUMMARY_TAG).InnerXml));
				mbolIsPublished = PDSConversionService.NumToBool(Int32.Parse(oTask.SelectSingleNode(TASK_ISPUBLISHED_TAG).InnerXml));
				mdtLastUpdate = PDSConversionService.PDSDate2NetDateTime(oTask.SelectSingleNode(TASK_LASTUPDATE_TAG).InnerXml);
				// Changes for the additional attributes
				mintBaseDur = Int32.Parse(oTask.SelectSingleNode(TASK_BASE_DUR_TAG).InnerXml);
                mdecBaseWork = Decimal.Parse(oTask.SelectSingleNode(TASK_BASE_WORK_TAG).InnerXml);
                mdecBaseCost = Decimal.Parse(oTask.SelectSingleNode(TASK_BASE_COST_TAG).InnerXml);
                mdecCost = Decimal.Parse(oTask.SelectSingleNode(TASK_COST_TAG).InnerXml);
                mdecVAC = Decimal.Parse(oTask.SelectSingleNode(TASK_VAC_TAG).InnerXml);
				moPredecessorLinks.Clear();
				XmlNodeList oPredecessorLinks = oTask.SelectNodes("PredecessorLinks/PredecessorLink");
				
				if (oPredecessorLinks != null)	{
					foreach(XmlNode oPredecessorLink in oPredecessorLinks)
					{
						PredecessorLink objPred = new PredecessorLink();

						objPred.ParseXML(oPredecessorLink.OuterXml);

						this.AddPredecessorLink(objPred);
					}
				}
				
				moAssignments.Clear();
				XmlNodeList oAssignments = oTask.SelectNodes("Assignments/Assignment");
				
				if (oAssignments != null)	{
					foreach(XmlNode oAssignment in oAssignments)
					{
						Assignment objAssign = new Assignment();

						objAssign.ParseXML(oAssignment.OuterXml);

						this.AddAssignment(objAssign);
					}
				}
				oXML = null;
			}
			catch (Exception exc)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ErrParseTaskXML",strXML] + "\n" + exc.Message,exc);
			}
		}
		#endregion
	
		/// <summary>
		/// Resets the task to its default values and empties its links and assignments.
		/// </summary>
		public virtual void Clear()
		{
			mbolIsDirty = false;
			mstrPSLinkerGUID = "";
			mstrMMDocObjID = "";
			mstrMMObjID = "";
			mintTaskUID = -1;
			mintTaskID = -1;
			mintTaskIDOld = -1;
			mintTaskIDNew = -1;
			mstrName = "";
			mstrWBS = "";
			mintOutlineLevel = 0;
			mintPriority = 0;
			mintDuration = 0;
			mintDurationFormat = 0;
			mstrTaskNote = "";
			mdecWork = 0;
			mdblPercentComplete = 0;
			mdtStartDate = new DateTime();
			mdtFinishDate = new DateTime();
			mbolIsMilestone = false;
			mbolIsSummary = false;
			mbolIsPublished = false;
			mdtLastUpdate = new DateTime();
			mintBaseDur = 0;
			mdecBaseWork = 0;
			mdecBaseCost = 0;
			mdecCost = 0;
			mdecVAC = 0;
			moPredecessorLinks.Clear();
			moAssignments.Clear();
		}
	}
}
