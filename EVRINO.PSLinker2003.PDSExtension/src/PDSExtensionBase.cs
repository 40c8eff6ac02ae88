using System;
using System.IO;
using System.Text;
using System.Xml;

namespace EVRINO.PSLinker2003.PDSExtension
{
	/// <summary>
	/// Summary description for PDSExtensionBase.
	/// </summary>
	public  class PDSExtensionBase
	{
		public PDSExtensionBase()
		{
		
		}

        public const Int32 REQUEST_NOT_HANDLED   = 0;
        public const Int32 REQUEST_HANDLED       = 1;

        public const Int32 STATUS_OK             = 0;
        public const Int32 STATUS_UNKNOWN_REQUEST= 10001;
        public const Int32 STATUS_INVALID_REQUEST= 10002;
        public const Int32 STATUS_INVALID_CONFIGURATION = 10003;


        private String      command;
        private String      sUserName;
        private Int64       lUserID;
        private String      sUserGUID;
        private String      sPDSConnect;
        private String      sBasePath;
        private Int64       lDatabaseType;
        private String      sSOAPRequestCookie;

        private XmlDocument requestDoc;

        public String Command
        {
            set
            {

            }
            get
            {
                return (command);
            }
        }

        public String UserName
        {
            set
            {

            }
            get
            {
                return (sUserName);
            }
        }

        public Int64 UserID
        {
            set
            {

            }
            get
            {
                return (lUserID);
            }
        }

        public String UserGUID
        {
            set
            {

            }
            get
            {
                return (sUserGUID);
            }
        }

        public String PDSConnect
        {
            set
            {
            }
            get
            {
                return (sPDSConnect);
            }
        }

        public String BasePath
        {
            set
            {

            }
            get
            {
                return (sBasePath);
            }
        }

        public Int64 DatabaseType
        {
            set
            {

            }
            get
            {
                return (lDatabaseType);
            }
        }

        public String SOAPRequestCookie
        {
            set
            {

            }
            get
            {
                return (sSOAPRequestCookie);
            }
        }




		///
		/// Error message to be returned to client.
		///
		private String  errorMessage;
        ///
        /// Error number to be returned to client.
        ///
        private Int32   errorNumber;
        ///
        /// Return status.
        ///
        private Int32   status;
        ///
        /// Current request root ( first property node in XML request ).
        ///
        private XmlNode propertyRootNode;

        ///
        /// This property sets/gets error message to be returned to client.
        ///
        public String ErrorMessage
        {
            set
            {
	            errorMessage = value;
            }
            get
            {
	            return( errorMessage );
            }
        }

        ///
        /// This property sets/gets error number to be returned to client.
        ///
        public Int32 ErrorNumber
        {
            set
            {
	            errorNumber = value;
            }
            get
            {
	            return( errorNumber );
            }
        }

        public Int32 Status
        {
            set
            {
	            status = value;
            }
            get
            {
	            return( status );
            }
        }

        public Boolean IsRequestProperty( String Name )
        {
            if ( propertyRootNode.SelectSingleNode( Name ) == null )
            {
	        return( false );
            }
            return( true );
        }

        public Boolean IsRequestProperty( String Name, Int32 Index )
        {
	        if ( Index < 1 )
            {
	            return( false );
            }
	        if ( Index > RequestPropertyCount( Name ) )
                {
	        	return( false );
                }
	        return( true );
        }

    ///
    /// This function returns a request property named after parameter Name
    /// under current property root node (i.e. property with the specified
    /// name which is child of a root node).
    ///
    public String RequestProperty( String Name )
    {
	    XmlNode Node = propertyRootNode.SelectSingleNode(Name);
	    if ( Node == null )
	    {
	        return( "" );
	    }
	    return( Node.InnerXml );
    }

    ///
    /// This function returns a property named after parameter Name
    /// under current property root node and pointed by specified index
    /// ( for properties with mupltiple occurrences ). Index range is 1 ... n
    ///
    public String RequestProperty( String Name, Int32 Index )
    {
	    if ( Index < 1 )
        {
	        return( "" );
        }
	    Int32 Count = 1;
	    XmlNodeList NodeList = propertyRootNode.SelectNodes(Name);
	    foreach ( XmlNode Node in NodeList )
        {
	        if ( Count == Index )
	        {
	  	    return( Node.InnerXml );
	        }
	        Count += 1;
	    }
	    return( "" );
    }

    ///
    /// This function returns a property count under current property root node
    ///
    public Int32 RequestPropertyCount( String Name )
    {
	    return( propertyRootNode.SelectNodes(Name).Count );
    }

    ///
    /// This function returns a property attribute named after parameter Name
    /// under current property root node and pointed by specified index
    /// ( for properties with mupltiple occurrences ). Index range is 1 ... n
    ///
    public String RequestProperty( String Name, Int32 Index, String Attribute )
    {
	    if ( Index < 1 )
	    {
	       return( "" );
	    }
	    Int32 Count = 1;
	    XmlNodeList NodeList = propertyRootNode.SelectNodes(Name);
	    foreach ( XmlNode node in NodeList )
        {
	        if ( Count == Index )
	        {
	  	    return( node.Attributes[Attribute] == null ? "" : ( (XmlNode) node.Attributes[Attribute]).Value );
	        }
	        Count += 1;
	    }
	    return( "" );
    }
 

