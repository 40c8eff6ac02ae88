/*
 * Source file handling codes 1 to 3: Copy, LinkTo, KeepLink.
 */
namespace MindManager {
    public enum MmSourceFileHandlingOption {
        mmSourceFileHandlingOptionCopy = 1,
        mmSourceFileHandlingOptionLinkTo,
        mmSourceFileHandlingOptionKeepLink
    }
}
