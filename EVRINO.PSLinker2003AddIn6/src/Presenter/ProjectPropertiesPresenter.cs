/*
 * Connects a project-properties view to a Project data model. Assigning Model subscribes
 * onModelUpdate to the project's UpdateEvent, and setting Model does not fill the view itself.
 * After that, each model update pushes the name, start date, saved and updated stamps and a
 * resource table into the view. Save runs the other way: it validates the name, copies the name
 * and start date back, rebuilds the model's resources from the view's table, then raises
 * SaveEvent; Cancel only raises CancelEvent. Errors are shown through the view's Message and
 * UpdateView rather than thrown, and Save depends on Model having been set.
 */
using System;
using System.Data;
using System.Windows.Forms;

using EVRINO.PSLinkerAddIn.Configuration;
using EVRINO.PSLinkerAddIn.Models;
using EVRINO.PSLinkerAddIn.Views;
using EVRINO.PSLinkerAddIn.Components;
using EVRINO.PSLinker2003.ProjectDataModel ;

namespace EVRINO.PSLinkerAddIn.Presenter
{
	public class ProjectPropertiesPresenter
	{
		#region the delegates

		public delegate void SaveHandler(object sender );
		public delegate void CancelHandler(object sender );

		#endregion

		#region the events

		/// <summary>
		/// Raised at the end of a successful Save, after the model has been updated, and only if a
		/// handler is attached; this presenter is passed as the sender.
		/// </summary>
		public event SaveHandler SaveEvent;
		/// <summary>
		/// Raised by Cancel; an exception from a handler is caught there and shown as a view
		/// message.
		/// </summary>
		public event CancelHandler CancelEvent;

		#endregion

		#region the instance vars

		private IProjectPropertiesView                      moView              = null;
        private EVRINO.PSLinker2003.ProjectDataModel.Project moProjectModel = null;
		/// <summary>
		/// Tracks whether onModelUpdate is currently attached to moProjectModel.UpdateEvent, so the
		/// Model setter never subscribes twice.
		/// </summary>
		private bool				                        bolModelUpdateHandlerAttached	    = false;

		/// <summary>
		/// Counters for the negative placeholder IDs given to resources without a UID or EUID. They
		/// only decrease and persist across Save calls, so each such resource saved through this
		/// presenter gets a distinct value.
		/// </summary>
		private int					                        mintInternalResourceUID				= 0;
		private int					                        mintInternalResourceEUID			= 0;

		/// <summary>
		/// Supplies SetDefaultTime, which Save uses to set the time part of the start date.
		/// </summary>
		EVRINO.PSLinkerAddIn.Components.Project2003Rules moProject2003Rules = null;

		#endregion

        public ProjectPropertiesPresenter(IProjectPropertiesView oView)
		{
			moView = oView;
			bolModelUpdateHandlerAttached=false;			
			moProject2003Rules = new Project2003Rules();
		}

		//=========================================================================
		/// <summary>
		/// Gets/sets the Project2003/PSLinker process model.
		/// </summary>
		//=========================================================================
        public EVRINO.PSLinker2003.ProjectDataModel.Project Model
		{
			set
			{
				// Detaches from the old model only when a different instance arrives. Reassigning
				// the same object keeps the existing subscription, and the second if below then
				// skips adding another.
				if ( bolModelUpdateHandlerAttached == true && moProjectModel != null && !object.ReferenceEquals(moProjectModel, value) )
				{
					moProjectModel.UpdateEvent -= new EVRINO.PSLinker2003.ProjectDataModel.Project.UpdateHandler(onModelUpdate);
					bolModelUpdateHandlerAttached=false;
				}
				moProjectModel = value;
				// After a switch the flag is false, so the new model gets exactly one handler;
				// setting null leaves the presenter unsubscribed.
				if ( bolModelUpdateHandlerAttached == false && moProjectModel != null )
				{
					// add UPDATE event handler, whenever new Session is assigned
					moProjectModel.UpdateEvent += new EVRINO.PSLinker2003.ProjectDataModel.Project.UpdateHandler(onModelUpdate);
					bolModelUpdateHandlerAttached=true;
				}
			}
			get{return moProjectModel;}
		}

