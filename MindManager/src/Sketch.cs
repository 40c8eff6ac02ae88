/*
 * Sketch interface over ISketch; its CoClass attribute lets new produce SketchClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("912B20DF-2973-49C9-912A-140C531A0DAD"), CoClass(typeof(SketchClass)), TypeLibType((short) 2)]
    public interface Sketch : ISketch
    {
    }
}
