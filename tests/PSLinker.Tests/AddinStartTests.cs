// The add-in's start in the MindManager stand-in: licence, Connect/Disconnect, option pane,
// configuration. AddinTestHost starts the component behind the licence check for other tests too.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using EVRINO.PSLinker2003.ProjectDataModel;
using EVRINO.PSLinkerAddIn;
using EVRINO.PSLinkerAddIn.Adapter;
using EVRINO.PSLinkerAddIn.Components;
using EVRINO.PSLinkerAddIn.Configuration;
using MindManager.StandIn;
using Microsoft.Win32;
using Xunit;
using Topic = MindManager.Topic;

namespace PSLinker.Tests
{
	/// <summary>Plays MindManager for the add-in in tests.</summary>
	internal static class AddinTestHost
	{
		internal const string REGISTRY_KEY = @"SOFTWARE\Mindjet\EVRINO.PSLinker2005.AddInMM6";
		private static readonly ResourceManager moResources = new ResourceManager("EVRINO.PSLinker2003AddIn6.Resources.PSLinkerAddinResources", typeof(PSLinkerComponent).Assembly);

		internal static string Res(string strKey)
		{
			return moResources.GetString(strKey);
		}

		/// <summary>A folder with a copy of the add-in's configuration file (changed by oChange), named in the registry.</summary>
		internal static string UseConfiguration(Action<XmlDocument> oChange)
		{
			string strFolder = Path.Combine(Path.GetTempPath(), "pslinker-config-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(strFolder);
			XmlDocument xmlConfig = new XmlDocument();
			xmlConfig.Load(Path.Combine(Path.GetDirectoryName(new Uri(typeof(PSLinkerComponent).Assembly.CodeBase).LocalPath), "EVRINO.PSLinker2003.Addin.Config.xml"));
			if (oChange != null) oChange(xmlConfig);
			xmlConfig.Save(Path.Combine(strFolder, "EVRINO.PSLinker2003.Addin.Config.xml"));
			SetConfigFilePath(strFolder);
			return strFolder;
		}

		internal static void SetConfigFilePath(string strFolder)
		{
			using (RegistryKey oKey = Registry.LocalMachine.CreateSubKey(REGISTRY_KEY)) {
				if (strFolder == null) oKey.DeleteValue("CONFIGFILEPATH", false);
				else oKey.SetValue("CONFIGFILEPATH", strFolder);
			}
			AppConfiguration.InitConfiguration();
		}

		/// <summary>The component, created behind the licence check: its constructor runs and the check refuses,
		/// then the rest of the construction (InitComponent) runs on the same object.</summary>
		internal static PSLinkerComponent CreateComponent()
		{
			PSLinkerComponent oComponent = (PSLinkerComponent)FormatterServices.GetUninitializedObject(typeof(PSLinkerComponent));
			try {
				typeof(PSLinkerComponent).GetConstructor(Type.EmptyTypes).Invoke(oComponent, null);
			} catch (TargetInvocationException exc) {
				Assert.Contains(Res("RES_ERR_LICENSE"), exc.InnerException.Message);
			}
			typeof(PSLinkerComponent).GetMethod("InitComponent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oComponent, null);
			return oComponent;
		}

		internal static T Field<T>(object oObject, string strName)
		{
			return (T)oObject.GetType().GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oObject);
		}

		/// <summary>A project topic (made by strCommand) below the central topic with tasks A and B, B after A.</summary>
		internal static Topic MakeProjectMap(StandInApplication oApp, string strCommand, string strName)
		{
			MMCustomDataManager oData = new MMCustomDataManager();
			oApp.SelectTopic(oApp.ActiveDocument.CentralTopic);
			Assert.True(oApp.InvokeCommand(strCommand));
			Topic oProject = oApp.ActiveDocument.CentralTopic.AllSubTopics.Cast<Topic>().Last();
			Project oModel = new Project();
			oData.GetProjectData(oProject, ref oModel);
			oModel.ProjectName = strName;
			oData.SetProjectData(oProject, oModel);
			Topic oA = AddTask(oApp, oProject, "A"), oB = AddTask(oApp, oProject, "B");
			TaskAdapter oTaskB = new TaskAdapter();
			oData.GetTaskData(oB, ref oTaskB);
			PredecessorLink oLink = new PredecessorLink();
			oLink.LinkUID = -1;
			oLink.PredPSLinkerGUID = oData.GetPSLinkerGUID(oA);
			oLink.SuccPSLinkerGUID = oTaskB.PSLinkerGUID;
			oLink.Type = 1;
			oLink.LinkLagFormat = 7;
			oTaskB.AddPredecessorLink(oLink);
			oData.SetTaskData(oB, oTaskB);
			return oProject;
		}

		internal static Topic AddTask(StandInApplication oApp, Topic oProject, string strName)
		{
			MMCustomDataManager oData = new MMCustomDataManager();
			oApp.SelectTopic(oProject);
			Assert.True(oApp.InvokeCommand("CmdAddTask"));
			Topic oTopic = oProject.AllSubTopics.Cast<Topic>().Last();
			TaskAdapter oTask = new TaskAdapter();
			oData.GetTaskData(oTopic, ref oTask);
			oTask.Name = strName;
			oTask.StartDate = DateTime.Today.AddHours(8);
			oData.SetTaskData(oTopic, oTask);
			return oTopic;
		}
	}

