// Stand-in for Microsoft Project 2003's automation (Microsoft.Office.Interop.MSProject), not the real
// product: the collections of tasks, resources, assignments and task links, with the members the
// add-in calls. Indexes are 1-based; a task's or resource's index is its ID.
using System;
using System.Collections;

namespace Microsoft.Office.Interop.MSProject
{
	public class Tasks : IEnumerable
	{
		private readonly Project mProject;
		private readonly ArrayList mItems;

		internal Tasks(Project project) : this(project, new ArrayList())
		{
		}

		internal Tasks(Project project, ArrayList items)
		{
			mProject = project;
			mItems = items;
		}

		public int Count => mItems.Count;

		/// <summary>The task with the given ID.</summary>
		public Task this[object Index] => (Task)mItems[Convert.ToInt32(Index) - 1];

		internal Task At(int index) => (Task)mItems[index];
		internal int IndexOf(Task task) => mItems.IndexOf(task);

		/// <summary>Adds a task at the end of the project.</summary>
		public Task Add(object Name, object Before)
		{
			Task task = new Task(mProject);
			task.UniqueID = mProject.NextTaskUID++;
			if (Name is string)
				task.Name = (string)Name;
			mItems.Add(task);
			return task;
		}

		internal void Insert(Task task)
		{
			mItems.Add(task);
			if (task.UniqueID >= mProject.NextTaskUID)
				mProject.NextTaskUID = task.UniqueID + 1;
		}

		public IEnumerator GetEnumerator() => mItems.GetEnumerator();
	}

	public class Resources : IEnumerable
	{
		private readonly Project mProject;
		private readonly ArrayList mItems = new ArrayList();

		internal Resources(Project project)
		{
			mProject = project;
		}

		public int Count => mItems.Count;

		internal Resource At(int index) => (Resource)mItems[index];
		internal int IndexOf(Resource resource) => mItems.IndexOf(resource);

		/// <summary>Adds a work resource at the end of the resource list.</summary>
		public Resource Add(object Name, object Before)
		{
			Resource resource = new Resource(mProject);
			resource.UniqueID = mProject.NextResourceUID++;
			if (Name is string)
				resource.Name = (string)Name;
			mItems.Add(resource);
			return resource;
		}

		internal void Insert(Resource resource)
		{
			mItems.Add(resource);
			if (resource.UniqueID >= mProject.NextResourceUID)
				mProject.NextResourceUID = resource.UniqueID + 1;
		}

		internal Resource FindByUniqueID(int uniqueID)
		{
			foreach (Resource resource in mItems)
				if (resource.UniqueID == uniqueID)
					return resource;
			return null;
		}

		public IEnumerator GetEnumerator() => mItems.GetEnumerator();
	}

	/// <summary>The assignments of one task.</summary>
	public class Assignments : IEnumerable
	{
		private readonly Task mTask;

		internal Assignments(Task task)
		{
			mTask = task;
		}

		public int Count => mTask.AssignmentList.Count;

		public Assignment this[object Index] => (Assignment)mTask.AssignmentList[Convert.ToInt32(Index) - 1];

		/// <summary>Assigns the resource with ResourceID to the task with TaskID at Units (1 = 100%).</summary>
		public Assignment Add(object TaskID, object ResourceID, object Units)
		{
			Project project = mTask.Project;
			Task task = project.Tasks[TaskID];
			int resourceID = Convert.ToInt32(ResourceID);
			if (resourceID < 1 || resourceID > project.Resources.Count)
				throw new ArgumentException("There is no resource with ID " + resourceID + ".");
			Assignment assignment = new Assignment(task, project.Resources.At(resourceID - 1));
			assignment.UniqueID = project.NextAssignmentUID++;
			assignment.Units = Units is System.Reflection.Missing ? 1.0 : Convert.ToDouble(Units);
			task.AssignmentList.Add(assignment);
			return assignment;
		}

		public IEnumerator GetEnumerator() => mTask.AssignmentList.GetEnumerator();
	}

	public class TaskDependencies : IEnumerable
	{
		private readonly ArrayList mItems;

		internal TaskDependencies(ArrayList items)
		{
			mItems = items;
		}

		public IEnumerator GetEnumerator() => mItems.GetEnumerator();
	}

	/// <summary>A link from a predecessor (From) to a successor (To); Lag in minutes.</summary>
	public class TaskDependency
	{
		internal TaskDependency(Task from, Task to, PjTaskLinkType type, int lag)
		{
			From = from;
			To = to;
			Type = type;
			Lag = lag;
		}

		public Task From { get; }
		public Task To { get; }
		public PjTaskLinkType Type { get; }
		public object Lag { get; }
	}
}
