/*
 * Declares no events. Its attribute links it to ITableDefinitionEvents and that interface's
 * provider.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(ITableDefinitionEvents), typeof(ITableDefinitionEvents_EventProvider)), ComVisible(false), TypeLibType((short) 16)]
    public interface ITableDefinitionEvents_Event
    {
    }
}
