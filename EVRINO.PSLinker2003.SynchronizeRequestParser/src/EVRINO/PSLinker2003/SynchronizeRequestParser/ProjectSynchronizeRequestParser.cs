/*
 * Turns an XML synchronize request into a Project object graph in one forward pass over an
 * XmlReader. Parse sends each start tag through five switches in turn: project, task, predecessor
 * link, assignment and resource. A tag name shared by several sections therefore reaches every
 * switch that lists it, and boolean section flags decide which switch consumes its value. Start
 * tags of Project, Task, PredecessorLink, Assignment and Resource create the current object for
 * that level, and child tags fill it. For all of these except Project, the matching end tag hands
 * the object to its owner through an Add method. The result is read through the Project property
 * after Parse returns. Failures other than ApplicationException leave Parse as an
 * ApplicationException that carries the original as its inner exception.
 */
using System;
using System.Xml;
using System.Globalization;
using EVRINO.PSLinker2003.ProjectDataModel;
using EVRINO.PSLinker2003.PDSConversionHelper;

namespace EVRINO.PSLinker2003.SynchronizeRequestParser
{
	/// <summary>
	/// Parses a synchronize request into a Project data structure.
	/// </summary>
	public class ProjectSynchronizeRequestParser
	{
		#region Constants
				
		/// <summary>
		/// Placed at the start of the message of the ApplicationException that Parse builds when it
		/// wraps any other exception.
		/// </summary>
		private const string CLASSNAME = "[ProjectSynchronizeRequestParser] ";
		
		#region "Projects"

		private const string PROJECTS_NODENAME = "Projects";

		#region "Project"

		private const string PROJECT_NODENAME = "Project";

		private const string PROJECT_PROJECTID_NODENAME	= "ProjectID";
		/// <summary>
		/// Several tag names recur across sections. "Name" is used here and for tasks and
		/// resources, and "StartDate" for the project, tasks and assignments. Each section has its
		/// own switch in Parse, so every switch sees such a tag, and the section flags pick which
		/// object receives it.
		/// </summary>
		private const string PROJECT_NAME_NODENAME		= "Name";
		private const string PROJECT_FILENAME_NODENAME	= "ProjectFileName";
		private const string PROJECT_STARTDATE_NODENAME = "StartDate";

		#region "ProjectTasks"

		private const string TASK_TASKS_NODENAME			= "Tasks";

		#region "ProjectTask"

		private const string TASK_TASK_NODENAME				= "Task";

		private const string TASK_TASKID_NODENAME			= "TaskID";
		private const string TASK_TASKIDOLD_NODENAME		= "TaskIDOld";
		private const string TASK_TASKIDNEW_NODENAME		= "TaskIDNew";
		private const string TASK_TASKUID_NODENAME			= "TaskUID";
		private const string TASK_NAME_NODENAME				= "Name";
		private const string TASK_STARTDATE_NODENAME		= "StartDate";
		private const string TASK_FINISHDATE_NODENAME		= "FinishDate";
		private const string TASK_DURATION_NODENAME			= "Duration";
		private const string TASK_DURATIONFORMAT_NODENAME	= "DurationFormat";
		private const string TASK_WBS_NODENAME				= "WBS";
		private const string TASK_OUTLINELEVEL_NODENAME		= "OutlineLevel";
		private const string TASK_PRIORITY_NODENAME			= "Priority";
		private const string TASK_WORK_NODENAME				= "Work";
		private const string TASK_PERCENTCOMPLETE_NODENAME	= "PercentComplete";
		private const string TASK_ISMILESTONE_NODENAME		= "IsMilestone";
		private const string TASK_ISSUMARY_NODENAME			= "IsSummary";
		private const string TASK_ISPUBLISHED_NODENAME		= "IsPublished";
		private const string TASK_LASTUPDATE_NODENAME		= "LastUpdate";
		#endregion

		#region PredecessorLinks

		private const string PREDECESSORLINK_LINKS_NODENAME = "PredecessorLinks";

		#region PredecessorLink

		private const string PREDECESSORLINK_LINK_NODENAME					= "PredecessorLink";

		private const string PREDECESSORLINK_LINKUID_NODENAME				= "LinkUID";
		private const string PREDECESSORLINK_PREDECESSORID_NODENAME			= "PredecessorID";
		/// <summary>
		/// Same text as RESOURCE_TYPE_NODENAME. Parse tells the two apart with
		/// mbolInPredecessorLinks and mbolInResources, using mirror-image guards.
		/// </summary>
		private const string PREDECESSORLINK_TYPE_NODENAME					= "Type";
		private const string PREDECESSORLINK_ISCROSSPROJECT_NODENAME		= "IsCrossProject";
		private const string PREDECESSORLINK_LINKLAG_NODENAME				= "LinkLag";
		private const string PREDECESSORLINK_LINKLAGFORMAT_NODENAME			= "LinkLagFormat";
		private const string PREDECESSORLINK_PREDECESSORUID_NODENAME		= "PredecessorUID";
		private const string PREDECESSORLINK_SUCCESSORUID_NODENAME			= "SuccessorUID";
		private const string PREDECESSORLINK_SUCCESSORID_NODENAME			= "SuccessorID";

