/*
 * Enum with a single flag: Idle takes the bit value 1.
 */
namespace MindManager {
    public enum MmUserInterfaceEventFlags {
        mmEventFlagIdle = 1
    }
}
