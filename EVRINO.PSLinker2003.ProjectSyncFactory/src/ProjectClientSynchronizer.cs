using System;
using EVRINO.PSLinker2003.ProjectDataModel;
namespace EVRINO.PSLinker2003.ProjectSyncFactory
{
	/// <summary>
	///General Description for all the participating Synchronizer Objects.
	///
	///Note: ClientSynchronizer Objects only synchronize Project-Project relations.
	///It does not consider checkout-, checkin-issues within an Enterprise Environment.
	///</summary>
	public abstract class ProjectClientSynchronizer
	{
		//Parameter for Defining the Insert Position
		public enum enumPositions {enmBefore =1, enmAt =2, enmAfter=3}
		
		
		// Return of the Last Method call
		public abstract string Result {get;}
		
		// A method, which makes the Connection to the Client
		// and instanciates the necessary Objects.
		public abstract void ConnectToClient();

		//A method, which creates a new Project File (a) if Overwrite is set to true: 
		//creates the File with the latest Revision Numbers for all Tasks.
		//b) if Overwrite is not set to true: creates the File with the Revision Numbers
		//for the tasks specified in the Project Object instance.
		//returns 0,1,3 (the revision number of the project);
		//-1 indicates an error
		public abstract int CreateNewProjectFile(Project oProject, bool bolOverwrite);

		//A method, which Updates the Project File (Task with given RevisionNumber in
		//intermediate File has to be newer than Rev. Number for Task in Project File 
		//(otherwise ignored)
		public abstract void UpdateExistingProjectFile(Project oProject);
		

		//A method, which disconnects from the Client and releases
		//all instantiated Objects on the client.
		public abstract void DisConnectFromClient();

		//A method, which returns true, if Project exists in connection,
		//false, if not.
		public abstract bool ExistsProject(string strProjectFileName);
	
		//A method, which returns the Project information, if the Project is valid
		//in the context of the Client.
		public abstract Project GetProject(string  strProjectFileName);

		//A method, which returns the Project Information as Project XML,
		//if the Project is valid in the context of the Client.
		public abstract string GetProjectXML(string strProjectFileName);
		
		
	}//End of public abstract class ProjectClientSynchronizer
} //End of namespace EVRINO.PSLinker2003.ProjectSyncFactory
