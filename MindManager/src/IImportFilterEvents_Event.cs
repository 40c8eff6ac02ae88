/*
 * Declares no events. Its attribute links it to IImportFilterEvents and that interface's provider.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(IImportFilterEvents), typeof(IImportFilterEvents_EventProvider)), ComVisible(false), TypeLibType((short) 16)]
    public interface IImportFilterEvents_Event
    {
    }
}
