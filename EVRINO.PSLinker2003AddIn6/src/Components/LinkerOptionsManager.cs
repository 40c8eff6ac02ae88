/*
 * Moves option settings between the configuration XML and the options form. InitOption01 reads
 * values under the SYSTEM node into the form's controls. IsValidForm checks the four numeric text
 * boxes. UpdateOption01 reads the configuration again, writes the form's values into it, saves it
 * and reloads it. It then reports whether the server URL, the forced language or the local mode
 * changed. Combo box indexes map to resource strings in both directions, so the order of items in
 * those combo boxes has to match the indexes used here.
 */
using System;
using EVRINO.PSLinkerAddIn.Configuration;
using System.Xml;
using System.Text.RegularExpressions;

namespace EVRINO.PSLinkerAddIn.Components
{
	/// <summary>
	/// Zusammenfassung für LinkerOptionsManager.
	/// </summary>
	public class LinkerOptionsManager
	{
		/// <summary>
		/// Matches one or more digits with nothing else: "12" passes, while "", "-1", "1.5" and "
		/// 3" fail.
		/// </summary>
		private static Regex _isNumber		=	new Regex(@"^\d+$");

		private const string CLASSNAME			=		"[LinkerOptionsManager] ";

		public LinkerOptionsManager()
		{
			
		}

		public void InitOption01(UI.Options01Form oForm)
		{
			try
			{
				XmlDocument oConfiguration	=	AppConfiguration.ReadConfigurationData();
				XmlNode oParentNode			=	oConfiguration.SelectSingleNode("SYSTEM");

				String strServerURL			=	oParentNode.SelectSingleNode("child::ProjectServer/ServerUrl").InnerText;
				// Only the displayed URL gets the slash. For example, a stored value ending in
				// "pwa" is shown ending in "pwa/".
				if (!strServerURL.EndsWith("/"))
				{
					strServerURL			+=	"/";
				}
				
				oForm.txtProjectServerURL.Text									=	strServerURL;
				String strDefaultProjectVersion									=	oParentNode.SelectSingleNode("child::ProjectServer/DefaultProjectVersionName").InnerXml;
				String strDefaultProjectVersionDE								=	AssemblyResource.Manager["RES_OPTIONS_DEFAULTPROJECTVERSION_DE"];
				String strDefaultProjectVersionEN								=	AssemblyResource.Manager["RES_OPTIONS_DEFAULTPROJECTVERSION_EN"];
				
				// A value that matches neither resource string leaves the combo box's selection as
				// it was.
				if (strDefaultProjectVersion == strDefaultProjectVersionDE)
				{
					oForm.cmbDefaultProjectversions.SelectedIndex				=	0;
				}
				else
					if (strDefaultProjectVersion == strDefaultProjectVersionEN)
				{
					oForm.cmbDefaultProjectversions.SelectedIndex				=	1;
				}

				String strApplication											=	oParentNode.SelectSingleNode("child::ProjectClient/Application").InnerText;
				oForm.txtProjectProfessional.Text								=	strApplication;

				String	strLanguage												=	oParentNode.SelectSingleNode("child::Preferences/ForceCulture").InnerXml;
				String	strLanguageDE											=	AssemblyResource.Manager["RES_OPTIONS_LANGUAGE_DE_ID"];
				String	strLanguageEN											=	AssemblyResource.Manager["RES_OPTIONS_LANGUAGE_EN_ID"];
				
				// An empty ForceCulture means no forced language and selects the first entry. An
				// unknown value leaves the selection unchanged.
				if (strLanguage.Equals(""))
				{
					oForm.cmbLanguage.SelectedIndex								=	0;
				}
				else
					if (strLanguage == strLanguageDE)
				{
					oForm.cmbLanguage.SelectedIndex								=	1;
				}
				else
					if (strLanguage == strLanguageEN)
				{
					oForm.cmbLanguage.SelectedIndex								=	2;
				}

				// Only the exact text "1" counts as true.
				Boolean bWorkLocal												=	oParentNode.SelectSingleNode("child::Preferences/WorkLocal").InnerXml.Equals("1");
				oForm.chkLocalOption.Checked									=	bWorkLocal;

				String strMultiProjViewMaxDepth									=	oParentNode.SelectSingleNode("child::Preferences/MultiProjectViewDepth").InnerXml;
				oForm.txtMultiProjectViewDepth.Text								=	strMultiProjViewMaxDepth;

				String strStopLightCPercent										=	oParentNode.SelectSingleNode("child::Preferences/StopLightCostYellow").InnerXml;
				oForm.txtStopLightCostYellow.Text								=	strStopLightCPercent;
				String strStopLightDPercent										=	oParentNode.SelectSingleNode("child::Preferences/StopLightDurationYellow").InnerXml;
				oForm.txtStopLightDurationYellow.Text							=	strStopLightDPercent;
				String strStopLightWPercent										=	oParentNode.SelectSingleNode("child::Preferences/StopLightWorkYellow").InnerXml;
				oForm.txtStopLightWorkYellow.Text								=	strStopLightWPercent;

			}
			catch(System.ApplicationException axex)
			{
				throw axex;
			}
			catch(System.Exception ex)
			{
				throw new ApplicationException(LinkerOptionsManager.CLASSNAME + AssemblyResource.Manager["RES_ERR_CONFIGINITOPTION01"] + "\n" + ex.Message, ex);
			}
		}

