/*
 * Runs as a setup custom action that installs and removes a COM-registered server extension.
 * Install reads the language parameter first, because every later error message and the closing
 * notice choose German or English from it. It then takes the install directory from the
 * installer's own path and reads the server URL from the registry. Next it registers the extension
 * assembly for COM between stopping and starting the web server, writes the config file path and a
 * numbered extension value under HKLM, and fills known XML config nodes with defaults. Helpers
 * throw ApplicationException with a localized message, and Install turns these into
 * InstallException so setup fails. Uninstall unregisters the assembly using the path that Install
 * stored in the saved state.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Configuration;
using System.Configuration.Install;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;
using System.Diagnostics;
using Microsoft.Win32;
using System.Windows.Forms;


namespace EVRINO.PSLinker2003Extension.PostInstall
{
	/// <summary>
	/// RunInstaller(true) lets installer tools such as InstallUtil and setup custom actions
	/// discover and run this class.
	/// </summary>
	[RunInstaller(true)]
	public class PostInstall : System.Configuration.Install.Installer
	{
		/// <summary>
		/// Expected in the same directory as the installer assembly; Install joins it to that
		/// directory, registers it and stores the full path for Uninstall.
		/// </summary>
		private const string CONFIG_EXTENSION_ASSEMBLYNAME =  "EVRINO.PSLinker2003.PDSExtension.dll";
		/// <summary>
		/// Key in the saved-state dictionary that carries the full extension path from Install to
		/// Uninstall.
		/// </summary>
		private const string SAVED_STATE_EXTENSION_ASSEMBLYNAME  = "ExtensionFullAssemblyName";
		/// <summary>
		/// Lives in the install directory; its full path is written to the registry and its nodes
		/// are filled by PrepareAppConfig.
		/// </summary>
		private const string CONFIG_FILENAME = "EVRINO.PSLinker2003.PDSExtension.Config.xml";

		/// <summary>
		/// Must already exist, because WriteRegistryKey opens this key without creating it, so a
		/// missing key aborts setup.
		/// </summary>
		private const string CONFIG_REGISTRY_CONFIGKEY  = @"SOFTWARE\Microsoft\Project\PSLinker2003";
		private const string CONFIG_REGISTRY_CONFIGFILEPATHKEYVALUE  = "ConfigFilePath";
		private const string CONFIG_REGISTRY_PROJECTSERVER_EXTENSIONSKEY = @"SOFTWARE\Microsoft\Office\11.0\MS Project\WebClient Server\ProjectServer";
		/// <summary>
		/// Prefix of numbered value names such as PDSExtensionEx1; CreateProjectserverExtensionKey
		/// appends the next number to it.
		/// </summary>
		private const string CONFIG_REGISTRY_PROJECTSERVER_EXTENSION = "PDSExtensionEx";
		/// <summary>
		/// Data stored under the numbered value; if any value under the key already holds this
		/// exact string, the extension counts as registered.
		/// </summary>
		private const string CONFIG_REGISTRY_PROJECTSERVER_EXTENSIONVALUE = "EVRINO.PSLinker2003.PDSExtension.PSLinker2003PDSExtension";
		/// <summary>
		/// Source of the server URL and drop directory; if this key is absent, Install treats the
		/// server as not installed.
		/// </summary>
		private const string CONFIG_REGISTRY_PRJ2003SERVERKEY = @"SOFTWARE\Microsoft\Office\11.0\MS Project\Services\Configuration\Connector\ProjectServer1";
		private const string CONFIG_REGISTRY_PRJ2003SERVERURL = "Project Server URL";
		private const string CONFIG_REGISTRY_PRJ2003DROPDIRECTORYKEY = "Drop Directory";
		
		/// <summary>
		/// Absolute XPath expressions, so they match only when the config file's root element is
		/// SYSTEM.
		/// </summary>
		private const string CONFIG_FILE_SYSTEM_TRACING_ENABLED = @"/SYSTEM/Tracing/Enabled";
		private const string CONFIG_FILE_SYSTEM_TRACING_LEVEL = @"/SYSTEM/Tracing/Level";
		private const string CONFIG_FILE_SYSTEM_TRACING_TRACEFILE = @"/SYSTEM/Tracing/TraceFile";
		private const string CONFIG_FILE_SYSTEM_TRACING_ERRORFILE = @"/SYSTEM/Tracing/ErrorFile";
		private const string CONFIG_FILE_PROJECTSERVER_PDSURL = @"/SYSTEM/ProjectServer/PDSUrl";
		private const string CONFIG_FILE_PROJECTSERVER_PDSUSERNAME = @"/SYSTEM/ProjectServer/PDSUsername";
		private const string CONFIG_FILE_PROJECTSERVER_PDSPASSWORD = @"/SYSTEM/ProjectServer/PDSPassword";
		private const string CONFIG_FILE_PROJECTSERVER_NETCREDENABLED = @"/SYSTEM/ProjectServer/NetCredEnabled";
		private const string CONFIG_FILE_PROJECTSERVER_NETCREDUSERNAME = @"/SYSTEM/ProjectServer/NetCredUsername";
		private const string CONFIG_FILE_PROJECTSERVER_NETCREDPASSWORD = @"/SYSTEM/ProjectServer/NetCredPassword";
		private const string CONFIG_FILE_PROJECTSERVER_NETCREDDOMAIN = @"/SYSTEM/ProjectServer/NetCredDomain";
		private const string CONFIG_FILE_PROJECTSERVER_NETCREDAUTHTYPE = @"/SYSTEM/ProjectServer/NetCredAuthType";
		private const string CONFIG_FILE_PROJECTSERVER_DEFAULTPROJECTVERSIONNAME = @"/SYSTEM/ProjectServer/DefaultProjectVersionName";

		/// <summary>
		/// Stays German until Install reads the language parameter; every localized message switch
		/// depends on it.
		/// </summary>
		private String mstrLanguage = "DE";

		/// <summary>
		/// Filled from the assemblypath context parameter, which is the path of the installer
		/// assembly itself.
		/// </summary>
		private string mstrAssemblyPath = "";
		private string mstrMainDirectory = "";
		private string mstrConfigFile = "";

		/// <summary>
		/// Read from the registry in Install; the URL becomes the default PDSUrl written to the
		/// config file.
		/// </summary>
		private string mstrProjectServerUrl  = "";
		private string mstrProjectServerDropDirectory = "";

		/// <summary>
		/// Values that Install sets and PrepareAppConfig copies into the XML nodes; they are fields
		/// because both methods use them.
		/// </summary>
		private string mstrSystemTracingEnabled = "";
		private string mstrSystemTracingLevel = "";
		private string mstrSystemTracingTraceFile = "";
		private string mstrSystemTracingErrorFile = "";
		private string mstrProjectserverPDSUrl = "";
		private string mstrProjectserverPDSUsername = "";
		private string mstrProjectserverPDSPassword = "";
		private string mstrProjectserverNetCredEnabled = "";
		private string mstrProjectserverNetCredUsername = "";
		private string mstrProjectserverNetCredPassword = "";
		private string mstrProjectserverNetCredDomain = "";
		private string mstrProjectserverNetCredAuthType = "";
		private string mstrProjectserverDefaultProjectversionName = "";

		public PostInstall()
		{
		}

		public override void Install(IDictionary savedState) 
		{
			FileInfo objConfigFile = null;

			// The base install runs first, which raises the install events and runs any child
			// installers before this step.
			base.Install (savedState);

			// determine language

			try 
			{
				// Context.Parameters returns null for a missing key, so ToUpper throws; the catch
				// reports this in German only, because no language is known yet.
				mstrLanguage = base.Context.Parameters["language"].ToUpper();
			}
			catch(Exception) 
			{
				throw new InstallException("Postinstallation Language Parameter fehlt. Setup wird abgebrochen");
			}
			

			// determine assemblypath & main directory
			mstrAssemblyPath = base.Context.Parameters["assemblypath"];
			// Cuts the path at the last backslash to get the directory; for example,
			// C:\App\Setup.dll yields C:\App.
			mstrMainDirectory = mstrAssemblyPath.Substring(0, mstrAssemblyPath.LastIndexOf("\\"));

			// check if project server 2003 is installed
			try 
			{
				// GetValue returns null for a missing value, so this throws only when the whole
				// key is absent; a missing value just leaves the URL null.
				mstrProjectServerUrl = this.ReadRegistryKey(CONFIG_REGISTRY_PRJ2003SERVERKEY, CONFIG_REGISTRY_PRJ2003SERVERURL);
				mstrProjectServerDropDirectory  = this.ReadRegistryKey(CONFIG_REGISTRY_PRJ2003SERVERKEY, CONFIG_REGISTRY_PRJ2003DROPDIRECTORYKEY);
			}
			catch (ApplicationException) 
			{
				switch (this.mstrLanguage)
				{
					case "DE": throw new InstallException("Bitte installieren Sie Microsoft Office Projectserver 2003. Setup wird abgebrochen");
					case "EN": throw new InstallException("Please install Microsoft Office Projectserver 2003. Setup will be canceled.");
				}

			}

			try
			{
				// The web server is stopped before registration and restarted after
				// RegisterAssembly returns, or in the catch below if a step fails; any iisreset
				// failure arrives here as ApplicationException and is caught below.
				this.IIS("/stop");

				RegistrationServices objRegistrationServices = new RegistrationServices();
				string strFullAssemblyPath = mstrMainDirectory + "\\" + CONFIG_EXTENSION_ASSEMBLYNAME;
				
				// Stored before loading so that Uninstall can find the same file; the installer
				// framework keeps this dictionary between install and uninstall.
				savedState.Add(SAVED_STATE_EXTENSION_ASSEMBLYNAME, strFullAssemblyPath);
				
				// LoadFile loads from this exact path, not from the probing paths of the setup
				// process.
				Assembly objAssembly = Assembly.LoadFile(strFullAssemblyPath);
				// SetCodeBase records the file location in the COM registration, so COM clients
				// can load the assembly from the install directory without it being in the global
				// assembly cache.
				AssemblyRegistrationFlags objAssemblyRegistrationFlags = AssemblyRegistrationFlags.SetCodeBase;
				objRegistrationServices.RegisterAssembly(objAssembly, objAssemblyRegistrationFlags);

				this.IIS("/start");
			}
			catch(Exception ex)
			{
				try { this.IIS("/start"); } catch (Exception) { }
				switch (this.mstrLanguage)
				{
					case "DE": throw new InstallException("Beim Registrieren der Assembly ist ein Fehler aufgetreten. " + ex.Message.ToString() +  " Setup wird abgebrochen");
					case "EN": throw new InstallException("Error occured while registrating the assembly. " + ex.Message.ToString() +  " Setup will be canceled.");
				}
			}


			// Defaults are tracing off at level 4, with logs under LogFiles in the install
			// directory; the ### placeholders are left for the user to replace, as the closing
			// message asks.
			this.mstrSystemTracingEnabled = "false";
			this.mstrSystemTracingLevel = "4";
			this.mstrSystemTracingTraceFile = mstrMainDirectory + @"\LogFiles\PSLinker2003PDSExtensionTraceLog.txt";
			this.mstrSystemTracingErrorFile = mstrMainDirectory + @"\LogFiles\PSLinker2003PDSExtensionErrorLog.txt";

			this.mstrProjectserverPDSUrl = this.mstrProjectServerUrl;
			this.mstrProjectserverDefaultProjectversionName = "###PROJECTVERSIONNAME###";
			this.mstrProjectserverPDSUsername = "###USERNAME###";
			this.mstrProjectserverPDSPassword = "###PASSWORD###";
			this.mstrProjectserverNetCredEnabled = "false";
			this.mstrProjectserverNetCredUsername = "###CREDUSERNAME###";
			this.mstrProjectserverNetCredPassword = "###CREDPASSWORD###";
			this.mstrProjectserverNetCredDomain = "###CREDDOMAIN###";
			this.mstrProjectserverNetCredAuthType = "###CREDAUTHTYPE###";

			
			try
			{

				// WriteRegistryKey uppercases the value name, so this value is stored as
				// CONFIGFILEPATH.
				this.WriteRegistryKey(CONFIG_REGISTRY_CONFIGKEY, CONFIG_REGISTRY_CONFIGFILEPATHKEYVALUE, mstrMainDirectory + @"\" + CONFIG_FILENAME);


				// write config entries for project server extension
				this.CreateProjectserverExtensionKey();


				// check if the config file exists
				this.mstrConfigFile = mstrMainDirectory + @"\" + CONFIG_FILENAME;
				objConfigFile = new FileInfo(mstrConfigFile);
				// A missing file fails the install instead of being created; only a config file
				// that already exists is edited.
				if(!objConfigFile.Exists) 
				{
					switch (this.mstrLanguage)
					{
						case "DE": throw new ApplicationException("Konfigurationsdatei " + mstrConfigFile + " ist nicht vorhanden. Setup wird abgebrochen"); 
						case "EN": throw new ApplicationException("Configuration file " + mstrConfigFile + " not found. Setup will be canceled."); 
					}
				} 
				else 
				{
					// write config entries for project server extension
					this.PrepareAppConfig();
				}
			}
			catch(ApplicationException ex) 
			{
				// Both handlers rethrow as InstallException, which makes the installer framework
				// fail the install and start its rollback.
				throw new InstallException(ex.Message.ToString());
			}
			catch(Exception ex) 
			{
				throw new InstallException(ex.Message.ToString());
			}

			// Reached only when every step above has succeeded, so a failed setup never shows this
			// notice.
			switch (this.mstrLanguage)
			{
				case "DE": MessageBox.Show("Nachdem das Setup beendet wurde, folgen Sie bitte den Anweisungen in der Datei <INSTALLATIONSVERZEICHNIS>\\README_DE.RTF und passen Sie die Konfigurationsdatei der Project Server Extension an.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
				case "EN": MessageBox.Show("After finishing setup, follow the notes in file <INSTALLATIONFOLDER>\\README_EN.RTF and update the configuration file of Project Server Extension.", "Note", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
			}


		} // End of method: Install

		/// <summary>
		/// Mirrors Install: it stops the web server, unregisters the assembly at the saved path and
		/// starts the server again.
		/// </summary>
		public override void Uninstall(IDictionary savedState) 
		{
			// Every failure here, including a missing saved path, is swallowed, so this step never
			// stops the uninstall.
			try 
			{
				base.Uninstall(savedState);

				this.IIS("/stop");

				string strFullAssemblyPath = (string)savedState[SAVED_STATE_EXTENSION_ASSEMBLYNAME];

				RegistrationServices  objRegistrationServices = new RegistrationServices();
				Assembly objAssembly = Assembly.LoadFile(strFullAssemblyPath);
				objRegistrationServices.UnregisterAssembly(objAssembly);

				this.IIS("/start");
			}
			catch (Exception) 
			{
				try { this.IIS("/start"); } catch (Exception) { }
			}

		} // End of method: Uninstall

		/// <summary>
		/// Runs iisreset.exe with the given argument, such as /stop or /start, and blocks until the
		/// process exits, so callers never go on while the reset command is still running.
		/// </summary>
		private void IIS(string strArguments) 
		{
			try 
			{
				using (Process IISResetProcess = new Process())
				{
					// With UseShellExecute false, the executable is started directly rather than
					// through the shell.
					IISResetProcess.StartInfo.UseShellExecute = false;
					IISResetProcess.StartInfo.FileName = "iisreset.exe";
					IISResetProcess.StartInfo.Arguments = strArguments;
					IISResetProcess.Start();
					IISResetProcess.WaitForExit();
				}
			}
			catch (Exception ex) 
			{
				// Only a failure to start or wait for the process lands here; the message names
				// the argument that was used.
				switch (this.mstrLanguage)
				{
					case "DE": throw new ApplicationException("IIS " + strArguments + " konnte nicht ausgeführt werden. " + ex.Message + " Setup wird abgebrochen"); 
					case "EN": throw new ApplicationException("IIS " + strArguments + " couldn't be executed. " + ex.Message + " Setup will be canceled."); 
				}
			}
		} // End of method: IIS

		/// <summary>
		/// Adds the extension's class name as a new numbered value under the server's extension
		/// key, unless some value already holds it.
		/// </summary>
		private void CreateProjectserverExtensionKey() 
		{

			string strValueName = "";
			string strValue = "";


			RegistryKey objHKLM = Registry.LocalMachine;
			// Opened writable because a new value may be added.
			RegistryKey objKey = objHKLM.OpenSubKey(CONFIG_REGISTRY_PROJECTSERVER_EXTENSIONSKEY, true);
			
			// iterate all available value names
			string[] strValueNameList = objKey.GetValueNames();
			bool blnExtensionKeyFound = false;
			int intExtensionKeyFoundCount = 0;
			// Counts prefixed names seen before any match. For example, PDSExtensionEx1 and
			// PDSExtensionEx2 holding other classes give a count of 2, so the new value becomes
			// PDSExtensionEx3.
			for (int i=0;i<strValueNameList.Length;i++)
			{
				strValueName = strValueNameList[i];

				// if value name starts with CONFIG_REGISTRY_PROJECTSERVER_EXTENSION, increase Index Counter
				if (strValueName.StartsWith(CONFIG_REGISTRY_PROJECTSERVER_EXTENSION))
				{
					intExtensionKeyFoundCount++;
				}

				// get value
				strValue = (string) objKey.GetValue(strValueNameList[i]);

				// check if value is value of CONFIG_REGISTRY_PROJECTSERVER_EXTENSIONVALUE 
				if (strValue == CONFIG_REGISTRY_PROJECTSERVER_EXTENSIONVALUE)
				{
					// our extension's already existing in registry!
					// EXIT
					blnExtensionKeyFound = true;
					// Stops scanning once the extension is found, so nothing is written and
					// running setup again does not add a duplicate.
					break;
				}

			}


			// if pdsextension not found, register pdsextension ;)
			if (!blnExtensionKeyFound)
			{
				try 
				{
					intExtensionKeyFoundCount++;
					// The name is the prefix plus the count plus one, moved past any number already
					// in use; with no prefixed values at all, this writes PDSExtensionEx1.
					while (objKey.GetValue(CONFIG_REGISTRY_PROJECTSERVER_EXTENSION + intExtensionKeyFoundCount.ToString()) != null)
					{
						intExtensionKeyFoundCount++;
					}
					objKey.SetValue(CONFIG_REGISTRY_PROJECTSERVER_EXTENSION + intExtensionKeyFoundCount.ToString() , CONFIG_REGISTRY_PROJECTSERVER_EXTENSIONVALUE);
				}
				catch (Exception) 
				{
					switch (this.mstrLanguage)
					{
						case "DE": throw new ApplicationException("Fehler beim Registrieren der Projectserver Extension. " + mstrConfigFile + " Setup wird abgebrochen"); 
						case "EN": throw new ApplicationException("Error occured while registrating Projectserver Extension. " + mstrConfigFile + " Setup will be canceled."); 
					}
				}
				finally
				{
					objKey.Close();
				}
			}
			else
			{
				objKey.Close();
			}

		} // End of method: CreateProjectserverExtensionKey

		private void PrepareAppConfig() 
		{
			XmlDocument objConfigFile = new XmlDocument();
			// A null resolver keeps Load from fetching external DTDs or entities that the file
			// references.
			objConfigFile.XmlResolver = null;
			try 
			{
				// Load failures are wrapped with a localized message, which Install then turns
				// into an InstallException.
				objConfigFile.Load(mstrConfigFile);
			}
			catch(Exception ex)
			{
				switch (this.mstrLanguage)
				{
					case "DE": throw new ApplicationException("Beim Öffnen der Konfigurationsdatei ist folgender Fehler aufgetreten." + ex.Message.ToString() + " Setup wird abgebrochen."); 
					case "EN": throw new ApplicationException("Error occured while opening configuration file." + ex.Message.ToString() + " Setup will be canceled."); 
				}
			}

			try 
			{
				XmlElement rootNode = objConfigFile.DocumentElement;

				// ENTRIES: Extension Tracelevel, Enabled, TraceFile, ErrorFile
				XmlNode objSystemTracingEnabled = rootNode.SelectSingleNode(CONFIG_FILE_SYSTEM_TRACING_ENABLED);
				// Every node is optional: a path that matches nothing is skipped, so a partial
				// config file is updated only where its nodes exist.
				if(objSystemTracingEnabled != null) 
				{
					// InnerXml parses the string as markup and replaces the node's children; plain
					// values like these defaults become a single text node.
					objSystemTracingEnabled.InnerXml = this.mstrSystemTracingEnabled;
				}

				XmlNode objSystemTracingLevel = rootNode.SelectSingleNode(CONFIG_FILE_SYSTEM_TRACING_LEVEL);
				if(objSystemTracingLevel != null) 
				{
					objSystemTracingLevel.InnerXml = this.mstrSystemTracingLevel;
				}

				XmlNode objSystemTracingTraceFile = rootNode.SelectSingleNode(CONFIG_FILE_SYSTEM_TRACING_TRACEFILE);
				if(objSystemTracingTraceFile != null) 
				{
					objSystemTracingTraceFile.InnerText = this.mstrSystemTracingTraceFile;
				}

				XmlNode objSystemTracingErrorFile = rootNode.SelectSingleNode(CONFIG_FILE_SYSTEM_TRACING_ERRORFILE);
				if(objSystemTracingErrorFile != null) 
				{
					objSystemTracingErrorFile.InnerText = this.mstrSystemTracingErrorFile;
				}


				XmlNode objProjectserverPDSUrl = rootNode.SelectSingleNode(CONFIG_FILE_PROJECTSERVER_PDSURL);
				if(objProjectserverPDSUrl != null) 
				{
					objProjectserverPDSUrl.InnerText = this.mstrProjectserverPDSUrl;
				}

				XmlNode objProjectserverPDSUsername = rootNode.SelectSingleNode(CONFIG_FILE_PROJECTSERVER_PDSUSERNAME);
				if(objProjectserverPDSUsername != null) 
				{
					objProjectserverPDSUsername.InnerText = this.mstrProjectserverPDSUsername;
				}

				XmlNode objProjectserverPDSPassword = rootNode.SelectSingleNode(CONFIG_FILE_PROJECTSERVER_PDSPASSWORD);
				if(objProjectserverPDSPassword != null) 
				{
					objProjectserverPDSPassword.InnerText = this.mstrProjectserverPDSPassword;
				}

				XmlNode objProjectserverNetCredEnabled = rootNode.SelectSingleNode(CONFIG_FILE_PROJECTSERVER_NETCREDENABLED);
				if(objProjectserverNetCredEnabled != null) 
				{
					objProjectserverNetCredEnabled.InnerXml = this.mstrProjectserverNetCredEnabled;
				}

				XmlNode objProjectserverNetCredUsername = rootNode.SelectSingleNode(CONFIG_FILE_PROJECTSERVER_NETCREDUSERNAME);
				if(objProjectserverNetCredUsername != null) 
				{
					objProjectserverNetCredUsername.InnerText = this.mstrProjectserverNetCredUsername;
				}

				XmlNode objProjectserverNetCredPassword = rootNode.SelectSingleNode(CONFIG_FILE_PROJECTSERVER_NETCREDPASSWORD);
				if(objProjectserverNetCredPassword != null) 
				{
					objProjectserverNetCredPassword.InnerText = this.mstrProjectserverNetCredPassword;
				}

				XmlNode objProjectserverNetCredDomain = rootNode.SelectSingleNode(CONFIG_FILE_PROJECTSERVER_NETCREDDOMAIN);
				if(objProjectserverNetCredDomain != null) 
				{
					objProjectserverNetCredDomain.InnerText = this.mstrProjectserverNetCredDomain;
				}

				XmlNode objProjectserverNetCredAuthType = rootNode.SelectSingleNode(CONFIG_FILE_PROJECTSERVER_NETCREDAUTHTYPE);
				if(objProjectserverNetCredAuthType != null) 
				{
					objProjectserverNetCredAuthType.InnerXml = this.mstrProjectserverNetCredAuthType;
				}

				XmlNode objProjectserverDefProjectversionName = rootNode.SelectSingleNode(CONFIG_FILE_PROJECTSERVER_DEFAULTPROJECTVERSIONNAME);
				if(objProjectserverDefProjectversionName != null) 
				{
					objProjectserverDefProjectversionName.InnerXml = this.mstrProjectserverDefaultProjectversionName;
				}

				// Saves over the same file, so the defaults replace whatever the matched nodes
				// held before.
				objConfigFile.Save(mstrConfigFile);
			}
			catch(Exception ex)
			{
				switch (this.mstrLanguage)
				{
					case "DE": throw new ApplicationException("Beim Bearbeiten oder Speichern der Konfigurationsdatei ist folgender Fehler aufgetreten." + ex.Message.ToString() + " Setup wird abgebrochen."); 
					case "EN": throw new ApplicationException("Error occured while updating the configuration file." + ex.Message.ToString() + " Setup will be canceled.");
				}
			}
		} // End of method: PrepareAppConfig

		/// <summary>
		/// Reads a string value from HKLM, opening the key read-only.
		/// </summary>
		private string ReadRegistryKey(string key, string valueName) 
		{

			RegistryKey objHKLM = Registry.LocalMachine;
			RegistryKey objKey = objHKLM.OpenSubKey(key);
			// A missing key is the case that Install reports as the server not being installed.
			if(objKey == null) 
			{
				switch (this.mstrLanguage)
				{
					case "DE": throw new ApplicationException("Registry Key " + key + " ist nicht vorhanden. Setup wird abgebrochen."); 
					case "EN": throw new ApplicationException("Registry key " + key + " not found. Setup will be canceled."); 
				}
			} 
			else 
			{
				try 
				{
					// Registry value names are case-insensitive, so uppercasing does not change
					// which value is read; a missing value yields null, and a non-string value
					// fails the cast, which the catch reports.
					return (string) objKey.GetValue(valueName.ToUpper());
				}
				catch(Exception ex) 
				{
					switch (this.mstrLanguage)
					{
						case "DE": throw new ApplicationException("Beim Lesen des Registry Keys " + key + " ist ein Fehler aufgetreten. " + ex.Message.ToString() + " Setup wird abgebrochen."); 
						case "EN": throw new ApplicationException("Error occured while reading registry key " + key + ". " + ex.Message.ToString() + " Setup will be canceled."); 
					}
				}
				finally
				{
					objKey.Close();
				}
			}

			return null;

		} // End of method: ReadRegistryKey

		/// <summary>
		/// Writes a string value into an HKLM key that must already exist; the key is never created
		/// here.
		/// </summary>
		private void WriteRegistryKey(string key, string valueName, string strValue) 
		{

			RegistryKey objHKLM = Registry.LocalMachine;
			RegistryKey objKey = objHKLM.OpenSubKey(key, true);
			if(objKey == null) 
			{
				switch (this.mstrLanguage)
				{
					case "DE": throw new ApplicationException("Registry Key " + key + " ist nicht vorhanden. Setup wird abgebrochen."); 
					case "EN": throw new ApplicationException("Registry key " + key + " not found. Setup will be canceled."); 
				}
			} 
			else 
			{
				try 
				{
					// The value name is uppercased before writing, which fixes the stored case;
					// for example, ConfigFilePath is stored as CONFIGFILEPATH.
					objKey.SetValue(valueName.ToUpper(), strValue);
				}
				catch(Exception) 
				{
					switch (this.mstrLanguage)
					{
						case "DE": throw new ApplicationException("Beim Schreiben des Registry Keys " + key + " ist ein Fehler aufgetreten. Setup wird abgebrochen."); 
						case "EN": throw new ApplicationException("Error occured while writing registry key " + key + ". Setup will be canceled."); 
					}
				}
				finally
				{
					objKey.Close();
				}
			}

		} // End of method: WriteRegistryKey

	} // End of class: PostInstall

}
