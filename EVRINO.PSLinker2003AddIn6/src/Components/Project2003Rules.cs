using System;
using System.Data;
using EVRINO.PSLinker2003.ProjectDataModel;
using EVRINO.PSLinkerAddIn.Adapter;
using EVRINO.PSLinkerAddIn.Configuration;
using MindManager;



namespace EVRINO.PSLinkerAddIn.Components
{
	/// <summary>
	/// Rule constants and methods valid for MS-Project.
	/// </summary>
	public class Project2003Rules
	{
		#region Private Fields

		private const	string			CLASSNAME						= "[Project2003Rules] ";

		public	const	int				DEFAULT_MINUTES_PER_DAY			= 480;
		public	const	int				DEFAULT_MINUTES_PER_WEEK		= 2400;
		public	const	int				DEFAULT_DAYS_PER_MONTH			= 20;

		public	enum
				enumTimeTypes  			{enmStartTime=1,enmFinishTime=2}
		

		#endregion Private Fields



        #region Constants

        //MindManager Duration constants
		public const    int     MM_UIDURFMT_UNIT_HOURS  = 0;
		public const    int     MM_UIDURFMT_UNIT_DAYS   = 1;
		public const    int     MM_UIDURFMT_UNIT_WEEKS  = 2;
		public const    int     MM_UIDURFMT_UNIT_MONTH  = 3;



		//MS Project Duration constants
		public const    int     PROJECT_DURFMT_UNIT_MINUTES     = 3;    //"Minutes";
		public const    int     PROJECT_DURFMT_UNIT_MINUTES_EST = 4;    // "Minutes?";
		public const    int     PROJECT_DURFMT_UNIT_HOURS		= 5;    //"Hours";
		public const    int     PROJECT_DURFMT_UNIT_HOURS_EST	= 6;    //"Hours?";
		public const    int     PROJECT_DURFMT_UNIT_DAYS		= 7;    //"Days";
		public const    int     PROJECT_DURFMT_UNIT_DAYS_EST	= 8;    //"Days?";
		public const    int     PROJECT_DURFMT_UNIT_WEEKS		= 9;    //"Weeks";
		public const    int     PROJECT_DURFMT_UNIT_WEEKS_EST	= 10;   //"Weeks?";
		public const    int     PROJECT_DURFMT_UNIT_MONTH		= 11;   //"Months";
		public const    int     PROJECT_DURFMT_UNIT_MONTH_EST	= 12;   //"Months?";


		public const	string  PROJECT_DURFMT_UNIT_HOURS_LABEL		= "h";
		public const	string  PROJECT_DURFMT_UNIT_HOURS_EST_LABEL	= "h?";
		public const	string  PROJECT_DURFMT_UNIT_DAYS_LABEL		= "d";
		public const	string  PROJECT_DURFMT_UNIT_DAYS_EST_LABEL	= "d?";
		public const	string  PROJECT_DURFMT_UNIT_WEEKS_LABEL		= "w";
		public const	string  PROJECT_DURFMT_UNIT_WEEKS_EST_LABEL	= "w?";
		public const	string  PROJECT_DURFMT_UNIT_MONTH_LABEL		= "mo";
		public const	string  PROJECT_DURFMT_UNIT_MONTH_EST_LABEL	= "mo?";


        //MS Project Link Types
		public const int	PROJECT_LINKTYPE_BEGINBEGIN	= 3;
		public const int	PROJECT_LINKTYPE_BEGINEND	= 2;
		public const int	PROJECT_LINKTYPE_ENDBEGIN	= 1;
		public const int	PROJECT_LINKTYPE_ENDEND		= 0;

		
		//MS Project Resource Type
		public const int	PROJECT_RESOURCETYPE_MATERIAL	= 0;
		public const int	PROJECT_RESOURCETYPE_WORK		= 1;

		//MS Project Task Fixed Type
		public const int	PROJECT_TASKFIXEDTYPE_FIXEDUNITS		= 0;
		public const int	PROJECT_TASKFIXEDTYPE_FIXEDDURATION	= 1;
		public const int	PROJECT_TASKFIXEDTYPE_FIXEDWORK		= 2;

