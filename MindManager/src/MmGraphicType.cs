/*
 * Image format codes that count from 0: Bmp is 0 and Emf is 4.
 */
namespace MindManager {
    public enum MmGraphicType {
        mmGraphicTypeBmp,
        mmGraphicTypeJpeg,
        mmGraphicTypeGif,
        mmGraphicTypePng,
        mmGraphicTypeEmf
    }
}
