/*
 * Imported COM interface over IControlStripTypeRegistry, so new ControlStripTypeRegistry() creates
 * a ControlStripTypeRegistryClass instance.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("D0BCE097-888E-41CF-B917-F70057118AB9"), CoClass(typeof(ControlStripTypeRegistryClass)), TypeLibType((short) 2)]
    public interface ControlStripTypeRegistry : IControlStripTypeRegistry
    {
    }
}
