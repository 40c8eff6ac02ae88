// Part of the stand-in for Microsoft Project 2003 (not the real product): the session file of a
// running WINPROJ stand-in, {temp}/WINPROJ.session, holding the server URL it was started with.
// Application.Quit ends the session, which makes the WINPROJ stand-in exit.
using System;
using System.IO;

namespace Microsoft.Office.Interop.MSProject
{
	internal static class ClientSession
	{
		internal static string FilePath
		{
			get { return Path.Combine(Path.GetTempPath(), "WINPROJ.session"); }
		}

		internal static void Start(string url)
		{
			File.WriteAllText(FilePath, url);
		}

		internal static bool IsOpen()
		{
			return File.Exists(FilePath);
		}

		internal static string ServerUrl()
		{
			return IsOpen() ? File.ReadAllText(FilePath).Trim() : "";
		}

		internal static void End()
		{
			if (IsOpen()) File.Delete(FilePath);
		}
	}
}
