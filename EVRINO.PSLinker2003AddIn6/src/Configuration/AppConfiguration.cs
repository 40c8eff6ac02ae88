/*
 * Loads the add-in's settings once per process. The static constructor runs InitConfiguration,
 * which finds the configuration folder through a value under HKEY_LOCAL_MACHINE and loads the XML
 * file from there into a shared static document. It then copies selected values under the SYSTEM
 * element into static fields, which read-only static properties expose. ReadConfigurationData and
 * UpdateConfigurationData give callers a separate copy of the same file to read, edit and write
 * back, without touching the cached fields. Every failure is rethrown as an ApplicationException
 * whose message starts with the class name and a localized resource text.
 */
using System;
using System.Xml;
using System.Configuration;
using Microsoft.Win32;

namespace EVRINO.PSLinkerAddIn.Configuration
{
	/// <summary>
	/// Summary description for AppConfiguration.
	/// </summary>
	public class AppConfiguration
	{
		#region the class constants

		/// <summary>
		/// Prefixed to every exception message this class builds, so the source of a configuration
		/// error is visible in the text.
		/// </summary>
		private const string CLASSNAME = "[AppConfiguration] ";
		/// <summary>
		/// Subkey opened under HKEY_LOCAL_MACHINE by ReadRegistryKey; the folder that holds the
		/// configuration file is read from a value inside it.
		/// </summary>
		private const string CONFIG_REGISTRY_KEY							= @"SOFTWARE\Mindjet\EVRINO.PSLinker2005.AddInMM6";
		
		/// <summary>
		/// Value name holding the configuration folder; ReadRegistryKey upper-cases it before
		/// lookup, which still matches because Windows compares registry value names without regard
		/// to case.
		/// </summary>
		private const string CONFIG_REGISTRY_CONFIGFILEPATHKEYVALUE			= "ConfigFilePath"; 

		/// <summary>
		/// File name appended to the registry folder path by every load and save; GetConfigFileName
		/// returns it unchanged.
		/// </summary>
		private const string CONFIG_FILE_NAME								= "EVRINO.PSLinker2003.Addin.Config.xml"; 

		/// <summary>
		/// Name of the root element; InitConfiguration selects it relative to the document, so the
		/// file's top-level element must carry this name.
		/// </summary>
		public const string ConfigSystemModulTagName						= "SYSTEM";

		/// <summary>
		/// Each section name below is joined with an element name as a child::Section/Element XPath
		/// query under the SYSTEM node.
		/// </summary>
		public const string ConfigSetupTagName								= "Setup";
		public const string ConfigSetupInstallPathTagName					= "InstallPath";

		public const string ConfigProjectServerTagName						= "ProjectServer";
		public const string ConfigProjectServerUrlTagName					= "ServerUrl";
		public const string ConfigProjectServerIntXmlEncoding				= "IntXmlEncoding";
        public const string ConfigProjectDefaultProjectVersionName			= "DefaultProjectVersionName";

		public const string ConfigProjectClientTagName						= "ProjectClient";
		public const string ConfigProjectClientAppName						= "Application";

		/// <summary>
		/// The Preferences section holds the culture override, the two 0/1 flags and the four
		/// integer settings read with Int32.Parse.
		/// </summary>
		public const string ConfigPrefsTagName								= "Preferences";
		public const string ConfigPrefsForceCultureTagName					= "ForceCulture";
		public const string ConfigPrefsWorkLocalTagName						= "WorkLocal";
		public const string ConfigPrefsUpdateOptionsTagName					= "UpdateOptions";
		public const string ConfigPrefsMultiProjectViewDepth				= "MultiProjectViewDepth";
		public const string ConfigPrefsStopLightCostYellow					= "StopLightCostYellow";
		public const string ConfigPrefsStopLightDurationYellow				= "StopLightDurationYellow";
		public const string ConfigPrefsStopLightWorkYellow					= "StopLightWorkYellow";

		
		#endregion		
	
		#region the class static variables
		/// <summary>
		/// Null until InitConfiguration selects the SYSTEM element of oXmlDocConfiguration.
		/// </summary>
		static System.Xml.XmlNode oXmlNodeSystem								= null;
		/// <summary>
		/// Shared document reloaded in place by each InitConfiguration call; ReadConfigurationData
		/// hands out its own separate copy instead.
		/// </summary>
		static System.Xml.XmlDocument oXmlDocConfiguration						= new XmlDocument();
		/// <summary>
		/// Ends with '/' after a successful InitConfiguration, as does mstrProjectServerUrl; an
		/// empty element becomes just "/".
		/// </summary>
		static string mstrSetupInstallPath										= "";


