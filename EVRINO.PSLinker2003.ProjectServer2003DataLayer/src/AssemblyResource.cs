/*
 * Serves localized strings from one embedded resource set through a single shared instance,
 * optionally formatted with arguments in the current UI culture, and opens embedded files by name.
 */
namespace EVRINO.PSLinker2003.ProjectServer2003DataLayer
{
	internal sealed class AssemblyResource
	{
		//Static object instance. 
		private static AssemblyResource oSingleton = new AssemblyResource();

		// Resource base name. 
		private const string RES_BASE = "EVRINO.PSLinker2003.ProjectServer2003DataLayer.Resources.ProjectDataLayer";

		// Resource Manager 
		private System.Resources.ResourceManager moResManager = null;

		// Constructor
		public AssemblyResource()
		{
			// Bound to the executing assembly, so lookups read this component's resources, not the
			// caller's.
			moResManager = new System.Resources.ResourceManager(RES_BASE, System.Reflection.Assembly.GetExecutingAssembly());
		}
		public static AssemblyResource Manager
		{ 
			get { return oSingleton; }
		}
		public string this [string strKey]
		{
			get { return  moResManager.GetString(strKey, System.Globalization.CultureInfo.CurrentUICulture); }
		}		
		/// <summary>
		/// Fetches the template through the one-key indexer, then formats it; "{0} of {1}" with 3
		/// and 5 gives "3 of 5".
		/// </summary>
		public string this [string strKey,params object[] oFormatArgs]
{
			get { return string.Format(System.Globalization.CultureInfo.CurrentUICulture, this[strKey], oFormatArgs); }
		}
		
		public System.IO.Stream GetStream(string strName)
		{			
			// The name is prefixed with this class's namespace and a dot before lookup.
			return System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(this.GetType().Namespace + "." + strName);
		}

	}
}
