/*
 * Dialog kind codes 1 to 4: open, save-as, file picker, folder picker.
 */
namespace MindManager {
    public enum MmFileDialogType {
        mmFileDialogOpen = 1,
        mmFileDialogSaveAs,
        mmFileDialogFilePicker,
        mmFileDialogFolderPicker
    }
}
