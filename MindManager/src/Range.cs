/*
 * COM range interface; constructing it with new yields a RangeClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("9F308AEA-031E-4E0F-AD1E-D6CBA1B5B6DD"), CoClass(typeof(RangeClass)), TypeLibType((short) 2)]
    public interface Range : IRange
    {
    }
}
