/*
 * Answers an availability request for one resource. The request XML supplies the resource id and a
 * start and end date, and the dates are converted from PDS format. The data layer then returns the
 * timephased records for that range as DataSet XML. PDSConnect must be set before
 * ProcessGetAvaibilityRequest, because the connection string is handed to the data layer inside
 * that call; if it is never set, an empty string is passed. Failures other than
 * ApplicationException are wrapped with the class prefix and a localized message.
 */
using System;
using System.Xml;
using System.Data;

using EVRINO.PSLinker2003.ProjectServer2003DataLayer;
using EVRINO.PSLinker2003.PDSConversionHelper;

namespace EVRINO.PSLinker2003.PDSExtension
{
  /// <summary>
  /// Summary for GetAvaibilityProcessor.  
  /// </summary>
  public class GetAvaibilityProcessor
  {
    #region private variables

    private const string CLASSNAME = "[GetAvaibilityProcessor] ";

    private string mstrBasePath = "";
    private string mstrRequestXML = "";
    private string mstrPDSConnect = "";

    private ProjectServer2003DTL moProjectServer2003DTL = null;
    private PDSConversion moPDSConversion = null;
    #endregion

    #region Properties
    public string PDSConnect
    {
      // A value starting with "Provider=" is converted to another connection string format by
      // PDSConversion. Any other value is kept as given.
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

    #region ctor

    public GetAvaibilityProcessor()
    {
      moProjectServer2003DTL = new ProjectServer2003DTL();
      moPDSConversion = new PDSConversion();
    }
    #endregion

    public string ProcessGetAvaibilityRequest(string strXML)
    {
      ApplicationLog.WriteTrace("==[ProcessGetAvaibilityRequest]===============================");
      ApplicationLog.WriteTrace("XML-Request: " + strXML);

      if (strXML == null)
        throw new ArgumentNullException("strXML");

      mstrRequestXML = strXML;
      int intResource = 0;
      
      try
      {
        XmlDocument objDoc = new XmlDocument();
        // Turns off resolution of external resources such as DTDs while the request is loaded.
        objDoc.XmlResolver = null;
        objDoc.LoadXml(strXML);
        // If ResEUID, StartDate or EndDate is missing, SelectSingleNode returns null and the next
        // member access throws. The outer catch then wraps that exception.
        XmlNode objNode = objDoc.SelectSingleNode("/Request/GetAvaibility/ResEUID");
        intResource = Int32.Parse(objNode.InnerText);
        XmlNode objDateNode = objDoc.SelectSingleNode("/Request/GetAvaibility/StartDate");
        DateTime dtStart = moPDSConversion.PDSDate2NetDateTime(objDateNode.InnerXml.ToString());
        objDateNode = objDoc.SelectSingleNode("/Request/GetAvaibility/EndDate");
        DateTime dtEnd = moPDSConversion.PDSDate2NetDateTime(objDateNode.InnerXml.ToString());
        //Get SQL Server Connection String
        moProjectServer2003DTL.ConnectionString = mstrPDSConnect;
        DataSet dsAvailability = moProjectServer2003DTL.GetResGraphTimephasedRecords(intResource, dtStart, dtEnd);
        return (dsAvailability.GetXml());
      }
      catch (ApplicationException appExc)
      {
        throw appExc; //pass this exception to outer handler for logging
      }
      catch (Exception exc)
      {
        // intResource is still 0 if parsing failed before it was assigned. For example, ResEUID
        // "abc" makes Int32.Parse throw, so the message is formatted with "0". The original
        // exception is kept as InnerException.
        throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ProcessGetAvaibilityRequest", (intResource.ToString())] + exc.Message, exc);
      }
    }
  }
}
