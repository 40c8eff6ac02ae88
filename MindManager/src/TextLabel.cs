/*
 * Text label interface extending ITextLabel; new yields a TextLabelClass instance.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("3DF26006-88A1-467D-B3CE-10FDFE8A3453"), CoClass(typeof(TextLabelClass)), TypeLibType((short) 2)]
    public interface TextLabel : ITextLabel
    {
    }
}
