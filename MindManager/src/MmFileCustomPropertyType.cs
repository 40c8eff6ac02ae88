/*
 * Two property kinds with default values: File is 0 and Folder is 1.
 */
namespace MindManager {
    public enum MmFileCustomPropertyType {
        mmFileCustomPropertyTypeFile,
        mmFileCustomPropertyTypeFolder
    }
}