		//Fixed Booking Type
		public const	int		PROJECT_BOOKINGTYPE_PROPOSED	= 0;
		public const	int		PROJECT_BOOKINGTYPE_COMMITTED	= 1;

		//Workgroup
		public const	int		PROJECT_WORKGROUP_DEFAULT		= 0;
		public const	int		PROJECT_WORKGROUP_NONE			= 1;
		public const	int		PROJECT_WORKGROUP_PROJECTSERVER	= 3;




		//Rich Text Field XML-Elements
		public const	string	TASKNOTE_RICHTEXT_FRAME_START	= @"{\rtf1\ansi\ansicpg1252\deff0\deflang1031{\fonttbl{\f0\fswiss\fprq2\fcharset0 Arial;}}{\*\generator Riched20 5.50.99.2009;}\viewkind4\uc1\pard\f0\fs16";
		public const	string	TASKNOTE_RICHTEXT_FRAME_END		= @"\par}";



		#endregion Constants




		/// <summary>
		/// Constructor.
		/// </summary>
		public Project2003Rules()
		{
			
		}



		#region Duration definitions


		/// <summary>
		/// This method converts the PROJECT_DURFMT_UNIT_xx - constants into hours.  
		/// </summary>
		/// <param name="intDurationFormat"></param>
		/// <param name="decDuration"></param>
		/// <returns></returns>
		public int				ConvertUIDuration2Hours(int intProjectDurationFormat,decimal decDuration)
		{
			int		intRet=0;
	
			switch(intProjectDurationFormat)
			{
				case PROJECT_DURFMT_UNIT_HOURS :	

					intRet = (int)decDuration;
					break;
				case PROJECT_DURFMT_UNIT_DAYS :	
					intRet = (int)(decDuration*8);
					break;
				case PROJECT_DURFMT_UNIT_WEEKS :	
					intRet = (int)(decDuration*40);
					break;
				case PROJECT_DURFMT_UNIT_MONTH :	
					intRet = (int)(decDuration*160);
					break;
				default	: 	
					return 0; 
			}

			return intRet;
		}




		/// <summary>
		/// Convert the UI-Index into formats as displayed in MindManager.
		/// </summary>
		/// <param name="intIndex">The index for the MM-selectionlist.</param>
		/// <returns></returns>
		public MmDurationUnit		ConvertUIDurationFormat2MMDurationFormat(int intProjectDurationFormat)
		{
			switch(intProjectDurationFormat)
			{
				case PROJECT_DURFMT_UNIT_HOURS	:	return MmDurationUnit.mmDurationUnitHour;		
				case PROJECT_DURFMT_UNIT_DAYS	:	return MmDurationUnit.mmDurationUnitDay;
				case PROJECT_DURFMT_UNIT_WEEKS	:	return MmDurationUnit.mmDurationUnitWeek;
				case PROJECT_DURFMT_UNIT_MONTH	:	return MmDurationUnit.mmDurationUnitMonth;
				default							:   return MmDurationUnit.mmDurationUnitHour;
			}
		}





		/// <summary>
		/// Convert MindManager-duration format index  into MS-Project-duration format.
		/// </summary>
		/// <param name="intIndex"></param>
		/// <returns></returns>
		public int		ConvertUIDurationFormat2ProjectDurationFormat(int intUIIndex)
		{
			switch(intUIIndex)
			{
				case MM_UIDURFMT_UNIT_HOURS:	return PROJECT_DURFMT_UNIT_HOURS;
				case MM_UIDURFMT_UNIT_DAYS:		return PROJECT_DURFMT_UNIT_DAYS;
				case MM_UIDURFMT_UNIT_WEEKS:	return PROJECT_DURFMT_UNIT_WEEKS;
				case MM_UIDURFMT_UNIT_MONTH:	return PROJECT_DURFMT_UNIT_MONTH;

				default							: return -1;
			}
		}

	

		
		/// <summary>
		/// Convert MindManager-Duration into MS-Project-Duration.
		/// </summary>
		/// <param name="intIndex"></param>
		/// <param name="decDuration"></param>
		/// <returns></returns>
		public int		ConvertUIDuration2CalendarDays(int intUIIndex,decimal decDuration)
		{
			int		intDuration = System.Convert.ToInt32(decDuration);
	
			switch(intUIIndex)
			{
				case MM_UIDURFMT_UNIT_HOURS	:
					
					if (decDuration < 8)
						return 1;
					else
						return intDuration/8;

				case MM_UIDURFMT_UNIT_DAYS	:	
					return intDuration;

				case MM_UIDURFMT_UNIT_WEEKS	:	
					return intDuration*7;

				case MM_UIDURFMT_UNIT_MONTH	:			
					return intDuration*30;

				default				:   
					return 7;
			}
		}




