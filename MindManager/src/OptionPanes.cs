/*
 * COM interface for option panes; new OptionPanes() instantiates OptionPanesClass through CoClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("05BC5CAE-C89B-45F0-86B2-2EE6FE71A101"), CoClass(typeof(OptionPanesClass)), TypeLibType((short) 2)]
    public interface OptionPanes : IOptionPanes
    {
    }
}
