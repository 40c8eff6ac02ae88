/*
 * Names document kinds with fixed odd integer codes from 1 to 9.
 */
namespace MindManager {
    public enum MmDocumentType {
        mmDocumentTypeMap = 1,
        mmDocumentTypeMapTemplate = 3,
        mmDocumentTypeMapPart = 5,
        mmDocumentTypeStyle = 7,
        mmDocumentTypeMarkersSet = 9
    }
}
