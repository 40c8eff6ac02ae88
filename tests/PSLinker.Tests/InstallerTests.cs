using System;
using System.Collections;
using System.Configuration.Install;
using Microsoft.Win32;
using Xunit;
using AddinPostInstall = EVRINO.PSLinker2003Addin.PostInstall.PostInstall;
using ExtensionPostInstall = EVRINO.PSLinker2003Extension.PostInstall.PostInstall;

namespace PSLinker.Tests
{
	/// <summary>
	/// The installers EVRINO.PSLinker2003Addin.PostInstall and EVRINO.PSLinker2003Extension.PostInstall as installutil runs them: a new instance, its Context with the
	/// command-line parameters, Install with an empty saved state, then Uninstall with what Install saved.
	/// On this machine each Install stops at the assembly's registration (no iisreset, no COM).
	/// </summary>
	public class InstallerTests
	{
		private const string LICENCE_KEY = @"SOFTWARE\AE4F2DAB-445A-43ca-90F6-D13018A3EC31";
		private const string PROJECTSERVER_KEY = @"SOFTWARE\Microsoft\Office\11.0\MS Project\Services\Configuration\Connector\ProjectServer1";
		private const string REGISTRATION_ERROR = "Error occured while registrating the assembly. ";

		// installutil sets assemblypath itself to the installer's own path, here in the test folder.
		private static T Create<T>(params string[] args) where T : Installer, new()
		{
			T installer = new T();
			installer.Context = new InstallContext(null, args);
			installer.Context.Parameters["assemblypath"] = Folder() + "\\" + typeof(T).Assembly.GetName().Name + ".dll";
			return installer;
		}

		private static string Folder() { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'); }

		private static string Licence()
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(LICENCE_KEY))
				return (string)key.GetValue("lic");
		}

		[Fact]
		public void AddinInstallStampsLicenceDateWhenAbsentThenStopsAtRegistration()
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(LICENCE_KEY))
				key.SetValue("lic", "2000-01-01T00:00:00");
			Assert.StartsWith(REGISTRATION_ERROR, Assert.Throws<InstallException>(() => Create<AddinPostInstall>("language=EN").Install(new Hashtable())).Message);
			Assert.Equal("2000-01-01T00:00:00", Licence());

			Registry.LocalMachine.DeleteSubKeyTree(LICENCE_KEY);
			IDictionary state = new Hashtable();
			Assert.StartsWith(REGISTRATION_ERROR, Assert.Throws<InstallException>(() => Create<AddinPostInstall>("language=EN").Install(state)).Message);
			Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd") + "T00:00:00", Licence());
			Assert.Equal(Folder() + "\\EVRINO.PSLinker2003AddIn6.dll", state["AddinFullAssemblyName"]);
			Create<AddinPostInstall>().Uninstall(state);
		}

		[Fact]
		public void ExtensionInstallStopsAtIisresetWhenProjectServerIsInstalled()
		{
			Registry.LocalMachine.CreateSubKey(PROJECTSERVER_KEY).Close();
			IDictionary state = new Hashtable();
			InstallException ex = Assert.Throws<InstallException>(() => Create<ExtensionPostInstall>("language=EN").Install(state));
			Assert.StartsWith(REGISTRATION_ERROR + "IIS /stop couldn't be executed.", ex.Message);
			Create<ExtensionPostInstall>().Uninstall(state);
		}

		[Fact]
		public void InstallsStopOnMissingLanguageOrProjectServer()
		{
			string missing = "Postinstallation Language Parameter fehlt. Setup wird abgebrochen";
			Assert.Equal(missing, Assert.Throws<InstallException>(() => Create<AddinPostInstall>().Install(new Hashtable())).Message);
			Assert.Equal(missing, Assert.Throws<InstallException>(() => Create<ExtensionPostInstall>().Install(new Hashtable())).Message);

			Registry.LocalMachine.DeleteSubKeyTree(PROJECTSERVER_KEY, false);
			Assert.Equal("Please install Microsoft Office Projectserver 2003. Setup will be canceled.",
				Assert.Throws<InstallException>(() => Create<ExtensionPostInstall>("language=EN").Install(new Hashtable())).Message);
		}
	}
}
