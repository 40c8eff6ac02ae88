/*
 * Alignment codes in this order: Left is 1, Right is 2 and Center is 3.
 */
namespace MindManager {
    public enum MmTextAlignment {
        mmTextAlignmentLeft = 1,
        mmTextAlignmentRight,
        mmTextAlignmentCenter
    }
}
