/*
 * Twelve single-bit flags, from 1 up to 2048, that each hide one kind of map content. They combine
 * with OR: HideNotesIcons | HideHyperlinkIcons gives 48, and all twelve together give 4095.
 */
namespace MindManager {
    public enum MmViewFilterFlags {
        mmViewFilterFlagHideRelationships = 1,
        mmViewFilterFlagHideFloatingTopics = 2,
        mmViewFilterFlagHideCalloutTopics = 4,
        mmViewFilterFlagHideTopicMarkers = 8,
        mmViewFilterFlagHideNotesIcons = 16,
        mmViewFilterFlagHideHyperlinkIcons = 32,
        mmViewFilterFlagHideBookmarks = 64,
        mmViewFilterFlagHideTaskInformation = 128,
        mmViewFilterFlagHideRevisionNumber = 256,
        mmViewFilterFlagHideTopicHandles = 512,
        mmViewFilterFlagHideImages = 1024,
        mmViewFilterFlagHideTopicComments = 2048
    }
}
