/*
 * Corner codes 1 to 4 for frame labels: left-top, right-top, left-bottom, right-bottom.
 */
namespace MindManager {
    public enum MmTopicFrameLabelPlacement {
        mmTopicFrameLabelPlacementLeftTop = 1,
        mmTopicFrameLabelPlacementRightTop,
        mmTopicFrameLabelPlacementLeftBottom,
        mmTopicFrameLabelPlacementRightBottom
    }
}
