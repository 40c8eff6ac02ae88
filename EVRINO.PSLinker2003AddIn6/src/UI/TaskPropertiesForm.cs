/*
 * Windows Forms view for editing a task: name, start date, duration with its unit, the resource
 * pool with the task's assignments, and the predecessor links to other tasks of the map. The
 * constructor builds the controls, sets translated captions and creates a TaskPropertiesPresenter
 * with this form as its view. The presenter fills the view properties and calls UpdateView, which
 * binds the grids. OK hands saving to the presenter; the buttons of the assignments tab add or
 * remove the ticked resources and open the availability overview of the pool or the assignments.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using EVRINO.PSLinkerAddIn;
using EVRINO.PSLinkerAddIn.Views;
using EVRINO.PSLinkerAddIn.Presenter;
using EVRINO.PSLinkerAddIn.Components;

namespace EVRINO.PSLinkerAddIn.UI
{
	/// <summary>
	/// Implements ITaskPropertiesView. The presenter reads and writes the text, date, duration,
	/// unit and note properties and the three DataSet properties, and the form turns them into
	/// control values and grid bindings.
	/// </summary>
	public class TaskPropertiesForm : System.Windows.Forms.Form, ITaskPropertiesView
	{
		#region Felder

		private System.Windows.Forms.Panel panelProperties;
		private System.Windows.Forms.Label lblPropertiesHeader;
		private System.Windows.Forms.GroupBox grpProperties;
		public System.Windows.Forms.Label lblTaskName;
		public System.Windows.Forms.TextBox txtTaskName;
		public System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.DateTimePicker datStartDate;
		public System.Windows.Forms.Label lblDuration;
		private System.Windows.Forms.NumericUpDown numDuration;
		private System.Windows.Forms.ComboBox cmbDurationFormat;
		private System.Windows.Forms.Panel panelButtons;
		public System.Windows.Forms.Button butOK;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panelTabs;
		private System.Windows.Forms.TabControl tabTask;
		private System.Windows.Forms.TabPage tabAssignments;
		private System.Windows.Forms.TabPage tabLinks;
		private System.Windows.Forms.Label lblResourcePoolHeader;
		private System.Windows.Forms.DataGrid dgResourcePool;
		private System.Windows.Forms.Button butAddAssignment;
		private System.Windows.Forms.Button butRemoveAssignment;
		private System.Windows.Forms.Button butResourcePoolAvailability;
		private System.Windows.Forms.DataGrid dgAssignments;
		private System.Windows.Forms.Button butAssignmentsAvailability;
		private System.Windows.Forms.DataGridView dgvPredecessors;
		private System.Windows.Forms.DataGridViewComboBoxColumn colPredTask;
		private System.Windows.Forms.DataGridViewComboBoxColumn colPredLinkType;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Panel panelNote;
		private System.Windows.Forms.RichTextBox rtbNote;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// These sets are filled by the presenter through the properties. UpdateView binds table 0
		/// of the pool and assignment sets, and the table named TaskPredecessorTable of the
		/// predecessor set.
		/// </summary>
		private DataSet moDSPredecessors = null;
		private DataSet moDSResourcePool = null;
		private DataSet moDSAssignments = null;

		/// <summary>
		/// Stays false until the first UpdateView builds the styles of the two resource grids.
		/// </summary>
		private bool mbolSetGridLayout = false;

		//Presenter
		private TaskPropertiesPresenter moPresenter = null;

		#endregion

		#region Eigenschaften

		/// <summary>
		/// The setter replaces the presenter the constructor created; the click handlers and
		/// UpdateView always use whichever presenter is current.
		/// </summary>
		public TaskPropertiesPresenter Presenter
		{
			get { return moPresenter; }
			set { moPresenter = value; }
		}

		#endregion

		#region Konstruktoren

		/// <summary>
		/// The order matters: SetupForm writes captions into controls that InitializeComponent
		/// creates, and the presenter comes last so any view property it sets finds the controls
		/// built and the unit list filled.
		/// </summary>
		public TaskPropertiesForm()
		{
			InitializeComponent();

			SetupForm();

			moPresenter = new TaskPropertiesPresenter(this);
		}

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
		/// Top-docked panels are stacked in reverse order of adding, so the last added,
		/// panelProperties, sits at the top. The heights add up as 116 + 24 = 140, then 143, 443,
		/// 446 and 526 for the note panel, inside the 530 client height.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelProperties = new System.Windows.Forms.Panel();
			this.lblPropertiesHeader = new System.Windows.Forms.Label();
			this.grpProperties = new System.Windows.Forms.GroupBox();
			this.lblTaskName = new System.Windows.Forms.Label();
			this.txtTaskName = new System.Windows.Forms.TextBox();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.datStartDate = new System.Windows.Forms.DateTimePicker();
			this.lblDuration = new System.Windows.Forms.Label();
			this.numDuration = new System.Windows.Forms.NumericUpDown();
			this.cmbDurationFormat = new System.Windows.Forms.ComboBox();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.butOK = new System.Windows.Forms.Button();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelTabs = new System.Windows.Forms.Panel();
			this.tabTask = new System.Windows.Forms.TabControl();
			this.tabAssignments = new System.Windows.Forms.TabPage();
			this.tabLinks = new System.Windows.Forms.TabPage();
			this.lblResourcePoolHeader = new System.Windows.Forms.Label();
			this.dgResourcePool = new System.Windows.Forms.DataGrid();
			this.butAddAssignment = new System.Windows.Forms.Button();
			this.butRemoveAssignment = new System.Windows.Forms.Button();
			this.butResourcePoolAvailability = new System.Windows.Forms.Button();
			this.dgAssignments = new System.Windows.Forms.DataGrid();
			this.butAssignmentsAvailability = new System.Windows.Forms.Button();
			this.dgvPredecessors = new System.Windows.Forms.DataGridView();
			this.colPredTask = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colPredLinkType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.panelNote = new System.Windows.Forms.Panel();
			this.rtbNote = new System.Windows.Forms.RichTextBox();
			this.panelProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numDuration)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.panelTabs.SuspendLayout();
			this.tabTask.SuspendLayout();
			this.tabAssignments.SuspendLayout();
			this.tabLinks.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgResourcePool)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgAssignments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvPredecessors)).BeginInit();
			this.panelNote.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelProperties
			// 
			this.panelProperties.Controls.Add(this.cmbDurationFormat);
			this.panelProperties.Controls.Add(this.numDuration);
			this.panelProperties.Controls.Add(this.lblDuration);
			this.panelProperties.Controls.Add(this.datStartDate);
			this.panelProperties.Controls.Add(this.lblStartDate);
			this.panelProperties.Controls.Add(this.txtTaskName);
			this.panelProperties.Controls.Add(this.lblTaskName);
			this.panelProperties.Controls.Add(this.grpProperties);
			this.panelProperties.Controls.Add(this.lblPropertiesHeader);
			this.panelProperties.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelProperties.Location = new System.Drawing.Point(0, 0);
			this.panelProperties.Name = "panelProperties";
			this.panelProperties.Size = new System.Drawing.Size(248, 116);
			this.panelProperties.TabIndex = 25;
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
			// lblTaskName
			// 
			this.lblTaskName.AutoSize = true;
			this.lblTaskName.Location = new System.Drawing.Point(4, 40);
			this.lblTaskName.Name = "lblTaskName";
			this.lblTaskName.Size = new System.Drawing.Size(68, 16);
			this.lblTaskName.TabIndex = 11;
			this.lblTaskName.Text = "<TaskName>";
			// 
			// txtTaskName
			// 
			this.txtTaskName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtTaskName.Location = new System.Drawing.Point(96, 40);
			this.txtTaskName.MaxLength = 250;
			this.txtTaskName.Name = "txtTaskName";
			this.txtTaskName.Size = new System.Drawing.Size(144, 20);
			this.txtTaskName.TabIndex = 10;
			this.txtTaskName.Text = "";
			// 
			// lblStartDate
			// 
			this.lblStartDate.AutoSize = true;
			this.lblStartDate.Location = new System.Drawing.Point(4, 64);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(68, 16);
			this.lblStartDate.TabIndex = 12;
			this.lblStartDate.Text = "<Start Date>";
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
			// lblDuration
			// 
			this.lblDuration.AutoSize = true;
			this.lblDuration.Location = new System.Drawing.Point(4, 88);
			this.lblDuration.Name = "lblDuration";
			this.lblDuration.Size = new System.Drawing.Size(68, 16);
			this.lblDuration.TabIndex = 14;
			this.lblDuration.Text = "<Duration>";
			// 
			// numDuration
			// 
			this.numDuration.DecimalPlaces = 2;
			this.numDuration.Location = new System.Drawing.Point(96, 88);
			this.numDuration.Maximum = new System.Decimal(new int[] {999999, 0, 0, 0});
			this.numDuration.Minimum = new System.Decimal(new int[] {0, 0, 0, 0});
			this.numDuration.Name = "numDuration";
			this.numDuration.Size = new System.Drawing.Size(64, 20);
			this.numDuration.TabIndex = 15;
			// 
			// cmbDurationFormat
			// 
			this.cmbDurationFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbDurationFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDurationFormat.Location = new System.Drawing.Point(164, 88);
			this.cmbDurationFormat.Name = "cmbDurationFormat";
			this.cmbDurationFormat.Size = new System.Drawing.Size(76, 21);
			this.cmbDurationFormat.TabIndex = 16;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.butOK);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtons.Location = new System.Drawing.Point(0, 116);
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
			this.butOK.TabIndex = 17;
			this.butOK.Text = "<OK>";
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.SystemColors.Control;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 140);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(248, 3);
			this.splitter1.TabIndex = 27;
			this.splitter1.TabStop = false;
			// 
			// panelTabs
			// 
			this.panelTabs.Controls.Add(this.tabTask);
			this.panelTabs.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTabs.Location = new System.Drawing.Point(0, 143);
			this.panelTabs.Name = "panelTabs";
			this.panelTabs.Size = new System.Drawing.Size(248, 300);
			this.panelTabs.TabIndex = 28;
			// 
			// tabTask
			// 
			this.tabTask.Controls.Add(this.tabAssignments);
			this.tabTask.Controls.Add(this.tabLinks);
			this.tabTask.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabTask.Location = new System.Drawing.Point(0, 0);
			this.tabTask.Name = "tabTask";
			this.tabTask.SelectedIndex = 0;
			this.tabTask.Size = new System.Drawing.Size(248, 300);
			this.tabTask.TabIndex = 0;
			// 
			// tabAssignments
			// 
			this.tabAssignments.Controls.Add(this.butAssignmentsAvailability);
			this.tabAssignments.Controls.Add(this.dgAssignments);
			this.tabAssignments.Controls.Add(this.butResourcePoolAvailability);
			this.tabAssignments.Controls.Add(this.butRemoveAssignment);
			this.tabAssignments.Controls.Add(this.butAddAssignment);
			this.tabAssignments.Controls.Add(this.dgResourcePool);
			this.tabAssignments.Controls.Add(this.lblResourcePoolHeader);
			this.tabAssignments.Location = new System.Drawing.Point(4, 22);
			this.tabAssignments.Name = "tabAssignments";
			this.tabAssignments.Size = new System.Drawing.Size(240, 274);
			this.tabAssignments.TabIndex = 0;
			this.tabAssignments.Text = "<Assignments>";
			// 
			// lblResourcePoolHeader
			// 
			this.lblResourcePoolHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblResourcePoolHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblResourcePoolHeader.Location = new System.Drawing.Point(4, 4);
			this.lblResourcePoolHeader.Name = "lblResourcePoolHeader";
			this.lblResourcePoolHeader.Size = new System.Drawing.Size(232, 16);
			this.lblResourcePoolHeader.TabIndex = 0;
			this.lblResourcePoolHeader.Text = "<Resource pool>";
			// 
			// dgResourcePool
			// 
			this.dgResourcePool.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgResourcePool.DataMember = "";
			this.dgResourcePool.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgResourcePool.Location = new System.Drawing.Point(4, 22);
			this.dgResourcePool.Name = "dgResourcePool";
			this.dgResourcePool.Size = new System.Drawing.Size(232, 96);
			this.dgResourcePool.TabIndex = 1;
			// 
			// butAddAssignment
			// 
			this.butAddAssignment.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butAddAssignment.Location = new System.Drawing.Point(4, 122);
			this.butAddAssignment.Name = "butAddAssignment";
			this.butAddAssignment.Size = new System.Drawing.Size(28, 20);
			this.butAddAssignment.TabIndex = 2;
			this.butAddAssignment.Text = "+";
			this.butAddAssignment.Click += new System.EventHandler(this.butAddAssignment_Click);
			// 
			// butRemoveAssignment
			// 
			this.butRemoveAssignment.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butRemoveAssignment.Location = new System.Drawing.Point(36, 122);
			this.butRemoveAssignment.Name = "butRemoveAssignment";
			this.butRemoveAssignment.Size = new System.Drawing.Size(28, 20);
			this.butRemoveAssignment.TabIndex = 3;
			this.butRemoveAssignment.Text = "-";
			this.butRemoveAssignment.Click += new System.EventHandler(this.butRemoveAssignment_Click);
			// 
			// butResourcePoolAvailability
			// 
			this.butResourcePoolAvailability.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.butResourcePoolAvailability.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butResourcePoolAvailability.Location = new System.Drawing.Point(68, 122);
			this.butResourcePoolAvailability.Name = "butResourcePoolAvailability";
			this.butResourcePoolAvailability.Size = new System.Drawing.Size(168, 20);
			this.butResourcePoolAvailability.TabIndex = 4;
			this.butResourcePoolAvailability.Text = "<Availability>";
			this.butResourcePoolAvailability.Click += new System.EventHandler(this.butResourcePoolAvailability_Click);
			// 
			// dgAssignments
			// 
			this.dgAssignments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgAssignments.DataMember = "";
			this.dgAssignments.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAssignments.Location = new System.Drawing.Point(4, 148);
			this.dgAssignments.Name = "dgAssignments";
			this.dgAssignments.Size = new System.Drawing.Size(232, 96);
			this.dgAssignments.TabIndex = 5;
			// 
			// butAssignmentsAvailability
			// 
			this.butAssignmentsAvailability.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.butAssignmentsAvailability.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butAssignmentsAvailability.Location = new System.Drawing.Point(68, 248);
			this.butAssignmentsAvailability.Name = "butAssignmentsAvailability";
			this.butAssignmentsAvailability.Size = new System.Drawing.Size(168, 20);
			this.butAssignmentsAvailability.TabIndex = 6;
			this.butAssignmentsAvailability.Text = "<Availability>";
			this.butAssignmentsAvailability.Click += new System.EventHandler(this.butAssignmentsAvailability_Click);
			// 
			// tabLinks
			// 
			this.tabLinks.Controls.Add(this.dgvPredecessors);
			this.tabLinks.Location = new System.Drawing.Point(4, 22);
			this.tabLinks.Name = "tabLinks";
			this.tabLinks.Size = new System.Drawing.Size(240, 274);
			this.tabLinks.TabIndex = 1;
			this.tabLinks.Text = "<Links>";
			// 
			// dgvPredecessors
			// 
			this.dgvPredecessors.AllowUserToAddRows = true;
			this.dgvPredecessors.AllowUserToDeleteRows = true;
			this.dgvPredecessors.AutoGenerateColumns = false;
			this.dgvPredecessors.BackgroundColor = System.Drawing.Color.White;
			this.dgvPredecessors.Columns.Add(this.colPredTask);
			this.dgvPredecessors.Columns.Add(this.colPredLinkType);
			this.dgvPredecessors.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvPredecessors.Location = new System.Drawing.Point(0, 0);
			this.dgvPredecessors.Name = "dgvPredecessors";
			this.dgvPredecessors.RowHeadersWidth = 20;
			this.dgvPredecessors.Size = new System.Drawing.Size(240, 274);
			this.dgvPredecessors.TabIndex = 0;
			this.dgvPredecessors.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvPredecessors_DataError);
			// 
			// colPredTask
			// 
			this.colPredTask.DataPropertyName = "MapTaskID";
			this.colPredTask.HeaderText = "<Task>";
			this.colPredTask.Name = "colPredTask";
			this.colPredTask.Width = 130;
			// 
			// colPredLinkType
			// 
			this.colPredLinkType.DataPropertyName = "LinkType";
			this.colPredLinkType.HeaderText = "";
			this.colPredLinkType.Name = "colPredLinkType";
			this.colPredLinkType.Width = 80;
			// 
			// splitter2
			// 
			this.splitter2.BackColor = System.Drawing.SystemColors.Control;
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter2.Location = new System.Drawing.Point(0, 443);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(248, 3);
			this.splitter2.TabIndex = 29;
			this.splitter2.TabStop = false;
			// 
			// panelNote
			// 
			this.panelNote.Controls.Add(this.rtbNote);
			this.panelNote.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelNote.Location = new System.Drawing.Point(0, 446);
			this.panelNote.Name = "panelNote";
			this.panelNote.Size = new System.Drawing.Size(248, 80);
			this.panelNote.TabIndex = 30;
			// 
			// rtbNote
			// 
			this.rtbNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.rtbNote.Location = new System.Drawing.Point(8, 4);
			this.rtbNote.Name = "rtbNote";
			this.rtbNote.ReadOnly = true;
			this.rtbNote.Size = new System.Drawing.Size(232, 72);
			this.rtbNote.TabIndex = 0;
			this.rtbNote.Text = "";
			// 
			// TaskPropertiesForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(248, 530);
			this.ControlBox = false;
			this.Controls.Add(this.panelNote);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.panelTabs);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.panelProperties);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "TaskPropertiesForm";
			this.ShowInTaskbar = false;
			this.Text = "TaskProperties";
			this.SizeChanged += new System.EventHandler(this.TaskPropertiesForm_SizeChanged);
			this.panelProperties.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numDuration)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.tabAssignments.ResumeLayout(false);
			this.tabLinks.ResumeLayout(false);
			this.tabTask.ResumeLayout(false);
			this.panelTabs.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgResourcePool)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgAssignments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvPredecessors)).EndInit();
			this.panelNote.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		#region Properties

		public string LabelResourcePoolHeader
		{
			get { return this.lblResourcePoolHeader.Text; }
			set { this.lblResourcePoolHeader.Text = value; }
		}

		public string Message
		{
			// Write-only: setting it shows the text through UIHelper.ShowErrorMessage.
			set
			{
				UIHelper.ShowErrorMessage("", value);
			}
		}

		/// <summary>
		/// MaxLength 250 limits only typing; a longer name set here is kept whole.
		/// </summary>
		public string TaskName
		{
			get { return this.txtTaskName.Text; }
			set { this.txtTaskName.Text = value; }
		}

		/// <summary>
		/// The DateTimePicker throws for a date outside its MinDate and MaxDate, so the presenter
		/// must pass a date within that range.
		/// </summary>
		public DateTime StartDate
		{
			get { return this.datStartDate.Value; }
			set { this.datStartDate.Value = value; }
		}

		public decimal DurationUI
		{
			get { return this.numDuration.Value; }
			set
			{
				// The picker refuses values outside its range, so they are cut to it.
				decimal dcmValue = value;
				// For example, -1 becomes 0 and 1000000 becomes 999999; 12.5 passes unchanged.
				if (dcmValue < this.numDuration.Minimum)
					dcmValue = this.numDuration.Minimum;
				if (dcmValue > this.numDuration.Maximum)
					dcmValue = this.numDuration.Maximum;
				this.numDuration.Value = dcmValue;
			}
		}

		/// <summary>
		/// Index of the unit: 0 hours, 1 days, 2 weeks, 3 months (Project2003Rules.MM_UIDURFMT_*).
		/// An unknown index selects hours.
		/// </summary>
		public int DurationUIFormat
		{
			// SetupForm fills four units and the setter only selects within them, so once the form
			// is built this reads 0 to 3.
			get { return this.cmbDurationFormat.SelectedIndex; }
			set
			{
				// For example, 2 selects weeks, while 5 or -1 select hours.
				if (value >= 0 && value < this.cmbDurationFormat.Items.Count)
					this.cmbDurationFormat.SelectedIndex = value;
				else
					this.cmbDurationFormat.SelectedIndex = Project2003Rules.MM_UIDURFMT_UNIT_HOURS;
			}
		}

		/// <summary>
		/// The task note as RTF; a note that is no RTF is shown as plain text.
		/// </summary>
		public string Note
		{
			// The box always returns RTF, so a note set as plain text comes back wrapped in RTF
			// markup.
			get { return this.rtbNote.Rtf; }
			set
			{
				// A null note takes the plain-text branch.
				if (value != null && value.StartsWith(@"{\rtf"))
					this.rtbNote.Rtf = value;
				else
					this.rtbNote.Text = value;
			}
		}

		public DataSet Predecessors
		{
			get { return moDSPredecessors; }
			set { moDSPredecessors = value; }
		}

		public DataSet ResourcePool
		{
			get { return moDSResourcePool; }
			set { moDSResourcePool = value; }
		}

		public DataSet Assignments
		{
			get { return moDSAssignments; }
			set { moDSAssignments = value; }
		}

		#endregion

		#region Methoden

		/// <summary>
		/// Binds the resource pool, the assignments and the predecessor links; the pickers of the
		/// predecessor grid list the tasks of the map and the link types.
		/// </summary>
		public void UpdateView()
		{
			// Building the table styles first means they already exist when the grids are bound. A
			// style only applies if the bound table is named ResourcePoolTable or
			// TaskAssignmentsTable; any other name shows default columns.
			UISetupResourceGrids();

			if (moDSResourcePool != null)
				this.dgResourcePool.DataSource = moDSResourcePool.Tables[0].DefaultView;
			else
				this.dgResourcePool.DataSource = null;

			if (moDSAssignments != null)
				this.dgAssignments.DataSource = moDSAssignments.Tables[0].DefaultView;
			else
				this.dgAssignments.DataSource = null;

			// The grid is unbound while the picker lists are replaced. If moDSPredecessors is
			// null, it stays unbound.
			this.dgvPredecessors.DataSource = null;
			if (moPresenter.MapTasks != null)
			{
				// The picker stores the task ID in the MapTaskID column. A MapTaskID missing from
				// this list raises DataError, which dgvPredecessors_DataError suppresses.
				this.colPredTask.DataSource = moPresenter.MapTasks.Tables[0];
				this.colPredTask.DisplayMember = "TaskName";
				this.colPredTask.ValueMember = "ID";
			}
			this.colPredLinkType.DataSource = moPresenter.GetProjectTaskLinkTypes().Tables[0];
			this.colPredLinkType.DisplayMember = "Name";
			this.colPredLinkType.ValueMember = "ID";
			// The string indexer yields null when the set has no TaskPredecessorTable, which
			// leaves the grid unbound.
			if (moDSPredecessors != null)
				this.dgvPredecessors.DataSource = moDSPredecessors.Tables["TaskPredecessorTable"];
		}

		/// <summary>
		/// Only start, duration and unit are locked; the name, the assignments and the links stay
		/// editable.
		/// </summary>
		public void DisableSummaryTaskFields()
		{
			// start and duration of a summary task follow its sub-tasks
			this.datStartDate.Enabled = false;
			this.numDuration.Enabled = false;
			this.cmbDurationFormat.Enabled = false;
		}

		public void EnableSummaryTaskFields()
		{
			this.datStartDate.Enabled = true;
			this.numDuration.Enabled = true;
			this.cmbDurationFormat.Enabled = true;
		}

		/// <summary>
		/// This locks the name, the dates, OK and all three grids. The availability buttons and the
		/// read-only note are not touched, so the overviews still open.
		/// </summary>
		public void DisableAllTaskFields()
		{
			SetTaskFieldsEnabled(false);
		}

		public void EnableAllTaskFields()
		{
			SetTaskFieldsEnabled(true);
		}

		#endregion

		#region Private Methoden

		/// <summary>
		/// This runs once from the constructor. The link-type column keeps its empty header.
		/// </summary>
		private void SetupForm()
		{
			// Übersetzung
			this.lblPropertiesHeader.Text = AssemblyResource.Manager["RES_FORM_PROJECTPROPS_PROPERTIES"];
			this.lblTaskName.Text = AssemblyResource.Manager["RES_TASKFORM_TASKNAME"];
			this.lblStartDate.Text = AssemblyResource.Manager["RES_TASKFORM_STARTDATE"];
			this.lblDuration.Text = AssemblyResource.Manager["RES_TASKFORM_DURATION"];
			this.butOK.Text = AssemblyResource.Manager["RES_FORM_PROJECTPROPS_BUTTON_OK"];
			this.tabAssignments.Text = AssemblyResource.Manager["RES_TASKFORM_TABASSIGNMENTS"];
			this.tabLinks.Text = AssemblyResource.Manager["RES_TASKFORM_TABLINKS"];
			this.colPredTask.HeaderText = AssemblyResource.Manager["RES_TASKFORM_PREDLINKNAME"];
			this.butResourcePoolAvailability.Text = AssemblyResource.Manager["RES_AVAILABILITYFORM_INFO"];
			this.butAssignmentsAvailability.Text = AssemblyResource.Manager["RES_AVAILABILITYFORM_INFO"];

			// duration units in the order of Project2003Rules.MM_UIDURFMT_*
			Project2003Rules oRules = new Project2003Rules();
			// Each combo index is used directly as a Project2003Rules duration constant by
			// DurationUIFormat, so these four adds must keep this order.
			this.cmbDurationFormat.Items.Clear();
			this.cmbDurationFormat.Items.Add(oRules.ConvertUIDurationFormatToString(Project2003Rules.MM_UIDURFMT_UNIT_HOURS));
			this.cmbDurationFormat.Items.Add(oRules.ConvertUIDurationFormatToString(Project2003Rules.MM_UIDURFMT_UNIT_DAYS));
			this.cmbDurationFormat.Items.Add(oRules.ConvertUIDurationFormatToString(Project2003Rules.MM_UIDURFMT_UNIT_WEEKS));
			this.cmbDurationFormat.Items.Add(oRules.ConvertUIDurationFormatToString(Project2003Rules.MM_UIDURFMT_UNIT_MONTH));
			// Days stays selected until the presenter sets DurationUIFormat.
			this.cmbDurationFormat.SelectedIndex = Project2003Rules.MM_UIDURFMT_UNIT_DAYS;
		}

		private void SetTaskFieldsEnabled(bool bolEnabled)
		{
			this.txtTaskName.Enabled = bolEnabled;
			this.datStartDate.Enabled = bolEnabled;
			this.numDuration.Enabled = bolEnabled;
			this.cmbDurationFormat.Enabled = bolEnabled;
			this.butOK.Enabled = bolEnabled;
			this.butAddAssignment.Enabled = bolEnabled;
			this.butRemoveAssignment.Enabled = bolEnabled;
			this.dgResourcePool.Enabled = bolEnabled;
			this.dgAssignments.Enabled = bolEnabled;
			this.dgvPredecessors.Enabled = bolEnabled;
		}

		/// <summary>
		/// Gives the name column of each resource grid the grid width minus the tick box and the
		/// row header. Nothing changes before the grid styles exist.
		/// </summary>
		private void CalculateResColumnWidth()
		{
			// Both grids take the pool grid's width, since they are equally wide and stretch
			// together through their anchors. For example, a width of 232 gives 232 - 30 - 10 - 20
			// = 172.
			int intNameColWidth = this.dgResourcePool.Width - 30 - 10 - 20;

			// The Count check skips resizes that arrive before UISetupResourceGrids has added the
			// style. Index 1 is the Name column that CreateResourceGridStyle adds second.
			if (this.dgResourcePool.TableStyles.Count == 1)
				this.dgResourcePool.TableStyles[0].GridColumnStyles[1].Width = intNameColWidth;
			if (this.dgAssignments.TableStyles.Count == 1)
				this.dgAssignments.TableStyles[0].GridColumnStyles[1].Width = intNameColWidth;
		}

		private void UISetupResourceGrids()
		{
			// The styles are built once; later UpdateView calls only rebind data, so the widths
			// set by resizing are kept.
			if (mbolSetGridLayout == false)
			{
				// Resource pool: tick box and name; the ticked resources are assigned by "+"
				this.dgResourcePool.TableStyles.Clear();
				this.dgResourcePool.TableStyles.Add(CreateResourceGridStyle("ResourcePoolTable", ""));
				this.dgResourcePool.CaptionVisible = false;
				this.dgResourcePool.BackgroundColor = Color.White;
				this.dgResourcePool.AllowSorting = false;
				this.dgResourcePool.ColumnHeadersVisible = false;

				// Assignments: tick box and name; the ticked assignments are removed by "-"
				this.dgAssignments.TableStyles.Clear();
				this.dgAssignments.TableStyles.Add(CreateResourceGridStyle("TaskAssignmentsTable", AssemblyResource.Manager["RES_TASKFORM_ASSNGRIDHDR_RESNAME"]));
				this.dgAssignments.CaptionVisible = false;
				this.dgAssignments.BackgroundColor = Color.White;
				this.dgAssignments.AllowSorting = false;
				this.dgAssignments.ColumnHeadersVisible = true;

				// The 150-pixel default width of the name column is replaced at once to fit the
				// current grid width.
				CalculateResColumnWidth();

				mbolSetGridLayout = true;
			}
		}

		/// <summary>
		/// Column 0 is the editable IsSelected tick box, 30 pixels wide, and column 1 is the
		/// read-only Name column. CalculateResColumnWidth depends on this order.
		/// </summary>
		private DataGridTableStyle CreateResourceGridStyle(string strMappingName, string strNameHeader)
		{
			// The style applies only when the bound table's name matches this mapping.
			DataGridTableStyle ts1 = new DataGridTableStyle();
			ts1.MappingName = strMappingName;

			DataGridBoolColumn col0 = new DataGridBoolColumn();
			col0.MappingName = "IsSelected";
			col0.HeaderText = "";
			col0.AllowNull = false;
			col0.Width = 30;
			col0.ReadOnly = false;
			ts1.GridColumnStyles.Add(col0);

			DataGridTextBoxColumn col1 = new DataGridTextBoxColumn();
			col1.MappingName = "Name";
			col1.HeaderText = strNameHeader;
			col1.Width = 150;
			col1.ReadOnly = true;
			ts1.GridColumnStyles.Add(col1);

			ts1.GridLineStyle = DataGridLineStyle.Solid;
			ts1.BackColor = Color.White;
			ts1.GridLineColor = Color.Gray;
			ts1.AllowSorting = false;
			ts1.RowHeadersVisible = true;
			ts1.RowHeaderWidth = 10;
			return ts1;
		}

		private void ShowAvailability(DataSet dsAvailability)
		{
			// The presenter has already reported a failure and returns no set then.
			if (dsAvailability == null)
				return;

			// ShowDialog does not dispose the form, so it is disposed here once the user closes
			// it.
			AvaibilityForm oAvailabilityForm = new AvaibilityForm();
			oAvailabilityForm.DSAvailability = dsAvailability;
			oAvailabilityForm.ShowDialog(this);
			oAvailabilityForm.Dispose();
		}

		private void butOK_Click(object sender, System.EventArgs e)
		{
			// A pending edit of the predecessor grid goes into its table before the save.
			this.dgvPredecessors.EndEdit();
			moPresenter.Save();
		}

		private void butAddAssignment_Click(object sender, System.EventArgs e)
		{
			moPresenter.AddAssignment();
		}

		private void butRemoveAssignment_Click(object sender, System.EventArgs e)
		{
			moPresenter.RemoveAssignment();
		}

		private void butResourcePoolAvailability_Click(object sender, System.EventArgs e)
		{
			ShowAvailability(moPresenter.BuildResourcepoolAvaibilityOverview());
		}

		private void butAssignmentsAvailability_Click(object sender, System.EventArgs e)
		{
			ShowAvailability(moPresenter.BuildAssignmentsAvaibilityOverview());
		}

		/// <summary>
		/// Every data error of this grid is suppressed, not only the empty link type.
		/// </summary>
		private void dgvPredecessors_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// A new link has no type yet (-1, saved as finish-start): the picker shows it empty.
			e.ThrowException = false;
		}

		private void TaskPropertiesForm_SizeChanged(object sender, System.EventArgs e)
		{
			// The resource grids stretch with the form, so the name column is recomputed on each
			// resize.
			CalculateResColumnWidth();
		}
		#endregion
	}
}
