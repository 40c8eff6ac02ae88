/*
 * Lets C# code create a MapShortcutCollectionClass object with new MapShortcutCollection(), while
 * adding no members to IMapShortcutCollection.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("D59FFC4B-FB3C-4B62-B7E1-E256E0358B4E"), CoClass(typeof(MapShortcutCollectionClass)), TypeLibType((short) 2)]
    public interface MapShortcutCollection : IMapShortcutCollection
    {
    }
}
