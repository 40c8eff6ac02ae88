namespace EVRINO.PSLinker2003.ProjectSyncFactory
{
	public abstract class ProjectSynchronizerFactory
	{
		//A SynchronizerFactory can create a Concrete Project Synchronizer for each
		//Objectmodel which represents a Project on a specific Project Server system.(like Project2003 Server)
		public abstract ProjectSynchronizer CreateProjectSynchronizer(enumProjectServerSystems enumProjectSystem);
	} //End of public class ProjectSynchronizerFactory
}
