/*
 * Connection point codes 1 to 3: Center, Outside, Spread.
 */
namespace MindManager {
    public enum MmSubTopicsConnectionPoint {
        mmSubTopicsConnectionPointCenter = 1,
        mmSubTopicsConnectionPointOutside,
        mmSubTopicsConnectionPointSpread
    }
}