		/// <summary>
		/// Convert duration-format-index of Microsoft Project into index for mindmanager.
		/// </summary>
		/// <param name="intPrjDurationFormat"></param>
		/// <returns></returns>
        public int		ConvertProjectDurationFormat2UIDurationFormat(int intPrjDurationFormat)
		{
		
			switch(intPrjDurationFormat)
			{
				case PROJECT_DURFMT_UNIT_HOURS	:	return MM_UIDURFMT_UNIT_HOURS;
				case PROJECT_DURFMT_UNIT_DAYS	:	return MM_UIDURFMT_UNIT_DAYS;
				case PROJECT_DURFMT_UNIT_WEEKS	:	return MM_UIDURFMT_UNIT_WEEKS;
				case PROJECT_DURFMT_UNIT_MONTH	:	return MM_UIDURFMT_UNIT_MONTH;
				default							:   return -1;
			}
		}




		/// <summary>
		/// Convert the indizes of the duration format's index to strings as displayed in MindManager.
		/// </summary>
		/// <param name="strFormatType"></param>
		/// <returns></returns>
		public string	ConvertUIDurationFormatToString(int intUIDurationFormat)
		{
			switch(intUIDurationFormat)
			{
				case MM_UIDURFMT_UNIT_HOURS:	return AssemblyResource.Manager["RES_DURFMT_HOUR"];	
				case MM_UIDURFMT_UNIT_DAYS	:	return AssemblyResource.Manager["RES_DURFMT_DAY"];	
				case MM_UIDURFMT_UNIT_WEEKS	:	return AssemblyResource.Manager["RES_DURFMT_WEEK"];
				case MM_UIDURFMT_UNIT_MONTH	:	return AssemblyResource.Manager["RES_DURFMT_MONTH"];
				default						:   return "";
			}
		}




        /// <summary>
        /// Convert a duration in a specified durationformat to minutes.
        /// </summary>
        /// <param name="decDuration"></param>
        /// <param name="intSrcDurFmt"></param>
        /// <param name="intMinutesPerDay"></param>
        /// <param name="intMinutesPerWeek"></param>
        /// <param name="intDaysPerMonth"></param>
        /// <returns></returns>
        public int ConvertDurationUnit2Minutes(decimal decDuration, int intSrcDurFmt, int intMinutesPerDay, int intMinutesPerWeek, int intDaysPerMonth)
		{
			int		intRet=0;

			if (decDuration == 0)
				return 0;

			if (intMinutesPerDay == 0)
				intMinutesPerDay = DEFAULT_MINUTES_PER_DAY;

			if (intMinutesPerWeek == 0)
				intMinutesPerWeek = DEFAULT_MINUTES_PER_WEEK;

			if (intDaysPerMonth == 0)
				intDaysPerMonth = DEFAULT_DAYS_PER_MONTH;
						
  
			switch(intSrcDurFmt)
			{
				case PROJECT_DURFMT_UNIT_MINUTES:	intRet=(int)decDuration;break;
				case PROJECT_DURFMT_UNIT_HOURS:		intRet=(int)(decDuration*60);break;
				case PROJECT_DURFMT_UNIT_DAYS:		intRet=(int)(decDuration*intMinutesPerDay);break;
				case PROJECT_DURFMT_UNIT_WEEKS:		intRet=(int)(decDuration*intMinutesPerWeek);break;
				case PROJECT_DURFMT_UNIT_MONTH:		intRet=(int)(decDuration*intDaysPerMonth*intMinutesPerDay);break;
			}

			return intRet;
		}




