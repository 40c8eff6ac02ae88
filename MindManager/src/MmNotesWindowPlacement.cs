/*
 * Notes window orientation codes: Vertical is 1 and Horizontal is 2.
 */
namespace MindManager {
    public enum MmNotesWindowPlacement {
        mmNotesWindowPlacementVertical = 1,
        mmNotesWindowPlacementHorizontal
    }
}
