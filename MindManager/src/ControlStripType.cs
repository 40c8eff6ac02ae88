/*
 * Imported COM interface over IControlStripType, so new ControlStripType() creates a
 * ControlStripTypeClass instance.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("6A783564-E067-4B38-A6E9-4523D6681657"), CoClass(typeof(ControlStripTypeClass)), TypeLibType((short) 2)]
    public interface ControlStripType : IControlStripType
    {
    }
}
