/*
 * Window state codes: Normal is 1, Minimize is 2 and Maximize is 3.
 */
namespace MindManager {
    public enum MmWindowState {
        mmWindowStateNormal = 1,
        mmWindowStateMinimize,
        mmWindowStateMaximize
    }
}
