/*
 * Imported COM interface over IDocumentBackground, so new DocumentBackground() creates a
 * DocumentBackgroundClass instance.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("636A4171-1BB3-4A6A-AE07-CCF172A8F061"), CoClass(typeof(DocumentBackgroundClass)), TypeLibType((short) 2)]
    public interface DocumentBackground : IDocumentBackground
    {
    }
}
