namespace EVRINO.PSLinker2003.ProjectSyncFactory
{
	public abstract class ProjectClientSynchronizerFactory
	{
		//A ClientSynchronizerFactory can create a Concrete Project Synchronizer (like Project2003 Professional).
		public abstract ProjectClientSynchronizer CreateProjectSynchronizer(enumProjectClientSystems enumProjectSystem);
	} //End of public class ProjectClientSynchronizerFactory
}
