// Stand-in for Microsoft Project 2003's automation (Microsoft.Office.Interop.MSProject), not the real
// product: a task with the fields the add-in reads and writes. A task is a summary task when the
// next one is indented below it; a summary task's dates, duration and work come from its subtasks.
// Durations and work are in minutes, as the real program returns them.
using System;
using System.Collections;

namespace Microsoft.Office.Interop.MSProject
{
	public class Task : Item
	{
		private readonly Project mProject;
		internal readonly ArrayList AssignmentList = new ArrayList();
		/// <summary>The ID the task had when its project was opened (0 for a task added since).</summary>
		internal int OpenedID;

		internal Task(Project project)
		{
			mProject = project;
		}

		internal Project Project
		{
			get { return mProject; }
		}

		public int ID => mProject.Tasks.IndexOf(this) + 1;
		public int UniqueID { get => Get(0); internal set => S(value); }
		public string Name { get => Get(""); set => S(value); }
		public string Notes { get => Get(""); set => S(value); }
		public short OutlineLevel { get => Get((short)1); set => S(value); }
		public int Priority { get => Get(500); set => S(value); }
		public PjTaskFixedType Type { get => Get(mProject.DefaultTaskType); set => S(value); }
		internal PjUnit DurationUnit { get => Get(mProject.DefaultDurationUnits); set => S(value); }

		/// <summary>The outline number, e.g. "1.2".</summary>
		public string WBS
		{
			get
			{
				string wbs = "";
				int[] numbers = new int[OutlineLevel + 1];
				foreach (Task task in mProject.Tasks)
				{
					int level = Math.Min(task.OutlineLevel, numbers.Length - 1);
					numbers[level]++;
					for (int i = level + 1; i < numbers.Length; i++)
						numbers[i] = 0;
					if (task == this)
						break;
				}
				for (int i = 1; i < numbers.Length; i++)
					wbs += (i > 1 ? "." : "") + numbers[i];
				return wbs;
			}
		}

		internal bool IsSummary
		{
			get
			{
				int index = mProject.Tasks.IndexOf(this);
				return index + 1 < mProject.Tasks.Count && mProject.Tasks.At(index + 1).OutlineLevel > OutlineLevel;
			}
		}

		internal ArrayList SubTasks()
		{
			ArrayList subTasks = new ArrayList();
			for (int i = mProject.Tasks.IndexOf(this) + 1; i < mProject.Tasks.Count; i++)
			{
				Task task = mProject.Tasks.At(i);
				if (task.OutlineLevel <= OutlineLevel)
					break;
				if (!task.IsSummary)
					subTasks.Add(task);
			}
			return subTasks;
		}

		public object Summary => IsSummary;
		/// <summary>
		/// Read-only here, and true only for a non-summary task of zero duration; in Project,
		/// Milestone can also be set, and a task of any duration can be marked as one.
		/// </summary>
		public object Milestone => !IsSummary && Convert.ToInt32(Duration) == 0;

		/// <summary>Minutes; set as a number of minutes or as text such as "5d" (see Project.ParseDuration).</summary>
		public object Duration
		{
			get
			{
				if (IsSummary)
					return mProject.WorkingMinutesBetween((DateTime)Start, (DateTime)Finish);
				return Get(mProject.MinutesPerDay);
			}
			set
			{
				PjUnit unit;
				int minutes = mProject.ParseDuration(value, out unit);
				S(minutes);
				DurationUnit = unit;
			}
		}

		/// <summary>Minutes; set as a number of minutes or as text such as "40h".</summary>
		public object Work
		{
			get
			{
				if (!IsSummary)
					return Get(0.0);
				double work = 0;
				foreach (Task task in SubTasks())
					work += Convert.ToDouble(task.Work);
				return work;
			}
			set
			{
				PjUnit unit;
				S(value is string ? (double)mProject.ParseDuration(value, out unit) : Convert.ToDouble(value));
			}
		}

		public object Start
		{
			get
			{
				if (!IsSummary)
					return Get(mProject.StartDate);
				DateTime start = DateTime.MaxValue;
				foreach (Task task in SubTasks())
					if ((DateTime)task.Start < start)
						start = (DateTime)task.Start;
				return start;
			}
			// Only the date is stored here; in Project, setting a task's start also gives it a
			// Start No Earlier Than constraint, which ConstraintType here never shows.
			set => S(mProject.Normalize(Convert.ToDateTime(value)));
		}