		#endregion PredecessorLink

		#endregion PredecessorLinks

		#region Assignments

		private const string ASSIGNMENTS_ASSIGNMENTS_NODENAME = "Assignments";

		#region Assignment

		private const string ASSIGNMENTS_ASSIGNMENT_NODENAME	= "Assignment";

		private const string ASSIGNMENTS_ASSNUID_NODENAME = "AssnUID";
		/// <summary>
		/// ResourceID, ResourceUID and ResourceEUID share their text with the resource section
		/// constants. The assignment cases need mbolInAssignments and the resource cases need
		/// mbolInResources.
		/// </summary>
		private const string ASSIGNMENTS_RESOURCEID_NODENAME = "ResourceID";
		private const string ASSIGNMENTS_RESOURCEUID_NODENAME = "ResourceUID";
		private const string ASSIGNMENTS_RESOURCEEUID_NODENAME = "ResourceEUID";
		private const string ASSIGNMENTS_UNITS_NODENAME = "Units";
		/// <summary>
		/// Same text as TASK_WORK_NODENAME. The task case steps aside while mbolInAssignments is
		/// set, so inside an assignment the value goes to the assignment.
		/// </summary>
		private const string ASSIGNMENTS_WORK_NODENAME = "Work";
		private const string ASSIGNMENTS_ACTUALOVERTIMEWORK_NODENAME = "ActualOvertimeWork";
		private const string ASSIGNMENTS_STARTDATE_NODENAME = "StartDate";
		private const string ASSIGNMENTS_FINISHDATE_NODENAME = "FinishDate";

		#endregion Assignment

		#endregion Assignments

		#region Resources

		private const string RESOURCE_RESOURCES_NODENAME = "Resources";

		#region Resource

		private const string RESOURCE_RESOURCE_NODENAME						= "Resource";
		private const string RESOURCE_RESOURCEID_NODENAME			= "ResourceID";
		private const string RESOURCE_RESOURCEUID_NODENAME			= "ResourceUID";
		private const string RESOURCE_RESOURCEEUID_NODENAME			= "ResourceEUID";
		private const string RESOURCE_TYPE_NODENAME				= "Type";
		private const string RESOURCE_RESNAME_NODENAME				= "Name";

		#endregion Resource

		#endregion Resources

		#endregion
		#endregion
		#endregion
		#endregion

		#region Properties

		/// <summary>
		/// Returns the object created by the last &lt;Project&gt; start tag Parse met, or null if
		/// none has been read. Each &lt;Project&gt; start replaces it, so with two Project elements
		/// only the second one is reachable here.
		/// </summary>
		public Project Project
		{
			get { return moCurrentProject; }
		}
	
		#endregion

		#region Private fields

		/// <summary>
		/// Section flags. Each is set by the start tag of its container. mbolInProject is set by
		/// &lt;Projects&gt; and cleared by &lt;/Project&gt;, and the others are cleared by their
		/// own container's end tag. Parse never resets them, so a second Parse on the same instance
		/// starts with the values the first left behind.
		/// </summary>
		private bool mbolInProject			= false;
		private bool mbolInTasks			= false;
		private bool mbolInResources		= false;
		private bool mbolInAssignments		= false;
		private bool mbolInPredecessorLinks	= false;

		/// <summary>
		/// The object each level is currently filling. Child-tag cases write into these directly. A
		/// child tag that arrives before its owner's start tag finds null, and the
		/// NullReferenceException leaves Parse wrapped in an ApplicationException.
		/// </summary>
		private Project moCurrentProject						= null;
		private Task moCurrentTask								= null;
		private Resource moCurrentResource						= null;
		private Assignment moCurrentAssignment					= null;
		private PredecessorLink moCurrentPredecessorLink		= null;
		
		#endregion
		
		#region Constructor 
		public ProjectSynchronizeRequestParser()
		{}
		#endregion

		#region Methods

