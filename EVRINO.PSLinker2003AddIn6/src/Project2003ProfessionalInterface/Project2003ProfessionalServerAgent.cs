/*
 * Starts or reuses the desktop Project client process, holds its automation object, and through it
 * opens plans, saves the active plan and closes the client. LaunchProject2003Client must run
 * first, because it sets both the process and the application object that every other public
 * method uses. Each step waits for the client to go input-idle before automating it. Fixed sleeps
 * follow starting, opening and saving. Failures are rethrown as ApplicationException with a
 * localized message.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MSProject	      = Microsoft.Office.Interop.MSProject;

using EVRINO.PSLinkerAddIn;
using EVRINO.PSLinkerAddIn.Configuration;
using EVRINO.PSLinkerAddIn.Project2003ServerInterface;
using System.Runtime.InteropServices;


namespace EVRINO.PSLinkerAddIn.Project2003ProfessionalInterface
{
	/// <summary>
	/// A MS Project2003 Professional PlugIn to handle the interfacing to MS Project
	/// </summary>

	public class Project2003ProfessionalServerAgent
	{
		#region Properties & Internal Vars...


		// The name of MS Projects process to detect its instances
		private const string MSPROJPROCESSNAME	  = "WINPROJ";


		// The internal system object providing access to Microsoft Projects Object Model
		private System.Diagnostics.Process		 moProjectProcess;
		/// <summary>
		/// Set only by LaunchProject2003Client; ProjectApp exposes it so callers can automate the
		/// client directly.
		/// </summary>
		private MSProject.ApplicationClass		 moProjectApp;


		public MSProject.ApplicationClass ProjectApp
		{
			get	{ return moProjectApp; }
		}


		// Internal process ID control
		private int			mintProjProcessID		= 0;
		
		/// <summary>
		/// Passed for every optional FileOpen argument, so the client uses its own default for each
		/// one.
		/// </summary>
		private object missing = System.Reflection.Missing.Value;
		
		#endregion

		#region Constructor...

		public Project2003ProfessionalServerAgent()
		{
		}

		#endregion
		
		#region Public methods...

		/// <summary>
		/// Starts the MS Projects GUI process and gets its interface object
		/// </summary>
		public void LaunchProject2003Client()
		{
			try
			{
				LaunchOrGetProjectProcess();

				moProjectApp = new MSProject.ApplicationClass();

				// Waits for input idle when the process does not report that it responds, so
				// automation only proceeds once the client's window answers messages.
				if(!moProjectProcess.Responding)
				{
					moProjectProcess.WaitForInputIdle();
				}
			}
			catch(ApplicationException AppExc)
			{
				throw AppExc;
			}
			catch(Exception exc)
			{
				throw new System.ApplicationException(AssemblyResource.Manager["RES_ERR_LaunchProject2003Client"] + exc.Message, exc);
			}
		}

	
		/// <summary>
		/// Closes the MS Project GUI without saving activ project
		/// </summary>
		public void CloseProject2003Client()
		{
			try
			{
				moProjectProcess.WaitForInputIdle();
				// pjDoNotSave discards unsaved changes in the open plans.
				moProjectApp.Quit(MSProject.PjSaveType.pjDoNotSave);
			}
			catch(Exception exc)
			{
				throw new System.ApplicationException(AssemblyResource.Manager["RES_ERR_CloseProject2003Client"] + exc.Message, exc);
			}
			finally
			{
				// Runs whether Quit succeeds or fails, releasing this side's reference to the
				// client's COM object. The field is not cleared, so LaunchProject2003Client has to
				// run again before any further automation.
				if(Marshal.IsComObject(moProjectApp))
					Marshal.ReleaseComObject(moProjectApp);
			}
		}

	
		/// <summary>
		/// Opens an existing Microsoft Project File without opening the global resource pool
		/// </summary>
		/// <param name="strProjectName"></param>
		
		public void LoadProject(string strProjectName)
		{
			try
			{
				moProjectProcess.WaitForInputIdle();
				
				// Add a project with no template
				moProjectApp.Projects.Add(false, "", false);
				
				MSProject.PjPoolOpen		pjPoolOpen = MSProject.PjPoolOpen.pjDoNotOpenPool;
				// The plan name gets the fixed prefix shown here, and pjDoNotOpenPool keeps the
				// shared resource pool closed, so only the plan itself is opened.
				moProjectApp.FileOpen("<>\\" + strProjectName, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, pjPoolOpen, missing, missing, missing, missing);
	
				// Fixed 3-second pause after the open call before control returns to the caller.
				System.Threading.Thread.Sleep(3000);
			}
			catch(Exception exc)
			{
				throw new System.ApplicationException(AssemblyResource.Manager["RES_ERR_LoadProject", strProjectName] + exc.Message, exc);
			}
		}

		/// <summary>
		/// Savess the activ project without any dialogs
		/// </summary>
		public void SaveActiveProject()
		{
			try
			{
				moProjectProcess.WaitForInputIdle();
				moProjectApp.FileSave();
				// Same fixed 3-second pause after saving.
				System.Threading.Thread.Sleep(3000);
			}
			catch(Exception exc)
			{
				throw new System.ApplicationException(AssemblyResource.Manager["RES_ERR_SaveActiveProject"] + exc.Message, exc);
			}
		}

		#endregion

		#region Helper Functions...

		/// <summary>
		/// Scans all running processes and returns the Id of the first whose name matches exactly
		/// (case-sensitive), or 0 when none does. With several client instances running, which one
		/// is found depends on the order GetProcesses returns them in.
		/// </summary>
		private int GetProcessID(string strProcessName)
		{
			System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();
			
			if (processes.Length == 0)
			{
				return 0;
			}

			int pid;
			foreach (System.Diagnostics.Process process in processes)
			{ 
				if (process.ProcessName == strProcessName)
				{
					pid = process.Id;
				    return pid;
				}
			}
			return 0;
		}


		private void LaunchOrGetProjectProcess()
		{
			string strArguments = "";
			string strProcessName = "";

			try
			{
				// Either Connect to an existing required project-client instance to save time...
				mintProjProcessID = GetProcessID(MSPROJPROCESSNAME);
				// A positive Id means a client is already running, so that process is attached to
				// instead of starting a second one.
				if (mintProjProcessID > 0)
				{
					moProjectProcess = System.Diagnostics.Process.GetProcessById(mintProjProcessID);
				}
				// ...or launch a new one
				else
				{
					moProjectProcess = new System.Diagnostics.Process();

					strProcessName = AppConfiguration.ProjectClientAppName;
					moProjectProcess.StartInfo.FileName			= strProcessName;

					// The configured server URL is passed to the new client after a /s switch.
					strArguments  = " /s " + "\"" + AppConfiguration.ProjectServerUrl + "\"";
					moProjectProcess.StartInfo.Arguments		= strArguments;

					moProjectProcess.StartInfo.WindowStyle		= System.Diagnostics.ProcessWindowStyle.Minimized;
					moProjectProcess.StartInfo.CreateNoWindow	= true;
					moProjectProcess.StartInfo.UseShellExecute	= true;

					moProjectProcess.Start();
					// Waits for the new client to go idle, then adds a fixed 8-second pause before
					// returning.
					moProjectProcess.WaitForInputIdle();

					// allow object initialization time
					System.Threading.Thread.Sleep(8000);
				}
			}
			catch(Exception exc)
			{
				throw new System.ApplicationException(AssemblyResource.Manager["RES_ERR_LaunchOrGetProjectProcess"] + exc.Message, exc);
			}
		}

		#endregion
	}
}