    /// <summary>
    /// This function returns true is there is an error in XML request.
    /// </summary>
    /// <param name="Xml">string parameter.</param>
    /// <param name="Handled">Int16 parameter.</param>
    /// <returns></returns>
    public Boolean IsRequestError(String Xml, String XmlPDSInfoEx, ref Int16 Handled)
    {
        String ReqName;

        Handled = 0;
        if (Xml.Length == 0)
        {
            errorMessage = AssemblyResource.Manager["RES_ERR_EmptyRequestString"];   
            return true;
        }
            
        requestDoc = new XmlDocument();
        requestDoc.PreserveWhitespace = false;
        requestDoc.XmlResolver = null;

        try
        {
            requestDoc.LoadXml(Xml);
        }
        catch (XmlException e)
        {
            errorMessage = AssemblyResource.Manager["RES_ERR_XMLParseError"] + e.Message;   
            return( true );
        }

        XmlNode RootNode = requestDoc.DocumentElement;
        if (RootNode == null)
        {
            errorMessage = AssemblyResource.Manager["RES_ERR_RootNodeNotFound"];   
            return( true );
        }

        if (RootNode.NodeType != XmlNodeType.Element)
        {
            errorMessage = AssemblyResource.Manager["RES_ERR_InvalidXMLFormat"];
            return true;
        }
            
        if (RootNode.Name != "Request")
        {
            errorMessage = AssemblyResource.Manager["RES_ERR_RequestNotSpecified"];
            return true;
        }
            
        XmlNode ExtenderNode = RootNode.FirstChild;
        if (ExtenderNode == null)
        {            
            errorMessage = AssemblyResource.Manager["RES_ERR_ExtenderMethodNotSpecified"];
            return true;
        }
            
        command = ExtenderNode.Name;;
        if (command.Length == 0)
        {
            errorMessage = AssemblyResource.Manager["RES_ERR_CommandIsEmpty"];
            return true;
        }
            
        propertyRootNode = ExtenderNode;
        Handled = REQUEST_HANDLED;


        //------------------------------------
        // align PDSconnect from PDSInfo
        //------------------------------------
        XmlDocument xmlPDSInfo = new XmlDocument();
        xmlPDSInfo.PreserveWhitespace = true;
        xmlPDSInfo.XmlResolver = null;
        xmlPDSInfo.LoadXml(XmlPDSInfoEx);
        //this should be the PDSInfo tag
        XmlElement docRoot = xmlPDSInfo.DocumentElement;

        foreach (XmlNode nodeChild in docRoot.ChildNodes)
        {
            ReqName = nodeChild.Name.ToString();
            String strValue = nodeChild.InnerText.ToString();

            switch (ReqName)
            {
                case "UserName":
                    sUserName = strValue;
                    break;
                case "UserGUID":
                    sUserGUID = strValue;
                    break;
                case "UserID":
                    lUserID = System.Convert.ToInt64(strValue, 10);
                    break;
                case "PDSConnect":
                    sPDSConnect = strValue;
                    break;
                case "BasePath":
                    sBasePath = strValue;
                    break;
                case "DBType":
                    lDatabaseType = System.Convert.ToInt64(strValue, 10);
                    break;
                case "SOAPRequestCookie":
                    sSOAPRequestCookie = strValue;
                    break;
            }
        }
        return false;
    }

    

    ///
    /// This function writes an error reply and returns it.
    ///
    public String ReplyError( Int32 intStatus, String Message )
    {
        ReplyStart(intStatus);
        ReplyProperty( "Error", Message );
        return ReplyEnd();
    } 
    
    public String ReplyError(Int32 intStatus, String strMessage, Int32 intNumber)
    {
        ReplyStart(intStatus);

        ReplyProperty("Error", strMessage + " (" + intNumber.ToString() + ")");
        return ReplyEnd();
    }

    ///
    /// This function starts building a reply in string format with Reply root.
    ///
    public void ReplyStart(Int32 Status)
    {
        moBuilder = new StringBuilder();
        moWriter = new StringWriter(moBuilder);
        moXMLWriter = new XmlTextWriter(moWriter);
    
        moXMLWriter.WriteStartElement("Reply");
        moXMLWriter.WriteElementString("HRESULT", "0");
        moXMLWriter.WriteElementString("STATUS", Status.ToString());

        // Before the request is parsed (bad configuration, malformed XML) no command is known.
        if (command != null) moXMLWriter.WriteStartElement(command);
    }

    public void ReplyStart()
    {
        ReplyStart(STATUS_OK);
    }

    ///
    /// This function closes reply.
    ///
    public String ReplyEnd()
    {
        if (command != null) moXMLWriter.WriteEndElement();
        moXMLWriter.WriteEndElement();

        moXMLWriter.Close();
        moWriter.Close();
        return moBuilder.ToString();
    }

    ///
    /// This function writes Text into reply.
    ///
    public void ReplyText(String Text)
    {
        moXMLWriter.WriteRaw(Text);
    }

    ///
    /// Thsi function writes a property ( tag with string value ) into reply.
    ///
    public void ReplyProperty(String Name, String Text)
    {
        moXMLWriter.WriteElementString(Name, Text);
    }

    ///
    /// This function writes a text as a reply.
    ///
    public String Reply(String Text)
    {
        ReplyStart(0);
        ReplyText(Text);
        return ReplyEnd();
    }

    ///
    /// This function writes empty reply.
    ///
    public String Reply()
    {
        ReplyStart(STATUS_OK);
        return ReplyEnd();
    }



      #region private variables

      private StringBuilder moBuilder = null;
      private StringWriter moWriter = null;
      private XmlTextWriter moXMLWriter = null;
      #endregion
    }
}
