// Stand-in for MindManager 6 (the host of the add-in): what an add-in registers with the host -
// commands and command bars, document and user interface events, task panes, option panes, map
// parts, business types with their data container definitions. Each keeps its handlers; the
// application (StandInApplication) raises them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace MindManager.StandIn
{
	/// <summary>The commands of the add-ins.</summary>
	public partial class AppCommands : Commands
	{
		public readonly List<AppCommand> Items = new List<AppCommand>();

		public IEnumerator GetEnumerator() { return Items.ToArray().GetEnumerator(); }

		/// <summary>The add-in's command of that name; a new one the first time.</summary>
		public Command Add(string strAddInName, string strCommandName)
		{
			AppCommand oCommand = Items.Find(c => c.AddInName == strAddInName && c.Name == strCommandName);
			if (oCommand == null) {
				oCommand = new AppCommand(strAddInName, strCommandName);
				Items.Add(oCommand);
			}
			return oCommand;
		}
	}

	/// <summary>A command: a menu entry or button with its Click and UpdateState handlers.</summary>
	public partial class AppCommand : Command
	{
		internal AppCommand(string strAddInName, string strName)
		{
			AddInName = strAddInName;
			Name = strName;
			Caption = strName;
		}

		public string AddInName { get; private set; }
		public string Name { get; private set; }
		public string Caption { get; set; }
		public bool VisibleInDynamicMenu { get; set; }
		public MmDynamicMenu DynamicMenu { get; private set; }

		public event ICommandEvents_ClickEventHandler Click;
		public event ICommandEvents_UpdateStateEventHandler UpdateState;

		public void SetDynamicMenu(MmDynamicMenu enmMenu, bool bolIsMutable)
		{
			DynamicMenu = enmMenu;
		}

		/// <summary>Enabled (and checked) as the UpdateState handlers report; enabled without a handler.</summary>
		internal bool RaiseUpdateState(out bool bolChecked)
		{
			bool bolEnabled = true;
			bolChecked = false;
			ICommandEvents_UpdateStateEventHandler oHandler = UpdateState;
			if (oHandler != null) oHandler(ref bolEnabled, ref bolChecked);
			return bolEnabled;
		}

		internal void RaiseClick()
		{
			ICommandEvents_ClickEventHandler oHandler = Click;
			if (oHandler != null) oHandler();
		}
	}

	/// <summary>The command bars of the add-ins.</summary>
	public partial class AppCommandBars : CommandBars
	{
		public readonly List<AppCommandBar> Items = new List<AppCommandBar>();

		public IEnumerator GetEnumerator() { return Items.ToArray().GetEnumerator(); }

		public CommandBar Add(string strAddInName, string strCommandBarName)
		{
			AppCommandBar oBar = new AppCommandBar(this, strAddInName, strCommandBarName);
			Items.Add(oBar);
			return oBar;
		}
	}

	/// <summary>A command bar with its buttons.</summary>
	public partial class AppCommandBar : CommandBar
	{
		private readonly AppCommandBars moBars;
		private readonly BarControls moControls = new BarControls();

		internal AppCommandBar(AppCommandBars oBars, string strAddInName, string strName)
		{
			moBars = oBars;
			AddInName = strAddInName;
			Name = strName;
		}

		public string AddInName { get; private set; }
		public string Name { get; private set; }
		public Controls Controls { get { return moControls; } }

		public void Delete()
		{
			moBars.Items.Remove(this);
		}
	}

	/// <summary>The buttons of a command bar.</summary>
	public partial class BarControls : Controls
	{
		public readonly List<BarControl> Items = new List<BarControl>();

		public IEnumerator GetEnumerator() { return Items.ToArray().GetEnumerator(); }

		/// <summary>A button for the command at the 1-based position, or at the end for 0.</summary>
		public Control AddButton(Command oCommand, int intIndex)
		{
			BarControl oControl = new BarControl((AppCommand)oCommand);
			if (intIndex >= 1 && intIndex <= Items.Count) Items.Insert(intIndex - 1, oControl);
			else Items.Add(oControl);
			return oControl;
		}
	}

	/// <summary>A button of a command bar.</summary>
	public partial class BarControl : Control
	{
		internal BarControl(AppCommand oCommand)
		{
			Command = oCommand;
		}

		public AppCommand Command { get; private set; }
	}

	/// <summary>The event subscriptions of the add-ins.</summary>
	public partial class AppEvents : Events
	{
		public readonly List<AppEvent> Items = new List<AppEvent>();

		public IEnumerator GetEnumerator() { return Items.ToArray().GetEnumerator(); }

		public Event AddDocumentEvent(int intEventMask, bool bolOnBefore, bool bolOnAfter, object oSource)
		{
			AppEvent oEvent = new AppEvent(true, intEventMask, bolOnBefore, bolOnAfter, oSource);
			Items.Add(oEvent);
			return oEvent;
		}

		public Event AddUserInterfaceEvent(int intEventMask, bool bolOnBefore, bool bolOnAfter, object oSource)
		{
			AppEvent oEvent = new AppEvent(false, intEventMask, bolOnBefore, bolOnAfter, oSource);
			Items.Add(oEvent);
			return oEvent;
		}
	}

	/// <summary>One event subscription: the flags it covers, and its Fire handlers.</summary>
	public partial class AppEvent : Event
	{
		internal AppEvent(bool bolDocumentEvent, int intEventMask, bool bolOnBefore, bool bolOnAfter, object oSource)
		{
			IsDocumentEvent = bolDocumentEvent;
			EventMask = intEventMask;
			OnBefore = bolOnBefore;
			OnAfter = bolOnAfter;
			Source = oSource;
		}

		public bool IsDocumentEvent { get; private set; }
		public int EventMask { get; private set; }
		public bool OnBefore { get; private set; }
		public bool OnAfter { get; private set; }
		public object Source { get; private set; }
		public bool Enabled { get; set; }

		public event IEventEvents_FireEventHandler Fire;

		/// <summary>Fires after the change, if the subscription wants that and is enabled.</summary>
		internal void RaiseFire(int intFlag, object oSource, object oExtra)
		{
			IEventEvents_FireEventHandler oHandler = Fire;
			if (Enabled && OnAfter && oHandler != null) {
				object oExtraArg = oExtra;
				oHandler(intFlag, MmEventTime.mmEventTimeAfter, oSource, ref oExtraArg);
			}
		}
	}

	/// <summary>The task panes of the add-ins.</summary>
	public partial class AppTaskPanes : TaskPanes
	{
		public readonly List<AppTaskPane> Items = new List<AppTaskPane>();

		public IEnumerator GetEnumerator() { return Items.ToArray().GetEnumerator(); }

		public TaskPane Add(int intHWnd, string strIconPath, string strLongCaption, string strShortCaption)
		{
			AppTaskPane oPane = new AppTaskPane(this, intHWnd, strIconPath, strLongCaption, strShortCaption);
			Items.Add(oPane);
			return oPane;
		}
	}

	/// <summary>A docked task pane showing the window hWnd.</summary>
	public partial class AppTaskPane : TaskPane
	{
		private readonly AppTaskPanes moPanes;

		internal AppTaskPane(AppTaskPanes oPanes, int intHWnd, string strIconPath, string strLongCaption, string strShortCaption)
		{
			moPanes = oPanes;
			hWnd = intHWnd;
			IconPath = strIconPath;
			Caption = strLongCaption;
			TabCaption = strShortCaption;
			Visible = true;
		}

		public int hWnd { get; set; }
		public string IconPath { get; private set; }
		public string Caption { get; set; }
		public string TabCaption { get; set; }
		public bool Visible { get; set; }
		/// <summary>True while this pane is the one in front.</summary>
		public bool Active { get; private set; }

		public void Activate()
		{
			foreach (AppTaskPane oPane in moPanes.Items) oPane.Active = false;
			Visible = true;
			Active = true;
			// the pane in front shows its window
			System.Windows.Forms.Control oWindow = System.Windows.Forms.Control.FromHandle(new IntPtr(hWnd));
			if (oWindow != null) oWindow.Show();
		}

		public void Delete()
		{
			moPanes.Items.Remove(this);
		}
	}

	/// <summary>The pages of the add-ins in the options dialog.</summary>
	public partial class AppOptionPanes : OptionPanes
	{
		public readonly List<AppOptionPane> Items = new List<AppOptionPane>();

		public IEnumerator GetEnumerator() { return Items.ToArray().GetEnumerator(); }

		public OptionPane Add(int intHWnd, string strCaption)
		{
			AppOptionPane oPane = new AppOptionPane(this, intHWnd, strCaption);
			Items.Add(oPane);
			return oPane;
		}
	}

	/// <summary>A page of the options dialog showing the window hWnd.</summary>
	public partial class AppOptionPane : OptionPane
	{
		private readonly AppOptionPanes moPanes;

		internal AppOptionPane(AppOptionPanes oPanes, int intHWnd, string strCaption)
		{
			moPanes = oPanes;
			hWnd = intHWnd;
			Caption = strCaption;
		}

		public int hWnd { get; private set; }
		public string Caption { get; private set; }

		public event IOptionPaneEvents_InitializeDataEventHandler InitializeData;
		public event IOptionPaneEvents_ValidateDataEventHandler ValidateData;
		public event IOptionPaneEvents_SubmitEventHandler Submit;

		public void Delete()
		{
			moPanes.Items.Remove(this);
		}

		internal void RaiseInitializeData()
		{
			if (InitializeData != null) InitializeData(this);
		}

		/// <summary>False if any handler refuses the data.</summary>
		internal bool RaiseValidateData()
		{
			if (ValidateData == null) return true;
			foreach (IOptionPaneEvents_ValidateDataEventHandler oHandler in ValidateData.GetInvocationList()) {
				bool bolIsValid;
				oHandler(this, out bolIsValid);
				if (!bolIsValid) return false;
			}
			return true;
		}

		internal void RaiseSubmit()
		{
			if (Submit != null) Submit(this);
		}
	}

	/// <summary>The map parts of the add-ins.</summary>
	public partial class AppMapParts : MapParts
	{
		public readonly List<AppMapPart> Items = new List<AppMapPart>();

		public IEnumerator GetEnumerator() { return Items.ToArray().GetEnumerator(); }

		public MapPart Add(string strName)
		{
			AppMapPart oMapPart = new AppMapPart(strName);
			Items.Add(oMapPart);
			return oMapPart;
		}

		/// <summary>The first map part whose IsMapPartTopic claims the topic, or null.</summary>
		public MapPart FindMapPart(Topic oTopic)
		{
			foreach (AppMapPart oMapPart in Items.ToArray()) {
				string strName, strUndoCaption;
				if (oMapPart.RaiseIsMapPartTopic(oTopic, out strName, out strUndoCaption)) return oMapPart;
			}
			return null;
		}
	}

	/// <summary>A map part: topics of a kind that the add-in recognises and refreshes.</summary>
	public partial class AppMapPart : MapPart
	{
		internal AppMapPart(string strName)
		{
			Name = strName;
		}

		public string Name { get; private set; }

		public event IMapPartEvents_IsMapPartTopicEventHandler IsMapPartTopic;
		public event IMapPartEvents_GetRefreshOptionsEventHandler GetRefreshOptions;
		public event IMapPartEvents_RefreshEventHandler Refresh;

		/// <summary>Whether the add-in claims the topic for this map part, with the name and undo caption it gives.</summary>
		public bool RaiseIsMapPartTopic(Topic oTopic, out string strName, out string strUndoCaption)
		{
			bool bolIsMapPartTopic = false;
			strName = strUndoCaption = null;
			if (IsMapPartTopic != null) IsMapPartTopic(oTopic, out bolIsMapPartTopic, out strName, out strUndoCaption);
			return bolIsMapPartTopic;
		}

		/// <summary>Whether the map part refreshes the topic; and whether silently, and with "refresh all".</summary>
		public bool RaiseGetRefreshOptions(Topic oTopic, out bool bolSilent, out bool bolRefreshAll)
		{
			bool bolProvidesRefresh = false;
			bolSilent = bolRefreshAll = false;
			if (GetRefreshOptions != null) GetRefreshOptions(oTopic, out bolProvidesRefresh, out bolSilent, out bolRefreshAll);
			return bolProvidesRefresh;
		}

		/// <summary>The add-in's Refresh of the topic; true on success.</summary>
		public bool RaiseRefresh(Topic oTopic, bool bolIsNewTopic)
		{
			bool bolSuccess = false;
			if (Refresh != null) Refresh(oTopic, bolIsNewTopic, out bolSuccess);
			return bolSuccess;
		}

		internal bool RefreshTopicAndReport(Topic oTopic, bool bolIsNewTopic)
		{
			bool bolSilent, bolRefreshAll;
			return RaiseGetRefreshOptions(oTopic, out bolSilent, out bolRefreshAll) && RaiseRefresh(oTopic, bolIsNewTopic);
		}

		public void RefreshTopic(Topic oTopic)
		{
			RefreshTopicAndReport(oTopic, false);
		}
	}

	/// <summary>The registered business types.</summary>
	public partial class AppBusinessTypeRegistry : BusinessTypeRegistry
	{
		public readonly List<AppBusinessType> Items = new List<AppBusinessType>();

		public IEnumerator GetEnumerator() { return Items.ToArray().GetEnumerator(); }

		/// <summary>The business type of that URI; registered the first time.</summary>
		public BusinessType RegisterBusinessType(string strUri, string strImagePath)
		{
			AppBusinessType oType = Items.Find(b => b.Uri == strUri);
			if (oType == null) {
				oType = new AppBusinessType(strUri, strImagePath);
				Items.Add(oType);
			}
			return oType;
		}
	}

	/// <summary>A business type: topics marked with its URI carry its data container.</summary>
	public partial class AppBusinessType : BusinessType
	{
		internal readonly AppDataContainerDefinition Definition = new AppDataContainerDefinition();

		internal AppBusinessType(string strUri, string strImagePath)
		{
			Uri = strUri;
			ImagePath = strImagePath;
		}

		public string Uri { get; private set; }
		public string ImagePath { get; private set; }
		public DataContainerDefinition DataContainerDefinition { get { return Definition; } }

		public event IBusinessTypeEvents_RefreshEventHandler Refresh;
		public event IBusinessTypeEvents_BusinessTopicAddedEventHandler BusinessTopicAdded;

		internal void OnBusinessTopicAdded(Document oDocument, Topic oTopic)
		{
			if (BusinessTopicAdded != null) BusinessTopicAdded(oDocument, oTopic);
		}
	}

	/// <summary>The data container of a business type: its type and custom property definitions.</summary>
	public partial class AppDataContainerDefinition : DataContainerDefinition
	{
		private readonly PropertiesDefinition moProperties = new PropertiesDefinition();

		internal AppDataContainerDefinition()
		{
			DataContainerType = MmDataContainerType.mmDataContainerTypeNone;
		}

		public MmDataContainerType DataContainerType { get; set; }
		public CustomPropertiesDefinition CustomPropertiesDefinition { get { return moProperties; } }

		public event IDataContainerDefinitionEvents_SubmitEditorEventHandler SubmitEditor;
		public event IDataContainerDefinitionEvents_CancelEditorEventHandler CancelEditor;
		public event IDataContainerDefinitionEvents_CloseEditorEventHandler CloseEditor;
		public event IDataContainerDefinitionEvents_StartEditorEventHandler StartEditor;
		public event IDataContainerDefinitionEvents_ValidateEditorDataEventHandler ValidateEditorData;
	}

	/// <summary>The custom property definitions of a data container: properties and groups.</summary>
	public partial class PropertiesDefinition : CustomPropertiesDefinition
	{
		private readonly PropertyDefinitionCollection moProperties = new PropertyDefinitionCollection();
		private readonly PropertyGroupDefinitionCollection moGroups = new PropertyGroupDefinitionCollection();

		public CustomPropertyDefinitionCollection CustomPropertyDefinitionCollection { get { return moProperties; } }
		public CustomPropertyGroupDefinitionCollection CustomPropertyGroupDefinitionCollection { get { return moGroups; } }
	}

	/// <summary>Custom property definitions, indexed from 1.</summary>
	public partial class PropertyDefinitionCollection : CustomPropertyDefinitionCollection
	{
		public readonly List<PropertyDefinition> Items = new List<PropertyDefinition>();

		public int Count { get { return Items.Count; } }
		public CustomPropertyDefinition this[int intIndex] { get { return Items[intIndex - 1]; } }

		public CustomPropertyDefinition AddCustomPropertyDefinition(string strUri, string strName)
		{
			PropertyDefinition oDefinition = new PropertyDefinition(strUri, strName);
			Items.Add(oDefinition);
			return oDefinition;
		}
	}

	/// <summary>A custom property definition.</summary>
	public partial class PropertyDefinition : CustomPropertyDefinition
	{
		private readonly PropertyFormatDefinition moFormat = new PropertyFormatDefinition();

		internal PropertyDefinition(string strUri, string strName)
		{
			Uri = strUri;
			Name = strName;
		}

		public string Uri { get; private set; }
		public string Name { get; private set; }
		public bool Basic { get; set; }
		public bool ReadOnly { get; set; }
		public CustomPropertyFormatDefinition Format { get { return moFormat; } }
	}

	/// <summary>The format of a custom property.</summary>
	public partial class PropertyFormatDefinition : CustomPropertyFormatDefinition
	{
		public MmCustomPropertyFormatType FormatType { get; set; }
	}

	/// <summary>Custom property groups, indexed from 1.</summary>
	public partial class PropertyGroupDefinitionCollection : CustomPropertyGroupDefinitionCollection
	{
		public readonly List<PropertyGroupDefinition> Items = new List<PropertyGroupDefinition>();

		public int Count { get { return Items.Count; } }
		public CustomPropertyGroupDefinition this[int intIndex] { get { return Items[intIndex - 1]; } }

		public CustomPropertyGroupDefinition AddCustomPropertyGroupDefinition(string strUri, string strName)
		{
			PropertyGroupDefinition oGroup = new PropertyGroupDefinition(strUri, strName);
			Items.Add(oGroup);
			return oGroup;
		}
	}

	/// <summary>A custom property group with its properties.</summary>
	public partial class PropertyGroupDefinition : CustomPropertyGroupDefinition
	{
		private readonly PropertyDefinitionCollection moProperties = new PropertyDefinitionCollection();

		internal PropertyGroupDefinition(string strUri, string strName)
		{
			Uri = strUri;
			Name = strName;
		}

		public string Uri { get; private set; }
		public string Name { get; private set; }
		public CustomPropertyDefinitionCollection CustomPropertyDefinitionCollection { get { return moProperties; } }
	}
}
