/*
 * Shell command result codes: NoError is 0, and the five failure codes follow as 1 through 5.
 */
namespace MindManager {
    public enum MmExecuteShellCommandResult {
        mmExecuteShellCommandResultNoError,
        mmExecuteShellCommandResultNoLink,
        mmExecuteShellCommandResultExecutionError,
        mmExecuteShellCommandResultBadPath,
        mmExecuteShellCommandResultAccessDenied,
        mmExecuteShellCommandResultNoBookmark
    }
}
