// Stand-in for Microsoft Project 2003's automation (Microsoft.Office.Interop.MSProject), not the real
// product: a resource and an assignment with the fields the add-in reads and writes. Work is in
// minutes: an assignment's work is its units times the task's duration.
using System;

namespace Microsoft.Office.Interop.MSProject
{
	public class Resource : Item
	{
		private readonly Project mProject;

		internal Resource(Project project)
		{
			mProject = project;
		}

		public int ID => mProject.Resources.IndexOf(this) + 1;
		public int UniqueID { get => Get(0); internal set => S(value); }
		public string Name { get => Get(""); set => S(value); }
		/// <summary>
		/// Read-only in this stub, unlike Project, where a resource's Type can also be set.
		/// </summary>
		public PjResourceTypes Type => Get(PjResourceTypes.pjResourceTypeWork);
		public PjBookingTypes BookingType => Get(PjBookingTypes.pjBookingTypeCommitted);
		public PjWorkgroupMessages Workgroup => Get(PjWorkgroupMessages.pjDefault);
		public string EMailAddress => Get("");
		public string Initials => Get(Name.Length > 0 ? Name.Substring(0, 1) : "");
		public string Code => Get("");
		public string Group => Get("");
		public object MaxUnits => G(1.0);
		public object CanLevel => G(true);
		public object AccrueAt => G(3);
		public object CostPerUse => G(0.0);
	}

	public class Assignment : Item
	{
		internal readonly Task Task;
		internal readonly Resource Resource;

		internal Assignment(Task task, Resource resource)
		{
			Task = task;
			Resource = resource;
		}

		public int UniqueID { get => Get(0); internal set => S(value); }
		public int TaskID => Task.ID;
		public int ResourceID => Resource.ID;
		public string ResourceName => Resource.Name;
		public object Units { get => G(1.0); set => S(Convert.ToDouble(value)); }
		/// <summary>
		/// Always computed here and cannot be set, unlike Project, where an assignment's Work can
		/// be set directly.
		/// </summary>
		public object Work => Convert.ToDouble(Units) * Convert.ToInt32(Task.Duration);
		public object RegularWork => Work;
		public object RemainingWork => Convert.ToDouble(Work) - Convert.ToDouble(ActualWork);
		public object ActualWork => G(0.0);
		public object ActualOvertimeWork => G(0.0);
		public object OvertimeWork => G(0.0);
		public object RemainingOvertimeWork => G(0.0);
		public object PercentWorkComplete => G(0);
		public object CostRateTable => G(0);
		public object Delay => G(0);
		public object Start => Task.Start;
		public object Finish => Task.Finish;
	}
}
