/*
 * Describes one dependency between a predecessor and a successor task, with the schedule's task
 * and link identifiers and the mind-map document and object ids on both ends. GetXML writes every
 * field as a child of a PredecessorLink element into a memory stream, decodes the bytes with the
 * base class helper and drops the leading byte order mark. ParseXML reads the same elements back.
 * The cross-project flag passes through the inherited PDSConversionService as a number. Listeners
 * on UpdateEvent run only when Update is called; the setters raise nothing and leave IsDirty
 * alone.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Runtime.CompilerServices;

namespace EVRINO.PSLinker2003.ProjectDataModel
{
	/// <summary>
	/// Summary description for PredecessorLink.
	/// </summary>
	public class PredecessorLink : ModelBase
	{

		#region variables and constants

		/// <summary>
		/// variable for the event handler to update link.
		/// </summary>
		/// <param name="sender">Object which throws the event.</param>
		public delegate void UpdateHandler(object sender);
		/// <summary>
		/// Backing delegate for UpdateEvent; it is null until a listener is added.
		/// </summary>
		private UpdateHandler mUpdateHandler;

		/// <summary>
		/// method name for debug information
		/// </summary>
		private const string CLASSNAME = "[PredecessorLink] ";
		/// <summary>
		/// Tag name for XML
		/// </summary>
		private const string PREDLINK_TAG = "PredecessorLink";
		/// <summary>
		/// Each tag is shared by GetXML and ParseXML. ParseXML requires all of them, so renaming
		/// one makes previously written fragments fail to parse.
		/// </summary>
		private const string PREDLINK_PREDPSLINKERGUID_TAG = "PredPSLinkerGUID";
		private const string PREDLINK_SUCCPSLINKERGUID_TAG = "SuccPSLinkerGUID";
		private const string PREDLINK_MMPREDDOCOBJID_TAG = "MMPredDocObjID";
		private const string PREDLINK_MMPREDOBJID_TAG = "MMPredObjID";
		private const string PREDLINK_MMSUCCDOCOBJID_TAG = "MMSuccDocObjID";
		private const string PREDLINK_MMSUCCOBJID_TAG = "MMSuccObjID";
		private const string PREDLINK_LINKUID_TAG = "LinkUID";
		private const string PREDLINK_LINKUIDOLD_TAG = "LinkUIDOld";
		private const string PREDLINK_LINKUIDNEW_TAG = "LinkUIDNew";
		private const string PREDLINK_PREDECESSORID_TAG = "PredecessorID";
		private const string PREDLINK_PREDECESSORUID_TAG = "PredecessorUID";
		private const string PREDLINK_SUCCESSORID_TAG = "SuccessorID";
		private const string PREDLINK_SUCCESSORUID_TAG = "SuccessorUID";
		private const string PREDLINK_TYPE_TAG = "Type";
		private const string PREDLINK_ISCROSSPROJECT_TAG = "IsCrossProject";
		private const string PREDLINK_LINKLAGFORMAT_TAG = "LinkLagFormat";
		private const string PREDLINK_LINKLAG_TAG = "LinkLag";

		/// <summary>
		/// Changed only through the IsDirty property; nothing in this class sets it.
		/// </summary>
		private bool mbolIsDirty = false;
		private string mstrPredPSLinkerGUID = "";
		private string mstrSuccPSLinkerGUID = "";
		private string mstrMMPredDocObjID = "";
		private string mstrMMPredObjID = "";
		private string mstrMMSuccDocObjID = "";
		private string mstrMMSuccObjID = "";
		/// <summary>
		/// The task identifiers start at -1 and are written out as -1 until they are set.
		/// </summary>
		private int mintPredecessorUID = -1;
		private int mintPredecessorID = -1;
		private int mintSuccessorUID = -1;
		private int mintSuccessorID = -1;
		/// <summary>
		/// Type, LinkLag and LinkLagFormat are plain integers. GetXML writes them and ParseXML
		/// reads them back with no range check, so any int value round-trips.
		/// </summary>
		private int mintType = 0;
		private bool mbolIsCrossProject = false;
		/// <summary>
		/// Defaults to 7 rather than 0; this is the value written when LinkLagFormat is never set.
		/// </summary>
		private int mintLinkLagFormat = 7;
		private int mintLinkLag = 0;
		/// <summary>
		/// PredecessorLinks.Add uses LinkUID as the link's key, reading it only at the moment of
		/// adding. A later change to LinkUID therefore does not move the link to a new key.
		/// </summary>
		private int mintLinkUID = -1;
		private int mintLinkUIDOld = -1;
		private int mintLinkUIDNew = -1;



		#endregion

		#region public event handlers

		/// <summary>
		/// UpdateEvent is raised when settings in the description change.
		/// </summary>
		public event UpdateHandler UpdateEvent
		{
			// Synchronized locks on this instance, so concurrent add and remove calls are
			// serialized.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { mUpdateHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { mUpdateHandler -= value; }
		}

		#endregion

		#region public properties

		/// <summary>
		/// Property IsDirty for get/set method. Returns an indicator if something has changed inside the link.
		/// Will be needed to determinate if it is necessary to creat. a new description file or not.
		/// </summary>
		public bool IsDirty
		{
			get
			{
				return mbolIsDirty;
			}
			set
			{
				mbolIsDirty = value;
			}
		}

		/// <summary>
		/// Property PredPSLinkerGUID for get/set method.
		/// GUID for the Predecessor link to be able to link with PsLinker.
		/// </summary>
		public string PredPSLinkerGUID
		{
			get
			{
				return mstrPredPSLinkerGUID;
			}
			set
			{
				mstrPredPSLinkerGUID = value;
			}
		}

		/// <summary>
		/// Property SuccPSLinkerGUID for get/set method.
		/// GUID for the Successor link to be able to link with PsLinker.
		/// </summary>
		public string SuccPSLinkerGUID
		{
			get
			{
				return mstrSuccPSLinkerGUID;
			}
			set
			{
				mstrSuccPSLinkerGUID = value;
			}
		}

		/// <summary>
		/// Property LinkUID for get/set method.
		/// Unique link ID within the MS Project file of the dependency
		/// </summary>
		public int LinkUID
		{
			get
			{
				return mintLinkUID;
			}
			set
			{
				mintLinkUID = value;
			}
		}

		/// <summary>
		/// Property LinkUIDOld for get/set method.
		/// Temporary contains the UID - will be written to in case during import from MindManager in case the link has changed, before doing to Create MSP Link
		/// by ProjectHelper.CreateMSPLink
		/// </summary>
		public int LinkUIDOld
		{
			get
			{
				return mintLinkUIDOld;
			}
			set
			{
				mintLinkUIDOld = value;
			}
		}

		/// <summary>
		/// Property LinkUIDNew for get/set method.
		/// Temporary contains the UID - will be written to in case during import from MindManager in case the link has changed, before doing to Create MSP Link
		/// by ProjectHelper.CreateMSPLink
		/// </summary>
		public int LinkUIDNew
		{
			get
			{
				return mintLinkUIDNew;
			}
			set
			{
				mintLinkUIDNew = value;
			}
		}

		/// <summary>
		/// Property MMPredDocObjID for get/set method.
		/// Document ID within MindManager as Source of the Link
		/// </summary>
		public string MMPredDocObjID
		{
			get
			{
				return mstrMMPredDocObjID;
			}
			set
			{
				mstrMMPredDocObjID = value;
			}
		}

		/// <summary>
		/// Property MMPredObjID for get/set method.
		/// Map Element ID within MindManager as scource of the Link
		/// </summary>
		public string MMPredObjID
		{
			get
			{
				return mstrMMPredObjID;
			}
			set
			{
				mstrMMPredObjID = value;
			}
		}

		/// <summary>
		/// Property MMSuccDocObjID for get/set method.
		/// Document ID within MindManager as Destination of the Link
		/// </summary>
		public string MMSuccDocObjID
		{
			get
			{
				return mstrMMSuccDocObjID;
			}
			set
			{
				mstrMMSuccDocObjID = value;
			}
		}

		/// <summary>
		/// Property MMSuccObjID for get/set method.
		/// Map Element ID within MindManager as destination of the Link
		/// </summary>
		public string MMSuccObjID
		{
			get
			{
				return mstrMMSuccObjID;
			}
			set
			{
				mstrMMSuccObjID = value;
			}
		}

		/// <summary>
		/// Property PredecessorID for get/set method.
		/// ID of the Predecessor task within MSP.
		/// </summary>
		public int PredecessorID
		{
			get
			{
				return mintPredecessorID;
			}
			set
			{
				mintPredecessorID = value;
			}
		}

		/// <summary>
		/// Property PredecessorUID for get/set method.
		/// Unique ID of the Predecessor task within MSP.
		/// </summary>
		public int PredecessorUID
		{
			get
			{
				return mintPredecessorUID;
			}
			set
			{
				mintPredecessorUID = value;
			}
		}

		/// <summary>
		/// Property SuccessorID for get/set method.
		/// ID of the Successor task within MSP.
		/// </summary>
		public int SuccessorID
		{
			get
			{
				return mintSuccessorID;
			}
			set
			{
				mintSuccessorID = value;
			}
		}

		/// <summary>
		/// Property SuccessorUID for get/set method.
		/// UID of the Successor task within MSP.
		/// </summary>
		public int SuccessorUID
		{
			get
			{
				return mintSuccessorUID;
			}
			set
			{
				mintSuccessorUID = value;
			}
		}

		/// <summary>
		/// Property Type for get/set method.
		/// Determines the Type of the Link: SS, FF, SF, FS
		/// </summary>
		public int Type
		{
			get
			{
				return mintType;
			}
			set
			{
				mintType = value;
			}
		}

		/// <summary>
		/// Property IsCrossProject for get/set method.
		/// Determines, whether the link will be declared as Cross-Project link.
		/// </summary>
		public bool IsCrossProject
		{
			get
			{
				return mbolIsCrossProject;
			}
			set
			{
				mbolIsCrossProject = value;
			}
		}

		/// <summary>
		/// Property LinkLagFormat for get/set method.
		/// Determines the display format of the link.
		/// </summary>
		public int LinkLagFormat
		{
			get
			{
				return mintLinkLagFormat;
			}
			set
			{
				mintLinkLagFormat = value;
			}
		}

		/// <summary>
		/// Property LinkLag for get/set method.
		/// Determines the Offset of the Link.
		/// </summary>
		public int LinkLag
		{
			get
			{
				return mintLinkLag;
			}
			set
			{
				mintLinkLag = value;
			}
		}

		#endregion

		#region constructors

		/// <summary>
		/// constructor part for empty constructor to initialize variables to the defaults.
		/// </summary>
		public PredecessorLink()
		{
		}

		#endregion

		#region public functions
		
		/// <summary>
		/// provides an XML for all variables
		/// </summary>
		/// <returns>htm description to send the data to the main transformation function</returns>
		public string GetXML()
		{
			try
			{
				// No XML declaration is written because WriteStartDocument is never called; the
				// result is a single unindented element.
				MemoryStream writeStream = new MemoryStream();
				// Encoding.UTF8 makes the writer put a byte order mark at the start of the stream,
				// and the Substring below removes it again.
				XmlTextWriter writer = new XmlTextWriter(writeStream, System.Text.Encoding.UTF8);
				// Children are written in a fixed order, but ParseXML finds them by name, so
				// reading does not depend on that order.
				writer.WriteStartElement(PREDLINK_TAG);
				writer.WriteElementString(PREDLINK_PREDPSLINKERGUID_TAG, this.mstrPredPSLinkerGUID);
				writer.WriteElementString(PREDLINK_SUCCPSLINKERGUID_TAG, this.mstrSuccPSLinkerGUID);
				writer.WriteElementString(PREDLINK_MMPREDDOCOBJID_TAG, this.mstrMMPredDocObjID);
				writer.WriteElementString(PREDLINK_MMPREDOBJID_TAG, this.mstrMMPredObjID);
				writer.WriteElementString(PREDLINK_MMSUCCDOCOBJID_TAG, this.mstrMMSuccDocObjID);
				writer.WriteElementString(PREDLINK_MMSUCCOBJID_TAG, this.mstrMMSuccObjID);
				// LinkUIDOld and LinkUIDNew are serialized alongside LinkUID, so all three survive
				// a round trip.
				writer.WriteElementString(PREDLINK_LINKUID_TAG, this.mintLinkUID.ToString());
				writer.WriteElementString(PREDLINK_LINKUIDOLD_TAG, this.mintLinkUIDOld.ToString());
				writer.WriteElementString(PREDLINK_LINKUIDNEW_TAG, this.mintLinkUIDNew.ToString());
				writer.WriteElementString(PREDLINK_PREDECESSORID_TAG, this.mintPredecessorID.ToString());
				writer.WriteElementString(PREDLINK_PREDECESSORUID_TAG, this.mintPredecessorUID.ToString());
				writer.WriteElementString(PREDLINK_SUCCESSORID_TAG, this.mintSuccessorID.ToString());
				writer.WriteElementString(PREDLINK_SUCCESSORUID_TAG, this.mintSuccessorUID.ToString());
				writer.WriteElementString(PREDLINK_TYPE_TAG, this.mintType.ToString());
				// The flag goes through BoolToNum and is written as that number's text. ParseXML
				// reverses it with int.Parse and NumToBool, so the element must hold an integer.
				writer.WriteElementString(PREDLINK_ISCROSSPROJECT_TAG, PDSConversionService.BoolToNum(this.mbolIsCrossProject).ToString());
				writer.WriteElementString(PREDLINK_LINKLAGFORMAT_TAG, this.mintLinkLagFormat.ToString());
				writer.WriteElementString(PREDLINK_LINKLAG_TAG, this.mintLinkLag.ToString());
				writer.WriteEndElement();
				writer.Flush();
				// Closing the writer also closes the memory stream, but ToArray still returns the
				// written bytes.
				writer.Close();
				// now return the XML but trim the first character out - this is required to have 
				// good description XML - with the first character MinaManager is not able to interpret the
				// xml base structure
				string xml = UTF8ByteArrayToString(writeStream.ToArray());
				// Example: the decoded text is U+FEFF followed by
				// <PredecessorLink>...</PredecessorLink>, and Substring(1) keeps everything from
				// the opening bracket on.
				return xml.Substring(1,xml.Length-1);	
			}
			catch (Exception ex)
			{
				// Failures become an ApplicationException whose message joins the prefix, the
				// localized RES_ErrGetPredLinkXML text and the original message, separated by a
				// newline.
				throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ErrGetPredLinkXML"] + "\n" + ex.Message, ex);
			}
		}

		/// <summary>
		/// parses the given XML and fills the fields of this object
		/// </summary>
		/// <param name="strXML">xml structure of a predecessor link</param>
		public void ParseXML(string strXML)
		{
			// parse this strXML xml structure and provide the data within the fields of this object
			// get structures from strXML

			try
			{
				XmlDocument doc = new XmlDocument();
				// Without a resolver, LoadXml does not fetch external DTDs or entities referenced
				// by the input.
				doc.XmlResolver = null;
				// Malformed input makes LoadXml throw an XmlException, which the catch wraps.
				doc.LoadXml(strXML);
				// The root must be PredecessorLink; otherwise this is null and the next line
				// throws a NullReferenceException, which the catch wraps. Every child element is
				// required in the same way.
				XmlNode xmlNode = doc.SelectSingleNode(@"/" + PREDLINK_TAG);
				// Fields are assigned one after another, so a failure on a later element leaves
				// the earlier fields already overwritten.
				this.mstrPredPSLinkerGUID = xmlNode.SelectSingleNode(PREDLINK_PREDPSLINKERGUID_TAG).InnerXml;
				this.mstrSuccPSLinkerGUID = xmlNode.SelectSingleNode(PREDLINK_SUCCPSLINKERGUID_TAG).InnerXml;
				this.mstrMMPredDocObjID = xmlNode.SelectSingleNode(PREDLINK_MMPREDDOCOBJID_TAG).InnerXml;
				this.mstrMMPredObjID = xmlNode.SelectSingleNode(PREDLINK_MMPREDOBJID_TAG).InnerXml;
				this.mstrMMSuccDocObjID = xmlNode.SelectSingleNode(PREDLINK_MMSUCCDOCOBJID_TAG).InnerXml;
				this.mstrMMSuccObjID = xmlNode.SelectSingleNode(PREDLINK_MMSUCCOBJID_TAG).InnerXml;
				// int.Parse throws on empty or non-numeric text, for example an empty LinkUID
				// element.
				this.mintLinkUID = int.Parse(xmlNode.SelectSingleNode(PREDLINK_LINKUID_TAG).InnerXml);  
				this.mintLinkUIDOld = int.Parse(xmlNode.SelectSingleNode(PREDLINK_LINKUIDOLD_TAG).InnerXml);  
				this.mintLinkUIDNew = int.Parse(xmlNode.SelectSingleNode(PREDLINK_LINKUIDNEW_TAG).InnerXml);  
				this.mintPredecessorID = int.Parse(xmlNode.SelectSingleNode(PREDLINK_PREDECESSORID_TAG).InnerXml);  
				this.mintPredecessorUID = int.Parse(xmlNode.SelectSingleNode(PREDLINK_PREDECESSORUID_TAG).InnerXml);  
				this.mintSuccessorID = int.Parse(xmlNode.SelectSingleNode(PREDLINK_SUCCESSORID_TAG).InnerXml);  
				this.mintSuccessorUID = int.Parse(xmlNode.SelectSingleNode(PREDLINK_SUCCESSORUID_TAG).InnerXml);  
				this.mintType = int.Parse(xmlNode.SelectSingleNode(PREDLINK_TYPE_TAG).InnerXml);  
				// The text is parsed as an integer first, so values such as true or false fail
				// here; only integer text reaches NumToBool.
				this.mbolIsCrossProject = PDSConversionService.NumToBool(int.Parse(xmlNode.SelectSingleNode(PREDLINK_ISCROSSPROJECT_TAG).InnerXml)) ;  
				this.mintLinkLagFormat = int.Parse(xmlNode.SelectSingleNode(PREDLINK_LINKLAGFORMAT_TAG).InnerXml);  
				// LinkLag is read as an integer, so a fractional lag such as 1.5 makes int.Parse
				// throw.
				this.mintLinkLag = int.Parse(xmlNode.SelectSingleNode(PREDLINK_LINKLAG_TAG).InnerXml);  
				xmlNode = null;
				doc = null;
			}
			catch (Exception ex)
			{
                // The localized RES_ErrParsePredLinkXML text is formatted with the input XML, so
                // the message shows the fragment that failed.
                throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ErrParsePredLinkXML", strXML] + "\n" + ex.Message, ex);
			}
		}

		#endregion

		#region public functions

		/// <summary>
		/// Informs the relating objects that something has been changed.
		/// </summary>
		public void Update()
		{
			// Does nothing when no listener is registered. Listeners run synchronously on the
			// caller's thread, with this link as sender.
			if (mUpdateHandler != null)
				mUpdateHandler(this);
		}

		#endregion
	}
}
