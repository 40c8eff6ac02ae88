/*
 * Declares no events. Its attribute links it to ITableTransactionEvents and that interface's
 * provider.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(ITableTransactionEvents), typeof(ITableTransactionEvents_EventProvider)), ComVisible(false), TypeLibType((short) 16)]
    public interface ITableTransactionEvents_Event
    {
    }
}
