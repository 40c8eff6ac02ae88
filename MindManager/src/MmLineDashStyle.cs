/*
 * Dash pattern codes 1 to 8: Solid is first at 1, and LongDashDotDot is last at 8.
 */
namespace MindManager {
    public enum MmLineDashStyle {
        mmLineDashStyleSolid = 1,
        mmLineDashStyleRoundDot,
        mmLineDashStyleSquareDot,
        mmLineDashStyleDash,
        mmLineDashStyleDashDot,
        mmLineDashStyleLongDash,
        mmLineDashStyleLongDashDot,
        mmLineDashStyleLongDashDotDot
    }
}
