/*
 * Shape codes for standard topics, 1 to 9. Rectangle is 3 here but 2 in MmFloatingTopicShape, so
 * the numbers do not carry over between the two enums.
 */
namespace MindManager {
    public enum MmStandardTopicShape {
        mmStandardTopicShapeNone = 1,
        mmStandardTopicShapeLine,
        mmStandardTopicShapeRectangle,
        mmStandardTopicShapeRoundedRectangle,
        mmStandardTopicShapeHexagon,
        mmStandardTopicShapeOctagon,
        mmStandardTopicShapeCircle,
        mmStandardTopicShapeOval,
        mmStandardTopicShapeImage
    }
}
