/*
 * Named interface color slots numbered 1 to 11 in declaration order. The first two name the begin
 * and end colors of a dialog background.
 */
namespace MindManager {
    public enum MmSystemColor {
        mmSystemColorDialogBackgroundBegin = 1,
        mmSystemColorDialogBackgroundEnd,
        mmSystemColorPropertySheetBackground,
        mmSystemColorGroupBoxBorder,
        mmSystemColorHotLite,
        mmSystemColorCreamy,
        mmSystemColorMenuHighlight,
        mmSystemColorInactiveTab,
        mmSystemColorTabBorder,
        mmSystemColorTaskPaneBackground,
        mmSystemColorMenuBackground
    }
}
