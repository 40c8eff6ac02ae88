/*
 * Drives a task properties dialog. Assigning a TaskAdapter to Model subscribes to its UpdateEvent,
 * and each update copies the name, start, duration, note, predecessors, resource pool and
 * assignments into the view. Save validates the name, writes the view's values back into the
 * model, rebuilds the predecessor links from the view's grid and the MapTasks table, then raises
 * SaveEvent. Assignments are edited directly on the model from ticked rows of the ResourcePool and
 * Assignments tables, and the view's list is regenerated after each change. The availability
 * overviews build one row per resource with a column per calendar day, start at 8.0 on weekdays
 * and subtract the work returned by the PDS manager. MapTasks, ResourcePool and the three project
 * calendar values are shared state that callers set before the methods that read them.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using EVRINO.PSLinkerAddIn.Views;
using EVRINO.PSLinkerAddIn.Adapter;
using EVRINO.PSLinkerAddIn.Components;
using EVRINO.PSLinkerAddIn.Project2003ServerInterface;
using EVRINO.PSLinker2003.ProjectDataModel;
using EVRINO.PSLinker2003.ProjectDataParser;

namespace EVRINO.PSLinkerAddIn.Presenter
{
	public class TaskPropertiesPresenter
	{
		private ITaskPropertiesView moView=null;
		private TaskAdapter moTaskModel=null;
		private Project2003Rules moProject2003Rules=null;
		private MMMapManager moMapManager=null;
		private Prj2003PDSManager moPrj2003PDSManager=null;
		private ProjectPlanManager moProjectPlanManager=null;

		/// <summary>
		/// The tasks a predecessor can point to. Save indexes this table by row position, and the
		/// grid builder searches it by PredPSLinkerGUID.
		/// </summary>
		private DataSet moMapTasks=null;
		/// <summary>
		/// Table with IsSelected, UID, EUID and Name columns that the assignment and overview
		/// methods read. Several of them return early while it is null.
		/// </summary>
		private DataSet moResourcePool=null;

		/// <summary>
		/// Records whether onModelUpdate is subscribed to the current moTaskModel, so the Model
		/// setter never subscribes twice to the same instance.
		/// </summary>
		private bool bolModelUpdateHandlerAttached=false;
		
		/// <summary>
		/// Counter for assignments added here. Each AddAssignment call decrements it before use, so
		/// new assignments get -1, -2, -3 and so on across the presenter's lifetime and never
		/// repeat.
		/// </summary>
		private int mintInternalAssignmentUID=0;
		/// <summary>
		/// Project calendar values passed to the duration conversion in Save. They stay 0 until the
		/// caller sets the matching properties.
		/// </summary>
		private int mintProjectMinutesPerDay=0;
		private int mintProjectMinutesPerWeek=0;
		private int mintProjectDaysPerMonth=0;

		public delegate void SaveHandler(object sender);
		public delegate void CancelHandler(object sender);
		/// <summary>
		/// SaveEvent is raised only by a successful Save and CancelEvent only by Cancel. Both pass
		/// the presenter as sender and are skipped when nobody has subscribed.
		/// </summary>
		public  event SaveHandler SaveEvent;
		public  event CancelHandler CancelEvent;

		//Constructors
		public TaskPropertiesPresenter(ITaskPropertiesView oView)
		{
			moView = oView;
			moProject2003Rules = new Project2003Rules();
			moMapManager = new MMMapManager();
			moProjectPlanManager = new ProjectPlanManager();
			moPrj2003PDSManager = new Prj2003PDSManager();
			bolModelUpdateHandlerAttached = false;
		}
		public ITaskPropertiesView View
		{
			get{return moView;}
		}
		public TaskAdapter Model
		{
			get{return moTaskModel;}
			set 
			{
				// Detaches from the previous model only when a different instance or null is
				// assigned. Reassigning the same object keeps its one subscription, and setting
				// null leaves none.
				if (bolModelUpdateHandlerAttached && moTaskModel != null && !object.ReferenceEquals(moTaskModel, value))
				{
					moTaskModel.UpdateEvent -= new EVRINO.PSLinker2003.ProjectDataModel.Task.UpdateHandler(onModelUpdate);
					bolModelUpdateHandlerAttached = false;
				}
				moTaskModel = value;
				if (!bolModelUpdateHandlerAttached && moTaskModel != null)
				{
					moTaskModel.UpdateEvent += new EVRINO.PSLinker2003.ProjectDataModel.Task.UpdateHandler(onModelUpdate);
					bolModelUpdateHandlerAttached = true;
				}
			}
		}
		public DataSet MapTasks
		{
			get{return moMapTasks;}
			set{moMapTasks= value;}
		}
		public DataSet ResourcePool
		{
			get{return moResourcePool;}
			set{moResourcePool = value;}
		}
		public int ProjectMinutesPerDay
		{
			get{return mintProjectMinutesPerDay;}
			set{mintProjectMinutesPerDay = value;}
		}
		public int ProjectMinutesPerWeek
		{
			get{return mintProjectMinutesPerWeek;}
			set{mintProjectMinutesPerWeek = value;}
		}
		public int ProjectDaysPerMonth
		{
			get{return mintProjectDaysPerMonth;}
			set{mintProjectDaysPerMonth = value;}
		}

		public bool Save()
		{		
			bool bolResult = false;
	
			try
			{
				bool bolIsValid=true;
				if (!IsValidTaskName(moView.TaskName))
				{
					bolIsValid = false;
				}
				if (!bolIsValid)
				{
					ShowErrorMessage(AssemblyResource.Manager["RES_ERR_UI_INVALIDTASKNAME",moView.TaskName]);
					return bolResult;
				}

				moTaskModel.Name = moView.TaskName;
				
				// Summary tasks keep their start and duration, and only other tasks take the date
				// and duration from the view.
				if (!moTaskModel.IsSummary)
				{
					moTaskModel.StartDate = moProject2003Rules.SetDefaultTime(Project2003Rules.enumTimeTypes.enmStartTime,moView.StartDate.Date);
					moTaskModel.DurationUI = moView.DurationUI;
					moTaskModel.DurationFormatUI = moView.DurationUIFormat;
					// The conversion uses the three calendar fields, so they must be set before
					// Save, or it runs with zeros.
					moTaskModel.Duration  = moProject2003Rules.ConvertDurationUnit2Minutes(moView.DurationUI, moProject2003Rules.ConvertUIDurationFormat2ProjectDurationFormat(moView.DurationUIFormat),mintProjectMinutesPerDay, mintProjectMinutesPerWeek, mintProjectDaysPerMonth);
					moTaskModel.DurationFormat = moProject2003Rules.ConvertUIDurationFormat2ProjectDurationFormat(moView.DurationUIFormat);
				}
				// The milestone flag follows Duration for every task, including summaries whose
				// Duration was not touched above, and a Duration of 0 makes the task a milestone.
				if (moTaskModel.Duration == 0)
				{
					moTaskModel.IsMilestone = true;
				}
				else
				{
					moTaskModel.IsMilestone = false;
				}
				
				// Links are rebuilt wholesale from the grid, so a link removed in the view is
				// dropped here. An exception later in the loop leaves the list cleared and partly
				// refilled, and Save then returns false.
				moTaskModel.PredecessorLinks.Clear();
				//Save task predecessors
				int intPredLinkTableRowID=0;
				int intLinkTypeID=0;
				string strPredPSLGUID="";
				string strPredMMDocGUID="";
				string strPredMMObjGUID="";
				string strPredTaskName="";
				int intPredTaskUID=0;
				int intPredTaskID=0;

				//General member copy from pred to succ
				PredecessorLink oLink=null;
				int intLinkUID=0;

				foreach(DataRow row in moView.Predecessors.Tables[0].Rows)
				{
					//Table data
					intPredLinkTableRowID = int.Parse(row["MapTaskID"].ToString());
					// MapTaskID is used as a row position in MapTasks, while
					// UICreateTaskPredecessorsDataSet fills it from the MapTasks ID column, so the
					// two must coincide (ID 0 at row 0, ID 1 at row 1).
					intLinkTypeID = int.Parse(row["LinkType"].ToString());
				
					//MapTable data
					strPredPSLGUID= moMapTasks.Tables[0].Rows[intPredLinkTableRowID]["PredPSLinkerGUID"].ToString();
					strPredMMDocGUID= moMapTasks.Tables[0].Rows[intPredLinkTableRowID]["MMDocumentGUID"].ToString();
					strPredMMObjGUID= moMapTasks.Tables[0].Rows[intPredLinkTableRowID]["MMTopicGUID"].ToString();
					strPredTaskName = moMapTasks.Tables[0].Rows[intPredLinkTableRowID]["TaskName"].ToString();
					intPredTaskUID = int.Parse(moMapTasks.Tables[0].Rows[intPredLinkTableRowID]["TaskUID"].ToString());
					intPredTaskID = int.Parse(moMapTasks.Tables[0].Rows[intPredLinkTableRowID]["TaskID"].ToString());

					oLink = new PredecessorLink();
					// New links get local, decreasing IDs -1, -2 and so on, which restart on each
					// Save.
					oLink.LinkUID = intLinkUID = intLinkUID - 1;
					oLink.PredPSLinkerGUID = strPredPSLGUID;
					oLink.SuccPSLinkerGUID = moTaskModel.PSLinkerGUID;
					oLink.MMPredDocObjID = strPredMMDocGUID;
					oLink.MMPredObjID = strPredMMObjGUID;
					oLink.MMSuccDocObjID = "";
					oLink.MMSuccObjID = moTaskModel.MMObjID;
					oLink.PredecessorID = intPredTaskID;
					oLink.PredecessorUID = intPredTaskUID;
					oLink.SuccessorID = -1;
					oLink.SuccessorUID = -1;
					// LinkType defaults to -1 in CreatePredeccessorDataSet when no type is picked,
					// and such rows get Type 1.
					if (intLinkTypeID == -1)
						oLink.Type = 1;
					else
						oLink.Type = intLinkTypeID;
						
					oLink.LinkLagFormat = 7;
					oLink.LinkLag=0;

					moTaskModel.AddPredecessorLink(oLink);
				}

				if (SaveEvent!=null)
					SaveEvent(this);
				bolResult = true;

			}
			catch(Exception ex)
			{
				ShowErrorMessage(ex.Message);
			}			
			return bolResult;
		}

		public void Cancel()
		{
			try
			{
				if (CancelEvent!=null)
					CancelEvent(this);
			}
			catch(Exception ex)
			{
				ShowErrorMessage(ex.Message);
			}			
		}
		/// <summary>
		/// Table behind the assignments grid. IsSelected marks rows for RemoveAssignment, AssnUID
		/// keys the removal, and ID auto-numbers from 0 in steps of 1.
		/// </summary>
		public DataSet CreateAssignmentsDataSet()
		{
			DataSet oResult = new DataSet("TaskAssignments");
			DataTable oTaskAssignments = new DataTable("TaskAssignmentsTable");
			oResult.Tables.Add(oTaskAssignments);

			DataColumn oColID = new DataColumn("ID", typeof(int));
			oColID.AutoIncrement = true;
			oTaskAssignments.Columns.Add(oColID);
			
			DataColumn oColIsSelected = new DataColumn("IsSelected", typeof(bool));
			oTaskAssignments.Columns.Add(oColIsSelected);

			DataColumn oColAssnUID = new DataColumn("AssnUID", typeof(int));
			oTaskAssignments.Columns.Add(oColAssnUID);
			
			DataColumn oColUID = new DataColumn("UID", typeof(int));
			oTaskAssignments.Columns.Add(oColUID);
			
			DataColumn oColEUID = new DataColumn("EUID", typeof(int));
			oTaskAssignments.Columns.Add(oColEUID);

			DataColumn oColName = new DataColumn("Name", typeof(string));
			oTaskAssignments.Columns.Add(oColName);

			oResult.Tables["TaskAssignmentsTable"].Columns["ID"].AutoIncrement=true;
			oResult.Tables["TaskAssignmentsTable"].Columns["ID"].AutoIncrementStep=1;
			oResult.Tables["TaskAssignmentsTable"].Columns["ID"].AutoIncrementSeed=0;

			return oResult;
		}
		public DataSet CreateResourcePoolDataSet()
		{
			return moProjectPlanManager.CreateResourcePoolDataSet();
		}
		public void AddAssignment()
		{
			bool bolIsSelected=false;
			int intResUID=0;
			int intResEUID=0;

			string strResName="";
			
			if (moResourcePool==null)
				return;

			try
			{
				foreach(DataRow row in moResourcePool.Tables[0].Rows)
				{
					bolIsSelected = bool.Parse(row["IsSelected"].ToString());
					if (bolIsSelected)
					{
						intResUID = int.Parse(row["UID"].ToString());
						intResEUID = int.Parse(row["EUID"].ToString());
						strResName= row["Name"].ToString();

						// Resources are matched by EUID, so a ticked pool row whose EUID is
						// already assigned is skipped and ticking an assigned resource adds
						// nothing.
						if (!AssignmentExists(intResEUID))
						{
							//add
							Assignment oAssign= new Assignment();
							oAssign.AssnUID = mintInternalAssignmentUID = mintInternalAssignmentUID-1;
							// Only the EUID and the name come from the pool row, and ResourceUID
							// is left at -1.
							oAssign.ResourceUID = -1;
							oAssign.ResourceEUID = intResEUID;
							oAssign.ResourceName = strResName;

							moTaskModel.AddAssignment(oAssign);
						}
					}
				}
				
				//Set data view
				moView.Assignments = UICreateTaskAssignmentsDataSet();
				// The grid is regenerated from the model, which clears any ticks made in the
				// Assignments grid.
				moView.UpdateView();
			}
			catch(Exception ex)
			{
				ShowErrorMessage(ex.Message);
			}			
		}
		public void RemoveAssignment()
		{
			try
			{
				bool bolIsSelected=false;
				int intAssnUID=0;
				
				// Nothing is removed while ResourcePool is unset.
				if (moResourcePool==null)
					return;

				try
				{
					foreach(DataRow row in moView.Assignments.Tables[0].Rows)
					{
						bolIsSelected = bool.Parse(row["IsSelected"].ToString());
						if (bolIsSelected)
						{
							intAssnUID = int.Parse(row["AssnUID"].ToString());
							// Removal goes by AssnUID, so assignments added by AddAssignment with
							// negative IDs are removed the same way as the others.
							moTaskModel.RemoveAssignment(intAssnUID);
						}
					}

					//Set data view
					moView.Assignments = UICreateTaskAssignmentsDataSet();
					moView.UpdateView();

				}
				catch(Exception ex)
				{
					ShowErrorMessage(ex.Message);
				}			
			}
			catch(Exception ex)
			{
				ShowErrorMessage(ex.Message);
			}	
		}
		/// <summary>
		/// Scans the model's assignments by ResourceEUID in order and returns true at the first
		/// match.
		/// </summary>
		private bool AssignmentExists(int intResEUID)
		{
			bool bolResult = false;
			foreach(Assignment oAssn in moTaskModel.Assignments)
			{
				if (oAssn.ResourceEUID == intResEUID)
				{
					bolResult = true;
					break;
				}
			}
			return bolResult;
		}
		/// <summary>
		/// Table behind the predecessor grid. MapTaskID points into MapTasks, and LinkType defaults
		/// to -1, which Save reads as Type 1.
		/// </summary>
		public DataSet CreatePredeccessorDataSet()
		{
			DataSet oResult = new DataSet("TaskPredecessor");
			DataTable oTaskPredecessor = new DataTable("TaskPredecessorTable");

			DataColumn oColID = new DataColumn("ID", typeof(int));

			DataColumn oColLinkType = new  DataColumn("LinkType", typeof(int));
			
			DataColumn oColMapTaskID = new DataColumn("MapTaskID", typeof(int));

			oColLinkType.DefaultValue = -1;

			oTaskPredecessor.Columns.Add(oColID);
			oTaskPredecessor.Columns.Add(oColLinkType);
			oTaskPredecessor.Columns.Add(oColMapTaskID);
			
			oResult.Tables.Add(oTaskPredecessor);

			oResult.Tables["TaskPredecessorTable"].Columns["ID"].AutoIncrement=true;
			oResult.Tables["TaskPredecessorTable"].Columns["ID"].AutoIncrementStep=1;
			oResult.Tables["TaskPredecessorTable"].Columns["ID"].AutoIncrementSeed=0;

			return oResult;
		}
		public DataSet GetProjectTaskLinkTypes()
		{
			return moProject2003Rules.CreateTaskLinkTypes();
		}
		private string BuildAvaibilityDatasetDayColName(DateTime dtDate)
		{
			string strResult="";
			// The key is the two-digit day, two-digit month and four-digit year joined without
			// separators, so day 5 of month 3 starts with "0503". The overview columns and each
			// availability row must use this same key.
			strResult =dtDate.Day.ToString("00")+dtDate.Month.ToString("00")+dtDate.Year.ToString("0000");


			return strResult;
		}
		/// <summary>
		/// Blanks the resource name and sets to 0 each day column named by an availability row with
		/// WPROJ_ID -1. A row for a day with no matching column makes the indexer throw.
		/// </summary>
		private void ClearAvaibilityOverviewRow(DataSet dsAvaibility, DataRow oOverviewRow)
		{
			oOverviewRow["ResName"]="";
			foreach (DataRow oRow in dsAvaibility.Tables[0].Rows)
			{
				int intWPROJ_ID = int.Parse(oRow["WPROJ_ID"].ToString());
				if (intWPROJ_ID == -1)
				{
					DateTime dtf = System.Convert.ToDateTime(oRow["WWORK_START"].ToString());
					string strColName = BuildAvaibilityDatasetDayColName(dtf);
					oOverviewRow[strColName]=0;
				}
			}
			return;
		}
		/// <summary>
		/// Fills intDays columns from dtStartDate, leaving weekends blank and setting weekdays to
		/// "8.0". The row must come from a table built by CreateAvaibilityOverviewDataSet with the
		/// same start and day count, or a column lookup throws.
		/// </summary>
		private void InitAvaibilityOverviewRowWithMaxWork(DataRow oOverviewRow, DateTime dtStartDate, int intDays)
		{
			oOverviewRow["ResName"]="";

			DateTime dtCurrentDate = dtStartDate;
			for (int intDay =1; intDay <= intDays; intDay++)
			{
				string strColName = BuildAvaibilityDatasetDayColName(dtCurrentDate);
				DataColumn oIDTableDay = new DataColumn(strColName, typeof(string));
				if (dtCurrentDate.DayOfWeek == DayOfWeek.Saturday || dtCurrentDate.DayOfWeek == DayOfWeek.Sunday)
						oOverviewRow[strColName]="";
				else
					oOverviewRow[strColName]=new decimal(8).ToString("#0.0");
				dtCurrentDate = dtCurrentDate.AddDays(1);
			}
			return;
		}
		/// <summary>
		/// Builds a ResName column plus one string column per day from dtStartDate, intDays columns
		/// in all. An intDays of 0 or less gives only ResName.
		/// </summary>
		public DataSet CreateAvaibilityOverviewDataSet(DateTime dtStartDate, int intDays)
		{
			DataSet oResult = new DataSet("AvaibilityOverview");
			DataTable oTaskAvaibility = new DataTable("AvaibilityOverviewTable");
			DataColumn oColResName = new DataColumn("ResName", typeof(string));
			oTaskAvaibility.Columns.Add(oColResName);
			
			//Build day columns
			DateTime dtCurrentDate = dtStartDate;
			for (int intDay =1; intDay <= intDays; intDay++)
			{
				string strColName = BuildAvaibilityDatasetDayColName(dtCurrentDate);
				DataColumn oIDTableDay = new DataColumn(strColName, typeof(string));
				oTaskAvaibility.Columns.Add(strColName);
				dtCurrentDate = dtCurrentDate.AddDays(1);
			}
			oResult.Tables.Add(oTaskAvaibility);
			return oResult;
		}
	
		/// <summary>
		/// Maps each day key from availability rows with WPROJ_ID -1 to its WWORK_VALUE as a
		/// decimal, or to the string "0" when the value is DBNull, so callers see mixed value
		/// types. Two such rows for one day make Hashtable.Add throw.
		/// </summary>
		public Hashtable GetMaxWorkTable(DataSet dsAvaibility, DataRow oOverviewRow)
		{
			Hashtable hResult = new Hashtable();
			foreach (DataRow oRow in dsAvaibility.Tables[0].Rows)
			{
				int intWPROJ_ID = int.Parse(oRow["WPROJ_ID"].ToString());
				if (intWPROJ_ID == -1)
				{
					DateTime dtf = System.Convert.ToDateTime(oRow["WWORK_START"].ToString());
					string strColName = BuildAvaibilityDatasetDayColName(dtf);
					if (!oRow["WWORK_VALUE"].Equals(System.DBNull.Value))
					{
						hResult.Add(strColName, decimal.Parse(oRow["WWORK_VALUE"].ToString()));
					}
					else
						hResult.Add(strColName,"0");
				}
			}
			return hResult;
		}
		/// <summary>
		/// Returns null when ResourcePool is unset. Otherwise it returns the table even after an
		/// error, holding the rows finished before it, or null if the failure came before the table
		/// was built.
		/// </summary>
		public DataSet BuildResourcepoolAvaibilityOverview()
		{
			bool bolIsSelected=false;
			int intResEUID=0;
			string strResName="";

			DateTime dtStDate;
			DateTime dtFnDate;
			decimal dcmDurationUI = 0;
			int intDurationUI = 0;
			int intDurationDays = 0;
			int intALCWORK=0;
			DataSet dsResult=null;

			if (moResourcePool==null)
				return null;

			try
			{
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				//Limit the overview to at most 100 days
				dtStDate = moView.StartDate;
				dcmDurationUI = moView.DurationUI;
				intDurationUI = moView.DurationUIFormat;

				// The rules object turns the view's duration and format into calendar days. The
				// availability request then covers the start date through the start plus those
				// days.
				intDurationDays = moProject2003Rules.ConvertUIDuration2CalendarDays(intDurationUI, dcmDurationUI);
				if (intDurationDays > 100)
					intDurationDays = 100;
				dtFnDate = dtStDate.AddDays(intDurationDays);

				dsResult = CreateAvaibilityOverviewDataSet(dtStDate, intDurationDays);
				foreach(DataRow row in moResourcePool.Tables[0].Rows)
				{
					bolIsSelected = bool.Parse(row["IsSelected"].ToString());
					if (bolIsSelected)
					{
						intResEUID = int.Parse(row["EUID"].ToString());
						strResName= row["Name"].ToString();

						// Only ticked pool rows with a positive EUID get an overview row and an
						// availability request.
						if (intResEUID >0)
						{
							//Build new overview Dataset
							DataRow oOverviewTableRow = dsResult.Tables["AvaibilityOverviewTable"].NewRow();
							InitAvaibilityOverviewRowWithMaxWork(oOverviewTableRow, dtStDate, intDurationDays);
							oOverviewTableRow["ResName"] = strResName;
							
							//Modify Overview Dataset based on avaliability
							//Get Avaliablity
							DataSet dsAvaibility = moPrj2003PDSManager.ExecuteGetAvaibilityRequest(intResEUID, dtStDate, dtFnDate);
							if (dsAvaibility.Tables[0].Rows.Count > 0)
							{
								foreach (DataRow oRow in dsAvaibility.Tables[0].Rows)
								{
									DateTime dtf = System.Convert.ToDateTime(oRow["WWORK_START"].ToString());
									string strColName = BuildAvaibilityDatasetDayColName(dtf);
									intALCWORK = int.Parse(oRow["WPROJ_ID"].ToString());
									// Rows with WPROJ_ID -1 are skipped, and every other row
									// reduces that day's remaining value. A row whose day has no
									// column makes the lookup throw and ends the build through the
									// catch.
									if (intALCWORK != -1)
									{
										if (!oRow["WWORK_VALUE"].Equals(System.DBNull.Value))
										{
											decimal dcmWWORK_VALUE = decimal.Parse(oRow["WWORK_VALUE"].ToString());
										    // The raw value is divided by 60 and then by 1000, so
										    // 240000 gives 4 and a weekday's 8.0 drops to 4.0. A
										    // result of 0 or less is shown as an empty cell, and
										    // so is a blank weekend cell, which is read as 0.
										    decimal dcmWorkValue = dcmWWORK_VALUE/new decimal(60)/ new decimal(1000);
											decimal dcmCurrentColVal = new decimal(0);
											if (oOverviewTableRow[strColName].ToString() != "")
												dcmCurrentColVal = decimal.Parse(oOverviewTableRow[strColName].ToString());
											decimal dcmValue = dcmCurrentColVal - dcmWorkValue;

											if (dcmValue > decimal.Zero)
												oOverviewTableRow[strColName] = dcmValue.ToString("#0.0");
											else
												oOverviewTableRow[strColName] = "";
										}
									}
								}
							}
							dsResult.Tables["AvaibilityOverviewTable"].Rows.Add(oOverviewTableRow);
						}
					}
				}
			}
			catch(Exception ex)
			{
				ShowErrorMessage(ex.Message);
			}			
			finally
			{
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
			return dsResult;
		}
		
		/// <summary>
		/// Same computation as BuildResourcepoolAvaibilityOverview, but its rows come from the
		/// task's current assignments, with EUID and name taken from the model, instead of from
		/// ticked pool rows. It still returns null while ResourcePool is unset.
		/// </summary>
		public DataSet BuildAssignmentsAvaibilityOverview()
		{
			int intResEUID=0;
			string strResName="";

			DateTime dtStDate;
			DateTime dtFnDate;
			decimal dcmDurationUI = 0;
			int intDurationUI = 0;
			int intDurationDays = 0;
			int intALCWORK=0;
			DataSet dsResult=null;

			if (moResourcePool==null)
				return null;

			try
			{
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				//Limit the overview to at most 100 days
				dtStDate = moView.StartDate;
				dcmDurationUI = moView.DurationUI;
				intDurationUI = moView.DurationUIFormat;

				intDurationDays = moProject2003Rules.ConvertUIDuration2CalendarDays(intDurationUI, dcmDurationUI);
				if (intDurationDays > 100)
					intDurationDays = 100;
				dtFnDate = dtStDate.AddDays(intDurationDays);

				dsResult = CreateAvaibilityOverviewDataSet(dtStDate, intDurationDays);
				foreach(Assignment oAssn in moTaskModel.Assignments)
				{
						intResEUID = oAssn.ResourceEUID;
						strResName= oAssn.ResourceName;

						if (intResEUID >0)
						{
							//Build new overview Dataset
							DataRow oOverviewTableRow = dsResult.Tables["AvaibilityOverviewTable"].NewRow();
							InitAvaibilityOverviewRowWithMaxWork(oOverviewTableRow, dtStDate, intDurationDays);
							oOverviewTableRow["ResName"] = strResName;
							
							//Modify Overview Dataset based on avaliability
							//Get Avaliablity
							DataSet dsAvaibility = moPrj2003PDSManager.ExecuteGetAvaibilityRequest(intResEUID, dtStDate, dtFnDate);
							if (dsAvaibility.Tables[0].Rows.Count > 0)
							{
								foreach (DataRow oRow in dsAvaibility.Tables[0].Rows)
								{
									DateTime dtf = System.Convert.ToDateTime(oRow["WWORK_START"].ToString());
									string strColName = BuildAvaibilityDatasetDayColName(dtf);
									intALCWORK = int.Parse(oRow["WPROJ_ID"].ToString());
									if (intALCWORK != -1)
									{
										if (!oRow["WWORK_VALUE"].Equals(System.DBNull.Value))
										{
											decimal dcmWWORK_VALUE = decimal.Parse(oRow["WWORK_VALUE"].ToString());
										    decimal dcmWorkValue = dcmWWORK_VALUE/new decimal(60)/ new decimal(1000);
											decimal dcmCurrentColVal = new decimal(0);
											if (oOverviewTableRow[strColName].ToString() != "")
												dcmCurrentColVal = decimal.Parse(oOverviewTableRow[strColName].ToString());
											decimal dcmValue = dcmCurrentColVal - dcmWorkValue;

											if (dcmValue > decimal.Zero)
												oOverviewTableRow[strColName] = dcmValue.ToString("#0.0");
											else
												oOverviewTableRow[strColName] = "";
										}
									}
								}
							}
							dsResult.Tables["AvaibilityOverviewTable"].Rows.Add(oOverviewTableRow);
					}
				}
			}
			catch(Exception ex)
			{
				ShowErrorMessage(ex.Message);
			}			
			finally
			{
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
			return dsResult;
		}

		public DataSet BuildAssignmentsAvaibilityOverview2()
		{
			return null;
		}
		/// <summary>
		/// Runs on the model's UpdateEvent and ignores subjects that are not a Task. Otherwise it
		/// refreshes every section of the view from moTaskModel and then calls UpdateView once.
		/// </summary>
		private void onModelUpdate(object subject)
		{
			//set strings as is and decimal numbers as oacurrency
			if (subject is Task)
			{
				moView.TaskName = moTaskModel.Name;
				
				// A start date of zero ticks is treated as unset and leaves the view's date as it
				// is.
				if (!moTaskModel.StartDate.Equals(new DateTime(0)))
					moView.StartDate = moTaskModel.StartDate;
				
				moView.DurationUIFormat=moTaskModel.DurationFormatUI;
				moView.DurationUI = moTaskModel.DurationUI;

				moView.Note = "";
				// A note containing the literal marker text is shown as stored, and any other note
				// is Base64-decoded as UTF-8. A note that is not valid Base64 throws a
				// FormatException out of this handler.
				if (moTaskModel.TaskNote.IndexOf(@"generator Riched20") >=0)
				{
					moView.Note = moTaskModel.TaskNote;
				}
				else
				{
					byte[] oDecodedNote = Convert.FromBase64String(moTaskModel.TaskNote);
					moView.Note = System.Text.Encoding.UTF8.GetString(oDecodedNote);
				}

				
				//Build tasks predecessors
				DataSet dsTaskPred = UICreateTaskPredecessorsDataSet();
				moView.Predecessors = dsTaskPred;
				
				//Build Resource pool
				if (moResourcePool!=null)
				{
					// Pool ticks are cleared on every model update, so AddAssignment only sees
					// rows ticked after this point.
					UnselectResourcePool();
					moView.ResourcePool = moResourcePool;
				}

				//Build assignments List
				DataSet dsTaskAssn = UICreateTaskAssignmentsDataSet();
				moView.Assignments = dsTaskAssn;
				moView.UpdateView();
			}
		}
		/// <summary>
		/// Rebuilds the assignments grid from the model with every row unticked and each name
		/// looked up in ResourcePool by EUID, empty when not found. ResourcePool must therefore be
		/// set whenever the task has assignments, since any error is shown and null is returned.
		/// </summary>
		private DataSet UICreateTaskAssignmentsDataSet()
		{
			try
			{		
				DataSet oDataSetAssignments = null;
				oDataSetAssignments = CreateAssignmentsDataSet();

				foreach(Assignment oAssn in moTaskModel.Assignments)
				{
					DataRow oNewRow = oDataSetAssignments.Tables["TaskAssignmentsTable"].NewRow();
					oNewRow["IsSelected"]=false;
					oNewRow["AssnUID"]=oAssn.AssnUID;
					oNewRow["UID"] = oAssn.ResourceUID;
					oNewRow["EUID"] = oAssn.ResourceEUID;
					oNewRow["Name"] = GetResNameFromResPoolByResEUID(oAssn.ResourceEUID);
					oDataSetAssignments.Tables["TaskAssignmentsTable"].Rows.Add(oNewRow);
				}
				return oDataSetAssignments;
			}
			catch(Exception)
			{
				ShowErrorMessage(AssemblyResource.Manager["RES_ERR_UI_CREATETASKASSIGNMENTSDATASET"]);
				return null;
			}
		}

		/// <summary>
		/// Rebuilds the predecessor grid from the model's links. A link whose PredPSLinkerGUID has
		/// no MapTasks row (lookup -1) is left out of the grid, and the next Save therefore drops
		/// it.
		/// </summary>
		private DataSet UICreateTaskPredecessorsDataSet()
		{
			try
			{
				DataSet oDataSetTaskPred = null;
				int intDRSTA_ID=-1;
				oDataSetTaskPred = CreatePredeccessorDataSet();
			
				foreach (PredecessorLink oLink in moTaskModel.PredecessorLinks)
				{ 
					DataRow oNewRow = oDataSetTaskPred.Tables["TaskPredecessorTable"].NewRow();
					oNewRow["LinkType"] = oLink.Type;
					intDRSTA_ID = GetMapTaskRowIDForGUI(oLink.PredPSLinkerGUID);
					
					if (intDRSTA_ID!=-1)
					{
						oNewRow["MapTaskID"] = GetMapTaskRowIDForGUI(oLink.PredPSLinkerGUID);
						oDataSetTaskPred.Tables["TaskPredecessorTable"].Rows.Add(oNewRow);
					}
					
				}
				
				return oDataSetTaskPred;
			}
			catch(Exception)
			{
				ShowErrorMessage(AssemblyResource.Manager["RES_ERR_UI_CREATETASKPREDECESSORDATASET"]);
				return null;
			}
		}

		//Helpers
		private void ShowErrorMessage(string strMessage)
		{
			moView.Message =strMessage;
			moView.UpdateView();
		}

		//Get the mapping row ID by the predecessor's linker GUID
		private int GetMapTaskRowIDForGUI(string strPredPSLinkerGUID)
		{
			// Returns -1 when no row matches. The comparison uses Equals on the cell value, so a
			// match needs the cell to hold a string with the same text.
			int intTableRowID=-1;
			foreach(DataRow row in moMapTasks.Tables[0].Rows)
			{
				if (row["PredPSLinkerGUID"].Equals(strPredPSLinkerGUID))
				{
					intTableRowID = int.Parse(row["ID"].ToString());
					break;
				}
			}
			
			return intTableRowID;
		}
		private string GetResNameFromResPoolByResEUID(int intResEUID)
		{
			// The first pool row with a matching EUID wins, and the result is an empty string when
			// none matches.
			string strResName ="";
			foreach(DataRow row in moResourcePool.Tables[0].Rows)
			{
				if (int.Parse(row["EUID"].ToString()) == intResEUID)
				{
					strResName = row["Name"].ToString();
					break;
				}
			}
			return strResName;
		}
		private void UnselectResourcePool()
		{
			foreach(DataRow row in moResourcePool.Tables[0].Rows)
				{
					row["IsSelected"]=false;
				}
		}
		private bool IsValidTaskName(string strTaskName)
		{
			bool bolResult =true;
			
			// Names of 1 to 250 characters pass. A null name throws here, and Save then shows the
			// exception message instead of the invalid-name text.
			if (strTaskName.Length ==0 || strTaskName.Length >250)
				bolResult =false;

			return bolResult;
		}
	}
}
