/*
 * Shows the server's projects or templates in a read-only grid, sorted by name, and returns the ID
 * of the one the user picks. The constructor creates the presenter with this form as its view. The
 * presenter pushes a DataSet through ProjectList and then calls UpdateView, which binds and styles
 * the grid. Clicking a cell moves the grid's current row, and the Open button reads the ProjectID
 * from that row into SelectedProjectID before notifying the presenter and closing with OK. The
 * radio buttons ask the presenter to reload the list for the other project type.
 */
using System;
using System.Drawing;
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
	/// Auswahl eines Projekts oder einer Vorlage vom Project Server
	/// </summary>
	public class ProjectServerImportForm : System.Windows.Forms.Form, IServerImportView
	{
		#region Members
		private System.Windows.Forms.DataGrid dgProjects;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butOpen;
		private System.Windows.Forms.Label lblInfo;		
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Built with this form as its view, so the presenter can reach the form's properties.
		/// Replacing it through Presenter redirects all later button and radio-button calls.
		/// </summary>
		private ProjectServerImportPresenter moPresenter = null;		
		private System.Windows.Forms.GroupBox grpListOptions;
		private System.Windows.Forms.RadioButton rbProjects;
		private System.Windows.Forms.RadioButton rbTemplates;
		/// <summary>
		/// Written by the radio-button handlers only after the presenter has refreshed the list.
		/// The presenter can also set it through SelectedProjectType.
		/// </summary>
		private ProjectPlanManager.enumProjectTypes enmSelectedProjectType;

		/// <summary>
		/// Stays 0 unless Open has been clicked while a row is current.
		/// </summary>
		private int mintSelectedProjectID = 0;
		private bool mbolSetProjectsGridLayout = false;
		/// <summary>
		/// Held until UpdateView binds it. UpdateView and UISetupProjectsGrid both dereference it,
		/// so ProjectList must be set before UpdateView runs.
		/// </summary>
		private DataSet moDSProjectList = null;	
		#endregion
		#region Konstruktoren
		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="ProjectServerImportForm"></see>-Klasse.
		/// </summary>
		public ProjectServerImportForm()
		{			
			// initialize components
			InitializeComponent();
			// create main presenter
			moPresenter = new ProjectServerImportPresenter(this);

			// setup forms layout
			UISetupForm();			
		}
		#endregion

		/// <summary>
		/// Presenter des Formulars
		/// </summary>
		public ProjectServerImportPresenter Presenter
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
			this.grpListOptions = new System.Windows.Forms.GroupBox();
			this.rbTemplates = new System.Windows.Forms.RadioButton();
			this.rbProjects = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.dgProjects)).BeginInit();
			this.grpListOptions.SuspendLayout();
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
			// grpListOptions
			// 
			this.grpListOptions.Controls.Add(this.rbTemplates);
			this.grpListOptions.Controls.Add(this.rbProjects);
			this.grpListOptions.Location = new System.Drawing.Point(8, 208);
			this.grpListOptions.Name = "grpListOptions";
			this.grpListOptions.Size = new System.Drawing.Size(192, 40);
			this.grpListOptions.TabIndex = 4;
			this.grpListOptions.TabStop = false;
			this.grpListOptions.Text = "<Ansicht>";
			// 
			// rbTemplates
			// 
			this.rbTemplates.Location = new System.Drawing.Point(88, 16);
			this.rbTemplates.Name = "rbTemplates";
			this.rbTemplates.Size = new System.Drawing.Size(96, 16);
			this.rbTemplates.TabIndex = 1;
			this.rbTemplates.Text = "<Vorlagen>";
			this.rbTemplates.CheckedChanged += new System.EventHandler(this.rbTemplates_CheckedChanged);
			// 
			// rbProjects
			// 
			this.rbProjects.Checked = true;
			this.rbProjects.Location = new System.Drawing.Point(8, 16);
			this.rbProjects.Name = "rbProjects";
			this.rbProjects.Size = new System.Drawing.Size(72, 16);
			this.rbProjects.TabIndex = 0;
			this.rbProjects.TabStop = true;
			this.rbProjects.Text = "<Projekte>";
			this.rbProjects.CheckedChanged += new System.EventHandler(this.rbProjects_CheckedChanged);
			// 
			// ProjectServerImportForm
			// 
			this.AcceptButton = this.butOpen;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(434, 256);
			this.ControlBox = false;
			this.Controls.Add(this.grpListOptions);
			this.Controls.Add(this.butOpen);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.dgProjects);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProjectServerImportForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "<title>";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.ProjectServerImportForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgProjects)).EndInit();
			this.grpListOptions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region IServerImportView Members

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
		/// Zurückzugebende Projekt ID
		/// </summary>
		public int SelectedProjectID
		{
			get
			{
				return mintSelectedProjectID;
			}
		}

		/// <summary>
		/// Die Projektliste festlegen
		/// </summary>
		public System.Data.DataSet ProjectList
		{
			set
			{
				moDSProjectList = value;				
			}
		}

		/// <summary>
		/// Ausgewähltem Projekt Typ festlegen
		/// </summary>
		public ProjectPlanManager.enumProjectTypes SelectedProjectType
		{
			set
			{
				enmSelectedProjectType = value;
			}
			get
			{
				return enmSelectedProjectType;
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
			// Resource texts replace the designer placeholders such as <title>. This runs once
			// from the constructor, after InitializeComponent has created the controls.
			this.Text = AssemblyResource.Manager["RES_SERVERIMPORTFORM_TITLE"];
			this.lblInfo.Text = AssemblyResource.Manager["RES_SERVERIMPORTFORM_INFO"];

			this.butOpen.Text = AssemblyResource.Manager["RES_SERVERIMPORTFORM_BUTTON_OPEN"];
			this.butCancel.Text = AssemblyResource.Manager["RES_SERVERIMPORTFORM_BUTTON_CANCEL"];

			this.grpListOptions.Text = AssemblyResource.Manager["RES_SERVERIMPORTFORM_GROUPBOX_VIEW"];
			this.rbProjects.Text = AssemblyResource.Manager["RES_SERVERIMPORTFORM_RADIOBUTTON_PROJECTS"];
			this.rbTemplates.Text = AssemblyResource.Manager["RES_SERVERIMPORTFORM_RADIOBUTTON_TEMPLATES"];
		}

		/// <summary>
		/// Oberfläche eingabefeld für Projekte aufsetzen
		/// </summary>
		private void UISetupProjectsGrid()
		{
			// tabstyle
			if (mbolSetProjectsGridLayout == false)
			{
				// The grid applies a table style only when its MappingName matches the TableName
				// of the bound list. The view bound below comes from Tables[0], so that table must
				// be named ProjectsTable, or the grid shows its default columns instead.
				DataGridTableStyle sProjectsView = new DataGridTableStyle();
				sProjectsView.MappingName = "ProjectsTable";
				// ProjectID is the first column style, which is why the Open button reads column 0
				// as the project ID.
				DataGridTextBoxColumn col1 = new DataGridWithoutActiveCellColumn();
				col1.MappingName = "ProjectID";
				col1.HeaderText = AssemblyResource.Manager["RES_SERVERIMPORTFORM_PROJECTLISTHDR_PROJECTID"];
				col1.Width = 40;
				col1.ReadOnly = true;
				sProjectsView.GridColumnStyles.Add(col1);

				DataGridTextBoxColumn col2 = new DataGridWithoutActiveCellColumn();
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
				// The grid is rebound to this sorted view, replacing the table that UpdateView
				// bound a moment earlier, so row indexes follow name order. The Open button reads
				// the ID through the grid, so the ID always matches the row the user sees.
				dvProjectList.Sort = "ProjectName ASC" ;
				// Hides the grid's append row, so every row shown comes from the DataSet.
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

			// Only a hit on a data cell moves the selection; headers and empty space leave the
			// current row as it was. Setting CurrentCell is what moves CurrentRowIndex, which the
			// Open button reads.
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
			int selectedRow = dgProjects.CurrentRowIndex;

			// CurrentRowIndex is -1 when the grid has no current row. In that case the dialog
			// stays open and the presenter is not called.
			if (selectedRow < 0)
			{
				return;
			}

			// Column 0 holds the ProjectID text of the current row, e.g. "42" parses to 42. It is
			// stored before moPresenter.Open runs, so SelectedProjectID already returns it during
			// Open.
			int projectID = int.Parse(dgProjects[selectedRow, 0].ToString());

			// Setzen des Wertes der zurückgegeben werden soll
			mintSelectedProjectID = projectID;			

			// Presenter informieren (Logik)
			moPresenter.Open();

			// Rückgabewert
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

		private void rbTemplates_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged also fires on the button losing its check when the choice switches.
			// This guard lets only the newly checked button reload the list.
			if (this.rbTemplates.Checked)
			{
				this.moPresenter.RefreshList(ProjectPlanManager.enumProjectTypes.enmTypeTemplates);
				// Assigned after RefreshList returns, so while the presenter refreshes, the
				// SelectedProjectType getter still returns the previous type.
				enmSelectedProjectType = ProjectPlanManager.enumProjectTypes.enmTypeTemplates;
			}
		}

		private void rbProjects_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.rbProjects.Checked)
			{
				this.moPresenter.RefreshList(ProjectPlanManager.enumProjectTypes.enmTypeProjects);
				// Same order as the template handler: the list is refreshed first, then the type
				// is recorded.
				enmSelectedProjectType = ProjectPlanManager.enumProjectTypes.enmTypeProjects;
			}
		}

		private void ProjectServerImportForm_Load(object sender, System.EventArgs e)
		{		
		}
		#endregion
	}
}