        /// <summary>
        /// Convert Minutes to a specified unit for duration. Important Note! : Conversion to minutes cannot be revert and handled as
        /// a destructive operation!
        /// </summary>
        /// <param name="intMinutes"></param>
        /// <param name="intDestDurFmt"></param>
        /// <param name="intMinutesPerDay"></param>
        /// <param name="intMinutesPerWeek"></param>
        /// <param name="intDaysPerMonth"></param>
        /// <returns></returns>
        public decimal ConvertMinutes2DurationUnit(int intMinutes, int intDestDurFmt, int intMinutesPerDay, int intMinutesPerWeek, int intDaysPerMonth)
		{
			decimal		decRet=0;

			if (intMinutes == 0)
				return 0;

			if (intMinutesPerDay == 0)
				intMinutesPerDay = DEFAULT_MINUTES_PER_DAY;

			if (intMinutesPerWeek == 0)
				intMinutesPerWeek = DEFAULT_MINUTES_PER_WEEK;

			if (intDaysPerMonth == 0)
				intDaysPerMonth = DEFAULT_DAYS_PER_MONTH;
						
  
			switch(intDestDurFmt)
			{
				case PROJECT_DURFMT_UNIT_MINUTES:	decRet = (decimal)intMinutes;break;
				case PROJECT_DURFMT_UNIT_HOURS:		decRet = (decimal)intMinutes/60;break;
				case PROJECT_DURFMT_UNIT_DAYS:		decRet = (decimal)intMinutes/intMinutesPerDay;break;
				case PROJECT_DURFMT_UNIT_WEEKS:		decRet = (decimal)intMinutes/intMinutesPerWeek;break;
				case PROJECT_DURFMT_UNIT_MONTH:		decRet = (decimal)intMinutes/intDaysPerMonth/intMinutesPerDay;break;
			}

			return decRet;
		}




		/// <summary>
		/// Convert project-duration-format-indizes into strings which identify durations in MS-Project-Professional.
		/// </summary>
		/// <param name="strFormatType"></param>
		/// <returns></returns>
		public string	ConvertProjectDurationFormat2ProjProfDuration(int intMinutes,int intProjectDurationFormat,
										   int intMinutesPerDay,int intMinutesPerWeek,int intDaysPerMonth)
		{
			decimal		decDuration = 0;
	
			switch(intProjectDurationFormat)
			{
				case PROJECT_DURFMT_UNIT_HOURS:
					decDuration = ConvertMinutes2DurationUnit(intMinutes,PROJECT_DURFMT_UNIT_HOURS,
														intMinutesPerDay,intMinutesPerWeek,intDaysPerMonth);
					return decDuration.ToString()+ PROJECT_DURFMT_UNIT_HOURS_LABEL;
				
				case PROJECT_DURFMT_UNIT_DAYS	:
					decDuration = ConvertMinutes2DurationUnit(intMinutes,PROJECT_DURFMT_UNIT_DAYS,
														intMinutesPerDay,intMinutesPerWeek,intDaysPerMonth);
					return decDuration.ToString()+ PROJECT_DURFMT_UNIT_DAYS_LABEL;

				case PROJECT_DURFMT_UNIT_WEEKS	:
					decDuration = ConvertMinutes2DurationUnit(intMinutes,PROJECT_DURFMT_UNIT_WEEKS,
														intMinutesPerDay,intMinutesPerWeek,intDaysPerMonth);
					return decDuration.ToString()+ PROJECT_DURFMT_UNIT_WEEKS_LABEL;

				case PROJECT_DURFMT_UNIT_MONTH	:
					decDuration = ConvertMinutes2DurationUnit(intMinutes,PROJECT_DURFMT_UNIT_MONTH,
														intMinutesPerDay,intMinutesPerWeek,intDaysPerMonth);						
					return decDuration.ToString()+ PROJECT_DURFMT_UNIT_MONTH_LABEL;

				default				:   
					return "";
			}
		}

		#endregion Duration definitions		






		#region Creational methods

