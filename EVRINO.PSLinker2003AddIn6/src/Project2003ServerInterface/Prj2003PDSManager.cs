/*
 * Turns high-level Project Server operations into XML request strings, sends them through one
 * Project2003PDSAgent, and returns the replies as XmlDocuments, a parsed Project model or a typed
 * DataSet. Every request goes through CallPDS, which logs on again and stores the new session
 * cookie on the agent before sending, so no session carries over between calls. By the time a
 * method extracts its part of the reply, the agent has already checked HRESULT and STATUS, and
 * only a STATUS of 0 is accepted on the path the public methods use.
 */
using System;
using System.Data;
using System.Text;
using System.Xml;
using System.IO;

namespace EVRINO.PSLinkerAddIn.Project2003ServerInterface
{
	/// <summary>
	/// Manager class for the interface to MS Project Server
	/// </summary>
	public class Prj2003PDSManager
	{
		#region Properties and Internal Vars...


		private const string CLASSNAME = "[Prj2003PDSManager] ";

		private Project2003PDSAgent				moPDSAgent		= null;
		/// <summary>
		/// Converts DateTime values into the server's date text for the availability request.
		/// </summary>
		private EVRINO.PSLinker2003.PDSConversionHelper.PDSConversion moPDSConversion = null;

		#endregion


		#region Constructor & Destructor

		public Prj2003PDSManager()
		{
			moPDSAgent		= new Project2003PDSAgent();
			moPDSConversion = new EVRINO.PSLinker2003.PDSConversionHelper.PDSConversion();
		}

		#endregion

		#region Public methods...

        /// <summary>
        /// Sends a PDSInfo request to a test URL. Returning normally means the server at that URL
        /// answered with acceptable codes; any failure is thrown.
        /// </summary>
        public void ExecuteIsProjectserverAlive(string strTestProjectserverURL)
		{
			string	strOldURL = "";
			
			try
			{
				StringBuilder oRequest = new StringBuilder();

				oRequest.Append("<Request><PDSInfo/></Request>");

				// Overrides existing Projectserver URL with new URL for test purpose
				strOldURL = moPDSAgent.PDSUrl;
				// The agent's URL is swapped only for this call, so logon and request both go to
				// the test URL. The finally block restores the saved URL whether the test succeeds
				// or fails.
				moPDSAgent.PDSUrl = strTestProjectserverURL;

				CallPDS(oRequest.ToString());

			}
			catch(ApplicationException AppExc) 
			{ 
				throw AppExc; 
			}
			catch(Exception exc)
			{
				throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ExecuteIsProjectserverAlive_FAILURE"] + exc.Message, exc);
			}
			finally
			{
				// Reset original Projectserver URL
				 moPDSAgent.PDSUrl = strOldURL;
			}
		}


		#region Execute Webservice Requests...

		/// <summary>
		/// Passes a caller-built synchronization request through unchanged and returns the raw
		/// reply text once its codes have been accepted.
		/// </summary>
		public string ExecuteProjectSyncRequest(string strXmlRequest)
		{
			string	strReply		= "";

			try
			{
				strReply   = CallPDS(strXmlRequest); 

				return strReply;

			} // try
			catch(ApplicationException AppExc)		 { throw AppExc; }
			catch(Exception exc)
			{
				throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ExecuteProjectSyncRequest"] + exc.Message, exc);
			}
		}


