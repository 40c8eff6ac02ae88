/*
 * Shares one running ProjectServer.exe among the tests of the "ProjectServer" collection and
 * checks the PDS agent against it. The fixture reads the server URL and admin account from the
 * executable's .config file. It writes an extension configuration naming them and stores that
 * file's path in the registry. It then reuses a server that already answers, or launches one under
 * mono and polls until it does. Dispose stops only a server the fixture launched itself, and each
 * test logs on its own agent.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Xml;
using EVRINO.PSLinker2003.ProjectServer2003Synchronizer;
using Microsoft.Win32;
using Xunit;

namespace PSLinker.Tests
{
	/// <summary>
	/// The Project Server stand-in (stubs/ProjectServer) for the tests that talk to it: uses the
	/// running one at the ServerUrl of its settings, else starts it and stops it at the end. Points
	/// the extension configuration (EVRINO.PSLinker2003.Configuration, registry CONFIGFILEPATH) at it before first use.
	/// </summary>
	public class ProjectServerFixture : IDisposable
	{
		/// <summary>
		/// Stays null when a server was already answering, so Dispose leaves that server running.
		/// </summary>
		private Process started;

		public string ServerUrl { get; private set; }
		public string Account { get; private set; }
		public string Password { get; private set; }

		public ProjectServerFixture()
		{
			string exe = FindStandIn();
			XmlDocument settings = new XmlDocument();
			// The server's own settings file sits next to the executable, so the tests use the
			// same URL and credentials as the server.
			settings.Load(exe + ".config");
			ServerUrl = Setting(settings, "ServerUrl");
			Account = Setting(settings, "AdminAccount");
			Password = Setting(settings, "AdminPassword");
			// This runs even when a running server is reused, so the PDSUrl and credentials the
			// agent reads always match the settings just loaded.
			WriteExtensionConfiguration();

			if (!IsServing())
			{
				// The path is quoted so that a folder name with spaces reaches mono as one
				// argument.
				ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\"");
				start.UseShellExecute = false;
				start.RedirectStandardOutput = true;
				start.RedirectStandardError = true;
				started = Process.Start(start);
				// When the variable is set, the process id is written to that file so the process
				// can be found outside this test run.
				string pidFile = Environment.GetEnvironmentVariable("PSLINKER_SERVER_PID_FILE");
				if (pidFile != null)
					File.WriteAllText(pidFile, started.Id.ToString());
				// Both streams are redirected and drained asynchronously with empty handlers, so a
				// full pipe buffer cannot stall the server.
				started.OutputDataReceived += delegate { };
				started.ErrorDataReceived += delegate { };
				started.BeginOutputReadLine();
				started.BeginErrorReadLine();
				// Polls at most 120 times at 250 ms, about 30 seconds in all. A server that exits
				// meanwhile fails at once with its exit code; one that never answers lets the
				// constructor return, and the tests then fail on their requests.
				for (int i = 0; i < 120 && !IsServing(); i++)
				{
					if (started.HasExited)
						throw new InvalidOperationException("The Project Server stand-in stopped, exit code " + started.ExitCode);
					System.Threading.Thread.Sleep(250);
				}
			}
		}

		private static string FindStandIn()
		{
			// A solution build writes to bin/Debug, a project build to bin: the newest counts.
			string tests = AppDomain.CurrentDomain.BaseDirectory;
			string newest = null;
			// Looks in "../Debug" and then ".." relative to the test output folder. When both
			// exist the later write time wins, and on a tie the first one found is kept.
			foreach (string folder in new string[] { "../Debug", ".." })
			{
				string exe = Path.GetFullPath(Path.Combine(tests, folder, "ProjectServer.exe"));
				if (File.Exists(exe) && (newest == null || File.GetLastWriteTime(exe) > File.GetLastWriteTime(newest)))
					newest = exe;
			}
			if (newest == null)
				throw new FileNotFoundException("ProjectServer.exe not built");
			return newest;
		}

		private static string Setting(XmlDocument settings, string key)
		{
			// SelectSingleNode returns null for a missing key, so a missing setting fails here
			// when .Value is read.
			return settings.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']/@value").Value;
		}

		private void WriteExtensionConfiguration()
		{
			string folder = Path.Combine(Path.GetTempPath(), "pslinker-tests");
			Directory.CreateDirectory(folder);
			string file = Path.Combine(folder, "EVRINO.PSLinker2003.PDSExtension.Config.xml");
			// Tracing is off; the trace and error files would go to the same temp folder as this
			// configuration.
			File.WriteAllText(file,
				"<SYSTEM><Tracing><Enabled>false</Enabled><Level>4</Level>" +
				"<TraceFile>" + Path.Combine(folder, "trace.txt") + "</TraceFile>" +
				"<ErrorFile>" + Path.Combine(folder, "error.txt") + "</ErrorFile></Tracing>" +
				"<ProjectServer><PDSUrl>" + ServerUrl + "</PDSUrl><PDSUsername>" + Account + "</PDSUsername>" +
				"<PDSPassword>" + Password + "</PDSPassword><DefaultProjectVersionName>.Published</DefaultProjectVersionName>" +
				"<NetCredEnabled>false</NetCredEnabled><NetCredUsername/><NetCredPassword/><NetCredDomain/>" +
				"<NetCredAuthType/></ProjectServer></SYSTEM>");
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Project\PSLinker2003"))
				key.SetValue("CONFIGFILEPATH", file);
		}

		private bool IsServing()
		{
			try
			{
				// Any response counts as serving. A refused connection or an HTTP error status
				// raises WebException and counts as not serving.
				using (WebResponse response = WebRequest.Create(ServerUrl + "LgnIntAu.asp").GetResponse())
					return true;
			}
			catch (WebException)
			{
				return false;
			}
		}

		public void Dispose()
		{
			if (started != null && !started.HasExited)
			{
				started.Kill();
				// Waits at most 5 seconds after the kill and does not check that the process
				// ended.
				started.WaitForExit(5000);
			}
		}
	}

	/// <summary>
	/// xUnit builds one fixture for every class marked [Collection("ProjectServer")] and disposes
	/// it after the last of them has run.
	/// </summary>
	[CollectionDefinition("ProjectServer")]
	public class ProjectServerCollection : ICollectionFixture<ProjectServerFixture>
	{
	}

	/// <summary>EVRINO.PSLinker2003.ProjectServer2003Synchronizer's PDS agent against the stand-in Project Server.</summary>
	[Collection("ProjectServer")]
	public class ProjectServerAgentTests
	{
		private const string PDSINFO = "<Request><PDSInfo/></Request>";
		private const string UNKNOWN_PROJECT =
			"<Request><ProjectsStatus><ProjectID>999999</ProjectID><ReturnGUID>1</ReturnGUID><ReturnAdmin>1</ReturnAdmin></ProjectsStatus></Request>";

		private readonly ProjectServerFixture server;

		public ProjectServerAgentTests(ProjectServerFixture server)
		{
			this.server = server;
		}

		private static Project2003PDSAgent LoggedOnAgent()
		{
			Project2003PDSAgent agent = new Project2003PDSAgent();
			// LogonToProjectServer returns the cookie, and the agent sends requests only after it
			// is stored in SessionCookie.
			agent.SessionCookie = agent.LogonToProjectServer();
			return agent;
		}

		[Fact]
		public void LogsOnAndRunsARequest()
		{
			XmlDocument reply = new XmlDocument();
			reply.LoadXml(LoggedOnAgent().ExecuteWebserviceRequest(PDSINFO));

			// The PDSInfo reply echoes the logged-on user, which must be the admin account from
			// the server settings.
			Assert.Equal(server.Account, reply.SelectSingleNode("Reply/PDSInfo/UserName").InnerText);
		}

		[Fact]
		public void FailingStatusIsRejectedUnlessAccepted()
		{
			Project2003PDSAgent agent = LoggedOnAgent();

			// Project 999999 does not exist, so the reply carries a nonzero status. The agent
			// throws, and its message holds the reply, including the project ID.
			ApplicationException rejected = Assert.Throws<ApplicationException>(() => agent.ExecuteWebserviceRequest(UNKNOWN_PROJECT));
			Assert.Contains("999999", rejected.Message);
			string status = StatusOf(rejected.Message);
			// Passing the observed status in the accepted list makes the same request return the
			// reply text instead of throwing.
			string accepted = agent.ExecuteWebserviceRequest(UNKNOWN_PROJECT, new int[] { int.Parse(status) });
			Assert.Contains("<STATUS>" + status + "</STATUS>", accepted);
		}

		[Fact]
		public void RequestWithoutSessionIsRefused()
		{
			Project2003PDSAgent agent = new Project2003PDSAgent();
			// An agent that never logged on throws before any reply is returned.
			Assert.Throws<ApplicationException>(() => agent.ExecuteWebserviceRequest(PDSINFO));

			agent.SessionCookie = "svc={00000000-0000-0000-0000-000000000000}";
			ApplicationException refused = Assert.Throws<ApplicationException>(() => agent.ExecuteWebserviceRequest(PDSINFO));
			// The refusal message carries the server's reply XML.
			Assert.Contains("<Reply>", refused.Message);
		}

		private static string StatusOf(string message)
		{
			// Takes the text between the first <STATUS> and the first </STATUS>; for
			// "<Reply><STATUS>12</STATUS>" this is "12".
			int start = message.IndexOf("<STATUS>") + "<STATUS>".Length;
			return message.Substring(start, message.IndexOf("</STATUS>") - start);
		}
	}
}
