/*
 * Synchronization COM interface identified by its GUID; new Synchronization() constructs
 * SynchronizationClass via CoClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("1DAA3D5A-F5C9-4061-9CC7-8F04A719B47F"), CoClass(typeof(SynchronizationClass)), TypeLibType((short) 2)]
    public interface Synchronization : ISynchronization
    {
    }
}
