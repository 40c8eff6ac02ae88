/*
 * Windows Forms view for editing a project's name and start date, showing last-saved and
 * last-updated text and an editable grid of local resources. The constructor builds the controls,
 * sets translated captions, creates a ProjectPropertiesPresenter with this form as its view, and
 * takes the local-resources DataSet from it. The presenter works through the view properties, and
 * UpdateView binds the grid. OK hands saving to the presenter, and resizing refits the grid's
 * first column.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using EVRINO.PSLinkerAddIn;
using EVRINO.PSLinkerAddIn.Views;
using EVRINO.PSLinkerAddIn.Presenter;
using System.Drawing.Drawing2D;

namespace EVRINO.PSLinkerAddIn.UI
{
	/// <summary>
	/// Implements IProjectPropertiesView so that ProjectPropertiesPresenter reads and writes the
	/// name, start date and status texts through plain properties and reports errors by setting
	/// Message. Construction order matters: controls and translated captions come first, then the
	/// presenter, which supplies the DataSet. UpdateView must run before the grid shows anything,
	/// and its first call fixes the grid style for good. After that, size changes only refit the
	/// single styled column, and OK passes control to the presenter's Save.
	/// </summary>
	public class ProjectPropertiesForm : System.Windows.Forms.Form, IProjectPropertiesView
	{
		#region Felder

		private const int RESOURCEMODE_ADD = 1;
		private const int RESOURCEMODE_MODIFY = 2;

        private System.Windows.Forms.Panel panelProperties;

		private System.Windows.Forms.DateTimePicker datStartDate;
		public System.Windows.Forms.Label lblProjectStartDate;
		public System.Windows.Forms.Label lblProjectName;
		public System.Windows.Forms.TextBox txtProjectName;
		private System.Windows.Forms.Panel panelButtons;
		public System.Windows.Forms.Button butOK;
		private System.Windows.Forms.Label lblPropertiesHeader;
		private System.Windows.Forms.GroupBox grpProperties;
		private System.Windows.Forms.Panel panelLocalResources;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Label lblAssignmentsHeader;
		private System.Windows.Forms.DataGrid dgLocalResources;
		private System.Windows.Forms.Label lblLocalResHdr;
		private System.Windows.Forms.Panel panelFooter;
		private System.Windows.Forms.Splitter splitter2;
		
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblProjectLastSaved;
		private System.Windows.Forms.Label lblProjectLastUpdated;

        /// <summary>
        /// Created by the presenter in the constructor and replaceable through LocalResources.
        /// UpdateView reads its table named "LocalResourcesTable", and the grid setup reads
        /// Tables[0], so both must exist before UpdateView is called.
        /// </summary>
        private DataSet moDSLocalResources = null;

		private int intResourceMode = RESOURCEMODE_ADD;
       
		/// <summary>
		/// Stays false until the first UpdateView builds the grid style, so the style and DataView
		/// binding are set up only once.
		/// </summary>
		private bool mbolSetLocalResourcesGridLayout = false;

		//Presenter
		private ProjectPropertiesPresenter moPresenter = null;

		#endregion

        #region Eigenschaften

		/// <summary>
		/// Set by the constructor, so replacing it later changes which presenter the OK button
		/// calls.
		/// </summary>
		public ProjectPropertiesPresenter Presenter
		{
			get { return moPresenter; }
			set { moPresenter = value; }
		}

		#endregion
        
		#region Konstruktoren

        /// <summary>
        /// SetupForm runs after InitializeComponent because it overwrites the placeholder captions
        /// that InitializeComponent assigns.
        /// </summary>
        public ProjectPropertiesForm()
        {
            InitializeComponent();

            SetupForm();

            // The presenter must exist before the next line asks it for the DataSet.
            moPresenter = new ProjectPropertiesPresenter(this);
            moDSLocalResources = moPresenter.CreateLocalResourcesDataSet();
		}
 
		/// <summary>
		/// Disposes the designer container when disposing is true; the base call then disposes the
		/// child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region InitializeComponent

		/// <summary>
		/// The panels and splitters all dock to Top, and Windows Forms docks the last added control
		/// first, so panelProperties, added last, sits at the very top. Reordering the Controls.Add
		/// calls at the end would reorder the stacked sections.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelProperties = new System.Windows.Forms.Panel();
			this.grpProperties = new System.Windows.Forms.GroupBox();
			this.lblPropertiesHeader = new System.Windows.Forms.Label();
			this.datStartDate = new System.Windows.Forms.DateTimePicker();
			this.lblProjectStartDate = new System.Windows.Forms.Label();
			this.lblProjectName = new System.Windows.Forms.Label();
			this.txtProjectName = new System.Windows.Forms.TextBox();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.butOK = new System.Windows.Forms.Button();
			this.panelLocalResources = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblLocalResHdr = new System.Windows.Forms.Label();
			this.lblAssignmentsHeader = new System.Windows.Forms.Label();
			this.dgLocalResources = new System.Windows.Forms.DataGrid();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelFooter = new System.Windows.Forms.Panel();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.lblProjectLastSaved = new System.Windows.Forms.Label();
			this.lblProjectLastUpdated = new System.Windows.Forms.Label();
			this.panelProperties.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelLocalResources.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgLocalResources)).BeginInit();
			this.SuspendLayout();
			// 
			// panelProperties
			// 
			this.panelProperties.Controls.Add(this.lblProjectLastUpdated);
			this.panelProperties.Controls.Add(this.lblProjectLastSaved);
			this.panelProperties.Controls.Add(this.grpProperties);
			this.panelProperties.Controls.Add(this.lblPropertiesHeader);
			this.panelProperties.Controls.Add(this.datStartDate);
			this.panelProperties.Controls.Add(this.lblProjectStartDate);
			this.panelProperties.Controls.Add(this.lblProjectName);
			this.panelProperties.Controls.Add(this.txtProjectName);
			this.panelProperties.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelProperties.Location = new System.Drawing.Point(0, 0);
			this.panelProperties.Name = "panelProperties";
			this.panelProperties.Size = new System.Drawing.Size(248, 136);
			this.panelProperties.TabIndex = 25;
			// 
			// grpProperties
			// 
			this.grpProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpProperties.Location = new System.Drawing.Point(0, 24);
			this.grpProperties.Name = "grpProperties";
			this.grpProperties.Size = new System.Drawing.Size(238, 5);
			this.grpProperties.TabIndex = 26;
			this.grpProperties.TabStop = false;
			// 
			// lblPropertiesHeader
			// 
			this.lblPropertiesHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblPropertiesHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPropertiesHeader.Location = new System.Drawing.Point(8, 8);
			this.lblPropertiesHeader.Name = "lblPropertiesHeader";
			this.lblPropertiesHeader.Size = new System.Drawing.Size(232, 16);
			this.lblPropertiesHeader.TabIndex = 25;
			this.lblPropertiesHeader.Text = "<Properties>";
			// 
			// datStartDate
			// 
			this.datStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.datStartDate.Location = new System.Drawing.Point(96, 64);
			this.datStartDate.Name = "datStartDate";
			this.datStartDate.Size = new System.Drawing.Size(144, 20);
			this.datStartDate.TabIndex = 13;
			// 
			// lblProjectStartDate
			// 
			this.lblProjectStartDate.AutoSize = true;
			this.lblProjectStartDate.Location = new System.Drawing.Point(4, 64);
			this.lblProjectStartDate.Name = "lblProjectStartDate";
			this.lblProjectStartDate.Size = new System.Drawing.Size(68, 16);
			this.lblProjectStartDate.TabIndex = 12;
			this.lblProjectStartDate.Text = "<Start Date>";
			// 
			// lblProjectName
			// 
			this.lblProjectName.AutoSize = true;
			this.lblProjectName.Location = new System.Drawing.Point(4, 40);
			this.lblProjectName.Name = "lblProjectName";
			this.lblProjectName.Size = new System.Drawing.Size(83, 16);
			this.lblProjectName.TabIndex = 11;
			this.lblProjectName.Text = "<ProjectName>";
			// 
			// txtProjectName
			// 
			this.txtProjectName.AcceptsTab = true;
			this.txtProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtProjectName.Location = new System.Drawing.Point(96, 40);
			this.txtProjectName.MaxLength = 50;
			this.txtProjectName.Name = "txtProjectName";
			this.txtProjectName.Size = new System.Drawing.Size(144, 20);
			this.txtProjectName.TabIndex = 10;
			this.txtProjectName.Text = "";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.butOK);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtons.Location = new System.Drawing.Point(0, 136);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(248, 24);
			this.panelButtons.TabIndex = 26;
			// 
			// butOK
			// 
			this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butOK.Location = new System.Drawing.Point(8, 0);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(59, 20);
			this.butOK.TabIndex = 11;
			this.butOK.Text = "<OK>";
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// panelLocalResources
			// 
			this.panelLocalResources.Controls.Add(this.groupBox1);
			this.panelLocalResources.Controls.Add(this.lblLocalResHdr);
			this.panelLocalResources.Controls.Add(this.lblAssignmentsHeader);
			this.panelLocalResources.Controls.Add(this.dgLocalResources);
			this.panelLocalResources.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelLocalResources.Location = new System.Drawing.Point(0, 163);
			this.panelLocalResources.Name = "panelLocalResources";
			this.panelLocalResources.Size = new System.Drawing.Size(248, 165);
			this.panelLocalResources.TabIndex = 27;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Location = new System.Drawing.Point(0, 24);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(238, 5);
			this.groupBox1.TabIndex = 38;
			this.groupBox1.TabStop = false;
			// 
			// lblLocalResHdr
			// 
			this.lblLocalResHdr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblLocalResHdr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLocalResHdr.Location = new System.Drawing.Point(8, 8);
			this.lblLocalResHdr.Name = "lblLocalResHdr";
			this.lblLocalResHdr.Size = new System.Drawing.Size(232, 16);
			this.lblLocalResHdr.TabIndex = 36;
			this.lblLocalResHdr.Text = "<Lokale Ressourcen>";
			// 
			// lblAssignmentsHeader
			// 
			this.lblAssignmentsHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblAssignmentsHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAssignmentsHeader.Location = new System.Drawing.Point(12, -24);
			this.lblAssignmentsHeader.Name = "lblAssignmentsHeader";
			this.lblAssignmentsHeader.Size = new System.Drawing.Size(224, 21);
			this.lblAssignmentsHeader.TabIndex = 35;
			this.lblAssignmentsHeader.Text = "<Ressourcenzuweisungen>";
			// 
			// dgLocalResources
			// 
			this.dgLocalResources.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgLocalResources.DataMember = "";
			this.dgLocalResources.FlatMode = true;
			this.dgLocalResources.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgLocalResources.Location = new System.Drawing.Point(8, 32);
			this.dgLocalResources.Name = "dgLocalResources";
			this.dgLocalResources.Size = new System.Drawing.Size(232, 128);
			this.dgLocalResources.TabIndex = 33;
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.SystemColors.Control;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 160);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(248, 3);
			this.splitter1.TabIndex = 28;
			this.splitter1.TabStop = false;
			// 
			// panelFooter
			// 
			this.panelFooter.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFooter.Location = new System.Drawing.Point(0, 331);
			this.panelFooter.Name = "panelFooter";
			this.panelFooter.Size = new System.Drawing.Size(248, 13);
			this.panelFooter.TabIndex = 29;
			// 
			// splitter2
			// 
			this.splitter2.BackColor = System.Drawing.SystemColors.Control;
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter2.Location = new System.Drawing.Point(0, 328);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(248, 3);
			this.splitter2.TabIndex = 30;
			this.splitter2.TabStop = false;
			// 
			// lblProjectLastSaved
			// 
			this.lblProjectLastSaved.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblProjectLastSaved.Location = new System.Drawing.Point(8, 96);
			this.lblProjectLastSaved.Name = "lblProjectLastSaved";
			this.lblProjectLastSaved.Size = new System.Drawing.Size(232, 16);
			this.lblProjectLastSaved.TabIndex = 27;
			// 
			// lblProjectLastUpdated
			// 
			this.lblProjectLastUpdated.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblProjectLastUpdated.Location = new System.Drawing.Point(8, 112);
			this.lblProjectLastUpdated.Name = "lblProjectLastUpdated";
			this.lblProjectLastUpdated.Size = new System.Drawing.Size(232, 16);
			this.lblProjectLastUpdated.TabIndex = 28;
			// 
			// ProjectPropertiesForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(248, 376);
			this.ControlBox = false;
			this.Controls.Add(this.panelFooter);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.panelLocalResources);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.panelProperties);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ProjectPropertiesForm";
			this.ShowInTaskbar = false;
			this.Text = "ProjectProperties";
			this.SizeChanged += new System.EventHandler(this.ProjectPropertiesForm_SizeChanged);
			this.panelProperties.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelLocalResources.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgLocalResources)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
        
		#region Properties

		public string Message
		{
			// Write-only: setting it shows the text through UIHelper.ShowErrorMessage, and nothing
			// is stored.
			set
			{
				UIHelper.ShowErrorMessage("", value);
			}
		}

		/// <summary>
		/// The text box limits typing to 50 characters through MaxLength, but the setter here does
		/// not trim longer values.
		/// </summary>
		public string ProjectName
		{
			get { return this.txtProjectName.Text; }
			set { this.txtProjectName.Text = value; }
		}

		/// <summary>
		/// Both info labels start empty and show only what the presenter writes into them.
		/// </summary>
		public string ProjectLastSavedInfo
		{
			get { return this.lblProjectLastSaved.Text; }
			set { this.lblProjectLastSaved.Text = value; }
		}
		
		public string ProjectLastUpdatedInfo
		{
			get { return this.lblProjectLastUpdated.Text; }
			set { this.lblProjectLastUpdated.Text = value; }
		}

        public DateTime StartDate
		{
			// Reads the picker's Value directly, so the result does not depend on the culture's
			// date text and keeps the time part the picker holds.
			get { return this.datStartDate.Value; }
			set { this.datStartDate.Value = value; }
		}

		/// <summary>
		/// Replacing the DataSet does not touch the grid until UpdateView runs again, and from the
		/// second call on only the named table is rebound, not a DataView.
		/// </summary>
		public System.Data.DataSet LocalResources
		{
			get { return moDSLocalResources; }
			set { moDSLocalResources = value; }
		}

		#endregion

		#region Methoden

		/// <summary>
		/// On the first call the grid is bound to the table and then rebound to
		/// Tables[0].DefaultView by UISetupLocalResourcesGrid. Later calls leave the table itself
		/// as the DataSource.
		/// </summary>
		public void UpdateView()
		{
			// If the DataSet has no table with this name, the indexer yields null and the grid is
			// left unbound until the setup step below binds Tables[0] on the first call.
			this.dgLocalResources.DataSource = moDSLocalResources.Tables["LocalResourcesTable"];

			UISetupLocalResourcesGrid();
		}

		/// <summary>
		/// Since the panel docks to Top, hiding it lets splitter2 and the footer move up into its
		/// space.
		/// </summary>
		public void HideLocalResources()
		{
			this.panelLocalResources.Visible = false;
		}

		public void ShowLocalResources()
		{
			this.panelLocalResources.Visible = true;
		}
		
		#endregion
        
		#region Private Methoden

		/// <summary>
		/// Each caption comes from AssemblyResource.Manager by key. The assignments header keeps
		/// its placeholder text.
		/// </summary>
		private void SetupForm()
		{
			// Übersetzung
			this.lblProjectName.Text = AssemblyResource.Manager["RES_FORM_PROJECTPROPS_LABEL_PROJECTNAME"];
			this.lblProjectStartDate.Text = AssemblyResource.Manager["RES_FORM_PROJECTPROPS_LABEL_STARTDATE"];
			this.lblPropertiesHeader.Text = AssemblyResource.Manager["RES_FORM_PROJECTPROPS_PROPERTIES"];
			this.butOK.Text = AssemblyResource.Manager["RES_FORM_PROJECTPROPS_BUTTON_OK"];
			this.lblLocalResHdr.Text = AssemblyResource.Manager["RES_FORM_PROJECTPROPS_RESHEADER"];
		}

		/// <summary>
		/// Gives the first column the grid width minus 60: a 232-pixel grid gets a 172-pixel
		/// column. Nothing changes unless exactly one table style exists, so calls made before the
		/// grid setup have no effect.
		/// </summary>
		private void CalculateResPoolColumnWidth()
		{
			// These starting values are overwritten whenever the grid exists, so the 200 default
			// never reaches a column.
			int panelwidth = 0;
			int firstcolwidth = 200;

			if (this.dgLocalResources != null)
			{
				panelwidth = this.dgLocalResources.Width;
				firstcolwidth = panelwidth - 60;
                
				if (this.dgLocalResources.TableStyles.Count == 1)
				{
					dgLocalResources.TableStyles[0].GridColumnStyles[0].Width = firstcolwidth;
				}
			}
		}

		/// <summary>
		/// Builds one table style with a single editable "Name" column and binds the grid to a
		/// DataView that allows new rows. The flag makes every later call a no-op.
		/// </summary>
		private void UISetupLocalResourcesGrid()
		{
			if (mbolSetLocalResourcesGridLayout == false)
			{
				// Create new DataGridTableStyle object.
				DataGridTableStyle ts1 = new DataGridTableStyle();
				// The style applies only when the bound table's name matches this mapping.
				ts1.MappingName = "LocalResourcesTable";

				// First column: Resource Name
				DataGridTextBoxColumn col1 = new DataGridTextBoxColumn();
				// Only columns listed in the style are shown, so any other columns in the table
				// stay hidden in the grid.
				col1.MappingName = "Name";
				col1.HeaderText = AssemblyResource.Manager["RES_PROJECTFORM_LOCALRESGRIDHDR_RESNAME"];
				// This width is replaced right away by CalculateResPoolColumnWidth.
				col1.Width = 150;
				col1.ReadOnly = false;
				ts1.GridColumnStyles.Add(col1);  

				// Format DataGrid
				ts1.GridLineStyle = DataGridLineStyle.Solid;
				ts1.BackColor = Color.White;
				ts1.GridLineStyle = DataGridLineStyle.Solid;
				ts1.GridLineColor = Color.Gray;
				ts1.AllowSorting = false;
				ts1.ColumnHeadersVisible = true;
				ts1.RowHeadersVisible = true;
				ts1.RowHeaderWidth = 10;

				// Format DataGrid
				dgLocalResources.CaptionVisible = false;
				dgLocalResources.BackgroundColor = Color.White;
				dgLocalResources.AllowSorting = false;
				dgLocalResources.FlatMode = false;
				// Column headers are switched off on the grid itself, even though the style asks
				// for them.
				dgLocalResources.ColumnHeadersVisible = false;

				// Clearing first leaves exactly one style, which CalculateResPoolColumnWidth
				// requires.
				dgLocalResources.TableStyles.Clear();
				dgLocalResources.TableStyles.Add(ts1);

				// DefaultView is shared by every user of this table, so setting AllowNew here also
				// affects other bindings to the same view.
				DataView dataView = moDSLocalResources.Tables[0].DefaultView;
				// AllowNew lets users add resource rows through the grid's new-row line.
				dataView.AllowNew = true;
				dgLocalResources.DataSource = dataView;

				// Runs after the style is added, because the width method changes nothing until
				// exactly one style exists.
				CalculateResPoolColumnWidth();

				// Set last, so an exception thrown earlier in setup leaves the flag false and the
				// next UpdateView tries again.
				mbolSetLocalResourcesGridLayout = true;
			}
		}

		/// <summary>
		/// Any edit still open in the grid is not committed here before Save runs.
		/// </summary>
		private void butOK_Click(object sender, System.EventArgs e)
		{
			// The form does no checks of its own before the presenter saves.
			moPresenter.Save();
		}

		/// <summary>
		/// Also fires before UpdateView, when there is no table style yet; the width method then
		/// does nothing.
		/// </summary>
		private void ProjectPropertiesForm_SizeChanged(object sender, System.EventArgs e)
		{
			// The grid is anchored on all sides and grows with the form, so the first column is
			// refitted to its new width.
			CalculateResPoolColumnWidth();
		}
		#endregion
	}
}
