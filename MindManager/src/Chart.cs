/*
 * Imported COM interface exposing the IChart members, creatable through ChartClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("41F10A4E-F0C3-4698-A4D5-5732E881C658"), CoClass(typeof(ChartClass)), TypeLibType((short) 2)]
    public interface Chart : IChart
    {
    }
}
