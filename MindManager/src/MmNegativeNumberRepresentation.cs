/*
 * Negative number display codes 1 to 4, which pair a sign or parentheses with a red or black
 * color.
 */
namespace MindManager {
    public enum MmNegativeNumberRepresentation {
        mmNegativeNumberRepresentationAlwaysNegative = 1,
        mmNegativeNumberRepresentationRedNoNegative,
        mmNegativeNumberRepresentationBlackParenthesis,
        mmNegativeNumberRepresentationRedParenthesis
    }
}
