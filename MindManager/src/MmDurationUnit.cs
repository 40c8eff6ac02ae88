/*
 * Duration unit codes 1 to 4, from hour up to month.
 */
namespace MindManager {
    public enum MmDurationUnit {
        mmDurationUnitHour = 1,
        mmDurationUnitDay,
        mmDurationUnitWeek,
        mmDurationUnitMonth
    }
}
