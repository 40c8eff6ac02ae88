/*
 * Imported COM interface over IGraphicExport, so new GraphicExport() creates a GraphicExportClass
 * instance.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("E3A93CD6-9A50-4676-A342-478E2AFE5F9E"), CoClass(typeof(GraphicExportClass)), TypeLibType((short) 2)]
    public interface GraphicExport : IGraphicExport
    {
    }
}
