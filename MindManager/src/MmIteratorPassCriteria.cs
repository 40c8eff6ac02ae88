/*
 * Two pass-rule codes: All is 1, and Any follows as 2.
 */
namespace MindManager {
    public enum MmIteratorPassCriteria {
        mmIteratorPassCriteriaAll = 1,
        mmIteratorPassCriteriaAny
    }
}
