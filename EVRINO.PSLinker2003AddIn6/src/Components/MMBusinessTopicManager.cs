/*
 * Defines the table-style data containers that MindManager topics use to show project and task
 * scheduling data, then fills them. The Create methods declare each attribute on a business type:
 * its key, localized label, format and optional group. The Set methods read the scheduling data
 * back through the data manager and write a display string for each key into the topic's custom
 * properties. The keys used in each Set method must therefore stay identical to those declared in
 * the matching Create method. All four methods swallow every exception, so a failure part way
 * leaves the container partly built or partly filled, and the caller gets no signal.
 */
using System;
using EVRINO.PSLinkerAddIn.BusinessTypes;
using EVRINO.PSLinkerAddIn.Adapter;
using MindManager;

namespace EVRINO.PSLinkerAddIn.Components
{
    /// <summary>
    /// Managers the creation and setting of Custom Properties to Mindmanager topics 
    /// for Project and Task.
    /// </summary>
    public class MMBusinessTopicManager
    {
        /// <summary>
        /// Reads project or task data out of a topic; both Set methods use it.
        /// </summary>
        private MMCustomDataManager moMMDataManager = null;
        /// <summary>
        /// Used only to find predecessor topics by their GUID when filling the link rows.
        /// </summary>
        private MMMapManager moMMMapManager = null;
        /// <summary>
        /// Used only to turn the task's duration format code into the unit text written after the
        /// number.
        /// </summary>
        private Project2003Rules moProjectRules = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public MMBusinessTopicManager()
        {
            // All three helpers are created here for every instance, which is why no method checks
            // them for null.
            moMMDataManager = new MMCustomDataManager();
            moMMMapManager = new MMMapManager();
            moProjectRules = new Project2003Rules();
        }

