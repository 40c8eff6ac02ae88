/*
 * Stand-in for Project Server 2003: its loading of PDS extensions. Project Server creates the COM
 * objects named by the values PDSExtensionEx{n} of its registry key and hands each request it does
 * not know to XMLRequestEx in turn. There is no COM here: a ProgID resolves to the .NET class of
 * that full name (or with that ProgId attribute) in the assemblies of the ExtensionFolder setting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace ProjectServerStandIn
{
	public static class Extensions
	{
		private const string EXTENSIONS_REGISTRY_KEY = @"SOFTWARE\Microsoft\Office\11.0\MS Project\WebClient Server\ProjectServer";
		private const string EXTENSION_VALUE_PREFIX = "PDSExtensionEx";

		private static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		/// <summary>The registered ProgIDs, in the order of their number n.</summary>
		public static List<string> ReadProgIds()
		{
			SortedDictionary<int, string> progIds = new SortedDictionary<int, string>();
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(EXTENSIONS_REGISTRY_KEY))
			{
				if (key != null)
				{
					foreach (string name in key.GetValueNames())
					{
						int n;
						if (name.StartsWith(EXTENSION_VALUE_PREFIX) &&
							int.TryParse(name.Substring(EXTENSION_VALUE_PREFIX.Length), out n))
							progIds[n] = Convert.ToString(key.GetValue(name));
					}
				}
			}
			return new List<string>(progIds.Values);
		}

		/// <summary>
		/// Hands the request to each registered extension until one handles it. The registry is
		/// read for every request, so an extension registered while the stand-in runs is used.
		/// Returns null when none handled it.
		/// </summary>
		public static string Handle(string xml, string pdsInfo)
		{
			foreach (string progId in ReadProgIds())
			{
				Type type = Resolve(progId);
				if (type == null)
				{
					Console.Error.WriteLine("PDS extension not found: " + progId);
					continue;
				}
				object extension = Activator.CreateInstance(type);
				object[] arguments = new object[] { xml, pdsInfo, (short)0 };
				object reply;
				try
				{
					reply = type.GetMethod("XMLRequestEx").Invoke(extension, arguments);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
				if ((short)arguments[2] != 0)
					return (string)reply;
			}
			return null;
		}

		private static Type Resolve(string progId)
		{
			lock (types)
			{
				Type found;
				if (types.TryGetValue(progId, out found))
					return found;
				string folder = Path.GetFullPath(Path.Combine(Settings.BaseDirectory, Settings.Get("ExtensionFolder")));
				foreach (string file in Directory.GetFiles(folder, "*.dll"))
				{
					try
					{
						Assembly assembly = Assembly.LoadFrom(file);
						found = assembly.GetType(progId, false);
						if (found == null)
						{
							foreach (Type type in assembly.GetExportedTypes())
							{
								ProgIdAttribute attribute = (ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute));
								if (attribute != null && attribute.Value == progId)
									found = type;
							}
						}
					}
					catch (Exception)
					{
						// Not a .NET assembly, or one whose references cannot be loaded.
						continue;
					}
					if (found != null)
						break;
				}
				if (found != null)
					types[progId] = found;
				return found;
			}
		}
	}
}
