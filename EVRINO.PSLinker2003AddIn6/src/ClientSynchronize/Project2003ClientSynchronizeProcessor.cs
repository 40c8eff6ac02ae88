/*
 * Takes a synchronize request as an XML string, parses it into a Project and then either creates a
 * new project file or updates an existing one through a synchronizer that a factory builds for the
 * Project 2003 Professional client. The calls must run in order: ProcessProjectSynchronizeRequest
 * sets moSyncProject, and SynchronizeProject then creates moProjectSynchronizer before the create
 * or update step uses it. Each method lets an ApplicationException pass unchanged and wraps any
 * other exception in one that carries the class name and a resource message.
 */
using System;
using EVRINO.PSLinkerAddIn.Components;
using EVRINO.PSLinker2003.ProjectSyncFactory;
using EVRINO.PSLinker2003.ProjectDataModel;
using EVRINO.PSLinker2003.SynchronizeRequestParser;
using EVRINO.PSLinker2003.PDSConversionHelper;


namespace EVRINO.PSLinkerAddIn.ClientSynchronize
{
    /// <summary>
    /// Summary description for Project2003ClientSynchronizeProcessor.
    /// </summary>
    public class Project2003ClientSynchronizeProcessor
    {
		#region Private fields

		private const   string	CLASSNAME			= "[Project2003ClientSynchronizeProcessor] ";
		private const	int		TASK_MARKED_AS_NEW	= -99999;
		private const	int		LINK_MARKED_AS_NEW	= -99999;				
		private         int     mintNewProjectID    = 0;
        private const	int		ASSIGNMENT_MARKED_AS_NEW = -99999;


        private         string  mstrRequestXML = "";

        private         ProjectClientSynchronizerFactory  moSyncFactory=null;
        private         ProjectClientSynchronizer         moProjectSynchronizer=null;

		private			ProjectSynchronizeRequestParser  moRequestParser=null;
		private			PDSConversion			         moPDSConversion=null;

		private			Project         moSyncProject=null;
		private			Project         moPrjProject=null;

		/// <summary>
		/// Holds the project parsed from the current request and is overwritten by each call to
		/// ProcessProjectSynchronizeRequest.
		/// </summary>
		private			bool            mbolTasksMarkedAsNew=false;

		#endregion Private fields




		/// <summary>
		/// Constructor.
		/// </summary>
		public Project2003ClientSynchronizeProcessor()
		{

			moPDSConversion			= new PDSConversion();
		}



		/// <summary>
		/// This method processes a sychronize request from the ASP.Net client. 
		/// </summary>
		/// <param name="strXML"></param>
		public void				ProcessProjectSynchronizeRequest(string strXML)
		{
			if (strXML == null)
				throw new System.ArgumentNullException("strXML");

			// The raw request is kept in a field, but the parser below reads the strXML argument
			// itself.
			mstrRequestXML = strXML;

            try
            {
                moRequestParser = new ProjectSynchronizeRequestParser();
                moRequestParser.Parse(strXML);

                moSyncProject       = moRequestParser.Project;

                SynchronizeProject();

			}
			catch (System.ApplicationException e)
			{
				// Already-wrapped errors from deeper calls are rethrown unchanged, so their
				// message gets no second class-name prefix.
				throw (e);
			}
			catch (System.Exception e)
			{
				throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ProcessProjectSynchronizeRequest"]+ e.Message,e);
			}
		}





		/// <summary>
		/// Synchronize all tasks.
		/// </summary>
		private void			SynchronizeProject()
		{
			try
			{
                moSyncFactory = new Project2003ClientSynchronizerFactory();
                moProjectSynchronizer = moSyncFactory.CreateProjectSynchronizer(enumProjectClientSystems.enmProject2003Professional);

                // Because || short-circuits, a negative ProjectID such as -1 goes straight to
                // creating the file without calling ExistsProject. A non-negative ID whose file is
                // missing also leads to a new file, created without overwrite.
                if (moSyncProject.ProjectID < 0 || (moProjectSynchronizer.ExistsProject(moSyncProject.ProjectFileName) == false))
                    CreateNewProjectFile(false);

				else
					SynchronizeExistingProject();

			}
			catch (System.ApplicationException e)
			{
				throw (e);
			}
			catch (System.Exception e)
			{
				throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SynchronizeProject"]	+ e.Message,e);
			}
		}






		/// <summary>
		/// Create a new project file.
		/// </summary>
		private int				CreateNewProjectFile(bool bolOverwrite)
		{
			try
			{
                
                int intNewProjectID = moProjectSynchronizer.CreateNewProjectFile(moSyncProject, bolOverwrite);
                // Writes the new ID back into the request's project, so later code sees the
                // created file's ID and not the request's value.
                moSyncProject.ProjectID = intNewProjectID;

                return intNewProjectID;
			}
			catch (System.ApplicationException e)
			{
				throw (e);
			}
			catch (System.Exception e)
			{
				// If the create call fails, the ID in this message is still the value from the
				// request, because the write-back above has not run.
				throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_CreateNewProjectFile", moSyncProject.ProjectID.ToString()]	+ e.Message,e);
			}
		}

		


		/// <summary>
		/// Synchronize with existing project file.
		/// </summary>
		private void			SynchronizeExistingProject()
		{

			try
			{
				moProjectSynchronizer.ConnectToClient();

                moProjectSynchronizer.UpdateExistingProjectFile(moSyncProject);

            }
			catch (System.ApplicationException e)
			{
				throw (e);
			}
			catch (System.Exception e)
			{
				throw new System.ApplicationException(CLASSNAME +  AssemblyResource.Manager["RES_ERR_SynchronizeExistingProject"]+ e.Message,e);
			}
            finally
            {
                // Runs even when ConnectToClient or the update throws, so the client connection is
                // released on every path.
                moProjectSynchronizer.DisConnectFromClient();

            }
	
		}





        /// <summary>
		/// Method for finding a task by UID.
		/// </summary>
		/// <param name="intTaskUID"></param>
		/// <returns></returns>
		private Task			GetTaskByTaskUID(Project oProject,int intTaskUID)
		{
			// Linear scan that returns the first task with a matching UID, or null if none matches
			// or the list is empty.
			foreach (Task oTask in oProject.Tasks)
			{
				if (oTask.TaskUID == intTaskUID)
					return oTask;
			}

			return null;
		}




		/// <summary>
		/// Get the Project object that represents the corresponding project document.
		/// </summary>
		private void				GetPrjProject(string strProjectName)
		{
			
			// Caches the first project fetched, so a later call with a different name returns that
			// same project. It also needs moProjectSynchronizer to be set first.
			if (moPrjProject != null)
				return;

			try
			{
                moPrjProject = moProjectSynchronizer.GetProject(strProjectName);

			}
			catch (System.ApplicationException e)
			{
				throw (e);
			}
			catch (System.Exception e)
			{
				throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GetPrjProject"] + e.Message,e);
				}
			}





	}
}