        /// <summary>
        /// Creates the Business Topic and attributes for the Project task
        /// </summary>
        /// <param name="oBusinessTopic">Business Topic</param>
        public void CreateProjectSMPDataContainer(ProjectBusinessType oBusinessTopic)
        {
            // Attributes added before an exception stay in place and later ones are never added,
            // because the catch block ignores the error.
            try
            {
                //define Datacontainertype 
                oBusinessTopic.DataContainerType(MmDataContainerType.mmDataContainerTypeTable);

                //project name
                oBusinessTopic.AddAttribute("projectname", AssemblyResource.Manager["RES_FORM_PROJECTPROPS_LABEL_PROJECTNAME"], true, "", true);
                // The key must match the one passed to AddAttribute just above; a typo here would
                // format a different attribute.
                oBusinessTopic.SetFormat("projectname", "text", 255);

                //start date
                oBusinessTopic.AddAttribute("projectstartdate", AssemblyResource.Manager["RES_FORM_PROJECTPROPS_LABEL_STARTDATE"], true, "", true);
                // The Set method writes this value as the text of StartDate.ToString(), not as a
                // typed date.
                oBusinessTopic.SetFormat("projectstartdate", "datetime", 12);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Initializes the Custom Properties of the Data Container
        /// of the Project topic.
        /// </summary>
        /// <param name="oDocument">MindManager document</param>
        /// <param name="oTopic">MindManager topic</param>
        public void SetProjectSMPBusinessTopicValues(Document oDocument, Topic oTopic)
        {
            // Errors from reading the data or writing a property are swallowed; if the failure
            // comes after the URI is set, the topic is marked as a project but holds stale or
            // empty values.
            try
            {
                // convert the SMP data from the mm datacontainer into SMP DOM Objects
                EVRINO.PSLinker2003.ProjectDataModel.Project oProject = new EVRINO.PSLinker2003.ProjectDataModel.Project();
                // The new Project object is filled by reference, and both values written below
                // come only from it.
                moMMDataManager.GetProjectData(oTopic, ref oProject);

                //set Businesstype URI
                oTopic.BusinessTopic.BusinessTypeUri = "http://schemas.vendor.example/MindManager/PSLinker/2003/Project";

                // set data container values
                oTopic.DataContainer.CustomProperties.SetCustomPropertyValue("projectname", oProject.ProjectName);
                // The date goes in as whatever text its ToString returns.
                oTopic.DataContainer.CustomProperties.SetCustomPropertyValue("projectstartdate", oProject.StartDate.ToString());
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Creates the Business Topic and attributes for the Project task
        /// </summary>
        /// <param name="oBusinessTopic"></param>
        public void CreateTaskSMPDataContainer(TaskBusinessType oBusinessTopic)
        {
            // The two groups must be added before the loops below, because those attributes name
            // their group by key.
            try
            {
                //define Datacontainertype 
                oBusinessTopic.DataContainerType(MmDataContainerType.mmDataContainerTypeTable);

                //taskname
                oBusinessTopic.AddAttribute("taskname", AssemblyResource.Manager["RES_TASKFORM_TASKNAME"], true, "", true);
                // The key "taskname" is the one SetTaskSMPBusinessTopicValues writes the task name
                // into.
                oBusinessTopic.SetFormat("taskname", "text", 255);

                //start date
                oBusinessTopic.AddAttribute("taskstartdate", AssemblyResource.Manager["RES_TASKFORM_STARTDATE"], true, "", true);
                oBusinessTopic.SetFormat("taskstartdate", "datetime", 12);

                //durarion value
                oBusinessTopic.AddAttribute("duration", AssemblyResource.Manager["RES_TASKFORM_DURATION"], true, "", true);
                // This is a string rather than a number because the Set method writes the value
                // plus a unit, such as "3.5" followed by the converted format text.
                oBusinessTopic.SetFormat("duration", "string", 30);

                //Durationstoplight group          
                //baseline duration
                oBusinessTopic.AddAttribute("slduration_basedur", AssemblyResource.Manager["RES_TASKFORM_DURATIONSTOPLIGHT_BASEDUR"], false, "", true);
                oBusinessTopic.SetFormat("slduration_basedur", "string", 30);

                //duration variance
                oBusinessTopic.AddAttribute("slduration_durvar", AssemblyResource.Manager["RES_TASKFORM_DURATIONSTOPLIGHT_DURVAR"], false, "", true);
                oBusinessTopic.SetFormat("slduration_durvar", "string", 30);

                //Workstoplight group
                //work
                oBusinessTopic.AddAttribute("slwork_work", AssemblyResource.Manager["RES_TASKFORM_WORKSTOPLIGHT_WORK"], false, "", true);
                oBusinessTopic.SetFormat("slwork_work", "string", 30);

                //baseline work
                oBusinessTopic.AddAttribute("slwork_basework", AssemblyResource.Manager["RES_TASKFORM_WORKSTOPLIGHT_BASEWORK"], false, "", true);
                oBusinessTopic.SetFormat("slwork_basework", "string", 30);

                //work variance
                oBusinessTopic.AddAttribute("slwork_workvar", AssemblyResource.Manager["RES_TASKFORM_WORKSTOPLIGHT_WORKVAR"], false, "", true);
                oBusinessTopic.SetFormat("slwork_workvar", "string", 30);

                //cost stoplight group
                //cost
                oBusinessTopic.AddAttribute("slcost_cost", AssemblyResource.Manager["RES_TASKFORM_COSTSTOPLIGHT_COST"], false, "", true);
                oBusinessTopic.SetFormat("slcost_cost", "string", 30);

                //baseline cost
                oBusinessTopic.AddAttribute("slcost_basecost", AssemblyResource.Manager["RES_TASKFORM_COSTSTOPLIGHT_BASECOST"], false, "", true);
                oBusinessTopic.SetFormat("slcost_basecost", "string", 30);

                //cost variance
                oBusinessTopic.AddAttribute("slcost_costvar", AssemblyResource.Manager["RES_TASKFORM_COSTSTOPLIGHT_COSTVAR"], false, "", true);
                oBusinessTopic.SetFormat("slcost_costvar", "string", 30);

                // resource assignments group
                oBusinessTopic.AddGroup("resgroup", AssemblyResource.Manager["RES_TASKFORM_TABASSIGNMENTS"]);

                //resource assignments table
                //rows 1 to 5
                for (int i = 1; i <= 5; i++)
                {
                    // Declares keys resource1 to resource5 in "resgroup", each labelled with the
                    // localized header, a space and the row number. The Set method clears and
                    // fills exactly these five keys.
                    oBusinessTopic.AddAttribute("resource" + i, AssemblyResource.Manager["RES_TASKFORM_ASSNGRIDHDR_RESNAME"] + " " + i, false, "resgroup", true);
                }

                //predlinks group
                oBusinessTopic.AddGroup("links", AssemblyResource.Manager["RES_TASKFORM_TABLINKS"]);

                //predecessor links tables
                //rows 1 to 5
                for (int i = 1; i <= 5; i++)
                {
                    // Declares keys link1 to link5 in the "links" group, labelled the same way as
                    // the resource rows.
                    oBusinessTopic.AddAttribute("link" + i, AssemblyResource.Manager["RES_TASKFORM_PREDLINKNAME"] + " " + i, false, "links", true);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Initializes the Custom Properties of the Data Container
        /// of the Task topic.
        /// </summary>
        /// <param name="oDocument">MindManager document</param>
        /// <param name="oTopic">MindManager topic</param>
        public void SetTaskSMPBusinessTopicValues(Document oDocument, Topic oTopic)
        {
            // The variable i is reused: first as the reset loop index, then as the 1-based row
            // number. It advances only when a row is actually written.
            int i = 0;  // iterator
            int iNoResources = 0; // number of resources to be added
            int iNoPrecLinks = 0; // number of precedence links to be added
            string sResource = "";
            string sTopicText = "";
            string sLinkType = "";
            string sPrecedenceLink = "";

            // Any failure stops filling at that point; rows already cleared or written stay as
            // they are.
            try
            {
                // convert the SMP data from the mm datacontainer into SMP DOM Objects
                TaskAdapter oTask = new TaskAdapter();
                // The TaskAdapter is filled by reference from the topic's current data; every
                // value below comes from it.
                moMMDataManager.GetTaskData(oTopic, ref oTask);

                // make sure, businesstopicURI is set
                if (oTopic.BusinessTopic.BusinessTypeUri == "" || oTopic.BusinessTopic.BusinessTypeUri == null)
                {
                    // The URI is set only when empty or null, so an existing URI is kept; the
                    // project method always overwrites it.
                    oTopic.BusinessTopic.BusinessTypeUri = "http://schemas.vendor.example/MindManager/PSLinker/2003/Task";
                }

                // Take it easy, don't see datacontainer (might cause crashes on toggel ci)! 
                oTopic.DataContainer.Visible = false;
                // The container is hidden and its view mode set to basic only before any value
                // is written.
                oTopic.DataContainer.CustomProperties.CustomPropertiesViewMode = MmCustomPropertiesViewMode.mmCustomPropertiesViewModeBasicOnly;

                // set data container values
                //taskname
                oTopic.DataContainer.CustomProperties.SetCustomPropertyValue("taskname", oTask.Name);

                // start date
                oTopic.DataContainer.CustomProperties.SetCustomPropertyValue("taskstartdate", oTask.StartDate.ToString());

                // duration
                oTopic.DataContainer.CustomProperties.SetCustomPropertyValue("duration", oTask.DurationUI.ToString("#0.0") + " " + moProjectRules.ConvertUIDurationFormatToString(oTask.DurationFormatUI));
                
                // resource assignment group values
                // first: reset the empty table values to blank * * * * * * * * * * * * * * * * * * * * * *                            
                for (i = 1; i <= 5; i++)
                {                    
                    // All five rows are cleared first so values from an earlier call do not
                    // linger. For example, with four resources before and two now, rows 3 and 4
                    // would otherwise still show the old names.
                    oTopic.DataContainer.CustomProperties.SetCustomPropertyValue("resource" + i, "");
                }

                //second: add new values
                // we can add maximum 5 values - just check!
                if (oTask.Assignments.Count > 5)
                {
                    // Only five rows exist, so a task with, say, eight assignments fills rows 1 to
                    // 5.
                    iNoResources = 5;
                }
                else
                {
                    iNoResources = oTask.Assignments.Count;
                }

                // loop through all assignments of the task
                i = 1;
                // The index j runs over assignments from 0 while i counts rows from 1; here they
                // always stay in step, so assignment j lands in row j+1.
                for (int j = 0; j < iNoResources; j++)
                {
                    // some format additions are required

                    // build counter string
                    sResource = oTask.Assignments[j].ResourceName;
                    // The fifth row gets the localized "more" marker appended only when there are
                    // more assignments than rows. For example, with seven assignments, row 5 shows
                    // the fifth name plus the marker, and the sixth and seventh are not shown.
                    if (j == 4 && oTask.Assignments.Count > 5)
                    {
                        // special cases lastitem > 5: insert more sign                       
                        sResource = sResource + " " + AssemblyResource.Manager["RES_TASK_BUSITOPIC_MORERESOURCES"];
                    }

                    // add data container row
                    oTopic.DataContainer.CustomProperties.SetCustomPropertyValue("resource" + i, sResource);
                    i = i + 1;
                }

                // preelecessor link group values
                // first: reset the empty table values to blank * * * * * * * * * * * * * * * * * * * * * *                            
                for (i = 1; i <= 5; i++)
                {
                    // The same reset is done for the link rows, for the same reason as the
                    // resource rows.
                    oTopic.DataContainer.CustomProperties.SetCustomPropertyValue("link" + i, "");
                }

                //second: add new values
                // we can add maximum 5 values - just check!
                if (oTask.PredecessorLinks.Count > 5)
                {
                    // The link count is capped at five, matching the rows declared in
                    // CreateTaskSMPDataContainer.
                    iNoPrecLinks = 5;
                }
                else
                {
                    iNoPrecLinks = oTask.PredecessorLinks.Count;
                }

                // loop through all links
                i = 1;
                Topic oTmpTopic;

                // Unlike the resource loop, a link whose topic cannot be found writes nothing and
                // does not advance i, so the rows stay contiguous. For example, if link 2 of 3 is
                // unresolved, link 3 goes into row 2 and row 3 stays blank.
                for (int j = 0; j < iNoPrecLinks; j++)
                {
                    // some format additions are required
                    // fetch the text of the linked topic
                    oTmpTopic = moMMMapManager.SearchTopicByPSLinkerGUID(oDocument, oTask.PredecessorLinks[j].PredPSLinkerGUID);
                    if (oTmpTopic != null)
                    {
                        sTopicText = oTmpTopic.Text;

                        // convert the link type
                        switch (oTask.PredecessorLinks[j].Type)
                        {
                            // Link type codes 0 to 3 map to localized names; any other code gives
                            // empty text, so the row reads as the topic text followed by " ()".
                            case 3:
                                sLinkType = AssemblyResource.Manager["RES_LINKTYPE_BEGINBEGIN"];
                                break;
                            case 2:
                                sLinkType = AssemblyResource.Manager["RES_LINKTYPE_BEGINEND"];
                                break;
                            case 1:
                                sLinkType = AssemblyResource.Manager["RES_LINKTYPE_ENDBEGIN"];
                                break;
                            case 0:
                                sLinkType = AssemblyResource.Manager["RES_LINKTYPE_ENDEND"];
                                break;
                            default:
                                sLinkType = "";
                                break;
                        }

                        // build link string
                        sPrecedenceLink = sTopicText + " (" + sLinkType + ")";
                        // The marker depends on j, the fifth link in the list, not on the fifth
                        // row written. If an earlier link was skipped, the marked link lands in a
                        // lower row; if the fifth link itself is unresolved, no marker appears at
                        // all.
                        if (j == 4 && oTask.PredecessorLinks.Count > 5)
                        {
                            // special cases lastitem > 5: insert more sign
                            sPrecedenceLink = sPrecedenceLink + " " + AssemblyResource.Manager["RES_TASK_BUSITOPIC_MOREITEMS"];
                        }

                        // add the datacontainer row
                        oTopic.DataContainer.CustomProperties.SetCustomPropertyValue("link" + i, sPrecedenceLink);
                        // The row counter advances only here, after a row has been written.
                        i = i + 1;
                    }
                }
            }
            catch (System.Exception)
            {
                // do nothing
            }
        }
    }
}