		public EVRINO.PSLinker2003.ProjectDataModel.Project ExecuteGetProjectRequest(int intProjectID)
		{
			string		strReply;
			XmlDocument	pOXmlDoc;
			XmlNode 	pXNode;

			try
			{
				// build request
				StringBuilder oRequest = new StringBuilder();

				oRequest.Append("<Request><GetProject>");
				// The numeric id is the request's only parameter.
				oRequest.Append("<ProjectID>" + intProjectID.ToString() + "</ProjectID>");
				oRequest.Append("</GetProject></Request>");

				// Parse string into object
				strReply    = CallPDS(oRequest.ToString()); 
				
				pOXmlDoc	= new XmlDocument();
				pOXmlDoc.LoadXml(strReply);
				// Only the inner Reply element under GetProject is kept. If it is missing, pXNode
				// is null and the resulting NullReferenceException is wrapped as a failed get for
				// this project id.
				pXNode		= pOXmlDoc.SelectSingleNode("/Reply/GetProject/Reply");
				// An XML declaration naming the configured internal encoding is put in front of
				// the extracted element before it goes to the parser.
				strReply	= "<?xml version=\"1.0\" encoding=\"" + EVRINO.PSLinkerAddIn.Configuration.AppConfiguration.InternalXmlEncoding + "\"?>" + pXNode.OuterXml;


				// Parse the XML into an internal Project Object Model
				EVRINO.PSLinker2003.ProjectDataParser.PDSProjectDataParser				oProjectParser	= new EVRINO.PSLinker2003.ProjectDataParser.PDSProjectDataParser();
				EVRINO.PSLinker2003.ProjectDataModel.Project oProject = oProjectParser.Parse(strReply);

				return oProject;
			}
			// try
			catch(ApplicationException AppExc) 
			{ 
				throw AppExc;
			}
			catch(Exception exc)
			{
				throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ExecuteGetProjectRequest", intProjectID.ToString()] + exc.Message, exc);
			}
		}


		public XmlDocument ExecuteGetResourcesStatusRequest()
		{
			string				strReply;
			XmlDocument			pOXmlDoc;

			try
			{
				// build request
				StringBuilder oRequest = new StringBuilder();

				oRequest.Append("<Request><ResourcesStatus>");
				oRequest.Append("<ReturnPhonetic>1</ReturnPhonetic>");
				oRequest.Append("<IncludeBookingType>1</IncludeBookingType>");
				oRequest.Append("</ResourcesStatus></Request>");


				// Parse string into object
				strReply    = CallPDS(oRequest.ToString()); 
				
				pOXmlDoc	= new XmlDocument();
				// The whole reply document is returned, so callers navigate from its Reply root
				// themselves.
				pOXmlDoc.LoadXml(strReply);

				return pOXmlDoc;

			} // try
			catch (ApplicationException AppExc) 
			{ 
				throw AppExc; 
			}
			catch(Exception exc)
			{
				throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ExecuteGetResourcesStatusRequest"] + exc.Message, exc);
			}
		}

		
		public XmlDocument ExecuteGetProjectsStatusRequest(EVRINO.PSLinkerAddIn.Components.ProjectPlanManager.enumProjectTypes enmProjectType)
		{
			string		strReply;
			XmlDocument oXmlDoc;

			try
			{
				// build request
				StringBuilder oRequest = new StringBuilder();

				oRequest.Append("<Request><ProjectsStatus>");
				oRequest.Append("<ReturnGUID>1</ReturnGUID>");

				// Projects map to ProjectType 0 and templates to 1; any other enum value adds no
				// ProjectType element to the request.
				switch(enmProjectType)
				{
					case EVRINO.PSLinkerAddIn.Components.ProjectPlanManager.enumProjectTypes.enmTypeProjects:
						oRequest.Append("<ProjectType>0</ProjectType>");
						break;

					case EVRINO.PSLinkerAddIn.Components.ProjectPlanManager.enumProjectTypes.enmTypeTemplates:
						oRequest.Append("<ProjectType>1</ProjectType>");
						break;
				}

				// ReturnAdmin is 0 for the list query, while the single-project status request
				// below asks for 1.
				oRequest.Append("<ReturnAdmin>0</ReturnAdmin>");
				oRequest.Append("</ProjectsStatus></Request>");


				// Parse string into object
				strReply    = CallPDS(oRequest.ToString());
				
				oXmlDoc		= new XmlDocument();
				oXmlDoc.LoadXml(strReply);

				return oXmlDoc;
			} // try
			catch (ApplicationException AppExc) 
			{ 
				throw AppExc; 
			}
			catch(Exception exc)
			{
				throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ExecuteGetProjectsStatusRequest"] + exc.Message, exc);
			}
		}


