/*
 * Declares no events of its own. Its attribute ties it to ICustomPropertiesDefinitionEvents and
 * the matching provider.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(ICustomPropertiesDefinitionEvents), typeof(ICustomPropertiesDefinitionEvents_EventProvider)), ComVisible(false), TypeLibType((short) 16)]
    public interface ICustomPropertiesDefinitionEvents_Event
    {
    }
}
