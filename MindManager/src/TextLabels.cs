/*
 * Collection interface of text labels; new TextLabels() instantiates TextLabelsClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("741050D8-3A3D-44C5-A558-E6B0F7826F62"), CoClass(typeof(TextLabelsClass)), TypeLibType((short) 2)]
    public interface TextLabels : ITextLabels
    {
    }
}