		/// <summary>
		/// Create a dataset containing all link types.
		/// </summary>
		/// <returns></returns>
		public DataSet		CreateTaskLinkTypes()
		{
			try
			{
				// Creates a DataSet, containing an int- and a string-column and loads the values
				DataSet oDataSet = new DataSet("TaskLinkTypes");

			
				// Create new DataTable
				DataTable oTable = new DataTable("TaskLinkTypesTable");

				// Declare DataColumn variables
				DataColumn oIDColumn = new DataColumn("ID", typeof(int));
				DataColumn oNameColumn = new DataColumn("Name", typeof(string));


				// Add columns to the DataTable
				oTable.Columns.Add(oIDColumn);
				oTable.Columns.Add(oNameColumn);


				// Add table to the DataSet
				oDataSet.Tables.Add(oTable);

			
				// Create new DataRow objects and add to the table

				//1.Row : link begin-begin
				DataRow oNewRow1 = oDataSet.Tables["TaskLinkTypesTable"].NewRow();
				oNewRow1["ID"] = PROJECT_LINKTYPE_BEGINBEGIN;
				oNewRow1["Name"] = AssemblyResource.Manager["RES_LINKTYPE_BEGINBEGIN"];
				oDataSet.Tables["TaskLinkTypesTable"].Rows.Add(oNewRow1);


				//2.Row : link begin-end
				DataRow oNewRow2 = oDataSet.Tables["TaskLinkTypesTable"].NewRow();
				oNewRow2["ID"] = PROJECT_LINKTYPE_BEGINEND;
				oNewRow2["Name"] = AssemblyResource.Manager["RES_LINKTYPE_BEGINEND"];
				oDataSet.Tables["TaskLinkTypesTable"].Rows.Add(oNewRow2);

				
				//3.Row : link end-begin
				DataRow oNewRow3 = oDataSet.Tables["TaskLinkTypesTable"].NewRow();
				oNewRow3["ID"] = PROJECT_LINKTYPE_ENDBEGIN;
				oNewRow3["Name"] = AssemblyResource.Manager["RES_LINKTYPE_ENDBEGIN"];
				oDataSet.Tables["TaskLinkTypesTable"].Rows.Add(oNewRow3);


				//4.Row : link end-end
				DataRow oNewRow4 = oDataSet.Tables["TaskLinkTypesTable"].NewRow();
				oNewRow4["ID"] = PROJECT_LINKTYPE_ENDEND;
				oNewRow4["Name"] = AssemblyResource.Manager["RES_LINKTYPE_ENDEND"];
				oDataSet.Tables["TaskLinkTypesTable"].Rows.Add(oNewRow4);

		
				return oDataSet;
			}
			catch (Exception e)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_CREATETASKLINKTYPES"] + "\n" + e.Message, e);
			}
		}





        #region Default values


        /// <summary>
        /// Create a project with the default values.
        /// </summary>
        /// <returns></returns>
        public Project			GetDefaultProject()
		{
			Project oProject = new Project();

			oProject.ProjectName	= AssemblyResource.Manager["RES_DEFAULTS_PROJECTNAME"];
			oProject.StartDate		= SetDefaultTime(enumTimeTypes.enmStartTime,System.DateTime.Now);


			return oProject;
		}


		
		
		/// <summary>
		/// Create a task with the default values.
		/// </summary>
		/// <returns></returns>
		public TaskAdapter		GetDefaultTask()
		{
			TaskAdapter oTask = new TaskAdapter();

			oTask.Name				= AssemblyResource.Manager["RES_DEFAULTS_TASKNAME"];

			oTask.StartDate			= System.DateTime.Now;

			oTask.DurationFormatUI	= 1;//days
			oTask.DurationUI		= 1;
			oTask.Duration			= ConvertDurationUnit2Minutes(oTask.DurationUI,
													ConvertUIDurationFormat2ProjectDurationFormat(oTask.DurationFormatUI),
													0,0,0);

			oTask.DurationFormat	= PROJECT_DURFMT_UNIT_DAYS;

			return oTask;
		}