		/// <summary>
		/// Returns true when the server URL, the forced language or WorkLocal differs from the
		/// stored value, which tells the caller that these settings changed.
		/// </summary>
		public bool UpdateOption01(UI.Options01Form oForm)
		{
			try
			{
				XmlDocument oConfiguration		=	AppConfiguration.ReadConfigurationData();
				XmlNode oParentNode				=	oConfiguration.SelectSingleNode("SYSTEM");

				// The current values are captured before anything is overwritten, so they can be
				// compared at the end.
				String strCurServerURL			=	oParentNode.SelectSingleNode("child::ProjectServer/ServerUrl").InnerText;
				String strCurLanguage			=	oParentNode.SelectSingleNode("child::Preferences/ForceCulture").InnerXml;
				Boolean bCurWorkLocal			=	oParentNode.SelectSingleNode("child::Preferences/WorkLocal").InnerXml.Equals("1");

				// Saved exactly as typed. Because InitOption01 may have added a trailing slash, a
				// stored URL without one compares as changed even if the user did not edit it.
				oParentNode.SelectSingleNode("child::ProjectServer/ServerUrl").InnerText							=	oForm.txtProjectServerURL.Text;

				// Any other index, such as -1 for no selection, leaves the stored version name
				// unchanged. The language switch below behaves the same way.
				switch(oForm.cmbDefaultProjectversions.SelectedIndex)
				{
					case 0:
						oParentNode.SelectSingleNode("child::ProjectServer/DefaultProjectVersionName").InnerXml	=	AssemblyResource.Manager["RES_OPTIONS_DEFAULTPROJECTVERSION_DE"];
						break;
					case 1:
						oParentNode.SelectSingleNode("child::ProjectServer/DefaultProjectVersionName").InnerXml	=	AssemblyResource.Manager["RES_OPTIONS_DEFAULTPROJECTVERSION_EN"];
						break;
				}

				oParentNode.SelectSingleNode("child::ProjectClient/Application").InnerText							=	oForm.txtProjectProfessional.Text;
				
				switch(oForm.cmbLanguage.SelectedIndex)
				{
					case 0:
						oParentNode.SelectSingleNode("child::Preferences/ForceCulture").InnerXml					=	"";
						break;
					case 1:
						oParentNode.SelectSingleNode("child::Preferences/ForceCulture").InnerXml					=	AssemblyResource.Manager["RES_OPTIONS_LANGUAGE_DE_ID"];
						break;
					case 2:
						oParentNode.SelectSingleNode("child::Preferences/ForceCulture").InnerXml					=	AssemblyResource.Manager["RES_OPTIONS_LANGUAGE_EN_ID"];
						break;
				}

				oParentNode.SelectSingleNode("child::Preferences/WorkLocal").InnerXml				=	(oForm.chkLocalOption.Checked == true ? "1" : "0");
				// UpdateOptions is reset to "0" on every save.
				oParentNode.SelectSingleNode("child::Preferences/UpdateOptions").InnerXml			=	"0";

				// The text is stored without checking here. IsValidForm is the only check on these
				// four fields.
				oParentNode.SelectSingleNode("child::Preferences/MultiProjectViewDepth").InnerXml	=	oForm.txtMultiProjectViewDepth.Text;
				oParentNode.SelectSingleNode("child::Preferences/StopLightCostYellow").InnerXml		=	oForm.txtStopLightCostYellow.Text;
				oParentNode.SelectSingleNode("child::Preferences/StopLightWorkYellow").InnerXml		=	oForm.txtStopLightWorkYellow.Text;
				oParentNode.SelectSingleNode("child::Preferences/StopLightDurationYellow").InnerXml	=	oForm.txtStopLightDurationYellow.Text;
			
				// Update des Datenbestandes und aktualisieren des "static" XML im AppConfiguration
				AppConfiguration.UpdateConfigurationData(oConfiguration);

				AppConfiguration.InitConfiguration();

				// These are read back from the in-memory node that was just written, not from the
				// reloaded configuration.
				String strNewServerURL			=	oParentNode.SelectSingleNode("child::ProjectServer/ServerUrl").InnerText;
				String strNewLanguage			=	oParentNode.SelectSingleNode("child::Preferences/ForceCulture").InnerXml;
				Boolean bNewWorkLocal			=	oParentNode.SelectSingleNode("child::Preferences/WorkLocal").InnerXml.Equals("1");

				if((strNewServerURL != strCurServerURL) || (strNewLanguage != strCurLanguage) || (bNewWorkLocal != bCurWorkLocal))
					return true;
				else
					return false;
			}
			catch(System.ApplicationException axex)
			{
				throw axex;
			}
			catch(System.Exception ex)
			{
				throw new ApplicationException(LinkerOptionsManager.CLASSNAME + AssemblyResource.Manager["RES_ERR_CONFIGUPDATINGFILE"] + "\n" + ex.Message, ex);
			}
		}
		
		/// <summary>
		/// Checks the fields in order (depth, cost, duration, work) and returns the resource
		/// message for the first one that fails. An empty string means all four passed.
		/// </summary>
		public string IsValidForm(UI.Options01Form oForm)
		{
			Match	match	=	_isNumber.Match(oForm.txtMultiProjectViewDepth.Text);
			if(!match.Success)
			{
				return AssemblyResource.Manager["RES_ERR_INVALID_MAXDEPTHVALUE"];
			}
			
			match	=	_isNumber.Match(oForm.txtStopLightCostYellow.Text);
			if(!match.Success)
			{
				return AssemblyResource.Manager["RES_ERR_INVALID_STOPLIGHTVALUE"];
			}

			match	=	_isNumber.Match(oForm.txtStopLightDurationYellow.Text);
			if(!match.Success)
			{
				return AssemblyResource.Manager["RES_ERR_INVALID_STOPLIGHTVALUE"];
			}

			match	=	_isNumber.Match(oForm.txtStopLightWorkYellow.Text);
			if(!match.Success)
			{
				return AssemblyResource.Manager["RES_ERR_INVALID_STOPLIGHTVALUE"];
			}

			return "";
		}
	}
}
