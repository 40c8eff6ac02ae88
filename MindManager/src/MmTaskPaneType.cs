/*
 * Task pane kind codes 1 to 9: Custom is 1, and the built-in panes follow from 2.
 */
namespace MindManager {
    public enum MmTaskPaneType {
        mmTaskPaneTypeCustom = 1,
        mmTaskPaneTypeMyMaps,
        mmTaskPaneTypeMapMarkers,
        mmTaskPaneTypeTaskInfo,
        mmTaskPaneTypeMapParts,
        mmTaskPaneTypeLibrary,
        mmTaskPaneTypeSearch,
        mmTaskPaneTypeLearningCenter,
        mmTaskPaneTypeTabletPC
    }
}
