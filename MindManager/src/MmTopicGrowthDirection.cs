/*
 * Growth direction codes 1 to 4, with Automatic last at 4.
 */
namespace MindManager {
    public enum MmTopicGrowthDirection {
        mmTopicGrowthDirectionMap = 1,
        mmTopicGrowthDirectionTree,
        mmTopicGrowthDirectionOrgChart,
        mmTopicGrowthDirectionAutomatic
    }
}
