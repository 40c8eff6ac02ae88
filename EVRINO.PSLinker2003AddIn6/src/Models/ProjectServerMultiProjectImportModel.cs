using System.Collections;

namespace EVRINO.PSLinkerAddIn.Models
{
	/// <summary>
	/// Summary description for ProjectServerMultiProjectImportModel.
	/// </summary>
	public class ProjectServerMultiProjectImportModel
	{
		#region the instance vars

		private Hashtable				htSelectedProjectList					= null;

		#endregion



		#region the instance properties

		//=========================================================================
		/// <summary>
		/// Get/Set selected project list
		/// </summary>
		//=========================================================================
		public Hashtable SelectedProjectList
		{
			get{return htSelectedProjectList;}
			set{htSelectedProjectList=value;}
		}
		#endregion
	
		#region the ctor/dtor

		//=========================================================================
		/// <summary>
		/// public default ctor, do some init
		/// </summary>
		//=========================================================================
		public ProjectServerMultiProjectImportModel()
		{
			htSelectedProjectList=new Hashtable();
		}
		#endregion
	}
}
