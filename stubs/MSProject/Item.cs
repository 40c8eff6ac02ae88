// Stand-in for Microsoft Project 2003's automation (Microsoft.Office.Interop.MSProject), not the real
// product: the field store behind tasks, resources and assignments. Every field that is set is kept
// here by name and written to the project file as it is (ProjectFile.cs); a field never set reads as
// the default the real program shows for it.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Microsoft.Office.Interop.MSProject
{
	public abstract class Item
	{
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

		internal object G(object defaultValue, [CallerMemberName] string name = null)
		{
			object value;
			return Values.TryGetValue(name, out value) ? value : defaultValue;
		}

		internal T Get<T>(T defaultValue, [CallerMemberName] string name = null)
		{
			object value;
			if (!Values.TryGetValue(name, out value))
				return defaultValue;
			if (typeof(T).IsEnum)
				return (T)Enum.ToObject(typeof(T), Convert.ToInt32(value));
			return (T)Convert.ChangeType(value, typeof(T));
		}

		internal void S(object value, [CallerMemberName] string name = null)
		{
			if (value is Enum)
				value = Convert.ToInt32(value);
			Values[name] = value;
		}
	}
}
