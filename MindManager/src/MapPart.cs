/*
 * Joins IMapPart and IMapPartEvents_Event into one type, so a single reference reaches the members
 * of both, and lets new MapPart() create a MapPartClass object.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("BC62DEC1-6AAD-4BB9-B5B1-47F8C6307064"), CoClass(typeof(MapPartClass)), TypeLibType((short) 2)]
    public interface MapPart : IMapPart, IMapPartEvents_Event
    {
    }
}
