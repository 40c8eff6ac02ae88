/*
 * Adapts a Project 2003 Professional client to the ProjectClientSynchronizer contract. The
 * constructor creates a PDSConversion and a Prj2003ProfessionalManager once. Creating, updating,
 * connecting and disconnecting are all passed to that shared manager. Loading a schedule takes a
 * separate path: a short-lived Prj2003ProfessionalAgent exports the file as PDS XML, and
 * PDSProjectDataParser turns that XML into a Project. In each try block, ApplicationExceptions are
 * rethrown unchanged, and any other exception becomes an ApplicationException whose message is the
 * class prefix plus a localized resource text plus the original message.
 */
using System;

using System.IO;

using System.Xml;

using EVRINO.PSLinker2003;
using EVRINO.PSLinker2003.ProjectSyncFactory;
using EVRINO.PSLinker2003.ProjectDataModel;
using EVRINO.PSLinker2003.ProjectDataParser;
using EVRINO.PSLinker2003.PDSConversionHelper;
using EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface;

namespace EVRINO.PSLinkerAddIn.Project2003ClientProjectSynchronizer {
    /// <summary>
    /// Project 2003 Professional Synchronizer Implementation Class
    /// </summary>
    public class Project2003ProfessionalSynchronizerImpl : ProjectClientSynchronizer, IDisposable {
        //Class name constant
        private const string CLASSNAME = "[Project2003LocalProjectSynchronizer] ";

        //PDS error code constants
        private const int PDS_RSPROJECTNOTFOUND = 1000;
        private const int PDS_RSPROJECTALREADYEXISTS = 1001;
        private const int PDS_RSRESOURCENOTFOUND = 2000;
        private const int PDS_PROJECTRESOURCEALREADYEXISTS = 1101;
        
        //PDSConversion object
        private PDSConversion moPDSConversion = null;
        
        //Project2003 Professional
        private Prj2003ProfessionalManager moProjectProfessionalManager = null;

        //Result Object:
        private string mstrResult = "";
       

        #region Constructors
        /// <summary>
        /// Project2003 Professional Synchronizer Constructor
        /// </summary>
        public Project2003ProfessionalSynchronizerImpl() {
            // Both helpers are built together, so a failure in either stops construction. The
            // cause is kept as the inner exception of the ApplicationException that is thrown.
            try {
                moPDSConversion = new PDSConversion();
                moProjectProfessionalManager = new Prj2003ProfessionalManager();
            } catch (Exception exc) {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_CreateProject2003ProfessionalSynchronizer"] + exc.Message, exc);
            }
        }
        #endregion

        
        #region Interface Properties
        /// <summary>
        /// Returns mstrResult as stored. It starts as an empty string.
        /// </summary>
        public override string Result {
            get { return mstrResult; }
        }
        #endregion


        #region Interface Methods
        /// <summary>
        /// Create a new Project 2003 Professional project file for a supplied PPS Project instance
        /// </summary>
        /// <param name="oSyncProject">The Project instance</param>
        public override int CreateNewProjectFile(Project oSyncProject, bool bolOverwrite) {
            // The return value is whatever the manager returns. bolOverwrite is passed through
            // untouched, so the manager alone decides what happens when the file already exists.
            try {                
                return moProjectProfessionalManager.CreateNewProjectFile(oSyncProject, bolOverwrite);
            } catch (ApplicationException appExc) {
                // Errors that are already ApplicationExceptions, such as those the manager raises
                // with its own text, go out as they are. This keeps them from picking up a second
                // class prefix and resource message.
                throw appExc;
            } catch (Exception exc) {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ExecuteCreateProjectFile"] + exc.Message, exc);
            }
        }


        /// <summary>
        /// Update the schedule data for the current project. Usually because another project is to be
        /// synchronized to the current project.
        /// </summary>
        /// <param name="oSyncProject"></param>
        public override void UpdateExistingProjectFile(Project oSyncProject) {
            try {
                // The Project instance is handed to the manager, which writes its schedule data
                // into the existing project file.
                moProjectProfessionalManager.UpdateExistingProjectFile(oSyncProject);
            } catch (ApplicationException appExc) {
                throw appExc;
            } catch (Exception exc) {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_UpdateExistingProjectFileException"] + exc.Message, exc);
            }
        }

