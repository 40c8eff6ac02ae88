/*
 * Stand-in for Project Server 2003: the standard PDS requests that the add-in sends (PDSInfo,
 * ProjectsStatus, ResourcesStatus, ProjectsCheckin, ProjectsCheckout), answered from the database.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Npgsql;

namespace ProjectServerStandIn
{
	public partial class PdsDispatcher
	{
		/// <summary>
		/// Answers the standard PDS requests from PostgreSQL; each handler builds its reply XML by
		/// appending Element pieces row by row for the session's WRES_ID. ProjectsStatus splits
		/// each project name at its last dot into prefix and version, and writes Access as a fixed
		/// 1. ProjectUserWrite is false when a project is checked out to another account or to
		/// none. Checkout and checkin take their project IDs from ProjectIDs, which refuses a
		/// request that names none. Before changing a project, each locks its row with SELECT FOR
		/// UPDATE through LockProject. A holder other than the user raises a PdsException, though
		/// checkin lets an administrator through.
		/// </summary>
		private const int PROJECT_TYPE_RESOURCE_GLOBAL = 3;

		/// <summary>&lt;PDSInfo/&gt;: the server, the logged-on user and the registered extensions.</summary>
		private string HandlePDSInfo(Session session, XmlElement request)
		{
			StringBuilder reply = new StringBuilder("<PDSInfo>");
			reply.Append(Element("PDSVersion", "11.0 (stand-in)"));
			using (NpgsqlDataReader reader = Command(
				"SELECT res_name, wres_guid, wres_is_admin FROM msp_web_resources WHERE wres_id = @id",
				"id", session.UserID).ExecuteReader())
			{
				if (!reader.Read())
					throw new PdsException(StatusNotLoggedOn, "The account of this session no longer exists");
				reply.Append(Element("UserName", reader.GetString(0)));
				reply.Append(Element("UserID", session.UserID));
				reply.Append(Element("UserGUID", "{" + reader.GetGuid(1).ToString().ToUpper() + "}"));
				reply.Append(Element("Admin", reader.GetInt16(2)));
			}
			reply.Append(Element("DBType", 0));
			reply.Append("<PDSExtensions>");
			foreach (string progId in Extensions.ReadProgIds())
				reply.Append(Element("PDSExtension", progId));
			reply.Append("</PDSExtensions></PDSInfo>");
			return reply.ToString();
		}

		/// <summary>
		/// &lt;ProjectsStatus&gt;: with ProjectID that project, otherwise the projects of ProjectType
		/// (0 projects, 1 templates; 0 when missing), with their check-out state.
		/// </summary>
		private string HandleProjectsStatus(Session session, XmlElement request)
		{
			string projectID = Child(request, "ProjectID");
			bool returnGuid = Child(request, "ReturnGUID") == "1";
			bool returnAdmin = Child(request, "ReturnAdmin") == "1";
			const string SELECT =
				"SELECT p.proj_id, p.proj_name, p.proj_type, p.proj_adminproject, p.proj_guid, p.proj_checkedout, " +
				"p.proj_checkoutby, w.res_name, p.proj_last_saved FROM msp_projects p " +
				"LEFT JOIN msp_web_resources w ON w.wres_id = p.proj_checkoutby ";
			NpgsqlCommand command = projectID != null
				? Command(SELECT + "WHERE p.proj_id = @id", "id", int.Parse(projectID))
				: Command(SELECT + "WHERE p.proj_type = @type ORDER BY p.proj_name",
					"type", short.Parse(Child(request, "ProjectType") ?? "0"));

			StringBuilder reply = new StringBuilder("<ProjectsStatus>");
			int count = 0;
			using (NpgsqlDataReader reader = command.ExecuteReader())
			{
				while (reader.Read())
				{
					count++;
					string name = reader.GetString(1);
					int dot = name.LastIndexOf('.');
					bool checkedOut = reader.GetInt16(5) != 0;
					bool byOther = checkedOut && (reader.IsDBNull(6) || reader.GetInt32(6) != session.UserID);
					reply.Append("<Project>");
					reply.Append(Element("ProjectID", reader.GetInt32(0)));
					reply.Append(Element("ProjectName", name));
					reply.Append(Element("ProjectType", reader.GetInt16(2)));
					if (returnAdmin)
						reply.Append(Element("AdminProject", reader.GetInt16(3)));
					reply.Append(Element("ProjectPrefix", dot < 0 ? name : name.Substring(0, dot)));
					reply.Append(Element("ProjectVersion", dot < 0 ? "" : name.Substring(dot + 1)));
					reply.Append(Element("ProjectCheckedout", checkedOut));
					if (checkedOut)
						reply.Append(Element("ProjectCheckedoutUser", reader.IsDBNull(7) ? "" : reader.GetString(7)));
					reply.Append(Element("Access", 1));
					reply.Append(Element("ProjectUserWrite", !byOther));
					reply.Append(Element("LastModified", reader.GetDateTime(8)));
					if (returnGuid)
						reply.Append(Element("ProjectGUID", "{" + reader.GetGuid(4).ToString().ToUpper() + "}"));
					reply.Append("</Project>");
				}
			}
			if (projectID != null && count == 0)
				throw new PdsException(StatusProjectNotFound, "Project " + projectID + " not found");
			return reply.Append("</ProjectsStatus>").ToString();
		}

		/// <summary>&lt;ResourcesStatus&gt;: the resources of the enterprise resource pool.</summary>
		private string HandleResourcesStatus(Session session, XmlElement request)
		{
			StringBuilder reply = new StringBuilder("<ResourcesStatus>");
			using (NpgsqlDataReader reader = Command(
				"SELECT r.res_uid, r.res_name, r.res_type FROM msp_resources r " +
				"JOIN msp_projects p ON p.proj_id = r.proj_id WHERE p.proj_type = @type ORDER BY r.res_name",
				"type", (short)PROJECT_TYPE_RESOURCE_GLOBAL).ExecuteReader())
			{
				while (reader.Read())
				{
					reply.Append("<ResourceStatus>");
					reply.Append(Element("ResourceUID", reader.GetInt32(0)));
					reply.Append(Element("ResourceName", reader.IsDBNull(1) ? "" : reader.GetString(1)));
					reply.Append(Element("ResourceType", reader.GetInt32(2)));
					reply.Append("</ResourceStatus>");
				}
			}
			return reply.Append("</ResourcesStatus>").ToString();
		}

		/// <summary>
		/// &lt;ProjectsCheckout&gt;&lt;Project&gt;&lt;ProjectID/&gt;...: checks each project out to
		/// the user; fails when another user has it checked out.
		/// </summary>
		private string HandleProjectsCheckout(Session session, XmlElement request)
		{
			StringBuilder reply = new StringBuilder("<ProjectsCheckout>");
			foreach (int projectID in ProjectIDs(request))
			{
				int? owner = LockProject(projectID);
				if (owner.HasValue && owner.Value != session.UserID)
					throw new PdsException(StatusProjectCheckedOut, "Project " + projectID + " is checked out by another user");
				Command("UPDATE msp_projects SET proj_checkedout = 1, proj_checkoutby = @user, proj_checkoutdate = now() " +
					"WHERE proj_id = @id", "user", session.UserID, "id", projectID).ExecuteNonQuery();
				reply.Append("<Project>").Append(Element("ProjectID", projectID)).Append("</Project>");
			}
			return reply.Append("</ProjectsCheckout>").ToString();
		}

		/// <summary>
		/// &lt;ProjectsCheckin&gt;&lt;Project&gt;&lt;ProjectID/&gt;...: checks each project in; a
		/// project checked out by another user only by an administrator.
		/// </summary>
		private string HandleProjectsCheckin(Session session, XmlElement request)
		{
			StringBuilder reply = new StringBuilder("<ProjectsCheckin>");
			foreach (int projectID in ProjectIDs(request))
			{
				int? owner = LockProject(projectID);
				if (owner.HasValue && owner.Value != session.UserID && !session.IsAdmin)
					throw new PdsException(StatusNotCheckedOutByUser, "Project " + projectID + " is checked out by another user");
				Command("UPDATE msp_projects SET proj_checkedout = 0, proj_checkoutby = NULL, proj_checkoutdate = NULL " +
					"WHERE proj_id = @id", "id", projectID).ExecuteNonQuery();
				reply.Append("<Project>").Append(Element("ProjectID", projectID)).Append("</Project>");
			}
			return reply.Append("</ProjectsCheckin>").ToString();
		}

		private static List<int> ProjectIDs(XmlElement request)
		{
			List<int> ids = new List<int>();
			foreach (XmlElement project in request.SelectNodes("Project[ProjectID]"))
				ids.Add(int.Parse(Child(project, "ProjectID")));
			if (ids.Count == 0)
				throw new PdsException(StatusInvalidXml, "No Project/ProjectID in the request");
			return ids;
		}

		/// <summary>
		/// Locks the project row for this request; returns the WRES_ID it is checked out to, or
		/// null when it is checked in.
		/// </summary>
		private int? LockProject(int projectID)
		{
			using (NpgsqlDataReader reader = Command(
				"SELECT proj_checkedout, proj_checkoutby FROM msp_projects WHERE proj_id = @id FOR UPDATE",
				"id", projectID).ExecuteReader())
			{
				if (!reader.Read())
					throw new PdsException(StatusProjectNotFound, "Project " + projectID + " not found");
				if (reader.GetInt16(0) == 0)
					return null;
				return reader.IsDBNull(1) ? -1 : reader.GetInt32(1);
			}
		}
	}
}
