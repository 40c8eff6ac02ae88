/*
 * Imported COM interface exposing the IColor members, creatable through ColorClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("31F3C71F-F955-4644-B550-2E0B4073938D"), CoClass(typeof(ColorClass)), TypeLibType((short) 2)]
    public interface Color : IColor
    {
    }
}
