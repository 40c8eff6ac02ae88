/*
 * Ties IMapMarkerGroup to MapMarkerGroupClass through the CoClass attribute and adds no members of
 * its own.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [CoClass(typeof(MapMarkerGroupClass)), TypeLibType((short) 2)]
    public interface MapMarkerGroup : IMapMarkerGroup
    {
    }
}
