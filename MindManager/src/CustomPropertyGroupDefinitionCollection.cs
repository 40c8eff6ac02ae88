/*
 * Inherits the Add, Count and indexer members of ICustomPropertyGroupDefinitionCollection and
 * names CustomPropertyGroupDefinitionCollectionClass as its coclass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [CoClass(typeof(CustomPropertyGroupDefinitionCollectionClass)), TypeLibType((short) 2)]
    public interface CustomPropertyGroupDefinitionCollection : ICustomPropertyGroupDefinitionCollection
    {
    }
}
