/*
 * Lets C# code create a MapShortcutCollectionsClass object with new MapShortcutCollections(),
 * while adding no members to IMapShortcutCollections.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("2AB06D02-38C1-4E71-90C9-C337406F5FD3"), CoClass(typeof(MapShortcutCollectionsClass)), TypeLibType((short) 2)]
    public interface MapShortcutCollections : IMapShortcutCollections
    {
    }
}
