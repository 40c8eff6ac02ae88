/*
 * Answers XML requests arriving through a COM-visible entry point by routing them, by command
 * name, to one of three processor objects and wrapping their output in a reply. Each request
 * passes a configuration check and a request check, is traced, and is then dispatched. The
 * processors are created once per extension instance and reused, so the per-request connection and
 * session cookie are copied into them just before each call. Failure paths, including thrown
 * exceptions, end in an error reply instead of propagating.
 */
namespace EVRINO.PSLinker2003.PDSExtension
{
	using System;
	using System.Runtime.InteropServices;
	using System.Xml.Schema;
	using System.Xml.XPath;
	using System.Diagnostics;

	using EVRINO.PSLinker2003.ProjectServer2003Synchronizer;


	/// <summary>
	/// AutoDual with a fixed GUID gives COM clients a stable class identity and dispatch interface;
	/// changing the GUID changes what they bind to.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	[Guid("B6D75560-2477-4187-9F85-43FEA6AECCC9")]
	public class PSLinker2003PDSExtension: PDSExtensionBase
	{
		private const string CLASSNAME = "[PSLinker2003PDSExtension] ";
		/// <summary>
		/// Created in the constructor and reused for every request on this instance; see the
		/// property assignments in the switch.
		/// </summary>
		private ProjectSynchronizeProcessor moSyncProcessor = null;
		private GetProjectProcessor moGetProjectProcessor = null;
		private GetAvaibilityProcessor moGetAvaibilityProcessor = null;

		public PSLinker2003PDSExtension()
		{
			moSyncProcessor = new ProjectSynchronizeProcessor();
			moGetProjectProcessor = new GetProjectProcessor();
			moGetAvaibilityProcessor = new GetAvaibilityProcessor();
		}

		[ComVisible(true)]
		public string XMLRequestEx(string sXML, string sPDSInfoEx, ref short nHandled)
		{
			string sError = "";
			string sResponseXML = "";
			int nResponse = -1;
			try
			{
				// check initialized config
				sError = Configuration.GetInitConfigError();
				// A non-empty message from the configuration check means setup failed, so the
				// request itself is never examined.
				if (sError.Length > 0)
				{
					nHandled = 1;
					return ReplyError(STATUS_INVALID_CONFIGURATION, 
						CLASSNAME + ".XMLRequestEx: invalid configuration file "
						, STATUS_INVALID_CONFIGURATION);
				}
				
				// IsRequestError also receives nHandled by reference, but it is set to 1 here
				// whatever that call left in it.
				if (this.IsRequestError(sXML, sPDSInfoEx, ref nHandled))
				{
					nHandled = 1;
					return ReplyError(STATUS_INVALID_REQUEST, 
						CLASSNAME + ".XMLRequestEx: invalid request "
						, STATUS_INVALID_REQUEST);
				}

				ApplicationLog.WriteTrace("==[XMLRequestEx]===============================");
				ApplicationLog.WriteTrace("request: " + sXML);
				ApplicationLog.WriteTrace("Command: " + this.Command);
				ApplicationLog.WriteTrace("UserName: " + this.UserName);
				ApplicationLog.WriteTrace("UserID: " + this.UserID);
				ApplicationLog.WriteTrace("UserGUID: " + this.UserGUID);
				ApplicationLog.WriteTrace("PDSConnect: " + this.PDSConnect);
				ApplicationLog.WriteTrace("BasePath: " + this.BasePath);
				ApplicationLog.WriteTrace("DatabaseType: " + this.DatabaseType);
				// The cookie value never reaches the trace; "***" only shows that one was present.
				ApplicationLog.WriteTrace("SOAPRequestCookie: " + ((this.SOAPRequestCookie == null || this.SOAPRequestCookie.Length == 0) ? "" : "***"));
				ApplicationLog.WriteTrace("==[XMLRequestEx]===============================");

				switch (Command)
				{
					case "ProjectSynchronize":
						// Both properties are assigned before the call because the processor is
						// shared across requests; skipping them would reuse the previous request's
						// values.
						moSyncProcessor.SessionCookie = this.SOAPRequestCookie;
						moSyncProcessor.PDSConnect = this.PDSConnect;
						nResponse = moSyncProcessor.ProcessProjectSynchronizeRequest(sXML);
						nHandled = 1;
						// The returned integer is wrapped as-is, so 42 becomes
						// <ServerProjectID>42</ServerProjectID>.
						return Reply("<ServerProjectID>" + nResponse.ToString() + "</ServerProjectID>");

					case "GetProject":
						moGetProjectProcessor.SessionCookie = this.SOAPRequestCookie;
						moGetProjectProcessor.PDSConnect = this.PDSConnect;
						sResponseXML = moGetProjectProcessor.ProcessGetProjectRequest(sXML);
						nHandled = 1;
						return Reply(sResponseXML);
					case "GetAvaibility":
						// Only the connection is passed here; this processor receives no session
						// cookie.
						moGetAvaibilityProcessor.PDSConnect = this.PDSConnect;
						sResponseXML = moGetAvaibilityProcessor.ProcessGetAvaibilityRequest(sXML);
						nHandled = 1;
						return Reply(sResponseXML);
					case "Test":
						return Reply("TEST Reply at " + DateTime.Now.ToLongTimeString() 
							       + " from EVRINO.PSLinker2003.PDSExtension.PSLinker2003PDSExtension");
				}
				// unknown request
				nHandled = 1;
				return ReplyError(STATUS_UNKNOWN_REQUEST, 
					CLASSNAME + ".XMLRequestEx: unknown request "
					, STATUS_UNKNOWN_REQUEST);
			
			}
			catch (ApplicationException ex)
			{
				// This handler sits before the general one because C# requires the more specific
				// ApplicationException first; both reply with STATUS_INVALID_REQUEST.
				ApplicationLog.WriteError(ex.Message);
				nHandled = 1;
				return ReplyError(STATUS_INVALID_REQUEST,
					CLASSNAME + ".XMLRequestEx: application exception " + ex.Message
					, STATUS_INVALID_REQUEST);
			}
			catch (Exception ex)
			{
				// The full exception detail goes only to the log; the reply carries just
				// ex.Message.
				string stErrMsg = "Request failed:\n\r" + ex.ToString()
					+ "\n\rSource: " + ex.Source 
					+ "\n\rMessage: " + ex.Message
					+ "\n\rCause: " + ex.InnerException
					+ "\n\rStackTrace:" + ex.StackTrace
					+ "\n\rTarget:" + ex.TargetSite;
				ApplicationLog.WriteError(stErrMsg);
				nHandled = 1;
				return ReplyError(STATUS_INVALID_REQUEST, 
					CLASSNAME + ".XMLRequestEx: " + ex.Message
					, STATUS_INVALID_REQUEST);
			}
		}

	}
}
