/*
 * Holds only constants for business topic attributes. They include the URIs of the project and
 * task attributes, group and item URIs for resources and links with a limit of five each, and
 * three URIs for each stop light, for cost, work and duration. The limits are tied to a drop-down
 * list in another file, as the notes beside them say.
 */
using System;

namespace EVRINO.PSLinkerAddIn.Components
{
	/// <summary>
	/// Zusammenfassung für MMBusinessTopicManagerConstants.
	/// </summary>
	public class MMBusinessTopicManagerConstants
	{
		/// <summary>
		/// Project attributes come first. Task attributes follow under the task heading.
		/// </summary>
		public const string ATTRIBUTE_URI_PROJECTNAME								=		"projectname";
		public const string ATTRIBUTE_URI_PROJECTSTARTDATE							=		"projectstartdate";

		// Task-Attribute-Uris
		public const string ATTRIBUTE_URI_TASKNAME									=		"taskname";
		public const string ATTRIBUTE_URI_TASKSTARTDATE								=		"taskstartdate";
		public const string ATTRIBUTE_URI_DURATION									=		"duration";
		public const string ATTRIBUTE_URI_DURATIONFORMAT							=		"durationformat";
		public const int ATTRIBUTE_URI_RESOURCES_MAX								=		5;			// WENN WERT GEÄNDERT WIRD -> "MMBackendConstants.vb" wegen DropDownListe im Frontend (ProjectFrame) ÄNDERN
		/// <summary>
		/// A group URI paired with an item URI. The item URI is used for the entries of that group,
		/// which are limited by the MAX constant above.
		/// </summary>
		public const string ATTRIBUTE_URI_RESOURCES_GROUP							=		"resgroup";
		public const string ATTRIBUTE_URI_RESOURCE									=		"resource";
		public const int ATTRIBUTE_URI_LINKS_MAX									=		5;			// WENN WERT GEÄNDERT WIRD -> "MMBackendConstants.vb" wegen DropDownListe im Frontend (ProjectFrame) ÄNDERN
		public const string ATTRIBUTE_URI_LINKS_GROUP								=		"links";
		public const string ATTRIBUTE_URI_LINKS										=		"link";
		
		/// <summary>
		/// Each stop light has three URIs: a baseline value, a current value and the variance
		/// between them. Cost, work and duration use the prefixes slcost_, slwork_ and slduration_.
		/// </summary>
		public const string ATTRIBUTE_URI_COSTSTOPLIGHT_BASECOST					=		"slcost_basecost";
		public const string ATTRIBUTE_URI_COSTSTOPLIGHT_COST						=		"slcost_cost";
		public const string ATTRIBUTE_URI_COSTSTOPLIGHT_COSTVAR						=		"slcost_costvar";
		public const string ATTRIBUTE_URI_WORKSTOPLIGHT_BASEWORK					=		"slwork_basework";
		public const string ATTRIBUTE_URI_WORKSTOPLIGHT_WORK						=		"slwork_work";
		public const string ATTRIBUTE_URI_WORKSTOPLIGHT_WORKVAR						=		"slwork_workvar";
		public const string ATTRIBUTE_URI_DURATIONSTOPLIGHT_DUR						=		"slduration_dur";
		public const string ATTRIBUTE_URI_DURATIONSTOPLIGHT_BASEDUR					=		"slduration_basedur";
		public const string ATTRIBUTE_URI_DURATIONSTOPLIGHT_DURVAR					=		"slduration_durvar";
		
		public MMBusinessTopicManagerConstants()
		{
		}
	}
}
