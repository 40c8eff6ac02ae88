/*
 * Holds one resource assignment of a task and converts it to and from a small XML fragment rooted
 * at an Assignment element. GetXML writes the stored fields as child elements into a memory
 * stream, decodes the bytes with the base class helper and drops the leading byte order mark.
 * ParseXML reads the same element names back into the fields. Dates pass through the inherited
 * PDSConversionService in both directions. Listeners on UpdateEvent are called only when Update is
 * invoked; the setters raise nothing and do not touch IsDirty.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Runtime.CompilerServices;

namespace EVRINO.PSLinker2003.ProjectDataModel
{
    /// <summary>
    /// Summary description for Assignment.
    /// </summary>
    public partial class Assignment : ModelBase
    {
        #region variables and constants


        /// <summary>
        /// variable for the event handler to update assignment.
        /// </summary>
        /// <param name="sender">Object which throws the event.</param>
        public delegate void UpdateHandler(object sender);
        /// <summary>
        /// Backing multicast delegate for UpdateEvent; it is null while no listener is registered.
        /// </summary>
        private UpdateHandler mUpdateHandler;



        /// <summary>
        /// method name for debug information
        /// </summary>
        private const string CLASSNAME = "[Assignment] ";
        /// <summary>
        /// Tag name for XML
        /// </summary>
        private const string ASSN_TAG = "Assignment";
        /// <summary>
        /// Each tag name is used by both GetXML and ParseXML. ParseXML requires every element, so
        /// renaming a tag makes fragments written before the change unreadable.
        /// </summary>
        private const string ASSN_PSLINKERGUID_TAG = "PSLinkerGUID";
        private const string ASSN_MMDOCOBJID_TAG = "MMDocObjID";
        private const string ASSN_MMOBJID_TAG = "MMObjID";
        private const string ASSN_ASSNUID_TAG = "AssnUID";
        private const string ASSN_RESOURCEID_TAG = "ResourceID";
        private const string ASSN_RESOURCEUID_TAG = "ResourceUID";
        private const string ASSN_RESOURCEEUID_TAG = "ResourceEUID";
        private const string ASSN_RESOURCENAME_TAG = "ResourceName";
        private const string ASSN_UNITS_TAG = "Units";
        private const string ASSN_WORK_TAG = "Work";
        private const string ASSN_ACTUALOVERTIMEWORK_TAG = "ActualOvertimeWork";
        private const string ASSN_STARTDATE_TAG = "StartDate";
        private const string ASSN_FINISHDATE_TAG = "FinishDate";

        /// <summary>
        /// Changed only through the IsDirty property; nothing in this class sets it.
        /// </summary>
        private bool mbolIsDirty = false;
        private string mstrPSLinkerGUID = "";
        private string mstrMMDocObjID = "";
        private string mstrMMObjID = "";
        /// <summary>
        /// TaskID and TaskUID exist only in memory: neither GetXML nor ParseXML handles them, so
        /// they keep their values across a parse.
        /// </summary>
        private int mintTaskID = -1;
        private int mintTaskUID = -1;
        private string mstrResourceName = "";
        /// <summary>
        /// The identifiers start at -1 and the decimals at 0. When no value has been set, GetXML
        /// writes these defaults as they are.
        /// </summary>
        private int mintAssnUID = -1;
        private int mintResourceID = -1;
        private int mintResourceUID = -1;
        private int mintResourceEUID = -1;
        private decimal mdecUnits = 0;
        private decimal mdecWork = 0;
        private decimal mdecActualOvertimeWork = 0;
        /// <summary>
        /// Not initialized, so until set they hold DateTime.MinValue, and that is the value GetXML
        /// passes to the date conversion.
        /// </summary>
        private DateTime mdtStartDate;
        private DateTime mdtFinishDate;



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
        /// Property TaskID for get/set method.
		/// ID of the task.
        /// </summary>
        public int TaskID
        {
            get
            {
                return mintTaskID;
            }
            set
            {
                mintTaskID = value;
            }
        }

        /// <summary>
        /// Property TaskUID for get/set method.
		/// Internal UID of the task.
        /// </summary>
        public int TaskUID
        {
            get
            {
                return mintTaskUID;
            }
            set
            {
                mintTaskUID = value;
            }
        }

        /// <summary>
        /// Property ResourceName for get/set method.
		/// Name of the resource
        /// </summary>
        public string ResourceName
        {
            get
            {
                return mstrResourceName;
            }
            set
            {
                mstrResourceName = value;
            }
        }

        /// <summary>
        /// Property PSLinkerGUID for get/set method.
		/// GUID for the link to connect with PSLinker.
        /// </summary>
        public string PSLinkerGUID
        {
            get
            {
                return mstrPSLinkerGUID;
            }
            set
            {
                mstrPSLinkerGUID = value;
            }
        }

        /// <summary>
        /// Property MMDocObjID for get/set method.
		/// ID of the Mind Manager Document for the Description.
        /// </summary>
        public string MMDocObjID
        {
            get
            {
                return mstrMMDocObjID;
            }
            set
            {
                mstrMMDocObjID = value;
            }
        }

        /// <summary>
        /// Property MMObjID for get/set method.
		/// ID of the Mind Map Object for the Description.
        /// </summary>
        public string MMObjID
        {
            get
            {
                return mstrMMObjID;
            }
            set
            {
                mstrMMObjID = value;
            }
        }

        /// <summary>
        /// Property AssnUID for get/set method.
		/// Assignment UID used by MSP to identify the assignment
        /// </summary>
        public int AssnUID
        {
            get
            {
                return mintAssnUID;
            }
            set
            {
                mintAssnUID = value;
            }
        }

        /// <summary>
        /// Property ResourceID for get/set method.
		/// ResourceID used by MSP
        /// </summary>
        public int ResourceID
        {
            get
            {
                return mintResourceID;
            }
            set
            {
                mintResourceID = value;
            }
        }

        /// <summary>
        /// Property ResourceUID for get/set method.
		/// Internal U|ID for the resource - is beeing used for more infos within MPS
        /// </summary>
        public int ResourceUID
        {
            get
            {
                return mintResourceUID;
            }
            set
            {
                mintResourceUID = value;
            }
        }

        /// <summary>
        /// Property ResourceEUID for get/set method.
		/// ID Within the MSP Assignment List
        /// </summary>
        public int ResourceEUID
        {
            get
            {
                return mintResourceEUID;
            }
            set
            {
                mintResourceEUID = value;
            }
        }

        /// <summary>
        /// Property Units for get/set method.
		/// Read/Write method to determinate the units in case the ressource is concumed 1 time one full day per day - then this value = 1
        /// </summary>
        public decimal Units
        {
            get
            {
                return mdecUnits;
            }
            set
            {
                mdecUnits = value;
            }
        }

        /// <summary>
        /// Property Work for get/set method.
		/// Work in Minutes which is needed for the given assignment
        /// </summary>
        public decimal Work
        {
            get
            {
                return mdecWork;
            }
            set
            {
                mdecWork = value;
            }
        }

        /// <summary>
        /// Property ActualOvertimeWork for get/set method.
		/// Value for overtime within MSP
        /// </summary>
        public decimal ActualOvertimeWork
        {
            get
            {
                return mdecActualOvertimeWork;
            }
            set
            {
                mdecActualOvertimeWork = value;
            }
        }

        /// <summary>
        /// Property StartDate for get/set method.
		/// Start of the assignment
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return mdtStartDate;
            }
            set
            {
                mdtStartDate = value;
            }
        }

        /// <summary>
        /// Property FinishDate for get/set method.
		/// Finish date of the current assignment
        /// </summary>
        public DateTime FinishDate
        {
            get
            {
                return mdtFinishDate;
            }
            set
            {
                mdtFinishDate = value;
            }
        }

        #endregion

        #region constructors

        /// <summary>
        /// Default Constructor. Loads default settings.
        /// </summary>
        public Assignment() 
        {
            Clear();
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
                // output is a single unindented element.
                MemoryStream writeStream = new MemoryStream();
                // Encoding.UTF8 makes the writer put a byte order mark at the start of the stream,
                // and the Substring below removes it again.
                XmlTextWriter writer = new XmlTextWriter(writeStream, System.Text.Encoding.UTF8);
                // Child elements are written in a fixed order, but ParseXML looks them up by name,
                // so reading does not depend on that order.
                writer.WriteStartElement(ASSN_TAG);
                writer.WriteElementString(ASSN_PSLINKERGUID_TAG, this.mstrPSLinkerGUID);
                writer.WriteElementString(ASSN_MMDOCOBJID_TAG, this.mstrMMDocObjID);
                writer.WriteElementString(ASSN_MMOBJID_TAG, this.mstrMMObjID);
                // The integer identifiers are written with int.ToString, so an unset value appears
                // as -1 in the fragment.
                writer.WriteElementString(ASSN_ASSNUID_TAG, this.mintAssnUID.ToString());
                writer.WriteElementString(ASSN_RESOURCEID_TAG, this.mintResourceID.ToString());
                writer.WriteElementString(ASSN_RESOURCEUID_TAG, this.mintResourceUID.ToString());
                writer.WriteElementString(ASSN_RESOURCEEUID_TAG, this.mintResourceEUID.ToString());
                // WriteElementString escapes characters such as < and & in the name. It always
                // writes the element, even for an empty string, so ParseXML still finds it.
                writer.WriteElementString(ASSN_RESOURCENAME_TAG, this.mstrResourceName);
                // Decimals are written with the current culture. ParseXML must therefore run under
                // a culture with the same decimal separator: 1.5 written under en-US reads back
                // correctly there, but decimal.Parse under de-DE reads it as 15.
                writer.WriteElementString(ASSN_UNITS_TAG, this.mdecUnits.ToString());
                writer.WriteElementString(ASSN_WORK_TAG, this.mdecWork.ToString());
                writer.WriteElementString(ASSN_ACTUALOVERTIMEWORK_TAG, this.mdecActualOvertimeWork.ToString());
                writer.WriteElementString(ASSN_STARTDATE_TAG, PDSConversionService.NetDateTime2PDSDate(this.mdtStartDate));
                writer.WriteElementString(ASSN_FINISHDATE_TAG, PDSConversionService.NetDateTime2PDSDate(this.mdtFinishDate));
                writer.WriteEndElement();
                writer.Flush();
                // Closing the writer also closes the memory stream, but ToArray still returns the
                // written bytes afterwards.
                writer.Close();
                // now return the XML but trim the first character out - this is required to have 
                // good description XML - with the first character MinaManager is not able to interpret the
                // xml base structure
                string xml = UTF8ByteArrayToString(writeStream.ToArray());
                // Example: the bytes decode to U+FEFF followed by <Assignment>...</Assignment>,
                // and Substring(1) keeps everything from the opening angle bracket on.
                return xml.Substring(1,xml.Length-1);	
            }
            catch (Exception ex)
            {
                // Any failure is wrapped in an ApplicationException. Its message joins the class
                // prefix, the localized RES_ErrGetAssnXML text and the original message, separated
                // by a newline.
                throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ErrGetAssnXML"] + "\n" + ex.Message, ex);
            }
        }

        /// <summary>
        /// parses the given XML and fills the fields of this object
        /// </summary>
        /// <param name="strXML">xml structure of an assignment</param>
        public void ParseXML(string strXML)
        {
            // parse this strXML xml structure and provide the data within the fields of this object
            // get structures from strXML

            try
            {
                // Each call builds a fresh document, so nothing is carried over from an earlier
                // parse.
                XmlDocument doc = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities referenced by
                // the input.
                doc.XmlResolver = null;
                // Malformed input makes LoadXml throw an XmlException, which ends up in the catch
                // below.
                doc.LoadXml(strXML);
                // The root element must be named Assignment; otherwise this returns null and the
                // next line throws a NullReferenceException, which the catch wraps. Every child
                // element is required in the same way.
                XmlNode xmlNode = doc.SelectSingleNode(@"/" + ASSN_TAG);
                // Fields are overwritten one at a time, so when a later element is missing or
                // fails to parse, the fields set before it keep their new values.
                this.mstrPSLinkerGUID = xmlNode.SelectSingleNode(ASSN_PSLINKERGUID_TAG).InnerXml;
                this.mstrMMDocObjID = xmlNode.SelectSingleNode(ASSN_MMDOCOBJID_TAG).InnerXml;
                this.mstrMMObjID = xmlNode.SelectSingleNode(ASSN_MMOBJID_TAG).InnerXml;
                // int.Parse throws on empty or non-numeric text, for example an AssnUID element
                // that holds abc or nothing at all.
                this.mintAssnUID = int.Parse(xmlNode.SelectSingleNode(ASSN_ASSNUID_TAG).InnerXml);
                this.mintResourceID = int.Parse(xmlNode.SelectSingleNode(ASSN_RESOURCEID_TAG).InnerXml);
                this.mintResourceUID = int.Parse(xmlNode.SelectSingleNode(ASSN_RESOURCEUID_TAG).InnerXml);
                this.mintResourceEUID = int.Parse(xmlNode.SelectSingleNode(ASSN_RESOURCEEUID_TAG).InnerXml);
                this.mstrResourceName = xmlNode.SelectSingleNode(ASSN_RESOURCENAME_TAG).InnerText;
                // decimal.Parse uses the current culture, matching the culture-dependent ToString
                // used when the value was written.
                this.mdecUnits = decimal.Parse(xmlNode.SelectSingleNode(ASSN_UNITS_TAG).InnerXml);
                this.mdecWork = decimal.Parse(xmlNode.SelectSingleNode(ASSN_WORK_TAG).InnerXml);
                this.mdecActualOvertimeWork = decimal.Parse(xmlNode.SelectSingleNode(ASSN_ACTUALOVERTIMEWORK_TAG).InnerXml);
                // The date text is handed to the PDS conversion, the counterpart of the conversion
                // used in GetXML.
                this.mdtStartDate = PDSConversionService.PDSDate2NetDateTime(xmlNode.SelectSingleNode(ASSN_STARTDATE_TAG).InnerXml);  
                this.mdtFinishDate = PDSConversionService.PDSDate2NetDateTime(xmlNode.SelectSingleNode(ASSN_FINISHDATE_TAG).InnerXml);  
                xmlNode = null;
                doc = null;
            }
            catch (Exception ex)
            {
                // The localized RES_ErrParseAssnXML text is formatted with the input XML, so the
                // message carries the fragment that failed.
                throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ErrParseAssnXML", strXML] + "\n" + ex.Message, ex);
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
            // calling thread, with this assignment as sender.
            UpdateHandler handler = mUpdateHandler;
            if (handler != null)
                handler(this);
        }

        #endregion

    
        /// <summary>
        /// Resets the assignment to its default values.
        /// </summary>
        public void Clear()
        {
            mbolIsDirty = false;
            mstrPSLinkerGUID = "";
            mstrMMDocObjID = "";
            mstrMMObjID = "";
            mintTaskID = -1;
            mintTaskUID = -1;
            mstrResourceName = "";
            mintAssnUID = -1;
            mintResourceID = -1;
            mintResourceUID = -1;
            mintResourceEUID = -1;
            mdecUnits = 0;
            mdecWork = 0;
            mdecActualOvertimeWork = 0;
            mdtStartDate = new DateTime();
            mdtFinishDate = new DateTime();
        }
    }
}
