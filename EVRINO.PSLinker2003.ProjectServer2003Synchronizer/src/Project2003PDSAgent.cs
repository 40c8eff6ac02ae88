/*
 * Logs on to the project server's data service and sends XML requests to it, rejecting any reply
 * that is not well-formed or does not report success. A caller first calls LogonToProjectServer,
 * stores the returned cookie through SessionCookie, then calls either ExecuteWebserviceRequest
 * overload. Both overloads fill the shared array of accepted status codes and hand off to
 * ExecuteRequest, which reads that array and the cookie. The URL read once in the constructor
 * serves both the logon page and the service description.
 */
using System;
using System.Xml;
using System.Net;
using System.Security.Cryptography.X509Certificates;

using EVRINO.PSLinker2003.ProjectServer2003Synchronizer.Prj2003PDSService;

namespace EVRINO.PSLinker2003.ProjectServer2003Synchronizer
{
	/// <summary>
	///		Summary description for Project2003PDSAgent.
	/// </summary>
	public class Project2003PDSAgent
	{
		private string mstrPDSUrl = "";				//	State var: URL of the PDS website
		/// <summary>
		/// Empty until a caller assigns SessionCookie; LogonToProjectServer returns a cookie but
		/// does not store it here, and ExecuteRequest refuses to run while this is empty.
		/// </summary>
		private string mstrSessionCookie = "";		//	State var: Session cookie
		/// <summary>
		/// Written by each ExecuteWebserviceRequest overload just before ExecuteRequest reads it,
		/// so the accepted codes always belong to the latest call.
		/// </summary>
		private int[] mintValidPDSStatusCodes = new int[1];				//  State var: array of valid PDS status codes
		private const int PDS_RSSUCCESS = 0;		//	PDS success hresult value
		private const string CLASSNAME = "[Project2003PDSAgent] ";

		/// <summary>
		///		The Session cookie which is used to make authenticated calls to Microsoft
		///     Project Server.
		/// </summary>
		public string SessionCookie
		{
			get
			{
				return this.mstrSessionCookie;
			}
			set
			{
				this.mstrSessionCookie = value;
			}
		}

		/// <summary>
		///		Construtor
		/// </summary>
		public Project2003PDSAgent()
		{
			string strError = EVRINO.PSLinker2003.PDSExtension.Configuration.GetInitConfigError();

			if (strError.Length > 0)
			{
				throw new ApplicationException(CLASSNAME +
                    AssemblyResource.Manager["RES_ERR_LoadingConfig"] + strError);
			}
			this.mstrPDSUrl = EVRINO.PSLinker2003.PDSExtension.Configuration.GetConfigProjectServerPDSUrl();
			// A configured value without a trailing slash gets one, so appending the logon page or
			// PDS.wsdl never runs two path segments together.
			if (!this.mstrPDSUrl.EndsWith("/"))
			{
				this.mstrPDSUrl += "/";
			}
		}

        /// <summary>
        ///		Executes a request against the MSProject2003 PDS webservice
        /// </summary>
        /// <param name="strXMLRequest">
        ///     An XML request conforming to the MS Project Desktop XML Schema
        /// </param>
        /// <returns>
        ///     An XML response
        /// </returns>
        public string ExecuteWebserviceRequest(string strXMLRequest)
        {
            string strResponse;

            try
            {
                // A new one-element array holds the default 0, so only status 0 is accepted.
                this.mintValidPDSStatusCodes = new int[1];
                strResponse = this.ExecuteRequest(strXMLRequest);
            }
            catch (Exception e)
            {
                throw e;
            }
            return strResponse;
        }

