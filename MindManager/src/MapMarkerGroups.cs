/*
 * Lets C# code create a MapMarkerGroupsClass object with new MapMarkerGroups(), while adding no
 * members to IMapMarkerGroups.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("1F2EC025-1D3C-4F68-B4DB-8A96B6468D41"), CoClass(typeof(MapMarkerGroupsClass)), TypeLibType((short) 2)]
    public interface MapMarkerGroups : IMapMarkerGroups
    {
    }
}
