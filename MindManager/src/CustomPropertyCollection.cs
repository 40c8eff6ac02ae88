/*
 * Imported COM interface over ICustomPropertyCollection, so new CustomPropertyCollection() creates
 * a CustomPropertyCollectionClass instance.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("32ABB4B5-4F56-4080-9836-85FD64DD3C26"), CoClass(typeof(CustomPropertyCollectionClass)), TypeLibType((short) 2)]
    public interface CustomPropertyCollection : ICustomPropertyCollection
    {
    }
}
