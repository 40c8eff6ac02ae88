// Stand-in for MindManager 6 (the host of the add-in): the application. It holds the documents
// and what an add-in registers (commands, command bars, events, task panes, option panes, map
// parts, business types), and offers the methods with which a host program or a test plays the
// user and the host: select, add and paste topics, open maps, invoke commands, open the options
// dialog, ask map parts. It raises the add-in's events as the host does: a command's UpdateState
// then, if enabled, its Click; the selection change when the selection is set; ObjectAdded,
// ObjectModified and ObjectDeleted when the map changes - while a host action (a command, a dialog,
// an event) runs, these three are delivered when it ends, as the host reports the changes of a
// command after it. An Event fires only while Enabled, and only after the change (onAfter).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace MindManager.StandIn
{
	/// <summary>The MindManager application.</summary>
	public partial class StandInApplication : Application
	{
		[ThreadStatic] private static int tsHostActionDepth;
		[ThreadStatic] private static Queue<Action> tsDeferredEvents;

		private readonly List<MapDocument> mlstDocuments = new List<MapDocument>();
		private MapDocument moActiveDocument;
		private readonly AppCommands moCommands = new AppCommands();
		private readonly AppCommandBars moCommandBars = new AppCommandBars();
		private readonly AppEvents moEvents = new AppEvents();
		private readonly AppTaskPanes moTaskPanes = new AppTaskPanes();
		private readonly AppOptionPanes moOptionPanes = new AppOptionPanes();
		private readonly AppMapParts moMapParts = new AppMapParts();
		private readonly AppBusinessTypeRegistry moBusinessTypeRegistry = new AppBusinessTypeRegistry();

		/// <summary>The application with one new map, which is active.</summary>
		public StandInApplication()
		{
			NewDocument("Central Topic");
		}

		#region Members the add-in calls
		public Document ActiveDocument { get { return moActiveDocument; } }
		public Commands Commands { get { return moCommands; } }
		public CommandBars CommandBars { get { return moCommandBars; } }
		public Events Events { get { return moEvents; } }
		public TaskPanes TaskPanes { get { return moTaskPanes; } }
		public OptionPanes OptionPanes { get { return moOptionPanes; } }
		public MapParts MapParts { get { return moMapParts; } }
		public BusinessTypeRegistry BusinessTypeRegistry { get { return moBusinessTypeRegistry; } }

		public FileDialog GetFileDialog(MmFileDialogType enmDialogType)
		{
			return new AppFileDialog(this, enmDialogType);
		}
		#endregion

		#region Driving: what the user and the host do
		/// <summary>The open documents.</summary>
		public IList<MapDocument> Documents { get { return mlstDocuments.AsReadOnly(); } }

		/// <summary>The folder the user picks in a file dialog; null: the user cancels it. OK gives the dialog's initial file name in this folder.</summary>
		public string FileDialogFolder { get; set; }

		/// <summary>A new map with that central topic, made active.</summary>
		public MapDocument NewDocument(string strCentralText)
		{
			MapDocument oDocument = new MapDocument(this, strCentralText);
			mlstDocuments.Add(oDocument);
			ActivateDocument(oDocument);
			return oDocument;
		}

		/// <summary>Opens a map file written by SaveAs and makes it active (DocumentOpened, DocumentActivated).</summary>
		public MapDocument OpenDocument(string strFileName)
		{
			MapDocument oDocument = MapDocument.Load(this, strFileName);
			HostAction(delegate {
				mlstDocuments.Add(oDocument);
				moActiveDocument = oDocument;
				RaiseDocumentEvent(oDocument, MmDocumentEventFlags.mmEventFlagDocumentOpened, oDocument, null);
				RaiseDocumentEvent(oDocument, MmDocumentEventFlags.mmEventFlagDocumentActivated, oDocument, null);
			});
			return oDocument;
		}

		internal void ActivateDocument(MapDocument oDocument)
		{
			HostAction(delegate {
				moActiveDocument = oDocument;
				RaiseDocumentEvent(oDocument, MmDocumentEventFlags.mmEventFlagDocumentActivated, oDocument, null);
			});
		}

		/// <summary>The user clicks a topic (DocumentSelectionChanged).</summary>
		public void SelectTopic(Topic oTopic)
		{
			HostAction(delegate { oTopic.SelectOnly(); });
		}

		/// <summary>The user adds a subtopic (ObjectAdded, pExtra[0] = false).</summary>
		public Topic AddTopic(Topic oParent, string strText)
		{
			Topic oTopic = null;
			HostAction(delegate { oTopic = oParent.AddSubTopic(strText); });
			return oTopic;
		}

		/// <summary>The user pastes a copy of a topic and its subtopics, with their attributes and new GUIDs
		/// (ObjectAdded for each, pExtra[0] = bolAlreadyExists).</summary>
		public Topic PasteTopic(Topic oParent, Topic oCopied, bool bolAlreadyExists = false)
		{
			MapTopic oCopy = null;
			HostAction(delegate {
				oCopy = ((MapTopic)oCopied).CopyTo((MapTopic)oParent);
				List<object> alPasted = new List<object>();
				oCopy.CollectTree(alPasted);
				foreach (MapTopic oTopic in alPasted) {
					RaiseDocumentEvent(oCopy.MapDocument, MmDocumentEventFlags.mmEventFlagObjectAdded, oTopic, new object[] { bolAlreadyExists });
				}
			});
			return oCopy;
		}

		/// <summary>The user invokes a command: UpdateState, then Click only if it reports enabled. True if clicked.</summary>
		public bool InvokeCommand(string strCommandName)
		{
			AppCommand oCommand = FindCommand(strCommandName);
			bool bolClicked = false;
			HostAction(delegate {
				bool bolChecked;
				if (oCommand.RaiseUpdateState(out bolChecked)) {
					oCommand.RaiseClick();
					bolClicked = true;
				}
			});
			return bolClicked;
		}

		/// <summary>The state the host shows for a command (UpdateState): enabled, and checked.</summary>
		public bool GetCommandState(string strCommandName, out bool bolChecked)
		{
			bool bolEnabled = false, bolCheckedState = false;
			HostAction(delegate { bolEnabled = FindCommand(strCommandName).RaiseUpdateState(out bolCheckedState); });
			bolChecked = bolCheckedState;
			return bolEnabled;
		}

		/// <summary>The names of the commands the topic context menu shows (VisibleInDynamicMenu).</summary>
		public List<string> GetContextMenu()
		{
			List<string> lstNames = new List<string>();
			foreach (AppCommand oCommand in moCommands.Items) {
				if (oCommand.DynamicMenu == MmDynamicMenu.mmDynamicMenuContextTopic && oCommand.VisibleInDynamicMenu) {
					lstNames.Add(oCommand.Name);
				}
			}
			return lstNames;
		}

		/// <summary>The user opens the options dialog (InitializeData of every option pane), makes the
		/// entries oUserInput makes, and presses OK: ValidateData; only if all are valid, Submit. True if submitted.</summary>
		public bool ShowOptionsDialog(Action oUserInput = null)
		{
			bool bolSubmitted = false;
			HostAction(delegate {
				AppOptionPane[] aPanes = moOptionPanes.Items.ToArray();
				foreach (AppOptionPane oPane in aPanes) oPane.RaiseInitializeData();
				if (oUserInput != null) oUserInput();
				foreach (AppOptionPane oPane in aPanes) {
					if (!oPane.RaiseValidateData()) return;
				}
				foreach (AppOptionPane oPane in aPanes) oPane.RaiseSubmit();
				bolSubmitted = true;
			});
			return bolSubmitted;
		}

		/// <summary>The map part a topic belongs to (asks IsMapPartTopic of each), or null.</summary>
		public AppMapPart FindMapPart(Topic oTopic)
		{
			AppMapPart oMapPart = null;
			HostAction(delegate { oMapPart = (AppMapPart)moMapParts.FindMapPart(oTopic); });
			return oMapPart;
		}

		/// <summary>The user refreshes a map part topic: GetRefreshOptions, then Refresh if it offers one. True on success.</summary>
		public bool RefreshMapPartTopic(Topic oTopic)
		{
			bool bolSuccess = false;
			HostAction(delegate {
				AppMapPart oMapPart = (AppMapPart)moMapParts.FindMapPart(oTopic);
				if (oMapPart != null) bolSuccess = oMapPart.RefreshTopicAndReport(oTopic, false);
			});
			return bolSuccess;
		}

		/// <summary>The user inserts a map part below a topic: a new topic, then Refresh with isNewTopic = true. True on success.</summary>
		public bool InsertMapPart(string strMapPartName, Topic oParent)
		{
			bool bolSuccess = false;
			HostAction(delegate {
				AppMapPart oMapPart = moMapParts.Items.Find(m => m.Name == strMapPartName);
				if (oMapPart == null) throw new ArgumentException("No map part " + strMapPartName);
				Topic oTopic = oParent.AddSubTopic(strMapPartName);
				bolSuccess = oMapPart.RaiseRefresh(oTopic, true);
			});
			return bolSuccess;
		}

		/// <summary>The host is idle (the Idle user interface event).</summary>
		public void Idle()
		{
			HostAction(delegate { FireEvents(false, null, (int)MmUserInterfaceEventFlags.mmEventFlagIdle, null, null); });
		}

		/// <summary>The command registered under that name.</summary>
		public AppCommand FindCommand(string strCommandName)
		{
			AppCommand oCommand = moCommands.Items.Find(c => c.Name == strCommandName);
			if (oCommand == null) throw new ArgumentException("No command " + strCommandName);
			return oCommand;
		}
		#endregion

		#region Raising events
		/// <summary>Runs a host action; the object events it causes are delivered when the outermost action ends.</summary>
		internal void HostAction(Action oAction)
		{
			tsHostActionDepth++;
			try {
				oAction();
			} finally {
				tsHostActionDepth--;
			}
			if (tsHostActionDepth == 0 && tsDeferredEvents != null) {
				while (tsDeferredEvents.Count > 0) {
					HostAction(tsDeferredEvents.Dequeue());
				}
			}
		}

		internal void RaiseDocumentEvent(MapDocument oDocument, MmDocumentEventFlags enmFlag, object oSource, object oExtra)
		{
			Action oFire = delegate { FireEvents(true, oDocument, (int)enmFlag, oSource, oExtra); };
			bool bolObjectEvent = (enmFlag & (MmDocumentEventFlags.mmEventFlagObjectAdded | MmDocumentEventFlags.mmEventFlagObjectModified | MmDocumentEventFlags.mmEventFlagObjectDeleted)) != 0;
			if (bolObjectEvent && tsHostActionDepth > 0) {
				if (tsDeferredEvents == null) tsDeferredEvents = new Queue<Action>();
				tsDeferredEvents.Enqueue(oFire);
			} else {
				oFire();
			}
		}

		private void FireEvents(bool bolDocumentEvent, MapDocument oDocument, int intFlag, object oSource, object oExtra)
		{
			foreach (AppEvent oEvent in moEvents.Items.ToArray()) {
				if (oEvent.IsDocumentEvent == bolDocumentEvent && (oEvent.EventMask & intFlag) != 0
					&& (oEvent.Source == null || oEvent.Source == oDocument)) {
					oEvent.RaiseFire(intFlag, oSource, oExtra);
				}
			}
		}

		internal AppBusinessType FindBusinessType(string strUri)
		{
			return moBusinessTypeRegistry.Items.Find(b => b.Uri == strUri);
		}
		#endregion
	}

	/// <summary>The open or save dialog of the host; the user's answer comes from StandInApplication.FileDialogFolder.</summary>
	public partial class AppFileDialog : FileDialog
	{
		private readonly StandInApplication moApp;
		private object moItem;

		internal AppFileDialog(StandInApplication oApp, MmFileDialogType enmType)
		{
			moApp = oApp;
			DialogType = enmType;
			InitialFileName = "";
		}

		public MmFileDialogType DialogType { get; private set; }
		public string InitialFileName { get; set; }
		public int FilterIndex { get; set; }
		public object Item { get { return moItem; } }

		/// <summary>-1 when the user presses OK (Item = the chosen file), 0 on cancel.</summary>
		public int Show()
		{
			if (moApp.FileDialogFolder == null) return 0;
			moItem = Path.Combine(moApp.FileDialogFolder, Path.GetFileName(InitialFileName));
			return -1;
		}
	}
}
