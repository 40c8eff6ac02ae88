using System.Reflection;
using System.Resources;

namespace EVRINO.PSLinker2003.SynchronizeRequestParser
{
    /// <summary>
    /// A class that wraps the resource manager so that resources can C# style formatted.
    /// </summary>
	sealed class AssemblyResource
	{
        private const string RES_FILENAME = ".Resources.ProjectSynchronizeRequestParser";
        private static AssemblyResource oSingleton = new AssemblyResource();
        public static AssemblyResource Manager{ get { return oSingleton; } }
		private ResourceManager moResManager = null;
		
        /// <summary>
        /// Constructor
        /// </summary>
		public AssemblyResource()
		{
            moResManager = new System.Resources.ResourceManager(this.GetType().Namespace + RES_FILENAME, Assembly.GetExecutingAssembly());
		}

        /// <summary>
        /// Return the requested resource string.
        /// </summary>
        /// <param name="strKey" >The requested resource key.</param>
        /// <returns>If found, the requested string; otherwise, null.</returns>
		public string this [string strKey]
		{
            get
			{
                return moResManager.GetString(strKey, System.Globalization.CultureInfo.CurrentUICulture);
            }
		}

        /// <summary>
        /// Return the requested resource string formatted using the supplied arguments.
        /// </summary>
        /// <param name="strKey" >The requested resource key.</param>
        /// <param name="oFormatArgs" >The objects that get placed in the format string.</param>
        /// <returns>The requested string, formatted with the supplied arguments.</returns>
		public string this [string strKey, params object[] oFormatArgs]
		{
			get
			{
				return string.Format(System.Globalization.CultureInfo.CurrentUICulture, this[strKey], oFormatArgs );
			}
		}

        /// <summary>
        /// GetStream
        /// </summary>
		public System.IO.Stream GetStream(string strName)
		{
			return Assembly.GetExecutingAssembly().GetManifestResourceStream(this.GetType().Namespace + "." + strName);
		}
    }
}
