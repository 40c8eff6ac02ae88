/*
 * Link kind codes that start at 0: Topic, Hyperlink, Notes.
 */
namespace MindManager {
    public enum MmLinkType {
        mmLinkTypeTopic,
        mmLinkTypeHyperlink,
        mmLinkTypeNotes
    }
}
