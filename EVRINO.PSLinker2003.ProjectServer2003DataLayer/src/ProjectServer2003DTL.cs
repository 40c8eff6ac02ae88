/*
 * Reads and marks Project Server 2003 data straight in the Project Server database, for what the
 * PDS does not offer: the timephased work of a resource, the unique id of a task by its id, the
 * resources of a project, and the "edited outside Project" flag. The connection string is the one
 * the PDS hands to its extensions (PDSInfo/PDSConnect), in the form server=;database=;uid=;pwd=;.
 */
using System;
using System.Data;
using Npgsql;

namespace EVRINO.PSLinker2003.ProjectServer2003DataLayer
{
	/// <summary>
	/// Data access to the Project Server 2003 database.
	/// </summary>
	public class ProjectServer2003DTL
	{
		private const string CLASSNAME = "[ProjectServer2003DTL] ";

		private string mstrConnectionString = "";

		public string ConnectionString
		{
			get { return mstrConnectionString; }
			set { mstrConnectionString = value; }
		}

		public ProjectServer2003DTL()
		{
		}

		/// <summary>
		/// The published work of the enterprise resource's assignments that falls into the period
		/// [dtStart, dtEnd], as table ResGraph of data set NewDataSet.
		/// </summary>
		public DataSet GetResGraphTimephasedRecords(int intResEUID, DateTime dtStart, DateTime dtEnd)
		{
			try
			{
				DataSet oDSet = Fill("ResGraph",
					"SELECT w.WASSN_ID AS \"WASSN_ID\", a.WPROJ_ID AS \"WPROJ_ID\", a.ASSN_UID AS \"AssignmentUniqueID\", "
					+ "w.WWORK_TYPE AS \"WWORK_TYPE\", w.WWORK_START AS \"WWORK_START\", w.WWORK_FINISH AS \"WWORK_FINISH\", "
					+ "w.WWORK_VALUE AS \"WWORK_VALUE\", w.RESERVED_DATA1 AS \"RESERVED_DATA1\" "
					+ "FROM MSP_WEB_WORK w JOIN MSP_WEB_ASSIGNMENTS a ON a.WASSN_ID = w.WASSN_ID "
					+ "JOIN MSP_WEB_RESOURCES r ON r.WRES_ID = a.WRES_ID "
					+ "WHERE r.WRES_EUID = @euid AND w.WWORK_START < @end AND w.WWORK_FINISH > @start "
					+ "ORDER BY w.WWORK_START, w.WASSN_ID",
					new NpgsqlParameter("euid", intResEUID), new NpgsqlParameter("start", dtStart), new NpgsqlParameter("end", dtEnd));
				oDSet.DataSetName = "NewDataSet";
				return oDSet;
			}
			catch (Exception exc)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GetResGraphTimephasedRecords", intResEUID] + exc.Message, exc);
			}
		}

		/// <summary>
		/// The unique id of the task with the given id in the project, -1 if there is none.
		/// </summary>
		public int GetTaskUIDByTaskID(int intProjectID, int intTaskID)
		{
			try
			{
				using (NpgsqlConnection oConn = Open())
				using (NpgsqlCommand oCmd = new NpgsqlCommand("SELECT TASK_UID FROM MSP_TASKS WHERE PROJ_ID = @proj AND TASK_ID = @task", oConn))
				{
					oCmd.Parameters.AddWithValue("proj", intProjectID);
					oCmd.Parameters.AddWithValue("task", intTaskID);
					object oUID = oCmd.ExecuteScalar();
					return (oUID == null || oUID == DBNull.Value) ? -1 : Convert.ToInt32(oUID);
				}
			}
			catch (Exception exc)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GetTaskUIDByTaskID", intProjectID, intTaskID] + exc.Message, exc);
			}
		}

		/// <summary>
		/// The resources of the project: RES_EUID, RES_ID, RES_UID, RES_NAME.
		/// </summary>
		public DataSet GetResourcesByProjectID(int intProjectID)
		{
			try
			{
				return Fill("Resources",
					"SELECT RES_EUID AS \"RES_EUID\", RES_ID AS \"RES_ID\", RES_UID AS \"RES_UID\", RES_NAME AS \"RES_NAME\" "
					+ "FROM MSP_RESOURCES WHERE PROJ_ID = @proj ORDER BY RES_ID",
					new NpgsqlParameter("proj", intProjectID));
			}
			catch (Exception exc)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GetResourcesByProjectID", intProjectID] + exc.Message, exc);
			}
		}

		/// <summary>
		/// Marks the project as edited outside Project, so that Project recalculates it on opening.
		/// </summary>
		public void SetProjectIsEdited(int intProjectID)
		{
			try
			{
				using (NpgsqlConnection oConn = Open())
				using (NpgsqlCommand oCmd = new NpgsqlCommand("UPDATE MSP_PROJECTS SET PROJ_EXT_EDITED = 1 WHERE PROJ_ID = @proj", oConn))
				{
					oCmd.Parameters.AddWithValue("proj", intProjectID);
					oCmd.ExecuteNonQuery();
				}
			}
			catch (Exception exc)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SetProjectIsEdited", intProjectID] + exc.Message, exc);
			}
		}

		private NpgsqlConnection Open()
		{
			if (mstrConnectionString == null || mstrConnectionString.Length == 0)
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_NoConnectionString"]);
			NpgsqlConnection oConn = new NpgsqlConnection(mstrConnectionString);
			oConn.Open();
			return oConn;
		}

		private DataSet Fill(string strTable, string strSQL, params NpgsqlParameter[] oParams)
		{
			using (NpgsqlConnection oConn = Open())
			using (NpgsqlCommand oCmd = new NpgsqlCommand(strSQL, oConn))
			{
				oCmd.Parameters.AddRange(oParams);
				DataSet oDSet = new DataSet();
				new NpgsqlDataAdapter(oCmd).Fill(oDSet, strTable);
				return oDSet;
			}
		}
	}
}
