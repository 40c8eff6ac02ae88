/*
 * Tab placement codes: Top is 1, and Bottom follows as 2.
 */
namespace MindManager {
    public enum MmMdiTabPlacement {
        mmMdiTabPlacementTop = 1,
        mmMdiTabPlacementBottom
    }
}
