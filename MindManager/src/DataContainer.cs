/*
 * Imported COM interface over IDataContainer, so new DataContainer() creates a DataContainerClass
 * instance.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("D84C8D6C-4A48-405A-B3C0-2288ECBFDD89"), CoClass(typeof(DataContainerClass)), TypeLibType((short) 2)]
    public interface DataContainer : IDataContainer
    {
    }
}
