/*
 * Sixteen layout codes, 1 to 16, for negative currency amounts. Each member's name spells out the
 * order of its parts, such as Parenthesis, Sign, Symbol, Number and Space. For example,
 * SignNumberSpaceSymbol is the ninth member and has the value 9.
 */
namespace MindManager {
    public enum MmNegativeCurrencyRepresentation {
        mmNegativeCurrencyParenthesisSymbolNumber = 1,
        mmNegativeCurrencySignSymbolNumber,
        mmNegativeCurrencySymbolSignNumber,
        mmNegativeCurrencySymbolNumberSign,
        mmNegativeCurrencyParenthesisNumberSymbol,
        mmNegativeCurrencySignNumberSymbol,
        mmNegativeCurrencyNumberSignSymbol,
        mmNegativeCurrencyNumberSymbolSign,
        mmNegativeCurrencySignNumberSpaceSymbol,
        mmNegativeCurrencySignSymbolSpaceNumber,
        mmNegativeCurrencyNumberSpaceSymbolSign,
        mmNegativeCurrencySymbolSpaceNumberSign,
        mmNegativeCurrencySymbolSpaceSignNumber,
        mmNegativeCurrencyNumberSignSpaceSymbol,
        mmNegativeCurrencyParenthesisSymbolSpaceNumber,
        mmNegativeCurrencyParenthesisNumberSpaceSymbol
    }
}
