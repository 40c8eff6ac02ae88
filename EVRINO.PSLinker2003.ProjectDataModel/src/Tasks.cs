using System;
using System.Collections;
using System.Collections.Specialized;

namespace EVRINO.PSLinker2003.ProjectDataModel
{
	/// <summary>
	/// EVRINO.PSLinker2003.ProjectDataModel.Tasks
	/// Tasks collection object.
	/// </summary>
	public class Tasks : NameObjectCollectionBase, System.Collections.IEnumerable
	{
		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public Tasks()
			: base()
		{
		}
		#endregion

		#region Collection Properties
		/// <summary>
		/// Index class instance property.
		/// </summary>
		public Task this[int index]
		{
			get{ return (Task)BaseGet(index); }
			set{ BaseSet(index,value); }
		}
		/// <summary>
		/// Key class instance property.
		/// </summary>
		public Task this[string key]
		{
			get{ return (Task)BaseGet(key); }
			set{ BaseSet(key,value);}
		}
		#endregion

		#region Collection Methods
		/// <summary>
		/// KeyExists class method.
		/// </summary>
		/// <param name="key">A string key (maps to a Task UID).</param>
		/// <returns>Returns true if the key exists in the Tasks collection.</returns>
		public bool KeyExists(string key)
		{
			if(this[key] != null)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Add class method.
		/// </summary>
		/// <param name="key">A string key (maps to a Task UID).</param>
		/// <param name="value">A Task class object.</param>
		public void Add(string key, Task value)
		{
			BaseAdd(key,value);
		}
		/// <summary>
		/// Remove class method.
		/// </summary>
		/// <param name="key">The key to remove.</param>
		public void Remove(string key)
		{
			BaseRemove(key);
		}
		/// <summary>
		/// Remove class method.
		/// </summary>
		/// <param name="index">Index of the key to remove.</param>
		public void Remove(int index)
		{
			BaseRemoveAt(index);
		}
		/// <summary>
		/// Clear class method.
		/// </summary>
		public void Clear()
		{
			BaseClear();
		}
		/// <summary>
		/// GetEnumerator class method.
		/// Returns a TasksEnumerator object.
		/// </summary>
		/// <returns>A TasksEnumerator object.</returns>
		public IEnumerator GetEnumerator()
		{
			return new TasksEnumerator(this);
		}
		/// <summary>
		/// Sort method of the Tasks collection by ascending Task ID.
		/// </summary>
		/// <returns>Returns a sorted ArrayList.</returns>
		public ArrayList SortByTaskID()
		{
			Task[] objTasks = (Task[])BaseGetAllValues(typeof(Task));
			ArrayList listTasks = new ArrayList(objTasks);
			listTasks.Sort(new TaskIDComparer());
			return listTasks;
		}
		#endregion
	}
	/// <summary>
	/// EVRINO.PSLinker2003.ProjectDataModel.TasksEnumerator
	/// TasksEnumerator object returned to Tasks.GetEnumerator() method.
	/// </summary>
	internal class TasksEnumerator : IEnumerator
	{
		private Tasks moTasks;
		private int position = -1;

		public TasksEnumerator(Tasks oTasks)
		{
			moTasks = oTasks;
		}

		public bool MoveNext()
		{
			if(position < moTasks.Count - 1)
			{
				position++;
				return true;
			}
			else
			{
				return false;
			}
		}

		public void Reset()
		{
			position = -1;
		}

		public object Current
		{
			get{return moTasks[position];}
		}
	}

	/// <summary>
	/// Compares two Task objects by ascending TaskID.
	/// </summary>
	internal class TaskIDComparer : IComparer
	{
		public int Compare(object left, object right)
		{
			if (left == null && right == null)
			{
				return 0;
			}

			Task taskLeft = left as Task;
			Task taskRight = right as Task;

			if (taskLeft == null || taskRight == null)
			{
				throw new NullReferenceException("Comparing Null Objects!");
			}

			return taskLeft.TaskID.CompareTo(taskRight.TaskID);
		}
	}
}
