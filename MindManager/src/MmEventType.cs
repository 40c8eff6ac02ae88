/*
 * Two event-category codes: Document is 1, and UserInterface follows as 2.
 */
namespace MindManager {
    public enum MmEventType {
        mmEventTypeDocument = 1,
        mmEventTypeUserInterface
    }
}
