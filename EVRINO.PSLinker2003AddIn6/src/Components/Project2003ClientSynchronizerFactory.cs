using System;
using EVRINO.PSLinker2003.ProjectSyncFactory;
using EVRINO.PSLinkerAddIn.Project2003ClientProjectSynchronizer;




namespace EVRINO.PSLinkerAddIn.Components
{
    /// <summary>
    /// Summary description for Project2003ClientSynchronizerFactory.
    /// </summary>
    public class Project2003ClientSynchronizerFactory : ProjectClientSynchronizerFactory
    {

        #region Private fields

        private const string CLASSNAME = "[Project2003ClientSynchronizerFactory] ";

        #endregion Private fields


        /// <summary>
        /// Constructor.
        /// </summary>
		public Project2003ClientSynchronizerFactory()
        {

        }


        /// <summary>
        /// This method is the central factory method for projectsynchronizers. For each supported project system we have to 
        /// provide a sychronizer instance in the factory, which is implementled in a client class which realizes ProjectClientSynchronizer in every 
        /// single addin-project
        /// </summary>
        /// <param name="enmProjectSystem"></param>
        /// <returns></returns>
		public override ProjectClientSynchronizer CreateProjectSynchronizer(enumProjectClientSystems enmProjectSystem)
        {
            ProjectClientSynchronizer oSynchronizer;

            try
            {
                switch (enmProjectSystem)
                {
                    case enumProjectClientSystems.enmProject2003Professional:
                        oSynchronizer = (ProjectClientSynchronizer)new Project2003ProfessionalSynchronizerImpl();
                        break;
                    default:
                        oSynchronizer = null;
                        break;
                }
            }
			catch (System.ApplicationException e)
			{
				throw (e);
			}
			catch (System.Exception e)
			{
				throw new System.ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_CreateProjectClientSynchronizer"]+ e.Message,e);
			}	
				
			return oSynchronizer;

        }

    }
}
