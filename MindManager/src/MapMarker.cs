/*
 * Lets C# code create a MapMarkerClass object with new MapMarker(), while adding no members to
 * IMapMarker.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("B54361AF-7FFE-4F33-9A5F-2BC0C7C94281"), CoClass(typeof(MapMarkerClass)), TypeLibType((short) 2)]
    public interface MapMarker : IMapMarker
    {
    }
}
