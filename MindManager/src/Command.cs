/*
 * Imported COM interface joining the ICommand members with Click and UpdateState events, creatable
 * through CommandClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("DA21E52A-9F95-4787-8D21-DEE83ED37736"), CoClass(typeof(CommandClass)), TypeLibType((short) 2)]
    public interface Command : ICommand, ICommandEvents_Event
    {
    }
}
