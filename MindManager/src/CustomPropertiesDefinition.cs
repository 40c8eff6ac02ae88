/*
 * Gives read access to two collections, one of property definitions and one of property group
 * definitions, and takes its event members from ICustomPropertiesDefinitionEvents_Event.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [TypeLibType((short) 2)]
    public interface CustomPropertiesDefinition : ICustomPropertiesDefinitionEvents_Event
    {
        CustomPropertyDefinitionCollection CustomPropertyDefinitionCollection { [return: MarshalAs(UnmanagedType.Interface)] get; }
        CustomPropertyGroupDefinitionCollection CustomPropertyGroupDefinitionCollection { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
