using System;
using System.IO;
using System.Xml;

namespace EVRINO.PSLinker2003.ProjectDataModel
{
	/// <summary>
	/// EVRINO.PSLinker2003.ProjectDataModel.Resource
	/// Resource model class provides encapsulation of data and behaviors relating to 
	/// the resource entities that are exchanged between Microsoft Project and 
	/// ProjectWise/ProjectSite via PSLinker 2003.
	/// </summary>
	public class Resource : ModelBase
	{
		#region Variables and Constants
		/// <summary>Version 1.0.3 - added variable</summary>
		private bool mbolIsDirty = false;
		private const string CLASSNAME = "[Resource] ";
		private const string RESOURCE_TAG = "Resource";
		private const string RESOURCE_PSLINKERGUID_TAG = "PSLinkerGUID";
		private const string RESOURCE_MMDOCOBJID_TAG = "MMDocObjID";
		private const string RESOURCE_MMOBJID_TAG = "MMObjID";
		private const string RESOURCE_RESOURCEID_TAG = "ID";
		private const string RESOURCE_RESOURCUID_TAG = "UID";
		private const string RESOURCE_RESOURCEUID_TAG = "EUID";
		private const string RESOURCE_TYPE_TAG = "Type";
		private const string RESOURCE_NAME = "Name";

		private string mstrPSLinkerGUID = "";
		private string mstrMMDocObjID = "";
		private string mstrMMObjID = ""; 
		private int mintUID = 0; //Version 1.0.3 - changed variable initialization
		private int mintID = 0; //Version 1.0.3 - changed variable initialization
		private int mintIDOld = 0; //Version 1.0.3 - changed variable initialization
		private int mintEUID = 0; //Version 1.0.3 - changed variable initialization
		private int mintType = 0; //Version 1.0.3 - changed variable initialization
		private string mstrName = "";
		#endregion

		#region Events
		/// <summary>
		/// Event handler that is raised by the Resource class.
		/// </summary>
		public delegate void UpdateHandler(object sender);
		/// <summary>
		/// Event instance that is raised by the Resource class.
		/// </summary>
		public event UpdateHandler UpdateEvent;
		#endregion

		#region Properties
		/// <summary>
		/// IsDirty class instance property.
		/// Returns true if the Resource has been updated. This property is not used to 
		/// determine the Resource data is valid (i.e. complete) for operations (e.g. create).
		/// </summary>
		public bool IsDirty
		{
			get{return mbolIsDirty;}
			set{mbolIsDirty = value;}
		}
		/// <summary>PSLinkerGUID class instance property.</summary>
		public string PSLinkerGUID
		{
			get{return mstrPSLinkerGUID;}
			set{mstrPSLinkerGUID = value;}
		}
		/// <summary>
		/// MMDocObjID class property.
		/// The ProjectWise Document ID (as a string) the Resource E-Form is attached to. 
		/// </summary>
		public string MMDocObjID
		{
			get{return mstrMMDocObjID;}
			set{mstrMMDocObjID = value;}
		}
		/// <summary>
		/// MMObjID class property.
		/// The MMObjID variable is the ProjectWise Document ID (as a string) that the 
		/// e-form is attached to.
		/// </summary>
		public string MMObjID
		{
			get{return mstrMMObjID;}
			set{mstrMMObjID = value;}
		}
		/// <summary>ID class property.</summary>
		public int ID
		{
			get{return mintID;}
			set{mintID = value;}
		}
		/// <summary>IDOld class property.</summary>
		public int IDOld
		{
			get{return mintIDOld;}
			set{mintIDOld = value;}
		}
		/// <summary>UID class property.</summary>
		public int UID
		{
			get{return mintUID;}
			set{mintUID = value;}
		}
		/// <summary>EUID class property.</summary>
		public int EUID
		{
			get{return mintEUID;}
			set{mintEUID = value;}
		}
		/// <summary>Type class property.</summary>
		public int Type
		{
			get{return mintType;}
			set{mintType = value;}
		}
		/// <summary>Name class property.</summary>
		public string Name
		{
			get{return mstrName;}
			set{mstrName = value;}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public Resource()
		{
			Clear();
		}
		#endregion

		#region Class Methods
		/// <summary>
		/// This function returns an XML representation of the Resource class instance.
		/// </summary>
		/// <returns>Returns a string representation of the Resource class instance.</returns>
		public string GetXML()
		{
			//This function returns an XML document object (string) from a full 
			//resource object (instance).
			try
			{
				MemoryStream oMemoryStream = new MemoryStream();
				XmlTextWriter oXmlTextWriter = new XmlTextWriter(oMemoryStream, System.Text.Encoding.UTF8);
				oXmlTextWriter.WriteStartElement(RESOURCE_TAG);
				oXmlTextWriter.WriteElementString(RESOURCE_PSLINKERGUID_TAG,mstrPSLinkerGUID);
				oXmlTextWriter.WriteElementString(RESOURCE_MMDOCOBJID_TAG, mstrMMDocObjID);
				oXmlTextWriter.WriteElementString(RESOURCE_MMOBJID_TAG, mstrMMObjID);	
				oXmlTextWriter.WriteElementString(RESOURCE_RESOURCEID_TAG,mintID.ToString());
				oXmlTextWriter.WriteElementString(RESOURCE_RESOURCUID_TAG,mintUID.ToString());
				oXmlTextWriter.WriteElementString(RESOURCE_RESOURCEUID_TAG,mintEUID.ToString());
				oXmlTextWriter.WriteElementString(RESOURCE_TYPE_TAG,mintType.ToString());
				oXmlTextWriter.WriteElementString(RESOURCE_NAME,mstrName.ToString());			
				oXmlTextWriter.WriteEndElement();
				oXmlTextWriter.Flush();
				oXmlTextWriter.Close();
				string sResXML = UTF8ByteArrayToString(oMemoryStream.ToArray());
				return sResXML.Substring(1,sResXML.Length - 1);
			}
			catch(Exception exc)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ErrGetResourceXML"] + "\n" + exc.Message,exc);
			}
		}

