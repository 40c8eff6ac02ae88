/*
 * Opens a compiled help file in the add-in's language. The form itself serves only as the parent
 * window for Help.ShowHelp. ShowHelpFile picks a German or English file from the configured
 * language, or from the current UI language when none is configured. If the file is not in the
 * install folder, it shows an error box naming the file.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using EVRINO.PSLinkerAddIn.Configuration;

namespace EVRINO.PSLinkerAddIn.UI
{
	/// <summary>
	/// Dummy-Dialog vom Typ HelpFrm, da nur so mit der HelpProvider von
	/// .NET auf das angegebene Help-File zugegriffen werden kann.
	/// </summary>
	public class HelpForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public System.Windows.Forms.HelpProvider helpProvider;

		public HelpForm()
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

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(248, 182);
			this.Name = "HelpForm";
			this.Text = "HelpForm";
			this.Load += new System.EventHandler(this.HelpForm_Load);

		}
		#endregion

		private void HelpForm_Load(object sender, System.EventArgs e)
		{
		
		}

		public void ShowHelpFile()
		{
			// Base name only; the language suffix and the .chm extension are appended below.
			string strHelpFile = "pslinker2006help";
			string configLangOpt_de = AssemblyResource.Manager["RES_OPTIONS_LANGUAGE_DE_ID"];
			string configLangOpt_en = AssemblyResource.Manager["RES_OPTIONS_LANGUAGE_EN_ID"];
			string configLang = AppConfiguration.ForceCulture;

			// Any exception during lookup or display is swallowed, so the user then sees nothing
			// at all.
			try
			{
				// A configured language takes precedence over the system UI language. It is
				// compared with the language ids from the resources, not with fixed culture names.
				if (!configLang.Equals(""))
				{
					if (configLang == configLangOpt_de)
					{
						strHelpFile = strHelpFile + "_de.chm";
					}
					else if (configLang == configLangOpt_en)
					{
						// If neither id matches, the name keeps no suffix or extension, so the
						// existence check fails and the error box shows the bare name.
						strHelpFile = strHelpFile + "_en.chm";
					}
				}
				else
				{
					// Only the two-letter code is compared, so both de-AT and de-DE get the German
					// file.
					string cultureInfo = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
					if (cultureInfo == "de")
					{
						strHelpFile = strHelpFile + "_de.chm";
					}
					else if(cultureInfo == "en")
					{
						strHelpFile = strHelpFile + "_en.chm";
					}
				}
				// InstallPath is joined by plain concatenation, so it must end with a path
				// separator.
				if (! File.Exists(AppConfiguration.InstallPath + strHelpFile))
				{
					System.Windows.Forms.MessageBox.Show(AssemblyResource.Manager["RES_ERR_HELPFILENOTFOUND", new object[] { strHelpFile }], AssemblyResource.Manager["RES_PROJECTLINKER_FRIENDLYNAME"], MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					Help.ShowHelp(this, AppConfiguration.InstallPath + strHelpFile);
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