	/// <summary>Answers the message boxes shown while it lives (OK unless told otherwise) and keeps their titles
	/// and texts. It looks from a thread of its own and answers on the box's thread, so that no two threads
	/// draw at once (libgdiplus is not safe for that).</summary>
	internal sealed class MessageBoxCloser : IDisposable
	{
		public readonly List<string> Texts = new List<string>();
		/// <summary>The texts of the message boxes (Mono's MessageBoxForm keeps it in msgbox_text).</summary>
		public readonly List<string> Messages = new List<string>();
		private readonly HashSet<Form> moAnswered = new HashSet<Form>();
		private readonly System.Threading.Timer moTimer;

		public MessageBoxCloser() : this(DialogResult.OK)
		{
		}

		public MessageBoxCloser(DialogResult enmAnswer)
		{
			moTimer = new System.Threading.Timer(delegate {
				if (!System.Threading.Monitor.TryEnter(moAnswered)) return;
				foreach (Form oForm in OpenForms()) {
					if (!oForm.GetType().FullName.Contains("MessageBox") || !oForm.Visible || !moAnswered.Add(oForm)) continue;
					lock (Messages) {
						Texts.Add(oForm.Text);
						Messages.Add((string)oForm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oForm));
					}
					oForm.Invoke((MethodInvoker)delegate { oForm.DialogResult = enmAnswer; });
				}
				System.Threading.Monitor.Exit(moAnswered);
			}, null, 100, 100);
		}

		/// <summary>The open forms, read while other threads may open or close theirs.</summary>
		internal static Form[] OpenForms()
		{
			while (true) {
				try {
					Form[] oForms = new Form[Application.OpenForms.Count];
					((System.Collections.ICollection)Application.OpenForms).CopyTo(oForms, 0);
					return oForms;
				} catch (Exception) {
				}
			}
		}

		public void Dispose()
		{
			using (System.Threading.ManualResetEvent oDone = new System.Threading.ManualResetEvent(false)) {
				moTimer.Dispose(oDone);
				oDone.WaitOne();
			}
		}
	}

	[Collection("AddinRegistry")]
	public class AddinStartTests
	{
		private static readonly string[] COMMANDS = {
			"CmdAddServerProject", "CmdAddLocalProject", "CmdImportServerProject", "CmdImportLocalProject",
			"CmdCreateMultiProjectView", "CmdUpdateMultiProjectView", "CmdSyncProject", "CmdSaveServerProject",
			"CmdSaveLocalProject", "CmdCheckinProject", "CmdCheckoutProject", "CmdRecalcProject", "CmdAddTask",
			"CmdSaveMapTemplate", "CmdFlagAutoLayoutRefreshOption", "CmdFlagDataContainerVisible",
			"CmdFlagDataContainerNotVisible", "CmdFlagDataContainerPropViewModeAll",
			"CmdFlagDataContainerPropViewModeBasic", "CmdOnlineHelp" };

		[Fact]
		public void CreatedAsTheHostCreatesItTheComponentFailsWithTheLicenceMessage()
		{
			TargetInvocationException exc = Assert.Throws<TargetInvocationException>(() => Activator.CreateInstance(typeof(PSLinkerComponent)));
			Assert.IsType<ApplicationException>(exc.InnerException);
			Assert.Contains(AddinTestHost.Res("RES_ERR_LICENSE"), exc.InnerException.Message);
		}

