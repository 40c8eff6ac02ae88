/*
 * Inherits every IApplication member unchanged and names ApplicationClass as its coclass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [CoClass(typeof(ApplicationClass)), TypeLibType((short) 2)]
    public interface Application : IApplication
    {
    }
}