		/// <summary>
		///		Executes a request against the MSProject2003 PDS webservice
		///     using a array of valid Microsoft Project PDS status
		///     codes
		/// </summary>
		/// <param name="strXMLRequest">
		///     An XML request conforming to the MS Project Desktop XML Schema
		/// </param>
		/// <returns>
		///     An XML response
		/// </returns>
		public string ExecuteWebserviceRequest(string strXMLRequest, int[] intValidPDSStatusCodes)
		{
			int i;				// Loop var

			try
			{
				// Slot 0 always holds the success value and the caller's codes follow, so passing
				// {5, 7} yields {0, 5, 7}. An empty array leaves only 0, and a null array throws
				// before any request is sent.
				this.mintValidPDSStatusCodes	= new int[intValidPDSStatusCodes.Length + 1];
				this.mintValidPDSStatusCodes[0] = PDS_RSSUCCESS;

				//Append the intValidPDSStatusCodes to mintValidPDSStatusCodes array;
				int j = 0;
				for(i = 0; i <= intValidPDSStatusCodes.GetUpperBound(0); i++)
				{
					mintValidPDSStatusCodes[++j] = intValidPDSStatusCodes[i];
				}
				
				return this.ExecuteRequest(strXMLRequest);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		///		Logon to the Microsoft Project Server 2003 PDS website
		/// </summary>
		/// <returns>
		///		A Session cookie
		/// </returns>
		public string LogonToProjectServer()
		{
			XmlNode oNode = null;			// Running node collection
			XmlDocument oXmlDoc = null;		// XmlDocument instance

			string strCookie = "";			// Session cookie return var

			if (this.mstrPDSUrl.Length == 0)
				throw new ApplicationException(CLASSNAME +
                    AssemblyResource.Manager["RES_ERR_PDSUrlNeeded"]);

			string strLogonURL = this.mstrPDSUrl + "LgnPsAu.asp?un=" + 
                Uri.EscapeDataString(EVRINO.PSLinker2003.PDSExtension.Configuration.GetPDSUsername())  + "&pwd=" +
				Uri.EscapeDataString(EVRINO.PSLinker2003.PDSExtension.Configuration.GetPDSPassword());

			HttpWebRequest objLogonRequest;
			objLogonRequest = (HttpWebRequest)WebRequest.Create(strLogonURL); 
			CookieContainer container = new CookieContainer();
			objLogonRequest.CookieContainer = container;

			// With network credentials enabled, the request authenticates as the configured
			// account for the logon page; otherwise it runs under the process's own Windows
			// identity.
			if (EVRINO.PSLinker2003.PDSExtension.Configuration.GetConfigNetCredEnabled() == true)
			{
				objLogonRequest.Credentials = GetCredentials(this.mstrPDSUrl + "LgnPsAu.asp",
                    EVRINO.PSLinker2003.PDSExtension.Configuration.GetConfigNetCredUsername(),
					EVRINO.PSLinker2003.PDSExtension.Configuration.GetConfigNetCredPassword(),
					EVRINO.PSLinker2003.PDSExtension.Configuration.GetConfigNetCredDomain(),
					EVRINO.PSLinker2003.PDSExtension.Configuration.GetConfigNetCredAuthType());
			}
			else
			{
				objLogonRequest.Credentials = CredentialCache.DefaultCredentials;
			}

			// Validate the server certificate
			ServicePointManager.CertificatePolicy = new MyCertificateValidation();
		
			try
			{
				// Any failure here, including a non-success HTTP status that GetResponse raises as
				// WebException or a body that is not XML, lands in the general catch below.
				HttpWebResponse objWebResponse = (HttpWebResponse) objLogonRequest.GetResponse();

				oXmlDoc = new XmlDocument();
				try
				{
					oXmlDoc.Load(objWebResponse.GetResponseStream());
				}
				finally
				{
					objWebResponse.Close();
				}
				oNode = oXmlDoc.DocumentElement;

				// The cookie is read from the root's last child when that element is named Cookie,
				// and otherwise from its first child, whatever that holds.
				if (oNode.LastChild.Name == "Cookie")
				{
					strCookie = oNode.LastChild.InnerText;
				}
				else
				{
					strCookie = oNode.FirstChild.InnerText;
				}

				// if the response to the cookie request is less than 10 characters its not a valid cookie!!!!  It might be an error message 
				if (strCookie.Length < 10)
					strCookie = "";

			}

			catch (ApplicationException oEVRINOException)
			{
				throw oEVRINOException;
			}
			catch (System.Exception oException)
			{
				throw new ApplicationException(CLASSNAME +
                    AssemblyResource.Manager["RES_ERR_Logon"] + 
					oException.Message, oException);
			}

			// An empty string here means the reply held no usable cookie; assigning it to
			// SessionCookie makes later requests fail at the cookie check.
			return strCookie;
		}

		/// <summary>
		///		Method performs an actual request against the MPP PDS web server.
		/// </summary>
		/// <param name="strXMLRequest">
		///		A XML string formatted as per PDS XML schema
		/// </param>
		/// <returns>
		///		A XML string formatted as per PDS XML schema
		/// </returns>
		private string ExecuteRequest(string strXMLRequest)
		{
			string strResponse = "";		// Response var
			XmlDocument objXmlDoc = null;	// XmlDocument instance

			try
			{
				if (this.mstrPDSUrl.Length == 0)
					throw new ApplicationException(CLASSNAME +
                        AssemblyResource.Manager["RES_ERR_PDSUrlNeeded"]);

				// Both checks run before the proxy is built, so a call made before a cookie is
				// stored fails with a specific message and sends nothing over the network.
				if (this.mstrSessionCookie.Length == 0)
					throw new ApplicationException(CLASSNAME +				               
				        AssemblyResource.Manager["RES_ERR_PDSNoSessionCookie"]);

				Prj2003PDSService.PDS oPDS = new Prj2003PDSService.PDS();
				oPDS.Timeout = 600000; // 10 minutes
				oPDS.Url = this.mstrPDSUrl + "PDS.wsdl";
                if (EVRINO.PSLinker2003.PDSExtension.Configuration.GetConfigNetCredEnabled() == true)
				{
                    oPDS.Credentials = GetCredentials(oPDS.Url, 
                        EVRINO.PSLinker2003.PDSExtension.Configuration.GetConfigNetCredUsername(),
						EVRINO.PSLinker2003.PDSExtension.Configuration.GetConfigNetCredPassword(),
						EVRINO.PSLinker2003.PDSExtension.Configuration.GetConfigNetCredDomain(),
						EVRINO.PSLinker2003.PDSExtension.Configuration.GetConfigNetCredAuthType());
				}
				else
				{
					oPDS.Credentials = CredentialCache.DefaultCredentials;
				}

				// Validate the server certificate
				ServicePointManager.CertificatePolicy = new MyCertificateValidation();
		
				// The cookie travels as the first SOAP argument rather than as an HTTP cookie; a
				// SOAP fault or timeout raised here falls to the general catch.
				strResponse = oPDS.SoapXMLRequest(this.mstrSessionCookie, strXMLRequest);
				oPDS = null;

				try
				{
					// Check for well-formed XML in response
					objXmlDoc = new XmlDocument();
					// Parsing first means a non-XML reply is reported with its raw text instead of
					// failing later inside the XPath queries.
					objXmlDoc.LoadXml(strResponse);
				}

				catch (System.Exception) 
				{
					throw new ApplicationException(CLASSNAME +
                        AssemblyResource.Manager["RES_ERR_PDSCallFailedInvalidResponse"] +
						strResponse);
				}

				// Paths are relative to the document, so the root element must be named Reply, and
				// a missing node rejects the call. A non-numeric value makes Int32.Parse throw,
				// which the general catch reports as a failed call.
				XmlNode objResultHResult = objXmlDoc.SelectSingleNode("Reply/HRESULT");
				XmlNode objResultStatus = objXmlDoc.SelectSingleNode("Reply/STATUS");
				
				if (objResultHResult != null && objResultStatus != null)
				{
					int intHResult =  Int32.Parse(objResultHResult.InnerText);
					int intStatus =  Int32.Parse(objResultStatus.InnerText);

					// Check if the HRESULT is different to PDS_RSSUCCESS,
					// and the status code is different to the allowed acceptable one
					bool blnValidPDSStatusCode = false;
					// Linear search: on a match, x jumps to the upper bound, so the increment ends
					// the loop. With codes {0, 5, 7} and status 7, the match comes at x = 2.
					for(int x = 0; x <= this.mintValidPDSStatusCodes.GetUpperBound(0); x++)
					{
						if(this.mintValidPDSStatusCodes[x] == intStatus)
						{
							blnValidPDSStatusCode = true;
							x = this.mintValidPDSStatusCodes.GetUpperBound(0);
						}
					}
					// A reply is accepted only when HRESULT is 0 and STATUS appears in the array,
					// so HRESULT 0 with STATUS 9 and codes {0, 5} throws.
					if ((intHResult != PDS_RSSUCCESS) || (blnValidPDSStatusCode == false))
					{
						throw new ApplicationException(CLASSNAME +
                            AssemblyResource.Manager["RES_ERR_PDSCallInvalidStatus",
                            intHResult, intStatus, strResponse]);
					}	
				}
				else
				{
					throw new ApplicationException(CLASSNAME +
                        AssemblyResource.Manager["RES_ERR_PDSCallNoStatusCodes"] + strResponse);
				}
			}
			catch (ApplicationException oEVRINOException)
			{
				throw oEVRINOException;
			}
			catch (System.Exception oException)
			{
                throw new ApplicationException(CLASSNAME +
                    AssemblyResource.Manager["RES_ERR_PDSCallFailed"] + "\n" +
                    oException.Message + "\n" + strResponse);
            }

			return strResponse;
		}

		/// <summary>
		/// Builds a cache that holds one credential, made from the given user name, password and
		/// domain, bound to the given URI and authentication scheme name.
		/// </summary>
		private CredentialCache GetCredentials(string strServiceURL, 
			string strNetCredUsername, string strNetCredPassword, 
			string strNetCredDomain, string strNetCredAuthType)
		{

			CredentialCache creds = new CredentialCache();
			NetworkCredential nwCreds = new NetworkCredential();
			
			nwCreds = new NetworkCredential(strNetCredUsername,
				strNetCredPassword,strNetCredDomain);
			
			creds.Add(new Uri(strServiceURL), strNetCredAuthType, nwCreds);
			
			return creds;
			
		}

		/// <summary>
		/// Accepts a server certificate only when the platform reports problem code 0; installing
		/// it through ServicePointManager.CertificatePolicy affects every request in the process,
		/// not just this agent's.
		/// </summary>
		public class MyCertificateValidation : ICertificatePolicy 
		{
			public enum CertificateProblem : long
			{
				CertEXPIRED = 0x800B0101,
				CertVALIDITYPERIODNESTING = 0x800B0102,
				CertROLE = 0x800B0103,
				CertPATHLENCONST = 0x800B0104,
				CertCRITICAL = 0x800B0105,
				CertPURPOSE = 0x800B0106,
				CertISSUERCHAINING = 0x800B0107,
				CertMALFORMED = 0x800B0108,
				CertUNTRUSTEDROOT = 0x800B0109,
				CertCHAINING = 0x800B010A,
				CertREVOKED = 0x800B010C,
				CertUNTRUSTEDTESTROOT = 0x800B010D,
				CertREVOCATION_FAILURE = 0x800B010E,
				CertCN_NO_MATCH = 0x800B010F,
				CertWRONG_USAGE = 0x800B0110,
				CertUNTRUSTEDCA = 0x800B0112
			}
		
			public bool CheckValidationResult(ServicePoint sp, 
				X509Certificate cert, WebRequest request, int problem)
			{
				return problem == 0;
			}

			/// <summary>
			/// Turns a problem code into its enum member name, or into a fixed text when the code
			/// matches no member.
			/// </summary>
			private string GetProblemMessage(CertificateProblem Problem)
			{
				string strProblemMessage = "";
				CertificateProblem prob = 0;
				string strProblemName = Enum.GetName(prob.GetType(), Problem);
				if (strProblemName != null)
					strProblemMessage += strProblemName;
				else
					strProblemMessage = "Unknown Certificate Problem";
				return strProblemMessage;
			}
		}
	}
}
