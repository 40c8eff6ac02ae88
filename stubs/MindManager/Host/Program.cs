// Stand-in for the MindManager 6 host program: it does the host's part in starting an add-in and
// no more. MindManager creates an add-in through COM from its registration; there is no COM here,
// so the host loads the add-in's assembly from its own folder and creates the component from its
// type name by reflection, then calls Connect with the application and, at the end, Disconnect.
using System;
using System.IO;
using System.Reflection;
using MindManager.StandIn;

namespace MindManager.StandIn.Host
{
	public class Program
	{
		private const string ADDIN_ASSEMBLY = "EVRINO.PSLinker2003AddIn6.dll";
		private const string ADDIN_TYPE = "EVRINO.PSLinkerAddIn.PSLinkerComponent";

		/// <summary>Usage: MindManagerHost.exe [add-in assembly] [add-in type]</summary>
		[STAThread]
		public static int Main(string[] args)
		{
			string strAssembly = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ADDIN_ASSEMBLY);
			string strTypeName = args.Length > 1 ? args[1] : ADDIN_TYPE;

			// the application with a map
			StandInApplication oApp = new StandInApplication();
			oApp.AddTopic(oApp.ActiveDocument.CentralTopic, "Main Topic");
			Console.WriteLine("MindManager stand-in: map \"" + oApp.ActiveDocument.CentralTopic.Text + "\" open");

			// create the add-in
			object oAddIn;
			try {
				Type oType = Assembly.LoadFrom(strAssembly).GetType(strTypeName, true);
				oAddIn = Activator.CreateInstance(oType);
			} catch (TargetInvocationException exc) {
				Console.WriteLine("Add-in " + strTypeName + " not loaded:");
				Console.WriteLine(exc.InnerException.Message);
				return 0;
			}

			// connect, then disconnect
			try {
				Invoke(oAddIn, "Connect", oApp);
				Console.WriteLine("Add-in " + strTypeName + " connected: " + Count(oApp.Commands) + " commands, " + Count(oApp.Events)
					+ " events, " + Count(oApp.TaskPanes) + " task panes, " + Count(oApp.OptionPanes) + " option panes, "
					+ Count(oApp.MapParts) + " map parts, " + Count(oApp.BusinessTypeRegistry) + " business types");
				Invoke(oAddIn, "Disconnect");
				Console.WriteLine("Add-in " + strTypeName + " disconnected");
			} catch (TargetInvocationException exc) {
				Console.WriteLine("Add-in " + strTypeName + " failed:");
				Console.WriteLine(exc.InnerException.Message);
			}
			return 0;
		}

		private static void Invoke(object oAddIn, string strMethod, params object[] aArgs)
		{
			oAddIn.GetType().GetMethod(strMethod).Invoke(oAddIn, aArgs);
		}

		private static int Count(System.Collections.IEnumerable oCollection)
		{
			int intCount = 0;
			foreach (object oItem in oCollection) intCount++;
			return intCount;
		}
	}
}
