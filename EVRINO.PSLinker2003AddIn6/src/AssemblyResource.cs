/*
 * Loads localized strings from the embedded resource set named in RES_BASE through one shared
 * instance, optionally forcing a culture chosen with SetCulture. The formatting indexer fetches
 * the string through the plain indexer and fills it with String.Format; the error messages in the
 * classes above get their parameters this way.
 */
using System;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;


namespace EVRINO.PSLinkerAddIn
{
	/// <summary>
	/// Provides access to the assembly's string resources.
	/// </summary>
	internal sealed class AssemblyResource
	{
		// Required Strings Resource

		private const string	RES_BASE = "EVRINO.PSLinker2003AddIn6.Resources.PSLinkerAddinResources";

//-------------------------------------------------------------------------------------------

		// Internal variables
		private ResourceManager moResManager = null;

//-------------------------------------------------------------------------------------------		

		public AssemblyResource()
		{
			moResManager = new ResourceManager(RES_BASE, Assembly.GetExecutingAssembly());
		}


//-------------------------------------------------------------------------------------------
		
		//Singleton pattern ...
		
		// Static Fields

		private static AssemblyResource oSingleton = new AssemblyResource();
		/// <summary>
		/// Empty means no override; once SetCulture stores a name, every lookup uses that culture.
		/// </summary>
		private static string			mstrForceCulture = "";


//-------------------------------------------------------------------------------------------

		public static AssemblyResource Manager
		{
			get
			{
				return(oSingleton);
			}
		}


//-------------------------------------------------------------------------------------------

		public string this[string strKey]
		{
			get
			{
				if (! mstrForceCulture.Equals(""))					// culture overriden
				{
					// With an override, each lookup also sets the calling thread's
					// CurrentUICulture, so the override stays on that thread afterwards. An
					// unknown culture name throws here.
					Thread.CurrentThread.CurrentUICulture = new CultureInfo(mstrForceCulture);
					return moResManager.GetString(strKey, Thread.CurrentThread.CurrentUICulture);
				}
				else															// culture natural
				{
					// GetString returns null for a key that is not found.
					return moResManager.GetString(strKey, CultureInfo.CurrentUICulture);
				}
			}
		}


//-------------------------------------------------------------------------------------------

		public string this[string strKey, params object[] oFormatArgs]
		{
			get
			{
				if (! mstrForceCulture.Equals(""))					// culture overriden
				{
					Thread.CurrentThread.CurrentUICulture = new CultureInfo(mstrForceCulture);
					// A missing key yields a null format string, which makes String.Format throw
					// ArgumentNullException.
					return String.Format(Thread.CurrentThread.CurrentUICulture, this[strKey], oFormatArgs);
				}
				else															// culture natural
				{
					return String.Format(CultureInfo.CurrentUICulture, this[strKey], oFormatArgs);
				}
			}
		}


//-------------------------------------------------------------------------------------------

		public Stream GetStream(string strName)
		{
			// The manifest name is this class's namespace, EVRINO.PSLinkerAddIn, plus the given
			// name. For example, "x.xml" is looked up as EVRINO.PSLinkerAddIn.x.xml.
			return Assembly.GetExecutingAssembly().GetManifestResourceStream(this.GetType().Namespace + "." + strName);
		}

		public void SetCulture(string strCulture)
		{
			// The field is static, so the change affects every later lookup through the shared
			// instance, from all threads.
			mstrForceCulture = strCulture;
		}

	}
}
