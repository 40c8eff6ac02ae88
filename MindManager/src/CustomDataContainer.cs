/*
 * Imported COM interface over ICustomDataContainer, so new CustomDataContainer() creates a
 * CustomDataContainerClass instance.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("FFB1D35B-0F39-449F-809F-39B49C94D59B"), CoClass(typeof(CustomDataContainerClass)), TypeLibType((short) 2)]
    public interface CustomDataContainer : ICustomDataContainer
    {
    }
}
