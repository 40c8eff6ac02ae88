/*
 * Imported COM interface exposing the IControls members, creatable through its ControlsClass
 * coclass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("2D73FFA1-6485-4FD0-8EEB-210AC7681D20"), CoClass(typeof(ControlsClass)), TypeLibType((short) 2)]
    public interface Controls : IControls
    {
    }
}
