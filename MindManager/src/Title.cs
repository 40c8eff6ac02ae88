/*
 * Title COM interface; new Title() creates TitleClass via CoClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("90FEE311-C598-444E-AC2F-E925A301E6C6"), CoClass(typeof(TitleClass)), TypeLibType((short) 2)]
    public interface Title : ITitle
    {
    }
}
