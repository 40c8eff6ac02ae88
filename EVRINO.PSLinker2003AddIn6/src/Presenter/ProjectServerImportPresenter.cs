/*
 * Drives the server project import dialog. The constructor pairs the given view with a new
 * ProjectServerImportModel. RefreshList asks a fresh ProjectPlanManager for the current user's
 * projects of one type and hands the list to the view. Open then copies the view's selected
 * project ID into the model. Errors during a refresh are shown through the view's Message rather
 * than thrown.
 */
using System;

using System.Windows.Forms;
using EVRINO.PSLinkerAddIn.Components;
using EVRINO.PSLinkerAddIn.Configuration;
using EVRINO.PSLinkerAddIn.Models;
using EVRINO.PSLinkerAddIn.Views;

namespace EVRINO.PSLinkerAddIn.Presenter
{
	public class ProjectServerImportPresenter
	{
        #region the class instance vars

		private IServerImportView moView	        = null;
		private ProjectServerImportModel moModel	= null;

		#endregion

		#region the class properties

		//=========================================================================
		/// <summary>
		/// Get the View
		/// </summary>
		//=========================================================================
		public IServerImportView View
		{
			get{return moView;}
		}

		//=========================================================================
		/// <summary>
		/// Get/Set the model
		/// </summary>
		//=========================================================================
		public ProjectServerImportModel Model
		{
			get{return moModel;}
            set{moModel = value;}
		}

		#endregion

		//=========================================================================
		/// <summary>
		/// Creates a new <para>ProjectServerImportModel</para> instance.
		/// </summary>
		//=========================================================================
		public ProjectServerImportPresenter(IServerImportView oView)
		{
			moView = oView;
			// The model can be replaced later through the Model setter; Open writes into whichever
			// instance is current at that time.
			moModel = new ProjectServerImportModel();
		}

		//=========================================================================
		/// <summary>
		/// Refreshes the project list for the current user.
		/// </summary>
		//=========================================================================
		public void RefreshList(ProjectPlanManager.enumProjectTypes enmProjectType)
		{
			ProjectPlanManager oDocMan			= null;

			try 
			{
				// The wait cursor is restored in finally, so it is reset even when the list query
				// fails.
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				oDocMan = new ProjectPlanManager();
				// A new manager is created for each refresh, and nothing is kept between calls.
				moView.ProjectList  = oDocMan.GetProjectListForCurrentUser(enmProjectType);

				moView.UpdateView();
			}
			catch(Exception oEx)
			{
				ShowErrorMessage(oEx.Message);
			}
			finally 
			{
				oDocMan=null;
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}

		//=========================================================================
		/// <summary>
		/// Gathers user input before closing the form.
		/// </summary>
		//=========================================================================
		public void Open()
		{
			// Only the ID is copied; SelectedProjectType is not set here.
			moModel.SelectedProjectID = moView.SelectedProjectID;
		}

		public void Close()
		{

		}

		//=========================================================================
		/// <summary>
		/// Passes a meaningfull message about the error and updates the view.
		/// </summary>
		//=========================================================================
		private void ShowErrorMessage(string strMessage)
		{
			moView.Message=strMessage;
			moView.UpdateView();
		}
	}
}