		/// <summary>Start plus the duration in working time; setting it changes the duration.</summary>
		public object Finish
		{
			get
			{
				if (!IsSummary)
					return mProject.AddWorkingMinutes((DateTime)Start, Convert.ToInt32(Duration));
				DateTime finish = DateTime.MinValue;
				foreach (Task task in SubTasks())
					if ((DateTime)task.Finish > finish)
						finish = (DateTime)task.Finish;
				return finish;
			}
			set
			{
				mProject.Recalculate();
				Values["Duration"] = Math.Max(0, mProject.WorkingMinutesBetween((DateTime)Start, Convert.ToDateTime(value)));
			}
		}

		public Assignments Assignments => new Assignments(this);

		/// <summary>The links that lead to or from this task.</summary>
		public TaskDependencies TaskDependencies
		{
			get
			{
				ArrayList links = new ArrayList();
				foreach (TaskDependency link in mProject.Dependencies)
					if (link.From == this || link.To == this)
						links.Add(link);
				return new TaskDependencies(links);
			}
		}

		public Tasks PredecessorTasks
		{
			get
			{
				ArrayList tasks = new ArrayList();
				foreach (TaskDependency link in mProject.Dependencies)
					if (link.To == this)
						tasks.Add(link.From);
				return new Tasks(mProject, tasks);
			}
		}

		/// <summary>Links the given task to this one as its predecessor; Lag as a duration ("2d").</summary>
		public void LinkPredecessors(object Tasks, PjTaskLinkType Link, object Lag)
		{
			// Only a single Task is accepted here; a Tasks collection, which Project also takes,
			// fails this cast.
			Task predecessor = (Task)Tasks;
			if (predecessor.Project != mProject || predecessor == this)
				throw new ArgumentException("The task cannot be linked.");
			PjUnit unit;
			int lag = Lag == null || Lag is System.Reflection.Missing ? 0 : mProject.ParseDuration(Lag, out unit);
			foreach (TaskDependency link in mProject.Dependencies)
				if (link.From == predecessor && link.To == this)
				{
					mProject.Dependencies.Remove(link);
					break;
				}
			mProject.Dependencies.Add(new TaskDependency(predecessor, this, Link, lag));
			mProject.Recalculate();
		}

		/// <summary>A field's text as its column shows it (used for ActiveCell.Text).</summary>
		internal string FieldText(string field)
		{
			if (field.Equals("Duration", StringComparison.OrdinalIgnoreCase))
				return mProject.FormatDuration(Convert.ToInt32(Duration), DurationUnit);
			object value = GetType().GetProperty(field).GetValue(this, null);
			return Convert.ToString(value);
		}

		// Flags and progress
		public object EffortDriven { get => G(true); set => S(value); }
		public object Estimated { get => G(false); set => S(value); }
		public object LevelingCanSplit { get => G(true); set => S(value); }
		public object IgnoreResourceCalendar => G(false);
		public object LevelIndividualAssignments { get => G(true); set => S(value); }
		public object Marked { get => G(false); set => S(value); }
		public object HideBar { get => G(false); set => S(value); }
		public object Rollup { get => G(false); set => S(value); }
		public object FixedDuration { get => G(false); set => S(value); }
		public object Flag1 { get => G(false); set => S(value); }
		public object Flag2 { get => G(false); set => S(value); }
		public object Flag3 { get => G(false); set => S(value); }
		/// <summary>
		/// Setting this only stores the number here, and ActualDuration stays 0; in Project it also
		/// sets the task's actual duration to that share of its duration.
		/// </summary>
		public object PercentComplete { get => G(0); set => S(value); }
		public object PercentWorkComplete { get => G(0); set => S(value); }
		public object PhysicalPercentComplete { get => G(0); set => S(value); }
		/// <summary>
		/// ActualWork and ActualDuration are read-only here and keep their defaults, unlike
		/// Project, where both can be set to record progress.
		/// </summary>
		public object ActualWork => G(0.0);
		public object ActualDuration => G(0);
		public object ActualOvertimeWork => G(0.0);
		public object RemainingDuration { get => G(Convert.ToInt32(Duration) - Convert.ToInt32(ActualDuration)); set => S(value); }
		public object RemainingWork { get => G(Convert.ToDouble(Work) - Convert.ToDouble(ActualWork)); set => S(value); }
		public object RemainingOvertimeWork => G(0.0);
		public object FreeSlack => G(0);
		public object LevelingDelay => G(0);
		public object EarnedValueMethod { get => G(0); set => S(value); }
		public object ConstraintType { get => G(0); set => S(value); }
		public object ConstraintDate { get => G("NA"); set => S(value); }
		public object Deadline { get => G("NA"); set => S(value); }
		public object ResumeNoEarlierThan { get => G("NA"); set => S(value); }
		public object Stop { get => G("NA"); set => S(value); }
		public object FixedCost { get => G(0.0); set => S(value); }
		public object FixedCostAccrual { get => G(3); set => S(value); }

