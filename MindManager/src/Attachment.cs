/*
 * Imported COM interface exposing the IAttachment members, creatable through its AttachmentClass
 * coclass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("04701835-090D-476B-9266-8115944FDAC7"), CoClass(typeof(AttachmentClass)), TypeLibType((short) 2)]
    public interface Attachment : IAttachment
    {
    }
}
