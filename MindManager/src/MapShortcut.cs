/*
 * Lets C# code create a MapShortcutClass object with new MapShortcut(), while adding no members to
 * IMapShortcut.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("BF8DC0FC-15D5-41C4-82E6-3F3AF1A53998"), CoClass(typeof(MapShortcutClass)), TypeLibType((short) 2)]
    public interface MapShortcut : IMapShortcut
    {
    }
}
