/*
 * Stores and reads per-topic add-in data in a MindManager map, keeping every value as a string in
 * the topic's CustomAttributes collection under one fixed namespace. Each method looks up that
 * collection on the topic and then sets or gets one named key. The "STORAGE" key is shared: raw
 * XML, project header-and-resources XML and task XML are all written to it, so the last writer
 * replaces what was there before. Integer IDs are saved as decimal text and parsed back, with 0
 * and "" returned when nothing is stored. Most failures are rethrown as ApplicationException,
 * prefixed with the class tag and a localized message from AssemblyResource.Manager.
 */
using System;

using Microsoft.Win32;
using System.Windows.Forms;

using MindManager;

using EVRINO.PSLinker2003.ProjectSyncFactory;
using EVRINO.PSLinker2003.ProjectDataModel;

namespace EVRINO.PSLinkerAddIn.Components
{
    public class MMCustomDataManager
    {
        /// <summary>
        /// Prefix placed at the front of every wrapped exception message so the failing class can
        /// be told from the message text alone.
        /// </summary>
        private const string CLASSNAME = "[MMCustomDataManager] ";
        /// <summary>
        /// Every read and write below uses this one namespace URI, so data saved in existing maps
        /// is found only while this value stays the same.
        /// </summary>
        private const string NAMESPACE = "http://schemas.vendor.example/MindManager/PSLinker/2003";
        private Project2003Rules moProject2003Rules = null;

        #region Constructor

        /// <summary>
        /// The rules object is created once here for each manager instance.
        /// </summary>
        public MMCustomDataManager()
        {
            this.moProject2003Rules = new Project2003Rules();
        }

        #endregion

        #region Custom Attribute

