/*
 * Single-bit font attribute flags that combine with OR, so Bold | Size gives 9.
 */
namespace MindManager {
    public enum MmFontAttributeFlags {
        mmFontAttributeFlagBold = 1,
        mmFontAttributeFlagItalic = 2,
        mmFontAttributeFlagName = 4,
        mmFontAttributeFlagSize = 8,
        mmFontAttributeFlagStrikethrough = 16,
        mmFontAttributeFlagUnderline = 32
    }
}
