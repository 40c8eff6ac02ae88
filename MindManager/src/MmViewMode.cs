/*
 * View mode codes 1 to 5, with MapView first and MultimapWorkspace last.
 */
namespace MindManager {
    public enum MmViewMode {
        mmViewModeMapView = 1,
        mmViewModeOutlineView,
        mmViewModePrintPreview,
        mmViewModeStyleEditor,
        mmViewModeMultimapWorkspace
    }
}
