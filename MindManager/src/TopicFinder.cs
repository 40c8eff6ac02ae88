/*
 * Topic finder interface that combines ITopicFinder with its events; new creates TopicFinderClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("03BC0CAE-87AC-47CC-A209-BAF1969B2F22"), CoClass(typeof(TopicFinderClass)), TypeLibType((short) 2)]
    public interface TopicFinder : ITopicFinder, ITopicFinderEvents_Event
    {
    }
}
