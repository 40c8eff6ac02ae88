/*
 * Reads and rebuilds Microsoft Project files through the Project COM automation object model. It
 * works in two directions: it exports a file into an XML reply document, and it builds new project
 * files from a ProjectDataModel.Project. To update an existing file, it renames the file to a
 * temporary copy and loads that copy. It then builds a fresh map project from the model, copies
 * the old per-task values into it and saves the result under the original name. The COM
 * application is held in one field that most entry points create on demand and then quit or
 * release, so each public call starts with its own instance. Failures are rethrown as
 * ApplicationException, with CLASSNAME and a resource message prefixed unless they already are
 * one.
 */
using System;
using System.IO;
using System.Xml;
using System.Security;
using System.Text;
using System.Collections;
using System.Threading;
using Microsoft.Office.Interop.MSProject;

using EVRINO.PSLinker2003.PDSConversionHelper;
using ProjectDataModel = EVRINO.PSLinker2003.ProjectDataModel;

namespace EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface
{
	/// <summary>
	/// Prj2003ProfessionalAgent: Project 2003 Professional Agent 
	/// </summary>
	public class Prj2003ProfessionalAgent : IDisposable
	{
		/// <summary>
		/// Prefix for every wrapped error message. Each method rethrows an ApplicationException
		/// unchanged and wraps any other exception with this prefix, a localized resource text and
		/// the inner message, so callers only ever see ApplicationException.
		/// </summary>
		private const string CLASSNAME = "[Prj2003ProfessionalAgent] ";

		/// <summary>
		/// Returns the project set by ExecuteLoadProjectFile, either directly or through
		/// ExecuteUpdateExistingProjectFile. It is null before the first load and again after
		/// Dispose.
		/// </summary>
		public Project CurrentProject
		{
			get { return moCurrentProject; }
		}

		#region Private Members
		/// <summary>
		/// Passed for every optional COM parameter so Project uses its own default for that
		/// argument.
		/// </summary>
		private object missing = System.Reflection.Missing.Value;

		/// <summary>
		/// The one Project application instance used by all calls. Most public methods create it
		/// when it is null and set it back to null after quitting or releasing it, so it does not
		/// outlive a single operation.
		/// </summary>
		private ApplicationClass moProjectApp = null;
		/// <summary>
		/// Provides ConvertProjectDurationFormat2ProjProfDuration, which BuildNewProject uses for
		/// task durations and link lags.
		/// </summary>
		private EVRINO.PSLinkerAddIn.Components.Project2003Rules moProjectRules = null;
		/// <summary>
		/// Project opened from a file by ExecuteLoadProjectFile. During an update this is the
		/// renamed original, and CopyCurrentProjectData2NewProject reads its values from here.
		/// </summary>
		private Project moCurrentProject = null;
		/// <summary>
		/// Project freshly built from the sync model during an update. Old task values are copied
		/// into it, and it is the project saved back to disk.
		/// </summary>
		private Project moMapProject = null;

		Hashtable mhtMoveDeletedTasks = null;
		/// <summary>
		/// Maps each model task's TaskUID to the UniqueID Project gave the new task in
		/// BuildNewProject. When a TaskUID repeats, the first entry is kept.
		/// </summary>
		Hashtable mhtTaskUIDLookupTable = null;
		#endregion


		/// <summary>
		/// Creates the rules helper and the two empty tables. The Project application itself is not
		/// started here but on the first call that needs it.
		/// </summary>
		public Prj2003ProfessionalAgent()
		{
			
			moProjectRules = new EVRINO.PSLinkerAddIn.Components.Project2003Rules();
			mhtMoveDeletedTasks = new Hashtable();
			mhtTaskUIDLookupTable = new Hashtable();

		}

		/// <summary>
		/// Starts the Project application if none is held yet and hides it. This must run before
		/// ExecuteLoadProjectFile, because LoadProject uses moProjectApp without creating it.
		/// </summary>
		public void ExecuteConnectToClient()
		{
			try
			{
				
				if(moProjectApp == null)
				{
					moProjectApp = new ApplicationClass();
				}
				
				// Keeps the automation instance off the taskbar, invisible and without screen
				// redraws while files are opened and edited.
				moProjectApp.DisplayWindowsInTaskbar = false;
				moProjectApp.ScreenUpdating = false;
				moProjectApp.Visible = false;

			}
			catch(ApplicationException ex)
			{
				throw ex;
			}
			catch(System.Exception ex)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ConnectToClient"] + ex.Message, ex);
			}			
		}

