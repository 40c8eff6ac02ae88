/*
 * Wraps one MindManager business type and the definition of its data container.
 * RegisterBusinessType registers a URI and image with the application's registry, keeps the
 * container definition and hooks seven editor and topic events to virtual handlers that subclasses
 * may override. Once registration succeeds (IsValid is true), callers set the container type, add
 * groups, add attributes and set their formats, all against the stored definition. Dispose
 * releases the COM objects in the reverse order they were obtained.
 */
using System;
using System.Runtime.InteropServices;
using EVRINO.PSLinkerAddIn.Common;
using MindManager;

namespace EVRINO.PSLinkerAddIn.BusinessTypes
{
	public class BusinessTypeBase:IDisposable
	{
		private Application									mmApplication;
		private BusinessTypeRegistry						mmBusinessTypeRegistry;
		private BusinessType								mmBusinessType;
		/// <summary>
		/// Shared by every group and attribute method. It stays null until RegisterBusinessType
		/// gets past the registry call.
		/// </summary>
		private DataContainerDefinition						mmDataContainerDefinition;
		/// <summary>
		/// Holds only the attribute most recently added by AddAttribute. Each call overwrites it,
		/// and Dispose releases only this last one.
		/// </summary>
		private CustomPropertyDefinition					mmCustomPropertyDefinition;

		/// <summary>
		/// Set by RegisterBusinessType and open to change by callers through IsValid.
		/// </summary>
		private bool										isValid;
		
		/// <summary>
		/// Only stores the application. Nothing is registered until RegisterBusinessType is called.
		/// </summary>
		public BusinessTypeBase(Application pApplication)
		{
			this.mmApplication								=	pApplication;
		}

		#region "Properties"
		public bool IsValid
		{
			get { return isValid; }
			set { isValid = value; }
		}
		
		public DataContainerDefinition DataContainerDefinition
		{
			set { this.mmDataContainerDefinition = value; }
			get { return this.mmDataContainerDefinition; }
		}
		#endregion
		
		public void RegisterBusinessType(string pUri, string pImagePath)
		{
			try
			{
				// Business type in MindManager's registry, with the definition of its data container
				this.mmBusinessTypeRegistry							=	this.mmApplication.BusinessTypeRegistry;
				this.mmBusinessType									=	this.mmBusinessTypeRegistry.RegisterBusinessType(pUri, pImagePath);
				this.mmDataContainerDefinition						=	this.mmBusinessType.DataContainerDefinition;

				// Events of the business type and of its data container editor
				this.mmBusinessType.Refresh							+=	new IBusinessTypeEvents_RefreshEventHandler(this.mmBusinessType_Refresh);
				this.mmBusinessType.BusinessTopicAdded				+=	new IBusinessTypeEvents_BusinessTopicAddedEventHandler(this.mmBusinessType_BusinessTopicAdded);
				this.mmDataContainerDefinition.SubmitEditor			+=	new IDataContainerDefinitionEvents_SubmitEditorEventHandler(this.mmDataContainerDefinition_SubmitEditor);
				this.mmDataContainerDefinition.CancelEditor			+=	new IDataContainerDefinitionEvents_CancelEditorEventHandler(this.mmDataContainerDefinition_CancelEditor);
				this.mmDataContainerDefinition.CloseEditor			+=	new IDataContainerDefinitionEvents_CloseEditorEventHandler(this.mmDataContainerDefinition_CloseEditor);
				this.mmDataContainerDefinition.StartEditor			+=	new IDataContainerDefinitionEvents_StartEditorEventHandler(this.mmDataContainerDefinition_StartEditor);
				this.mmDataContainerDefinition.ValidateEditorData	+=	new IDataContainerDefinitionEvents_ValidateEditorDataEventHandler(this.mmDataContainerDefinition_ValidateEditorData);

				// Becomes true only after all seven handlers are attached. A failure at any
				// earlier step leaves it false.
				this.isValid										=	true;
			}
			catch(Exception)
			{
				// Business type not available: the caller skips its data container
				this.isValid										=	false;
			}
		}

		/// <summary>
		/// Throws if registration has not set the container definition.
		/// </summary>
		public void DataContainerType(MmDataContainerType pDataContainerType)
		{
			this.mmDataContainerDefinition.DataContainerType		=	pDataContainerType;
		}
		
