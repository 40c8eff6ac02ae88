// Stand-in for Microsoft Project 2003's automation (Microsoft.Office.Interop.MSProject), not the real
// product: the Application object with the members the add-in calls. Projects live in memory; a
// file name is a project file of the stand-in's own XML format (ProjectFile.cs); a name beginning
// with "<>\" is a project on Project Server, reached through its PDS (ProjectServerAccess.cs).
using System;
using System.Collections;
using System.IO;

namespace Microsoft.Office.Interop.MSProject
{
	public class ApplicationClass
	{
		internal const string ServerPrefix = "<>\\";

		private readonly Projects mProjects;
		private Project mActiveProject;
		private Task mSelectedTask;
		private string mSelectedField;

		public ApplicationClass()
		{
			mProjects = new Projects(this);
			Visible = true;
			ScreenUpdating = true;
			DisplayWindowsInTaskbar = true;
		}

		public bool DisplayWindowsInTaskbar { get; set; }
		public bool ScreenUpdating { get; set; }
		public bool Visible { get; set; }

		public Projects Projects
		{
			get { return mProjects; }
		}

		public Project ActiveProject
		{
			get
			{
				if (mActiveProject == null)
					throw new InvalidOperationException("No project is open.");
				return mActiveProject;
			}
		}

		internal void Activate(Project project)
		{
			mActiveProject = project;
		}

		/// <summary>
		/// Opens a project file, or with "<>\name" the server project of that name, as the active
		/// project. Only the name is used; the other arguments are the real method's options.
		/// </summary>
		public bool FileOpen(object Name, object ReadOnly, object Merge, object TaskInformation, object Table,
			object Sheet, object NoAuto, object UserID, object DatabasePassWord, object FormatID, object Map,
			PjPoolOpen openPool, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended,
			object XMLName)
		{
			string name = (string)Name;
			Project project = new Project(this);
			if (name.StartsWith(ServerPrefix))
				ProjectServerAccess.Open(project, name.Substring(ServerPrefix.Length));
			else
				ProjectFile.Read(project, name);
			project.FullName = name;
			mProjects.Insert(project);
			mActiveProject = project;
			return true;
		}

		/// <summary>Saves the active project where it came from (its file or its server).</summary>
		public bool FileSave()
		{
			Project project = ActiveProject;
			if (project.FullName == null)
				throw new InvalidOperationException("The project has no file name; use SaveAs.");
			project.Save(project.FullName);
			return true;
		}

		/// <summary>Closes the active project; with pjDoNotSave its changes are dropped.</summary>
		public bool FileClose(PjSaveType Save, object NoAuto)
		{
			mProjects.Remove(ActiveProject);
			mActiveProject = mProjects.Count > 0 ? mProjects[mProjects.Count] : null;
			return true;
		}

		/// <summary>Closes every project and ends the client session (a running WINPROJ stand-in exits).</summary>
		public void Quit(PjSaveType SaveChanges)
		{
			while (mProjects.Count > 0)
				mProjects.Remove(mProjects[1]);
			mActiveProject = null;
			ClientSession.End();
		}

		/// <summary>Selects the task with the given ID in the active project.</summary>
		public bool EditGoTo(object ID, object Date)
		{
			mSelectedTask = ActiveProject.Tasks[Convert.ToInt32(ID)];
			mSelectedField = null;
			return true;
		}

		/// <summary>Selects a cell (field) of the selected task's row.</summary>
		public bool SelectTaskCell(object Row, object Column, object RowRelative)
		{
			if (mSelectedTask == null)
				throw new InvalidOperationException("No task is selected.");
			mSelectedField = (string)Column;
			return true;
		}

		public Cell ActiveCell
		{
			get
			{
				if (mSelectedTask == null || mSelectedField == null)
					throw new InvalidOperationException("No cell is selected.");
				return new Cell(mSelectedTask.FieldText(mSelectedField));
			}
		}
	}

	public class Cell
	{
		private readonly string mText;

		internal Cell(string text)
		{
			mText = text;
		}

		public string Text
		{
			get { return mText; }
		}
	}

	public class Projects
	{
		private readonly ApplicationClass mApplication;
		private readonly ArrayList mItems = new ArrayList();
		private int mLastID;

		internal Projects(ApplicationClass application)
		{
			mApplication = application;
		}

		public int Count
		{
			get { return mItems.Count; }
		}

		/// <summary>1-based, in the order the projects were opened.</summary>
		internal Project this[int index]
		{
			get { return (Project)mItems[index - 1]; }
		}

		/// <summary>Adds a new empty project and makes it the active one.</summary>
		public Project Add(object DisplayProjectInfo, object Template, object FileNewDialog)
		{
			Project project = new Project(mApplication);
			project.Name = "Project" + (mLastID + 1);
			Insert(project);
			mApplication.Activate(project);
			return project;
		}

		internal void Insert(Project project)
		{
			project.ID = ++mLastID;
			mItems.Add(project);
		}

		internal void Remove(Project project)
		{
			mItems.Remove(project);
		}
	}
}