		/// <summary>
		/// Strip the project name - for setting the text for the project name control.
		/// Example : Project-V2 ---> Project
		/// </summary>
		/// <param name="strName"></param>
		/// <returns></returns>
		public string StripProjectName(string strName)
		{
			string strRet="";

			strRet = strName;
  
			if (strName.EndsWith(AppConfiguration.DefaultProjectVersionName) == true)
			{
				string[] strSplit = strName.Split('.');
				strRet = strSplit[0];
			}

			return strRet;
		}




		/// <summary>
		/// Set the default time for a date-object.
		/// </summary>
		/// <param name="enmTimeType"></param>
		/// <param name="oDateTime"></param>
		/// <returns></returns>
		public System.DateTime SetDefaultTime(enumTimeTypes enmTimeType,System.DateTime oDateTime)
		{
			DateTimeExtended oDateTimeExt = new DateTimeExtended(oDateTime);
  
			switch (enmTimeType)
			{
				case enumTimeTypes.enmStartTime:
  
					oDateTimeExt.Hour		= 8;
					oDateTimeExt.Minute		= 0;
					oDateTimeExt.Second		= 0;
					break;
  
				case enumTimeTypes.enmFinishTime:

					oDateTimeExt.Hour		= 17;
					oDateTimeExt.Minute		= 0;
					oDateTimeExt.Second		= 0;

					break;
			}
			
			return (System.DateTime)oDateTimeExt;
		}




		#endregion Default values


        #endregion Creational methods


 
	}




	/// <summary>
	/// summary description for DateTimeExtended.
	/// </summary>
	public class DateTimeExtended       
	{
		private				System.DateTime  _val;

		public DateTimeExtended()
		{
		 
			_val = System.DateTime.Now;

		}
 

		public DateTimeExtended(System.DateTime dt)
		{
 
			_val = dt;

		}
 
		public System.DateTime Now
		{    
			get{ return System.DateTime.Now;} 
		}
 

		// implicit allows the type covert without an cast operator
		// can be assigned from DateTime without a cast operator
		public static implicit operator DateTimeExtended(System.DateTime x) 
		{ 
			DateTimeExtended d = new DateTimeExtended(x); 
			return d;
		}



		// This operator allows a cast from DateTimeExtended to DateTime
		public static implicit operator System.DateTime(DateTimeExtended x)
		{
			return x._val;
		}
    
    
		// Methods to set year, month, hour, etc.
		// Because DateTime is immutable, you can't call x.Year = 5
		// Instead you have to do x = x.AddYear(-x.Year + 5)
		// These methods make that happen

		public int Month
		{
			get{ return _val.Month; }    
			set
			{        
				_val = _val.AddMonths(- _val.Month); 
				_val = _val.AddMonths(value);    
			}
		}

        
		public int Day
		{
			get{ return _val.Day; }    
			set
			{        
				_val = _val.AddDays(- _val.Day);
				_val = _val.AddDays(value);    
			}
		}

		public int Year
		{
			get{ return _val.Year; } 
			set
			{        
				_val = _val.AddYears(value - _val.Year);    
			}
		}

		public int Hour
		{
			get{ return _val.Hour; } 
			set
			{
				_val = _val.Subtract(new System.TimeSpan(_val.Hour,0,0));
				_val = _val.AddHours(value);    
			}
		}

		public int Minute
		{
			get{ return _val.Minute; } 
			set
			{        
				_val = _val.Subtract(new System.TimeSpan(0,_val.Minute,0));
				_val = _val.AddMinutes(value);    
			}
		}

		public int Second
		{
			get{ return _val.Second; } 
			set
			{
				_val = _val.Subtract(new System.TimeSpan(0,0,_val.Second));
				_val = _val.AddSeconds(value);    
			}
		}

		public int Millisecond
		{
			get{ return _val.Millisecond; } 
			set
			{
				_val = _val.AddMilliseconds(-_val.Millisecond);
				_val = _val.AddMilliseconds(value);    
			}
		}

		public override string ToString()
		{
			return _val.ToString();
		}


		public string ToString(string format)
		{
			return _val.ToString(format);
		}

		public System.DateTime ToDateTime()
		{
			return _val;
		}

	}


}