		static string mstrPrefsForceCulture										= "";

		static string mstrProjectServerUrl										= "";
		static string mstrProjectServerIntXmlEncoding							= "";
		static string mstrProjectDefaultProjectVersionName						= "";
		
		static string mstrProjectClientAppName									= "";

		/// <summary>
		/// These four fields are public, unlike the other cached values, so the properties below
		/// return whatever was last assigned, either by InitConfiguration or by outside code.
		/// </summary>
		static public int mintMultiProjectViewDepth								= 0;
		static public int mintStopLightCostYellow								= 0;
		static public int mintStopLightDurationYellow							= 0;
		static public int mintStopLightWorkYellow								= 0;
		static bool mbolWorkLocal												= false;
		static bool mbolUpdateOptions											= false;
		#endregion	
	
		#region the class static constructor
		//=========================================================================
		/// <summary>
		/// Static constructor.
		/// </summary>
		//=========================================================================
		static AppConfiguration()
		{
			// Runs before the first use of any static member; an exception thrown here reaches
			// callers as a TypeInitializationException wrapping the ApplicationException, and the
			// type stays unusable for the rest of the process.
			InitConfiguration();
		}
		#endregion
	
		#region the class static properties
		//=========================================================================
		/// <summary>
		/// Installpath.
		/// </summary>
		//=========================================================================
		static public string InstallPath
		{
			get{return mstrSetupInstallPath;}
		}

		//=========================================================================
		/// <summary>
		/// Project Server Url.
		/// </summary>
		//=========================================================================
		static public string ProjectServerUrl
		{
			get{return mstrProjectServerUrl;}
		}
		
		//=========================================================================
		/// <summary>
		/// Internal Xml Encoding.
		/// </summary>
		//=========================================================================
		static public string InternalXmlEncoding
		{
			// Holds the raw InnerXml of the element, so character entities in the file come back
			// still escaped rather than decoded.
			get{return mstrProjectServerIntXmlEncoding;}
		}

		//=========================================================================
		/// <summary>
		/// Default Project Version Name.
		/// </summary>
		//=========================================================================
		static public string DefaultProjectVersionName
		{
			get{return mstrProjectDefaultProjectVersionName;}
		}

		//=========================================================================
		/// <summary>
		/// Default Project Client application name.
		/// </summary>
		//=========================================================================
		static public string ProjectClientAppName
		{
			get{return mstrProjectClientAppName;}
		}		

		//=========================================================================
		/// <summary>
		/// Culture sensitve language independent culture identifier.
		/// </summary>
		//=========================================================================
		static public string ForceCulture
		{
			// InnerXml of the ForceCulture element; empty when the element has no content.
			get{return mstrPrefsForceCulture;}
		}		

		//=========================================================================
		/// <summary>
		/// Mode of operation. WorkLocal(true) or WorkOnline(false).
		/// </summary>
		//=========================================================================
		static public bool WorkLocal
		{
			get{return mbolWorkLocal;}
		}		

		//=========================================================================
		/// <summary>
		/// Save project information without display options.
		/// </summary>
		//=========================================================================
		static public bool UpdateOptions
		{
			get{return mbolUpdateOptions;}
		}		

		/// <summary>
		/// Parsed with Int32.Parse at load, so a non-numeric value makes InitConfiguration fail
		/// rather than fall back to zero.
		/// </summary>
		static public int MultiProjectViewDepth
		{
			get{return mintMultiProjectViewDepth;}
		}	
		

		static public int StopLightCostYellow
		{
			get{return mintStopLightCostYellow;}
		}		

		static public int StopLightDurationYellow
		{
			get{return mintStopLightDurationYellow;}
		}		

		static public int StopLightWorkYellow
		{
			get{return mintStopLightWorkYellow;}
		}		
		#endregion
	
