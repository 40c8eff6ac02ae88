/*
 * Collection interface for task panes; its CoClass makes new create TaskPanesClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("CB7D8AC5-CE81-4F70-A749-F2B928BA4202"), CoClass(typeof(TaskPanesClass)), TypeLibType((short) 2)]
    public interface TaskPanes : ITaskPanes
    {
    }
}
