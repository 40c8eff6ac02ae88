/*
 * Exposes the Execute callback of a transaction as one .NET event, attached through
 * ITransactionEvents_EventProvider and hidden from COM.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(ITransactionEvents), typeof(ITransactionEvents_EventProvider)), ComVisible(false), TypeLibType((short) 16)]
    public interface ITransactionEvents_Event
    {
        event ITransactionEvents_ExecuteEventHandler Execute;
    }
}
