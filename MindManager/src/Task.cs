/*
 * Task COM interface; new Task() instantiates TaskClass via CoClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("DD5241F1-BF71-41CD-9B67-5B95A0BE03CD"), CoClass(typeof(TaskClass)), TypeLibType((short) 2)]
    public interface Task : ITask
    {
    }
}