		[Fact]
		public void ConnectRegistersEverythingOnTheHostAndDisconnectReleasesIt()
		{
			// working locally: no resource pool is read from a server at the start
			AddinTestHost.UseConfiguration(x => x.SelectSingleNode("//WorkLocal").InnerText = "1");
			StandInApplication oApp = new StandInApplication();
			PSLinkerComponent oComponent = AddinTestHost.CreateComponent();

			oComponent.Connect(oApp);

			AppCommandBar oBar = ((AppCommandBars)oApp.CommandBars).Items.Find(b => b.Name == "PSLinkerCommandBar");
			Assert.Equal("EVRINO.PSLinker2005.AddIn", oBar.AddInName);
			List<string> lstCommands = ((BarControls)oBar.Controls).Items.ConvertAll(c => c.Command.Name);
			Assert.Equal(new SortedSet<string>(COMMANDS), new SortedSet<string>(lstCommands));
			Assert.Contains("CmdImportLocalProject", oApp.GetContextMenu());
			Assert.DoesNotContain("CmdAddTask", oApp.GetContextMenu());

			List<AppEvent> lstEvents = ((AppEvents)oApp.Events).Items;
			Assert.Equal(7, lstEvents.Count);
			Assert.All(lstEvents, e => Assert.True(e.Enabled));
			int intMasks = 0;
			foreach (AppEvent oEvent in lstEvents) if (oEvent.IsDocumentEvent) intMasks |= oEvent.EventMask;
			Assert.Equal(1 | 2 | 4 | 16 | 128 | 2048, intMasks);

			Assert.Single(((AppTaskPanes)oApp.TaskPanes).Items);
			Assert.False(((AppTaskPanes)oApp.TaskPanes).Items[0].Visible);
			Assert.Equal(AddinTestHost.Res("RES_PROJECTLINKER_FRIENDLYNAME"), Assert.Single(((AppOptionPanes)oApp.OptionPanes).Items).Caption);
			Assert.Equal(new[] { "http://schemas.vendor.example/MindManager/PSLinker/2003/Project", "http://schemas.vendor.example/MindManager/PSLinker/2003/Task" },
				((AppBusinessTypeRegistry)oApp.BusinessTypeRegistry).Items.ConvertAll(b => b.Uri));

			// the map parts recognise the add-in's topics
			Assert.Equal(3, ((AppMapParts)oApp.MapParts).Items.Count);
			MindManager.Topic oTopic = oApp.AddTopic(oApp.ActiveDocument.CentralTopic, "");
			oTopic.GetAttributes("http://schemas.vendor.example/MindManager/PSLinker/2003").SetAttributeValue("SMPID", "TaskSMP");
			Assert.Equal(AddinTestHost.Res("RES_SMP_TASKNAME"), oApp.FindMapPart(oTopic).Name);

			oComponent.Disconnect();

			Assert.All(((AppCommands)oApp.Commands).Items, c => Assert.False(c.VisibleInDynamicMenu));
			Assert.All(lstEvents, e => Assert.False(e.Enabled));
			Assert.Empty(((AppTaskPanes)oApp.TaskPanes).Items);
			Assert.Empty(((AppOptionPanes)oApp.OptionPanes).Items);
			Assert.Null(AddinTestHost.Field<object>(oComponent, "mbtProject"));
			Assert.Null(AddinTestHost.Field<object>(oComponent, "mbtTask"));
		}

		[Fact]
		public void OptionPaneRefusesANonNumericDepthAndSubmitWritesTheConfiguration()
		{
			string strFolder = AddinTestHost.UseConfiguration(x => x.SelectSingleNode("//WorkLocal").InnerText = "1");
			string strFile = Path.Combine(strFolder, "EVRINO.PSLinker2003.Addin.Config.xml");
			StandInApplication oApp = new StandInApplication();
			PSLinkerComponent oComponent = AddinTestHost.CreateComponent();
			oComponent.Connect(oApp);
			TextBox txtDepth = AddinTestHost.Field<EVRINO.PSLinkerAddIn.UI.Options01Form>(oComponent, "moFrmOptions01").txtMultiProjectViewDepth;
			string strBefore = File.ReadAllText(strFile);

			using (MessageBoxCloser oCloser = new MessageBoxCloser()) {
				Assert.False(oApp.ShowOptionsDialog(() => txtDepth.Text = "two"));
				Assert.Equal(AddinTestHost.Res("RES_ERR_OptionsForm"), Assert.Single(oCloser.Texts));
			}
			Assert.Equal(strBefore, File.ReadAllText(strFile));

			Assert.True(oApp.ShowOptionsDialog(() => txtDepth.Text = "5"));
			XmlDocument xmlConfig = new XmlDocument();
			xmlConfig.Load(strFile);
			Assert.Equal("5", xmlConfig.SelectSingleNode("//MultiProjectViewDepth").InnerText);
			Assert.Equal(5, AppConfiguration.MultiProjectViewDepth);
			oComponent.Disconnect();
		}

		[Fact]
		public void AppConfigurationReadsTheFileTheRegistryNamesAndReportsAMissingValueOrFile()
		{
			AddinTestHost.UseConfiguration(x => x.SelectSingleNode("//ServerUrl").InnerText = "http://127.0.0.1:8188/elsewhere");
			Assert.Equal("http://127.0.0.1:8188/elsewhere/", AppConfiguration.ProjectServerUrl);

			Assert.Throws<ApplicationException>(() => AddinTestHost.SetConfigFilePath(null));

			string strEmptyFolder = Path.Combine(Path.GetTempPath(), "pslinker-noconfig-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(strEmptyFolder);
			ApplicationException exc = Assert.Throws<ApplicationException>(() => AddinTestHost.SetConfigFilePath(strEmptyFolder));
			Assert.Contains(strEmptyFolder + "/EVRINO.PSLinker2003.Addin.Config.xml", exc.Message);
			AddinTestHost.UseConfiguration(null);
		}
	}
}
