/*
 * Shape COM interface; creating it with new yields a ShapeClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("0C8A0293-DF12-41C4-836B-884C6FA9B54D"), CoClass(typeof(ShapeClass)), TypeLibType((short) 2)]
    public interface Shape : IShape
    {
    }
}
