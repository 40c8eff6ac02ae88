/*
 * Lets C# code create a MapMarkerColorClass object with new MapMarkerColor(), while adding no
 * members to IMapMarkerColor.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("B5D53EC3-2EB3-4189-8C1E-240F8D7D088D"), CoClass(typeof(MapMarkerColorClass)), TypeLibType((short) 2)]
    public interface MapMarkerColor : IMapMarkerColor
    {
    }
}
