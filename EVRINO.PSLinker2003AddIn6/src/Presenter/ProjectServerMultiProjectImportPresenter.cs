/*
 * Loads the current user's project list of a chosen type into a view through RefreshList, then
 * Open copies the ProjectID of each row the user ticked into the model's SelectedProjectList.
 * Errors in either step are not thrown but put into the view's Message and shown with UpdateView.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EVRINO.PSLinkerAddIn.Views;
using EVRINO.PSLinkerAddIn.Models;
using EVRINO.PSLinkerAddIn.Components;

namespace EVRINO.PSLinkerAddIn.Presenter
{
	public class ProjectServerMultiProjectImportPresenter 
	{
		private IServerMultiProjectImportView moView=null;
		private ProjectServerMultiProjectImportModel moModel=null;

		//Constructors
		public ProjectServerMultiProjectImportPresenter(IServerMultiProjectImportView oView)
		{
			moView = oView;
			moModel = new ProjectServerMultiProjectImportModel();
		}
		public IServerMultiProjectImportView View
		{
			get{return moView;}
		}
		public ProjectServerMultiProjectImportModel Model
		{
			get{return moModel;}
			set{moModel = value;}
		}

		public void RefreshList(ProjectPlanManager.enumProjectTypes enmProjectType)
		{
			ProjectPlanManager oProjectPlanMgr = null;
			try
			{
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
				oProjectPlanMgr = new ProjectPlanManager();
				moView.ProjectList = oProjectPlanMgr.GetProjectListForCurrentUser(enmProjectType);

				moView.UpdateView();
			}
			catch(Exception ex)
			{
				ShowErrorMessage(ex.Message);
			}
			finally
			{
				oProjectPlanMgr = null;
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
		public void Open()
		{
			try
			{
				int intUID = 0;
				bool bolIsSelected = false;
			
				// The list is rebuilt from scratch on each Open, so unticking a row drops it, and
				// key and value are both the ProjectID text. A row whose IsSelected or ProjectID
				// fails to parse ends the loop, and the rows added before it stay.
				moModel.SelectedProjectList.Clear();


				foreach(DataRow row in moView.ProjectList.Tables[0].Rows)
				{
					bolIsSelected = bool.Parse(row["IsSelected"].ToString());
					
					if (bolIsSelected)
					{
						intUID = int.Parse(row["ProjectID"].ToString());
						moModel.SelectedProjectList.Add(intUID.ToString(),intUID.ToString());
					}
				}
			}
			catch(Exception ex)
			{
				ShowErrorMessage(ex.Message);
			}
		}
		public void Close()
		{
		}

		//Helpers
		private void ShowErrorMessage(string strMessage)
		{
			moView.Message =strMessage;
			moView.UpdateView();
		}
	}
}
