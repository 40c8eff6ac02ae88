/*
 * Main menu codes start at 2, not at 0 or 1, so Help ends at 10.
 */
namespace MindManager {
    public enum MmMainMenu {
        mmMainMenuFile = 2,
        mmMainMenuEdit,
        mmMainMenuView,
        mmMainMenuInsert,
        mmMainMenuFormat,
        mmMainMenuTools,
        mmMainMenuActions,
        mmMainMenuWindow,
        mmMainMenuHelp
    }
}
