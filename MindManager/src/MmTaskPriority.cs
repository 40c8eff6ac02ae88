/*
 * Priority codes where None is 0 and each numbered member equals its digit, from 1 to 9.
 */
namespace MindManager {
    public enum MmTaskPriority {
        mmTaskPriorityNone,
        mmTaskPriority1,
        mmTaskPriority2,
        mmTaskPriority3,
        mmTaskPriority4,
        mmTaskPriority5,
        mmTaskPriority6,
        mmTaskPriority7,
        mmTaskPriority8,
        mmTaskPriority9
    }
}
