/*
 * A settings panel for the server address, default plan version, UI language, client program path,
 * local-only mode, view depth and three percentage thresholds. After the designer builds the
 * controls, UISetupForm fills both drop-down lists and swaps the placeholder captions for resource
 * strings. The input controls are public, so outside code loads and reads their values; the form
 * itself only writes the client path and only reads the server address. The two buttons either
 * pick the client executable with a file dialog or check the typed address through
 * Prj2003PDSManager and report the result in a message box.
 */
namespace EVRINO.PSLinkerAddIn.UI
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using EVRINO.PSLinkerAddIn.Project2003ServerInterface;

	public class Options01Form : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox txtProjectServerURL;
		private System.Windows.Forms.Label lblDefaultProjectVersion;
		/// <summary>
		/// Items come from UISetupForm in a fixed order, so SelectedIndex 0 is the DE resource
		/// entry and 1 is the EN entry.
		/// </summary>
		public System.Windows.Forms.ComboBox cmbDefaultProjectversions;
		private System.Windows.Forms.Button butTestConnection;
		private System.Windows.Forms.Label lblProjectClient;
		public System.Windows.Forms.TextBox txtProjectProfessional;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button butSearchClient;
		/// <summary>
		/// SelectedIndex maps to the order added in UISetupForm: 0 system language, 1 DE, 2 EN.
		/// </summary>
		public System.Windows.Forms.ComboBox cmbLanguage;
		private System.Windows.Forms.Label lblLanguage;
		public System.Windows.Forms.CheckBox chkLocalOption;
		private System.Windows.Forms.Label lblProjectserverURL;
		public System.Windows.Forms.TextBox txtMultiProjectViewDepth;
		public System.Windows.Forms.TextBox txtStopLightWorkYellow;
		private System.Windows.Forms.Label lblStoplightWork;
		private System.Windows.Forms.Label lblStopLightCost;
		private System.Windows.Forms.Label lblStopLightDuration;
		public System.Windows.Forms.TextBox txtStopLightCostYellow;
		private System.Windows.Forms.Label lblMaxLevelDepth;
		private System.Windows.Forms.Label lblMultiprojectInfo;
		public System.Windows.Forms.TextBox txtStopLightDurationYellow;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Options01Form()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			// Must follow InitializeComponent because UISetupForm writes into controls created
			// there; reversed, the fields would still be null and the constructor would throw.
			UISetupForm();
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer;
			// components is never assigned here, so the null check skips it.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblProjectserverURL = new System.Windows.Forms.Label();
			this.txtProjectServerURL = new System.Windows.Forms.TextBox();
			this.butTestConnection = new System.Windows.Forms.Button();
			this.lblDefaultProjectVersion = new System.Windows.Forms.Label();
			this.cmbDefaultProjectversions = new System.Windows.Forms.ComboBox();
			this.lblProjectClient = new System.Windows.Forms.Label();
			this.txtProjectProfessional = new System.Windows.Forms.TextBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.butSearchClient = new System.Windows.Forms.Button();
			this.cmbLanguage = new System.Windows.Forms.ComboBox();
			this.lblLanguage = new System.Windows.Forms.Label();
			this.chkLocalOption = new System.Windows.Forms.CheckBox();
			this.txtMultiProjectViewDepth = new System.Windows.Forms.TextBox();
			this.lblMaxLevelDepth = new System.Windows.Forms.Label();
			this.txtStopLightWorkYellow = new System.Windows.Forms.TextBox();
			this.lblMultiprojectInfo = new System.Windows.Forms.Label();
			this.lblStoplightWork = new System.Windows.Forms.Label();
			this.lblStopLightCost = new System.Windows.Forms.Label();
			this.lblStopLightDuration = new System.Windows.Forms.Label();
			this.txtStopLightCostYellow = new System.Windows.Forms.TextBox();
			this.txtStopLightDurationYellow = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// lblProjectserverURL
			// 
			this.lblProjectserverURL.Location = new System.Drawing.Point(8, 8);
			this.lblProjectserverURL.Name = "lblProjectserverURL";
			this.lblProjectserverURL.Size = new System.Drawing.Size(296, 16);
			this.lblProjectserverURL.TabIndex = 0;
			this.lblProjectserverURL.Text = "<ProjectserverURL>";
			// 
			// txtProjectServerURL
			// 
			this.txtProjectServerURL.Location = new System.Drawing.Point(8, 24);
			this.txtProjectServerURL.Name = "txtProjectServerURL";
			this.txtProjectServerURL.Size = new System.Drawing.Size(224, 20);
			this.txtProjectServerURL.TabIndex = 1;
			this.txtProjectServerURL.Text = "";
			// 
			// butTestConnection
			// 
			this.butTestConnection.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butTestConnection.Location = new System.Drawing.Point(240, 24);
			this.butTestConnection.Name = "butTestConnection";
			this.butTestConnection.Size = new System.Drawing.Size(64, 20);
			this.butTestConnection.TabIndex = 2;
			this.butTestConnection.Text = "<Test>";
			this.butTestConnection.Click += new System.EventHandler(this.butTestConnection_Click);
			// 
			// lblDefaultProjectVersion
			// 
			this.lblDefaultProjectVersion.Location = new System.Drawing.Point(8, 48);
			this.lblDefaultProjectVersion.Name = "lblDefaultProjectVersion";
			this.lblDefaultProjectVersion.Size = new System.Drawing.Size(296, 16);
			this.lblDefaultProjectVersion.TabIndex = 3;
			this.lblDefaultProjectVersion.Text = "<Default version>";
			// 
			// cmbDefaultProjectversions
			// 
			this.cmbDefaultProjectversions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDefaultProjectversions.Location = new System.Drawing.Point(8, 64);
			this.cmbDefaultProjectversions.Name = "cmbDefaultProjectversions";
			this.cmbDefaultProjectversions.Size = new System.Drawing.Size(224, 21);
			this.cmbDefaultProjectversions.TabIndex = 4;
			// 
			// lblProjectClient
			// 
			this.lblProjectClient.Location = new System.Drawing.Point(8, 88);
			this.lblProjectClient.Name = "lblProjectClient";
			this.lblProjectClient.Size = new System.Drawing.Size(296, 16);
			this.lblProjectClient.TabIndex = 5;
			this.lblProjectClient.Text = "<Project Professional>";
			// 
			// txtProjectProfessional
			// 
			this.txtProjectProfessional.Location = new System.Drawing.Point(8, 104);
			this.txtProjectProfessional.Name = "txtProjectProfessional";
			this.txtProjectProfessional.Size = new System.Drawing.Size(224, 20);
			this.txtProjectProfessional.TabIndex = 6;
			this.txtProjectProfessional.Text = "";
			// 
			// butSearchClient
			// 
			this.butSearchClient.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butSearchClient.Location = new System.Drawing.Point(240, 104);
			this.butSearchClient.Name = "butSearchClient";
			this.butSearchClient.Size = new System.Drawing.Size(64, 20);
			this.butSearchClient.TabIndex = 7;
			this.butSearchClient.Text = "<Search>";
			this.butSearchClient.Click += new System.EventHandler(this.butSearchClient_Click);
			// 
			// cmbLanguage
			// 
			this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLanguage.Location = new System.Drawing.Point(8, 144);
			this.cmbLanguage.Name = "cmbLanguage";
			this.cmbLanguage.Size = new System.Drawing.Size(224, 21);
			this.cmbLanguage.TabIndex = 8;
			// 
			// lblLanguage
			// 
			this.lblLanguage.Location = new System.Drawing.Point(8, 128);
			this.lblLanguage.Name = "lblLanguage";
			this.lblLanguage.Size = new System.Drawing.Size(296, 16);
			this.lblLanguage.TabIndex = 9;
			this.lblLanguage.Text = "<Language>";
			// 
			// chkLocalOption
			// 
			this.chkLocalOption.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkLocalOption.Location = new System.Drawing.Point(8, 168);
			this.chkLocalOption.Name = "chkLocalOption";
			this.chkLocalOption.Size = new System.Drawing.Size(224, 24);
			this.chkLocalOption.TabIndex = 10;
			this.chkLocalOption.Text = "<nur lokal arbeiten>";
			// 
			// txtMultiProjectViewDepth
			// 
			this.txtMultiProjectViewDepth.Location = new System.Drawing.Point(8, 264);
			this.txtMultiProjectViewDepth.Name = "txtMultiProjectViewDepth";
			this.txtMultiProjectViewDepth.Size = new System.Drawing.Size(48, 20);
			this.txtMultiProjectViewDepth.TabIndex = 11;
			this.txtMultiProjectViewDepth.Text = "";
			// 
			// lblMaxLevelDepth
			// 
			this.lblMaxLevelDepth.Location = new System.Drawing.Point(8, 216);
			this.lblMaxLevelDepth.Name = "lblMaxLevelDepth";
			this.lblMaxLevelDepth.Size = new System.Drawing.Size(72, 40);
			this.lblMaxLevelDepth.TabIndex = 11;
			this.lblMaxLevelDepth.Text = "<Depth>";
			// 
			// txtStopLightWorkYellow
			// 
			this.txtStopLightWorkYellow.Location = new System.Drawing.Point(88, 264);
			this.txtStopLightWorkYellow.Name = "txtStopLightWorkYellow";
			this.txtStopLightWorkYellow.Size = new System.Drawing.Size(48, 20);
			this.txtStopLightWorkYellow.TabIndex = 12;
			this.txtStopLightWorkYellow.Text = "";
			// 
			// lblMultiprojectInfo
			// 
			this.lblMultiprojectInfo.Location = new System.Drawing.Point(8, 200);
			this.lblMultiprojectInfo.Name = "lblMultiprojectInfo";
			this.lblMultiprojectInfo.Size = new System.Drawing.Size(296, 16);
			this.lblMultiprojectInfo.TabIndex = 13;
			this.lblMultiprojectInfo.Text = "<lblMultiprojectInfo>";
			// 
			// lblStoplightWork
			// 
			this.lblStoplightWork.Location = new System.Drawing.Point(88, 216);
			this.lblStoplightWork.Name = "lblStoplightWork";
			this.lblStoplightWork.Size = new System.Drawing.Size(72, 40);
			this.lblStoplightWork.TabIndex = 15;
			this.lblStoplightWork.Text = "<Work>";
			// 
			// lblStopLightCost
			// 
			this.lblStopLightCost.Location = new System.Drawing.Point(160, 216);
			this.lblStopLightCost.Name = "lblStopLightCost";
			this.lblStopLightCost.Size = new System.Drawing.Size(72, 40);
			this.lblStopLightCost.TabIndex = 17;
			this.lblStopLightCost.Text = "<Cost>";
			// 
			// lblStopLightDuration
			// 
			this.lblStopLightDuration.Location = new System.Drawing.Point(240, 216);
			this.lblStopLightDuration.Name = "lblStopLightDuration";
			this.lblStopLightDuration.Size = new System.Drawing.Size(56, 40);
			this.lblStopLightDuration.TabIndex = 19;
			this.lblStopLightDuration.Text = "<Duration>";
			// 
			// txtStopLightCostYellow
			// 
			this.txtStopLightCostYellow.Location = new System.Drawing.Point(160, 264);
			this.txtStopLightCostYellow.Name = "txtStopLightCostYellow";
			this.txtStopLightCostYellow.Size = new System.Drawing.Size(48, 20);
			this.txtStopLightCostYellow.TabIndex = 13;
			this.txtStopLightCostYellow.Text = "";
			// 
			// txtStopLightDurationYellow
			// 
			this.txtStopLightDurationYellow.Location = new System.Drawing.Point(240, 264);
			this.txtStopLightDurationYellow.Name = "txtStopLightDurationYellow";
			this.txtStopLightDurationYellow.Size = new System.Drawing.Size(48, 20);
			this.txtStopLightDurationYellow.TabIndex = 14;
			this.txtStopLightDurationYellow.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(136, 264);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(16, 24);
			this.label1.TabIndex = 20;
			this.label1.Text = "%";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(208, 264);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(16, 24);
			this.label2.TabIndex = 21;
			this.label2.Text = "%";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(288, 264);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(16, 24);
			this.label3.TabIndex = 22;
			this.label3.Text = "%";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(8, 192);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(296, 2);
			this.groupBox1.TabIndex = 23;
			this.groupBox1.TabStop = false;
			// 
			// Options01Form
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(312, 296);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblStopLightDuration);
			this.Controls.Add(this.txtStopLightDurationYellow);
			this.Controls.Add(this.txtStopLightCostYellow);
			this.Controls.Add(this.txtStopLightWorkYellow);
			this.Controls.Add(this.txtMultiProjectViewDepth);
			this.Controls.Add(this.txtProjectProfessional);
			this.Controls.Add(this.txtProjectServerURL);
			this.Controls.Add(this.lblStopLightCost);
			this.Controls.Add(this.lblStoplightWork);
			this.Controls.Add(this.lblMultiprojectInfo);
			this.Controls.Add(this.lblMaxLevelDepth);
			this.Controls.Add(this.chkLocalOption);
			this.Controls.Add(this.lblLanguage);
			this.Controls.Add(this.cmbLanguage);
			this.Controls.Add(this.butSearchClient);
			this.Controls.Add(this.lblProjectClient);
			this.Controls.Add(this.cmbDefaultProjectversions);
			this.Controls.Add(this.lblDefaultProjectVersion);
			this.Controls.Add(this.butTestConnection);
			this.Controls.Add(this.lblProjectserverURL);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "Options01Form";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Adds to the lists rather than replacing them, so it must run only once, as the
		/// constructor does; a second call would duplicate every entry.
		/// </summary>
		private void UISetupForm()
		{
			//
			// Indizierte Projektmodelle eintragen
			//
			this.cmbDefaultProjectversions.Items.Add(AssemblyResource.Manager["RES_OPTIONS_DEFAULTPROJECTVERSION_DE"]); 
			this.cmbDefaultProjectversions.Items.Add(AssemblyResource.Manager["RES_OPTIONS_DEFAULTPROJECTVERSION_EN"]);
			//
			// sprachliche Oberfläche eintragen
			//
			this.cmbLanguage.Items.Add(AssemblyResource.Manager["RES_OPTIONS_LANGUAGE_SYSTEM"]);
			this.cmbLanguage.Items.Add(AssemblyResource.Manager["RES_OPTIONS_LANGUAGE_DE"]);
			this.cmbLanguage.Items.Add(AssemblyResource.Manager["RES_OPTIONS_LANGUAGE_EN"]);
			//
			this.lblProjectserverURL.Text						= AssemblyResource.Manager["RES_OPTIONS01FORM_PROJECTSERVERURL"];
			this.lblDefaultProjectVersion.Text					= AssemblyResource.Manager["RES_OPTIONS01FORM_DEFAULTPROJECTVERSION"];
			this.lblLanguage.Text								= AssemblyResource.Manager["RES_OPTIONS01FORM_LANGUAGE"];
			this.lblProjectClient.Text							= AssemblyResource.Manager["RES_OPTIONS01FORM_PROJECTCLIENT"];
			this.chkLocalOption.Text							= AssemblyResource.Manager["RES_OPTIONS01FORM_LOCALOPTION"];
			this.butSearchClient.Text							= AssemblyResource.Manager["RES_OPTIONS01FORM_SEARCHCLIENT"];
			this.butTestConnection.Text							= AssemblyResource.Manager["RES_OPTIONS01FORM_TESTCONNECTION"];
			this.lblMultiprojectInfo.Text						= AssemblyResource.Manager["RES_OPTIONS01FORM_MULTIPROJECTINFO"];
			this.lblMaxLevelDepth.Text							= AssemblyResource.Manager["RES_OPTIONS01FORM_MAXLEVELDEPTH"];
			this.lblStopLightCost.Text							= AssemblyResource.Manager["RES_OPTIONS01FORM_STOPLIGHTCOST"];
			this.lblStopLightDuration.Text						= AssemblyResource.Manager["RES_OPTIONS01FORM_STOPLIGHTDURATION"];
			this.lblStoplightWork.Text							= AssemblyResource.Manager["RES_OPTIONS01FORM_STOPLIGHTWORK"];
		}

		/// <summary>
		/// Gibt den vollen Pfad aus zum Project-Professional
		/// </summary>
		private void butSearchClient_Click(object sender, System.EventArgs e)
		{
			// An empty string marks "nothing chosen" and stays empty if the dialog returns no file
			// names.
			string strTemp = "";
			System.Windows.Forms.OpenFileDialog oFileDialog = new OpenFileDialog();

			// initial filedialog filter for files
			oFileDialog.DefaultExt = "exe";
			oFileDialog.Filter = AssemblyResource.Manager["RES_INFO_GETPROJECTCLIENT_FILEDIALOGFILTER"];
			DialogResult mbResult = oFileDialog.ShowDialog();

			// Leaving on Cancel or Abort keeps the text box unchanged.
			if ((mbResult == DialogResult.Cancel) || (mbResult == DialogResult.Abort))
			{
				return;
			}

			// FilenNames
			if (oFileDialog.FileNames.Length > 0)
			{
				// Takes only the first entry; with the default single selection there is at most
				// one anyway.
				foreach (string strFileName in oFileDialog.FileNames)
				{
					strTemp = strFileName;
					break;
				}
			}

			// Only a picked path overwrites the field, so an existing value survives an empty
			// result.
			if (!strTemp.Equals(""))
			{
				this.txtProjectProfessional.Text = strTemp;
			}
		}

		private void butTestConnection_Click(object sender, System.EventArgs e)
		{
			try
			{
				Prj2003PDSManager myPDSManager = new Prj2003PDSManager();
				// Success means the call returned without throwing; any exception is shown under
				// the failure text, its message on a new line.
				myPDSManager.ExecuteIsProjectserverAlive(this.txtProjectServerURL.Text);
				MessageBox.Show(AssemblyResource.Manager["RES_ERR_ExecuteIsProjectserverAlive_SUCCESS"], "", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch(System.Exception exc)
			{
				MessageBox.Show(AssemblyResource.Manager["RES_ERR_ExecuteIsProjectserverAlive_FAILURE"] + "\n" + exc.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
