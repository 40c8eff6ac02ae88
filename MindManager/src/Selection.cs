/*
 * Selection COM interface; new Selection() activates SelectionClass through the CoClass attribute.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("E275B1EC-A49E-48EE-B4BD-4FDF2E5FC2DC"), CoClass(typeof(SelectionClass)), TypeLibType((short) 2)]
    public interface Selection : ISelection
    {
    }
}
