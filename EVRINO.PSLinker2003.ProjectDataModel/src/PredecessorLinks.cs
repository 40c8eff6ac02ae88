/*
 * Holds PredecessorLink objects in a keyed, ordered collection built on NameObjectCollectionBase,
 * where Add uses each link's LinkUID text as its key. Links can be fetched or removed by position
 * or key. foreach walks the links themselves in insertion order through an index-based enumerator.
 */
using System;
using System.Collections;
using System.Collections.Specialized;

namespace EVRINO.PSLinker2003.ProjectDataModel
{
	/// <summary>
	/// Collection of all predecessor links that are exisiting.
	/// </summary>
	public class PredecessorLinks: NameObjectCollectionBase, IEnumerable
	{
		/// <summary>
		/// Internal counter used while processing.
		/// </summary>
		private int intInternalUIDCounter = 0;

		#region constructors

		public PredecessorLinks()
		{
		}

		#endregion

		#region access functions

		/// <summary>
		/// Returns the object with the given index.
		/// </summary>
		/// <param name="index">Index number (starting with 0)</param>
		/// <returns>Predecessor link object</returns>
		public PredecessorLink this[int index] 
		{
			get 
			{ 
				// Throws ArgumentOutOfRangeException when index is outside 0 to Count-1.
				return (PredecessorLink)BaseGet(index); 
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
		/// <returns>Predecessor link object</returns>
		public PredecessorLink this[string key] 
		{
			get 
			{ 
				// Returns null for an unknown key; with duplicate keys, the first link added is
				// returned.
				return (PredecessorLink)BaseGet(key); 
			}
			set 
			{ 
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
			// Also false when the key exists but holds a null value.
			if (this[key] != null)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Adds the link to the link collection.
		/// </summary>
		/// <param name="value">link object</param>
		public void Add(PredecessorLink value)
		{
			// The key is the LinkUID text at the moment of adding, for example "42" for LinkUID
			// 42. Links still at the default -1 all share the key "-1", because BaseAdd accepts
			// duplicates.
			BaseAdd(value.LinkUID.ToString(),value);
		}
		/// <summary>
		/// Removes a link from the collection.
		/// The link is identified by the key (ID)
		/// </summary>
		/// <param name="key">ID of the link</param>
		public void Remove(string key)
		{
			// Removes every entry with this key; an unknown key is ignored.
			BaseRemove(key);
		}
		/// <summary>
		/// Removes a link from the collection.
		/// The link is identified by its index
		/// </summary>
		/// <param name="index">index of the link</param>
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




		#endregion

		#region IEnumerable methods

		/// <summary>
		/// returns in enumerator for the link collection.
		/// </summary>
		/// <returns>Enumerator for the link collection</returns>
		public IEnumerator GetEnumerator()
		{
			// Hides the base enumerator, so foreach over PredecessorLinks yields links rather than
			// keys.
			return new PredecessorLinksEnumerator(this);
		}

		#endregion
	}

	#region PredecessorLinksEnumerator class

	/// <summary>
	/// Enumeration helper class for an link collection.
	/// </summary>
	internal class PredecessorLinksEnumerator : IEnumerator
	{
		#region variables

		/// <summary>
		/// Link container
		/// </summary>
		private PredecessorLinks moPredecessorLinks;
		/// <summary>
		/// position number beginning with 0
		/// </summary>
		private int position = -1;

		#endregion

		#region constructors

		/// <summary>
		/// Default Constructor.
		/// </summary>
		/// <param name="oPredecessorLinks">link container</param>
		public PredecessorLinksEnumerator(PredecessorLinks oPredecessorLinks)
		{
			moPredecessorLinks = oPredecessorLinks;
		}

		#endregion

		#region public functions

		/// <summary>
		/// MoveNext
		/// </summary>
		/// <returns></returns>
		public bool MoveNext()
		{
			// Count is read on each call and changes are not tracked, so links added during a loop
			// are visited. An empty collection returns false on the first call.
			if (position < moPredecessorLinks.Count - 1)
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
		/// Returns the current link from the link collection.
		/// </summary>
		public object Current
		{
			get 
			{ 
				// Before the first MoveNext, or after Reset, position is -1 and this throws
				// ArgumentOutOfRangeException.
				return (object)(moPredecessorLinks[position]); 
			}
		}
		#endregion

	}
	#endregion
}
