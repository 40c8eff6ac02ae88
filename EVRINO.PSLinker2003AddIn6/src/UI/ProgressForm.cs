/*
 * A small top-most progress window that implements IProgressView so a ProgressPresenter can drive
 * it. The constructor builds the controls, creates a presenter bound to this form and clears the
 * designer placeholder text. The presenter or caller pushes a title, a message and the bar's range
 * and step through write-only properties, then calls UpdateView for each finished step. Each
 * update forces an immediate repaint, so the window stays current while a long operation occupies
 * the UI thread.
 */
namespace EVRINO.PSLinkerAddIn.UI
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using EVRINO.PSLinkerAddIn;
	using EVRINO.PSLinkerAddIn.Presenter;
	using EVRINO.PSLinkerAddIn.Views;

	public class ProgressForm : System.Windows.Forms.Form, IProgressView
	{
		private System.Windows.Forms.ProgressBar pbProgress;
		private System.Windows.Forms.Label lblInfo;

		public ProgressPresenter Presenter
		{
			set 
			{
				moPresenter = value;
			}
			get 
			{
				return moPresenter;
			}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ProgressForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Created after InitializeComponent, so the controls already exist when the presenter
			// receives this view; the Presenter setter can replace it later.
			this.moPresenter= new ProgressPresenter(this);
			this.UISetupForm();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pbProgress = new System.Windows.Forms.ProgressBar();
			this.lblInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// pbProgress
			// 
			this.pbProgress.Location = new System.Drawing.Point(8, 48);
			this.pbProgress.Name = "pbProgress";
			this.pbProgress.Size = new System.Drawing.Size(296, 16);
			this.pbProgress.TabIndex = 0;
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(8, 8);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(304, 40);
			this.lblInfo.TabIndex = 1;
			this.lblInfo.Text = "label1";
			this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ProgressForm
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(314, 74);
			this.ControlBox = false;
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.pbProgress);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressForm";
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.ProgressForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		// *** methods ***

		public string Message
		{
			set
			{
				this.lblInfo.Text = value;
			}		
		}

		public string Title
		{
			set
			{
				this.Text = value;
			}		
		}

		public int ProgressBarMinimum
		{
			set
			{
				pbProgress.Minimum = value;
			}
		}

		public int ProgressBarMaximum
		{
			set
			{
				pbProgress.Maximum = value;
			}
		}

		public int ProgressBarValue
		{
			set
			{
				// ProgressBar throws ArgumentOutOfRangeException for values outside
				// Minimum..Maximum, so set the range first.
				pbProgress.Value = value;
			}
		}

		public int ProgressBarStep
		{
			set
			{
				pbProgress.Step = value;
			}
		}

		public void UpdateView()
		{
			// Adds Step to Value and stops at Maximum; e.g. with 0..100 and Step 10, ten calls
			// fill the bar.
			this.pbProgress.PerformStep();
			this.Refresh();
		}
		public void RefreshView()
		{
			this.Refresh();
		}

		private void UISetupForm()
		{
			this.Text =  AssemblyResource.Manager["RES_PROGRESSFORM_TITLE"];
			// Clears the designer text "label1" so the first frame shows no stray caption.
			lblInfo.Text = "";
			pbProgress.Visible = true;
		}

		// member variables
		private EVRINO.PSLinkerAddIn.Presenter.ProgressPresenter moPresenter = null;

		private void ProgressForm_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