		public XmlDocument ExecuteGetProjectStatusRequest(int	intProjectID)
		{
			string				strReply;
			XmlDocument			pOXmlDoc;

			try
			{
				// build request
				StringBuilder oRequest = new StringBuilder();

				oRequest.Append("<Request><ProjectsStatus>");
				// Uses the same ProjectsStatus request as the list query, narrowed to one
				// ProjectID and without a ProjectType element.
				oRequest.Append("<ProjectID>" + intProjectID.ToString() + "</ProjectID>");
				oRequest.Append("<ReturnGUID>1</ReturnGUID>");
				oRequest.Append("<ReturnAdmin>1</ReturnAdmin>");
				oRequest.Append("</ProjectsStatus></Request>");


				// Parse string into object
				strReply    = CallPDS(oRequest.ToString());
				pOXmlDoc	= new XmlDocument();
				pOXmlDoc.LoadXml(strReply);

				return pOXmlDoc;

			} // try
			catch (ApplicationException AppExc) 
			{ 
				throw AppExc; 
			}
			catch(Exception exc)
			{
				throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ExecuteGetProjectStatusRequest", intProjectID.ToString()] + exc.Message, exc);
			}
		}


		public XmlDocument ExecuteCheckinProject(int intProjectID)
		{
			string		strReply;
			XmlDocument pOXmlDoc;

			try
			{
				// build request
				
				StringBuilder oRequest = new StringBuilder();

				// Checks in exactly one project, wrapped in a single Project element; checkout
				// below uses the same shape under ProjectsCheckout.
				oRequest.Append("<Request><ProjectsCheckin>");
				oRequest.Append("<Project>");
				oRequest.Append("<ProjectID>" + intProjectID.ToString() + "</ProjectID>");
				oRequest.Append("</Project>");
				oRequest.Append("</ProjectsCheckin></Request>");

				// Parse string into object
				strReply    = CallPDS(oRequest.ToString());

				pOXmlDoc	= new XmlDocument();
				pOXmlDoc.LoadXml(strReply);

				return pOXmlDoc;
			} // try
			catch (ApplicationException AppExc) 
			{ 
				throw AppExc; 
			}
			catch(Exception exc)
			{
				throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ExecuteCheckinProject", intProjectID.ToString()] + exc.Message, exc);
			}
		}


		public XmlDocument ExecuteCheckoutProject(int intProjectID)
		{
			string		strReply;
			XmlDocument pOXmlDoc;

			try
			{
				// build request
				StringBuilder oRequest = new StringBuilder();

				oRequest.Append("<Request><ProjectsCheckout>");
				oRequest.Append("<Project>");
				oRequest.Append("<ProjectID>" + intProjectID.ToString() + "</ProjectID>");
				oRequest.Append("</Project>");
				oRequest.Append("</ProjectsCheckout></Request>");

				// Parse string into object
				strReply    = CallPDS(oRequest.ToString());

				pOXmlDoc	= new XmlDocument();
				pOXmlDoc.LoadXml(strReply);

				return pOXmlDoc;
			} // try
			catch (ApplicationException AppExc) 
			{ 
				throw AppExc; 
			}
			catch(Exception exc)
			{
				throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ExecuteCheckoutProject", intProjectID.ToString()] + exc.Message, exc);
			}		
		}


		public DataSet ExecuteGetAvaibilityRequest(int			 intResEUID, 
		                                           DateTime		 dtStartDate,
		                                           DateTime		 dtEndDate)
		{
			string			strReply;
			XmlDocument		pOXmlDoc;
			XmlNode			pOXNode;
			DataSet			pODataSet;
			StringReader	pOStringReader;
			string			strOuterNode;

			try
			{
				// build request
				StringBuilder oRequest = new StringBuilder();

				oRequest.Append("<Request><GetAvaibility>");
				oRequest.Append("<ResEUID>" + intResEUID.ToString() + "</ResEUID>");
				// Both dates are sent in the text form produced by NetDateTime2PDSDate.
				oRequest.Append("<StartDate>" + moPDSConversion.NetDateTime2PDSDate(dtStartDate) + "</StartDate>");
				oRequest.Append("<EndDate>" + moPDSConversion.NetDateTime2PDSDate(dtEndDate) + "</EndDate>");
				oRequest.Append("</GetAvaibility></Request>");

				strReply    = CallPDS(oRequest.ToString());

				pOXmlDoc	 = new XmlDocument();
				pOXmlDoc.LoadXml(strReply);
				// Only the GetAvaibility element is read into the data set. If it is absent,
				// pOXNode is null and the failure is wrapped with the resource id.
				pOXNode		 = pOXmlDoc.SelectSingleNode("/Reply/GetAvaibility");
				strOuterNode = pOXNode.OuterXml;


				// The reply is read with XmlReadMode.IgnoreSchema into the prebuilt data set, so
				// its fixed column types are kept and any inline schema is skipped. ResGraph
				// elements fill rows of the ResGraph table, and data that matches no existing
				// table or column is dropped.
				pOStringReader   = new StringReader(strOuterNode);

				// Create a DataSet compliant weith the
				// Avaibility data

				pODataSet	= CreateAvaibilityDataSet();

				// Fill the data set with the
				// returned data

				pODataSet.ReadXml(pOStringReader, XmlReadMode.IgnoreSchema);

				return pODataSet;
			}
			catch(ApplicationException AppExc)
			{
				throw AppExc;
			}
			catch(Exception exc)
			{
				throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ExecuteGetAvaibilityRequest", intResEUID.ToString()] + exc.Message, exc);
			}
		}

