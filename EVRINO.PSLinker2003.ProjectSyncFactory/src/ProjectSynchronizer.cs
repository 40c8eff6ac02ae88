using System;
using EVRINO.PSLinker2003.ProjectDataModel;
namespace EVRINO.PSLinker2003.ProjectSyncFactory
{
	/// <summary>
	/// General Description for all the participating Synchronizer Objects.
	/// 
	/// Note: Synchronizer Objects only synchronize Project Project-Project relations.
	/// 
	///</summary>
	public abstract class ProjectSynchronizer
	{
		//Parameter for Defining the Insert Position
		public enum enumPositions {enmBefore =1, enmAt =2, enmAfter=3}
	
		// Return of the Last Method call
		public abstract string Result {get;}
		
		//Props for establishing as Connection String depending on the system
		public abstract string SessionCookie {get;set;}
		public abstract string ConnectionString {get;set;}
		

		//A method, which returns TRUE if the Version of the Project Server matches with
		//the definitions of the synchronizer.
		public abstract bool IsValidProjectInstallation();
		//A method, which returns TRUE, if the Project Serivce (enterprise) is available
		public abstract bool IsProjectServiceAvailable();
	
		//A method, which returns true, if ProjectID exists in the Project Server/database,
		//false, if not.
		public abstract bool ExistsProject(int intProjectID);
		
		// A method, which checks out the Project by the Project ID
		// The Session Cookie for EPM 2003 Must be sent first!.
		public abstract bool CheckoutProject(int intProjectID);
		
		// A method, which checks in the Project by the Project ID.
		// The session Cookie for EPM 2003 must be sent first!
		public abstract bool CheckinProject(int intProjectID);
		
		//A method, which returns the Project information by the Projec ID.
		public abstract Project GetProject(int intProjectID);
		
		// A method, which returns the Project as XML by the ProjectID
		public abstract string GetProjectXML(int intProjectID);
		
		//A method, which adds a whole new Project to the Project Server. 
		//returns the ProjectID: Attention!
		//A value of <> -1 does not necessarily mean success!
		public abstract int AddProject(Project oProject);
		
		//A method, which updates the entire Project to the entered Project ID
		//No new Tasks, Assignments, Links will be added except entire new Projects
		public abstract void UpdateProject(Project oProject);
	
		//A method, which inserts a Task below the supplied Parent with the supplied Task
		//Position is a Param!
		//For inserts at the end of a Project, the Parent ID must be 0 (Default Value of
		//the Parent Root Task of a Project)
		public abstract void InsertTask(int intProjectID, Task oTask,
										enumPositions enmInsertPosition, int intDestTaskID);
		
		//A method, which deletes a Task by the Project ID and 
		//its parent and its Task Root Task Guid (Project)
		public abstract void DeleteTask(int intProjectID, Task oTask);

		//A method, which updates a Task
		public abstract void UpdateTask(int intProjectID, Task oTask);
		
		// A method, which adds a Predecessorlink to the project
		public abstract void AddPredecessorLink(int intProjectID, PredecessorLink oPredecessorLink);
		
		//A method, which deletes the supplied Predecessor Link
		public abstract void DeletePredecessorLink(int intProjectID, PredecessorLink oPredecessorLink);
		
		//A method, which updates the supplied Predecessor Link
		public abstract void UpdatePredecessorLink(int intProjectID, PredecessorLink oPredecessorLink);
		
		//A method, which adds a new Assignment for the Resource to the Task
		public abstract void AddAssignment(int intProjectID, Task oTask, Assignment oAssignment);
		
		//A method, which deletes the supplied Assignment from the Task
		public abstract void DeleteAssignment(int intProjectID, Assignment oAssignment);
		
		//a Method, which updates the Assignment of the Task
		public abstract void UpdateAssignment(int intProjectID, Assignment oAssignment);
		
		//A method to add an Resource to a Project
		public abstract void AddResourceToProject(int intProjectID, Resource oResource);
		
		//A method to remove an Resource from a Project
		public abstract void DeleteResourceFromProject(int intProjectID, Resource oResource);
	} //End of public abstract class ProjectSynchronizer
}
