/*
 * Declares no events. Its attribute links it to IExportFilterEvents and that interface's provider.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(IExportFilterEvents), typeof(IExportFilterEvents_EventProvider)), ComVisible(false), TypeLibType((short) 16)]
    public interface IExportFilterEvents_Event
    {
    }
}
