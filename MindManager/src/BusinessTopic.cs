/*
 * Imported COM interface over IBusinessTopic, so new BusinessTopic() creates a BusinessTopicClass
 * instance.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("26006989-26DB-4942-BBF3-BF399969EC51"), CoClass(typeof(BusinessTopicClass)), TypeLibType((short) 2)]
    public interface BusinessTopic : IBusinessTopic
    {
    }
}
