/*
 * Imported COM interface over IBusinessTypeRegistry, so new BusinessTypeRegistry() creates a
 * BusinessTypeRegistryClass instance.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("FD7D12DF-45CE-4D53-9B47-E16AC3F56950"), CoClass(typeof(BusinessTypeRegistryClass)), TypeLibType((short) 2)]
    public interface BusinessTypeRegistry : IBusinessTypeRegistry
    {
    }
}
