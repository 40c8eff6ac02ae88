/*
 * Paste format codes: Default is 0, and seven formats follow as 1 to 7, ending with Bitmap at 7.
 */
namespace MindManager {
    public enum MmPasteSpecialPriority {
        mmPasteSpecialPriorityDefault,
        mmPasteSpecialPriorityMindManager,
        mmPasteSpecialPriorityUnformattedText,
        mmPasteSpecialPriorityUnformattedUnicodeText,
        mmPasteSpecialPriorityRtfText,
        mmPasteSpecialPriorityUrls,
        mmPasteSpecialPriorityMetafile,
        mmPasteSpecialPriorityBitmap
    }
}
