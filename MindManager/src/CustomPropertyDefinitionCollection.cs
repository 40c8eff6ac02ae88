/*
 * Inherits the Add, Count and indexer members of ICustomPropertyDefinitionCollection and names
 * CustomPropertyDefinitionCollectionClass as its coclass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [CoClass(typeof(CustomPropertyDefinitionCollectionClass)), TypeLibType((short) 2)]
    public interface CustomPropertyDefinitionCollection : ICustomPropertyDefinitionCollection
    {
    }
}
