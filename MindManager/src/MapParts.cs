/*
 * Lets C# code create a MapPartsClass object with new MapParts(), while adding no members to
 * IMapParts.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("89D4337F-BC6F-4AA7-A125-DFADE4DF827B"), CoClass(typeof(MapPartsClass)), TypeLibType((short) 2)]
    public interface MapParts : IMapParts
    {
    }
}
