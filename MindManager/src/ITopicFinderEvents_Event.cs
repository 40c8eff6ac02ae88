/*
 * Exposes a single TopicFound event, whose handlers attach through
 * ITopicFinderEvents_EventProvider as the ComEventInterface attribute names.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(ITopicFinderEvents), typeof(ITopicFinderEvents_EventProvider)), ComVisible(false), TypeLibType((short) 16)]
    public interface ITopicFinderEvents_Event
    {
        event ITopicFinderEvents_TopicFoundEventHandler TopicFound;
    }
}
