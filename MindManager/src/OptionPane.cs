/*
 * COM interface that joins the option pane methods with its events, and the CoClass attribute
 * makes new OptionPane() create an OptionPaneClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("ECAA6233-FC9E-44BC-8F60-E80ABA0553B7"), CoClass(typeof(OptionPaneClass)), TypeLibType((short) 2)]
    public interface OptionPane : IOptionPane, IOptionPaneEvents_Event
    {
    }
}
