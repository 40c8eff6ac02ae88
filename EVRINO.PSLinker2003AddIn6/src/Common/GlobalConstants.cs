/*
 * Holds only shared constants: the custom data namespace and attribute keys, the values for view
 * type and project type, SMP identifiers, the URIs of the task and project business types, a
 * default local file name, the colour parts of project branch lines, and flags for how topics are
 * created.
 */
namespace EVRINO.PSLinkerAddIn.Common
{
	/// <summary>
	/// Summary description for GlobalConstants.
	/// </summary>
	public class GlobalConstants
	{
		/// <summary>
		/// Root namespace. Both business type URIs below are this value followed by a path segment.
		/// </summary>
		public const string CUSTOM_DATA_NAMESPACE					=	"http://schemas.example/MindManager/PSLinker/2003";
		public const string ATTRIBUTE_STORAGE						=	"STORAGE";
		public const string ATTRIBUTE_SMPID							=	"SMPID";
		
		/// <summary>
		/// Attribute keys. They are separate from the values stored under them, such as VIEWTYPE
		/// holding DEFAULTVIEW or VIEWONLY and PROJECTTYPE holding LOCAL or SERVER.
		/// </summary>
		public const string ATTRIBUTE_PSLINKERGUID					=	"PSLINKERGUID";
		public const string ATTRIBUTE_PROJECTID						=	"PROJECTID";
		public const string ATTRIBUTE_TASKID						=	"TASKID";
		public const string ATTRIBUTE_TASKUID						=	"TASKUID";

		public const string ATTRIBUTE_PROJECTTYPE					=	"PROJECTTYPE";
		public const string ATTRIBUTE_VIEWTYPE						=	"VIEWTYPE";
		public const string VIEWTYPE_DEFAULTVIEW					=	"DEFAULTVIEW";
		public const string VIEWTYPE_VIEWONLY						=	"VIEWONLY";

		public const string PROJECTTYPE_LOCAL						=	"LOCAL";
		public const string PROJECTTYPE_SERVER						=	"SERVER";
		public const string PROJECTSMP_SMPID						=	"ProjectSMP";
		public const string PROJECTLIST_SMPID						=	"ProjectListSMP";
		public const string TASK_SMPID								=	"TaskSMP";

		public const string BUSINESSTYPE_TASK_URI					=	"http://schemas.example/MindManager/PSLinker/2003/Task";
		public const string BUSINESSTYPE_PROJECT_URI				=	"http://schemas.example/MindManager/PSLinker/2003/Project";

		// Default ProjectFilename, if no local MPP-File selected
		public const string DEFAULT_PROJECT_FILENAME				=	"LocalFile.mpp";
		
		// Farbgebung von Projektzweiglinien bei der ActiveX-DocumentView (BGR)
		public const int COLOR_PROJECT_NOT_SYNCHRONIZED_RED			=					255;
		public const int COLOR_PROJECT_NOT_SYNCHRONIZED_GREEN		=					51;
		public const int COLOR_PROJECT_NOT_SYNCHRONIZED_BLUE		=					0;
		
		public const int COLOR_PROJECT_SYNCHRONIZED_RED				=					91;
		public const int COLOR_PROJECT_SYNCHRONIZED_GREEN			=					165;
		public const int COLOR_PROJECT_SYNCHRONIZED_BLUE			=					249;

		public const int MULTIPROJECTVIEW_MAX_TASKLEVEL_DEPTH		=					2;	// WENN Wert ÄNDERN, WEGEN TASKCREATION-FEHLER -> "MMBusinessTopicManager::CreateTaskSMP_Grid()" ÄNDERN
		/// <summary>
		/// Two mutually exclusive creation modes: 0 includes the project topic, 1 creates only task
		/// topics.
		/// </summary>
		public const int CREATE_WITH_PROJECTTOPIC					=					0;
		public const int CREATE_ONLY_TASKTOPICS						=					1;
	}
}
