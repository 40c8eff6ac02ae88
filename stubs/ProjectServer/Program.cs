/*
 * Stand-in for Microsoft Project Server 2003 (the real server cannot be had here).
 * A console program serving on 127.0.0.1 at the ServerUrl of its settings (ProjectServer.exe.config):
 *   LgnIntAu.asp, LgnPsAu.asp?un=&pwd=   logon pages answering <Reply>...<Cookie>...</Cookie></Reply>
 *   PDS.wsdl                             the PDS SOAP RPC call SoapXMLRequest(sCookie, sXML)
 * Its data lives in PostgreSQL (schema.sql, Project Server's table names); PDS requests it does not
 * know go to the PDS extensions registered in the registry (PDSExtensionEx{n}).
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;
using Microsoft.Win32;

namespace ProjectServerStandIn
{
	/// <summary>
	/// The settings file of the stand-in (appSettings of ProjectServer.exe.config).
	/// </summary>
	public static class Settings
	{
		public static string Get(string key)
		{
			string value = ConfigurationManager.AppSettings[key];
			if (value == null)
				throw new ConfigurationErrorsException("Missing setting " + key);
			return value;
		}

		/// <summary>The served address, always ending with "/".</summary>
		public static string ServerUrl
		{
			get
			{
				string url = Get("ServerUrl");
				return url.EndsWith("/") ? url : url + "/";
			}
		}

		public static string BaseDirectory
		{
			get { return AppDomain.CurrentDomain.BaseDirectory; }
		}
	}

	public static class Program
	{
		private const string PROJECTSERVER_REGISTRY_KEY =
			@"SOFTWARE\Microsoft\Office\11.0\MS Project\Services\Configuration\Connector\ProjectServer1";
		// Mono's registry keeps the case of value names; EVRINO.PSLinker2003Extension.PostInstall asks for this one upper-cased.
		private const string PROJECTSERVER_REGISTRY_URL = "PROJECT SERVER URL";

		public static int Main(string[] args)
		{
			try
			{
				Database.Prepare();
				RecordInstallation();
				foreach (string progId in Extensions.ReadProgIds())
					Console.WriteLine("PDS extension registered: " + progId);

				HttpListener listener = new HttpListener();
				listener.Prefixes.Add(Settings.ServerUrl);
				listener.Start();
				Console.WriteLine("Project Server stand-in serving at " + Settings.ServerUrl);
				while (listener.IsListening)
				{
					HttpListenerContext context = listener.GetContext();
					// A PDS extension may call back into this server while its own request runs,
					// so every request has a thread of its own.
					ThreadPool.QueueUserWorkItem(delegate { Serve(context); });
				}
				return 0;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("Project Server stand-in failed: " + e);
				return 1;
			}
		}

		/// <summary>
		/// Records the server where an installed Project Server 2003 is looked for (EVRINO.PSLinker2003Extension.PostInstall reads it).
		/// </summary>
		private static void RecordInstallation()
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(PROJECTSERVER_REGISTRY_KEY))
			{
				key.SetValue(PROJECTSERVER_REGISTRY_URL, Settings.ServerUrl);
			}
		}

		private static void Serve(HttpListenerContext context)
		{
			string reply;
			string page = Path.GetFileName(context.Request.Url.AbsolutePath).ToLowerInvariant();
			try
			{
				switch (page)
				{
					case "lgnintau.asp":
						reply = Logon(Settings.Get("AdminAccount"), Settings.Get("AdminPassword"));
						break;
					case "lgnpsau.asp":
						reply = Logon(context.Request.QueryString["un"], context.Request.QueryString["pwd"]);
						break;
					case "pds.wsdl":
						if (context.Request.HttpMethod != "POST")
						{
							Answer(context, 405, "text/plain", "The PDS service takes SOAP POST requests");
							return;
						}
						reply = SoapXMLRequest(context.Request);
						break;
					default:
						Answer(context, 404, "text/plain", "Not found");
						return;
				}
				Answer(context, 200, "text/xml; charset=utf-8", reply);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(page + ": " + e);
				try { Answer(context, 500, "text/plain", e.Message); }
				catch (Exception) { }
			}
		}

		private static void Answer(HttpListenerContext context, int status, string contentType, string text)
		{
			byte[] body = Encoding.UTF8.GetBytes(text);
			context.Response.StatusCode = status;
			context.Response.ContentType = contentType;
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}

		/// <summary>
		/// The logon pages: a known account gets a new session and its cookie as the last child of
		/// the reply; any other gets a reply without a cookie.
		/// </summary>
		private static string Logon(string account, string password)
		{
			Session session = Session.Logon(account ?? "", password ?? "");
			if (session == null)
				return "<Reply><HRESULT>0</HRESULT><STATUS>" + PdsDispatcher.StatusLogonFailed +
					"</STATUS><Error>Invalid user name or password</Error></Reply>";
			return "<Reply><HRESULT>0</HRESULT><STATUS>0</STATUS><UserName>" +
				SecurityElement.Escape(session.UserName) + "</UserName><Cookie>" +
				SecurityElement.Escape(session.Cookie) + "</Cookie></Reply>";
		}

		/// <summary>
		/// The SOAP RPC call SoapXMLRequest(sCookie, sXML) as EVRINO.PSLinker2003.ProjectServer2003Synchronizer's proxy sends it; the PDS reply
		/// goes back as Result of SoapXMLRequestResponse.
		/// </summary>
		private static string SoapXMLRequest(HttpListenerRequest request)
		{
			XmlDocument envelope = new XmlDocument();
			envelope.XmlResolver = null;
			using (Stream body = request.InputStream)
				envelope.Load(body);

			string cookie = "";
			string xml = "";
			XmlNodeList calls = envelope.GetElementsByTagName("SoapXMLRequest", "http://tempuri.org/message/");
			if (calls.Count == 0)
				throw new InvalidOperationException("No SoapXMLRequest call in the request");
			foreach (XmlNode argument in calls[0].ChildNodes)
			{
				if (argument.LocalName == "sCookie")
					cookie = argument.InnerText;
				else if (argument.LocalName == "sXML")
					xml = argument.InnerText;
			}

			string result = new PdsDispatcher().Execute(cookie, xml);

			StringBuilder text = new StringBuilder();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = true;
			using (XmlWriter writer = XmlWriter.Create(text, settings))
			{
				const string SOAP = "http://schemas.xmlsoap.org/soap/envelope/";
				writer.WriteStartElement("soap", "Envelope", SOAP);
				writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
				writer.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
				writer.WriteStartElement("soap", "Body", SOAP);
				writer.WriteAttributeString("soap", "encodingStyle", SOAP, "http://schemas.xmlsoap.org/soap/encoding/");
				writer.WriteStartElement("q1", "SoapXMLRequestResponse", "http://tempuri.org/message/");
				writer.WriteStartElement("Result");
				writer.WriteAttributeString("xsi", "type", "http://www.w3.org/2001/XMLSchema-instance", "xsd:string");
				writer.WriteString(result);
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
			return text.ToString();
		}
	}
}
