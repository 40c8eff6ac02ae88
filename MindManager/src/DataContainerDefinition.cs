/*
 * Pairs a container type, which can be read and set, with its custom property definitions, and
 * raises the editor events declared in IDataContainerDefinitionEvents_Event.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [TypeLibType((short) 2)]
    public interface DataContainerDefinition : IDataContainerDefinitionEvents_Event
    {
        CustomPropertiesDefinition CustomPropertiesDefinition { [return: MarshalAs(UnmanagedType.Interface)] get; }
        MmDataContainerType DataContainerType { get; set; }
    }
}
