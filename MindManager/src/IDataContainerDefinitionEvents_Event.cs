/*
 * Declares five .NET events for a data container editor: submit, cancel, close, start and
 * validate. Each handler is attached through IDataContainerDefinitionEvents_EventProvider, which
 * the ComEventInterface attribute names, and ComVisible(false) keeps this interface out of what
 * COM clients see.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(IDataContainerDefinitionEvents), typeof(IDataContainerDefinitionEvents_EventProvider)), ComVisible(false), TypeLibType((short) 16)]
    public interface IDataContainerDefinitionEvents_Event
    {
        event IDataContainerDefinitionEvents_SubmitEditorEventHandler SubmitEditor;
        event IDataContainerDefinitionEvents_CancelEditorEventHandler CancelEditor;
        event IDataContainerDefinitionEvents_CloseEditorEventHandler CloseEditor;
        event IDataContainerDefinitionEvents_StartEditorEventHandler StartEditor;
        event IDataContainerDefinitionEvents_ValidateEditorDataEventHandler ValidateEditorData;
    }
}
