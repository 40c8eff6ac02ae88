/*
 * Declares no events. Its attribute links it to IExternalTopicHandlerEvents and that interface's
 * provider.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(IExternalTopicHandlerEvents), typeof(IExternalTopicHandlerEvents_EventProvider)), ComVisible(false), TypeLibType((short) 16)]
    public interface IExternalTopicHandlerEvents_Event
    {
    }
}
