/*
 * Imported COM interface exposing the IIcons members, creatable through IconsClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("4B37F983-4967-4A72-BF93-2C62CEA17BFF"), CoClass(typeof(IconsClass)), TypeLibType((short) 2)]
    public interface Icons : IIcons
    {
    }
}
