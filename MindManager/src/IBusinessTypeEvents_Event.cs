/*
 * Exposes the Refresh and BusinessTopicAdded events of a business type. Adding or removing a
 * handler goes through IBusinessTypeEvents_EventProvider, which the ComEventInterface attribute
 * names.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(IBusinessTypeEvents), typeof(IBusinessTypeEvents_EventProvider)), ComVisible(false), TypeLibType((short) 16)]
    public interface IBusinessTypeEvents_Event
    {
        event IBusinessTypeEvents_RefreshEventHandler Refresh;
        event IBusinessTypeEvents_BusinessTopicAddedEventHandler BusinessTopicAdded;
    }
}
