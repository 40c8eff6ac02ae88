/*
 * Imported COM interface exposing the IHyperlink members, creatable through its HyperlinkClass
 * coclass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("625AE93D-BE79-40F6-B908-B5DC613CB9A4"), CoClass(typeof(HyperlinkClass)), TypeLibType((short) 2)]
    public interface Hyperlink : IHyperlink
    {
    }
}