		public IProjectPropertiesView View
		{
			get{return moView;}
		}

		/// <summary>
		/// Builds the empty table shape shared by the view and UICreateLocalResourcesDataSet. The
		/// columns are added in the order ID, IsSelected, PSLinkerGUID, ResourceID, ResourceUID,
		/// ResourceEUID, Name, which differs from the order in which the column objects were
		/// created.
		/// </summary>
		public DataSet CreateLocalResourcesDataSet()
		{
			DataSet                 objLocalResourcesDataSet        = new DataSet("LocalResources");
			DataTable               objLocalResourcesData           = new DataTable("LocalResourcesTable");
			DataColumn              objColumn                       = new DataColumn("ID", typeof(int));
			DataColumn              objColumn1                      = new DataColumn("IsSelected", typeof(bool));
			DataColumn              objColumn2                      = new DataColumn("PSLinkerGUID", typeof(string));
			DataColumn              objColumn3                      = new DataColumn("ResourceUID", typeof(int));
			DataColumn              objColumn4                      = new DataColumn("ResourceEUID", typeof(int));
			DataColumn              objColumn5                      = new DataColumn("ResourceID", typeof(int));
			DataColumn              objColumn6                      = new DataColumn("Name", typeof(string));

			// Resources
			objLocalResourcesData.Columns.Add(objColumn);
			objLocalResourcesData.Columns.Add(objColumn1);
			objLocalResourcesData.Columns.Add(objColumn2);
			objLocalResourcesData.Columns.Add(objColumn5);
			objLocalResourcesData.Columns.Add(objColumn3);
			objLocalResourcesData.Columns.Add(objColumn4);
			objLocalResourcesData.Columns.Add(objColumn6);

			objLocalResourcesDataSet.Tables.Add(objLocalResourcesData);

			// The three numeric resource keys accept DBNull, which Save replaces with generated
			// values.
			objLocalResourcesDataSet.Tables["LocalResourcesTable"].Columns["ResourceID"].AllowDBNull = true;
			objLocalResourcesDataSet.Tables["LocalResourcesTable"].Columns["ResourceUID"].AllowDBNull = true;
			objLocalResourcesDataSet.Tables["LocalResourcesTable"].Columns["ResourceEUID"].AllowDBNull = true;

			// ID numbers the rows 0, 1, 2 and so on as they are added; it is a row key only, and
			// Save never copies it into the model.
			objLocalResourcesDataSet.Tables["LocalResourcesTable"].Columns["ID"].AutoIncrement = true;
			objLocalResourcesDataSet.Tables["LocalResourcesTable"].Columns["ID"].AutoIncrementStep = 1;
			objLocalResourcesDataSet.Tables["LocalResourcesTable"].Columns["ID"].AutoIncrementSeed = 0;

			return(objLocalResourcesDataSet);
		}

