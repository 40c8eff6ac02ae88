/*
 * Text font COM interface; new TextFont() builds TextFontClass through CoClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("239A2569-B27E-4287-9D1A-3F61EE08FFA3"), CoClass(typeof(TextFontClass)), TypeLibType((short) 2)]
    public interface TextFont : ITextFont
    {
    }
}
