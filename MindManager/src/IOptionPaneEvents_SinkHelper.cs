/*
 * Routes option-pane callbacks from a COM connection-point source to .NET delegates. Each add_
 * method connects lazily through Init, advises a new sink carrying only the one delegate being
 * added, and stores it with its cookie. A source delivers each event to every advised sink, and a
 * sink ignores calls for delegates it does not hold. ValidateData hands its ref flag to the
 * delegate as out, so the handler decides the result. Each remove_ unadvises the first equal
 * handler, the last removal releases the connection point, and every add and remove locks on the
 * provider.
 */
namespace MindManager {
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// No class interface is generated, so COM sees this sink only through IOptionPaneEvents. The
    /// provider fills one delegate field per instance.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IOptionPaneEvents_SinkHelper : IOptionPaneEvents {
        
        public IOptionPaneEvents_ValidateDataEventHandler m_ValidateDataDelegate;
        
        public IOptionPaneEvents_InitializeDataEventHandler m_InitializeDataDelegate;
        
        public IOptionPaneEvents_CancelEventHandler m_CancelDelegate;
        
        public IOptionPaneEvents_SubmitEventHandler m_SubmitDelegate;
        
        /// <summary>
        /// Cookie from Advise, kept so the matching remove_ method can pass it to Unadvise.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// valid is handed to the delegate as out, so a set delegate must assign it and that value
        /// goes back to COM. With no delegate the caller's value is unchanged.
        /// </summary>
        public void ValidateData(OptionPane pane, ref bool valid) {
            if ((this.m_ValidateDataDelegate != null)) {
                this.m_ValidateDataDelegate(pane, out valid);
                return;
            }
        }
        
        /// <summary>
        /// The pane is passed through as received. A sink advised for another event has a null
        /// delegate here and does nothing.
        /// </summary>
        public void InitializeData(OptionPane pane) {
            if ((this.m_InitializeDataDelegate != null)) {
                this.m_InitializeDataDelegate(pane);
                return;
            }
        }
        
        /// <summary>
        /// Forwards to the Cancel delegate when one is set; otherwise does nothing.
        /// </summary>
        public void Cancel(OptionPane pane) {
            if ((this.m_CancelDelegate != null)) {
                this.m_CancelDelegate(pane);
                return;
            }
        }
        
        /// <summary>
        /// Same pass-through as InitializeData, using the Submit delegate.
        /// </summary>
        public void Submit(OptionPane pane) {
            if ((this.m_SubmitDelegate != null)) {
                this.m_SubmitDelegate(pane);
                return;
            }
        }
        
