/*
 * Load-state codes 1 to 3, in the order NotLoaded, Loading, Loaded.
 */
namespace MindManager {
    public enum MmExternalTopicLoadState {
        mmExternalTopicLoadStateNotLoaded = 1,
        mmExternalTopicLoadStateLoading,
        mmExternalTopicLoadStateLoaded
    }
}
