/*
 * Single-bit criteria flags that combine with OR, so HasIcon | HasNotes gives 10.
 */
namespace MindManager {
    public enum MmIteratorCriteriaFlags {
        mmIteratorCriteriaFlagHasReviewComment = 1,
        mmIteratorCriteriaFlagHasIcon = 2,
        mmIteratorCriteriaFlagHasHyperlink = 4,
        mmIteratorCriteriaFlagHasNotes = 8,
        mmIteratorCriteriaFlagHasTask = 16
    }
}
