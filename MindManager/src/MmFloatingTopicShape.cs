/*
 * Shape codes for floating topics, 1 through 10 in declaration order. The same shape names carry
 * other numbers in MmStandardTopicShape: Rectangle is 2 here but 3 there.
 */
namespace MindManager {
    public enum MmFloatingTopicShape {
        mmFloatingTopicShapeNone = 1,
        mmFloatingTopicShapeRectangle,
        mmFloatingTopicShapeRoundedRectangle,
        mmFloatingTopicShapeOval,
        mmFloatingTopicShapeHighlight,
        mmFloatingTopicShapeImage,
        mmFloatingTopicShapeHexagon,
        mmFloatingTopicShapeOctagon,
        mmFloatingTopicShapeCircle,
        mmFloatingTopicShapeLine
    }
}
