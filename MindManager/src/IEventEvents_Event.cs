/*
 * Exposes a single Fire event, attached through IEventEvents_EventProvider as the
 * ComEventInterface attribute names.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(IEventEvents), typeof(IEventEvents_EventProvider)), ComVisible(false), TypeLibType((short) 16)]
    public interface IEventEvents_Event
    {
        event IEventEvents_FireEventHandler Fire;
    }
}
