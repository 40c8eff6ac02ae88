namespace EVRINO.PSLinker2003.ProjectServer2003Synchronizer
{
	/// <summary>
	///    A resource class, for looking up localized strings and streams.
	/// </summary>
	internal sealed class AssemblyResource {

		private const string RES_BASE = "EVRINO.PSLinker2003.ProjectServer2003ProjectSynchronizer.Resources.ProjectServerSynchronizer";

		private static AssemblyResource oSingleton = new AssemblyResource();

		private System.Resources.ResourceManager moResManager = null;

		public static AssemblyResource Manager {
			get {
				return oSingleton;
			}
		}
		
		public AssemblyResource() {
			moResManager = new System.Resources.ResourceManager(RES_BASE,
				System.Reflection.Assembly.GetExecutingAssembly());
		}

		public string this[string strKey] {
			get {
				return moResManager.GetString(strKey, System.Globalization.CultureInfo.CurrentUICulture);
			}
		}

		public string this[string strKey, params object[] oFormatArgs] {
			get {
				return string.Format(System.Globalization.CultureInfo.CurrentUICulture, this[strKey], oFormatArgs);
			}
		}

		public System.IO.Stream GetStream(string strName) {
			return System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
				this.GetType().Namespace + "." + strName);
		}
	}
}