        /// <summary>
        /// Connect to client application
        /// </summary>
        public override void ConnectToClient()  {
            try {
                // Connecting goes through the same shared manager that the create and update calls
                // use.
                moProjectProfessionalManager.Connect();
            } catch (ApplicationException appExc) {
                throw appExc;
            } catch (Exception exc) {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ConnectToClient"] + exc.Message,exc);
            }
        }


        //Disconnect from Project2003 Professional
        public override void DisConnectFromClient() {
            try {
                // Disconnecting also goes through the shared manager. Failures come back wrapped
                // with their own resource key, so callers can tell them apart from connect
                // failures.
                moProjectProfessionalManager.DisConnectFromClient();
            } catch (ApplicationException appExc) {
                throw appExc;
            } catch (Exception exc) {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_DisConnectFromClient"] + exc.Message, exc); ;
            }
        }


        //Check whether a Project procject file exists in a specified Project folder
        public override bool ExistsProject(string strProjectFileName) {
            try {
                // File.Exists returns false, instead of throwing, for a null, empty or invalid
                // path or one that cannot be accessed. Such input therefore normally yields false
                // here.
                if (System.IO.File.Exists(strProjectFileName)) {
                    return true;
                } else {
                    return false;
                }
            } catch (ApplicationException appExc) {
                throw appExc;
            } catch (Exception exc) {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ExistsProjectException"] + exc.Message, exc);
            }
        }


        //Load an Project Professional schedule file into Project instance
        public override Project GetProject(string strProjectFileName) {
            Project oProject = null;
            Prj2003ProfessionalAgent projectProfessionalAgent = null;

            try {
                // A new agent is made on every call, separate from moProjectProfessionalManager.
                // Each load therefore runs in its own agent instance.
                projectProfessionalAgent = new Prj2003ProfessionalAgent();

                //Load the project in Project2003 Professional and get it as PDS XML
                XmlDocument xmlDoc = projectProfessionalAgent.ExecuteGetProjectAsPDSXml(strProjectFileName);

                //Convert the PDS XML document into a Project instance
                PDSProjectDataParser pdsProjectDataParser = new PDSProjectDataParser();
                // The parser takes a string, so the exported document is serialized with OuterXml
                // first.
                oProject = pdsProjectDataParser.Parse(xmlDoc.OuterXml);

                // On success the agent is disposed here and the local set to null, so the finally
                // block skips it and it is not disposed twice. If an exception is thrown, the
                // local is still set and the finally block disposes it.
                projectProfessionalAgent.Dispose();
                projectProfessionalAgent = null;

                return oProject;
            } catch (ApplicationException appExc) {
                throw appExc;
            } catch (Exception exc) {
                // The file name is passed into the resource lookup so the localized message can
                // name the file that failed to load.
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GetProjectException", strProjectFileName] + exc.Message, exc);
            } finally {
                if (projectProfessionalAgent != null) {
                    projectProfessionalAgent.Dispose();
                }
            }
        }


        //Get project XML
        public override string GetProjectXML(string strProjectFileName) {
            try {
                return "";
            }
            catch (ApplicationException appExc) {
                throw appExc;
            }
            catch (Exception exc) {
                throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GetProjectException", strProjectFileName] + exc.Message, exc);
            }
        }


        //Build the TaskNote maxsize exceeded message
        private String BuildTaskNoteMaxSizeMessage(Int64 lngNoteLength, Int64 lngLimit) {
            // Wraps the localized message in a small RTF document with an Arial font table. \b
            // turns bold on before the message, \b0 turns it off, and \par ends the paragraph.
            // Both the note length and the limit are passed to the resource lookup as format
            // arguments.
            string strMsg = 
               @"{\rtf1\ansi\ansicpg1252\deff0\deflang1031{\fonttbl{\f0\fswiss\fprq2\fcharset0 Arial;}}" +
                @"{\*\generator Riched20 5.50.99.2009;}\viewkind4\uc1\pard\b\f0\fs16 " +
                   AssemblyResource.Manager["RES_ERR_TASKNOTE_EXCEEDS_SIZELIMIT", lngNoteLength, lngLimit] +
                @"\b0\par}";

            return strMsg;          
        }

        #endregion


        #region IDisposable Members

        public void Dispose() {
           
        }

        #endregion
    }
}
