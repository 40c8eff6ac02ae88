/*
 * Exposes the option pane callbacks InitializeData, ValidateData and Submit as events, each
 * attached through IOptionPaneEvents_EventProvider and hidden from COM by ComVisible(false).
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(IOptionPaneEvents), typeof(IOptionPaneEvents_EventProvider)), ComVisible(false), TypeLibType((short) 16)]
    public interface IOptionPaneEvents_Event
    {
        event IOptionPaneEvents_InitializeDataEventHandler InitializeData;
        event IOptionPaneEvents_ValidateDataEventHandler ValidateData;
        event IOptionPaneEvents_SubmitEventHandler Submit;
    }
}
