/*
 * Shows a read-only grid of resources against days, one row per resource. The caller hands in a
 * data set through DSAvailability. On Load the form first sets its caption and button text from
 * resources. It then builds one column style per data column, with date headers ordered for the
 * configured culture, and binds the first table's sorted default view. The Close button ends the
 * dialog with Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using EVRINO.PSLinkerAddIn.Configuration;

namespace EVRINO.PSLinkerAddIn.UI
{
	public class AvaibilityForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button butClose;
		private System.Windows.Forms.DataGrid dgAvailabilityOverview;

		/// <summary>
		/// Must be set before the form is shown, because Load reads the first table of this set
		/// without a null check.
		/// </summary>
		public DataSet DSAvailability
		{
			set
			{
				this.dsAvailability = value;
			}
		}
		private System.ComponentModel.Container components = null;
		private DataSet dsAvailability = null;

		public AvaibilityForm()
		{
			//
			// Erforderlich für die Unterstützung des Windows Form-Designers
			//
			InitializeComponent();
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			this.dgAvailabilityOverview = new System.Windows.Forms.DataGrid();
			this.butClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgAvailabilityOverview)).BeginInit();
			this.SuspendLayout();
			// 
			// dgAvailabilityOverview
			// 
			this.dgAvailabilityOverview.DataMember = "";
			this.dgAvailabilityOverview.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAvailabilityOverview.Location = new System.Drawing.Point(8, 8);
			this.dgAvailabilityOverview.Name = "dgAvailabilityOverview";
			this.dgAvailabilityOverview.Size = new System.Drawing.Size(448, 136);
			this.dgAvailabilityOverview.TabIndex = 0;
			// 
			// butClose
			// 
			this.butClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butClose.Location = new System.Drawing.Point(376, 152);
			this.butClose.Name = "butClose";
			this.butClose.TabIndex = 1;
			this.butClose.Text = "<Close>";
			this.butClose.Click += new System.EventHandler(this.butClose_Click);
			// 
			// AvaibilityForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(464, 184);
			this.Controls.Add(this.butClose);
			this.Controls.Add(this.dgAvailabilityOverview);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AvaibilityForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.AvaibilityForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgAvailabilityOverview)).EndInit();
			this.ResumeLayout(false);

		}


		/// <summary>
		/// Behandelt den Click-Event des Abbrechen-Buttons vom Dialog
		/// </summary>
		private void butClose_Click(object sender, System.EventArgs e)
		{
			// Cancel is the only result this dialog sets, so callers learn only that it was
			// closed.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Initialisiert die Controls auf dem Dialog abhängig vom
		/// aktuellen Thread-Culture.
		/// </summary>
		private void UISetupForm()
		{
			// Runs on Load, so the text set in InitializeComponent is only what shows before the
			// form loads.
			this.Text = AssemblyResource.Manager["RES_AVAILABILITYFORM_INFO"];
			this.butClose.Text = AssemblyResource.Manager["RES_AVAILABILITYFORM_BUTTONCLOSE"];
		}



		/// <summary>
		/// Initialisiert das Grid zur Anzeige der Verfügbarkeit und resp. -Liste
		/// der Ressourcen, die aktualisiert werden.
		/// </summary>
		private void UISetupAvailabilityGrid()
		{
			DataGridTableStyle ts = new DataGridTableStyle();
			// The style only takes effect when the bound table carries this name; otherwise the
			// grid falls back to default columns with the raw column names.
			ts.MappingName = "AvaibilityOverviewTable";
			
			// The resource name column comes first and has an empty header.
			DataGridTextBoxColumn cs1 = new DataGridTextBoxColumn();
			cs1.MappingName = "ResName";
			cs1.HeaderText = "";
			cs1.Width = 180;
			cs1.ReadOnly = true;
			ts.GridColumnStyles.Add(cs1);

			string strColName = "";
			// Every other column of the first table is taken as a day. Its name must start with
			// two digits of day and then two of month, and have at least four characters, or
			// Substring throws.
			foreach (DataColumn dc in dsAvailability.Tables[0].Columns)
			{
				if (dc.ColumnName.ToString() != "ResName")
				{
					DataGridTextBoxColumn ds1 = new DataGridTextBoxColumn();
					ds1.MappingName = dc.ColumnName;
					string oDate = dc.ColumnName.Substring(0, 2);
					string oMonth = dc.ColumnName.Substring(2, 2);
					// For a column named "0503", de-DE and any unlisted culture give "05.03",
					// while en-US gives "03/05".
					switch (AppConfiguration.ForceCulture)
					{
						case "de-DE":
							strColName = oDate + "." + oMonth;
							break;
						case "en-US":
							strColName = oMonth + "/" + oDate;
							break;
						default:
							strColName = oDate + "." + oMonth;
							break;
					}
					ds1.HeaderText = strColName;
					ds1.Alignment = HorizontalAlignment.Center;
					ds1.Width = 50;
					ds1.ReadOnly = true;
					ts.GridColumnStyles.Add(ds1);
				}
			}

			this.dgAvailabilityOverview.CaptionVisible = false;
			this.dgAvailabilityOverview.BackgroundColor = Color.White;
			this.dgAvailabilityOverview.AllowSorting = false;
			this.dgAvailabilityOverview.FlatMode = false;
			this.dgAvailabilityOverview.ColumnHeadersVisible = true;
			this.dgAvailabilityOverview.ReadOnly = true;

			ts.GridLineStyle = DataGridLineStyle.Solid;
			ts.BackColor = Color.White;
			ts.GridLineStyle = DataGridLineStyle.Solid;
			ts.GridLineColor = Color.Gray;
			ts.AllowSorting = false;
			ts.RowHeadersVisible = false;
			ts.RowHeaderWidth = 10;
			// Clearing first leaves exactly this one style on the grid.
			this.dgAvailabilityOverview.TableStyles.Clear();
			this.dgAvailabilityOverview.TableStyles.Add(ts);

			// Sorting and locking the table's shared default view also affects any other binding
			// to that view. AllowNew false removes the grid's empty append row.
			DataView dv = dsAvailability.Tables[0].DefaultView;
			dv.Sort = "ResName ASC";
			dv.AllowNew = false;
			this.dgAvailabilityOverview.DataSource = dv;
		}

		private void AvaibilityForm_Load(object sender, System.EventArgs e)
		{
			// Caption and button text are set first, then the grid is built and bound.
			UISetupForm();
			UISetupAvailabilityGrid();
		}
	}
}
