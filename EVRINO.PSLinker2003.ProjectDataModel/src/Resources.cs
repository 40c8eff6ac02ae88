using System;
using System.Collections;
using System.Collections.Specialized;

namespace EVRINO.PSLinker2003.ProjectDataModel
{
	/// <summary>
	/// EVRINO.PSLinker2003.ProjectDataModel.Resources
	/// Resources collection object.
	/// </summary>
	public class Resources : NameObjectCollectionBase, System.Collections.IEnumerable
	{
		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public Resources()
		{
		}
		#endregion

		#region Collection Properties
		/// <summary>
		/// Index class instance property.
		/// </summary>
		public Resource this[int index]
		{
			get{ return (Resource)BaseGet(index); }
			set{ BaseSet(index,value); }
		}
		/// <summary>
		/// Key class instance property.
		/// </summary>
		public Resource this[string key]
		{
			get{ return (Resource)BaseGet(key); }
			set{ BaseSet(key,value);}
		}
		#endregion

		#region Collection Methods
		/// <summary>
		/// KeyExists class method.
		/// </summary>
		/// <param name="key">A string key (maps to a resource UID).</param>
		/// <returns>Returns true if the key exists in the Resources collection.</returns>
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
		/// <param name="key">A string key (maps to a resource UID).</param>
		/// <param name="value">A Resource class object.</param>
		public void Add(string key, Resource value)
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
		/// Returns a ResourcesEnumerator object.
		/// </summary>
		/// <returns>A ResourcesEnumerator object.</returns>
		public IEnumerator GetEnumerator()
		{
			return new ResourcesEnumerator(this);
		}
		#endregion
	}

	/// <summary>
	/// EVRINO.PSLinker2003.ProjectDataModel.ResourcesEnumerator
	/// ResourceEnumerator object returned to Resources.GetEnumerator() method. 
	/// </summary>
	internal class ResourcesEnumerator : IEnumerator
	{
		private Resources moResources;
		private int position = -1;

		/// <summary>
		/// ResourcesEnumerator class constructor.
		/// </summary>
		/// <param name="oResources">The Resources collection to enumerate.</param>
		public ResourcesEnumerator(Resources oResources)
		{
			moResources = oResources;
		}

		/// <summary>
		/// MoveNext class method.
		/// </summary>
		/// <returns>True if the enumerator can advance.</returns>
		public bool MoveNext()
		{
			if(position < moResources.Count - 1)
			{
				position++;
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Reset class method.
		/// </summary>
		public void Reset()
		{
			position = -1;
		}

		/// <summary>
		/// Current class property.
		/// </summary>
		public object Current
		{
			get{return moResources[position];}
		}
	}
}
