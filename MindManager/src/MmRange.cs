/*
 * Range codes 1 to 4: All comes first, then topics, boundaries and relationships.
 */
namespace MindManager {
    public enum MmRange {
        mmRangeAll = 1,
        mmRangeAllTopics,
        mmRangeAllBoundaries,
        mmRangeAllRelationships
    }
}
