/*
 * Exposes the map part callbacks IsMapPartTopic, GetRefreshOptions and Refresh as .NET events,
 * each subscribed through IMapPartEvents_EventProvider and hidden from COM.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(IMapPartEvents), typeof(IMapPartEvents_EventProvider)), ComVisible(false), TypeLibType((short) 16)]
    public interface IMapPartEvents_Event
    {
        event IMapPartEvents_IsMapPartTopicEventHandler IsMapPartTopic;
        event IMapPartEvents_GetRefreshOptionsEventHandler GetRefreshOptions;
        event IMapPartEvents_RefreshEventHandler Refresh;
    }
}
