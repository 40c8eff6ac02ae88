/*
 * Depth codes where 1 to 4 match the number of levels and AllLevels is 5.
 */
namespace MindManager {
    public enum MmSubTopicsOrgChartDepth {
        mmSubTopicsOrgChartDepth1Level = 1,
        mmSubTopicsOrgChartDepth2Levels,
        mmSubTopicsOrgChartDepth3Levels,
        mmSubTopicsOrgChartDepth4Levels,
        mmSubTopicsOrgChartDepthAllLevels
    }
}
