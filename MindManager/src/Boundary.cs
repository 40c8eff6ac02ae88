/*
 * Imported COM interface over IBoundary that names no coclass, so it cannot be created with new.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("1AF2D06E-6D0E-4284-BB77-E5D429BAA6AD"), TypeLibType((short) 2)]
    public interface Boundary : IBoundary
    {
    }
}
