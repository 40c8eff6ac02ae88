/*
 * Imported COM interface exposing the ICommandBar members, creatable through its CommandBarClass
 * coclass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("ADC7D27B-8F74-49F1-BFDA-2BB77F536BB3"), CoClass(typeof(CommandBarClass)), TypeLibType((short) 2)]
    public interface CommandBar : ICommandBar
    {
    }
}