		#region the class static methods
		//=========================================================================
		/// <summary>
		/// Get the RegistryKey for the .config XML file.
		/// </summary>
		//=========================================================================
		static public string GetConfigConfigurationFilePath()
		{
			// Resolves the folder from the registry on every call; nothing is cached, so a changed
			// registry value takes effect on the next load or save.
			try
			{	
				// ReadRegistryKey returns null when the subkey is absent; the EndsWith call below
				// then throws, and the catch turns that into the configuration exception.
				string mstrConfigFileName=ReadRegistryKey( CONFIG_REGISTRY_KEY,
					CONFIG_REGISTRY_CONFIGFILEPATHKEYVALUE);
				
				// ensure path syntax !!
				if (mstrConfigFileName.EndsWith("/") == false)
				{
					// Example: a registry value of C:/Cfg becomes C:/Cfg/, and the file is then
					// opened as C:/Cfg/ followed by CONFIG_FILE_NAME.
					mstrConfigFileName=mstrConfigFileName+"/";
				}	

				return(mstrConfigFileName);	
			}
			catch(Exception oEx)
			{
				// Wraps both registry errors and the null case above, keeping the original
				// exception as InnerException.
				throw new System.ApplicationException( CLASSNAME + AssemblyResource.Manager["RES_ERR_CONFIGEXCEPTION"] + "\n" + oEx.Message, oEx );
			}
		}

		//=========================================================================
		/// <summary>
		/// Get the configuration xml document of the add-in.
		/// </summary>
		//=========================================================================
		static public XmlDocument ReadConfigurationData()
		{
			try
			{
				string FilePath = GetConfigConfigurationFilePath();
				// A fresh document separate from oXmlDocConfiguration, so edits made by the caller
				// do not change the cached settings.
				XmlDocument xmlDocConfigurationData = new XmlDocument();
				// A missing file is not singled out here as it is in InitConfiguration; every
				// failure maps to the same reading-file message.
				xmlDocConfigurationData.Load(FilePath + CONFIG_FILE_NAME);
				
				return(xmlDocConfigurationData);
			}
			catch(Exception oEx)
			{
				throw new System.ApplicationException( CLASSNAME + AssemblyResource.Manager["RES_ERR_CONFIGREADINGFILE"] + "\n" + oEx.Message, oEx );
			}
		}		
	
		//=========================================================================
		/// <summary>
		/// update the Configuration Data in the Config File
		/// </summary>
		//=========================================================================
		static public void UpdateConfigurationData(XmlDocument oXmlDocConfigurationData)
		{
			try
			{
				string FilePath = GetConfigConfigurationFilePath();
				// Overwrites the whole file with the given document; the static fields keep their
				// old values until InitConfiguration runs again.
				oXmlDocConfigurationData.Save(FilePath + CONFIG_FILE_NAME);
			}
			catch(Exception oEx)
			{
				throw new System.ApplicationException( CLASSNAME + AssemblyResource.Manager["RES_ERR_CONFIGUPDATINGFILE"] + "\n" + oEx.Message, oEx );
			}
		}		

		//=========================================================================
		/// <summary>
		/// Returns the filename of the Config Datei
		/// </summary>
		//=========================================================================
		static public string GetConfigFileName()
		{
			// Name only, without the registry folder.
			return(CONFIG_FILE_NAME);
		}		

