/*
 * Keeps Assignment objects in a keyed, ordered collection built on NameObjectCollectionBase, with
 * access by position or string key. SortByAssnUID copies the values into a new ArrayList and sorts
 * that copy by AssnUID, leaving the collection's own order unchanged. Enumeration goes through a
 * small index-based enumerator that walks the values in insertion order.
 */
using System;
using System.Collections;
using System.Collections.Specialized;

namespace EVRINO.PSLinker2003.ProjectDataModel
{
	/// <summary>
	/// Collection of all assignments that are exisiting.
	/// </summary>
	public class Assignments: NameObjectCollectionBase, IEnumerable
	{
		#region constructors

		public Assignments()
		{
		}

		#endregion

		#region access functions

		/// <summary>
		/// Returns the object with the given index.
		/// </summary>
		/// <param name="index">Index number (starting with 0)</param>
		/// <returns>Assignment object</returns>
		public Assignment this[int index] 
		{
			get 
			{ 
				// Throws ArgumentOutOfRangeException when index is outside 0 to Count-1.
				return (Assignment)BaseGet(index); 
			}
			set 
			{ 
				BaseSet(index, value); 
			}
		}
		/// <summary>
		/// Returns the object with the given key (UID).
		/// </summary>
		/// <param name="key">UID</param>
		/// <returns>Assignment object</returns>
		public Assignment this[string key] 
		{
			get 
			{ 
				// Returns null when no entry has this key; with duplicate keys, the first entry
				// added is returned.
				return (Assignment)BaseGet(key); 
			}
			set 
			{ 
				// Replaces the value of the first entry with this key, or adds a new entry when
				// the key is absent.
				BaseSet(key, value); 
			}
		}

		#endregion

		#region public functions

		/// <summary>
		/// Check whether the given object does exist within the collection.
		/// </summary>
		/// <param name="key">key key for the value</param>
		/// <returns>true or false</returns>
		public bool KeyExists(string key)
		{
			// Also returns false when the key exists but its stored value is null.
			if (this[key] != null)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Adds the assignment to the collection.
		/// </summary>
		/// <param name="key">key for the value</param>
		/// <param name="value">assignment object</param>
		public void Add(string key, Assignment value)
		{
			// BaseAdd does not reject duplicate keys, so adding the same key twice keeps both
			// entries.
			BaseAdd(key,value);
		}
		/// <summary>
		/// Removes an assignment from the collection.
		/// The assignment is identified by the key
		/// </summary>
		/// <param name="key">key of the assignment</param>
		public void Remove(string key)
		{
			// Removes every entry with this key; an unknown key is ignored.
			BaseRemove(key);
		}
		/// <summary>
		/// Removes an assignment from the collection.
		/// The assignment is identified by its index
		/// </summary>
		/// <param name="index">index of the assignment</param>
		public void Remove(int index)
		{
			BaseRemoveAt(index);
		}
		/// <summary>
		/// Clears de collection - all elements are being removed.
		/// </summary>
		public void Clear()
		{
			BaseClear();
		}

		/// <summary>
		/// Function to copy the elements of this list into an Array to be able to access the array elements
		/// </summary>
		/// <returns>Reference to the array</returns>
		public ArrayList SortByAssnUID()
		{
			Assignment [] aPredLinks;
			// The values come back as a new array in insertion order, so sorting it does not
			// reorder the collection.
			aPredLinks = (Assignment[])BaseGetAllValues(typeof(Assignment));
			ArrayList al;
			al = new ArrayList(aPredLinks);
			// now sort the array by AssnUID
			al.Sort(new AssignmentAssnUIDComparer());
			return al;
		}

		#endregion

		#region IEnumerable methods

		/// <summary>
		/// returns in enumerator for the assignment collection.
		/// </summary>
		/// <returns>Enumerator for the assignment collection</returns>
		public IEnumerator GetEnumerator()
		{
			// This public method hides the base one, so foreach over Assignments yields Assignment
			// objects rather than the keys the base enumerator returns.
			return new AssignmentsEnumerator(this);
		}

		#endregion
	}

	#region AssignmentAssnUidComparer class for sorting arraylists for Assignments

	/// <summary>
	/// convegernt to the IComparer interface
	/// </summary>
	internal class AssignmentAssnUIDComparer : IComparer
	{
		/// <summary>
		/// Compares the stated values
		/// </summary>
		/// <param name="left">left object</param>
		/// <param name="right">right object</param>
		/// <returns>comparison result</returns>
		public int Compare(object left, object right)
		{
			// first check if either is null
			if (left == null && right == null)
			{
				// Two nulls count as equal. A single null, or an object that is not an Assignment,
				// throws instead of being sorted.
				return 0;
			}

			if (left == null || right == null)
			{
				throw new NullReferenceException("Comparing Null Objects!");
			}

			// then convert
			Assignment linkLeft = left as Assignment;
			Assignment linkRight = right as Assignment;

			// check the nulls
			if (linkLeft == null || linkRight == null)
			{
				throw new NullReferenceException("Comparing Null Objects!");
			}

			// return the compare
			int result = linkLeft.AssnUID.CompareTo(linkRight.AssnUID);
			return result;
		}
	}

	#endregion



	#region AssignmentsEnumerator class

	/// <summary>
	/// Enumeration helper class for an assignments collection.
	/// </summary>
	internal class AssignmentsEnumerator : IEnumerator
	{
		#region variables

		/// <summary>
		/// Assignment container
		/// </summary>
		private Assignments moAssignments;
		/// <summary>
		/// position number beginning with 0
		/// </summary>
		private int position = -1;

		#endregion

		#region constructors

		/// <summary>
		/// Default Constructor.
		/// </summary>
		/// <param name="oAssignments">Assignment container</param>
		public AssignmentsEnumerator(Assignments oAssignments)
		{
			moAssignments = oAssignments;
		}

		#endregion

		#region public functions

		/// <summary>
		/// MoveNext
		/// </summary>
		/// <returns></returns>
		public bool MoveNext()
		{
			// Count is read on every call and changes are not tracked, so items added during a
			// loop are visited. Example with two items: position goes from -1 to 0, then from 0 to
			// 1, then 1 < 1 fails and the loop ends. With no items, the first call returns false.
			if (position < moAssignments.Count - 1)
			{
				position++;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reset
		/// </summary>
		public void Reset() 
		{ 
			position = -1; 
		}

		/// <summary>
		/// Returns the current assignment from the assignment collection.
		/// </summary>
		public object Current
		{
			get 
			{ 
				// Before the first MoveNext, or after Reset, position is -1 and this throws
				// ArgumentOutOfRangeException.
				return (object)(moAssignments[position]); 
			}
		}
		#endregion

	}
	#endregion
}