		/// <summary>
		/// Parse the XML-Document and generate a 
		/// internal Project data structure (see Project class).
		/// </summary>
		/// <param name="strXML">Context of the parsed document</param>
		public void Parse(string strXML)
		{
			// predefine the parsing context and insert to XmlValidatingReader
			XmlReader reader				= null;
			XmlParserContext parsercontext	= null;

			// create PDSConversion class for conversion of dates and durations
			PDSConversion oConv	= new PDSConversion();

			// The two handlers at the end cover everything in this block. An ApplicationException
			// passes through unchanged. Any other exception is wrapped once, including
			// FormatException from the empty checks or number parsing, XmlException from malformed
			// input and null references.
			try
			{
				// define the parsercontext and pass it to xml validation
				parsercontext		= new XmlParserContext(null, null, "",XmlSpace.None);
				// With XmlNodeType.Element the string is parsed as element content, a fragment, so
				// it need not be a complete document with a single root.
				XmlValidatingReader validatingReader = new XmlValidatingReader(strXML,XmlNodeType.Element,parsercontext);
				// A null XmlResolver means external references such as a DTD are not fetched.
				validatingReader.XmlResolver = null;
				reader	= validatingReader;
				// Decimal and Double values below are parsed with this culture, so "." is always
				// the decimal separator. "12.5" becomes 12.5 even on a machine set to a comma
				// culture. The Int32.Parse calls use the current culture instead.
				CultureInfo oCultureInfo_EnUs = new CultureInfo("en-US");

				// Parse the file.
				reader.MoveToContent();		// skip attributes and definition nodes
				// MoveToContent leaves the reader on the first element, and this loop's first Read
				// steps past it. The outermost element's own start tag therefore never reaches the
				// switches, although its descendants and its end tag do.
				while(reader.Read())
				{
					// Only Element and EndElement nodes are handled. Element text is pulled by
					// ReadString inside the element cases, and every other node type matches no
					// case.
					switch(reader.NodeType)
					{
							// we need only the start nodes, so all other will be ignored
						case XmlNodeType.Element:	
						{
							#region "Project"
							// All five switches test reader.Name for the same node one after
							// another, with no exit between them. For a shared name such as
							// "Name", the flag guards make sure only the switch for the active
							// section reads the text.
							switch (reader.Name)
							{
								// This is the only place mbolInProject is set. It is cleared by
								// </Project>, not by </Projects>.
								case PROJECTS_NODENAME:	mbolInProject = true;
									break;
								case PROJECT_NODENAME: moCurrentProject = new Project();
									break;
								case PROJECT_PROJECTID_NODENAME:	
								{
									string strValue = reader.ReadString();
									// The empty check looks at the raw text. A whitespace-only
									// value passes it, trims to "" and then fails in Int32.Parse
									// with a FormatException, so both paths end in the outer
									// wrapper. The other integer fields below behave the same way.
									if (strValue.Equals("")) 
									{
										throw new FormatException("<" + PROJECT_PROJECTID_NODENAME + ">" 
											+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
									}
									// Non-numeric text such as "abc" gives a FormatException, and
									// a value beyond Int32 such as "3000000000" gives an
									// OverflowException. Both are wrapped by the outer handler.
									moCurrentProject.ProjectID = Int32.Parse(strValue.Trim());
								}
									break;
								// The project takes Name only inside Projects and outside both
								// Tasks and Resources. Inside a task or resource the tag is left
								// untouched here so that those switches can read it.
								case PROJECT_NAME_NODENAME:	
										// due to production progress!!!
									if (mbolInProject && !mbolInTasks && !mbolInResources) 
									{
										string strValue = reader.ReadString();
										if (strValue.Equals("")) 
										{
											throw new FormatException("<" + PROJECT_NAME_NODENAME + ">" 
												+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
										}
										moCurrentProject.ProjectName = strValue.Trim();
									}
									break;
								// There is no empty check here, so an empty element gives an empty
								// file name rather than an error.
								case PROJECT_FILENAME_NODENAME:	
								{
									string strValue = reader.ReadString();
									moCurrentProject.ProjectFileName	= strValue.Trim();
								}
									break;
								// The project's StartDate is read only while outside Tasks. Inside
								// a task, the task switch or the assignment switch takes the same
								// tag.
								case PROJECT_STARTDATE_NODENAME:	
								{
									if (mbolInProject && !mbolInTasks) 
									{
										string strValue = reader.ReadString();
										strValue = strValue.Trim();
										if (strValue.Equals("")) 
										{
											throw new FormatException("<" + PROJECT_STARTDATE_NODENAME + ">" 
												+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
										}
										if (strValue.Length > 0)
										{
											// PDSDate2NetDateTime turns the text into a DateTime.
											// Any exception it raises that is not an
											// ApplicationException is wrapped by the outer
											// handler.
											moCurrentProject.StartDate = oConv.PDSDate2NetDateTime(strValue.Trim());
										}
									}
									break;
								}
							}
			
							#endregion

							#region "Tasks"

							switch (reader.Name)
							{
								// mbolInTasks stays set until </Tasks>, and several task cases
								// below read their value only while it is set.
								case TASK_TASKS_NODENAME:	mbolInTasks = true;
									break;
								case TASK_TASK_NODENAME:	
									// A self-closing <Task/> produces no EndElement node, so it
									// would be created here but never passed to AddTask.
									moCurrentTask		= moCurrentProject.CreateTask();
									break;
								case TASK_TASKID_NODENAME:	
								{
									string strValue = reader.ReadString();
									if (strValue.Equals("")) 
									{
										throw new FormatException("<" + TASK_TASKID_NODENAME + ">" 
											+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
									}
									moCurrentTask.TaskID		= Int32.Parse(strValue.Trim());
								}
									break;
								case TASK_TASKIDOLD_NODENAME:	
								{
									string strValue = reader.ReadString();
									if (strValue.Equals("")) 
									{
										throw new FormatException("<" + TASK_TASKIDOLD_NODENAME + ">" 
											+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
									}
									moCurrentTask.TaskIDOld		= Int32.Parse(strValue.Trim());
								}
									break;
								case TASK_TASKIDNEW_NODENAME:	
								{
									string strValue = reader.ReadString();
									if (strValue.Equals("")) 
									{
										throw new FormatException("<" + TASK_TASKIDNEW_NODENAME + ">" 
											+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
									}
									// TaskIDNew also overwrites TaskID, so whichever of the two
									// tags comes later wins. <TaskID>5</TaskID> followed by
									// <TaskIDNew>7</TaskIDNew> leaves TaskID at 7, while the
									// reverse order leaves it at 5.
									moCurrentTask.TaskIDNew		= Int32.Parse(strValue.Trim());
									moCurrentTask.TaskID		= Int32.Parse(strValue.Trim());
								}
									break;
								case TASK_TASKUID_NODENAME:	
								{
									string strValue = reader.ReadString();
									if (strValue.Equals("")) 
									{
										throw new FormatException("<" + TASK_TASKUID_NODENAME + ">" 
											+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
									}
									moCurrentTask.TaskUID		= Int32.Parse(strValue.Trim());
								}
									break;
								// A task name needs both mbolInTasks and mbolInProject and is
								// skipped inside Resources, which leaves the same tag to the
								// resource switch.
								case TASK_NAME_NODENAME:	
										// due to progress!!!
									if (mbolInTasks && mbolInProject && !mbolInResources)
									{
										string strValue = reader.ReadString();
										if (strValue.Equals("")) 
										{
											throw new FormatException("<" + TASK_NAME_NODENAME + ">" 
												+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
										}
										moCurrentTask.Name			= strValue.Trim();
									}
									break;
								// Assignment start dates use the same tag name. Inside Assignments
								// this case reads nothing, and the assignment switch further down
								// takes the value.
								case TASK_STARTDATE_NODENAME:
										// due to progress
									if (mbolInTasks && mbolInProject && !mbolInResources && !mbolInAssignments)
									{
										string strValue = reader.ReadString();
										strValue = strValue.Trim();
										if (strValue.Equals("")) 
										{
											throw new FormatException("<" + TASK_STARTDATE_NODENAME + ">" 
												+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
										}
										if (strValue.Length > 0)
										{
											moCurrentTask.StartDate	=	oConv.PDSDate2NetDateTime(strValue.Trim());
										}
									}
									break;
								// Unlike StartDate, an empty or whitespace-only FinishDate raises
								// no error and leaves the task's FinishDate as it was.
								case TASK_FINISHDATE_NODENAME:
								{
									if (mbolInTasks && !mbolInAssignments)
									{
										string strValue = reader.ReadString();
										strValue = strValue.Trim();
										if (strValue.Length > 0)
										{
											moCurrentTask.FinishDate	=	oConv.PDSDate2NetDateTime(strValue.Trim());
										}
									}
									break;
								}
								// This case is guarded only by mbolInTasks. Outside a Tasks
								// section the tag is ignored and its text is not read.
								case TASK_DURATION_NODENAME:
								{
									if (mbolInTasks)
									{
										string strValue = reader.ReadString();
										if (strValue.Equals("")) 
										{
											throw new FormatException("<" + TASK_DURATION_NODENAME + ">" 
												+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
										}
										moCurrentTask.Duration		= Int32.Parse(strValue.Trim());
									}
								}
									break;
								case TASK_DURATIONFORMAT_NODENAME:	
								{
									if (mbolInTasks)
									{
										string strValue = reader.ReadString();
										if (strValue.Equals("")) 
										{
											throw new FormatException("<" + TASK_DURATIONFORMAT_NODENAME + ">" 
												+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
										}
										moCurrentTask.DurationFormat	= Int32.Parse(strValue.Trim());
									}
								}
									break;
								case TASK_WBS_NODENAME:	
								{
									string strValue = reader.ReadString();
									if (strValue.Equals("")) 
									{
										throw new FormatException("<" + TASK_WBS_NODENAME + ">" 
											+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
									}
									moCurrentTask.WBS			= strValue.Trim();
								}
									break;
								case TASK_OUTLINELEVEL_NODENAME:	
								{
									string strValue = reader.ReadString();
									if (strValue.Equals("")) 
									{
										throw new FormatException("<" + TASK_OUTLINELEVEL_NODENAME + ">" 
											+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
									}
									moCurrentTask.OutlineLevel	= Int32.Parse(strValue.Trim());
								}
									break;
								case TASK_PRIORITY_NODENAME:	
								{
									string strValue = reader.ReadString();
									if (strValue.Equals("")) 
									{
										throw new FormatException("<" + TASK_PRIORITY_NODENAME + ">" 
											+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
									}
									moCurrentTask.Priority		= Int32.Parse(strValue.Trim());
								}
									break;
								// Inside Assignments the same "Work" tag belongs to the
								// assignment, so the task takes it only while mbolInAssignments is
								// false. The value is parsed as a decimal with en-US rules, so
								// "480.5" gives 480.5.
								case TASK_WORK_NODENAME:
								{
									// Check if the work is already set - contained in file if task is overallocated
									if (mbolInTasks && !mbolInAssignments)
									{
										string strValue = reader.ReadString();
										if (strValue.Equals("")) 
										{
											throw new FormatException("<" + TASK_WORK_NODENAME + ">" 
												+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
										}
										moCurrentTask.Work	= Decimal.Parse(strValue.Trim(), oCultureInfo_EnUs);
									}
									break;
								}
								case TASK_PERCENTCOMPLETE_NODENAME:	
								{
									if (mbolInTasks)
									{
										string strValue = reader.ReadString();
										if (strValue.Equals("")) 
										{
											throw new FormatException("<" + TASK_PERCENTCOMPLETE_NODENAME + ">" 
												+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
										}
										// Parsed with en-US rules, so "37.5" gives 37.5. No range
										// check is applied, and "150" is stored as it is.
										moCurrentTask.PercentComplete = (double) Double.Parse(strValue.Trim(), oCultureInfo_EnUs);
									}
								}
									break;
								case TASK_ISMILESTONE_NODENAME:
								{
									if (mbolInTasks)
									{
										string strValue = reader.ReadString();
										strValue = strValue.Trim();
										if (strValue.Equals("")) 
										{
											throw new FormatException("<" + TASK_ISMILESTONE_NODENAME + ">" 
												+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
										}
										// Only the exact text "1" after trimming means true. "0",
										// "true" and "yes" all give false. IsSummary, IsPublished
										// and IsCrossProject follow the same rule.
										moCurrentTask.IsMilestone = strValue.Equals("1");
									}
								}
									break;
								case TASK_ISSUMARY_NODENAME:
								{
									if (mbolInTasks)
									{
										string strValue = reader.ReadString();
										strValue = strValue.Trim();
										if (strValue.Equals("")) 
										{
											throw new FormatException("<" + TASK_ISSUMARY_NODENAME + ">" 
												+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
										}
										moCurrentTask.IsSummary = strValue.Equals("1");
									}
								}
									break;
								// Unlike IsMilestone and IsSummary, IsPublished is read without
								// checking mbolInTasks. It writes to moCurrentTask wherever the
								// tag appears.
								case TASK_ISPUBLISHED_NODENAME:
								{
									string strValue = reader.ReadString();
									strValue = strValue.Trim();
									if (strValue.Equals("")) 
									{
										throw new FormatException("<" + TASK_ISPUBLISHED_NODENAME + ">" 
											+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
									}
									moCurrentTask.IsPublished = strValue.Equals("1");
								}
									break;
								// An empty LastUpdate is allowed and leaves the task's value
								// unchanged.
								case TASK_LASTUPDATE_NODENAME:
								{
									if (mbolInTasks)
									{
										string strValue = reader.ReadString();
										strValue = strValue.Trim();
										if (strValue.Length > 0)
										{
											moCurrentTask.LastUpdate	=	oConv.PDSDate2NetDateTime(strValue.Trim());
										}
									}
									break;
								}
							}
							
							#endregion
						
							#region "PredecessorLinks"
					
							switch (reader.Name)
							{
								// mbolInPredecessorLinks lets the Type case below tell link types
								// from resource types.
								case PREDECESSORLINK_LINKS_NODENAME:	mbolInPredecessorLinks = true;
									break;
								case PREDECESSORLINK_LINK_NODENAME:	
									// The link is created from moCurrentTask, the task whose start
									// tag came last. It is attached to that task only at
									// </PredecessorLink>.
									moCurrentPredecessorLink	= moCurrentTask.CreatePredecessorLink();
									break;
								// Apart from Type, the link cases are not guarded by
								// mbolInPredecessorLinks. Their tag names occur in no other
								// section, so the name alone selects them.
								case PREDECESSORLINK_LINKUID_NODENAME:
								{
									string strValue = reader.ReadString();
									if (strValue.Equals("")) 
									{
										throw new FormatException("<" + PREDECESSORLINK_LINKUID_NODENAME + ">" 
											+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
									}
									moCurrentPredecessorLink.LinkUID			= Int32.Parse(strValue.Trim());
								}
									break;
								case PREDECESSORLINK_PREDECESSORID_NODENAME:
								{
									string strValue = reader.ReadString();
									if (strValue.Equals("")) 
									{
										throw new FormatException("<" + PREDECESSORLINK_PREDECESSORID_NODENAME + ">" 
											+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
									}
									moCurrentPredecessorLink.PredecessorID		= Int32.Parse(strValue.Trim());
								}
									break;
								// A "Type" tag inside Resources is a resource type. This case
								// reads it only within PredecessorLinks and outside Resources, and
								// the resource switch uses the mirror condition.
								case PREDECESSORLINK_TYPE_NODENAME:	
									// due to production progress!!!
									if (mbolInPredecessorLinks && !mbolInResources)
									{
										string strValue = reader.ReadString();
										if (strValue.Equals("")) 
										{
											throw new FormatException("<" + PREDECESSORLINK_TYPE_NODENAME + ">" 
												+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
										}
										moCurrentPredecessorLink.Type				= Int32.Parse(strValue.Trim());
									}
									break;
								case PREDECESSORLINK_ISCROSSPROJECT_NODENAME:	
								{
									string strValue = reader.ReadString();
									strValue = strValue.Trim();
									if (strValue.Equals("")) 
									{
										throw new FormatException("<" + PREDECESSORLINK_ISCROSSPROJECT_NODENAME + ">" 
											+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
									}
									moCurrentPredecessorLink.IsCrossProject		= strValue.Equals("1");
								}
									break;
								case PREDECESSORLINK_LINKLAG_NODENAME:	
								{
									string strValue = reader.ReadString();
									if (strValue.Equals("")) 
									{
										throw new FormatException("<" + PREDECESSORLINK_LINKLAG_NODENAME + ">" 
											+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
									}
									moCurrentPredecessorLink.LinkLag			= Int32.Parse(strValue.Trim());
								}
									break;
								case PREDECESSORLINK_LINKLAGFORMAT_NODENAME:	
								{
									string strValue = reader.ReadString();
									if (strValue.Equals("")) 
									{
										throw new FormatException("<" + PREDECESSORLINK_LINKLAGFORMAT_NODENAME + ">" 
											+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
									}
									moCurrentPredecessorLink.LinkLagFormat		= Int32.Parse(strValue.Trim());
								}
									break;
								case PREDECESSORLINK_PREDECESSORUID_NODENAME:	
								{
									string strValue = reader.ReadString();
									if (strValue.Equals("")) 
									{
										throw new FormatException("<" + PREDECESSORLINK_PREDECESSORUID_NODENAME + ">" 
											+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
									}
									moCurrentPredecessorLink.PredecessorUID	= Int32.Parse(strValue.Trim());
								}
									break;
								case PREDECESSORLINK_SUCCESSORUID_NODENAME:	
								{
									string strValue = reader.ReadString();
									if (strValue.Equals("")) 
									{
										throw new FormatException("<" + PREDECESSORLINK_SUCCESSORUID_NODENAME + ">" 
											+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
									}
									moCurrentPredecessorLink.SuccessorUID		= Int32.Parse(strValue.Trim());
								}
									break;
								case PREDECESSORLINK_SUCCESSORID_NODENAME:	
								{
									string strValue = reader.ReadString();
									if (strValue.Equals("")) 
									{
										throw new FormatException("<" + PREDECESSORLINK_SUCCESSORID_NODENAME + ">" 
											+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
									}
									moCurrentPredecessorLink.SuccessorID		= Int32.Parse(strValue.Trim());
								}
									break;
							}
						
							#endregion
				
							#region "Assignments"
					
							switch (reader.Name)
							{
								// While this flag is set, the task StartDate, FinishDate and Work
								// cases step aside, so those tags reach this switch instead.
								case ASSIGNMENTS_ASSIGNMENTS_NODENAME:	mbolInAssignments = true;
									break;
								case ASSIGNMENTS_ASSIGNMENT_NODENAME:	
									// Created from moCurrentTask and attached to it only when the
									// </Assignment> end tag is seen.
									moCurrentAssignment			= moCurrentTask.CreateAssignment();
									break;
								case ASSIGNMENTS_ASSNUID_NODENAME:	
								{
									string strValue = reader.ReadString();
									if (strValue.Equals("")) 
									{
										throw new FormatException("<" + ASSIGNMENTS_ASSNUID_NODENAME + ">" 
											+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
									}
									moCurrentAssignment.AssnUID = Int32.Parse(strValue.Trim());
								}
									break;
								case ASSIGNMENTS_RESOURCEID_NODENAME:
								{
									if (mbolInAssignments)
									{
										string strValue = reader.ReadString();
										if (strValue.Equals("")) 
										{
											throw new FormatException("<" + ASSIGNMENTS_RESOURCEID_NODENAME + ">" 
												+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
										}
										moCurrentAssignment.ResourceID = Int32.Parse(strValue.Trim());
									}
								}
									break;
								case ASSIGNMENTS_RESOURCEUID_NODENAME:
								{
									if (mbolInAssignments)
									{
										string strValue = reader.ReadString();
										if (strValue.Equals("")) 
										{
											throw new FormatException("<" + ASSIGNMENTS_RESOURCEUID_NODENAME + ">" 
												+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
										}
										moCurrentAssignment.ResourceUID = Int32.Parse(strValue.Trim());
									}
								}
									break;
								// Unlike ResourceID and ResourceUID, an empty value here raises no
								// error and leaves ResourceEUID at whatever value it had.
								case ASSIGNMENTS_RESOURCEEUID_NODENAME:
								{
									if (mbolInAssignments)
									{
										string strValue = reader.ReadString();
										if (strValue.Equals("")) 
										{
											// Assignment belongs to a generic resource
										}
										else
										{
											moCurrentAssignment.ResourceEUID = Int32.Parse(strValue.Trim());
										}
									}
								}
									break;
								// Not guarded by mbolInAssignments, because the tag name occurs
								// only here. It is parsed as a decimal with en-US rules, so "0.5"
								// gives 0.5.
								case ASSIGNMENTS_UNITS_NODENAME:	
								{
									string strValue = reader.ReadString();
									if (strValue.Equals("")) 
									{
										throw new FormatException("<" + ASSIGNMENTS_UNITS_NODENAME + ">" 
											+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
									}
									moCurrentAssignment.Units = Decimal.Parse(strValue.Trim(), oCultureInfo_EnUs);
								}
									break;
								case ASSIGNMENTS_WORK_NODENAME:	
								{
									if (mbolInAssignments)
									{
										string strValue = reader.ReadString();
										if (strValue.Equals("")) 
										{
											throw new FormatException("<" + ASSIGNMENTS_WORK_NODENAME + ">" 
												+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
										}
										moCurrentAssignment.Work = Decimal.Parse(strValue.Trim(), oCultureInfo_EnUs);
									}
								}
									break;
								case ASSIGNMENTS_ACTUALOVERTIMEWORK_NODENAME:	
								{
									string strValue = reader.ReadString();
									if (strValue.Equals("")) 
									{
										throw new FormatException("<" + ASSIGNMENTS_ACTUALOVERTIMEWORK_NODENAME + ">" 
											+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
									}
									moCurrentAssignment.ActualOvertimeWork = Decimal.Parse(strValue.Trim(), oCultureInfo_EnUs);
								}
									break;
								// Assignment dates accept empty text, which leaves the property
								// unchanged. They are read only inside Assignments, so the task
								// and project cases for the same names do not compete.
								case ASSIGNMENTS_STARTDATE_NODENAME:	
									// due to current progress
								{
									if (mbolInAssignments)
									{
										string strValue = reader.ReadString();
										strValue = strValue.Trim();
										if (strValue.Length > 0)
										{
											moCurrentAssignment.StartDate = oConv.PDSDate2NetDateTime(strValue.Trim());
										}
									}
									break;
								}
								case ASSIGNMENTS_FINISHDATE_NODENAME:
								{
									if (mbolInAssignments)
									{
										string strValue = reader.ReadString();
										strValue = strValue.Trim();
										if (strValue.Length > 0)
										{
											moCurrentAssignment.FinishDate = oConv.PDSDate2NetDateTime(strValue.Trim());
										}
									}
									break;
								}
							}
						
							#endregion
					
							#region "Resources"

							switch (reader.Name)
							{
								// While set, the project Name, task Name and predecessor Type
								// cases step aside, so those shared tags reach this switch.
								case RESOURCE_RESOURCES_NODENAME:	mbolInResources = true;
									break;
								case RESOURCE_RESOURCE_NODENAME:	
									// Resources are created from the current project and added to
									// it at </Resource>.
									moCurrentResource = moCurrentProject.CreateResource();
									break;
								// Empty or whitespace-only text is tolerated here and leaves the
								// field unchanged. The assignment-side ResourceID case rejects the
								// same empty text. The section flags decide which of the two reads
								// the tag.
								case RESOURCE_RESOURCEID_NODENAME:
								{
									if (mbolInResources)
									{
										string strValue = reader.ReadString();
										strValue = strValue.Trim();
										if (strValue.Length > 0)
										{
											moCurrentResource.ID		= Int32.Parse(strValue.Trim());
										}
									}
									break;
								}
								case RESOURCE_RESOURCEUID_NODENAME:	
								{
									if (mbolInResources)
									{
										string strValue = reader.ReadString();
										strValue = strValue.Trim();
										if (strValue.Length > 0)
										{
											moCurrentResource.UID		= Int32.Parse(strValue.Trim());
										}
									}
									break;
								}
								case RESOURCE_RESOURCEEUID_NODENAME:	
								{
									if (mbolInResources)
									{
										string strValue = reader.ReadString();
										strValue = strValue.Trim();
										if (strValue.Length > 0)
										{
											moCurrentResource.EUID		= Int32.Parse(strValue.Trim());
										}
									}
									break;
								}
								// Mirror guard to the predecessor link Type case: this case reads
								// only inside Resources and outside PredecessorLinks. Empty text
								// throws a FormatException.
								case RESOURCE_TYPE_NODENAME:	
									// due to current progress
									if (mbolInResources && !mbolInPredecessorLinks)
									{
										string strValue = reader.ReadString();
										strValue = strValue.Trim();
										if (strValue.Equals("")) 
										{
											throw new FormatException("<" + RESOURCE_TYPE_NODENAME + ">" 
												+ AssemblyResource.Manager["RES_XMLTagInvalidValue"]);
										}
										if (strValue.Length > 0)
										{
											moCurrentResource.Type		= Int32.Parse(strValue.Trim());
										}
									}
									break;
								// There is no empty check, so an empty Name element stores an
								// empty string.
								case RESOURCE_RESNAME_NODENAME:	
								{
									if (mbolInResources)
									{
										string strValue = reader.ReadString();
										moCurrentResource.Name = strValue.Trim();
									}
								}
									break;
							}

							#endregion
						}
							break;

							#region "Closing of the nodes"
						// Container end tags clear their section flag, and item end tags hand the
						// finished object to its owner. Leaf tags have no case here.
						case XmlNodeType.EndElement:	
						{
							switch (reader.Name)
							{
								// Closing a Project only clears mbolInProject. The project is not
								// added to anything and stays reachable only through the Project
								// property. </Projects> has no case.
								case PROJECT_NODENAME:		
									mbolInProject = false;
									break;
								case TASK_TASKS_NODENAME:	
									mbolInTasks = false;
									break;
								case TASK_TASK_NODENAME:				
									// The task is added to moCurrentProject only now, after all
									// its fields, links and assignments have been set. An
									// exception from AddTask leaves Parse through the outer
									// handlers.
									try
									{
										moCurrentProject.AddTask(moCurrentTask);
									}
									catch (Exception x)
									{
										throw x;
									}
									break;
								case PREDECESSORLINK_LINKS_NODENAME:		
									mbolInPredecessorLinks = false;
									break;
								case PREDECESSORLINK_LINK_NODENAME:			
									try
									{
										// moCurrentTask is still the task whose start tag came
										// last, so the link joins the task that encloses it.
										moCurrentTask.AddPredecessorLink(moCurrentPredecessorLink);
									}
									catch (Exception x)
									{
										throw x;
									}
									break;
								case ASSIGNMENTS_ASSIGNMENTS_NODENAME:		
									mbolInAssignments = false;
									break;
								case ASSIGNMENTS_ASSIGNMENT_NODENAME:		
									try
									{
										// As with links, the assignment joins the task whose start
										// tag came last.
										moCurrentTask.AddAssignment(moCurrentAssignment);
									}
									catch (Exception x)
									{
										throw x;
									}
									break;
								case RESOURCE_RESOURCES_NODENAME:	
									mbolInResources			= false;
									break;
								case RESOURCE_RESOURCE_NODENAME:	
									try
									{
										// The resource joins the current project once all its
										// child tags have been read.
										moCurrentProject.AddResource(moCurrentResource);
									}
									catch (Exception x)
									{
										throw x;
									}
									break;
							}
						}
							break;
						#endregion
					}
				}
			}
			catch (ApplicationException x)
			{
				// An exception that is already an ApplicationException is rethrown without another
				// wrapper, so its message is not prefixed a second time.
				throw x;
			}
			catch (Exception x)
			{
				// The new message is CLASSNAME, the RES_ErrRequestParser resource text, a newline
				// and the original message. The original exception is kept as InnerException.
				throw new ApplicationException(CLASSNAME 
					+ AssemblyResource.Manager["RES_ErrRequestParser"]
					+ "\n"
					+ x.Message
					, x);
			}
		}

		#endregion
	}
}
