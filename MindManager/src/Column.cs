/*
 * Empty interface with no GUID and no base, carrying only a TypeLibType attribute.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [TypeLibType((short) 2)]
    public interface Column
    {
    }
}