		#endregion


		#endregion

		#region Private methods and functions...

		/// <summary>
		/// Logs on for every call, stores the returned cookie on the agent, then sends the request.
		/// The agent's one-argument overload accepts STATUS 0 only. Exceptions are rethrown as they
		/// are.
		/// </summary>
		private string CallPDS(string strXMLRequest)
		{
			string strReply = "";
			string strSessionID = "";

			try
			{				
				strSessionID = moPDSAgent.LogonToProjectServer();

                this.moPDSAgent.SessionCookie = strSessionID;
				strReply = this.moPDSAgent.ExecuteWebserviceRequest(strXMLRequest);
			}
			catch(Exception exc)
			{
				throw exc;
			}

			return strReply;
		}


		/// <summary>
		/// Same sequence as the one-argument CallPDS, but the given STATUS values are accepted in
		/// addition to 0.
		/// </summary>
		private string CallPDS(string strXMLRequest, int[] intValidPDSStatusCodes)
		{
			string strReply		= "";
			string	strSessionID= "";

			try
			{				
				strSessionID = this.moPDSAgent.LogonToProjectServer();

				this.moPDSAgent.SessionCookie = strSessionID;
				strReply = this.moPDSAgent.ExecuteWebserviceRequest(strXMLRequest, intValidPDSStatusCodes);
			}
			catch(Exception exc)
			{
				throw exc;
			}

			return strReply;
		}

		#endregion

		#region Helper functions...

		/// <summary>
		/// Builds an empty DataSet named NewDataSet with one ResGraph table whose eight typed
		/// columns fix the shape the availability reply is read into. Because it is public, callers
		/// can also use it to get that empty shape.
		/// </summary>
		public DataSet CreateAvaibilityDataSet()
		{
			// Create new DataSet

			DataSet		pODataSet	= new DataSet("NewDataSet");

			// Create DataTable for Avaibility Data

			DataTable	pODT		= new DataTable("ResGraph");

			// Create DataTable Avaibility columns 

			DataColumn pWASSN_ID			 = new DataColumn("WASSN_ID", typeof(double));
			DataColumn pWPROJ_ID			 = new DataColumn("WPROJ_ID", typeof(int));
			DataColumn pPSLinkAssnUID		 = new DataColumn("AssignmentUniqueID", typeof(int));
			DataColumn pWWORK_TYPE			 = new DataColumn("WWORK_TYPE", typeof(int));
			DataColumn pWWORK_START			 = new DataColumn("WWORK_START", typeof(DateTime));
			DataColumn pWWORK_FINISH		 = new DataColumn("WWORK_FINISH", typeof(DateTime));
			DataColumn pWWORK_VALUE			 = new DataColumn("WWORK_VALUE", typeof(decimal));
			DataColumn pRESERVED_DATA1		 = new DataColumn("RESERVED_DATA1", typeof(Int32));

			pODT.Columns.Add(pWASSN_ID);
			pODT.Columns.Add(pWPROJ_ID);
			pODT.Columns.Add(pPSLinkAssnUID);
			pODT.Columns.Add(pWWORK_TYPE);
			pODT.Columns.Add(pWWORK_START);
			pODT.Columns.Add(pWWORK_FINISH);
			pODT.Columns.Add(pWWORK_VALUE);
			pODT.Columns.Add(pRESERVED_DATA1);

			// Add DataTable to DataSet

			pODataSet.Tables.Add(pODT);

			return pODataSet;
		}

		#endregion
	}
}
