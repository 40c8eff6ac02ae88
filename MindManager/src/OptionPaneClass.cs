/*
 * Wraps a COM-creatable option pane coclass that is activated by its GUID. Delete and the three
 * events have no managed body, so the runtime forwards them to the COM object.
 */
namespace MindManager {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3E4C424D-A1DC-4957-B5FE-16F24FCD9C97")]
    [ComSourceInterfaces("MindManager.IOptionPaneEvents\0\0")]
    public class OptionPaneClass : IOptionPane, OptionPane, IOptionPaneEvents_Event {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(60100)]
        public virtual extern void Delete();
        public virtual extern event IOptionPaneEvents_InitializeDataEventHandler InitializeData;
        public virtual extern event IOptionPaneEvents_ValidateDataEventHandler ValidateData;
        public virtual extern event IOptionPaneEvents_SubmitEventHandler Submit;
    }
}
