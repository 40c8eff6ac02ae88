/*
 * Exposes the Click and UpdateState callbacks of a command as .NET events, with subscription
 * routed through ICommandEvents_EventProvider.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(ICommandEvents), typeof(ICommandEvents_EventProvider)), ComVisible(false), TypeLibType((short) 16)]
    public interface ICommandEvents_Event
    {
        event ICommandEvents_ClickEventHandler Click;
        event ICommandEvents_UpdateStateEventHandler UpdateState;
    }
}
