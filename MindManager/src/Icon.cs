/*
 * Imported COM interface exposing the IIcon members, creatable through IconClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("0EB34A25-CDD1-40E1-BE33-1127ED930106"), CoClass(typeof(IconClass)), TypeLibType((short) 2)]
    public interface Icon : IIcon
    {
    }
}
