/*
 * Talks to the Project Server data service over HTTP. It logs on to obtain a session cookie, sends
 * XML requests through the PDS web service proxy, and checks each reply's HRESULT and STATUS
 * codes. LogonToProjectServer returns the cookie but does not store it, so the caller must assign
 * SessionCookie before calling ExecuteWebserviceRequest, which refuses to run without both a URL
 * and a cookie. The accepted STATUS values live in a field that each ExecuteWebserviceRequest
 * overload rebuilds before its call, so they apply to that one request only. Both logon and
 * requests install a process-wide certificate policy on ServicePointManager.
 */
using System;
using System.IO;
using System.Xml;
using System.Net;
using System.Web;


using EVRINO.PSLinkerAddIn;
using EVRINO.PSLinkerAddIn.Configuration;
using EVRINO.PSLinker2003.ProjectServer2003Synchronizer.Prj2003PDSService;

namespace EVRINO.PSLinkerAddIn.Project2003ServerInterface
{
    #region Project Server Agents...

    /// <summary>
    /// The Agent handles all PDS web services calls
    /// </summary>
    public class Project2003PDSAgent
    {
        private const string CLASSNAME			= "[Project2003PDSAgent] ";
        /// <summary>
        /// The HRESULT value that means success; it is also always the first accepted STATUS value.
        /// </summary>
        private const int	 PDS_RSSUCCESS		= 0;
        private	 string		 mstrPDSUrl			= "";
        private	 string		 mstrSessionCookie	= "";
        /// <summary>
        /// Accepted STATUS values for the current request; rebuilt by every
        /// ExecuteWebserviceRequest call before ExecuteRequest reads it.
        /// </summary>
        private	 int[]		 mintValidPDSStatusCodes = new int[1];

        /// <summary>
        /// The constructor sets this to true, so logon uses the integrated page unless a caller
        /// turns it off and supplies PDSUsername and PDSPassword.
        /// </summary>
        private	 bool		 mbolUseTrustedConnection = false;
        private	 string		 mstrPDSUsername ="";
        private	 string		 mstrPDSPassword ="";


        public string SessionCookie
        {
            get	{ return mstrSessionCookie;	}
            set	{ mstrSessionCookie = value; }
        }

        public string PDSUrl
        {
            get	{ return mstrPDSUrl; }
            set	{ mstrPDSUrl = value; }
        }

        public bool UseTrustedConnection
        {
            get	{ return mbolUseTrustedConnection; }
            set	{ mbolUseTrustedConnection = value; }
        }

        public string PDSUsername
        {
            get	{ return mstrPDSUsername; }
            set	{ mstrPDSUsername = value; }
        }

        public string PDSPassword
        {
            get	{ return mstrPDSPassword; }
            set	{ mstrPDSPassword = value; }
        }

        public Project2003PDSAgent()
        {
            mstrPDSUrl				 = AppConfiguration.ProjectServerUrl;
            mbolUseTrustedConnection = true;
        }

        public string ExecuteWebserviceRequest(string strXMLRequest)
        {
            // A fresh one-element int array holds 0, so this overload accepts only a STATUS of 0.
            mintValidPDSStatusCodes = new int[1];

            return ExecuteRequest(strXMLRequest);
        }


        public string ExecuteWebserviceRequest(string strXMLRequest, int[] intValidPDSStatusCodes)
        {
            // One extra slot holds PDS_RSSUCCESS at index 0 and the given codes are copied after
            // it. For example, { 21 } becomes { 0, 21 } and an empty array leaves { 0 }. A null
            // array throws at Length.
            mintValidPDSStatusCodes = new int [intValidPDSStatusCodes.Length + 1];
            mintValidPDSStatusCodes[0] = PDS_RSSUCCESS;

            int	intIndex = 0;

            for (int i = 0; i <= intValidPDSStatusCodes.GetUpperBound(0); i++)
            {
                mintValidPDSStatusCodes[++intIndex] = intValidPDSStatusCodes[i];
            }


            return ExecuteRequest(strXMLRequest);
        }


