/*
 * Icon source codes: Stock and Custom are 1 and 2, and the four Automatic kinds follow as 3 to 6.
 */
namespace MindManager {
    public enum MmIconType {
        mmIconTypeStock = 1,
        mmIconTypeCustom,
        mmIconTypeAutomaticTaskPriority,
        mmIconTypeAutomaticTaskComplete,
        mmIconTypeAutomaticHyperlink,
        mmIconTypeAutomaticNotes
    }
}