		public void AddAttribute(string pUri, string pName, bool pIsBasic, string pGroupUri, bool pReadOnly)
		{
			// Abfrage, ob die übergebene Gruppe für das Attribut als Gruppe existiert UND ob das Attribut unter einer gesetzten Gruppe zugeordnet werden kann
			// Falls JA, dann muss das Attribut der Gruppe hinzugefügt werden
			// Falls NEIN, wird das Attribut ohne Gruppen, also auf "Root-Level" hinzugefügt
			CustomPropertyGroupDefinition oGroup					=	this.GetGroup(pGroupUri);
			// GetGroup returns null both when no group has the URI and when the lookup throws. In
			// either case the attribute is added at root level, so a group must be added with
			// AddGroup before the attributes that name it.
			if(oGroup == null)
			{
				// Kein Attribut in einer Gruppe befindet (sehr sonderbar, aber wegen möglichen negativen Abwegen "nice2have")
				this.mmCustomPropertyDefinition						=	this.mmDataContainerDefinition.CustomPropertiesDefinition.CustomPropertyDefinitionCollection.AddCustomPropertyDefinition(pUri, pName);
			}
			else
			{
				this.mmCustomPropertyDefinition						=	oGroup.CustomPropertyDefinitionCollection.AddCustomPropertyDefinition(pUri, pName);
			}
			
			// The flags go onto the definition just created. SetFormat may later force ReadOnly to
			// true.
			this.mmCustomPropertyDefinition.Basic					=	pIsBasic;
			this.mmCustomPropertyDefinition.ReadOnly				=	pReadOnly;
		}
		
		/// <summary>
		/// Maps a database type name to a MindManager format. The match is exact and
		/// case-sensitive. For example, "money" becomes Currency, while "varchar" or "INT" fall
		/// through to Text. If no attribute has the URI, the method returns without changes.
		/// </summary>
		public void SetFormat(string pAttributeUri, string pType, int pLimit)
		{
			CustomPropertyDefinition oAttribute						=	this.GetAttribute(pAttributeUri);
			if(oAttribute == null)
				return;
			CustomPropertyFormatDefinition oFormat					=	oAttribute.Format;
				
			if(pType == "nvarchar" || pType == "text")
			{
				oFormat.FormatType									=	MmCustomPropertyFormatType.mmCustomPropertyFormatTypeText;
			}
			else
				if(pType == "int" || pType == "smallint")
			{
				oFormat.FormatType									=	MmCustomPropertyFormatType.mmCustomPropertyFormatTypeInteger;
			}
			else
				if(pType == "real" || pType == "float" || pType == "decimal")
			{
				oFormat.FormatType									=	MmCustomPropertyFormatType.mmCustomPropertyFormatTypeReal;
			}
			else
				if(pType == "money")
			{
				oFormat.FormatType									=	MmCustomPropertyFormatType.mmCustomPropertyFormatTypeCurrency;
			}
			else
				if(pType == "datetime")
			{
				oFormat.FormatType									=	MmCustomPropertyFormatType.mmCustomPropertyFormatTypeDate;
				// Date attributes are always made read-only, whatever was passed to AddAttribute.
				oAttribute.ReadOnly									=	true;
			}
			else
				if(pType == "bit")
			{
				oFormat.FormatType									=	MmCustomPropertyFormatType.mmCustomPropertyFormatTypeBoolean;
			}
			else
			{
				oFormat.FormatType									=	MmCustomPropertyFormatType.mmCustomPropertyFormatTypeText;
			}
		}
		
		public void AddGroup(string pUri, string pName)
		{
			this.mmDataContainerDefinition.CustomPropertiesDefinition.CustomPropertyGroupDefinitionCollection.AddCustomPropertyGroupDefinition(pUri, pName);
		}
		
