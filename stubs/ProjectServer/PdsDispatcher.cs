/*
 * Stand-in for Project Server 2003: the PDS request dispatcher behind SoapXMLRequest.
 *
 * A request is <Request><Name>...</Name></Request>. The dispatcher looks for a method of this
 * partial class named Handle<Name> with the signature
 *     string Handle<Name>(Session session, XmlElement request)
 * (request is the <Name> element). Its result is the reply content that follows HRESULT and STATUS
 * in <Reply>, usually <Name>...</Name>. A handler fails a request by throwing PdsException with a
 * STATUS; any other exception gives STATUS StatusFailed. Handlers reach the database through
 * Connection, in one transaction per request that is committed when the handler returns.
 * Requests with no handler go to the registered PDS extensions (Extensions.cs).
 * The handlers are spread over files: PdsRequests.cs (logon, projects and resources status,
 * check-in and check-out) and SynchronizerRequests.cs (the extension's server synchronizer).
 */
using System;
using System.Reflection;
using System.Security;
using System.Xml;
using Npgsql;

namespace ProjectServerStandIn
{
	/// <summary>A PDS request that fails with a STATUS other than 0.</summary>
	public class PdsException : Exception
	{
		public int Status { get; private set; }

		public PdsException(int status, string message) : base(message)
		{
			Status = status;
		}
	}

	public partial class PdsDispatcher
	{
		// STATUS values of the stand-in's replies (0 is success, as the callers expect).
		public const int StatusOk = 0;
		public const int StatusFailed = 1;
		public const int StatusInvalidXml = 2;
		public const int StatusUnknownRequest = 3;
		public const int StatusNotLoggedOn = 4;
		public const int StatusLogonFailed = 5;
		public const int StatusProjectNotFound = 6;
		public const int StatusProjectCheckedOut = 7;
		public const int StatusNotCheckedOutByUser = 8;

		private NpgsqlConnection connection;
		private NpgsqlTransaction transaction;

		/// <summary>The database connection of this request, in its transaction.</summary>
		protected NpgsqlConnection Connection
		{
			get
			{
				if (connection == null)
				{
					connection = Database.Open();
					transaction = connection.BeginTransaction();
				}
				return connection;
			}
		}

		/// <summary>A command on Connection with parameters given as name, value pairs.</summary>
		protected NpgsqlCommand Command(string sql, params object[] nameValuePairs)
		{
			NpgsqlCommand command = Database.Command(Connection, sql, nameValuePairs);
			command.Transaction = transaction;
			return command;
		}

		/// <summary>Runs one PDS request for the session of the cookie and answers its reply.</summary>
		public string Execute(string cookie, string xml)
		{
			string name = "";
			try
			{
				Session session = Session.Find(cookie);
				if (session == null)
					throw new PdsException(StatusNotLoggedOn, "Not logged on: unknown cookie");

				XmlDocument document = new XmlDocument();
				document.XmlResolver = null;
				XmlElement request;
				try
				{
					document.LoadXml(xml);
					request = document.DocumentElement.Name == "Request" ? FirstElement(document.DocumentElement) : null;
				}
				catch (XmlException e)
				{
					throw new PdsException(StatusInvalidXml, e.Message);
				}
				if (request == null)
					throw new PdsException(StatusInvalidXml, "Expected <Request><Name>...</Name></Request>");
				name = request.Name;

				MethodInfo handler = GetType().GetMethod("Handle" + name,
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
					new Type[] { typeof(Session), typeof(XmlElement) }, null);
				if (handler == null)
				{
					string reply = Extensions.Handle(xml, PDSInfo(session));
					if (reply == null)
						throw new PdsException(StatusUnknownRequest, "Unknown request " + name);
					return reply;
				}

				string content;
				try
				{
					content = (string)handler.Invoke(this, new object[] { session, request });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
				if (transaction != null)
					transaction.Commit();
				return "<Reply><HRESULT>0</HRESULT><STATUS>0</STATUS>" + content + "</Reply>";
			}
			catch (Exception e)
			{
				PdsException failure = e as PdsException;
				if (failure == null)
					Console.Error.WriteLine("PDS request " + name + " failed: " + e);
				string error = "<Error>" + SecurityElement.Escape(e.Message) + "</Error>";
				return "<Reply><HRESULT>0</HRESULT><STATUS>" + (failure != null ? failure.Status : StatusFailed) +
					"</STATUS>" + (name.Length > 0 ? "<" + name + ">" + error + "</" + name + ">" : error) + "</Reply>";
			}
			finally
			{
				if (connection != null)
					connection.Dispose();
			}
		}

		private static XmlElement FirstElement(XmlNode parent)
		{
			foreach (XmlNode child in parent.ChildNodes)
				if (child is XmlElement)
					return (XmlElement)child;
			return null;
		}

		/// <summary>
		/// The PDSInfo document that PDS hands its extensions along with a request.
		/// </summary>
		public static string PDSInfo(Session session)
		{
			return "<PDSInfo>" +
				Element("UserName", session.UserName) +
				Element("UserGUID", "{" + session.UserGUID.ToString().ToUpper() + "}") +
				Element("UserID", session.UserID) +
				Element("PDSConnect", Database.PDSConnect) +
				Element("BasePath", Settings.BaseDirectory) +
				Element("DBType", 0) +
				Element("SOAPRequestCookie", session.Cookie) +
				"</PDSInfo>";
		}

		/// <summary>&lt;name&gt;value&lt;/name&gt;, the value escaped; a DateTime in PDS form.</summary>
		public static string Element(string name, object value)
		{
			string text;
			if (value == null || value is DBNull)
				text = "";
			else if (value is DateTime)
				text = PdsDate((DateTime)value);
			else if (value is bool)
				text = (bool)value ? "1" : "0";
			else
				text = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
			return "<" + name + ">" + SecurityElement.Escape(text) + "</" + name + ">";
		}

		/// <summary>A date as PDS writes it (yyyyMMddHHmmss, read by EVRINO.PSLinker2003.PDSConversionHelper's PDSDate2NetDateTime).</summary>
		public static string PdsDate(DateTime date)
		{
			return date.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>The text of a child element, or null when it is missing.</summary>
		public static string Child(XmlElement parent, string name)
		{
			XmlElement child = parent[name];
			return child == null ? null : child.InnerText;
		}
	}
}