		/// <summary>
		/// Delegates to Dispose, so the COM references are released. Any non-ApplicationException
		/// raised there comes back wrapped with the disconnect message.
		/// </summary>
		public void ExecuteDisConnectFromClient()
		{
			try
			{
				this.Dispose();
			}
			catch(ApplicationException ex)
			{
				throw ex;
			}
			catch(System.Exception ex)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_DisConnectFromClient"] + ex.Message, ex);
			}			
		}

		/// <summary>
		/// Opens the file through LoadProject and keeps it as the current project. It needs
		/// moProjectApp to exist already, either from ExecuteConnectToClient or from an update in
		/// progress. A read-only file is refused with the locked-file error.
		/// </summary>
		public void ExecuteLoadProjectFile(string strProjectFileName)
		{
			try
			{
				moCurrentProject = LoadProject(strProjectFileName);
			}
			catch(ApplicationException ex)
			{
				throw ex;
			}
			catch(System.Exception ex)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_LoadProjectFile", strProjectFileName] + ex.Message, ex);
			}			
		}

		/// <summary>
		/// Opens the file, converts it with BuildPDSXmlDocument, then closes it without saving and
		/// releases the application. Each call therefore works with its own Project instance.
		/// </summary>
		public XmlDocument ExecuteGetProjectAsPDSXml(string strProjectFileName)
		{
			try
			{
				if(moProjectApp == null)
				{
					moProjectApp = new ApplicationClass();
				}


				Project oProject = LoadProject(strProjectFileName);

				// The file system write time, not a project property, becomes the ProjectLastSaved
				// element of the reply.
				DateTime dtProjectLastWriteTime = File.GetLastWriteTime(strProjectFileName);
				XmlDocument xmldocResult = BuildPDSXmlDocument(oProject, dtProjectLastWriteTime);

				// Closes the active project without saving. The application quits only when no
				// other project is still open in it.
				moProjectApp.FileClose(PjSaveType.pjDoNotSave, false);
				if(moProjectApp.Projects.Count == 0)
				{
					moProjectApp.Quit(PjSaveType.pjDoNotSave);
				}
				// Releases the COM wrapper and clears the field, so the next call creates a new
				// application.
				if(System.Runtime.InteropServices.Marshal.IsComObject(moProjectApp))
					System.Runtime.InteropServices.Marshal.ReleaseComObject(moProjectApp);
				moProjectApp = null;

				return xmldocResult;
				
			}
			catch(ApplicationException ex)
			{
				throw ex;	
			}
			catch(System.Exception ex) 
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ExecuteGetProject", strProjectFileName] + ex.Message, ex);
			}

		}

		/// <summary>
		/// Builds a project from the model and saves it as .mpp at oSyncProject.ProjectFileName. It
		/// returns the Project ID of the new in-memory project. In every outcome the finally block
		/// quits the application if exactly one project is open and then releases it.
		/// </summary>
		public int ExecuteCreateNewProjectFile(ProjectDataModel.Project oSyncProject, bool bolOverwrite)
		{
			int intOrignialProjectID = 0;

			try
			{
				if(moProjectApp == null)
				{
					moProjectApp = new ApplicationClass();
				}


				Project oNewProject = BuildNewProject(oSyncProject);
				// The ID is read before SaveAs, so it is the one the project had when it was
				// created in memory.
				intOrignialProjectID = oNewProject.ID;

				// With bolOverwrite the target is deleted before SaveAs. Without it, an existing
				// file at that path is left to SaveAs to handle.
				if(bolOverwrite) File.Delete(oSyncProject.ProjectFileName);
			
				oNewProject.SaveAs(oSyncProject.ProjectFileName, PjFileFormat.pjMPP, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
			
				return intOrignialProjectID;

			}
			catch(ApplicationException ex)
			{
				throw ex;	
			}
			catch(System.Exception ex)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ExecuteCreateProjectFile", oSyncProject.ProjectFileName] + ex.Message, ex);
			}
			finally
			{
				// Quit runs only when the new project is the single open one. The COM reference is
				// released and the field cleared in every case.
				if(moProjectApp.Projects.Count == 1)
				{
					moProjectApp.Quit(PjSaveType.pjDoNotSave);
				}
				if(System.Runtime.InteropServices.Marshal.IsComObject(moProjectApp))
					System.Runtime.InteropServices.Marshal.ReleaseComObject(moProjectApp);
				moProjectApp = null;
			}
		}

		/// <summary>
		/// Rewrites an existing file from the model while keeping per-task values from the old
		/// file. The order is: rename the original to a temporary name, load that copy, build the
		/// map project, copy old values into it and save it under the original name. If the steps
		/// succeed the temporary copy is deleted; if any step throws it is moved back, which
		/// restores the original file.
		/// </summary>
		public void ExecuteUpdateExistingProjectFile(ProjectDataModel.Project oSyncProject)
		{
			string strTempProjectFile = "";

			bool bolRenewSourceFile = false;

			try
			{
				if(moProjectApp == null)
				{
					moProjectApp = new ApplicationClass();
				}

				// A read-only file is refused before anything is renamed. strTempProjectFile is
				// still empty at that point, so the finally block moves and deletes nothing.
				if(IsProjectFileLocked(oSyncProject.ProjectFileName))
				{
					throw new ApplicationException(AssemblyResource.Manager["RES_ERR_ProjectFileIsLocked", oSyncProject.ProjectFileName]);
				}

				// For example, "plan.mpp" becomes "plan.mpp." followed by a new GUID, so the
				// temporary name cannot clash with an existing file.
				strTempProjectFile = oSyncProject.ProjectFileName + "." + Guid.NewGuid().ToString();
				File.Move(oSyncProject.ProjectFileName, strTempProjectFile);
				
				Thread.Sleep(3000);
				// Opening the renamed copy leaves the original path free, so SaveMapProjectFile
				// can write the rebuilt project there.
				ExecuteLoadProjectFile(strTempProjectFile);


				// Cleared so that only UIDs from this model map to tasks in the new map project.
				// BuildNewProject refills it.
				mhtTaskUIDLookupTable.Clear();
				moMapProject = BuildNewProject(oSyncProject);
				
				// Needs both moCurrentProject and moMapProject loaded, and the lookup table filled
				// by BuildNewProject.
				CopyCurrentProjectData2NewProject();

				// Saves the map project to the original file name, which the earlier move left
				// empty.
				SaveMapProjectFile(oSyncProject.ProjectFileName);
				
			}
			catch(ApplicationException ex)
			{
				bolRenewSourceFile = true;
				throw ex;
			}
			catch(System.Exception ex)
			{
				bolRenewSourceFile = true;
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_UpdateExistingProjectFileException", oSyncProject.ProjectFileName] + ex.Message, ex);
			}
			finally
			{
				// Quits without saving, so neither the temporary copy nor an unsaved map project
				// is written. The application is then released before the file is restored or
				// removed.
				moProjectApp.Quit(PjSaveType.pjDoNotSave);
				Thread.Sleep(3000);
				if(System.Runtime.InteropServices.Marshal.IsComObject(moProjectApp))
					System.Runtime.InteropServices.Marshal.ReleaseComObject(moProjectApp);
				moProjectApp = null;

				// bolRenewSourceFile is set only in the catch blocks. So a failure moves the
				// temporary file back to its original name, and success deletes it.
				if(bolRenewSourceFile)
				{
					if(!strTempProjectFile.Equals(""))
					{
						File.Move(strTempProjectFile, oSyncProject.ProjectFileName);
					}
				}
				else
				{
					if(!strTempProjectFile.Equals(""))
					{
						File.Delete(strTempProjectFile);
					}
				}
			}
		}

		/// <summary>
		/// Marks the file read-only. IsProjectFileLocked and LoadProject treat that attribute as
		/// the lock, so a locked file cannot be loaded or updated here until UnlockProjectFile
		/// runs. Attributes already set are kept by the OR.
		/// </summary>
		public void LockProjectFile(string strFileName)
		{
			try
			{
				//if not readonly - because it can't read only on readonly files  
				if((System.IO.File.GetAttributes(strFileName) & System.IO.FileAttributes.ReadOnly) != System.IO.FileAttributes.ReadOnly)
				{
					System.IO.File.SetAttributes(strFileName, System.IO.File.GetAttributes(strFileName) | System.IO.FileAttributes.ReadOnly);
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ChangingFileAttributes"] + ex.Message, ex);
			}
		}

		/// <summary>
		/// Removes the lock that LockProjectFile sets. Nothing changes when the file is not
		/// read-only.
		/// </summary>
		public void UnlockProjectFile(string strFileName)
		{
			try
			{
				//if not readonly - because it can't read only on readonly files 
				if((System.IO.File.GetAttributes(strFileName) & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
				{
					// Setting Normal clears every attribute, not only ReadOnly. Flags such as
					// Hidden or Archive are lost too.
					System.IO.File.SetAttributes(strFileName, System.IO.FileAttributes.Normal);
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ChangingFileAttributes"] + ex.Message, ex);
			}
		}

		/// <summary>
		/// Reports whether the read-only attribute is set. A missing file or an access error raises
		/// a wrapped ApplicationException instead of returning false.
		/// </summary>
		public bool IsProjectFileLocked(string strFileName)
		{
			try
			{
				//if readonly - because it can't read only on readonly files 
				if((System.IO.File.GetAttributes(strFileName) & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
				{
					return true;	
				}
				return false;
			}
			catch(Exception ex)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ChangingFileAttributes"] + ex.Message, ex);
			}
		}

		/// <summary>
		/// Returns the local last write time of the file without its fractional second.
		/// </summary>
		public DateTime GetDateLocalProjectLastUpdated(string strProjectFileName)
		{
			try
			{
				// to the whole second, as the map keeps its dates
				DateTime dtLastWriteTime = File.GetLastWriteTime(strProjectFileName);
				// For example, 10:15:30.750 has 7,500,000 ticks past the second; subtracting them
				// gives 10:15:30.000.
				return dtLastWriteTime.AddTicks(-(dtLastWriteTime.Ticks % TimeSpan.TicksPerSecond));
			}
			catch(Exception ex)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_GetDateLastUpdated"] + "\n" + ex.Message, ex);
			}
		}

		#region Private Prvate Member Functions

		/// <summary>
		/// Builds the reply XML as one string: a Reply envelope holding ProjectData with a single
		/// Project element. That element holds project settings, all tasks with their predecessor
		/// links, then the resources and assignments. The string is parsed into an XmlDocument
		/// before it is returned. Any failure, including a parse error, is wrapped as the
		/// BuildPDSXmlDocument error.
		/// </summary>
		private XmlDocument BuildPDSXmlDocument(Project oProject, DateTime dtProjectLastWriteTime)
		{
			XmlDocument xmldocResult = null;

			try
			{
				PDSConversion oPDSConversion = new PDSConversion();

				StringBuilder xmlbuilderString = new StringBuilder();

				// The envelope always reports HRESULT 0, STATUS 0 and a fixed user name, whatever
				// the file contains.
				xmlbuilderString.Append(@"<?xml version=""1.0"" encoding=""ISO-8859-1"" ?>");
				xmlbuilderString.Append(@"<Reply>");
				xmlbuilderString.Append(@"<HRESULT>0</HRESULT>");
				xmlbuilderString.Append(@"<STATUS>0</STATUS>");
				xmlbuilderString.Append(@"<UserName>project professional</UserName>");
					
				xmlbuilderString.Append(@"<ProjectData>");
					
				xmlbuilderString.Append(@"<Project>"); 
				
				// Free-text values go through SecurityElement.Escape, so characters such as & and
				// < in names do not break LoadXml. Numeric and enum values are appended without
				// escaping.
				xmlbuilderString.Append(@"<ProjectName>" + SecurityElement.Escape(oProject.Name) + @"</ProjectName>");
				xmlbuilderString.Append(@"<ProjectID>" + oProject.ID + @"</ProjectID>");
				xmlbuilderString.Append(@"<Title>" + SecurityElement.Escape(oProject.Title) + @"</Title>");
				xmlbuilderString.Append(@"<Company>" + SecurityElement.Escape(oProject.Company) + @"</Company>");
				xmlbuilderString.Append(@"<Author>" + SecurityElement.Escape(oProject.Author) + @"</Author>");
				xmlbuilderString.Append(@"<Manager>" + SecurityElement.Escape(oProject.Manager) + @"</Manager>");

				xmlbuilderString.Append(@"<ScheduleFromStart>" + oPDSConversion.BoolToNum(oProject.ScheduleFromStart) + @"</ScheduleFromStart>");
				
				//Start / Finish
				xmlbuilderString.Append(@"<StartDate>" + oPDSConversion.NetDateTime2PDSDate((DateTime)oProject.Start) + @"</StartDate>");
				xmlbuilderString.Append(@"<FinishDate>" + oPDSConversion.NetDateTime2PDSDate((DateTime)oProject.Finish) + @"</FinishDate>");
				xmlbuilderString.Append(@"<FYStartDate>" + @"</FYStartDate>");
								
				//Times
				xmlbuilderString.Append(@"<DefaultStartTime>" + oPDSConversion.NetDateTime2PDSDate((DateTime)oProject.DefaultStartTime) + @"</DefaultStartTime>");	
				xmlbuilderString.Append(@"<DefaultFinishTime>" + oPDSConversion.NetDateTime2PDSDate((DateTime)oProject.DefaultFinishTime) + @"</DefaultFinishTime>");	

				//Duration & work time unit default values
				xmlbuilderString.Append(@"<MinutesPerDay>" + (oProject.HoursPerDay * 60) + @"</MinutesPerDay>");		
				// Project stores hours, while the reply holds minutes. For example, 8 hours per
				// day gives 480 and 40 hours per week gives 2400.
				xmlbuilderString.Append(@"<MinutesPerWeek>" + (oProject.HoursPerWeek * 60) + @"</MinutesPerWeek>");		
				xmlbuilderString.Append(@"<DaysPerMonth>" + oProject.DaysPerMonth + @"</DaysPerMonth>");
				
				//Defaults
				switch(oProject.DefaultTaskType)
				{
					// Task type codes: fixed units is 0, fixed duration is 1 and fixed work is 2.
					// Any other value falls back to 0. The per-task Type element below uses the
					// same mapping.
					case PjTaskFixedType.pjFixedDuration: 
						xmlbuilderString.Append(@"<DefaultTaskType>" + 1 + @"</DefaultTaskType>");
						break;
					case PjTaskFixedType.pjFixedUnits: 
						xmlbuilderString.Append(@"<DefaultTaskType>" + 0 + @"</DefaultTaskType>");
						break;
					case PjTaskFixedType.pjFixedWork: 
						xmlbuilderString.Append(@"<DefaultTaskType>" + 2 + @"</DefaultTaskType>");
						break;
					default:
						xmlbuilderString.Append(@"<DefaultTaskType>" + 0 + @"</DefaultTaskType>");
						break;
				}

				xmlbuilderString.Append(@"<DefaultFixedCostAccrual>" + oProject.DefaultFixedCostAccrual + @"</DefaultFixedCostAccrual>");
				xmlbuilderString.Append(@"<DefaultStandardRate>" + oProject.DefaultResourceStandardRate + @"</DefaultStandardRate>");	
				xmlbuilderString.Append(@"<DefaultOvertimeRate>" + oProject.DefaultResourceOvertimeRate + @"</DefaultOvertimeRate>");	
																	
				// Minute, hour, day, week and month map to 3, 5, 7, 9 and 11. Any other unit, such
				// as an elapsed unit, has no case, so no DurationFormat element is written.
				switch(oProject.DefaultDurationUnits)
				{
					case PjUnit.pjMinute: 
						xmlbuilderString.Append(@"<DurationFormat>" + 3 + @"</DurationFormat>");
						break;
					case PjUnit.pjHour: 
						xmlbuilderString.Append(@"<DurationFormat>" + 5 + @"</DurationFormat>");
						break;
					case PjUnit.pjDay: 
						xmlbuilderString.Append(@"<DurationFormat>" + 7 + @"</DurationFormat>");
						break;
					case PjUnit.pjWeek: 
						xmlbuilderString.Append(@"<DurationFormat>" + 9 + @"</DurationFormat>");
						break;
					case PjUnit.pjMonthUnit: 
						xmlbuilderString.Append(@"<DurationFormat>" + 11 + @"</DurationFormat>");
						break;
				}


				// Same mapping as DurationFormat. The WorkFormat element is left out for any unit
				// outside the five listed.
				switch(oProject.DefaultWorkUnits)
				{
					case PjUnit.pjMinute: 
						xmlbuilderString.Append(@"<WorkFormat>" + 3 + @"</WorkFormat>");
						break;
					case PjUnit.pjHour: 
						xmlbuilderString.Append(@"<WorkFormat>" + 5 + @"</WorkFormat>");
						break;
					case PjUnit.pjDay: 
						xmlbuilderString.Append(@"<WorkFormat>" + 7 + @"</WorkFormat>");
						break;
					case PjUnit.pjWeek: 
						xmlbuilderString.Append(@"<WorkFormat>" + 9 + @"</WorkFormat>");
						break;
					case PjUnit.pjMonthUnit: 
						xmlbuilderString.Append(@"<WorkFormat>" + 11 + @"</WorkFormat>");
						break;
				}
				
				// These settings are written as empty elements, whatever the file holds.
				xmlbuilderString.Append(@"<EditableActualCosts>" + @"</EditableActualCosts>");				
					
				xmlbuilderString.Append(@"<HonorConstraints>" + @"</HonorConstraints>");			
				
				xmlbuilderString.Append(@"<MultipleCriticalPaths>" + @"</MultipleCriticalPaths>");		

				xmlbuilderString.Append(@"<NewTasksEffortDriven>" + @"</NewTasksEffortDriven>");		

				xmlbuilderString.Append(@"<NewTasksEstimated>" + @"</NewTasksEstimated>");		

				xmlbuilderString.Append(@"<SplitsInProgressTasks>" + @"</SplitsInProgressTasks>");		

				xmlbuilderString.Append(@"<SpreadActualCost>" + @"</SpreadActualCost>");		

				xmlbuilderString.Append(@"<SpreadPercentComplete>" + @"</SpreadPercentComplete>");		
	
				xmlbuilderString.Append(@"<TaskUpdatesResource>" + @"</TaskUpdatesResource>");		

				xmlbuilderString.Append(@"<FiscalYearStart>" + @"</FiscalYearStart>");		

				xmlbuilderString.Append(@"<WeekStartDay>" + @"</WeekStartDay>");		

				// Uses the write time passed in by the caller, formatted the same way as the other
				// dates.
				xmlbuilderString.Append(@"<ProjectLastSaved>" + oPDSConversion.NetDateTime2PDSDate(dtProjectLastWriteTime) + @"</ProjectLastSaved>");		

				
				//<Tasks> 
				xmlbuilderString.Append(@"<Tasks>");		
				// A Tasks element is written even when the project has no tasks. Each task records
				// both its ID and its UniqueID, which later links and assignments refer to.
				foreach(Task itmTask in oProject.Tasks)
				{
					xmlbuilderString.Append(@"<Task>"); 

						
					xmlbuilderString.Append(@"<Name>" + SecurityElement.Escape(itmTask.Name) + @"</Name>");			
					xmlbuilderString.Append(@"<ID>" + itmTask.ID + @"</ID>");		

					switch(itmTask.Type)
					{
						case PjTaskFixedType.pjFixedDuration: 
							xmlbuilderString.Append(@"<Type>" + 1 + @"</Type>");
							break;
						case PjTaskFixedType.pjFixedUnits: 
							xmlbuilderString.Append(@"<Type>" + 0 + @"</Type>");
							break;
						case PjTaskFixedType.pjFixedWork: 
							xmlbuilderString.Append(@"<Type>" + 2 + @"</Type>");
							break;
						default:
							xmlbuilderString.Append(@"<Type>" + 0 + @"</Type>");
							break;
					}
					
					xmlbuilderString.Append(@"<WBS>" + SecurityElement.Escape(itmTask.WBS) + @"</WBS>");		

					xmlbuilderString.Append(@"<OutlineLevel>" + itmTask.OutlineLevel + @"</OutlineLevel>");		
					xmlbuilderString.Append(@"<Priority>" + itmTask.Priority + @"</Priority>");		
					xmlbuilderString.Append(@"<Duration>" + itmTask.Duration + @"</Duration>");		

					xmlbuilderString.Append(@"<EffortDriven>" + oPDSConversion.BoolToNum((bool)itmTask.EffortDriven) + @"</EffortDriven>");		
					xmlbuilderString.Append(@"<Estimated>" + oPDSConversion.BoolToNum((bool)itmTask.Estimated) + @"</Estimated>");		
					xmlbuilderString.Append(@"<Milestone>" + oPDSConversion.BoolToNum((bool)itmTask.Milestone) + @"</Milestone>");		
					
					// The COM values are turned into text and parsed as decimal, so the checks
					// below compare numbers whatever type the property returns.
					decimal decPercentComplete = decimal.Parse(itmTask.PercentComplete.ToString());	
					decimal decPercentWorkComplete = decimal.Parse(itmTask.PercentWorkComplete.ToString());	
					decimal decPhysicalPercentComplete = decimal.Parse(itmTask.PhysicalPercentComplete.ToString());	
					decimal decActualWork = decimal.Parse(itmTask.ActualWork.ToString());	

					// A task counts as published when any of percent complete, percent work
					// complete, physical percent complete or actual work is above zero. All four
					// at zero gives 0.
					if(decPercentComplete > 0 || 
						decPercentWorkComplete > 0 ||
						decPhysicalPercentComplete > 0 ||
						decActualWork > 0) //Task has been updated!
					{
						xmlbuilderString.Append(@"<IsPublished>" + 1 + @"</IsPublished>");		
					}
					else
					{
						xmlbuilderString.Append(@"<IsPublished>" + 0 + @"</IsPublished>");		
					}

					xmlbuilderString.Append(@"<Summary>" + oPDSConversion.BoolToNum((bool)itmTask.Summary) + @"</Summary>");		

					xmlbuilderString.Append(@"<Work>" + itmTask.Work + @"</Work>");		

					xmlbuilderString.Append(@"<FreeSlack>" + itmTask.FreeSlack + @"</FreeSlack>");		
					xmlbuilderString.Append(@"<PercentComplete>" + itmTask.PercentComplete + @"</PercentComplete>");		
					xmlbuilderString.Append(@"<PercentWorkComplete>" + itmTask.PercentWorkComplete + @"</PercentWorkComplete>");		
					xmlbuilderString.Append(@"<ActualDuration>" + itmTask.ActualDuration + @"</ActualDuration>");		
					xmlbuilderString.Append(@"<ActualWork>" + itmTask.ActualWork + @"</ActualWork>");		
					xmlbuilderString.Append(@"<ActualOvertimeWork>" + itmTask.ActualOvertimeWork + @"</ActualOvertimeWork>");		
					xmlbuilderString.Append(@"<RemainingDuration>" + itmTask.RemainingDuration + @"</RemainingDuration>");		
					xmlbuilderString.Append(@"<RemainingWork>" + itmTask.RemainingWork + @"</RemainingWork>");		
					xmlbuilderString.Append(@"<RemainingOvertimeWork>" + itmTask.RemainingOvertimeWork + @"</RemainingOvertimeWork>");		
					xmlbuilderString.Append(@"<ConstraintType>" + itmTask.ConstraintType + @"</ConstraintType>");		
					
					xmlbuilderString.Append(@"<CalendarUID>" + @"</CalendarUID>");		
					xmlbuilderString.Append(@"<LevelAssignments>" + @"</LevelAssignments>");		

					xmlbuilderString.Append(@"<LevelingCanSplit>" + oPDSConversion.BoolToNum((bool)itmTask.LevelingCanSplit) + @"</LevelingCanSplit>");		
					xmlbuilderString.Append(@"<LevelingDelay>" + itmTask.LevelingDelay + @"</LevelingDelay>");		
					xmlbuilderString.Append(@"<IgnoreResourceCalendar>" + oPDSConversion.BoolToNum((bool)itmTask.IgnoreResourceCalendar) + @"</IgnoreResourceCalendar>");		
					xmlbuilderString.Append(@"<HideBar>" + itmTask.HideBar + @"</HideBar>");		
					xmlbuilderString.Append(@"<Rollup>" + itmTask.Rollup + @"</Rollup>");		
					xmlbuilderString.Append(@"<PhysicalPercentComplete>" + itmTask.PhysicalPercentComplete + @"</PhysicalPercentComplete>");		
					xmlbuilderString.Append(@"<EarnedValueMethod>" + itmTask.EarnedValueMethod + @"</EarnedValueMethod>");		
					
					xmlbuilderString.Append(@"<Start>" + oPDSConversion.NetDateTime2PDSDate((DateTime)itmTask.Start) + @"</Start>");		
					xmlbuilderString.Append(@"<Finish>" + oPDSConversion.NetDateTime2PDSDate((DateTime)itmTask.Finish) + @"</Finish>");		
					xmlbuilderString.Append(@"<UID>" + itmTask.UniqueID + @"</UID>");		
					// The format is read from the on-screen Duration cell text, not from a
					// property. This needs the exported project to be the active one in
					// moProjectApp.
					xmlbuilderString.Append(@"<DurationFormat>" + ExtractAndConvertDurationFormat(itmTask.ID) + @"</DurationFormat>");		
					// The escaped notes text is wrapped in a fixed RTF header and closing
					// paragraph, so TaskNote always holds RTF even when the notes are empty.
					xmlbuilderString.Append(@"<TaskNote>" + @"{\rtf1\ansi\ansicpg1252\deff0\deflang1031{\fonttbl{\f0\fswiss\fprq2\fcharset0 Arial;}}{\*\generator Riched20 5.50.99.2009;}\viewkind4\uc1\pard\f0\fs16" + SecurityElement.Escape(itmTask.Notes) + @"\par}" + @"</TaskNote>");		

					//Loop through each task link, in Project 2000 model the link table was inverted, the from becomes the to
					foreach(TaskDependency oTaskDependency in itmTask.TaskDependencies)
					{
						//we only need the task predecessors
						if(oTaskDependency.To.UniqueID == itmTask.UniqueID)
						{
							// Only links whose To end is this task reach here, so each link
							// appears once, under its successor. Type codes are FF 0, FS 1, SF 2
							// and SS 3, the same ones BuildNewProject reads back.
							xmlbuilderString.Append(@"<PredecessorLink>"); 
						
							switch(oTaskDependency.Type)
							{
								case PjTaskLinkType.pjFinishFinish: 
									xmlbuilderString.Append(@"<Type>" + 0 + @"</Type>");
									break;
								case PjTaskLinkType.pjFinishStart: 
									xmlbuilderString.Append(@"<Type>" + 1 + @"</Type>");
									break;
								case PjTaskLinkType.pjStartFinish: 
									xmlbuilderString.Append(@"<Type>" + 2 + @"</Type>");
									break;
								case PjTaskLinkType.pjStartStart: 
									xmlbuilderString.Append(@"<Type>" + 3 + @"</Type>");
									break;
							}
						
							// CrossProject, LinkUID and LinkLagFormat are constants. Only lag and
							// the task IDs and UIDs come from the dependency.
							xmlbuilderString.Append(@"<CrossProject>" + 0 + @"</CrossProject>");			
							xmlbuilderString.Append(@"<LinkLag>" + oTaskDependency.Lag + @"</LinkLag>");		
							xmlbuilderString.Append(@"<PredecessorID>" + oTaskDependency.From.ID + @"</PredecessorID>");		
							xmlbuilderString.Append(@"<PredecessorUID>" + oTaskDependency.From.UniqueID + @"</PredecessorUID>");		
							xmlbuilderString.Append(@"<SuccessorUID>" + oTaskDependency.To.UniqueID + @"</SuccessorUID>");		
							xmlbuilderString.Append(@"<SuccessorID>" + oTaskDependency.To.ID + @"</SuccessorID>");		
							xmlbuilderString.Append(@"<LinkUID>" + 0 + @"</LinkUID>");		
							xmlbuilderString.Append(@"<LinkLagFormat>" + 3 + @"</LinkLagFormat>");		
							

							xmlbuilderString.Append(@"</PredecessorLink>"); 
						}
					}
						
					xmlbuilderString.Append(@"</Task>"); 
					
				}

				xmlbuilderString.Append(@"</Tasks>");	


				//<Resources>
				if(oProject.Resources.Count > 0)
				{
					// The Resources element is left out entirely when the project has no
					// resources.
					xmlbuilderString.Append(@"<Resources>");		
					foreach(Resource itmResource in oProject.Resources)
					{
						xmlbuilderString.Append(@"<Resource>"); 
						xmlbuilderString.Append(@"<Name>" + SecurityElement.Escape(itmResource.Name) + @"</Name>");		
						xmlbuilderString.Append(@"<ID>" + itmResource.ID + @"</ID>");		

						// Committed maps to 1 and proposed to 0. Any other booking type is written
						// as 1.
						switch(itmResource.BookingType)
						{
							case PjBookingTypes.pjBookingTypeCommitted:
								xmlbuilderString.Append(@"<BookingType>" + 1 + @"</BookingType>");
								break;
							case PjBookingTypes.pjBookingTypeProposed:
								xmlbuilderString.Append(@"<BookingType>" + 0 + @"</BookingType>");
								break;
							default:
								xmlbuilderString.Append(@"<BookingType>" + 1 + @"</BookingType>");
								break;
						}

						xmlbuilderString.Append(@"<EmailAddress>" + SecurityElement.Escape(itmResource.EMailAddress) + @"</EmailAddress>");		
						
						// Material resources are 0 and work resources 1. Any other type, such as
						// cost, is also written as 1.
						switch(itmResource.Type)
						{
							case PjResourceTypes.pjResourceTypeMaterial:
								xmlbuilderString.Append(@"<Type>" + 0 + @"</Type>");
								break;
							case PjResourceTypes.pjResourceTypeWork:
								xmlbuilderString.Append(@"<Type>" + 1 + @"</Type>");
								break;
							default:
								xmlbuilderString.Append(@"<Type>" + 1 + @"</Type>");
								break;
						}

						xmlbuilderString.Append(@"<Initials>" + SecurityElement.Escape(itmResource.Initials) + @"</Initials>");		
						xmlbuilderString.Append(@"<Code>" + SecurityElement.Escape(itmResource.Code) + @"</Code>");		
						xmlbuilderString.Append(@"<Group>" + SecurityElement.Escape(itmResource.Group) + @"</Group>");	

						xmlbuilderString.Append(@"<WorkGroup>" + itmResource.Workgroup + @"</WorkGroup>");
						switch(itmResource.Workgroup)
						{
							case PjWorkgroupMessages.pjDefault:
								xmlbuilderString.Append(@"<WorkGroup>" + 0 + @"</WorkGroup>");
								break;
							default:
								xmlbuilderString.Append(@"<WorkGroup>" + 0 + @"</WorkGroup>");
								break;
						}
						
						xmlbuilderString.Append(@"<MaxUnits>" + itmResource.MaxUnits + @"</MaxUnits>");		
						xmlbuilderString.Append(@"<CanLevel>" + itmResource.CanLevel + @"</CanLevel>");		
						xmlbuilderString.Append(@"<AccrueAt>" + itmResource.AccrueAt + @"</AccrueAt>");	

						xmlbuilderString.Append(@"<StandardRate>" + 0 + @"</StandardRate>");	
						xmlbuilderString.Append(@"<OvertimeRate>" + 0 + @"</OvertimeRate>");	

						xmlbuilderString.Append(@"<CostPerUse>" + itmResource.CostPerUse + @"</CostPerUse>");
						// EUID and UID both carry the resource UniqueID.
						xmlbuilderString.Append(@"<EUID>" + itmResource.UniqueID + @"</EUID>");		
						xmlbuilderString.Append(@"<UID>" + itmResource.UniqueID + @"</UID>");
						xmlbuilderString.Append(@"</Resource>"); 
					}
					xmlbuilderString.Append(@"</Resources>");		
				}



				//<Assignments> 
				int intTotalAssignments = 0;

				// Assignments are counted across all tasks first, so the Assignments element is
				// written only when at least one exists.
				foreach(Task itmTask in oProject.Tasks)
				{
					intTotalAssignments += itmTask.Assignments.Count;
				}
				if(intTotalAssignments > 0)
				{

					xmlbuilderString.Append(@"<Assignments>"); 
				
					foreach(Task itmParentTask in oProject.Tasks)
					{
						foreach(Assignment itmTaskAssignment in itmParentTask.Assignments)
						{
							xmlbuilderString.Append(@"<Assignment>"); 
							
							xmlbuilderString.Append(@"<TaskID>" + itmTaskAssignment.TaskID + @"</TaskID>");		
							xmlbuilderString.Append(@"<ResourceID>" + itmTaskAssignment.ResourceID + @"</ResourceID>");		
							// Units are formatted with the invariant culture, so 0.5 is always
							// written with a dot. The other numeric values use the default
							// ToString of their type.
							xmlbuilderString.Append(@"<Units>" + Convert.ToString(itmTaskAssignment.Units, System.Globalization.CultureInfo.InvariantCulture) + @"</Units>");		
							xmlbuilderString.Append(@"<Work>" + itmTaskAssignment.Work + @"</Work>");		
							xmlbuilderString.Append(@"<ActualOvertimeWork>" + itmTaskAssignment.ActualOvertimeWork + @"</ActualOvertimeWork>");		
							xmlbuilderString.Append(@"<ActualWork>" + itmTaskAssignment.ActualWork + @"</ActualWork>");		
							xmlbuilderString.Append(@"<CostRateTable>" + itmTaskAssignment.CostRateTable + @"</CostRateTable>");		
							xmlbuilderString.Append(@"<Delay>" + itmTaskAssignment.Delay + @"</Delay>");		
							xmlbuilderString.Append(@"<OvertimeWork>" + itmTaskAssignment.OvertimeWork + @"</OvertimeWork>");		
							xmlbuilderString.Append(@"<RegularWork>" + itmTaskAssignment.RegularWork + @"</RegularWork>");		
							xmlbuilderString.Append(@"<RemainingOvertimeWork>" + itmTaskAssignment.RemainingOvertimeWork + @"</RemainingOvertimeWork>");	
							xmlbuilderString.Append(@"<RemainingWork>" + itmTaskAssignment.RemainingWork + @"</RemainingWork>");		
							xmlbuilderString.Append(@"<RemainingOvertimeWork>" + itmTaskAssignment.RemainingOvertimeWork + @"</RemainingOvertimeWork>");		
							xmlbuilderString.Append(@"<PercentWorkComplete>" + itmTaskAssignment.PercentWorkComplete + @"</PercentWorkComplete>");		
							xmlbuilderString.Append(@"<Start>" + oPDSConversion.NetDateTime2PDSDate((DateTime)itmTaskAssignment.Start) + @"</Start>");		
							xmlbuilderString.Append(@"<Finish>" + oPDSConversion.NetDateTime2PDSDate((DateTime)itmTaskAssignment.Finish) + @"</Finish>");		
							xmlbuilderString.Append(@"<UID>" + itmTaskAssignment.UniqueID + @"</UID>");		
							
							xmlbuilderString.Append(@"</Assignment>"); 
						}
					}

					xmlbuilderString.Append(@"</Assignments>"); 				
				}

				xmlbuilderString.Append(@"</Project>");	
					
				xmlbuilderString.Append(@"</ProjectData>");	
			
				xmlbuilderString.Append(@"</Reply>");		
			
						
				// Parsing the built string makes malformed output fail here, inside the try,
				// instead of reaching the caller.
				XmlDocument xmldoc = new XmlDocument();
				xmldoc.LoadXml(xmlbuilderString.ToString());

				xmldocResult = xmldoc;

			}
			catch (Exception ex)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_BuildPDSXmlDocument"] + ex.Message, ex);
			}

			return xmldocResult;
		}

		/// <summary>
		/// Adds a new project to moProjectApp and fills it from the model: resources by name, then
		/// tasks with dates, outline level, priority, duration and assignments. A second pass over
		/// the tasks links predecessors, after every task exists. Each model TaskUID is recorded
		/// against the new UniqueID in mhtTaskUIDLookupTable for a later copy. The project stays
		/// open and unsaved, and the caller saves it.
		/// </summary>
		public Project BuildNewProject(ProjectDataModel.Project oSyncProject)
		{
			int intUID = 0;
			int intProjectTaskUID = 0;

			string strLinkLag = "";

			Project oNewProject = null;
			
			try
			{
			
				if(moProjectApp == null)
				{
					moProjectApp = new ApplicationClass();
				}


				// The new project is added to whatever projects the application already holds, for
				// example next to the loaded copy during an update.
				oNewProject = moProjectApp.Projects.Add(missing, missing, missing);

				oNewProject.Name = oSyncProject.ProjectName;

				oNewProject.ProjectStart = oSyncProject.StartDate;

			
				//Create new resources in the project file
				foreach(ProjectDataModel.Resource itmProjectResource in oSyncProject.Resources)
				{
					Resource oNewResource;
					// Only the name is set on each new resource. Other resource fields keep
					// Project's defaults.
					oNewResource = oNewProject.Resources.Add(missing, missing);
					oNewResource.Name = itmProjectResource.Name;
				}

				//Create new task
				foreach(ProjectDataModel.Task itmProjectTask in oSyncProject.Tasks)
				{
					Task oNewTask;
					// Tasks are appended in model order, so the Nth task added gets ID N in an
					// empty project. The predecessor pass relies on this.
					oNewTask = oNewProject.Tasks.Add(missing, missing); 
					
					oNewTask.Name = itmProjectTask.Name;
					oNewTask.Start = itmProjectTask.StartDate;
					oNewTask.OutlineLevel = ((short)itmProjectTask.OutlineLevel);
						
					oNewTask.Priority = itmProjectTask.Priority;

					// Only non-summary tasks get an explicit duration, work and ASAP constraint.
					// Summary tasks keep what Project derives for them.
					if(itmProjectTask.IsSummary == false)
					{ 
						oNewTask.Duration = moProjectRules.ConvertProjectDurationFormat2ProjProfDuration(
													itmProjectTask.Duration,
													itmProjectTask.DurationFormat,
													((int)(oNewProject.HoursPerDay * 60)),
													((int)(oNewProject.HoursPerWeek * 60)),
													((int)oNewProject.DaysPerMonth));		 
					
						//Forces duration to calculate the work time

						oNewTask.Work = oNewTask.Duration;
						
						oNewTask.ConstraintType = PjConstraint.pjASAP;
					}

					//Get the newly create task unique ID to create a look up table with old ID's taken from source file
					intUID = oNewTask.UniqueID;
					// The model UID is the key later matched against UniqueIDs of the loaded file.
					// The map only pairs tasks correctly where the model's TaskUIDs equal the UIDs
					// in that file.
					intProjectTaskUID = itmProjectTask.TaskUID;

					if(!mhtTaskUIDLookupTable.ContainsKey(intProjectTaskUID))
					{				
						mhtTaskUIDLookupTable.Add(intProjectTaskUID, intUID);
					}
				
					//Create task assigments!
					foreach(ProjectDataModel.Assignment itmAssignment in itmProjectTask.Assignments)
					{
						// Units are split evenly over the task's assignments. For example, 4
						// assignments give 100 / 4 / 100 = 0.25 each, and one gives 1.0.
						// CopyTaskAssignmentProperties may later overwrite them with the old
						// file's units.
						double decTotalAssignments = itmProjectTask.Assignments.Count;
						double decAssignment = 100 / decTotalAssignments / 100;
						
						// The resource is addressed by the model's ResourceID. That ID must match
						// the position of the resource added above, since the resources were
						// created in model order.
						oNewTask.Assignments.Add(oNewTask.ID, itmAssignment.ResourceID, decAssignment);
					}
				}


				//Create Predecessors
				foreach(ProjectDataModel.Task itmProjectTask in oSyncProject.Tasks)
				{
					// Tasks are fetched by the model TaskID. This finds the right task only where
					// TaskIDs follow the order in which tasks were added. The same holds for
					// PredecessorID.
					Task oCurrentTask = oNewProject.Tasks[itmProjectTask.TaskID];

					foreach(ProjectDataModel.PredecessorLink	itmPredecessorLink in itmProjectTask.PredecessorLinks)
					{
						Task oPredecessorTask = oNewProject.Tasks[itmPredecessorLink.PredecessorID];

						// Lag is converted with format code 7, the code BuildPDSXmlDocument writes
						// for day units.
						strLinkLag = moProjectRules.ConvertProjectDurationFormat2ProjProfDuration(
											itmPredecessorLink.LinkLag, 
											7,
											((int)(oNewProject.HoursPerDay * 60)),
											((int)(oNewProject.HoursPerWeek * 60)),
											((int)oNewProject.DaysPerMonth));

						// The mapping is the reverse of the one used on export. A Type outside 0
						// to 3 creates no link.
						switch(itmPredecessorLink.Type)
						{
							case 0: 
								oCurrentTask.LinkPredecessors(oPredecessorTask, PjTaskLinkType.pjFinishFinish, strLinkLag);
								break;
							case 1: 
								oCurrentTask.LinkPredecessors(oPredecessorTask, PjTaskLinkType.pjFinishStart, strLinkLag);
								break;
							case 2: 
								oCurrentTask.LinkPredecessors(oPredecessorTask, PjTaskLinkType.pjStartFinish, strLinkLag);
								break;
							case 3: 
								oCurrentTask.LinkPredecessors(oPredecessorTask, PjTaskLinkType.pjStartStart, strLinkLag);
								break;
						}
					}
				}
			}
			catch (ApplicationException ex)
			{
				throw ex;
			}
			catch (Exception ex)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ExecuteCreateProjectFile", oSyncProject.ProjectFileName] + ex.Message, ex);
			}
			
			return oNewProject;
		}

		/// <summary>
		/// Refuses read-only files, then opens the file without opening its resource pool and
		/// returns whatever project is active afterwards. This needs moProjectApp to be set
		/// already.
		/// </summary>
		private Project LoadProject(string strProjectFileName)
		{

			try
			{

				//Check File Attributes
				if(IsProjectFileLocked(strProjectFileName))
				{
					throw new ApplicationException(AssemblyResource.Manager["RES_ERR_ProjectFileIsLocked", strProjectFileName]);
				}

				// pjDoNotOpenPool keeps a shared resource pool file from being opened along with a
				// project linked to it.
				PjPoolOpen oActionEnd = PjPoolOpen.pjDoNotOpenPool;
				moProjectApp.FileOpen(strProjectFileName, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, oActionEnd, missing, missing, missing, missing);

				// FileOpen returns no project, so the opened file is taken from ActiveProject.
				Project oNewProject = moProjectApp.ActiveProject;

				return oNewProject;
			}
			catch(ApplicationException ex)
			{
				throw ex;
			}
			catch(System.Exception ex) 
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_LoadProject", strProjectFileName] + ex.Message, ex);
			}
		}

		/// <summary>
		/// Linear search of the current project's tasks by UniqueID. Returns null when no task
		/// matches.
		/// </summary>
		private Task GetCurrentProjectTaskByTaskUID(int intTaskUID)
		{
			foreach(Task itmProjectTask in moCurrentProject.Tasks)
			{
				if(itmProjectTask.UniqueID == intTaskUID)
				{
					return itmProjectTask;
				}
			}
			return null;
		}
		/// <summary>
		/// Linear search of the map project's tasks by UniqueID. Returns null when no task matches.
		/// It is called once per copied task, so copying a project takes time that grows with the
		/// square of its task count.
		/// </summary>
		private Task GetMapProjectTaskByTaskUID(int intTaskUID)
		{
			foreach(Task itmProjectTask in moMapProject.Tasks)
			{
				if(itmProjectTask.UniqueID == intTaskUID)
				{
					return itmProjectTask;
				}
			}
			return null;
		}

		/// <summary>
		/// For each task in the loaded old file, finds the map task built for the same UID and
		/// copies the old task fields and assignment units onto it. The lookup table must already
		/// be filled by BuildNewProject for this model.
		/// </summary>
		private void CopyCurrentProjectData2NewProject()
		{
			int intTempTaskID = 0;

			try
			{
				foreach(Task itmCurrentProjectTask in moCurrentProject.Tasks)
				{
					// a task deleted on the map has no new task to copy to
					if(!mhtTaskUIDLookupTable.ContainsKey(itmCurrentProjectTask.UniqueID))
					{
						continue;
					}
					// The table value is the new UniqueID in the map project. For example, an old
					// UID of 12 might point to map UID 15.
					intTempTaskID = int.Parse(mhtTaskUIDLookupTable[itmCurrentProjectTask.UniqueID].ToString());

					// A null result means no map task with that UID was found, and the task is
					// skipped.
					Task oCopyToProjectTask = GetMapProjectTaskByTaskUID(intTempTaskID);

					if(oCopyToProjectTask != null)
					{
						CopyTaskProperties(itmCurrentProjectTask, oCopyToProjectTask);
						CopyTaskAssignmentProperties(itmCurrentProjectTask, oCopyToProjectTask);
					}
				
				}
			}
			catch(ApplicationException ex)
			{
				throw ex;
			}
			catch(System.Exception ex)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_CopyCurrentProjectData2NewProjectException"] + ex.Message, ex);
			}

		}

		/// <summary>
		/// Writes the map project as an .mpp file, replacing nothing itself.
		/// ExecuteUpdateExistingProjectFile has already moved the original out of the way.
		/// </summary>
		private void SaveMapProjectFile(string strProjectFileName)
		{
			try
			{
				moMapProject.SaveAs(strProjectFileName, PjFileFormat.pjMPP, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
			}
			catch(ApplicationException ex)
			{
				throw ex;	
			}
			catch(System.Exception ex)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SaveProjectFile", strProjectFileName] + ex.Message, ex);
			}
		}

		/// <summary>
		/// Copies scheduling, baseline, custom and progress fields from an old task onto its
		/// rebuilt twin. The destination's own structure, outline and links stay as built from the
		/// model.
		/// </summary>
		private void CopyTaskProperties(Task oSrcTask, Task oDestTask)
		{
					
			try
			{
				// Summary destinations are left untouched, so the later checks for non-summary
				// tasks always pass at those points.
				if(((bool)oDestTask.Summary))
				{
					return;
				}
					
						
				// Both the primary baseline and Baseline1 values are carried over, so the rebuilt
				// file keeps the old file's baseline figures.
				oDestTask.BaselineCost = oSrcTask.BaselineCost;
				oDestTask.BaselineDuration = oSrcTask.BaselineDuration;
				oDestTask.BaselineDurationEstimated = oSrcTask.BaselineDurationEstimated;
				oDestTask.BaselineFinish = oSrcTask.BaselineFinish;
				oDestTask.BaselineStart = oSrcTask.BaselineStart;
				oDestTask.BaselineWork = oSrcTask.BaselineWork;
				oDestTask.Baseline1Cost = oSrcTask.Baseline1Cost;
				oDestTask.Baseline1Duration = oSrcTask.Baseline1Duration;
				oDestTask.Baseline1DurationEstimated = oSrcTask.Baseline1DurationEstimated;
				oDestTask.Baseline1Finish = oSrcTask.Baseline1Finish;
				oDestTask.Baseline1Start = oSrcTask.Baseline1Start;
				oDestTask.Baseline1Work = oSrcTask.Baseline1Work;
				oDestTask.Calendar = oSrcTask.Calendar;
				oDestTask.ConstraintDate = oSrcTask.ConstraintDate;
				oDestTask.ConstraintType = oSrcTask.ConstraintType;
				oDestTask.Contact = oSrcTask.Contact;
				oDestTask.Cost1 = oSrcTask.Cost1;
				oDestTask.Cost2 = oSrcTask.Cost2;
				oDestTask.Cost3 = oSrcTask.Cost3;
				oDestTask.Date1 = oSrcTask.Date1;
				oDestTask.Date2 = oSrcTask.Date2;
				oDestTask.Date3 = oSrcTask.Date3;
				oDestTask.Deadline = oSrcTask.Deadline;

				if(((bool)oDestTask.Summary) == false)
				{
					oDestTask.Duration1 = oSrcTask.Duration1;
					oDestTask.Duration1Estimated = oSrcTask.Duration1Estimated;
					oDestTask.Duration2 = oSrcTask.Duration2;
					oDestTask.Duration2Estimated = oSrcTask.Duration2Estimated;
					oDestTask.Duration3 = oSrcTask.Duration3;
					oDestTask.Duration3Estimated = oSrcTask.Duration3Estimated;
				}

				if(((bool)oDestTask.Summary) == false)
				{
					oDestTask.EarnedValueMethod = oSrcTask.EarnedValueMethod;
					oDestTask.EffortDriven = oSrcTask.EffortDriven;
				}
				
				if(((bool)oDestTask.Summary) == false)
				{
					oDestTask.Estimated = oSrcTask.Estimated;
				}

				if(((bool)oDestTask.Summary) == false)
				{
					oDestTask.Finish = oSrcTask.Finish;
				}
				oDestTask.Finish1 = oSrcTask.Finish1;
				oDestTask.Finish2 = oSrcTask.Finish2;
				oDestTask.Finish3 = oSrcTask.Finish3;
				oDestTask.FixedCost = oSrcTask.FixedCost;
				oDestTask.FixedCostAccrual = oSrcTask.FixedCostAccrual;
				oDestTask.FixedDuration = oSrcTask.FixedDuration;
				oDestTask.Flag1 = oSrcTask.Flag1;
				oDestTask.Flag2 = oSrcTask.Flag2;
				oDestTask.Flag3 = oSrcTask.Flag3;
				oDestTask.HideBar = oSrcTask.HideBar;
				oDestTask.Hyperlink = oSrcTask.Hyperlink;
				oDestTask.HyperlinkAddress = oSrcTask.HyperlinkAddress;
				oDestTask.HyperlinkHREF = oSrcTask.HyperlinkHREF;
				oDestTask.HyperlinkScreenTip = oSrcTask.HyperlinkScreenTip;
				oDestTask.HyperlinkSubAddress = oSrcTask.HyperlinkSubAddress;
				oDestTask.LevelingCanSplit = oSrcTask.LevelingCanSplit;

				if(((bool)oDestTask.Summary) == false)
				{
					// LevelIndividualAssignments is copied only when the source has it set, so a
					// false source leaves the destination value as it is.
					if(((bool)oSrcTask.LevelIndividualAssignments))
					{
						oDestTask.LevelIndividualAssignments = oSrcTask.LevelIndividualAssignments;
					}
				}

				oDestTask.Marked = oSrcTask.Marked;
				oDestTask.Notes = oSrcTask.Notes;
				oDestTask.Number1 = oSrcTask.Number1;
				oDestTask.Number2 = oSrcTask.Number2;
				oDestTask.Number3 = oSrcTask.Number3;
				oDestTask.OutlineCode1 = oSrcTask.OutlineCode1;
				oDestTask.OutlineCode2 = oSrcTask.OutlineCode2;
				oDestTask.OutlineCode3 = oSrcTask.OutlineCode3;
				
				if(((bool)oDestTask.Summary) == false)
				{
					// Progress fields are copied only when the source value is nonzero. A zero in
					// the old file therefore leaves the value set while the task was built.
					if(Convert.ToInt16(oSrcTask.PhysicalPercentComplete) != 0)
					{
						oDestTask.PhysicalPercentComplete = oSrcTask.PhysicalPercentComplete;
					}
					if(Convert.ToInt16(oSrcTask.PercentComplete) != 0)
					{
						oDestTask.PercentComplete = oSrcTask.PercentComplete;
					}
					if(Convert.ToInt16(oSrcTask.PercentWorkComplete) != 0)
					{
						oDestTask.PercentWorkComplete = oSrcTask.PercentWorkComplete;
					}
				}

				oDestTask.Priority = oSrcTask.Priority;
		
				if(((bool)oDestTask.Summary) == false)
				{
					// Like the progress fields, remaining duration is copied only when it is
					// nonzero in the source.
					if(Convert.ToInt32(oSrcTask.RemainingDuration) != 0)
					{
						oDestTask.RemainingDuration = oSrcTask.RemainingDuration;
					}
				}

				if(((bool)oDestTask.Summary) == false)
				{
					if(Convert.ToDouble(oSrcTask.RemainingWork) != 0)
					{
						oDestTask.RemainingWork = oSrcTask.RemainingWork;
					}
				}

				if(((bool)oDestTask.Summary) == false)
				{
					oDestTask.ResumeNoEarlierThan = oSrcTask.ResumeNoEarlierThan;
				}
				oDestTask.Rollup = oSrcTask.Rollup;
				
				if(((bool)oDestTask.Summary) == false)
				{
					oDestTask.Start1 = oSrcTask.Start1;
					oDestTask.Start2 = oSrcTask.Start2;
					oDestTask.Start3 = oSrcTask.Start3;
				}

				if(((bool)oDestTask.Summary) == false)
				{
					oDestTask.Stop = oSrcTask.Stop;
					oDestTask.Subproject = oSrcTask.Subproject;
					oDestTask.SubProjectReadOnly = oSrcTask.SubProjectReadOnly;
				}

				oDestTask.Text1 = oSrcTask.Text1;
				oDestTask.Text2 = oSrcTask.Text2;
				oDestTask.Text3 = oSrcTask.Text3;
				
				if(((bool)oDestTask.Summary) == false)
				{
					oDestTask.Type = oSrcTask.Type;
				}
				
				if(((bool)oDestTask.Summary) == false)
				{
					// Work is copied last and only when nonzero. A task with no recorded work in
					// the old file keeps the work set from its duration in BuildNewProject.
					if(Convert.ToDouble(oSrcTask.Work) != 0)
					{
						oDestTask.Work = oSrcTask.Work;
					}
				}
			}
			catch(System.Exception ex)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_CopyTaskProperties"] + ex.Message, ex);
			}
		}

		/// <summary>
		/// For each assignment on a non-summary destination task, finds the source assignment with
		/// the same resource name and copies its units. This replaces the even split set by
		/// BuildNewProject. Destination assignments with no matching name keep the split value.
		/// </summary>
		private void CopyTaskAssignmentProperties(Task oSrcTask, Task oDestTask)
		{
			try
			{
				if(((bool)oDestTask.Summary))
				{
					return;
				}

				// Project collections are 1-based, so the index runs from 1 to Count inclusive.
				for(int intIndex = 1; intIndex <= (int)oDestTask.Assignments.Count; intIndex ++)
				{
					Assignment oDestTaskAssignment = oDestTask.Assignments[intIndex];	
					if(oDestTaskAssignment != null)
					{
						// Matching is by resource name, not ID, because resource IDs in the
						// rebuilt project need not equal those in the old file.
						Assignment oSrcTaskAssignment =  GetTaskAssignmentByResourceName(oSrcTask, oDestTaskAssignment.ResourceName);
						if(oSrcTaskAssignment != null)
						{
							oDestTaskAssignment.Units = oSrcTaskAssignment.Units;
						}
					}
				}
			}
			catch(System.Exception ex)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_CopyTaskAssignmentProperties"] + ex.Message, ex);
			}
		}

		/// <summary>
		/// Derives a duration format code from the text shown in the task's Duration cell. It moves
		/// the selection to the task by ID, reads the cell text and matches its unit word. It
		/// depends on moProjectApp's active project and changes that project's selection.
		/// </summary>
		private int ExtractAndConvertDurationFormat(int intTaskID)
		{
			string strTaskDurationString = "";
			string[] arrTaskDurationString;

			try
			{
				// EditGoTo selects the row with that task ID, and SelectTaskCell then moves to its
				// Duration column, so ActiveCell holds that task's duration text.
				moProjectApp.EditGoTo(intTaskID, missing);
				moProjectApp.SelectTaskCell(missing, "Duration", missing);
				strTaskDurationString = moProjectApp.ActiveCell.Text.ToUpper();

				arrTaskDurationString = strTaskDurationString.Split(' ');
				
				string strUnitValue = "";

				// Text is upper-cased and split on single spaces, and exactly two parts are
				// needed. For example, "5 TAGE" gives "TAGE", while "5T" or "5  DAYS" give other
				// counts and return 5.
				if ((int)arrTaskDurationString.Length == 2)
				{
					strUnitValue = arrTaskDurationString[1].ToUpper(); 
				}
				else
				{
					return 5;
				}

				// German unit spellings are tested first and English ones after. "MIN" variants
				// are checked before the bare "M", so "M" alone means month. For example, "3
				// WEEKS" returns 9 and "2 MONATE" returns 11.
				if(strUnitValue.Equals("MIN") ||
					strUnitValue.Equals("MIN.") ||
					strUnitValue.Equals("MINUTE") ||
					strUnitValue.Equals("MINUTEN"))
				{
					return 5;
				}

				if(strUnitValue.Equals("H") ||
					strUnitValue.Equals("STD") ||
					strUnitValue.Equals("STUNDE") ||
					strUnitValue.Equals("STUNDEN"))
				{
					return 5;
				}

				if(strUnitValue.Equals("T") ||
					strUnitValue.Equals("TAG") ||
					strUnitValue.Equals("TAGE"))
				{
					return 7;
				}

				if(strUnitValue.Equals("W") ||
					strUnitValue.Equals("WOCHE") ||
					strUnitValue.Equals("WOCHEN"))
				{
					return 9;
				}

				if(strUnitValue.Equals("M") ||
					strUnitValue.Equals("MONAT") ||
					strUnitValue.Equals("MONATE"))
				{
					return 11;
				}


				// English spellings. A unit with a trailing mark, such as "DAYS?" for an estimated
				// duration, matches none of the checks and falls through to the default.
				if(strUnitValue.Equals("MIN") ||
					strUnitValue.Equals("MIN.") ||
					strUnitValue.Equals("MINUTE") ||
					strUnitValue.Equals("MINUTES"))
				{
					return 5;
				}

				if(strUnitValue.Equals("H") ||
					strUnitValue.Equals("HOUR") ||
					strUnitValue.Equals("HOURS"))
				{
					return 5;
				}

				if(strUnitValue.Equals("D") ||
					strUnitValue.Equals("DAY") ||
					strUnitValue.Equals("DAYS"))
				{
					return 7;
				}

				if(strUnitValue.Equals("W") ||
					strUnitValue.Equals("WEEK") ||
					strUnitValue.Equals("WEEKS"))
				{
					return 9;
				}

				if(strUnitValue.Equals("M") ||
					strUnitValue.Equals("MONTH") ||
					strUnitValue.Equals("MONTHS"))
				{
					return 11;
				}

				return 5;	//Default ProjPro will always merge for us to hours
			}
			catch(Exception ex)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_ExtractingDurationFormat", intTaskID.ToString()] + ex.Message, ex);
			}

		}

		private void DebugProject(string strMessage, Project oProject)
		{
			#region Debugging		
			foreach(Task itmProjectTask in oProject.Tasks)
			{
				Assignments oTaskAssignment = itmProjectTask.Assignments;
				foreach(Assignment itmTaskAssignment in oTaskAssignment)
				{
				}

				Tasks oTaskParentTasks = itmProjectTask.PredecessorTasks;
				foreach(Task itmTaskParentTask in oTaskParentTasks)
				{
				}


				TaskDependencies oTaskDependencies = itmProjectTask.TaskDependencies;
				foreach(TaskDependency itmTaskDependency in oTaskDependencies)
				{
				}
			}
			foreach(Resource itmProjectResource in oProject.Resources)
			{
			}
			#endregion
		}

		/// <summary>
		/// Returns the first assignment of the task whose resource name equals the given name
		/// exactly, using an ordinal, case-sensitive comparison. Returns null when none matches,
		/// including when the task has no assignments.
		/// </summary>
		private Assignment GetTaskAssignmentByResourceName(Task oTask, string strSearchResourceName)
		{
			try
			{
				for(int intIndex = 1; intIndex <= oTask.Assignments.Count; intIndex++)
				{
					Assignment oTaskAssignment = oTask.Assignments[intIndex];
					if(oTaskAssignment != null)
					{
						if(oTaskAssignment.ResourceName == strSearchResourceName)
						{
							return oTaskAssignment;
						}
					}
				}

				return null;
			}
			catch(Exception ex)
			{
				throw new ApplicationException(CLASSNAME + AssemblyResource.Manager["RES_ERR_SearchTaskAssignment"] + ex.Message, ex);
			}
		}

		#endregion


		#region IDisposable Members

		/// <summary>
		/// Releases the COM wrappers for the application and the current project and clears both
		/// fields. It calls no Quit, and moMapProject is not touched here.
		/// </summary>
		public void Dispose()
		{
			if(moProjectApp != null)
			{
				if(System.Runtime.InteropServices.Marshal.IsComObject(moProjectApp))
					System.Runtime.InteropServices.Marshal.ReleaseComObject(moProjectApp);
				moProjectApp = null;
			}
		
			if(moCurrentProject != null)
			{
				if(System.Runtime.InteropServices.Marshal.IsComObject(moCurrentProject))
					System.Runtime.InteropServices.Marshal.ReleaseComObject(moCurrentProject);
				moCurrentProject = null;
			}
		}

		#endregion
	}
}
