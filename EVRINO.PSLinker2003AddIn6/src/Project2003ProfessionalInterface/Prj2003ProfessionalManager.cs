/*
 * Wraps one agent object that drives the desktop Project Professional client, giving callers
 * connect, disconnect, read, create and update operations on local plans. All calls share the
 * agent created in the constructor. Each public method delegates to that agent and handles
 * failures the same way. An ApplicationException passes through unchanged. Any other exception
 * becomes an ApplicationException whose text is the class tag, a localized resource message and
 * the original message, and which keeps the original as its InnerException.
 */
using System;
using System.Xml;
using MSProject = Microsoft.Office.Interop.MSProject;
using ProjDef = EVRINO.PSLinker2003.ProjectDataModel;
using ProjDataParser = EVRINO.PSLinker2003.ProjectDataParser;
using EVRINO.PSLinkerAddIn;
using EVRINO.PSLinkerAddIn.Configuration;


namespace EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface
{
	/// <summary>
	/// Manager class for the interface to a MS Project2003 Professional Client
	/// </summary>
	public class Prj2003ProfessionalManager
	{
		#region Properties and Internal Vars...


		/// <summary>
		/// Prefix placed at the start of every wrapped error message, so the text shows which class
		/// the failure came from.
		/// </summary>
		private const string CLASSNAME = "[Prj2003ProfessionalManager] ";
		/// <summary>
		/// Created once in the constructor and never replaced, so every method of this instance
		/// works through the same agent.
		/// </summary>
		private Prj2003ProfessionalAgent moPrj2003ProfAgent = null;


		#endregion
	

		#region Public methods...


		//
		// Constructor...
		//
		public Prj2003ProfessionalManager ()
		{
			try
			{
				moPrj2003ProfAgent = new Prj2003ProfessionalAgent();
			}
			catch (System.ApplicationException AppExc)
			{
				throw AppExc;
			}
			catch (Exception exc)
			{
				// Construction failures other than ApplicationException are rewrapped, so code
				// creating this manager only has to handle ApplicationException.
				throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_CreateProjProfAgent"] + exc.Message, exc);
			}
		}


		/// <summary>
		/// Connect to MS Project Professional by starting a new instance or connecting to an existing one
		/// </summary>
		public void Connect()
		{
			try
			{
				moPrj2003ProfAgent.ExecuteConnectToClient();
			}
			catch (ApplicationException AppExc)
			{
				throw AppExc;
			}
			catch (Exception exc)
			{
				throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ConnectToClient"] + exc.Message, exc);
			}
		}

	
		/// <summary>
		/// Disconnects from MS Project Professional
		/// </summary>
		public void DisConnectFromClient()
		{
			try
			{
				moPrj2003ProfAgent.ExecuteDisConnectFromClient();
			}
			catch (ApplicationException AppExc)
			{
				throw AppExc;
			}
			catch (Exception exc)
			{
				throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_DisConnectFromClient"] + exc.Message, exc);
			}
		}

	
		/// <summary>
		/// Using the MS ProjectProfessional Automation API fetches an MS Project Local Active Project
		/// as an XML string compliant to PDS WS DataModel and parsed into an ISyncProject object
		/// </summary>
		public ProjDef.Project GetProject(string strProjectFileName)
		{
			XmlDocument	oProjXmlDoc	= null;

			try
			{
				// The agent returns the plan as an XmlDocument in the server's data-service
				// format. Its whole markup (OuterXml) goes to the same PDS parser the server
				// manager uses, so local and server plans end up in the same Project model.
				oProjXmlDoc = moPrj2003ProfAgent.ExecuteGetProjectAsPDSXml(strProjectFileName);

				ProjDataParser.PDSProjectDataParser oProjectParser = new ProjDataParser.PDSProjectDataParser();
				ProjDef.Project oSyncProject = oProjectParser.Parse(oProjXmlDoc.OuterXml);

				return oSyncProject;
			}
			catch(ApplicationException AppExc)
			{
				throw AppExc;
			}
			catch(Exception exc)
			{
				// The file name is formatted into the resource message so the error shows which
				// plan failed.
				throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ExecuteGetProject", strProjectFileName] + exc.Message, exc);
			}
		}


		/// <summary>
		/// Creates a new Microsoft Project file according the settings from an whole synchronisation object
		/// </summary>
		/// <param name="oSyncProject">
		/// A whole ISyncProject object containing assignments and resourcepool etc.
		/// </param>

		public int CreateNewProjectFile(ProjDef.Project oSyncProject, bool bolOverwrite)
		{
			int	intResult = 0;
		
			try
			{
				// The integer is passed back exactly as the agent returned it; this class gives
				// its value no meaning of its own.
				intResult = moPrj2003ProfAgent.ExecuteCreateNewProjectFile(oSyncProject, bolOverwrite);

				return intResult;
			}
			catch(ApplicationException AppExc)
			{
				throw AppExc;
			}
			catch(Exception exc)
			{
				string	s1 = CLASSNAME;
				string	s2 = AssemblyResource.Manager["RES_ERR_ExecuteCreateProjectFile", oSyncProject.ProjectFileName];
				string	s3 = exc.Message;
				throw new System.ApplicationException(s1+s2+s3, exc);
			}
		}


		/// <summary>
		/// Updates an existing Microsoft Project file according a whole synchronisation object
		/// </summary>
		/// <param name="oSyncProject">
		/// A whole ISyncProject object containing assignments and resource pool etc.
		/// </param>

		public void UpdateExistingProjectFile(ProjDef.Project oSyncProject)
		{
			try
			{
				moPrj2003ProfAgent.ExecuteUpdateExistingProjectFile(oSyncProject);
			}
			catch(ApplicationException AppExc)
			{
				throw AppExc;
			}
			catch(Exception exc)
			{
				string	s1 = CLASSNAME;
				// The plan's ProjectFileName is formatted into the message so the error names the
				// file that could not be updated.
				string	s2 = AssemblyResource.Manager["RES_ERR_UpdateExistingProjectFileException", oSyncProject.ProjectFileName];
				string	s3 = exc.Message;
				throw new System.ApplicationException(s1+s2+s3, exc);
			}
		}

		#endregion
	}
}
