/*
 * Note-text interface: TextRTF reads and writes RTF as a BSTR; Commit is a separate call.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [TypeLibType((short) 2)]
    public interface Notes
    {
        void Commit();
        string TextRTF { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
