/*
 * Bit flags for topic kinds. Standard is 0, so it adds no bit, and All is 15, the four other flags
 * combined.
 */
namespace MindManager {
    public enum MmIteratorIncludeTopicFlags {
        mmIteratorIncludeTopicFlagStandard = 0,
        mmIteratorIncludeTopicFlagFloating = 1,
        mmIteratorIncludeTopicFlagCallout = 2,
        mmIteratorIncludeTopicFlagRelationship = 4,
        mmIteratorIncludeTopicFlagSummary = 8,
        mmIteratorIncludeTopicFlagAll = 15
    }
}