        /// <summary>
        /// All four delegates start null and the cookie starts at 0 until the provider fills them
        /// in after Advise.
        /// </summary>
        internal IOptionPaneEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ValidateDataDelegate = null;
            this.m_InitializeDataDelegate = null;
            this.m_CancelDelegate = null;
            this.m_SubmitDelegate = null;
        }
    }
    
    internal sealed partial class IOptionPaneEvents_EventProvider : IOptionPaneEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Source object from the constructor, read only by Init.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Advised sinks for all four events in one list. It is null before the first add and after
        /// the last removal.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Shared by all four event kinds; a null value makes the next add call Init.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Finds the connection point for the IID in the byte array and starts an empty sink list.
        /// It is called from the add_ methods, under the lock.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint connectionPoint;
            connectionPoint = null;
            System.Guid interfaceId;
            interfaceId = new System.Guid(new byte[] {
                        241,
                        45,
                        172,
                        60,
                        211,
                        82,
                        251,
                        71,
                        185,
                        77,
                        157,
                        208,
                        211,
                        250,
                        150,
                        211});
            // The IID goes by reference and the connection point comes back through the out
            // parameter.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref interfaceId, out connectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(connectionPoint));
            // Any sink list from before is replaced; Init runs only while m_ConnectionPoint is
            // null.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Locks the provider so Init, Advise and the append happen as one step relative to other
        /// adds and removes.
        /// </summary>
        public void add_ValidateData(IOptionPaneEvents_ValidateDataEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MindManager.IOptionPaneEvents_SinkHelper sinkHelper;
                sinkHelper = new MindManager.IOptionPaneEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // If Advise throws, the new sink is neither stored nor listed, and finally still
                // exits the monitor.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ValidateDataDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first sink whose ValidateData delegate equals value, by method and target,
        /// then stops. Later equal sinks stay advised.
        /// </summary>
        public void remove_ValidateData(IOptionPaneEvents_ValidateDataEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                int count;
                // A null list gives count 0, so the loop is skipped.
                count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int index;
                index = 0;
                if ((0 < count)) {
                    do  {
                        MindManager.IOptionPaneEvents_SinkHelper sinkHelper;
                        sinkHelper = ((MindManager.IOptionPaneEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Sinks for the other three events have a null ValidateData delegate and
                        // are passed over.
                        if (((sinkHelper.m_ValidateDataDelegate != null) 
                                    && (sinkHelper.m_ValidateDataDelegate.Equals(value) == true))) {
                            // RemoveAt happens before Unadvise, and the loop breaks right after,
                            // so the shifted indexes are never read.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: with a ValidateData sink and a Submit sink, count is 2, so
                            // the connection stays for the Submit sink. With only one sink, count
                            // is 1 and the connection is released.
                            if ((count > 1)) {
                                break;
                            }
                            // Releases the wrapper and nulls both fields, so the next add of any
                            // of the four handlers reconnects through Init.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_ValidateData; the sink carries only the InitializeData delegate.
        /// </summary>
        public void add_InitializeData(IOptionPaneEvents_InitializeDataEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MindManager.IOptionPaneEvents_SinkHelper sinkHelper;
                sinkHelper = new MindManager.IOptionPaneEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // The cookie returned here is what remove_InitializeData later uses to unadvise
                // this sink.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_InitializeDataDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same matching rules as remove_ValidateData, on the InitializeData field.
        /// </summary>
        public void remove_InitializeData(IOptionPaneEvents_InitializeDataEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                int count;
                count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int index;
                index = 0;
                if ((0 < count)) {
                    do  {
                        MindManager.IOptionPaneEvents_SinkHelper sinkHelper;
                        sinkHelper = ((MindManager.IOptionPaneEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_InitializeDataDelegate != null) 
                                    && (sinkHelper.m_InitializeDataDelegate.Equals(value) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The count before removal decides whether other sinks still need the
                            // connection point.
                            if ((count > 1)) {
                                break;
                            }
                            // Reached only when the removed sink was the last one in the list.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// A handler added twice gets two sinks and runs twice per Cancel call until removed twice.
        /// </summary>
        public void add_Cancel(IOptionPaneEvents_CancelEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MindManager.IOptionPaneEvents_SinkHelper sinkHelper;
                sinkHelper = new MindManager.IOptionPaneEvents_SinkHelper();
                int cookie;
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this field is set, so the sink ignores ValidateData, InitializeData and
                // Submit calls.
                sinkHelper.m_CancelDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one matching Cancel sink per call; unmatched calls change nothing.
        /// </summary>
        public void remove_Cancel(IOptionPaneEvents_CancelEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                int count;
                count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int index;
                index = 0;
                if ((0 < count)) {
                    do  {
                        MindManager.IOptionPaneEvents_SinkHelper sinkHelper;
                        sinkHelper = ((MindManager.IOptionPaneEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // A null value never matches, because only non-null delegates are
                        // compared.
                        if (((sinkHelper.m_CancelDelegate != null) 
                                    && (sinkHelper.m_CancelDelegate.Equals(value) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // With more than one sink before removal, the connection point stays
                            // open for the rest.
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Connects lazily like the other adds and advises a sink holding only the Submit delegate.
        /// </summary>
        public void add_Submit(IOptionPaneEvents_SubmitEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MindManager.IOptionPaneEvents_SinkHelper sinkHelper;
                sinkHelper = new MindManager.IOptionPaneEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // The cookie is stored before the sink is listed, so any later remove can unadvise
                // it.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_SubmitDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same removal rules as the other remove_ methods, matching on the Submit field.
        /// </summary>
        public void remove_Submit(IOptionPaneEvents_SubmitEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                int count;
                count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int index;
                index = 0;
                if ((0 < count)) {
                    do  {
                        MindManager.IOptionPaneEvents_SinkHelper sinkHelper;
                        sinkHelper = ((MindManager.IOptionPaneEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_SubmitDelegate != null) 
                                    && (sinkHelper.m_SubmitDelegate.Equals(value) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count includes the sink just removed; above 1 means others remain.
                            if ((count > 1)) {
                                break;
                            }
                            // The last sink is gone, so the provider drops its connection point
                            // and list.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// An object without IConnectionPointContainer fails this cast with InvalidCastException.
        /// </summary>
        public IOptionPaneEvents_EventProvider(Object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Does not unadvise sinks; handlers stay connected until removed.
        /// </summary>
        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Explicit interface events route += and -= to the matching add_ and remove_ methods.
        /// </summary>
        event IOptionPaneEvents_InitializeDataEventHandler IOptionPaneEvents_Event.InitializeData { add { add_InitializeData(value); } remove { remove_InitializeData(value); } }
        event IOptionPaneEvents_ValidateDataEventHandler IOptionPaneEvents_Event.ValidateData { add { add_ValidateData(value); } remove { remove_ValidateData(value); } }
        event IOptionPaneEvents_SubmitEventHandler IOptionPaneEvents_Event.Submit { add { add_Submit(value); } remove { remove_Submit(value); } }
    }
}
