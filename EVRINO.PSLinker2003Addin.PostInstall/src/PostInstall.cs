/*
 * Runs as the setup program's custom installer for the add-in. Install first reads the required
 * language code, because every error message is chosen by it. It then makes sure a licence value
 * exists under the local machine hive, derives the install directory from the assembly path,
 * registers the add-in assembly for COM and records its path in the saved state. After that it
 * stores the directory in the registry, writes fixed settings into the XML configuration file and
 * removes a per-user command bar key. Uninstall reads the recorded path back and unregisters the
 * assembly, ignoring any failure.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace EVRINO.PSLinker2003Addin.PostInstall
{

	[RunInstaller(true)]
	public class PostInstall : Installer
	{

		//Campare Values
		private const string	CONFIG_ADDIN_ASSEMBLYNAME			= "EVRINO.PSLinker2003AddIn6.dll";
		/// <summary>
		/// Key in the installer's saved state that carries the registered assembly path from
		/// Install to Uninstall.
		/// </summary>
		private const string	SAVED_STATE_ADDIN_ASSEMBLYNAME		= "AddinFullAssemblyName";

		//Constant Values
		private const string CONFIG_FILENAME				= "EVRINO.PSLinker2003.Addin.Config.xml";
		/// <summary>
		/// Must already exist under the local machine hive, because WriteRegistryKey only opens
		/// keys and never creates them.
		/// </summary>
		private const string CONFIG_REGISTRY_KEY			= "SOFTWARE\\Mindjet\\EVRINO.PSLinker2005.AddInMM6";
		private const string CONFIG_REGISTRY_CONFIGFILEPATHKEYVALUE = "ConfigFilePath";
		/// <summary>
		/// XPath expressions evaluated from the document root; PrepareAppConfig skips any that
		/// match no node, so they only fill nodes already present in the shipped file.
		/// </summary>
		private const string CONFIG_FILE_SETUP_INSTALLPATH  = "/SYSTEM/Setup/InstallPath";
		private const string CONFIG_FILE_PROJECTSERVER_SERVERURL			= "/SYSTEM/ProjectServer/ServerUrl";
		private const string CONFIG_FILE_PROJECTSERVER_INTXMLENCODING		= "/SYSTEM/ProjectServer/IntXmlEncoding";
		private const string CONFIG_FILE_PROJECTSERVER_DEFAULTPROJECTVERSIONNAME		= "/SYSTEM/ProjectServer/DefaultProjectVersionName";
		private const string CONFIG_FILE_PROJECTCLIENT_APPLICATION     = "/SYSTEM/ProjectClient/Application";
		/// <summary>
		/// Lives under the current user hive, unlike the other keys, and is deleted at the end of
		/// Install.
		/// </summary>
		private const string CONFIG_REGISTRY_COMMANDBAR_KEY  = "Software\\Mindjet\\MindManager\\6\\User Interface\\Custom\\EVRINO.PSLinker2005.AddIn\\CommandBars\\PSLinkerCommandBar";
		private const string CONFIG_LICENCE_REGISTRY_KEY    = "SOFTWARE\\AE4F2DAB-445A-43ca-90F6-D13018A3EC31";
		private const string CONFIG_LICENCE_REGISTRY_KEYVALUE   = "lic";
		//Private Variables

		private string mstrConfigFile = "";
		/// <summary>
		/// Overwritten by Install from the setup parameter; the message switches handle only DE and
		/// EN, so any other code produces no message.
		/// </summary>
		private string mstrLanguage   = "DE";
		private string mstrAssemblyPath = "";
		private string mstrMainDirectory = "";
		private	string	mstrProjectServerUrl	= "";
		private	string	mstrIntXmlEncoding		= "";
		private	string	mstrDefaultProjectVersionName = "";
		private	string	mstrProjectClientApplication = "";


		#region COM-BAR

		//################################################################
		//						INSTALLATION
		//################################################################
		public PostInstall()
		{
		}

	
		//################################################################
		//						INSTALLATION
		//################################################################
		#region INSTALLATION

		public override void Install(IDictionary savedState)
		{
			base.Install (savedState);

			FileInfo					oConfigFileInfo = null;

	

			//Get Language
			//**************************************************************
			try
			{
				// A missing parameter yields null, so ToUpper throws and the catch turns it into
				// an abort.
				mstrLanguage = base.Context.Parameters["language"].ToUpper();
			}
			catch (Exception )
			{
				throw new InstallException("Postinstallation Language Parameter fehlt. Setup wird abgebrochen");
			}

			//Licenced
			//**************************************************************
			try
			{
				string			strLicence;
				string strLc;
				
				strLicence = ReadLicenceKey();
				// A licence value is written only when none is readable, so reinstalling keeps the
				// existing one.
				if (strLicence == null)
				{
					if (CreateLicenceRegistryKey())
					{
					
						// Formats the current day as four-digit year, two-digit month and
						// two-digit day joined by hyphens, followed by a fixed midnight time.
						strLc = DateTime.Now.Year.ToString("0000") + "-" + DateTime.Now.Month.ToString("00")+ "-" + DateTime.Now.Day.ToString("00") + "T00:00:00";
						WriteLicenceRegistryKey(strLc);
					}
				}
			}
			catch (Exception )
			{
				// Only DE and EN rethrow; for any other language code, no case matches and
				// installation carries on.
				switch (mstrLanguage)
				{
					case "DE":
						throw new InstallException("Lizenzfehler,  Setup wird abgebrochen");
					case "EN":
						throw new InstallException("Licence error, setup will be canceled.");
				}
			}





			//Get installation directory
			//**************************************************************
			mstrAssemblyPath	  = base.Context.Parameters["assemblypath"];
			// Keeps everything before the last backslash, so a path like C:\App\Setup.dll gives
			// C:\App; a path without a backslash makes Substring throw here, outside any catch.
			mstrMainDirectory = mstrAssemblyPath.Substring(0, mstrAssemblyPath.LastIndexOf("\\"));



			try
			{
				// register Assemblies
				RegistrationServices	oRegServ;

				string	strComDllFullName;
				Assembly	oCOMAssembly;
				AssemblyRegistrationFlags aRegFlags;

				oRegServ = new RegistrationServices();

				strComDllFullName = mstrMainDirectory + "\\" + CONFIG_ADDIN_ASSEMBLYNAME;
				// Recorded before the assembly is loaded so that Uninstall can find the same file
				// later.
				savedState.Add(SAVED_STATE_ADDIN_ASSEMBLYNAME, strComDllFullName);

				oCOMAssembly	= Assembly.LoadFile(strComDllFullName);

				// SetCodeBase writes the file location into the COM registration, so COM can load
				// the assembly from the install directory.
				aRegFlags		= AssemblyRegistrationFlags.SetCodeBase;

				oRegServ.RegisterAssembly(oCOMAssembly, aRegFlags);
			}
			catch (Exception oEx)
			{
				switch (mstrLanguage)
				{
					case "DE":
						throw new InstallException("Beim Registrieren der Assembly ist ein Fehler aufgetreten. " + oEx.Message.ToString() + " Setup wird abgebrochen");
					case "EN":
						throw new InstallException("Error occured while registrating the assembly. " + oEx.Message.ToString() + " Setup will be canceled.");
				}
			}

		







			// Fixed values that PrepareAppConfig writes into the configuration file on every
			// install.
			mstrProjectServerUrl = "http://SERVERNAME/projectserver";
	    mstrIntXmlEncoding ="ISO-8859-1";
      mstrDefaultProjectVersionName = ".Veröffentlicht";
		  mstrProjectClientApplication =  @"C:\Programme\Microsoft Office\OFFICE11\WINPROJ.EXE";

			try
			{
				// Stores the install directory itself, not the file path, and the value name is
				// upper-cased by WriteRegistryKey.
				WriteRegistryKey( CONFIG_REGISTRY_KEY, CONFIG_REGISTRY_CONFIGFILEPATHKEYVALUE, mstrMainDirectory ); 

				//Check config file
				//**************************************************************
				mstrConfigFile = mstrMainDirectory + "\\" + CONFIG_FILENAME;
				oConfigFileInfo = new FileInfo(mstrConfigFile);
				// With a language other than DE or EN, a missing file throws nothing and only
				// PrepareAppConfig is skipped.
				if (!oConfigFileInfo.Exists)
				{
					switch (mstrLanguage)
					{
						case "DE":
							throw new ApplicationException("Konfigurationsdatei " + mstrConfigFile + " ist nicht vorhanden. Setup wird abgebrochen");
						case "EN":
							throw new ApplicationException("Configuration file " + mstrConfigFile + " not found. Setup will be canceled.");
					}
				}
				else
				{
					PrepareAppConfig();
				}
			}
			catch (ApplicationException oEx)
			{
				// Both handlers re-raise the message as InstallException, which makes the
				// installer abort.
				throw new InstallException(oEx.Message.ToString());

			}
			catch (Exception oEx)
			{
				throw new InstallException(oEx.Message.ToString());
			}
		    // Delete old commandbar from user.
		    try
		    {
			// DeleteSubKey throws when the key is absent or still has child keys, so both cases
			// are ignored here.
			DeleteRegistryKey(CONFIG_REGISTRY_COMMANDBAR_KEY);
		    }
		    catch (Exception)
		    {
			// Ignore errors.
		    }
		}
		#endregion

		//################################################################
		//						DEINSTALLATION
		//################################################################
		#region DEINSTALLATION
		public override void Uninstall(IDictionary savedState)
		{
			try
			{
				// If the saved state has no recorded path, LoadFile fails and the catch below
				// swallows it.
				base.Uninstall (savedState);

				string strComDllFullName;
				strComDllFullName = (String)savedState[SAVED_STATE_ADDIN_ASSEMBLYNAME];

				RegistrationServices oRegServ;
				oRegServ = new RegistrationServices();

				Assembly	oCOMAssembly;
				oCOMAssembly	= Assembly.LoadFile(strComDllFullName);

				//Unregistration erforderlich, da sonst MindManager Radiobuttons anzeigt.								
				//************************************************************************* 

				oRegServ.UnregisterAssembly(oCOMAssembly);

			}
			catch(Exception )
			{
				//Ignore any error on uninstall.  If assembly has not been registered.
			}
		}
		#endregion

		//################################################################
		//						COM-Bar Registry  +  Assembly
		//################################################################
		#region Methoden

		#region Prepare Addin Settings
    /// <summary>
    /// Writes addin's settings into the configuration file.
    /// </summary>
		private void PrepareAppConfig()
		{
			// Loads the configuration file, overwrites the text of up to five known nodes with the
			// install directory and fixed settings, and saves the file in place; errors become
			// ApplicationException, which Install turns into an abort.
			XmlDocument			oConfigXmlDocument = new XmlDocument();
			XmlElement			oRootElement;
			XmlNode				oXmlNode;

			try
			{
				oConfigXmlDocument.Load(mstrConfigFile);
			}
			catch (Exception oEx)
			{
				switch (mstrLanguage)
				{
					case "DE":
						throw new ApplicationException("Beim Öffnen der Konfigurationsdatei ist folgender Fehler aufgetreten." + oEx.Message.ToString() + " Setup wird abgebrochen.");
					case "EN":
						throw new ApplicationException("Error occured while opening configuration file." + oEx.Message.ToString() + " Setup will be canceled.");
				}
			}
			try
			{
				oRootElement = oConfigXmlDocument.DocumentElement;

				// Each node is optional, and one that is not found is left out without error.
				oXmlNode = oRootElement.SelectSingleNode(CONFIG_FILE_SETUP_INSTALLPATH);
				if (oXmlNode != null)
				{
					oXmlNode.InnerText = mstrMainDirectory;
				}

				oXmlNode = oRootElement.SelectSingleNode(CONFIG_FILE_PROJECTSERVER_SERVERURL);
				if (oXmlNode != null)
				{
					oXmlNode.InnerText = mstrProjectServerUrl;
				}

				oXmlNode = oRootElement.SelectSingleNode(CONFIG_FILE_PROJECTSERVER_INTXMLENCODING);
				if (oXmlNode != null)
				{
					// InnerXml parses the value as markup, unlike InnerText, so a value containing
					// '<' or '&' would have to be valid XML.
					oXmlNode.InnerXml = mstrIntXmlEncoding;
				}

				oXmlNode = oRootElement.SelectSingleNode(CONFIG_FILE_PROJECTSERVER_DEFAULTPROJECTVERSIONNAME);
				if (oXmlNode != null)
				{
					oXmlNode.InnerXml = mstrDefaultProjectVersionName;
				}

				oXmlNode = oRootElement.SelectSingleNode(CONFIG_FILE_PROJECTCLIENT_APPLICATION);
				if (oXmlNode != null)
				{
					oXmlNode.InnerText = mstrProjectClientApplication;
				}

                // Overwrites the original file; nothing is written if any earlier step threw.
                oConfigXmlDocument.Save(mstrConfigFile);
			}
			catch (Exception oEx)
			{
				switch (mstrLanguage)
				{
					case "DE":
						throw new ApplicationException("Beim Bearbeiten oder Speichern der Konfigurationsdatei ist folgender Fehler aufgetreten." + oEx.Message.ToString() + " Setup wird abgebrochen.");
					case "EN":
						throw new ApplicationException("Error occured while updating configuration file." + oEx.Message.ToString() + " Setup will be canceled.");
				}
			}
		}

		#endregion

		#region Registry COM RegFunctions Edit  URL-Header
		/// <summary>
		/// Reads a string value from the local machine hive using the upper-cased value name. It
		/// returns null when the value is absent, and also when an error occurs with a language
		/// other than DE or EN.
		/// </summary>
		private String ReadRegistryKey(String key, String valueName)
		{
			//Read Registry KEY

			RegistryKey oRootRegKey = Registry.LocalMachine;

			RegistryKey oReadRegKey = oRootRegKey.OpenSubKey(key);

			if (oReadRegKey == null)
			{
				switch (mstrLanguage)
				{
					case "DE":
						throw new ApplicationException("Registry Key " + key + " ist nicht vorhanden. Setup wird abgebrochen.");
					case "EN":
						throw new ApplicationException("Registry key " + key + " not found. Setup will be canceled.");
				}
			}
			else
			{
				try
				{
					// A value that is not a string makes the cast throw, and the catch reports it
					// as a read error.
					return ((String)oReadRegKey.GetValue(valueName.ToUpper()));
				}
				catch (Exception oEx)
				{
					switch (mstrLanguage)
					{
						case "DE":
							throw new ApplicationException("Beim Lesen des Registry Keys " + key + " ist ein Fehler aufgetreten. " + oEx.Message.ToString() + " Setup wird abgebrochen.");
						case "EN":
							throw new ApplicationException("Error occured while reading registry rey " + key + ". " + oEx.Message.ToString() + " Setup will be canceled.");
					}
				}
				finally
				{
					oReadRegKey.Close();
				}
			}

			return null;

		}

		/// <summary>
		/// Sets a string value under an existing local machine key, upper-casing the value name;
		/// the key is closed in the finally block whether or not the write succeeds.
		/// </summary>
		private void WriteRegistryKey( String key, String valueName, String strValue )
		{
			// Open the key and write back the new value
			// N.B.  Assuming you have sufficient rights
			RegistryKey oRootRegKey = Registry.LocalMachine;


			RegistryKey rk = oRootRegKey.OpenSubKey(key, true);
			if (rk == null)
			{
				switch (mstrLanguage)
				{
					case "DE":
						throw new ApplicationException("Registry Key " + key + " ist nicht vorhanden. Setup wird abgebrochen.");
					case "EN":
						throw new ApplicationException("Registry key " + key + " not found. Setup will be canceled.");
				}
			}
			else
			{
				try
				{
					rk.SetValue(valueName.ToUpper(), strValue);
				}
				catch (Exception)
				{
					switch (mstrLanguage)
					{
						case "DE":
							throw new ApplicationException("Beim Schreiben des Registry Keys " + key + " ist ein Fehler aufgetreten. Setup wird abgebrochen.");
						case "EN":
							throw new ApplicationException("Error occured while writing registry key " + key + ". Setup will be canceled.");
					}
				}
				finally
				{
					rk.Close();
				}
			}
		}




		/// <summary>
		/// Deletes from the current user hive, and any exception goes to the caller.
		/// </summary>
		private void DeleteRegistryKey(string key) {
			RegistryKey oRootRegKey = Registry.CurrentUser;
			oRootRegKey.DeleteSubKey(key);
		}

		/// <summary>
		/// Returns null instead of throwing when the key is missing, the value is missing or the
		/// value is not a string.
		/// </summary>
		private String ReadLicenceKey()
		{
			//Read Registry KEY

			RegistryKey oRootRegKey = Registry.LocalMachine;

			RegistryKey oReadRegKey = oRootRegKey.OpenSubKey(CONFIG_LICENCE_REGISTRY_KEY);

			if (oReadRegKey == null)
			{
				return null;
			}
			else
			{
				try
				{
					return ((String)oReadRegKey.GetValue(CONFIG_LICENCE_REGISTRY_KEYVALUE));
				}
				catch (Exception)
				{
					return null;
				}
			}

		}
		/// <summary>
		/// Shows a message box and returns false when the key is missing or the write fails;
		/// otherwise it returns true.
		/// </summary>
		private	bool   WriteLicenceRegistryKey(String strValue)
		{
			// Open the key and write back the new value
			RegistryKey oRootRegKey = Registry.LocalMachine;
			
			
			RegistryKey rk = oRootRegKey.OpenSubKey(CONFIG_LICENCE_REGISTRY_KEY, true);
			if (rk == null)
			{
				MessageBox.Show("RegistrySubKey doesn't exist");
				return false;
			}
			else
			{
				try
				{
					rk.SetValue(CONFIG_LICENCE_REGISTRY_KEYVALUE, strValue);
				}
				catch (Exception)
				{
					MessageBox.Show("SetValue exception");
					return false;
				}
			}

			return true;
		}
		/// <summary>
		/// CreateSubKey opens the key if it already exists, so this returns true in both cases and
		/// false only on an exception.
		/// </summary>
		private	bool   CreateLicenceRegistryKey()
		{
			// Create the licence key
			try
			{
				RegistryKey oRootRegKey = Registry.LocalMachine;
			
			

				oRootRegKey.CreateSubKey(CONFIG_LICENCE_REGISTRY_KEY);
			}
			catch (Exception)
			{
				MessageBox.Show("CreateLicenceRegistryKey exception");
				return false;
			}

			return true;
		}
		#endregion
		#endregion

		#endregion
	}
}
