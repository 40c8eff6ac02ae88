/*
 * Two event-timing codes: Before is 1, and After follows as 2.
 */
namespace MindManager {
    public enum MmEventTime {
        mmEventTimeBefore = 1,
        mmEventTimeAfter
    }
}
