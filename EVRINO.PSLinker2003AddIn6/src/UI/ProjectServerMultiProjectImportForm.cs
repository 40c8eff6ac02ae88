/*
 * Lists the server's projects in a grid with a tick-box column, so the user can mark several for a
 * combined import. The presenter created in the constructor fills ProjectList and calls
 * UpdateView, which binds a name-sorted view of the first table and applies the column styles.
 * Clicking a tick box flips the IsSelected value in the bound DataSet, and the ProjectList getter
 * hands that same DataSet back with the ticks in it. Open and Cancel only notify the presenter and
 * close the dialog with the matching result.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using EVRINO.PSLinkerAddIn.Components;
using EVRINO.PSLinkerAddIn.Daten;
using EVRINO.PSLinkerAddIn.Views;
using EVRINO.PSLinkerAddIn.Presenter;

namespace EVRINO.PSLinkerAddIn.UI
{
	/// <summary>
	/// Auswahl mehrerer Projekte vom Project Server
	/// </summary>
	public class ProjectServerMultiProjectImportForm : System.Windows.Forms.Form, IServerMultiProjectImportView
	{
		#region Members
		private System.Windows.Forms.DataGrid dgProjects;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butOpen;
		private System.Windows.Forms.Label lblInfo;		
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Created with this form as its view. Open and Cancel forward to whichever presenter this
		/// field holds.
		/// </summary>
		private ProjectServerMultiProjectImportPresenter moPresenter = null;				

		private int mintSelectedProjectID = 0;
		private bool mbolSetProjectsGridLayout = false;
		/// <summary>
		/// The same DataSet the grid edits. Ticks made in the grid are written to its IsSelected
		/// column, and ProjectList returns it with those ticks.
		/// </summary>
		private DataSet moDSProjectList = null;	
		private Hashtable htSelectedProjectList = null;
		#endregion
		#region Konstruktoren
		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="ProjectServerMultiProjectImportForm"></see>-Klasse.
		/// </summary>
		public ProjectServerMultiProjectImportForm()
		{			
			// initialize components
			InitializeComponent();
			// create main presenter
			moPresenter = new ProjectServerMultiProjectImportPresenter(this);

			// setup forms layout
			UISetupForm();			
		}
		#endregion

		/// <summary>
		/// Presenter des Formulars
		/// </summary>
		public ProjectServerMultiProjectImportPresenter Presenter
		{
			get
			{
				return moPresenter;
			}
			set
			{
				moPresenter = value;
			}
		}

		#region Clean up
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dgProjects = new System.Windows.Forms.DataGrid();
			this.lblInfo = new System.Windows.Forms.Label();
			this.butCancel = new System.Windows.Forms.Button();
			this.butOpen = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgProjects)).BeginInit();
			this.SuspendLayout();
			// 
			// dgProjects
			// 
			this.dgProjects.AllowSorting = false;
			this.dgProjects.DataMember = "";
			this.dgProjects.FlatMode = true;
			this.dgProjects.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgProjects.Location = new System.Drawing.Point(8, 32);
			this.dgProjects.Name = "dgProjects";
			this.dgProjects.Size = new System.Drawing.Size(416, 168);
			this.dgProjects.TabIndex = 0;
			this.dgProjects.Click += new System.EventHandler(this.dgProjects_Click);
			this.dgProjects.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgProjects_MouseUp);
			// 
			// lblInfo
			// 
			this.lblInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblInfo.Location = new System.Drawing.Point(8, 8);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(416, 16);
			this.lblInfo.TabIndex = 1;
			this.lblInfo.Text = "<info>";
			this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butCancel.Location = new System.Drawing.Point(344, 224);
			this.butCancel.Name = "butCancel";
			this.butCancel.TabIndex = 2;
			this.butCancel.Text = "<cancel>";
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butOpen
			// 
			this.butOpen.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butOpen.Location = new System.Drawing.Point(264, 224);
			this.butOpen.Name = "butOpen";
			this.butOpen.TabIndex = 3;
			this.butOpen.Text = "<open>";
			this.butOpen.Click += new System.EventHandler(this.butOpen_Click);
			// 
			// ProjectServerMultiProjectImportForm
			// 
			this.AcceptButton = this.butOpen;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(434, 256);
			this.ControlBox = false;
			this.Controls.Add(this.butOpen);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.dgProjects);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProjectServerMultiProjectImportForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "<title>";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.ProjectServerImportForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgProjects)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region IServerMultiProjectImportView Members
		
		/// <summary>
		/// Informationstext setzen
		/// </summary>
		public string Message
		{
			set
			{				
				this.lblInfo.Text = value;				
			}
		}

		/// <summary>
		/// Titel des Forms setzen
		/// </summary>
		public string Title
		{
			set
			{
				this.Text = value;
			}
		}

		/// <summary>
		/// Zurückzugebende Projektliste
		/// </summary>
		public Hashtable SelectedProjectList
		{
			get
			{
				return htSelectedProjectList;
			}
		}

		/// <summary>
		/// Die Projektliste festlegen
		/// </summary>
		public System.Data.DataSet ProjectList
		{
			get
			{
				return moDSProjectList;
			}
			set
			{
				moDSProjectList = value;				
			}
		}

		/// <summary>
		/// Usersicht aktuallisieren
		/// </summary>
		public void UpdateView()
		{
			// show list
			this.dgProjects.DataSource = moDSProjectList.Tables["ProjectsTable"];
			// setup list
			UISetupProjectsGrid();
			// redraw form
			this.Refresh();
		}

		#endregion
		#region UI Funktionen
		/// <summary>
		/// Oberfläche des Fomulars festlegen
		/// </summary>
		private void UISetupForm()
		{
			this.Text = AssemblyResource.Manager["RES_SERVERMULTIPROJECTIMPORTFORM_TITLE"];
			this.lblInfo.Text = AssemblyResource.Manager["RES_SERVERMULTIPROJECTIMPORTFORM_INFO"];

			this.butOpen.Text = AssemblyResource.Manager["RES_SERVERMULTIPROJECTIMPORTFORM_BUTTON_OPEN"];
			this.butCancel.Text = AssemblyResource.Manager["RES_SERVERMULTIPROJECTIMPORTFORM_BUTTON_CANCEL"];
		}

		/// <summary>
		/// Oberfläche eingabefeld für Projekte aufsetzen
		/// </summary>
		private void UISetupProjectsGrid()
		{
			// tabstyle
			if (mbolSetProjectsGridLayout == false)
			{
				DataGridTableStyle sProjectsView = new DataGridTableStyle();
				sProjectsView.MappingName = "ProjectsTable";

				// IsSelected is the only editable column and sits at index 0, the column the click
				// handler toggles. Setting AllowNull to false keeps the box to checked or
				// unchecked, with no third null state.
				DataGridColumnStyle col0 = new DataGridBoolColumn();
				col0.MappingName = "IsSelected";
				col0.HeaderText = "";
				((DataGridBoolColumn)col0).AllowNull = false;
				col0.Width = 30;
				col0.ReadOnly = false;
				sProjectsView.GridColumnStyles.Add(col0);
				
				// The ID and name columns reuse the single-project dialog's resource keys for
				// their headers.
				DataGridTextBoxColumn col1 = new DataGridWithoutActiveCellColumn2();
				col1.MappingName = "ProjectID";
				col1.HeaderText = AssemblyResource.Manager["RES_SERVERIMPORTFORM_PROJECTLISTHDR_PROJECTID"];
				col1.Width = 40;
				col1.ReadOnly = true;
				sProjectsView.GridColumnStyles.Add(col1);

				DataGridTextBoxColumn col2 = new DataGridWithoutActiveCellColumn2();
				col2.MappingName = "ProjectName";
				col2.HeaderText = AssemblyResource.Manager["RES_SERVERIMPORTFORM_PROJECTLISTHDR_PROJECTNAME"];
				col2.Width = 300;
				col2.ReadOnly = true;
				sProjectsView.GridColumnStyles.Add(col2);

				// --- Projekte im Data-Grid anzeigen ---
				sProjectsView.GridLineStyle = DataGridLineStyle.Solid;
				sProjectsView.BackColor = Color.White;
				sProjectsView.GridLineStyle = DataGridLineStyle.Solid;
				sProjectsView.GridLineColor = Color.Gray;
				sProjectsView.AllowSorting = false;
				sProjectsView.RowHeadersVisible = false;
				sProjectsView.RowHeaderWidth = 10;

				dgProjects.CaptionVisible = false;
				dgProjects.BackgroundColor = Color.White;
				dgProjects.AllowSorting = false;
				dgProjects.FlatMode = false;
				dgProjects.ColumnHeadersVisible = true;

				dgProjects.TableStyles.Clear();
				dgProjects.TableStyles.Add(sProjectsView);
				
				// sorting
				DataView dvProjectList;
				// Init dataview
				dvProjectList = moDSProjectList.Tables[0].DefaultView;
				// Sorting by name reorders the rows on screen. A tick is written through the grid
				// to the row it shows, so it lands on the matching DataRow.
				dvProjectList.Sort = "ProjectName ASC" ;
				// Hides the append row, so no empty row can be ticked.
				dvProjectList.AllowNew = false;

				// project list
				dgProjects.DataSource = dvProjectList;
			}
		}
		#endregion
		#region EventHandling
		/// <summary>
		/// Zeile in Liste anwählen bei MouseUp
		/// </summary>
		private void dgProjects_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Point aktPoint = new Point(e.X, e.Y);
			DataGrid.HitTestInfo hti = dgProjects.HitTest(aktPoint);

			// Moves the current cell and highlights the row when a data cell is hit, so the row
			// being ticked is also shown as selected.
			if (hti.Type == DataGrid.HitTestType.Cell)
			{
				dgProjects.CurrentCell = new DataGridCell(hti.Row, hti.Column);
				dgProjects.Select(hti.Row);
			}
		}

		/// <summary>
		/// Buttonklick
		/// </summary>
		private void butOpen_Click(object sender, System.EventArgs e)
		{			
			// Presenter informieren (Logik)
			moPresenter.Open();

			// No ticked row is required: Open is called and OK returned even when nothing is
			// ticked.
			this.DialogResult = DialogResult.OK;

			// Close dialog
			this.Close();
		}

		/// <summary>
		/// Buttonklick
		/// </summary>
		private void butCancel_Click(object sender, System.EventArgs e)
		{
			// Presenter informieren (Logik)
			moPresenter.Close();

			// Rückgabewert
			this.DialogResult = DialogResult.Cancel;

			// Close dialog
			this.Close();
		}

		private void dgProjects_Click(object sender, System.EventArgs e)
		{
			// Any exception from the hit test, the cell read or the cast is swallowed, and the
			// click then has no further effect.
			try
			{
				// Click carries no coordinates, so the current cursor position is converted to
				// grid coordinates for the hit test.
				Point aktPoint = this.dgProjects.PointToClient(Control.MousePosition);
				DataGrid.HitTestInfo hti = this.dgProjects.HitTest(aktPoint);


				// Only column 0, the IsSelected tick box, is toggled here; clicks on the read-only
				// ID or name cells do nothing.
				if (((hti.Type == DataGrid.HitTestType.Cell))&&(hti.Column == 0))
				{
					// Reads the IsSelected cell at column 0. A DBNull value becomes an empty
					// string, which skips the toggle.
					string sProjectID  = dgProjects[hti.Row, 0].ToString();
					if (!sProjectID.Equals( ""))
					{
						// Writing through the grid indexer flips the stored value, e.g. a cell
						// holding false becomes true. The cast requires the cell to hold a bool.
						dgProjects[hti.Row, 0] = !((bool)dgProjects[hti.Row, 0] );
					}
				}
			}
			catch (Exception)
			{				
			}
		}

		private void ProjectServerImportForm_Load(object sender, System.EventArgs e)
		{		
		}
		#endregion
	}
}
