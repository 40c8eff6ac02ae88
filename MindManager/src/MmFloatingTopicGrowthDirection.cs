/*
 * Layout direction codes for floating topics, numbered 1 to 8 in declaration order. Only Map has
 * an explicit value, and AdaptiveMap, the last member, is 8.
 */
namespace MindManager {
    public enum MmFloatingTopicGrowthDirection {
        mmFloatingTopicGrowthDirectionMap = 1,
        mmFloatingTopicGrowthDirectionRightMap,
        mmFloatingTopicGrowthDirectionTree,
        mmFloatingTopicGrowthDirectionSplitTree,
        mmFloatingTopicGrowthDirectionOrgChart,
        mmFloatingTopicGrowthDirectionUpOrgChart,
        mmFloatingTopicGrowthDirectionSplitOrgChart,
        mmFloatingTopicGrowthDirectionAdaptiveMap
    }
}
