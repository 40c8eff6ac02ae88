/*
 * Imported COM interface exposing the IClipboards members, creatable through its ClipboardsClass
 * coclass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("FA9A8DCE-A432-45F1-A6C7-885E8114D1CD"), CoClass(typeof(ClipboardsClass)), TypeLibType((short) 2)]
    public interface Clipboards : IClipboards
    {
    }
}
