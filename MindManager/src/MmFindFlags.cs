/*
 * Bit flags for search options that combine with OR, so 3 sets both.
 */
namespace MindManager {
    public enum MmFindFlags {
        mmFindFlagMatchCase = 1,
        mmFindFlagMatchWholeWord = 2
    }
}
