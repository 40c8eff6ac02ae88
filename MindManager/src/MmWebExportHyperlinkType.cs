/*
 * Web export link target codes that start at 0: Url, File, ExportedMap.
 */
namespace MindManager {
    public enum MmWebExportHyperlinkType {
        mmWebExportHyperlinkTypeUrl,
        mmWebExportHyperlinkTypeFile,
        mmWebExportHyperlinkTypeExportedMap
    }
}
