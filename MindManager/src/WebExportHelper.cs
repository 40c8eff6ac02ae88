/*
 * Web export helper interface; new WebExportHelper() instantiates WebExportHelperClass through
 * CoClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("0F0604B0-7949-4C06-81B5-224E0CFAC73A"), CoClass(typeof(WebExportHelperClass)), TypeLibType((short) 2)]
    public interface WebExportHelper : IWebExportHelper
    {
    }
}
