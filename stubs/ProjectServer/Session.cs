/*
 * Stand-in for Project Server 2003: the logon sessions, one per cookie handed out by the logon
 * pages, for the account found in MSP_WEB_RESOURCES. Kept in memory while the stand-in runs.
 */
using System;
using System.Collections.Generic;
using Npgsql;

namespace ProjectServerStandIn
{
	public class Session
	{
		private static readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();

		public string Cookie { get; private set; }
		/// <summary>WRES_ID of the account.</summary>
		public int UserID { get; private set; }
		public string UserName { get; private set; }
		public Guid UserGUID { get; private set; }
		public bool IsAdmin { get; private set; }

		/// <summary>
		/// A new session for a known account that may log on with this password, else null.
		/// </summary>
		public static Session Logon(string account, string password)
		{
			using (NpgsqlConnection connection = Database.Open())
			using (NpgsqlDataReader reader = Database.Command(connection,
				"SELECT wres_id, res_name, wres_guid, wres_is_admin FROM msp_web_resources " +
				"WHERE wres_account = @a AND wres_password = @p AND wres_can_login = 1",
				"a", account, "p", password).ExecuteReader())
			{
				if (!reader.Read())
					return null;
				Session session = new Session();
				session.Cookie = "svc={" + Guid.NewGuid().ToString().ToUpper() + "}";
				session.UserID = reader.GetInt32(0);
				session.UserName = reader.GetString(1);
				session.UserGUID = reader.GetGuid(2);
				session.IsAdmin = reader.GetInt16(3) != 0;
				lock (sessions)
					sessions[session.Cookie] = session;
				return session;
			}
		}

		/// <summary>The session of a cookie, or null when the cookie is unknown.</summary>
		public static Session Find(string cookie)
		{
			Session session;
			lock (sessions)
				return sessions.TryGetValue(cookie ?? "", out session) ? session : null;
		}
	}
}
