/*
 * Four positive currency layouts, 1 to 4, with or without a space.
 */
namespace MindManager {
    public enum MmPositiveCurrencyRepresentation {
        mmPositiveCurrencySymbolNumber = 1,
        mmPositiveCurrencyNumberSymbol,
        mmPositiveCurrencySymbolSpaceNumber,
        mmPositiveCurrencyNumberSpaceSymbol
    }
}
