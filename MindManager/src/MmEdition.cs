/*
 * Edition codes have no explicit values, so Basic is 0 and Pro is 1.
 */
namespace MindManager {
    public enum MmEdition {
        mmEdition6Basic,
        mmEdition6Pro
    }
}
