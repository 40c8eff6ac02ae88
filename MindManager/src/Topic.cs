/*
 * Topic COM interface; constructing it with new gives a TopicClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("CC20CBDC-21E3-423C-9FF9-2737FEF0E36D"), CoClass(typeof(TopicClass)), TypeLibType((short) 2)]
    public interface Topic : ITopic
    {
    }
}
