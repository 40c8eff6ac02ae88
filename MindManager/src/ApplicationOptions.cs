/*
 * Imported COM interface over IApplicationOptions, so C# code can write new ApplicationOptions()
 * to create an ApplicationOptionsClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("1D17DDB7-B9CE-41A6-BB5A-708680A96EC7"), CoClass(typeof(ApplicationOptionsClass)), TypeLibType((short) 2)]
    public interface ApplicationOptions : IApplicationOptions
    {
    }
}
