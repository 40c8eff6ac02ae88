/*
 * Imported COM interface over ICustomPropertyGroupCollection, so new
 * CustomPropertyGroupCollection() creates a CustomPropertyGroupCollectionClass instance of that
 * coclass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("CDA1884B-4686-4242-8305-16435F40F096"), CoClass(typeof(CustomPropertyGroupCollectionClass)), TypeLibType((short) 2)]
    public interface CustomPropertyGroupCollection : ICustomPropertyGroupCollection
    {
    }
}