		#region "Conditionals"
		/// <summary>
		/// Scans the group collection with 1-based indexes and returns the first group whose Uri
		/// matches. Any exception is swallowed and gives null.
		/// </summary>
		private CustomPropertyGroupDefinition GetGroup(string pGroupUri)
		{
			try
			{
				for(int i = 1; i <= this.mmDataContainerDefinition.CustomPropertiesDefinition.CustomPropertyGroupDefinitionCollection.Count; i++)
				{
					if(((CustomPropertyGroupDefinition) this.mmDataContainerDefinition.CustomPropertiesDefinition.CustomPropertyGroupDefinitionCollection[i]).Uri == pGroupUri)
						return	(CustomPropertyGroupDefinition)mmDataContainerDefinition.CustomPropertiesDefinition.CustomPropertyGroupDefinitionCollection[i];
				}
			}
			catch(Exception ex)
			{
				return null;
			}
		
			// WENN Gruppe nicht ermittelt werden konnte
			return null;
		}
		
		/// <summary>
		/// Searches only the container's root-level property collection, not the collections of its
		/// groups. It returns the first match, and null when there is no match or an error.
		/// </summary>
		private CustomPropertyDefinition GetAttribute(string pAttributeUri)
		{
			try
			{
				for(int i = 1; i <= this.mmDataContainerDefinition.CustomPropertiesDefinition.CustomPropertyDefinitionCollection.Count; i++)
				{
					if(((CustomPropertyDefinition) this.mmDataContainerDefinition.CustomPropertiesDefinition.CustomPropertyDefinitionCollection[i]).Uri == pAttributeUri)
						return (CustomPropertyDefinition)mmDataContainerDefinition.CustomPropertiesDefinition.CustomPropertyDefinitionCollection[i];
				}
			}
			catch(Exception ex)
			{
				return null;
			}
		
			return null;
		}
		#endregion

		#region "Events & ziehende Funktionen + Methoden"
		/// <summary>
		/// Empty default handlers wired up in RegisterBusinessType. Subclasses override the ones
		/// they need.
		/// </summary>
		protected virtual void mmBusinessType_Refresh(MindManager.Document pDocument, MindManager.Topic pTopic)
		{
		}
		
		protected virtual void mmBusinessType_BusinessTopicAdded(MindManager.Document pDocument, MindManager.Topic pTopic)
		{
		}
		
		protected virtual void mmDataContainerDefinition_SubmitEditor(MindManager.Topic pTopic)
		{
		}
		
		protected virtual void mmDataContainerDefinition_CancelEditor(MindManager.Topic pTopic)
		{
		}
		
		protected virtual void mmDataContainerDefinition_CloseEditor(MindManager.Topic pTopic)
		{
		}
		
		/// <summary>
		/// By default the editor is never cancelled.
		/// </summary>
		protected virtual void mmDataContainerDefinition_StartEditor(MindManager.Topic pTopic, out bool pCancel)
		{
			pCancel			=		false;
		}
		
		/// <summary>
		/// By default all editor data is accepted.
		/// </summary>
		protected virtual void mmDataContainerDefinition_ValidateEditorData(MindManager.Topic pTopic, out bool pIsValid)
		{
			pIsValid		=		true;
		}
		#endregion
		
		#region "IDisposable Member"
		/// <summary>
		/// Each field is released only if it is a COM object and is then set to null, so a second
		/// call does nothing. Exceptions are caught and dropped.
		/// </summary>
		public void Dispose()
		{
			try
			{
				if(mmCustomPropertyDefinition != null) { if(Marshal.IsComObject(mmCustomPropertyDefinition)) Marshal.ReleaseComObject(mmCustomPropertyDefinition); mmCustomPropertyDefinition = null; }
				if(mmDataContainerDefinition != null) { if(Marshal.IsComObject(mmDataContainerDefinition)) Marshal.ReleaseComObject(mmDataContainerDefinition); mmDataContainerDefinition = null; }
				if(mmBusinessType != null) { if(Marshal.IsComObject(mmBusinessType)) Marshal.ReleaseComObject(mmBusinessType); mmBusinessType = null; }
				if(mmBusinessTypeRegistry != null) { if(Marshal.IsComObject(mmBusinessTypeRegistry)) Marshal.ReleaseComObject(mmBusinessTypeRegistry); mmBusinessTypeRegistry = null; }

				mmApplication									= null;
			}
			catch(Exception ex)
			{
				string test										=	ex.Message;
			}
		}
		#endregion
	}
}
