// Stand-in for Microsoft Project 2003's automation (Microsoft.Office.Interop.MSProject), not the real
// product: the enumerations and members that the add-in names.
namespace Microsoft.Office.Interop.MSProject
{
	public enum PjSaveType { pjDoNotSave = 0 }
	public enum PjFileFormat { pjMPP = 0 }
	public enum PjPoolOpen { pjDoNotOpenPool = 4 }
	public enum PjTaskFixedType { pjFixedUnits = 0, pjFixedDuration = 1, pjFixedWork = 2 }
	public enum PjUnit { pjMinute = 3, pjHour = 5, pjDay = 7, pjWeek = 9, pjMonthUnit = 11 }
	public enum PjTaskLinkType { pjFinishFinish = 0, pjFinishStart = 1, pjStartFinish = 2, pjStartStart = 3 }
	public enum PjBookingTypes { pjBookingTypeCommitted = 0, pjBookingTypeProposed = 1 }
	public enum PjResourceTypes { pjResourceTypeWork = 0, pjResourceTypeMaterial = 1 }
	public enum PjWorkgroupMessages { pjDefault = 0 }
	public enum PjConstraint { pjASAP = 0 }
}