		//=========================================================================
		/// <summary>
		/// Read the configurations from the corresponding configuration data files
		/// </summary>
		//=========================================================================
		static public void InitConfiguration()
		{
			// Declared outside the try so the FileNotFoundException handler can put the attempted
			// path into its message.
			String FilePath = "";

			try
			{
				// read the config-file from disk
				FilePath = GetConfigConfigurationFilePath();
				// Load replaces any earlier content of the shared document, so calling
				// InitConfiguration again reloads from disk.
				oXmlDocConfiguration.Load(FilePath + CONFIG_FILE_NAME);

				// get pathes
				// file configuration data
				oXmlNodeSystem = oXmlDocConfiguration.SelectSingleNode(ConfigSystemModulTagName); 

				// Each lookup expects its element to exist. A missing one makes SelectSingleNode
				// return null, the property access throws, and the generic catch reports an XML
				// configuration error; fields assigned before that point keep their new values.
				mstrSetupInstallPath = oXmlNodeSystem.SelectSingleNode("child::" + ConfigSetupTagName + "/" + ConfigSetupInstallPathTagName).InnerText;
				if (mstrSetupInstallPath.EndsWith("/") == false)
				{
					mstrSetupInstallPath = mstrSetupInstallPath + "/";
				}

				// Same trailing-slash rule as the install path: server/pwa becomes server/pwa/.
				mstrProjectServerUrl = oXmlNodeSystem.SelectSingleNode("child::" + ConfigProjectServerTagName + "/" + ConfigProjectServerUrlTagName).InnerText;
				if (mstrProjectServerUrl.EndsWith("/") == false)
				{
					mstrProjectServerUrl = mstrProjectServerUrl + "/";
				}

				mstrProjectServerIntXmlEncoding = oXmlNodeSystem.SelectSingleNode("child::" + ConfigProjectServerTagName + "/" 
					+ ConfigProjectServerIntXmlEncoding).InnerXml;
		
				mstrProjectDefaultProjectVersionName = oXmlNodeSystem.SelectSingleNode("child::" + ConfigProjectServerTagName + "/" 
					+ ConfigProjectDefaultProjectVersionName).InnerXml;

				// InnerText here decodes entities, unlike the InnerXml reads around it.
				mstrProjectClientAppName = oXmlNodeSystem.SelectSingleNode("child::" + ConfigProjectClientTagName + "/" 
					+ ConfigProjectClientAppName).InnerText;

				mstrPrefsForceCulture = oXmlNodeSystem.SelectSingleNode("child::" + ConfigPrefsTagName + "/" 
					+ ConfigPrefsForceCultureTagName).InnerXml;

				// Only the exact text "1" yields true; "true", " 1" or an empty element all give
				// false.
				mbolWorkLocal = oXmlNodeSystem.SelectSingleNode("child::" + ConfigPrefsTagName + "/" 
					+ ConfigPrefsWorkLocalTagName).InnerXml.Equals("1") ? true:false;

				// The four integer preferences after this use Int32.Parse, so empty or non-numeric
				// text throws FormatException and ends the load.
				mbolUpdateOptions = oXmlNodeSystem.SelectSingleNode("child::" + ConfigPrefsTagName + "/" 
					+ ConfigPrefsUpdateOptionsTagName).InnerXml.Equals("1") ? true:false;

				// Muliproject View Depth
				mintMultiProjectViewDepth = Int32.Parse(
					oXmlNodeSystem.SelectSingleNode("child::" + ConfigPrefsTagName + "/" 
					+ ConfigPrefsMultiProjectViewDepth).InnerXml
					);

				// Cost StopLightCostYellow
				mintStopLightCostYellow = Int32.Parse(
					oXmlNodeSystem.SelectSingleNode("child::" + ConfigPrefsTagName + "/" 
					+ ConfigPrefsStopLightCostYellow).InnerXml
					);

				// Duration StopLightDurationYellow
				mintStopLightDurationYellow = Int32.Parse(
					oXmlNodeSystem.SelectSingleNode("child::" + ConfigPrefsTagName + "/" 
					+ ConfigPrefsStopLightDurationYellow).InnerXml
					);

				// Work StopLightWorkYellow
				mintStopLightWorkYellow = Int32.Parse(
					oXmlNodeSystem.SelectSingleNode("child::" + ConfigPrefsTagName + "/" 
					+ ConfigPrefsStopLightWorkYellow).InnerXml
					);
			}
			catch (System.IO.FileNotFoundException oIoEx)
			{
				// Reached when the file itself is missing, and the message carries the full
				// attempted path. Registry problems arrive already wrapped as ApplicationException
				// and fall to the next handler.
				throw new System.ApplicationException( CLASSNAME + AssemblyResource.Manager["RES_ERR_CONFIGFILENOTFOUND", new object[]{FilePath + CONFIG_FILE_NAME}], oIoEx );
			}
			catch( System.Exception oEx )
			{
				// Catches missing elements, malformed XML and parse errors alike; the detail is
				// kept only in InnerException.
				throw new System.ApplicationException( CLASSNAME + AssemblyResource.Manager["RES_ERR_CONFIGFILEXML"], oEx );
			}
		}
		#endregion

		#region the class private methods
		//=========================================================================
		/// <summary>
		/// return value of the given key, return null if not exist
		/// </summary>
		//=========================================================================
		static private string ReadRegistryKey(string key, string valueName)
		{
			// force it to uppercase
			RegistryKey hklm=Registry.LocalMachine;
			// Single-argument OpenSubKey opens the key read-only. A missing subkey yields null,
			// which is returned before the try, so Close is never called on null.
			RegistryKey ok=hklm.OpenSubKey(key);
			if( ok == null)
				return null;
			try
			{
				// GetValue returns null for a missing value, and the cast passes that through; a
				// non-string value such as a DWORD makes the cast throw.
				return (string) ok.GetValue( valueName.ToUpper() );
			}
			catch(Exception oEx)
			{
				// The message names both the key and the value name.
				throw new System.ApplicationException( CLASSNAME + AssemblyResource.Manager["RES_ERR_CONFIGREADREGISTRYKEY", new object[]{key + " " + valueName}] + "\n" + oEx.Message, oEx );
			}
			finally
			{
				// Runs on success and on failure, so the registry handle is always released.
				ok.Close();
			}
		}
		#endregion
	}
}
