/*
 * Loads the component's settings from an XML file whose path is stored in the local machine
 * registry, and exposes each value through static getters. The static constructor calls
 * InitConfiguration, which gets the path through GetConfigConfigurationFilePath and
 * ReadRegistryKey, loads the document, and then reads the tracing and Project Server values from
 * child elements of SYSTEM. Failures are not thrown. They are stored as a message that
 * GetInitConfigError returns, and any value that was not reached keeps its field default. Callers
 * should check that message before they rely on the values.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Xml;

namespace EVRINO.PSLinker2003.PDSExtension
{
    public class Configuration
    {
        /// <summary>
        /// Subkey path relative to HKEY_LOCAL_MACHINE, opened by ReadRegistryKey.
        /// </summary>
        private const string CONFIG_REGISTRY_KEY = "SOFTWARE\\Microsoft\\Project\\PSLinker2003";
        private const string CONFIG_REGISTRY_CONFIGFILEPATHKEYVALUE = "ConfigFilePath";
        /// <summary>
        /// Selected directly on the XmlDocument, so SYSTEM must be the root element of the file.
        /// </summary>
        private const String ConfigSystemModulTagName = "SYSTEM";
        /// <summary>
        /// Each leaf tag below is looked up as "child::Section/Leaf" under SYSTEM, for example
        /// "child::Tracing/Level".
        /// </summary>
        private const String ConfigTracingTagName = "Tracing";
        private const String ConfigTracingEnabledTagName = "Enabled";
        private const String ConfigTracingLevelTagName = "Level";
        private const String ConfigTracingTraceFileTagName = "TraceFile";
        private const String ConfigTracingErrorFileTagName = "ErrorFile";
        private const String ConfigProjectServerTagName = "ProjectServer";
        private const String ConfigProjectServerPDSUrlTagName = "PDSUrl";
        private const String ConfigProjectServerPDSUsernameTagName = "PDSUsername";
        private const String ConfigProjectServerPDSPasswordTagName = "PDSPassword";
        private const String ConfigProjectServerDefaultProjectVersionNameTagName = "DefaultProjectVersionName";
        private const String ConfigProjectServerNetCredEnabledTagName = "NetCredEnabled";
        private const String ConfigProjectServerNetCredUsernameTagName = "NetCredUsername";
        private const String ConfigProjectServerNetCredPasswordTagName = "NetCredPassword";
        private const String ConfigProjectServerNetCredDomainTagName = "NetCredDomain";
        private const String ConfigProjectServerNetCredAuthTypeTagName = "NetCredAuthType";

        private static XmlNode oXmlNodeSystem = null;
        private static XmlDocument oXmlDocConfiguration = new XmlDocument();
        /// <summary>
        /// Empty after a successful load. It is reset at the start of InitConfiguration and
        /// overwritten by each failure path.
        /// </summary>
        private static String mstrErrorMessage = "";

        /* Tracing Parameter */
        static private bool mbolConfigTracingEnabled = false;
        /// <summary>
        /// Stays 4 if loading stops before the Level element is parsed, for example when the file
        /// is missing.
        /// </summary>
        static private int mintConfigTracingLevel = 4;
        static private string mstrConfigTracingTraceFileName = "";
        static private string mstrConfigTracingErrorFileName = "";

        /* ProjectServer Paremeter */
        static private string mstrConfigProjectServerPDSUrl = "";
        static private string mstrConfigProjectServerPDSUsername = "";
        static private string mstrConfigProjectServerPDSPassword = "";
        static private string mstrConfigDefaultProjectVersionName = "";
        /// <summary>
        /// These fields have no initializers. If loading fails first, the strings stay null and the
        /// flag stays false, while the PDS strings above default to "".
        /// </summary>
        static private bool mbolConfigNetCredEnabled;
        static private string mstrConfigNetCredUsername;
        static private string mstrConfigNetCredPassword;
        static private string mstrConfigNetCredDomain;
        static private string mstrConfigNetCredAuthType;

        /// <summary>
        /// Runs before the first use of any static member, so every getter sees either the loaded
        /// values or the defaults. Nothing here reloads, so later changes to the file or the
        /// registry are not picked up by this type.
        /// </summary>
        static Configuration()
        {
            InitConfiguration();
        }

        public static String GetInitConfigError()
        {
            return mstrErrorMessage;
        }

        public static String GetConfigTracingTraceFileName()
        {
            return mstrConfigTracingTraceFileName;
        }

        public static String GetConfigTracingErrorFileName()
        {
            return mstrConfigTracingErrorFileName;
        }

        public static bool GetConfigTracingEnabled()
        {
            return mbolConfigTracingEnabled;
        }

        public static int GetConfigTracingLevel()
        {
            return mintConfigTracingLevel;
        }

        public static String GetConfigProjectServerPDSUrl()
        {
            return mstrConfigProjectServerPDSUrl;
        }

        public static String GetPDSUsername()
        {
            return mstrConfigProjectServerPDSUsername;
        }

        public static String GetPDSPassword()
        {
            return mstrConfigProjectServerPDSPassword;
        }

        public static String GetConfigDefaultProjectVersionName()
        {
            return mstrConfigDefaultProjectVersionName;
        }

        // NetCred
        public static bool GetConfigNetCredEnabled()
        {
            return mbolConfigNetCredEnabled;
        }
        public static String GetConfigNetCredUsername()
        {
            return mstrConfigNetCredUsername;
        }
        public static String GetConfigNetCredPassword()
        {
            return mstrConfigNetCredPassword;
        }
        public static String GetConfigNetCredDomain()
        {
            return mstrConfigNetCredDomain;
        }
        public static String GetConfigNetCredAuthType()
        {
            return mstrConfigNetCredAuthType;
        }

        /// <summary>
        /// Returns null both when the key or value is absent, which sets no message, and when
        /// opening the key throws, which does set one.
        /// </summary>
        public static String GetConfigConfigurationFilePath()
        {
            try
            {
                return ReadRegistryKey(CONFIG_REGISTRY_KEY, CONFIG_REGISTRY_CONFIGFILEPATHKEYVALUE);
            }
            catch (Exception e)
            {
                mstrErrorMessage = "Configuration Exception: " + e.Message;
                return null;
            }
        }

        private static void InitConfiguration()
        {
            try
            {
                mstrErrorMessage = "";
                // A null path from a missing registry entry is passed on to Load, and whatever
                // Load throws ends up in the general catch below.
                String mstrConfigConfigurationFilePath = GetConfigConfigurationFilePath();
                oXmlDocConfiguration.Load(mstrConfigConfigurationFilePath);
                // If the root is not SYSTEM, this is null, and the next call throws a
                // NullReferenceException that is reported as an xml error.
                oXmlNodeSystem = oXmlDocConfiguration.SelectSingleNode(ConfigSystemModulTagName);

                /* Read Trace File Names */
                mstrConfigTracingTraceFileName = oXmlNodeSystem.SelectSingleNode("child::" + ConfigTracingTagName + "/" +
                ConfigTracingTraceFileTagName).InnerText;
                // The assignments run in order, so an exception at one element leaves the earlier
                // fields set and every later field at its default.
                mstrConfigTracingErrorFileName = oXmlNodeSystem.SelectSingleNode("child::" + ConfigTracingTagName + "/" +
                ConfigTracingErrorFileTagName).InnerText;
                // Parses InnerXml rather than InnerText. Non-numeric text throws a
                // FormatException, which aborts the rest, so Enabled and all ProjectServer values
                // keep their defaults.
                mintConfigTracingLevel = int.Parse(oXmlNodeSystem.SelectSingleNode("child::" + ConfigTracingTagName + "/" +
                ConfigTracingLevelTagName).InnerXml);
                // Compared after lowercasing, so "True" and "TRUE" enable tracing. Any other text,
                // such as "1", "yes" or " true " with spaces, gives false.
                mbolConfigTracingEnabled = (oXmlNodeSystem.SelectSingleNode("child::" + ConfigTracingTagName + "/" + ConfigTracingEnabledTagName).InnerXml.ToLower()
                    == "true") ? true : false;
                

                /*Lese Projectserver Werte */
                mstrConfigProjectServerPDSUrl = oXmlNodeSystem.SelectSingleNode("child::" + ConfigProjectServerTagName + "/" + ConfigProjectServerPDSUrlTagName).InnerText;
                mstrConfigProjectServerPDSUsername = oXmlNodeSystem.SelectSingleNode("child::" + ConfigProjectServerTagName + "/" + ConfigProjectServerPDSUsernameTagName).InnerText;
                mstrConfigProjectServerPDSPassword = oXmlNodeSystem.SelectSingleNode("child::" + ConfigProjectServerTagName + "/" + ConfigProjectServerPDSPasswordTagName).InnerText;
                mstrConfigDefaultProjectVersionName = oXmlNodeSystem.SelectSingleNode("child::" + ConfigProjectServerTagName + "/" + ConfigProjectServerDefaultProjectVersionNameTagName).InnerText;
                // Same case-insensitive rule as the tracing flag: only text equal to "true" in any
                // case enables it.
                mbolConfigNetCredEnabled = (oXmlNodeSystem.SelectSingleNode("child::" + ConfigProjectServerTagName + "/" + ConfigProjectServerNetCredEnabledTagName).InnerXml.ToLower()
                    == "true") ? true : false;
                mstrConfigNetCredUsername = oXmlNodeSystem.SelectSingleNode("child::" + ConfigProjectServerTagName + "/" + ConfigProjectServerNetCredUsernameTagName).InnerText;
                mstrConfigNetCredPassword = oXmlNodeSystem.SelectSingleNode("child::" + ConfigProjectServerTagName + "/" + ConfigProjectServerNetCredPasswordTagName).InnerText;
                mstrConfigNetCredDomain = oXmlNodeSystem.SelectSingleNode("child::" + ConfigProjectServerTagName + "/" + ConfigProjectServerNetCredDomainTagName).InnerText;
                mstrConfigNetCredAuthType = oXmlNodeSystem.SelectSingleNode("child::" + ConfigProjectServerTagName + "/" + ConfigProjectServerNetCredAuthTypeTagName).InnerText;

            }
            catch (FileNotFoundException FNFException)
            {
                // Uses the inner exception's message when there is one, otherwise the exception's
                // own message.
                mstrErrorMessage = "Configuration file not found: " +
                    (FNFException.InnerException != null ? FNFException.InnerException.Message : FNFException.Message);
            }
            catch (Exception Exception)
            {
                mstrErrorMessage = "Configuration file xml error: " + Exception.Message;
            }


        }

        /// <summary>
        /// Opens the subkey under HKEY_LOCAL_MACHINE and returns null without a message when it
        /// does not exist. The value name is uppercased before lookup, which still matches because
        /// registry value names are case-insensitive.
        /// </summary>
        private static String ReadRegistryKey(string key, string valueName)
        {
            RegistryKey rk = Registry.LocalMachine;
            RegistryKey sk1 = rk.OpenSubKey(key);
            if (sk1 == null)
            {
                return null;
            }
            try
            {
                // A missing value gives null with no message. A non-string value, such as a DWORD,
                // fails the cast, and the catch below records the key and value name.
                return (string)sk1.GetValue(valueName.ToUpper());
            }
            catch (Exception)
            {
                mstrErrorMessage = "Error while read registryentry: " + key + " " + valueName;
                return null;
            }
            finally
            {
                // Closes the subkey on both the return path and the exception path. It is not
                // reached when the subkey was missing, because that case returns before the try.
                sk1.Close();
            }
        }
    }
}
