/*
 * Image placement codes 1 to 6: two fitting modes come first, then four flip modes.
 */
namespace MindManager {
    public enum MmImageTileOption {
        mmMmImageTileCenter = 1,
        mmMmImageTileStretchFit,
        mmMmImageTileNoFlip,
        mmMmImageTileFlipX,
        mmMmImageTileFlipY,
        mmMmImageTileFlipXY
    }
}