		// Baselines
		public object BaselineCost { get => G(0.0); set => S(value); }
		public object BaselineDuration { get => G(0); set => S(value); }
		public object BaselineDurationEstimated { get => G(false); set => S(value); }
		public object BaselineFinish { get => G("NA"); set => S(value); }
		public object BaselineStart { get => G("NA"); set => S(value); }
		public object BaselineWork { get => G(0.0); set => S(value); }
		public object Baseline1Cost { get => G(0.0); set => S(value); }
		public object Baseline1Duration { get => G(0); set => S(value); }
		public object Baseline1DurationEstimated { get => G(false); set => S(value); }
		public object Baseline1Finish { get => G("NA"); set => S(value); }
		public object Baseline1Start { get => G("NA"); set => S(value); }
		public object Baseline1Work { get => G(0.0); set => S(value); }

		// Custom fields
		public object Cost1 { get => G(0.0); set => S(value); }
		public object Cost2 { get => G(0.0); set => S(value); }
		public object Cost3 { get => G(0.0); set => S(value); }
		public object Date1 { get => G("NA"); set => S(value); }
		public object Date2 { get => G("NA"); set => S(value); }
		public object Date3 { get => G("NA"); set => S(value); }
		public object Duration1 { get => G(0); set => S(value); }
		public object Duration2 { get => G(0); set => S(value); }
		public object Duration3 { get => G(0); set => S(value); }
		public object Duration1Estimated { get => G(false); set => S(value); }
		public object Duration2Estimated { get => G(false); set => S(value); }
		public object Duration3Estimated { get => G(false); set => S(value); }
		public object Finish1 { get => G("NA"); set => S(value); }
		public object Finish2 { get => G("NA"); set => S(value); }
		public object Finish3 { get => G("NA"); set => S(value); }
		public object Start1 { get => G("NA"); set => S(value); }
		public object Start2 { get => G("NA"); set => S(value); }
		public object Start3 { get => G("NA"); set => S(value); }
		public object Number1 { get => G(0.0); set => S(value); }
		public object Number2 { get => G(0.0); set => S(value); }
		public object Number3 { get => G(0.0); set => S(value); }
		public string Text1 { get => Get(""); set => S(value); }
		public string Text2 { get => Get(""); set => S(value); }
		public string Text3 { get => Get(""); set => S(value); }
		public string OutlineCode1 { get => Get(""); set => S(value); }
		public string OutlineCode2 { get => Get(""); set => S(value); }
		public string OutlineCode3 { get => Get(""); set => S(value); }
		public string Calendar { get => Get("None"); set => S(value); }
		public string Contact { get => Get(""); set => S(value); }
		public string Hyperlink { get => Get(""); set => S(value); }
		public string HyperlinkAddress { get => Get(""); set => S(value); }
		public string HyperlinkHREF { get => Get(""); set => S(value); }
		public string HyperlinkScreenTip { get => Get(""); set => S(value); }
		public string HyperlinkSubAddress { get => Get(""); set => S(value); }
		public string Subproject { get => Get(""); set => S(value); }
		public object SubProjectReadOnly { get => G(false); set => S(value); }
	}
}
