/*
 * Stand-in for Project Server 2003: the PDS requests that the PSLinker extension's server
 * synchronizer (EVRINO.PSLinker2003.ProjectServer2003Synchronizer's ProjectServer2003ProjectSynchronizer) sends, carried out on the database.
 * ProjectData answers a project in the PDS ProjectData format; ProjectCreate, ProjectUpdate,
 * ProjectTasks*, ProjectLinks*, ProjectAssignments* and ProjectResources* create and change a
 * project, which another user must not have checked out. A change of assignments publishes the
 * project again: its web assignments and their work, spread evenly over the days of each
 * assignment (MSP_WEB_WORK, WWORK_TYPE 1).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using Npgsql;

namespace ProjectServerStandIn
{
	public partial class PdsDispatcher
	{
		/// <summary>
		/// Carries out the synchronizer's PDS requests on the PostgreSQL tables. ProjectData reads
		/// the project, a roll-up of its top-level tasks, its tasks in ID order each followed by
		/// its predecessor links, and then its resources and assignments. Append names columns by
		/// position, so each SELECT must list them in the order of its names. Change handlers first
		/// pass ChangeableProject, which locks the row, refuses a check-out by another user and
		/// stamps the save time. New UIDs are the project's highest plus one. Publish rebuilds the
		/// web assignments and splits each one's work evenly over the days it touches: three days
		/// give three rows of a third each.
		/// </summary>
		private const int WORK_TYPE_WORK = 1;

		/// <summary>&lt;ProjectData&gt;&lt;ProjectID/&gt;: the project with its tasks, links, assignments and resources.</summary>
		private string HandleProjectData(Session session, XmlElement request)
		{
			int projectID = Int(request, "ProjectID");
			StringBuilder reply = new StringBuilder("<ProjectData><Project>");
			using (NpgsqlDataReader r = Command(
				"SELECT p.proj_id, coalesce(w.wproj_id, 0), p.proj_name, p.proj_project, p.proj_info_start_date, p.proj_info_finish_date, " +
				"p.proj_prop_author, p.proj_opt_minutes_per_day, p.proj_opt_days_per_month, p.proj_opt_minutes_per_week, " +
				"p.proj_opt_dur_entry_fmt, p.proj_opt_work_entry_fmt, p.proj_last_saved FROM msp_projects p " +
				"LEFT JOIN msp_web_projects w ON w.proj_id = p.proj_id WHERE p.proj_id = @p", "p", projectID).ExecuteReader())
			{
				if (!r.Read())
					throw new PdsException(StatusProjectNotFound, "Project " + projectID + " not found");
				Append(reply, r, "ProjectID", "WPROJID", "ProjectName", "ProjectFileName", "StartDate", "FinishDate", "Author",
					"MinutesPerDay", "DaysPerMonth", "MinutesPerWeek", "DurationFormat", "WorkFormat", "ProjectLastSaved");
			}
			// the project's summary: its top-level tasks rolled up, % complete weighted by duration
			using (NpgsqlDataReader r = Command(
				"SELECT coalesce(sum(task_dur), 0)::int, coalesce(sum(task_base_dur), 0)::int, coalesce(sum(task_work), 0), " +
				"coalesce(sum(task_base_work), 0), coalesce(sum(task_cost), 0), coalesce(sum(task_base_cost), 0), " +
				"coalesce(sum(task_pct_comp * task_dur) / nullif(sum(task_dur), 0), 0)::int FROM msp_tasks " +
				"WHERE proj_id = @p AND task_outline_level = 1", "p", projectID).ExecuteReader())
			{
				r.Read();
				Append(reply, r, "Duration", "BaseDur", "Work", "BaseWork", "Cost", "BaseCost", "PercentComplete");
			}
			reply.Append("<Tasks>");
			List<KeyValuePair<int, string>> tasks = new List<KeyValuePair<int, string>>();
			using (NpgsqlDataReader r = Command(
				"SELECT task_id, task_uid, task_name, task_wbs, task_outline_level, task_priority, task_dur, task_dur_fmt, " +
				"task_rtf_notes, task_work, task_pct_comp, task_start_date, task_is_milestone, task_is_summary, task_is_published, " +
				"task_base_dur, task_base_work, task_base_cost, task_cost FROM msp_tasks WHERE proj_id = @p ORDER BY task_id",
				"p", projectID).ExecuteReader())
			{
				while (r.Read())
				{
					StringBuilder task = new StringBuilder("<Task>");
					Append(task, r, "ID", "UID", "Name", "WBS", "OutlineLevel", "Priority", "Duration", "DurationFormat", "TaskNote",
						"Work", "PercentComplete", "Start", "Milestone", "Summary", "IsPublished", "BaseDur", "BaseWork", "BaseCost", "Cost");
					tasks.Add(new KeyValuePair<int, string>(r.GetInt32(1), task.ToString()));
				}
			}
			foreach (KeyValuePair<int, string> task in tasks)
			{
				reply.Append(task.Value);
				using (NpgsqlDataReader r = Command(
					"SELECT p.task_id, l.link_lag, l.link_type, l.link_is_cross_proj, l.link_uid, l.link_pred_uid, l.link_succ_uid, " +
					"s.task_id, l.link_lag_fmt FROM msp_links l " +
					"JOIN msp_tasks p ON p.proj_id = l.proj_id AND p.task_uid = l.link_pred_uid " +
					"JOIN msp_tasks s ON s.proj_id = l.proj_id AND s.task_uid = l.link_succ_uid " +
					"WHERE l.proj_id = @p AND l.link_succ_uid = @t ORDER BY l.link_uid", "p", projectID, "t", task.Key).ExecuteReader())
				{
					while (r.Read())
					{
						reply.Append("<PredecessorLink>");
						Append(reply, r, "PredecessorID", "LinkLag", "Type", "CrossProject", "LinkUID", "PredecessorUID", "SuccessorUID",
							"SuccessorID", "LinkLagFormat");
						reply.Append("</PredecessorLink>");
					}
				}
				reply.Append("</Task>");
			}
			reply.Append("</Tasks><Resources>");
			using (NpgsqlDataReader r = Command(
				"SELECT res_id, res_uid, res_euid, res_type, res_name FROM msp_resources WHERE proj_id = @p ORDER BY res_id",
				"p", projectID).ExecuteReader())
			{
				while (r.Read())
				{
					reply.Append("<Resource>");
					Append(reply, r, "ID", "UID", "EUID", "Type", "Name");
					reply.Append("</Resource>");
				}
			}
			reply.Append("</Resources><Assignments>");
			using (NpgsqlDataReader r = Command(
				"SELECT t.task_id, a.assn_uid, r.res_id, a.assn_units, a.assn_work, a.assn_act_ovt_work, a.assn_start_date, " +
				"a.assn_finish_date FROM msp_assignments a " +
				"JOIN msp_tasks t ON t.proj_id = a.proj_id AND t.task_uid = a.task_uid " +
				"JOIN msp_resources r ON r.proj_id = a.proj_id AND r.res_uid = a.res_uid " +
				"WHERE a.proj_id = @p ORDER BY a.assn_uid", "p", projectID).ExecuteReader())
			{
				while (r.Read())
				{
					reply.Append("<Assignment>");
					Append(reply, r, "TaskID", "UID", "ResourceID", "Units", "Work", "ActualOvertimeWork", "Start", "Finish");
					reply.Append("</Assignment>");
				}
			}
			return reply.Append("</Assignments></Project></ProjectData>").ToString();
		}

		/// <summary>
		/// &lt;ProjectCreate&gt;&lt;Project&gt;: a new project with the tasks, resources and
		/// assignments given in the ProjectData format; tasks and resources get new unique ids,
		/// assignments name their task by TaskID and their resource by the ResourceID of the request.
		/// </summary>
		private string HandleProjectCreate(Session session, XmlElement request)
		{
			XmlElement project = request["Project"];
			if (project == null)
				throw new PdsException(StatusInvalidXml, "No Project in the request");
			int projectID = Convert.ToInt32(Command(
				"INSERT INTO msp_projects (proj_name, proj_guid, proj_prop_author, proj_project, proj_info_start_date) " +
				"VALUES (@n, @g, @a, @f, @s) RETURNING proj_id", "n", Child(project, "ProjectName"), "g", Guid.NewGuid(),
				"a", session.UserName, "f", Child(project, "ProjectFileName"), "s", Date(project, "StartDate")).ExecuteScalar());

			Dictionary<int, int> taskUIDs = new Dictionary<int, int>();
			foreach (XmlElement task in project.SelectNodes("Tasks/Task"))
				taskUIDs[Int(task, "ID")] = InsertTask(projectID, task, Int(task, "ID"));
			Dictionary<int, int> resourceUIDs = new Dictionary<int, int>();
			foreach (XmlElement resource in project.SelectNodes("Resources/Resource"))
				resourceUIDs[Int(resource, "ID")] = InsertResource(projectID, resource);
			foreach (XmlElement assignment in project.SelectNodes("Assignments/Assignment"))
				InsertAssignment(projectID, assignment, taskUIDs[Int(assignment, "TaskID")], resourceUIDs[Int(assignment, "ResourceID")]);
			UpdateProjectDates(projectID);
			Publish(projectID);
			return "<ProjectCreate>" + Element("ProjectID", projectID) + "</ProjectCreate>";
		}

		/// <summary>&lt;ProjectUpdate&gt;&lt;ProjectID/&gt;&lt;Project&gt;: name, file name and start date.</summary>
		private string HandleProjectUpdate(Session session, XmlElement request)
		{
			int projectID = ChangeableProject(session, request);
			XmlElement project = request["Project"];
			Command("UPDATE msp_projects SET proj_name = @n, proj_project = @f, proj_info_start_date = @s, proj_last_saved = now() " +
				"WHERE proj_id = @p", "n", Child(project, "ProjectName"), "f", Child(project, "ProjectFileName"),
				"s", Date(project, "StartDate"), "p", projectID).ExecuteNonQuery();
			Publish(projectID);
			return "<ProjectUpdate>" + Element("ProjectID", projectID) + "</ProjectUpdate>";
		}

		/// <summary>
		/// &lt;ProjectTasksCreate&gt;: new tasks at their ID; with MoveTaskIDs 1 the tasks from
		/// that ID on move down by one first. Answers the new unique ids.
		/// </summary>
		private string HandleProjectTasksCreate(Session session, XmlElement request)
		{
			int projectID = ChangeableProject(session, request);
			StringBuilder reply = new StringBuilder("<ProjectTasksCreate><Tasks>");
			foreach (XmlElement task in request.SelectNodes("Tasks/Task"))
			{
				int taskID = Int(task, "ID");
				if (Child(request, "MoveTaskIDs") != "0")
					Command("UPDATE msp_tasks SET task_id = task_id + 1 WHERE proj_id = @p AND task_id >= @id",
						"p", projectID, "id", taskID).ExecuteNonQuery();
				reply.Append("<Task>").Append(Element("ID", taskID)).Append(Element("UID", InsertTask(projectID, task, taskID))).Append("</Task>");
			}
			UpdateProjectDates(projectID);
			return reply.Append("</Tasks></ProjectTasksCreate>").ToString();
		}

		/// <summary>&lt;ProjectTasksUpdate&gt;: every field of each task, found by UID.</summary>
		private string HandleProjectTasksUpdate(Session session, XmlElement request)
		{
			int projectID = ChangeableProject(session, request);
			foreach (XmlElement task in request.SelectNodes("Tasks/Task"))
			{
				if (Command("UPDATE msp_tasks SET task_id = @id, task_name = @n, task_wbs = @wbs, task_outline_level = @ol, " +
					"task_priority = @pr, task_dur = @d, task_dur_fmt = @df, task_rtf_notes = @note, task_work = @w, task_pct_comp = @pc, " +
					"task_start_date = @s, task_finish_date = @f, task_is_milestone = @m, task_is_summary = @su, task_is_published = @pu " +
					"WHERE proj_id = @p AND task_uid = @uid", TaskValues(projectID, task, Int(task, "ID"), Int(task, "UID"))).ExecuteNonQuery() == 0)
					throw new PdsException(StatusFailed, "Task " + Child(task, "UID") + " not found");
			}
			UpdateProjectDates(projectID);
			Publish(projectID);
			return "<ProjectTasksUpdate/>";
		}

		/// <summary>&lt;ProjectTasksDelete&gt;: each task (by UID) with its links and assignments.</summary>
		private string HandleProjectTasksDelete(Session session, XmlElement request)
		{
			int projectID = ChangeableProject(session, request);
			foreach (XmlElement task in request.SelectNodes("Tasks/Task"))
			{
				int taskUID = Int(task, "UID");
				Command("DELETE FROM msp_links WHERE proj_id = @p AND (link_pred_uid = @t OR link_succ_uid = @t)", "p", projectID, "t", taskUID).ExecuteNonQuery();
				Command("DELETE FROM msp_assignments WHERE proj_id = @p AND task_uid = @t", "p", projectID, "t", taskUID).ExecuteNonQuery();
				Command("DELETE FROM msp_tasks WHERE proj_id = @p AND task_uid = @t", "p", projectID, "t", taskUID).ExecuteNonQuery();
			}
			UpdateProjectDates(projectID);
			Publish(projectID);
			return "<ProjectTasksDelete/>";
		}

		/// <summary>&lt;ProjectLinksCreate&gt;: links between two tasks by their UIDs; answers the LinkUIDs.</summary>
		private string HandleProjectLinksCreate(Session session, XmlElement request)
		{
			int projectID = ChangeableProject(session, request);
			StringBuilder reply = new StringBuilder("<ProjectLinksCreate><Links>");
			foreach (XmlElement link in request.SelectNodes("Links/Link"))
			{
				int linkUID = NextUID("msp_links", "link_uid", projectID);
				Command("INSERT INTO msp_links (proj_id, link_uid, link_pred_uid, link_succ_uid, link_type, link_lag, link_lag_fmt, " +
					"link_is_cross_proj) SELECT @p, @l, @pred, @succ, @type, @lag, @fmt, @cross WHERE EXISTS (SELECT 1 FROM msp_tasks " +
					"WHERE proj_id = @p AND task_uid = @pred) AND EXISTS (SELECT 1 FROM msp_tasks WHERE proj_id = @p AND task_uid = @succ)",
					LinkValues(projectID, link, "l", linkUID)).ExecuteNonQuery();
				reply.Append("<Link>").Append(Element("LinkUID", linkUID)).Append("</Link>");
			}
			return reply.Append("</Links></ProjectLinksCreate>").ToString();
		}

		/// <summary>&lt;ProjectLinksUpdate&gt;: type, lag and lag format of the link between two tasks.</summary>
		private string HandleProjectLinksUpdate(Session session, XmlElement request)
		{
			int projectID = ChangeableProject(session, request);
			foreach (XmlElement link in request.SelectNodes("Links/Link"))
				Command("UPDATE msp_links SET link_type = @type, link_lag = @lag, link_lag_fmt = @fmt, link_is_cross_proj = @cross " +
					"WHERE proj_id = @p AND link_pred_uid = @pred AND link_succ_uid = @succ", LinkValues(projectID, link)).ExecuteNonQuery();
			return "<ProjectLinksUpdate/>";
		}

		/// <summary>&lt;ProjectLinksDelete&gt;: the link between two tasks.</summary>
		private string HandleProjectLinksDelete(Session session, XmlElement request)
		{
			int projectID = ChangeableProject(session, request);
			foreach (XmlElement link in request.SelectNodes("Links/Link"))
				Command("DELETE FROM msp_links WHERE proj_id = @p AND link_pred_uid = @pred AND link_succ_uid = @succ",
					LinkValues(projectID, link)).ExecuteNonQuery();
			return "<ProjectLinksDelete/>";
		}

		/// <summary>&lt;ProjectAssignmentsCreate&gt;: assignments of a resource (by ResourceUID) to a task (by TaskUID).</summary>
		private string HandleProjectAssignmentsCreate(Session session, XmlElement request)
		{
			int projectID = ChangeableProject(session, request);
			StringBuilder reply = new StringBuilder("<ProjectAssignmentsCreate><Assignments>");
			foreach (XmlElement assignment in request.SelectNodes("Assignments/Assignment"))
				reply.Append("<Assignment>").Append(Element("UID",
					InsertAssignment(projectID, assignment, Int(assignment, "TaskUID"), Int(assignment, "ResourceUID")))).Append("</Assignment>");
			Publish(projectID);
			return reply.Append("</Assignments></ProjectAssignmentsCreate>").ToString();
		}

		/// <summary>&lt;ProjectAssignmentsUpdate&gt;: resource, units, work and dates of each assignment, found by UID.</summary>
		private string HandleProjectAssignmentsUpdate(Session session, XmlElement request)
		{
			int projectID = ChangeableProject(session, request);
			foreach (XmlElement assignment in request.SelectNodes("Assignments/Assignment"))
				Command("UPDATE msp_assignments SET res_uid = @r, assn_units = @u, assn_work = @w, assn_act_ovt_work = @o, " +
					"assn_start_date = @s, assn_finish_date = @f WHERE proj_id = @p AND assn_uid = @a",
					AssignmentValues(projectID, assignment, Int(assignment, "UID"), -1, Int(assignment, "ResourceUID"))).ExecuteNonQuery();
			Publish(projectID);
			return "<ProjectAssignmentsUpdate/>";
		}

		/// <summary>&lt;ProjectAssignmentsDelete&gt;: each assignment, found by UID.</summary>
		private string HandleProjectAssignmentsDelete(Session session, XmlElement request)
		{
			int projectID = ChangeableProject(session, request);
			foreach (XmlElement assignment in request.SelectNodes("Assignments/Assignment"))
				Command("DELETE FROM msp_assignments WHERE proj_id = @p AND assn_uid = @a", "p", projectID, "a", Int(assignment, "UID")).ExecuteNonQuery();
			Publish(projectID);
			return "<ProjectAssignmentsDelete/>";
		}

		/// <summary>&lt;ProjectResourcesAdd&gt;: enterprise resources (EUID, Name, Type) join the project team.</summary>
		private string HandleProjectResourcesAdd(Session session, XmlElement request)
		{
			int projectID = ChangeableProject(session, request);
			StringBuilder reply = new StringBuilder("<ProjectResourcesAdd><Resources>");
			foreach (XmlElement resource in request.SelectNodes("Resources/Resource"))
				reply.Append("<Resource>").Append(Element("UID", InsertResource(projectID, resource))).Append("</Resource>");
			return reply.Append("</Resources></ProjectResourcesAdd>").ToString();
		}

		/// <summary>&lt;ProjectResourcesDelete&gt;: resources (by UID) leave the project team with their assignments.</summary>
		private string HandleProjectResourcesDelete(Session session, XmlElement request)
		{
			int projectID = ChangeableProject(session, request);
			foreach (XmlElement resource in request.SelectNodes("Resources/Resource"))
			{
				int resUID = Int(resource, "UID");
				Command("DELETE FROM msp_assignments WHERE proj_id = @p AND res_uid = @r", "p", projectID, "r", resUID).ExecuteNonQuery();
				Command("DELETE FROM msp_resources WHERE proj_id = @p AND res_uid = @r", "p", projectID, "r", resUID).ExecuteNonQuery();
			}
			Publish(projectID);
			return "<ProjectResourcesDelete/>";
		}

		#region helpers of the synchronizer requests

		/// <summary>The ProjectID of the request, locked for it; fails when another user has it checked out.</summary>
		private int ChangeableProject(Session session, XmlElement request)
		{
			int projectID = Int(request, "ProjectID");
			int? owner = LockProject(projectID);
			if (owner.HasValue && owner.Value != session.UserID)
				throw new PdsException(StatusProjectCheckedOut, "Project " + projectID + " is checked out by another user");
			Command("UPDATE msp_projects SET proj_last_saved = now() WHERE proj_id = @p", "p", projectID).ExecuteNonQuery();
			return projectID;
		}

		private int NextUID(string table, string column, int projectID)
		{
			return Convert.ToInt32(Command("SELECT coalesce(max(" + column + "), 0) + 1 FROM " + table + " WHERE proj_id = @p",
				"p", projectID).ExecuteScalar());
		}

		private int InsertTask(int projectID, XmlElement task, int taskID)
		{
			int taskUID = NextUID("msp_tasks", "task_uid", projectID);
			Command("INSERT INTO msp_tasks (proj_id, task_uid, task_id, task_name, task_wbs, task_outline_level, task_priority, task_dur, " +
				"task_dur_fmt, task_rtf_notes, task_work, task_pct_comp, task_start_date, task_finish_date, task_is_milestone, " +
				"task_is_summary, task_is_published) VALUES (@p, @uid, @id, @n, @wbs, @ol, @pr, @d, @df, @note, @w, @pc, @s, @f, @m, @su, @pu)",
				TaskValues(projectID, task, taskID, taskUID)).ExecuteNonQuery();
			return taskUID;
		}

		private static object[] TaskValues(int projectID, XmlElement task, int taskID, int taskUID)
		{
			return new object[] { "p", projectID, "uid", taskUID, "id", taskID, "n", Child(task, "Name"), "wbs", Child(task, "WBS"),
				"ol", Int(task, "OutlineLevel"), "pr", Int(task, "Priority"), "d", Dec(task, "Duration"), "df", Int(task, "DurationFormat"),
				"note", Child(task, "TaskNote"), "w", Dec(task, "Work"), "pc", (int)Math.Round(Dec(task, "PercentComplete")),
				"s", Date(task, "Start"), "f", Date(task, "Finish"), "m", Flag(task, "Milestone"), "su", Flag(task, "Summary"),
				"pu", Flag(task, "IsPublished") };
		}

		private int InsertResource(int projectID, XmlElement resource)
		{
			int resUID = NextUID("msp_resources", "res_uid", projectID);
			string euid = Child(resource, "EUID");
			Command("INSERT INTO msp_resources (proj_id, res_uid, res_id, res_euid, res_name, res_type) VALUES (@p, @u, @u, @e, @n, @t)",
				"p", projectID, "u", resUID, "e", euid == null || int.Parse(euid) <= 0 ? null : (object)int.Parse(euid),
				"n", Child(resource, "Name"), "t", Int(resource, "Type")).ExecuteNonQuery();
			return resUID;
		}

		private int InsertAssignment(int projectID, XmlElement assignment, int taskUID, int resUID)
		{
			int assnUID = NextUID("msp_assignments", "assn_uid", projectID);
			Command("INSERT INTO msp_assignments (proj_id, assn_uid, task_uid, res_uid, assn_units, assn_work, assn_act_ovt_work, " +
				"assn_start_date, assn_finish_date) VALUES (@p, @a, @t, @r, @u, @w, @o, @s, @f)",
				AssignmentValues(projectID, assignment, assnUID, taskUID, resUID)).ExecuteNonQuery();
			return assnUID;
		}

		private static object[] AssignmentValues(int projectID, XmlElement assignment, int assnUID, int taskUID, int resUID)
		{
			return new object[] { "p", projectID, "a", assnUID, "t", taskUID, "r", resUID, "u", Dec(assignment, "Units"),
				"w", Dec(assignment, "Work"), "o", Dec(assignment, "ActualOvertimeWork"), "s", Date(assignment, "Start"),
				"f", Date(assignment, "Finish") };
		}

		private static object[] LinkValues(int projectID, XmlElement link, params object[] more)
		{
			List<object> values = new List<object>(new object[] { "p", projectID, "pred", Int(link, "PredecessorUID"),
				"succ", Int(link, "SuccessorUID"), "type", Int(link, "Type"), "lag", Dec(link, "LinkLag"),
				"fmt", Int(link, "LinkLagFormat"), "cross", Flag(link, "CrossProject") });
			values.AddRange(more);
			return values.ToArray();
		}

		/// <summary>The project spans its tasks.</summary>
		private void UpdateProjectDates(int projectID)
		{
			Command("UPDATE msp_projects SET proj_info_finish_date = (SELECT max(coalesce(task_finish_date, task_start_date)) " +
				"FROM msp_tasks WHERE proj_id = @p) WHERE proj_id = @p", "p", projectID).ExecuteNonQuery();
		}

		/// <summary>
		/// Publishes the project: its web project, a web resource for each enterprise resource
		/// of its team that has none, its web assignments and their work per day.
		/// </summary>
		private void Publish(int projectID)
		{
			object wprojID = Command("SELECT wproj_id FROM msp_web_projects WHERE proj_id = @p", "p", projectID).ExecuteScalar();
			if (wprojID == null)
				wprojID = Command("INSERT INTO msp_web_projects (proj_id, wres_id) VALUES (@p, @u) RETURNING wproj_id",
					"p", projectID, "u", null).ExecuteScalar();
			Command("UPDATE msp_web_projects SET proj_name = (SELECT proj_name FROM msp_projects WHERE proj_id = @p), " +
				"wproj_last_pub = now() WHERE wproj_id = @w", "p", projectID, "w", wprojID).ExecuteNonQuery();
			Command("INSERT INTO msp_web_resources (res_name, wres_guid, wres_euid, wres_can_login) " +
				"SELECT DISTINCT ON (r.res_euid) r.res_name, gen_random_uuid(), r.res_euid, 0 FROM msp_resources r " +
				"WHERE r.proj_id = @p AND r.res_euid IS NOT NULL " +
				"AND NOT EXISTS (SELECT 1 FROM msp_web_resources w WHERE w.wres_euid = r.res_euid)", "p", projectID).ExecuteNonQuery();
			Command("DELETE FROM msp_web_assignments WHERE wproj_id = @w", "w", wprojID).ExecuteNonQuery();
			Command("INSERT INTO msp_web_assignments (wproj_id, wres_id, task_uid, assn_uid, task_name, wassn_start_date, " +
				"wassn_finish_date, wassn_work) SELECT @w, (SELECT min(w.wres_id) FROM msp_web_resources w WHERE w.wres_euid = r.res_euid), " +
				"a.task_uid, a.assn_uid, t.task_name, a.assn_start_date, a.assn_finish_date, a.assn_work FROM msp_assignments a " +
				"JOIN msp_tasks t ON t.proj_id = a.proj_id AND t.task_uid = a.task_uid " +
				"JOIN msp_resources r ON r.proj_id = a.proj_id AND r.res_uid = a.res_uid WHERE a.proj_id = @p",
				"w", wprojID, "p", projectID).ExecuteNonQuery();
			Command("INSERT INTO msp_web_work (wassn_id, wwork_type, wwork_start, wwork_finish, wwork_value) " +
				"SELECT a.wassn_id, @type, greatest(d, a.wassn_start_date), least(d + interval '1 day', a.wassn_finish_date), " +
				"a.wassn_work / count(*) OVER (PARTITION BY a.wassn_id) FROM msp_web_assignments a, " +
				"generate_series(date_trunc('day', a.wassn_start_date), a.wassn_finish_date - interval '1 second', interval '1 day') d " +
				"WHERE a.wproj_id = @w AND a.wassn_finish_date > a.wassn_start_date", "type", (short)WORK_TYPE_WORK, "w", wprojID).ExecuteNonQuery();
		}

		/// <summary>Appends the columns of the current row as elements of these names.</summary>
		private static void Append(StringBuilder reply, NpgsqlDataReader row, params string[] names)
		{
			for (int i = 0; i < names.Length; i++)
				reply.Append(Element(names[i], row.GetValue(i)));
		}

		private static int Int(XmlElement parent, string name)
		{
			string text = Child(parent, name);
			if (text == null)
				throw new PdsException(StatusInvalidXml, "No " + name + " in the request");
			return int.Parse(text, CultureInfo.InvariantCulture);
		}

		private static decimal Dec(XmlElement parent, string name)
		{
			string text = Child(parent, name);
			return string.IsNullOrEmpty(text) ? 0 : decimal.Parse(text, CultureInfo.InvariantCulture);
		}

		private static short Flag(XmlElement parent, string name)
		{
			return (short)(Child(parent, name) == "1" ? 1 : 0);
		}

		/// <summary>A PDS date (yyyyMMddHHmmss) of the request, or null.</summary>
		private static object Date(XmlElement parent, string name)
		{
			string text = Child(parent, name);
			if (string.IsNullOrEmpty(text))
				return null;
			return DateTime.ParseExact(text, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
		}

		#endregion
	}
}
