/*
 * Zoom codes 1 to 3: fit to map, fit to selection, 100 percent.
 */
namespace MindManager {
    public enum MmZoomOption {
        mmZoomOptionFitToMap = 1,
        mmZoomOptionFitToSelection,
        mmZoomOptionFit100Percent
    }
}