        /// <summary>
        /// Writes any key under the namespace; the error message carries the "name=value" pair so a
        /// failed write can be traced to its input.
        /// </summary>
        public void SetAttribute(MindManager.Topic oTopic, string strAttributeName, string strValue)
        {
            try
            {
                CustomAttributes oPSLinkerAttribute = oTopic.GetAttributes(NAMESPACE);
                oPSLinkerAttribute.SetAttributeValue(strAttributeName, strValue);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SETATTRIBUTE", strAttributeName + "=" + strValue] + "\n" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Has no try/catch, so any exception from the attribute calls reaches the caller without
        /// the usual ApplicationException wrapper.
        /// </summary>
        public String GetAttribute(MindManager.Topic oTopic, String strAttributeName)
        {
            CustomAttributes oPSLinkerAttribute = oTopic.GetAttributes(NAMESPACE);
            // A null collection is treated as "nothing stored" and yields an empty string rather
            // than an error.
            if (oPSLinkerAttribute == null) { return ""; }
            return oPSLinkerAttribute.GetAttributeValue(strAttributeName);
        }

        #endregion

        #region XML

        /// <summary>
        /// Overwrites STORAGE directly, replacing any project or task XML that SetProjectData or
        /// SetTaskData left on the same topic.
        /// </summary>
        public void SetXMLData(MindManager.Topic oTopic, string strXMLData)
        {
            try
            {
                CustomAttributes oPSLinkerAttribute = oTopic.GetAttributes(NAMESPACE);
                oPSLinkerAttribute.SetAttributeValue("STORAGE", strXMLData);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SETXMLDATA"] + "\n" + ex.Message, ex);
            }
        }

        public string GetXMLData(MindManager.Topic oTopic)
        {
            try
            {
                // Checking for the namespace first means a topic that was never tagged returns ""
                // without the attribute collection being fetched.
                if (!oTopic.get_HasAttributesNamespace(NAMESPACE))
                {
                    return ("");
                }
                else
                {
                    CustomAttributes oPSLinkerAttribute = oTopic.GetAttributes(NAMESPACE);
                    return (oPSLinkerAttribute.GetAttributeValue("STORAGE"));
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GETXMLDATA"] + "\n" + ex.Message, ex);
            }
        }


        #endregion



        #region SMPID

        /// <summary>
        /// Like GetAttribute, this lookup is unwrapped, and a null collection returns "".
        /// </summary>
        public String GetTopicSMPId(MindManager.Topic oTopic)
        {
            CustomAttributes oPSLinkerAttribute = oTopic.GetAttributes(NAMESPACE);
            if (oPSLinkerAttribute == null) { return ""; }
            return oPSLinkerAttribute.GetAttributeValue("SMPID");
        }

        #endregion


        #region Project


        /// <summary>
        /// The project serialises its own header and resources to XML, and that text is stored in
        /// the shared STORAGE key.
        /// </summary>
        public void SetProjectData(MindManager.Topic oTopic, EVRINO.PSLinker2003.ProjectDataModel.Project oProject)
        {
            try
            {
                CustomAttributes oPSLinkerAttribute = oTopic.GetAttributes(NAMESPACE);
                string strXML = oProject.GetProjectHeaderAndResourcesXML();
                oPSLinkerAttribute.SetAttributeValue("STORAGE", strXML);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SETPROJECTDATA"] + "\n" + ex.Message, ex);
            }
        }


        /// <summary>
        /// Fills the caller's project object in place; the ref parameter is never reassigned here.
        /// </summary>
        public void GetProjectData(MindManager.Topic oTopic, ref EVRINO.PSLinker2003.ProjectDataModel.Project oProject)
        {
            try
            {
                CustomAttributes oPSLinkerAttribute = oTopic.GetAttributes(NAMESPACE);
                string strXML = oPSLinkerAttribute.GetAttributeValue("STORAGE");
                // An empty STORAGE value resets the project with Clear instead of parsing, so a
                // topic with no saved XML gives an empty project.
                if (strXML.Equals("")) 
                {
                    oProject.Clear();
                }
                else
                {
                    oProject.ParseProjectHeaderAndResourcesXML(strXML);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GETPROJECTDATA"] + "\n" + ex.Message, ex);
            }
        }


        #endregion


        #region Task

        /// <summary>
        /// The ID is kept as decimal text, e.g. 42 is written as "42", and GetProjectID parses it
        /// back.
        /// </summary>
        public void SetProjectID(MindManager.Topic oTopic, int intProjectID)
        {
            try
            {
                CustomAttributes oPSLinkerAttribute = oTopic.GetAttributes(NAMESPACE);
                oPSLinkerAttribute.SetAttributeValue("PROJECTID", intProjectID.ToString());
            }
            catch (Exception ex)
            {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SETTOPICATTRIBUTE"] + "\n" + ex.Message, ex);
            }
        }


        /// <summary>
        /// Returns 0 in three cases: no collection, no PROJECTID key, or an empty value, so a
        /// stored 0 cannot be told apart from a missing one.
        /// </summary>
        public int GetProjectID(MindManager.Topic oTopic)
        {
            try
            {
                CustomAttributes oPSLinkerAttribute = oTopic.GetAttributes(NAMESPACE);
                if (oPSLinkerAttribute == null) { return 0; }
                if (oPSLinkerAttribute.HasAttribute("PROJECTID"))
                {
                    string strProjectID = oPSLinkerAttribute.GetAttributeValue("PROJECTID");
                    // For "42" this returns 42; a non-numeric value makes int.Parse throw, and
                    // that error is wrapped by the catch below.
                    if (!strProjectID.Equals("")) { return int.Parse(strProjectID); }
                    else { return 0; }
                }
                else { return 0; }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GETTOPICATTRIBUTE"] + "\n" + ex.Message, ex);
            }
        }


        /// <summary>
        /// Same storage scheme as SetProjectID, under the key TASKID.
        /// </summary>
        public void SetTaskID(MindManager.Topic oTopic, int intTaskID)
        {
            try
            {
                CustomAttributes oPSLinkerAttribute = oTopic.GetAttributes(NAMESPACE);
                oPSLinkerAttribute.SetAttributeValue("TASKID", intTaskID.ToString());
            }
            catch (Exception ex)
            {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SETTOPICATTRIBUTE"] + "\n" + ex.Message, ex);
            }
        }


        /// <summary>
        /// Follows the same rules as GetProjectID: 0 is returned for a missing collection, a
        /// missing key or an empty value, and any unparsable text ends up as an
        /// ApplicationException.
        /// </summary>
        public int GetTaskID(MindManager.Topic oTopic)
        {
            try
            {
                CustomAttributes oPSLinkerAttribute = oTopic.GetAttributes(NAMESPACE);
                if (oPSLinkerAttribute == null) { return 0; }
                if (oPSLinkerAttribute.HasAttribute("TASKID"))
                {
                    string strTaskID = oPSLinkerAttribute.GetAttributeValue("TASKID");
                    if (!strTaskID.Equals("")) { return int.Parse(strTaskID); }
                    else { return 0; }
                }
                else { return 0; }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GETTOPICATTRIBUTE"] + "\n" + ex.Message, ex);
            }
        }


        /// <summary>
        /// Same decimal-text scheme as the other IDs, under the key TASKUID.
        /// </summary>
        public void SetTaskUID(MindManager.Topic oTopic, int intTaskUID)
        {
            try
            {
                CustomAttributes oPSLinkerAttribute = oTopic.GetAttributes(NAMESPACE);
                oPSLinkerAttribute.SetAttributeValue("TASKUID", intTaskUID.ToString());
            }
            catch (Exception ex)
            {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SETTOPICATTRIBUTE"] + "\n" + ex.Message, ex);
            }
        }


        /// <summary>
        /// Same 0-on-missing rules and int.Parse behaviour as GetTaskID, but read from TASKUID.
        /// </summary>
        public int GetTaskUID(MindManager.Topic oTopic)
        {
            try
            {
                CustomAttributes oPSLinkerAttribute = oTopic.GetAttributes(NAMESPACE);
                if (oPSLinkerAttribute == null) { return 0; }
                if (oPSLinkerAttribute.HasAttribute("TASKUID"))
                {
                    string strTaskUID = oPSLinkerAttribute.GetAttributeValue("TASKUID");
                    if (!strTaskUID.Equals("")) { return int.Parse(strTaskUID); }
                    else { return 0; }
                }
                else { return 0; }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GETTOPICATTRIBUTE"] + "\n" + ex.Message, ex);
            }
        }





        /// <summary>
        /// The GUID text is stored exactly as given; no format check is made here.
        /// </summary>
        public void SetPSLinkerGUID(MindManager.Topic oTopic, string strGUID)
        {
            try
            {
                CustomAttributes oPSLinkerAttribute = oTopic.GetAttributes(NAMESPACE);
                oPSLinkerAttribute.SetAttributeValue("PSLINKERGUID", strGUID);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SETTOPICATTRIBUTE"] + "\n" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns "" when the collection or the PSLINKERGUID key is absent, so callers can test
        /// for an empty string to find untagged topics.
        /// </summary>
        public string GetPSLinkerGUID(MindManager.Topic oTopic)
        {
            try
            {
                string strGUID = "";
                CustomAttributes oPSLinkerAttribute = oTopic.GetAttributes(NAMESPACE);
                if (oPSLinkerAttribute == null) { return ""; }
                if (oPSLinkerAttribute.HasAttribute("PSLINKERGUID"))
                {
                    strGUID = "";
                    strGUID = oPSLinkerAttribute.GetAttributeValue("PSLINKERGUID");
                    return strGUID;
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GETTOPICATTRIBUTE"] + "\n" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Task XML goes into the same STORAGE key as project XML, so a topic holds one kind of
        /// payload at a time.
        /// </summary>
        public void SetTaskData(MindManager.Topic oTopic, EVRINO.PSLinkerAddIn.Adapter.TaskAdapter oTask)
        {
            try
            {
                CustomAttributes oPSLinkerAttribute = oTopic.GetAttributes(NAMESPACE);
                string strXML = oTask.GetTaskXML();
                oPSLinkerAttribute.SetAttributeValue("STORAGE", strXML);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SETTASKDATA"] + "\n" + ex.Message, ex);
            }
        }


        /// <summary>
        /// Mirrors GetProjectData: an empty STORAGE value clears the task, and anything else is
        /// parsed into the caller's object in place.
        /// </summary>
        public void GetTaskData(MindManager.Topic oTopic, ref EVRINO.PSLinkerAddIn.Adapter.TaskAdapter oTask)
        {
            try
            {
                CustomAttributes oPSLinkerAttribute = oTopic.GetAttributes(NAMESPACE);
                string strXML = oPSLinkerAttribute.GetAttributeValue("STORAGE");
                if (strXML.Equals(""))
                {
                    oTask.Clear();
                }
                else
                {
                    oTask.ParseTaskXML(strXML);
                }
            }
            catch (ApplicationException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GETTASKDATA"] + "\n" + ex.Message, ex);
            }

        }




        #endregion



    }
}
