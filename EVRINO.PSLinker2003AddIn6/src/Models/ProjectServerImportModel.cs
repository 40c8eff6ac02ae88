/*
 * Holds what the user picked in the server import dialog: ProjectServerImportPresenter.Open copies
 * the view's selected project ID into SelectedProjectID, and SelectedProjectType carries a
 * ProjectPlanManager project type. The class only stores values and checks nothing.
 */
namespace EVRINO.PSLinkerAddIn.Models
{
	/// <summary>
	/// Summary description for ProjectServerImportModel.
	/// </summary>
	public class ProjectServerImportModel
	{
        #region the instance vars
		/// <summary>
		/// Not initialised here, so it holds the enum's zero value until SelectedProjectType is
		/// set.
		/// </summary>
		private Components.ProjectPlanManager.enumProjectTypes		enmProjectType;
		/// <summary>
		/// Zero until Open copies the view's selection; no validity check is made.
		/// </summary>
		private int					mintSelectedProjectID				= 0;
		#endregion

		#region the class constructor
		//=========================================================================
		/// <summary>
		/// Constructor
		/// </summary>
		//=========================================================================
		public ProjectServerImportModel()
		{
		}
		#endregion
	
		#region the class properties
		//=========================================================================
		/// <summary>
		/// Gets/Sets the SelectedProjectID.
		/// </summary>
		//=========================================================================
		public int SelectedProjectID
		{
			get{return mintSelectedProjectID;}
			set{mintSelectedProjectID=value;}
		}

		//=========================================================================
		/// <summary>
		/// Gets/Sets the SelectedProjectType enum value.
		/// </summary>
		//=========================================================================
		public EVRINO.PSLinkerAddIn.Components.ProjectPlanManager.enumProjectTypes SelectedProjectType
		{
			get{return enmProjectType;}
			set{enmProjectType=value;}
		}
		#endregion
	}
}
