using System;
using System.Diagnostics;
using System.Xml;
using System.IO;
namespace EVRINO.PSLinker2003.PDSExtension
{
	/// <summary>
	/// Stellt Funktionen zur Tracemeldungsausgabe im Log File zur Verfügung
	/// </summary>
	public class ApplicationLog
	{
		private const String TRACING_SWITCH_NAME		= "PrjZeiterfassungTraceSwitch" ;
		private const String TRACING_SWITCH_DESCRIPTION	= "Projektzeiterfassung Tracing Protokoll" ;

		private static bool mbolTracingEnabled			;
		private static string mstrTracingTraceFile		;
		private static string mstrTracingErrorFile		;
		private static TraceLevel mtlvTracingTraceLevel	;

		private static TraceSwitch mDebugSwitch			;
		private static StreamWriter mDebugWriter		;
		private static StreamWriter mDebugErrorWriter	;


		/// <summary>
		/// Initialisiert Trace Einstellungen
		/// </summary>
		static ApplicationLog()
		{
			//Lade Einstellungen aus der Config-Datei
			mbolTracingEnabled		= Configuration.GetConfigTracingEnabled();
			mstrTracingTraceFile	= Configuration.GetConfigTracingTraceFileName();
			mstrTracingErrorFile	= Configuration.GetConfigTracingErrorFileName();

			mtlvTracingTraceLevel = (TraceLevel)Configuration.GetConfigTracingLevel();

			//Tracing einrichten
			bool error	= true;
			string	tracingTraceFile	= mstrTracingTraceFile;
			string	tracingSWITCHName	= TRACING_SWITCH_NAME;

			lock (typeof(ApplicationLog))
			{
				try
				{
					//Wenn Tracing eingeschaltet und Dateinamen gesetzt sind werden sie initialisiert
					if (mbolTracingEnabled && tracingTraceFile != String.Empty)
					{
						if (tracingSWITCHName != String.Empty)
						{
							var fileInfo = new FileInfo(tracingTraceFile);

							//Datei öffnen
							mDebugWriter= new StreamWriter(fileInfo.Open(FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
							var fileInfo2 = new FileInfo(mstrTracingErrorFile);
							mDebugErrorWriter = new StreamWriter(fileInfo2.Open(FileMode.Append, FileAccess.Write, FileShare.ReadWrite));

							//Und den Outputstream des Debug.Writers darauf richten
							Debug.Listeners.Add(new TextWriterTraceListener(mDebugWriter));
							Debug.Listeners.Add(new TextWriterTraceListener(mDebugErrorWriter));

							mDebugSwitch = new TraceSwitch(tracingSWITCHName, TRACING_SWITCH_DESCRIPTION);
							mDebugSwitch.Level = mtlvTracingTraceLevel;
						}
						error = false;
					}
				}
				catch
				{
					//Tracing wurde nicht initialisiert - ignoring
				}

				if (error)
				{
					if (mDebugWriter != null)
						mDebugWriter.Close();
					mDebugSwitch		= null;
					mDebugWriter		= null;
					mDebugErrorWriter	= null;
				}
			}
		}

		/// <summary>
		/// WriteError - Fügt einen neuen Eintrag im Applicaton.log (Level - Error) mittels Statuscode und Message (Datum und Uhrzeit automatisch)
		/// </summary>
		/// <param name="intStatusCode">Ein Typ statuscode (ausgehend von nResutlCodes)</param>
		/// <param name="message">Beschreibender Text der Meldung</param> 
		public static void WriteError(int intStatusCode, String message)
		{
			string strMessage = "Statuscode: " + intStatusCode + " ErrorMessage: " + message;
			WriteLog(TraceLevel.Error, strMessage);
		}

		/// <summary>
		/// WriteError - Fügt einen neuen Eintrag im Applicaton.log (Level - Error) mit Message (Datum und Uhrzeit automatisch)
		/// </summary>
		/// <param name="message">Beschreibender Text der Meldung</param> 
		public static void WriteError(string message)
		{
			WriteLog(TraceLevel.Error, message);
		}

		/// <summary>
		/// WriteWarning - Fügt einen neuen Eintrag im Applicaton.log (Level - Warning), mit Message (Datum und Uhrzeit automatisch) hinzu
		/// </summary>
		/// <param name="message">Beschreibender Text der Meldung</param> 
		public static void WriteWarning(string message)
		{
			WriteLog(TraceLevel.Warning, message);
		}


		/// <summary>
		/// WriteInfo - Fügt einen neuen Eintrag im Applicaton.log (Level - Info), mit Message (Datum und Uhrzeit automatisch) hinzu
		/// </summary>
		/// <param name="message">Beschreibender Text der Meldung</param> 
		public static void WriteInfo(string message)
		{
			WriteLog(TraceLevel.Info, message);
		}

		/// <summary>
		/// WriteInfo - Fügt einen neuen Eintrag im Applicaton.log (Level - Info), mit Message (Datum und Uhrzeit automatisch) 
		/// in als XML formatierter Form hinzu
		/// </summary>
		/// <param name="strXmlMessage">Beschreibender Text der Meldung</param> 
		public static void WriteInfoAsFormattedXML(string strXmlMessage)
		{
			if (strXmlMessage.Equals(""))
				return;

			try
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(strXmlMessage);

				StringWriter sw = new StringWriter();
				XmlTextWriter xtWriter = new XmlTextWriter(sw);
				xtWriter.Formatting = Formatting.Indented;
				xtWriter.Indentation = 5;
				doc.WriteContentTo(xtWriter);
				xtWriter.Flush();

				WriteLog(TraceLevel.Info, sw.ToString());
			}
			catch(Exception)
			{
				WriteLog(TraceLevel.Info, "INVALID XML:" + strXmlMessage);
			}
		}

		/// <summary>
		/// WriteTrace - Fügt einen neuen Eintrag im Applicaton.log (Level - Trace) mit Message (Datum und Uhrzeit automatisch) hinzu
		/// </summary>
		/// <param name="message">Beschreibender Text der Meldung</param> 
		public static void WriteTrace(string message)
		{
			WriteLog(TraceLevel.Verbose, message);
		}

		/// <summary>
		/// WriteLog - Eigentliche Ausgabefunktion (Schnittstelle von StreamWriter)
		/// </summary>
		/// <param name="level">TraceLevel Datentyp (nach TraceLevel Eigenschaften)</param>
		/// <param name="messageText">Beschreibender Text der Meldung</param> 
		private static void WriteLog(TraceLevel level, string messageText)
		{

			try
			{
				if (mDebugWriter != null && (int)level <= (int)mDebugSwitch.Level && level != TraceLevel.Error)
				{
					lock (mDebugWriter)
					{
						mDebugWriter.WriteLine("[" + DateTime.Now + "] " + messageText);
						mDebugWriter.Flush();
					}
				}
				if (level == TraceLevel.Error && mDebugErrorWriter != null)
				{
					lock (mDebugErrorWriter)
					{
						mDebugErrorWriter.WriteLine("[" + DateTime.Now.ToLocalTime() + "] " + messageText);
						mDebugErrorWriter.Flush();
					}
				}
			}
			catch (SystemException e)
			{
				messageText = e.Message;
			}
		}
	}
}
