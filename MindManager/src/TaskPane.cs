/*
 * Task pane interface over ITaskPane; new TaskPane() activates TaskPaneClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("0E2D0475-11C2-4011-99F3-3C586D051879"), CoClass(typeof(TaskPaneClass)), TypeLibType((short) 2)]
    public interface TaskPane : ITaskPane
    {
    }
}
