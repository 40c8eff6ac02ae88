// Stand-in for Microsoft Project 2003's automation (Microsoft.Office.Interop.MSProject), not the real
// product: a project with the members the add-in calls, its simple working-time calendar (working
// days Monday to Friday, HoursPerDay from the day's start time) and its durations ("5d", "3h", "2w",
// "30m" = minutes, "2mo" = months, as the real program reads them).
using System;
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.MSProject
{
	public class Project
	{
		private readonly ApplicationClass mApplication;
		private readonly Tasks mTasks;
		private readonly Resources mResources;
		internal readonly ArrayList Dependencies = new ArrayList();
		internal int NextTaskUID = 1, NextResourceUID = 1, NextAssignmentUID = 1;
		internal DateTime StartDate;
		internal TimeSpan DayStart = new TimeSpan(8, 0, 0);

		/// <summary>The file name, or "<>\name" for a server project; null until saved or opened.</summary>
		internal string FullName;
		/// <summary>For a server project: its project ID and WPROJ_ID on the server.</summary>
		internal int ServerProjectID, ServerWPROJID;

		internal Project(ApplicationClass application)
		{
			mApplication = application;
			mTasks = new Tasks(this);
			mResources = new Resources(this);
			Name = "";
			Title = Company = Author = Manager = "";
			ScheduleFromStart = true;
			StartDate = Normalize(DateTime.Today);
			HoursPerDay = 8;
			HoursPerWeek = 40;
			DaysPerMonth = 20;
			DefaultTaskType = PjTaskFixedType.pjFixedUnits;
			DefaultDurationUnits = PjUnit.pjDay;
			DefaultWorkUnits = PjUnit.pjHour;
		}

		internal ApplicationClass Application
		{
			get { return mApplication; }
		}

		public string Name { get; set; }
		public int ID { get; internal set; }
		public string Title { get; set; }
		public string Company { get; set; }
		public string Author { get; set; }
		public string Manager { get; set; }
		public bool ScheduleFromStart { get; set; }
		public double HoursPerDay { get; set; }
		public double HoursPerWeek { get; set; }
		public double DaysPerMonth { get; set; }
		public PjTaskFixedType DefaultTaskType { get; set; }
		public PjUnit DefaultDurationUnits { get; set; }
		public PjUnit DefaultWorkUnits { get; set; }

		/// <summary>pjEnd (3), as in a new project of the real program.</summary>
		public object DefaultFixedCostAccrual
		{
			get { return 3; }
		}

		public object DefaultResourceStandardRate
		{
			get { return 0; }
		}

		public object DefaultResourceOvertimeRate
		{
			get { return 0; }
		}

		public object ProjectStart
		{
			get { return StartDate; }
			set { StartDate = Normalize(Convert.ToDateTime(value)); }
		}

		public object Start
		{
			get { return StartDate; }
		}

		/// <summary>The latest finish of the tasks (the start when there are none).</summary>
		public object Finish
		{
			get
			{
				DateTime finish = StartDate;
				foreach (Task task in mTasks)
				{
					DateTime taskFinish = (DateTime)task.Finish;
					if (taskFinish > finish)
						finish = taskFinish;
				}
				return finish;
			}
		}

		public object DefaultStartTime
		{
			get { return StartDate.Date + DayStart; }
		}

		public object DefaultFinishTime
		{
			get { return StartDate.Date + DayStart + TimeSpan.FromMinutes(MinutesPerDay); }
		}

		public Tasks Tasks
		{
			get { return mTasks; }
		}

		public Resources Resources
		{
			get { return mResources; }
		}

		/// <summary>Saves the project under the given file name (or "<>\name" on the server).</summary>
		public bool SaveAs(object Name, PjFileFormat Format, object Backup, object ReadOnly, object TaskInformation,
			object Filtered, object Table, object UserID, object DatabasePassWord, object FormatID, object Map,
			object Password, object WriteResPassword, object ClearBaseline, object ClearActuals)
		{
			Save((string)Name);
			FullName = (string)Name;
			return true;
		}

		internal void Save(string name)
		{
			Recalculate();
			if (name.StartsWith(ApplicationClass.ServerPrefix))
				ProjectServerAccess.Save(this, name.Substring(ApplicationClass.ServerPrefix.Length));
			else
				ProjectFile.Write(this, name);
		}

		#region Schedule

		/// <summary>
		/// Moves each task that has predecessors to the earliest start its links allow (finish-start
		/// and start-start links with their lag; the other link types leave the task where it is).
		/// </summary>
		internal void Recalculate()
		{
			foreach (Task task in mTasks)
			{
				if (task.IsSummary)
					continue;
				DateTime earliest = DateTime.MinValue;
				foreach (TaskDependency link in Dependencies)
				{
					if (link.To != task)
						continue;
					DateTime from;
					if (link.Type == PjTaskLinkType.pjFinishStart)
						from = (DateTime)link.From.Finish;
					else if (link.Type == PjTaskLinkType.pjStartStart)
						from = (DateTime)link.From.Start;
					else
						continue;
					DateTime allowed = AddWorkingMinutes(from, Convert.ToInt32(link.Lag));
					if (allowed > earliest)
						earliest = allowed;
				}
				if (earliest > (DateTime)task.Start)
					task.Start = earliest;
			}
		}

		internal int MinutesPerDay
		{
			get { return (int)(HoursPerDay * 60); }
		}

		/// <summary>The same moment, or the next start of working time when it falls outside it.</summary>
		internal DateTime Normalize(DateTime moment)
		{
			if (moment.TimeOfDay < DayStart)
				moment = moment.Date + DayStart;
			if (moment.TimeOfDay >= DayStart + TimeSpan.FromMinutes(MinutesPerDay))
				moment = moment.Date.AddDays(1) + DayStart;
			while (moment.DayOfWeek == DayOfWeek.Saturday || moment.DayOfWeek == DayOfWeek.Sunday)
				moment = moment.Date.AddDays(1) + DayStart;
			return moment;
		}

		internal DateTime AddWorkingMinutes(DateTime start, int minutes)
		{
			DateTime moment = Normalize(start);
			while (minutes > 0)
			{
				DateTime dayEnd = moment.Date + DayStart + TimeSpan.FromMinutes(MinutesPerDay);
				int left = (int)(dayEnd - moment).TotalMinutes;
				if (minutes <= left)
					return moment.AddMinutes(minutes);
				minutes -= left;
				moment = Normalize(dayEnd);
			}
			return moment;
		}

		internal int WorkingMinutesBetween(DateTime start, DateTime finish)
		{
			int minutes = 0;
			DateTime moment = Normalize(start);
			while (moment < finish)
			{
				DateTime dayEnd = moment.Date + DayStart + TimeSpan.FromMinutes(MinutesPerDay);
				if (finish <= dayEnd)
					return minutes + (int)(finish - moment).TotalMinutes;
				minutes += (int)(dayEnd - moment).TotalMinutes;
				moment = Normalize(dayEnd);
			}
			return minutes;
		}

		#endregion

		#region Durations

		private static readonly Regex DurationPattern = new Regex(
			@"^\s*(-?\d+(?:[.,]\d+)?)\s*e?([a-z]*)\s*\??\s*$", RegexOptions.IgnoreCase);

		internal int UnitMinutes(PjUnit unit)
		{
			switch (unit)
			{
				case PjUnit.pjMinute: return 1;
				case PjUnit.pjHour: return 60;
				case PjUnit.pjWeek: return (int)(HoursPerWeek * 60);
				case PjUnit.pjMonthUnit: return (int)(DaysPerMonth * MinutesPerDay);
				default: return MinutesPerDay;
			}
		}

		/// <summary>
		/// Reads a duration as the real program does: a number of minutes, or text such as "5d",
		/// "3 hrs", "2w", "30m" (minutes) or "2mo" (months); without a unit, DefaultDurationUnits.
		/// </summary>
		internal int ParseDuration(object value, out PjUnit unit)
		{
			unit = DefaultDurationUnits;
			string text = value as string;
			if (text == null)
				return Convert.ToInt32(value);
			Match match = DurationPattern.Match(text);
			if (!match.Success)
				throw new ArgumentException("The duration '" + text + "' is not valid.");
			double number = double.Parse(match.Groups[1].Value.Replace(',', '.'), CultureInfo.InvariantCulture);
			switch (match.Groups[2].Value.ToLowerInvariant())
			{
				case "": break;
				case "m": case "min": case "mins": case "minute": case "minutes": unit = PjUnit.pjMinute; break;
				case "h": case "hr": case "hrs": case "hour": case "hours": unit = PjUnit.pjHour; break;
				case "d": case "dy": case "day": case "days": unit = PjUnit.pjDay; break;
				case "w": case "wk": case "wks": case "week": case "weeks": unit = PjUnit.pjWeek; break;
				case "mo": case "mon": case "mons": case "month": case "months": unit = PjUnit.pjMonthUnit; break;
				default: throw new ArgumentException("The duration '" + text + "' is not valid.");
			}
			return (int)Math.Round(number * UnitMinutes(unit));
		}

		/// <summary>A duration as the Duration column shows it, e.g. "5 days".</summary>
		internal string FormatDuration(int minutes, PjUnit unit)
		{
			double number = (double)minutes / UnitMinutes(unit);
			string word;
			switch (unit)
			{
				case PjUnit.pjMinute: word = "minute"; break;
				case PjUnit.pjHour: word = "hour"; break;
				case PjUnit.pjWeek: word = "week"; break;
				case PjUnit.pjMonthUnit: word = "month"; break;
				default: word = "day"; break;
			}
			return number.ToString("0.##", CultureInfo.InvariantCulture) + " " + word + (number == 1 ? "" : "s");
		}

		#endregion
	}
}
