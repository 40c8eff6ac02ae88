/*
 * Map link codes 1 to 3, with Undefined as 1.
 */
namespace MindManager {
    public enum MmMapLinkType {
        mmMapLinkTypeUndefined = 1,
        mmMapLinkTypeDocumentLink,
        mmMapLinkTypeWebLink
    }
}
