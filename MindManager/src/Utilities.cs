/*
 * Utilities COM interface; the CoClass attribute makes new Utilities() create UtilitiesClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("2F41B619-FF9F-49DB-81AD-0D44345EA66D"), CoClass(typeof(UtilitiesClass)), TypeLibType((short) 2)]
    public interface Utilities : IUtilities
    {
    }
}
