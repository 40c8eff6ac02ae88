/*
 * Connection line style codes 1 to 8 in declaration order: NoLine is 1, and Angle, the last
 * member, is 8.
 */
namespace MindManager {
    public enum MmSubTopicsConnectionStyle {
        mmSubTopicsConnectionStyleNoLine = 1,
        mmSubTopicsConnectionStyleStraight,
        mmSubTopicsConnectionStyleArc,
        mmSubTopicsConnectionStyleCurve,
        mmSubTopicsConnectionStyleElbow,
        mmSubTopicsConnectionStyleRoundedElbow,
        mmSubTopicsConnectionStyleShearedElbow,
        mmSubTopicsConnectionStyleAngle
    }
}
