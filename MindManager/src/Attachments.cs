/*
 * Imported COM interface exposing the IAttachments members, creatable through its AttachmentsClass
 * coclass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("2F826C43-3B56-49BC-B07C-8C574775D7D9"), CoClass(typeof(AttachmentsClass)), TypeLibType((short) 2)]
    public interface Attachments : IAttachments
    {
    }
}
