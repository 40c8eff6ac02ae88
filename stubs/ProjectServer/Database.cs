/*
 * Stand-in for Project Server 2003: its database, kept in PostgreSQL. Makes the database and its
 * user from the settings, creates the tables of schema.sql that are missing, and adds the
 * administrator account and the enterprise resource global project when missing.
 */
using System;
using System.IO;
using Npgsql;

namespace ProjectServerStandIn
{
	public static class Database
	{
		private const string SCHEMA_FILE = "ProjectServer.schema.sql";

		/// <summary>The connection string of the Project Server database.</summary>
		public static string ConnectionString
		{
			get
			{
				NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder();
				builder.Host = Settings.Get("DbHost");
				builder.Port = int.Parse(Settings.Get("DbPort"));
				builder.Database = Settings.Get("DbName");
				builder.Username = Settings.Get("DbUser");
				builder.Password = Settings.Get("DbPassword");
				return builder.ConnectionString;
			}
		}

		/// <summary>
		/// The database in the OLE DB form that PDS hands its extensions as PDSConnect, read
		/// positionally by EVRINO.PSLinker2003.PDSConversionHelper's ConvertConnectionStringFormat (which keeps the default port).
		/// </summary>
		public static string PDSConnect
		{
			get
			{
				return "Provider=SQLOLEDB.1;Password=" + Settings.Get("DbPassword") +
					";User ID=" + Settings.Get("DbUser") +
					";Initial Catalog=" + Settings.Get("DbName") +
					";Data Source=" + Settings.Get("DbHost");
			}
		}

		public static NpgsqlConnection Open()
		{
			NpgsqlConnection connection = new NpgsqlConnection(ConnectionString);
			connection.Open();
			return connection;
		}

		public static NpgsqlCommand Command(NpgsqlConnection connection, string sql, params object[] nameValuePairs)
		{
			NpgsqlCommand command = new NpgsqlCommand(sql, connection);
			for (int i = 0; i + 1 < nameValuePairs.Length; i += 2)
				command.Parameters.AddWithValue((string)nameValuePairs[i], nameValuePairs[i + 1] ?? DBNull.Value);
			return command;
		}

		public static void Prepare()
		{
			CreateDatabase();
			using (NpgsqlConnection connection = Open())
			{
				// The script only creates what is missing, so it runs on every start.
				string script = File.ReadAllText(Path.Combine(Settings.BaseDirectory, SCHEMA_FILE));
				Command(connection, script).ExecuteNonQuery();
				Seed(connection);
			}
		}

		/// <summary>Makes the user and the database through the superuser connection.</summary>
		private static void CreateDatabase()
		{
			using (NpgsqlConnection admin = new NpgsqlConnection(Settings.Get("AdminConnection")))
			{
				admin.Open();
				string user = Settings.Get("DbUser");
				string name = Settings.Get("DbName");
				if (Command(admin, "SELECT count(*) FROM pg_roles WHERE rolname = @u", "u", user).ExecuteScalar().Equals(0L))
				{
					string ddl = (string)Command(admin, "SELECT format('CREATE ROLE %I LOGIN PASSWORD %L', @u, @p)",
						"u", user, "p", Settings.Get("DbPassword")).ExecuteScalar();
					Command(admin, ddl).ExecuteNonQuery();
				}
				if (Command(admin, "SELECT count(*) FROM pg_database WHERE datname = @d", "d", name).ExecuteScalar().Equals(0L))
				{
					string ddl = (string)Command(admin, "SELECT format('CREATE DATABASE %I OWNER %I', @d, @u)",
						"d", name, "u", user).ExecuteScalar();
					Command(admin, ddl).ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// The enterprise resource global project (PROJ_TYPE 3) and the administrator account,
		/// which is also an enterprise resource.
		/// </summary>
		private static void Seed(NpgsqlConnection connection)
		{
			object global = Command(connection, "SELECT proj_id FROM msp_projects WHERE proj_type = 3 ORDER BY proj_id LIMIT 1").ExecuteScalar();
			if (global == null)
				global = Command(connection,
					"INSERT INTO msp_projects (proj_name, proj_type, proj_guid) VALUES ('Enterprise Resources', 3, @g) RETURNING proj_id",
					"g", Guid.NewGuid()).ExecuteScalar();

			string account = Settings.Get("AdminAccount");
			if (Command(connection, "SELECT count(*) FROM msp_web_resources WHERE wres_account = @a", "a", account).ExecuteScalar().Equals(0L))
			{
				int resUid = Convert.ToInt32(Command(connection,
					"SELECT coalesce(max(res_uid), 0) + 1 FROM msp_resources WHERE proj_id = @p", "p", global).ExecuteScalar());
				Command(connection,
					"INSERT INTO msp_resources (proj_id, res_uid, res_id, res_euid, res_name) VALUES (@p, @u, @u, @u, @n)",
					"p", global, "u", resUid, "n", account).ExecuteNonQuery();
				Command(connection,
					"INSERT INTO msp_web_resources (res_name, wres_account, wres_password, wres_guid, wres_euid, wres_is_admin) " +
					"VALUES (@n, @n, @pw, @g, @u, 1)",
					"n", account, "pw", Settings.Get("AdminPassword"), "g", Guid.NewGuid(), "u", resUid).ExecuteNonQuery();
			}
		}
	}
}