		/// <summary>
		/// Returns true only when the name is valid and the whole model update plus SaveEvent ran
		/// without an exception; otherwise the view shows a message and false is returned.
		/// </summary>
		public bool Save()
		{
			bool        bolReturnValue          = false;

			try
			{
                bool        bolProjectNameValid     = true;

				// validate project name
				if( IsValidProjectName( moView.ProjectName ) == false)
				{
                    bolProjectNameValid = false;
				}
				if(bolProjectNameValid == false)
				{
					// The model is left untouched when the name is rejected.
					ShowErrorMessage(AssemblyResource.Manager["RES_ERR_UI_INVALIDPROJECTNAME", new object[]{moView.ProjectName}]);
					return(bolReturnValue);
				}				
				moProjectModel.ProjectName = moView.ProjectName;

				// add or remove time from date
				moProjectModel.StartDate  = moProject2003Rules.SetDefaultTime(Project2003Rules.enumTimeTypes.enmStartTime, moView.StartDate.Date);

				// update resources
				int intUID=0;
				int intEUID=0;
				int intID=0;
				string strName="";
				string strPSLinkerGUID="";
				Resource oResource = null;

				// Cleared before the loop so the view's table fully replaces the resources; an
				// exception part way through leaves the model with only the rows added so far.
				moProjectModel.Resources.Clear();
				foreach (DataRow objLocalResources in moView.LocalResources.Tables[0].Rows)
				{
					// Example: two rows with an empty ResourceUID on the first Save get -1 and -2,
					// and a later Save continues at -3, because the counter lives as long as the
					// presenter.
					if (objLocalResources["ResourceUID"] == System.DBNull.Value)
					{
						mintInternalResourceUID = mintInternalResourceUID - 1;
						intUID = mintInternalResourceUID;
					}
					else
					{
						// Parsed through ToString, so any cell type whose text is an integer is
						// accepted.
						intUID=int.Parse(objLocalResources["ResourceUID"].ToString());
					}

					if (objLocalResources["ResourceEUID"] == System.DBNull.Value)
					{
						mintInternalResourceEUID = mintInternalResourceEUID - 1;
						intEUID = mintInternalResourceEUID;
					}
					else
					{
						intEUID=int.Parse(objLocalResources["ResourceEUID"].ToString());
					}

					if (objLocalResources["ResourceID"] == System.DBNull.Value)
					{
						// Every row with a missing ResourceID gets -1, unlike UID and EUID, which
						// count down.
						intID=-1;
					}
					else
					{
						intID=int.Parse(objLocalResources["ResourceID"].ToString());
					}

					strName=objLocalResources["Name"].ToString();
					strPSLinkerGUID=objLocalResources["PSLinkerGUID"].ToString();
					
					// Rows without a PSLinkerGUID get a new GUID; the GUID, whether given or
					// generated, is the key passed to Resources.Add.
					if (strPSLinkerGUID == "")
					{
						strPSLinkerGUID = Guid.NewGuid().ToString();
					}
					
					oResource = new Resource();
					oResource.UID = intUID;
					oResource.ID = intID;
					oResource.EUID = intEUID;
					oResource.Name = strName;
					oResource.PSLinkerGUID = strPSLinkerGUID;

					moProjectModel.Resources.Add(strPSLinkerGUID, oResource);
				}

				// Raised only after all resources are in the model; an exception from a handler is
				// caught below, and Save returns false.
				if(SaveEvent != null) SaveEvent( this );

				bolReturnValue = true;
			}
			catch(Exception oEx)
			{
				ShowErrorMessage(oEx.Message);
			}
			finally
			{
			}
			return(bolReturnValue);
		}

		public void Cancel()
		{
			try
			{
				if(CancelEvent != null) CancelEvent( this );
			}
			catch(Exception oEx)
			{
				ShowErrorMessage(oEx.Message);
			}
			finally
			{
			}
		}

