// Stand-in for the Microsoft Project 2003 client program (WINPROJ.EXE), not the real product.
// It is what the add-in's recalculate job starts ("WINPROJ.EXE /s "<server url>"): it records the
// server URL of this client session, so that the automation stand-in (ApplicationClass) opens and
// saves "<>\" projects on that server, and stays up until Application.Quit ends the session, the
// timeout (WINPROJ_TIMEOUT seconds, default 600) passes, or it is killed.
using System;
using System.IO;
using System.Threading;

namespace Microsoft.Office.Interop.MSProject.Client
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string url = "";
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i].Equals("/s", StringComparison.OrdinalIgnoreCase) && i + 1 < args.Length)
					url = args[i + 1].Trim().Trim('"');
			}
			int timeout = 600;
			int.TryParse(Environment.GetEnvironmentVariable("WINPROJ_TIMEOUT"), out timeout);
			if (timeout <= 0) timeout = 600;

			ClientSession.Start(url);
			Console.WriteLine("WINPROJ stand-in running, server: " + url);
			DateTime end = DateTime.Now.AddSeconds(timeout);
			while (DateTime.Now < end && ClientSession.IsOpen())
				Thread.Sleep(200);
			ClientSession.End();
			return 0;
		}
	}
}
