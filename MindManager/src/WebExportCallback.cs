/*
 * Web export callback interface over IWebExportCallback; new builds a WebExportCallbackClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("342A3F22-92BC-472D-981E-0BCBBDCAF517"), CoClass(typeof(WebExportCallbackClass)), TypeLibType((short) 2)]
    public interface WebExportCallback : IWebExportCallback
    {
    }
}
