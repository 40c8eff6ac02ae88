/*
 * Imported COM interface exposing the IImage members, creatable through ImageClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("B661D647-B16B-4A2F-9669-7D77856DDC0A"), CoClass(typeof(ImageClass)), TypeLibType((short) 2)]
    public interface Image : IImage
    {
    }
}