        public string LogonToProjectServer()
        {
            XmlNode	oRootNode		= null;
            XmlDocument oXmlDoc			= null;
            string	strSessionCookie ="";

            // The logon page name is appended directly to mstrPDSUrl, so the base URL has to end
            // with a slash for the page to land beneath it.
            if (mstrPDSUrl.Length == 0)
            {
                throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_PDSUrlNeeded"]);
            }

            string strLogonRequestUrl = "";

            if (mbolUseTrustedConnection)
            {
                strLogonRequestUrl = mstrPDSUrl + "LgnIntAu.asp";
            }
            else
            {
                // User name and password are escaped with Uri.EscapeDataString, so characters such
                // as & or = in them cannot split the query string.
                strLogonRequestUrl = mstrPDSUrl + "LgnPsAu.asp?un=" + Uri.EscapeDataString(mstrPDSUsername) + "&pwd=" + Uri.EscapeDataString(mstrPDSPassword);
            }

            HttpWebRequest  request = (HttpWebRequest)WebRequest.Create(strLogonRequestUrl);
            CookieContainer cookies = new CookieContainer();
            
            request.CookieContainer = cookies;
            request.Credentials		= CredentialCache.DefaultCredentials;
            // Accepts a server certificate only when it validated without a reported problem. The
            // setting is static, so it affects every later request in the process.
            ServicePointManager.CertificatePolicy = new MyCertificateValidation();
			
            try
            {
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                try
                {
                    oXmlDoc = new XmlDocument();
                    oXmlDoc.Load(response.GetResponseStream());
                }
                finally
                {
                    response.Close();
                }
                oRootNode = oXmlDoc.DocumentElement;
        
                // The cookie is read from the root's last child when that element is named Cookie;
                // otherwise it is read from the root's first child, whatever that element is.
                if (oRootNode.LastChild.Name == "Cookie")
                {
                    strSessionCookie = oRootNode.LastChild.InnerText;
                }
                else
                {
                    strSessionCookie = oRootNode.FirstChild.InnerText;
                }

                // A value shorter than 10 characters counts as a failed logon, and the short value
                // is placed in the error message.
                if (strSessionCookie.Length < 10)
                {
                    throw new System.ApplicationException(AssemblyResource.Manager["RES_ERR_Logon", strSessionCookie]);
                }

            }
            catch (ApplicationException AppExc)
            {
                throw AppExc;
            }
            catch(Exception exc)
            {
                // Other failures, such as network errors or a reply that is not XML, are wrapped
                // together with whatever cookie text was read so far.
                throw new System.ApplicationException(AssemblyResource.Manager["RES_ERR_Logon", strSessionCookie] + exc.Message, exc);
            }

            return strSessionCookie;
        }


