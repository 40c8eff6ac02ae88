/*
 * Empty interface whose only attribute is a TypeLibType flag set.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [TypeLibType((short) 4288)]
    public interface IMapMarkerGroup
    {
    }
}
