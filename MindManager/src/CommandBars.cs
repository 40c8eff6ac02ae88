/*
 * Imported COM interface exposing the ICommandBars members, creatable through its CommandBarsClass
 * coclass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("C9EC029B-332E-4361-A84D-49CE3573FA70"), CoClass(typeof(CommandBarsClass)), TypeLibType((short) 2)]
    public interface CommandBars : ICommandBars
    {
    }
}
