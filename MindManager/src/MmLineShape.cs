/*
 * Line shape codes 1 to 4: Bezier, Straight, Angled, Curved.
 */
namespace MindManager {
    public enum MmLineShape {
        mmLineShapeBezier = 1,
        mmLineShapeStraight,
        mmLineShapeAngled,
        mmLineShapeCurved
    }
}
