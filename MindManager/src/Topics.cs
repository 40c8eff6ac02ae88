/*
 * Topics collection interface; new Topics() activates TopicsClass through CoClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("2F09667B-F3DD-43E1-906F-039EC8DC3A0E"), CoClass(typeof(TopicsClass)), TypeLibType((short) 2)]
    public interface Topics : ITopics
    {
    }
}
