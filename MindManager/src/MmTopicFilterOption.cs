/*
 * Filter codes 1 to 3 for showing or hiding the selected topics.
 */
namespace MindManager {
    public enum MmTopicFilterOption {
        mmTopicFilterOptionShowSelectedTopic = 1,
        mmTopicFilterOptionHideSelectedTopic,
        mmTopicFilterOptionShowSelectedTopicAndHideSubTopics
    }
}
