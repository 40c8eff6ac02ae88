/*
 * Gives localized access to the assembly's embedded string resources and manifest streams through
 * one shared instance. Strings are looked up in the current UI culture and can be formatted with
 * arguments. The data model classes use it to build their exception messages.
 */
using System.IO;
using System.Reflection;
using System.Resources;
using System.Globalization;

namespace EVRINO.PSLinker2003.ProjectDataModel
{
	/// <summary>
	///   An assembly resource manager that allows easy access to the assembly's
	///   resources such as strings and files.
	/// </summary>
	internal sealed class AssemblyResource 
	{
		#region variables and constants
		// name of first resource file
		private const string RES_FILENAME = ".Resources.ProjectDataModel";
		// resource manager objects
		private ResourceManager moResManager = null;
		#endregion

		/// <summary>
		/// Singleton.
		/// </summary>
		public static AssemblyResource Manager 
		{
			get 
			{
				return oSingleton;
			}
		}
		/// <summary>
		/// Created once when the type is first used; Manager always returns this same instance.
		/// </summary>
		private static AssemblyResource oSingleton = new AssemblyResource();

		/// <summary>
		/// Constructor.
		/// </summary>
		public AssemblyResource() 
		{
			// The base name is the namespace plus the suffix, so the strings must be embedded as
			// EVRINO.PSLinker2003.ProjectDataModel.Resources.ProjectDataModel.
			moResManager = new ResourceManager(this.GetType().Namespace + RES_FILENAME, Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Keyed accessor for strings resources.
		/// </summary>
		public string this[string strKey]
		{
			get 
			{ 
				// Returns null when the key is not in the resources.
				return moResManager.GetString(strKey, CultureInfo.CurrentUICulture);
			}
		}

		/// <summary>
		/// Keyed accessor for strings resources that can be formatted.
		/// </summary>
		public string this[string strKey, params object[] oFormatArgs]
		{
			get 
			{ 
				return string.Format(CultureInfo.CurrentUICulture, this[strKey], oFormatArgs);
			}
		}

		/// <summary>
		/// Returns a named stream.
		/// </summary>
		/// <param name="strName">The name of the requested stream.</param>
		/// <returns>The stream found or null if not found.</returns>
		public Stream GetStream(string strName) 
		{
			// The name is prefixed with the namespace and a dot, so GetStream("a.xml") looks for
			// EVRINO.PSLinker2003.ProjectDataModel.a.xml.
			return Assembly.GetExecutingAssembly().GetManifestResourceStream(this.GetType().Namespace + "." + strName);
		}

	}
}