        private string ExecuteRequest(string strXMLRequest)
        {
            string			strReply			= "";
            XmlDocument		oReplyDocument		= null;

            try
            {
                if (mstrPDSUrl.Length == 0)
                {
                    throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_PDSUrlNeeded"]);
                }

                if (mstrSessionCookie.Length == 0)
                {
                    throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_PDSNoSessionCookie"]);
                }
			
				// A new proxy is built for every request. It has a 600000 ms (10-minute) timeout,
				// points at PDS.wsdl under the base URL and sends the current Windows credentials.
				PDS	objService	= new PDS();
                objService.Timeout = 600000;
                objService.Url = mstrPDSUrl + @"PDS.wsdl";
                objService.Credentials = System.Net.CredentialCache.DefaultCredentials;
                System.Net.ServicePointManager.CertificatePolicy = new MyCertificateValidation();

				XmlDocument oXmlRequest = new XmlDocument();
				// Loading the request first means malformed XML fails here, before anything is
				// sent; the document's InnerXml is what goes to the server.
				oXmlRequest.LoadXml(strXMLRequest);

				strReply = objService.SoapXMLRequest(mstrSessionCookie, oXmlRequest.InnerXml);
				objService = null;
                

				try
				{
					oReplyDocument = new XmlDocument();
					// A reply that is not well-formed XML is reported together with its raw text.
					oReplyDocument.LoadXml(strReply);

				}
				catch (Exception)
				{
					throw new System.ApplicationException(AssemblyResource.Manager["RES_ERR_PDSCallFailedInvalidResponse"] + strReply);
				}


                XmlNode oResultCode   = oReplyDocument.SelectSingleNode("Reply/HRESULT");
                XmlNode oStatusCode   = oReplyDocument.SelectSingleNode("Reply/STATUS");
                XmlNode oErrorMessage = null;

                // Where the error element sits depends on the request type, which is found by
                // searching the raw reply text. ProjectSynchronize is tested first, then
                // GetProject; for any other reply no error text is collected.
                if (strReply.IndexOf("ProjectSynchronize") >= 0)
                {
                    oErrorMessage = oReplyDocument.SelectSingleNode("Reply/ProjectSynchronize/Error");
                }
                else if (strReply.IndexOf("GetProject") >= 0)
                {
                    oErrorMessage = oReplyDocument.SelectSingleNode("Reply/GetProject/Error");
                }


                // Both codes must be present; a reply lacking either one is rejected along with
                // its raw text.
                if ((oResultCode != null) && (oStatusCode != null))
                {
                    //evaluate codes (strReply = "<HRESULT>" 0 | E_INVALIDARG</HRESULT>" & "<STATUS>-1 | 21</STATUS>")
					
                    int   intResultCode = Int32.Parse(oResultCode.InnerText);
                    // Int32.Parse throws FormatException for a non-numeric code such as
                    // E_INVALIDARG. The outer catch then reports a failed call with the reply
                    // text.
                    int   intStatusCode = Int32.Parse(oStatusCode.InnerText);
                    // Becomes true when STATUS matches one of the accepted values; the reply can
                    // only pass when this is true.
                    bool  bolLogonError = false;

                    // check if legal status codes returned...

                    for (int i = 0; i <= mintValidPDSStatusCodes.GetUpperBound(0); i++)
                    {
                        if (mintValidPDSStatusCodes[i] == intStatusCode)
                        {
                            bolLogonError = true;
                            break;
                        }
                    }

                    // Success needs HRESULT equal to 0 and an accepted STATUS. For example, with
                    // accepted values { 0, 21 }, HRESULT 0 with STATUS 21 returns the reply, while
                    // STATUS -1 throws with the result code, status code and any error text.
                    if ((intResultCode != PDS_RSSUCCESS) || (! bolLogonError))
                    {
                        string	strErrorMessage = "";

                        if (oErrorMessage != null)
                        {
                            strErrorMessage = oErrorMessage.InnerText;
                        }

                        throw new System.ApplicationException(AssemblyResource.Manager["RES_ERR_PDSCallInvalidStatus", intResultCode, intStatusCode, strErrorMessage]);
                    }

                }

                else
                {
                    throw new System.ApplicationException(AssemblyResource.Manager["RES_ERR_PDSCallNoStatusCodes"] + strReply);
                }


                return strReply;

            }
            catch (ApplicationException AppExcept)
            {
                throw AppExcept;
            }
            catch (Exception exc)
            {
                // Unexpected failures are wrapped with the raw reply, or an empty string if no
                // reply arrived; the caught exception itself is not attached.
                throw new System.ApplicationException(AssemblyResource.Manager["RES_ERR_PDSCallFailed"] + "\n" + exc.Message + "\n" + strReply);
            }

        }


        /// <summary>
        /// Builds a credential cache holding one NetworkCredential, registered for the given URL
        /// and authentication scheme name.
        /// </summary>
        private CredentialCache GetCredentials(string	strServiceURL, 
                                               string	strNetCredUsername, 
                                               string	strNetCredPassword, 
                                               string	strNetCredDomain, 
                                               string	strNetCredAuthType)
        {
            CredentialCache		ocredCache		= new CredentialCache();
            NetworkCredential	ocredNetwork	= new NetworkCredential();

            ocredNetwork = new NetworkCredential(strNetCredUsername, strNetCredPassword, strNetCredDomain);
            ocredCache.Add(new Uri(strServiceURL), strNetCredAuthType, ocredNetwork);

            return ocredCache;
        }

        public class MyCertificateValidation : System.Net.ICertificatePolicy
        {
            public bool CheckValidationResult(System.Net.ServicePoint sp,
                System.Security.Cryptography.X509Certificates.X509Certificate cert, 
                System.Net.WebRequest request, int problem)
            {
                // problem is 0 only when the certificate validated without errors, so any reported
                // problem rejects the connection.
                return problem == 0;
            }
        }

    }

    #endregion
}