		//=========================================================================
		/// <summary>
		/// Handles Project2003/PSLinker process model UPDATE event, updates the view.
		/// </summary>
		//=========================================================================
		private void onModelUpdate(Object subject,  bool bolUpdateView)
		{
			// Subjects that are not a Project are ignored. The view's name and dates come from the
			// subject, but the resource table below is built from moProjectModel.
			if (subject is EVRINO.PSLinker2003.ProjectDataModel.Project)
			{
				moView.ProjectName = ( (EVRINO.PSLinker2003.ProjectDataModel.Project)subject ).ProjectName;

				System.Data.DataSet objLocalResources;

				// A DateTime of zero ticks means unset, so the view keeps its current start date
				// when the model has none.
				if ( ((EVRINO.PSLinker2003.ProjectDataModel.Project)subject).StartDate.Equals(new DateTime(0)) == false)
				{
					moView.StartDate = ((EVRINO.PSLinker2003.ProjectDataModel.Project)subject).StartDate;
				}

				// A zero MMLastSaved shows the not-saved text instead of a timestamp built from
				// the short date and long time.
				if ( ((EVRINO.PSLinker2003.ProjectDataModel.Project)subject).MMLastSaved.Equals(new DateTime(0)) == false)
				{
					moView.ProjectLastSavedInfo =	
						AssemblyResource.Manager["RES_PROJECTFORM_LASTSAVED"] + " " +
						((EVRINO.PSLinker2003.ProjectDataModel.Project)subject).MMLastSaved.ToShortDateString() + "  " +
						((EVRINO.PSLinker2003.ProjectDataModel.Project)subject).MMLastSaved.ToLongTimeString();
				}
				else
				{
					moView.ProjectLastSavedInfo =	
						AssemblyResource.Manager["RES_PROJECTFORM_NOTSAVED"];
				}

				if ( ((EVRINO.PSLinker2003.ProjectDataModel.Project)subject).MMLastUpdated.Equals(new DateTime(0)) == false)
				{
					// has the diagram once been updated?
					moView.ProjectLastUpdatedInfo = 
						AssemblyResource.Manager["RES_PROJECTFORM_LASTUPDATED"] + " " +
						((EVRINO.PSLinker2003.ProjectDataModel.Project)subject).MMLastUpdated.ToShortDateString() + "  " +  
						((EVRINO.PSLinker2003.ProjectDataModel.Project)subject).MMLastUpdated.ToLongTimeString();;
				}
				else
				{
					// diagram never saved!
					moView.ProjectLastUpdatedInfo		= AssemblyResource.Manager["RES_PROJECTFORM_NOTUPDATED"];
				}
				
				// Rebuilt from moProjectModel on every update; null comes back if building fails,
				// after an error message has already been shown.
				objLocalResources = UICreateLocalResourcesDataSet();

				moView.LocalResources=objLocalResources;

				// When bolUpdateView is false, the view's properties still change but UpdateView
				// is not called.
				if(bolUpdateView == true)
				{
					moView.UpdateView();
				}
			}
		}

		private System.Data.DataSet UICreateLocalResourcesDataSet()
		{
			try
			{
				DataSet                 objLocalResourcesDataSet        = null;
				objLocalResourcesDataSet = CreateLocalResourcesDataSet();

				// IsSelected starts false on every row, and ID is filled by the auto-increment
				// column.
				foreach(Resource oResource in moProjectModel.Resources)
				{
					DataRow objDataRow = objLocalResourcesDataSet.Tables["LocalResourcesTable"].NewRow();
					objDataRow["IsSelected"] = false;
					objDataRow["PSLinkerGUID"] = oResource.PSLinkerGUID;
					objDataRow["ResourceID"] = oResource.ID;
					objDataRow["ResourceUID"] = oResource.UID;
					objDataRow["ResourceEUID"] = oResource.EUID;
					objDataRow["Name"] = oResource.Name;
				
					objLocalResourcesDataSet.Tables["LocalResourcesTable"].Rows.Add(objDataRow);
				}
						
				return(objLocalResourcesDataSet);
			}
			catch(Exception)
			{
				ShowErrorMessage(AssemblyResource.Manager["RES_ERR_UI_CREATELOCALRESOURCESDATASET"]);
				// This null reaches the view's LocalResources through onModelUpdate.
				return(null);
			}
		}

		//=========================================================================
		/// <summary>
		/// Passes a meaningfull message about the error and updates the view.
		/// </summary>
		//=========================================================================
		private void ShowErrorMessage(string strMessage)
		{
			// Every error path in this presenter ends here, and each one also triggers a full view
			// refresh.
			moView.Message = strMessage;
			moView.UpdateView();
		}

		//=========================================================================
		/// <summary>
		/// Validates the project name.
		/// </summary>
		//=========================================================================
		private bool IsValidProjectName(string strProjectName)
		{
			// Accepts 1 to 250 characters and checks only the length, so a name made of spaces
			// passes; a null name throws on Length, which Save's catch turns into a message.
			bool		bolReturnValue = true;
								
			// validate project name (not empty, not too long)
			if(strProjectName.Length == 0 || strProjectName.Length > 250)
			{
				bolReturnValue = false;
			}

			return(bolReturnValue);
		}
	}
}
