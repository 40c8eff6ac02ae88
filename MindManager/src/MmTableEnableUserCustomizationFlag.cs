/*
 * Seven single-bit flags, 1 through 64, that combine with OR. Setting all of them gives 127, and
 * the row-count and column-count flags alone give 3.
 */
namespace MindManager {
    public enum MmTableEnableUserCustomizationFlag {
        mmTableEnableNumberOfRowUserCustomization = 1,
        mmTableEnableNumberOfColumnUserCustomization = 2,
        mmTableEnableSortByColumnUserCustomization = 4,
        mmTableEnableShowRowHeaderUserCustomization = 8,
        mmTableEnableShowColumnHeaderUserCustomization = 16,
        mmTableEnableAlternateRowColorUserCustomization = 32,
        mmTableEnableRowHeadersWidthUserCustomization = 64
    }
}
