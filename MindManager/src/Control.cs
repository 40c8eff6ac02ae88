/*
 * Imported COM interface exposing the IControl members, creatable through its ControlClass
 * coclass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("22EBCB86-248B-4DB1-9052-64200B3477FD"), CoClass(typeof(ControlClass)), TypeLibType((short) 2)]
    public interface Control : IControl
    {
    }
}
