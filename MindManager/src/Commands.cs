/*
 * Imported COM interface exposing the ICommands members, creatable through its CommandsClass
 * coclass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("420DF9ED-55D1-4515-845D-612E31C15EF2"), CoClass(typeof(CommandsClass)), TypeLibType((short) 2)]
    public interface Commands : ICommands
    {
    }
}
