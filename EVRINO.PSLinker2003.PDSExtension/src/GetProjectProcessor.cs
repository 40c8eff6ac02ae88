/*
 * Returns the XML of one project named in a request. The ProjectID is read from the request XML,
 * and the factory supplies a synchronizer for Project Server 2003. That synchronizer is given the
 * session cookie and connection string, then asked for the project's XML. SessionCookie and
 * PDSConnect have to be set before ProcessGetProjectRequest, since both are copied onto the
 * synchronizer within the call. Errors other than ApplicationException come back wrapped with the
 * class prefix and a localized message.
 */
using System;
using System.Xml;
using System.Xml.Schema;

using EVRINO.PSLinker2003.ProjectSyncFactory;
using EVRINO.PSLinker2003.PDSConversionHelper;

namespace EVRINO.PSLinker2003.PDSExtension
{
  /// <summary>
  /// Summary for GetProjectProcessor.
  /// </summary>
  public class GetProjectProcessor
  {
    #region private variables

    private const string CLASSNAME = "[GetProjectProcessor] ";

    private string mstrSessionCookie = "";
    private string mstrUserName = "";
    private string mstrUserID = "";
    private string mstrUserGUID = "";

    private string mstrPDSConnect = "";
    private string mstrBasePath = "";
    private string mstrRequestXML = "";

    private ProjectSynchronizerFactory moSyncFactory = null;
    private ProjectSynchronizer moProjectSynchronizer = null;
    private PDSConversion moPDSConversion = null;
    #endregion

    #region Properties

    public string SessionCookie
    {
      set
      {
        mstrSessionCookie = value;
      }
    }

    public string UserName
    {
      set
      {
        mstrUserName = value;
      }
    }

    public string UserID
    {
      set
      {
        mstrUserID = value;
      }
    }

    public string UserGuid
    {
      set
      {
        mstrUserGUID = value;
      }
    }

    public string PDSConnect
    {
      // Connection strings beginning with "Provider=" go through
      // PDSConversion.ConvertConnectionStringFormat. All others are stored unchanged.
      set
      {
        //Proj Server Studio Connect Schema
        if (value.StartsWith("Provider="))
          mstrPDSConnect = moPDSConversion.ConvertConnectionStringFormat(value);
        else
          mstrPDSConnect = value;
      }
    }

    public string BasePath
    {
      set
      {
        mstrBasePath = value;
      }
    }
    #endregion

    #region CTor
    public GetProjectProcessor()
    {
      moPDSConversion = new PDSConversion();
    }

    #endregion

    public string ProcessGetProjectRequest(string strXML)
    {
      ApplicationLog.WriteTrace("==[ProcessGetProjectRequest]===============================");
      ApplicationLog.WriteTrace("XML-Request: " + strXML);

      if (strXML == null)
        throw new ArgumentNullException("strXML");

      mstrRequestXML = strXML;
      int intProject = 0;
      string strXMLDataResult = "";
      
      try
      {
        XmlDocument objDoc = new XmlDocument();
        objDoc.XmlResolver = null;
        objDoc.LoadXml(strXML);
        // When ProjectID is absent, SelectSingleNode returns null, so the InnerText access throws
        // and the outer catch wraps it.
        XmlNode objNode = objDoc.SelectSingleNode("/Request/GetProject/ProjectID");
        intProject = Int32.Parse(objNode.InnerText);
        // A new factory and synchronizer are created on each call and kept in the fields,
        // replacing those from the previous request.
        moSyncFactory = new PSLinkerProjectSynchronizerServerFactory();
        moProjectSynchronizer = moSyncFactory.CreateProjectSynchronizer(enumProjectServerSystems.enmProject2003Server);
        moProjectSynchronizer.SessionCookie = mstrSessionCookie;
        moProjectSynchronizer.ConnectionString = mstrPDSConnect;
        strXMLDataResult = moProjectSynchronizer.GetProjectXML(intProject);
        return (strXMLDataResult);
      }
      catch (ApplicationException appExc)
      {
        throw appExc; //pass this exception to outer handler for logging 
      }
      catch (Exception exc)
      {
        // The resource message is formatted with the project id, so ProjectID "17" gives "17". If
        // Int32.Parse failed first, intProject is still 0 and "0" is used instead.
        throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ProcessGetProjectRequest", (intProject.ToString())] + exc.Message, exc);
      }
    }
  }
}