		/// <summary>
		/// This function adjusts a resource object (instance) from an XML string of resource data.
		/// </summary>
		/// <param name="strXML">A valid Resource class XML string.</param>
		public void ParseXML(string strXML)
		{
			try
			{
				XmlDocument oXML = new XmlDocument();
				oXML.XmlResolver = null;
				oXML.LoadXml(strXML);
				XmlNode oResource = oXML.SelectSingleNode("/" + RESOURCE_TAG);
				mstrPSLinkerGUID = oResource.SelectSingleNode(RESOURCE_PSLINKERGUID_TAG).InnerText;
				mstrMMDocObjID = oResource.SelectSingleNode(RESOURCE_MMDOCOBJID_TAG).InnerText;
				mstrMMObjID = oResource.SelectSingleNode(RESOURCE_MMOBJID_TAG).InnerText;
				mintID = Int32.Parse(oResource.SelectSingleNode(RESOURCE_RESOURCEID_TAG).InnerXml);
				mintUID = Int32.Parse(oResource.SelectSingleNode(RESOURCE_RESOURCUID_TAG).InnerXml);
				mintEUID = Int32.Parse(oResource.SelectSingleNode(RESOURCE_RESOURCEUID_TAG).InnerXml);
				mintType = Int32.Parse(oResource.SelectSingleNode(RESOURCE_TYPE_TAG).InnerXml);
				mstrName = oResource.SelectSingleNode(RESOURCE_NAME).InnerText;
				oResource = null;
				oXML = null;
			}
			catch (Exception exc)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ErrParseResourceXML", strXML] + "\n" + exc.Message,exc);
			}
		}

		/// <summary>
		/// This function clears (resets to blank/zero) a resource object (instance).
		/// </summary>
		public void Clear()
		{
			mbolIsDirty = false;
			PSLinkerGUID = "";
			mstrMMDocObjID = "";
			mstrMMObjID = "";
			mintUID = 0;
			mintID = 0;
			mintIDOld = 0;
			mintEUID = 0;
			mintType = 0;
			mstrName = "";
		}


		/// <summary>
		/// This function raises the EventSink event and executes any 
		/// registered delegates. Usually the server raises the update event 
		/// (indirectly) by calling project task set ready message methods 
		/// and project resource set ready message methods.
		/// </summary>
		public void Update()
		{
			if(UpdateEvent != null)
			{
				UpdateEvent(this);
			}
		}
		#endregion
	}
}
