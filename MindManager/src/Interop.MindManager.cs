/*
 * Bridges COM connection-point events into .NET delegates for several event interfaces. Each
 * EventProvider wraps a connection-point container: its add_ methods find the connection point on
 * first use, advise a fresh sink per handler and record it, and its remove_ methods unadvise the
 * first sink holding an equal delegate. The connection point is released once the last sink of any
 * event is gone. Each SinkHelper class in this file implements an event interface that COM calls
 * and forwards every call to its stored delegate, or does nothing when none is set. A provider's
 * shared state is its connection point and sink list, guarded by locking the provider instance.
 */
namespace MindManager {
    internal sealed partial class IImportFilterEvents_EventProvider : IImportFilterEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor from the COM object passed in; Init asks it for the
        /// connection point each time the provider reconnects after the last handler was removed.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink per successful add_ call, across every event of this interface, in
        /// insertion order; null until the first add and again after the last removal, which the
        /// remove_ methods treat as an empty list.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no connection is open; every add_ method checks it and calls Init first, and
        /// the removal that empties the list resets it to null after releasing the COM reference.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Opens the connection by looking up the connection point for the event interface and
        /// starting an empty sink list; callers must hold the provider lock, as every add_ method
        /// does.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.UCOMIConnectionPoint pp;
            pp = null;
            System.Guid g;
            // FindConnectionPoint is keyed by the outgoing interface's IID; the Guid(byte[])
            // constructor needs exactly 16 bytes and throws otherwise.
            g = new System.Guid(new byte[] { 55, 139, 142, 161, 71, 64, 225, 65, 168, 194, 4, 111, 75, 200, 233, 102 });
            // If this call throws, m_ConnectionPoint stays null and the caller's finally block
            // still releases the lock, so a later add_ call runs Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pp);
            m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(pp));
            // A new list is made on each reconnect, so no sink from an earlier connection carries
            // over into the next one.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Registers a handler by advising a dedicated sink whose InvokeTopicOptionsMode delegate
        /// is the handler; adding the same handler twice creates two advised sinks with two
        /// cookies, and it then needs two remove calls.
        /// </summary>
        public void add_InvokeTopicOptionsMode(IImportFilterEvents_InvokeTopicOptionsModeEventHandler handler)
        {
            // Locks the provider instance so concurrent add_ and remove_ calls see the connection
            // point and sink list in a consistent state.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Connects on demand: the connection point is found on the first registration and
                // again after the last handler was removed.
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IImportFilterEvents_SinkHelper sh;
                // Each handler gets its own sink and its own Advise cookie rather than sharing one
                // sink per provider.
                sh = new IImportFilterEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // If Advise throws, the sink is never stored in the list, so nothing is left
                // behind to unadvise for it.
                m_ConnectionPoint.Advise(sh, out cookie);
                // The cookie is the only key Unadvise accepts, so it is kept with the sink for
                // remove_InvokeTopicOptionsMode.
                sh.m_dwCookie = cookie;
                // The handler is stored after Advise returns; until this line the sink's delegate
                // field is still null.
                sh.m_InvokeTopicOptionsModeDelegate = handler;
                m_aEventSinkHelpers.Add(sh);
            }
            finally
            {
                // Exit in finally keeps the lock from staying held when Init or Advise throws.
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unregisters by scanning the sink list for the first sink whose InvokeTopicOptionsMode
        /// delegate equals the handler and unadvising it; a handler that was never added, or null,
        /// matches nothing and the call returns quietly.
        /// </summary>
        public void remove_InvokeTopicOptionsMode(IImportFilterEvents_InvokeTopicOptionsModeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int eventCount;
                // Count is read once before the loop; with no connection the list is null, the
                // count is 0, and nothing runs.
                eventCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                int i;
                i = 0;
                // Needed because a do-while body runs at least once and would otherwise index an
                // empty list.
                if ((0 < eventCount))
                {
                    do
                    {
                        IImportFilterEvents_SinkHelper sh;
                        sh = ((IImportFilterEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Only this event's field is compared, so sinks registered for other
                        // events of the interface are stepped over; Delegate.Equals matches when
                        // target and method are equal, so a new delegate wrapping the same method
                        // on the same object also matches.
                        if (((sh.m_InvokeTopicOptionsModeDelegate != null) 
                                    && (((sh.m_InvokeTopicOptionsModeDelegate.Equals(handler) == true) 
                                    && true) 
                                    && true)))
                        {
                            // The list entry is removed before Unadvise; if Unadvise throws, the
                            // sink is already gone from the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            // eventCount is the size before removal, so 1 means the list is now
                            // empty. Example: with sinks [A, B] and B matching, eventCount is 2, B
                            // is removed and unadvised, and the connection point stays open for A.
                            if ((eventCount <= 1))
                            {
                                // Drops the runtime's reference to the connection point once no
                                // sink of any event still needs it.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Both fields return to null together, the state that makes the
                                // next add_ call run Init.
                                m_aEventSinkHelpers = null;
                            }
                            // Stops after the first match, so each call removes at most one
                            // registration, and the index shift caused by RemoveAt never affects
                            // the scan.
                            break;
                        }
                        i = (i + 1);
                    }
                    while ((i < eventCount));
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same flow as add_InvokeTopicOptionsMode, but the handler goes into the sink's
        /// HasTopicOptionsMode field; the new sink joins the shared list and so keeps the
        /// connection open for all events.
        /// </summary>
        public void add_HasTopicOptionsMode(IImportFilterEvents_HasTopicOptionsModeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IImportFilterEvents_SinkHelper sh;
                sh = new IImportFilterEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // One Advise per handler; the returned cookie is the key the matching remove call
                // passes to Unadvise.
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_HasTopicOptionsModeDelegate = handler;
                m_aEventSinkHelpers.Add(sh);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first sink whose HasTopicOptionsMode delegate equals the handler; sinks for
        /// other events in the shared list are only stepped over.
        /// </summary>
        public void remove_HasTopicOptionsMode(IImportFilterEvents_HasTopicOptionsModeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int eventCount;
                eventCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                int i;
                i = 0;
                if ((0 < eventCount))
                {
                    do
                    {
                        IImportFilterEvents_SinkHelper sh;
                        sh = ((IImportFilterEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((sh.m_HasTopicOptionsModeDelegate != null) 
                                    && (((sh.m_HasTopicOptionsModeDelegate.Equals(handler) == true) 
                                    && true) 
                                    && true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            // The count covers sinks of every event, so the connection is released
                            // only when this removal empties the whole list, not merely the
                            // HasTopicOptionsMode registrations.
                            if ((eventCount <= 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        i = (i + 1);
                    }
                    while ((i < eventCount));
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a GetIcon handler through its own sink and cookie, connecting first if no
        /// connection point is held.
        /// </summary>
        public void add_GetIcon(IImportFilterEvents_GetIconEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IImportFilterEvents_SinkHelper sh;
                sh = new IImportFilterEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // Advise must succeed before the sink is listed, so every listed sink has a valid
                // cookie.
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_GetIconDelegate = handler;
                m_aEventSinkHelpers.Add(sh);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one GetIcon registration; a handler that was never added leaves the list, the
        /// connection and all cookies untouched.
        /// </summary>
        public void remove_GetIcon(IImportFilterEvents_GetIconEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int eventCount;
                eventCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                int i;
                i = 0;
                if ((0 < eventCount))
                {
                    do
                    {
                        IImportFilterEvents_SinkHelper sh;
                        sh = ((IImportFilterEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((sh.m_GetIconDelegate != null) 
                                    && (((sh.m_GetIconDelegate.Equals(handler) == true) 
                                    && true) 
                                    && true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            // Example: a lone GetIcon sink gives eventCount 1, so after Unadvise
                            // the connection point is released and both fields reset to null.
                            if ((eventCount <= 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        i = (i + 1);
                    }
                    while ((i < eventCount));
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers an Import handler the same way as the other add_ methods: connect if needed,
        /// advise a new sink, keep its cookie, then list it.
        /// </summary>
        public void add_Import(IImportFilterEvents_ImportEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IImportFilterEvents_SinkHelper sh;
                sh = new IImportFilterEvents_SinkHelper();
                int cookie;
                cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_ImportDelegate = handler;
                m_aEventSinkHelpers.Add(sh);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first sink whose Import delegate equals the handler, unadvising it by its
        /// stored cookie.
        /// </summary>
        public void remove_Import(IImportFilterEvents_ImportEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int eventCount;
                eventCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                int i;
                i = 0;
                if ((0 < eventCount))
                {
                    do
                    {
                        IImportFilterEvents_SinkHelper sh;
                        sh = ((IImportFilterEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((sh.m_ImportDelegate != null) 
                                    && (((sh.m_ImportDelegate.Equals(handler) == true) 
                                    && true) 
                                    && true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            // Reached only when the list held this single sink; otherwise the
                            // connection stays open for the remaining handlers.
                            if ((eventCount <= 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        i = (i + 1);
                    }
                    while ((i < eventCount));
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Only stores the container; no COM call happens until the first handler is added.
        /// </summary>
        public IImportFilterEvents_EventProvider(object container)
        : 
                base()
        {
            // The cast throws InvalidCastException when the object passed in does not implement
            // the connection-point container interface.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        /// <summary>
        /// Only suppresses finalization; sinks stay advised until the remove_ methods unadvise
        /// them, and the connection point is released only by the last removal.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    ///This class represents a COM event sink for events as defined in interface ITableDefinitionEvents..
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ITableDefinitionEvents_SinkHelper: ITableDefinitionEvents
    {
        /// <summary>
        /// Each delegate field is set by the matching add_ method of
        /// ITableDefinitionEvents_EventProvider, which fills exactly one per sink, so the other
        /// four stay null and their methods do nothing.
        /// </summary>
        public ITableDefinitionEvents_CanEditChartPropertiesEventHandler m_CanEditChartPropertiesDelegate;
        public ITableDefinitionEvents_CanEditSpreadsheetPropertiesEventHandler m_CanEditSpreadsheetPropertiesDelegate;
        public ITableDefinitionEvents_CanHaveChartEventHandler m_CanHaveChartDelegate;
        public ITableDefinitionEvents_CanEditChartEventHandler m_CanEditChartDelegate;
        public ITableDefinitionEvents_CanEditSpreadsheetEventHandler m_CanEditSpreadsheetDelegate;
        /// <summary>
        /// Advise cookie for this sink, written by the provider right after Advise and passed to
        /// Unadvise on removal; 0 until then.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Called by COM through ITableDefinitionEvents. The ref value is passed on as an out
        /// argument, so a handler must assign it and that value is what the COM caller reads back;
        /// example: the caller passes false and a handler that sets true makes the caller see true.
        /// </summary>
        public void CanEditChartProperties(ref bool @out)
        {
            if ((m_CanEditChartPropertiesDelegate != null))
            {
                m_CanEditChartPropertiesDelegate(out @out);
            }
            else
            {
                // With no handler the ref value goes back exactly as the caller supplied it.
                return;
            }
        }
        /// <summary>
        /// Same forwarding as CanEditChartProperties: the handler's out value replaces the
        /// caller's, and without a handler the value is left as passed.
        /// </summary>
        public void CanEditSpreadsheetProperties(ref bool @out)
        {
            if ((m_CanEditSpreadsheetPropertiesDelegate != null))
            {
                m_CanEditSpreadsheetPropertiesDelegate(out @out);
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Forwards to the CanHaveChart handler, whose out assignment becomes the answer returned
        /// to COM.
        /// </summary>
        public void CanHaveChart(ref bool @out)
        {
            if ((m_CanHaveChartDelegate != null))
            {
                m_CanHaveChartDelegate(out @out);
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Forwards to the CanEditChart handler; with none set, the caller's value passes through
        /// unchanged.
        /// </summary>
        public void CanEditChart(ref bool @out)
        {
            if ((m_CanEditChartDelegate != null))
            {
                m_CanEditChartDelegate(out @out);
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Forwards to the CanEditSpreadsheet handler in the same ref-to-out manner as the other
        /// methods of this sink.
        /// </summary>
        public void CanEditSpreadsheet(ref bool @out)
        {
            if ((m_CanEditSpreadsheetDelegate != null))
            {
                m_CanEditSpreadsheetDelegate(out @out);
            }
            else
            {
                return;
            }
        }
        ///<summary>
        ///Helper class implementing COM eventing support.
        ///</summary>
        internal ITableDefinitionEvents_SinkHelper()
        : 
                base()
        {
            // The cookie stays 0 and all delegates null until the provider advises this sink and
            // assigns one handler.
            m_dwCookie = 0;
            m_CanEditChartPropertiesDelegate = null;
            m_CanEditSpreadsheetPropertiesDelegate = null;
            m_CanHaveChartDelegate = null;
            m_CanEditChartDelegate = null;
            m_CanEditSpreadsheetDelegate = null;
        }
    }
    internal sealed partial class ITableDefinitionEvents_EventProvider : ITableDefinitionEvents_Event, System.IDisposable
    {
        /// <summary>
        /// COM object given to the constructor; only Init reads it.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sinks for all five table-definition events share this list, so a registration for any of
        /// them keeps the connection open.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null whenever no handler is registered; set by Init and cleared by the removal that
        /// empties the list.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Same on-demand connect as the import-filter provider, for the table-definition event
        /// interface; it starts a new empty sink list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.UCOMIConnectionPoint pp;
            pp = null;
            System.Guid g;
            // The 16 bytes form the IID passed to FindConnectionPoint; the Guid constructor
            // requires exactly 16.
            g = new System.Guid(new byte[] { 225, 60, 232, 33, 6, 18, 43, 71, 129, 46, 67, 226, 216, 147, 78, 40 });
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pp);
            m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(pp));
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Registers a CanEditChartProperties handler on a new sink under the provider lock,
        /// connecting first when no connection point is held.
        /// </summary>
        public void add_CanEditChartProperties(ITableDefinitionEvents_CanEditChartPropertiesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                ITableDefinitionEvents_SinkHelper sh;
                sh = new ITableDefinitionEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // A failed Advise skips the cookie, handler and list steps, leaving the list as it
                // was.
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_CanEditChartPropertiesDelegate = handler;
                m_aEventSinkHelpers.Add(sh);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first sink whose CanEditChartProperties delegate equals the handler;
        /// unmatched handlers leave everything as it was.
        /// </summary>
        public void remove_CanEditChartProperties(ITableDefinitionEvents_CanEditChartPropertiesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int eventCount;
                eventCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                int i;
                i = 0;
                if ((0 < eventCount))
                {
                    do
                    {
                        ITableDefinitionEvents_SinkHelper sh;
                        sh = ((ITableDefinitionEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Only the CanEditChartProperties field is compared, so a sink registered
                        // for another event never matches here.
                        if (((sh.m_CanEditChartPropertiesDelegate != null) 
                                    && (((sh.m_CanEditChartPropertiesDelegate.Equals(handler) == true) 
                                    && true) 
                                    && true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            // Example: three sinks listed and one removed gives eventCount 3, so
                            // the connection stays; a single listed sink gives 1 and the
                            // connection is released.
                            if ((eventCount <= 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        i = (i + 1);
                    }
                    while ((i < eventCount));
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a CanEditSpreadsheetProperties handler with its own sink and cookie.
        /// </summary>
        public void add_CanEditSpreadsheetProperties(ITableDefinitionEvents_CanEditSpreadsheetPropertiesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                ITableDefinitionEvents_SinkHelper sh;
                sh = new ITableDefinitionEvents_SinkHelper();
                int cookie;
                cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_CanEditSpreadsheetPropertiesDelegate = handler;
                m_aEventSinkHelpers.Add(sh);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one CanEditSpreadsheetProperties registration by delegate equality, unadvising
        /// it with its stored cookie.
        /// </summary>
        public void remove_CanEditSpreadsheetProperties(ITableDefinitionEvents_CanEditSpreadsheetPropertiesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int eventCount;
                eventCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                int i;
                i = 0;
                if ((0 < eventCount))
                {
                    do
                    {
                        ITableDefinitionEvents_SinkHelper sh;
                        sh = ((ITableDefinitionEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((sh.m_CanEditSpreadsheetPropertiesDelegate != null) 
                                    && (((sh.m_CanEditSpreadsheetPropertiesDelegate.Equals(handler) == true) 
                                    && true) 
                                    && true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            if ((eventCount <= 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        i = (i + 1);
                    }
                    while ((i < eventCount));
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a CanHaveChart handler; repeated calls with the same handler create separate
        /// sinks.
        /// </summary>
        public void add_CanHaveChart(ITableDefinitionEvents_CanHaveChartEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                ITableDefinitionEvents_SinkHelper sh;
                sh = new ITableDefinitionEvents_SinkHelper();
                int cookie;
                cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_CanHaveChartDelegate = handler;
                m_aEventSinkHelpers.Add(sh);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first matching CanHaveChart sink, releasing the connection if it was the
        /// only sink listed.
        /// </summary>
        public void remove_CanHaveChart(ITableDefinitionEvents_CanHaveChartEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int eventCount;
                eventCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                int i;
                i = 0;
                if ((0 < eventCount))
                {
                    do
                    {
                        ITableDefinitionEvents_SinkHelper sh;
                        sh = ((ITableDefinitionEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((sh.m_CanHaveChartDelegate != null) 
                                    && (((sh.m_CanHaveChartDelegate.Equals(handler) == true) 
                                    && true) 
                                    && true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            if ((eventCount <= 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        i = (i + 1);
                    }
                    while ((i < eventCount));
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a CanEditChart handler, advising its sink before storing it.
        /// </summary>
        public void add_CanEditChart(ITableDefinitionEvents_CanEditChartEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                ITableDefinitionEvents_SinkHelper sh;
                sh = new ITableDefinitionEvents_SinkHelper();
                int cookie;
                cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_CanEditChartDelegate = handler;
                m_aEventSinkHelpers.Add(sh);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one CanEditChart registration; calling it after every handler is gone finds a
        /// null list and does nothing.
        /// </summary>
        public void remove_CanEditChart(ITableDefinitionEvents_CanEditChartEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int eventCount;
                eventCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                int i;
                i = 0;
                if ((0 < eventCount))
                {
                    do
                    {
                        ITableDefinitionEvents_SinkHelper sh;
                        sh = ((ITableDefinitionEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((sh.m_CanEditChartDelegate != null) 
                                    && (((sh.m_CanEditChartDelegate.Equals(handler) == true) 
                                    && true) 
                                    && true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            if ((eventCount <= 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        i = (i + 1);
                    }
                    while ((i < eventCount));
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a CanEditSpreadsheet handler through its own advised sink.
        /// </summary>
        public void add_CanEditSpreadsheet(ITableDefinitionEvents_CanEditSpreadsheetEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                ITableDefinitionEvents_SinkHelper sh;
                sh = new ITableDefinitionEvents_SinkHelper();
                int cookie;
                cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_CanEditSpreadsheetDelegate = handler;
                m_aEventSinkHelpers.Add(sh);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first sink whose CanEditSpreadsheet delegate equals the handler.
        /// </summary>
        public void remove_CanEditSpreadsheet(ITableDefinitionEvents_CanEditSpreadsheetEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int eventCount;
                eventCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                int i;
                i = 0;
                if ((0 < eventCount))
                {
                    do
                    {
                        ITableDefinitionEvents_SinkHelper sh;
                        sh = ((ITableDefinitionEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((sh.m_CanEditSpreadsheetDelegate != null) 
                                    && (((sh.m_CanEditSpreadsheetDelegate.Equals(handler) == true) 
                                    && true) 
                                    && true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            if ((eventCount <= 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        i = (i + 1);
                    }
                    while ((i < eventCount));
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Stores the container only; Init runs on the first add_ call.
        /// </summary>
        public ITableDefinitionEvents_EventProvider(object container)
        : 
                base()
        {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        /// <summary>
        /// Only suppresses finalization; connection teardown happens solely through the remove_
        /// methods.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    ///This class represents a COM event sink for events as defined in interface ICustomPropertiesDefinitionEvents..
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ICustomPropertiesDefinitionEvents_SinkHelper: ICustomPropertiesDefinitionEvents
    {
        /// <summary>
        /// One of these is filled per sink by the matching add_ method of
        /// ICustomPropertiesDefinitionEvents_EventProvider; the rest stay null.
        /// </summary>
        public ICustomPropertiesDefinitionEvents_CanDefinePropertiesEventHandler m_CanDefinePropertiesDelegate;
        public ICustomPropertiesDefinitionEvents_CanShowBasicOrAllPropertiesEventHandler m_CanShowBasicOrAllPropertiesDelegate;
        public ICustomPropertiesDefinitionEvents_StartCustomAttributeEditingEventHandler m_StartCustomAttributeEditingDelegate;
        /// <summary>
        /// Cookie from Advise, used by the provider to unadvise this sink.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The handler must assign the out value, which then replaces what the COM caller passed;
        /// without a handler the caller's value is returned unchanged.
        /// </summary>
        public void CanDefineProperties(ref bool @out)
        {
            if ((m_CanDefinePropertiesDelegate != null))
            {
                m_CanDefinePropertiesDelegate(out @out);
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Same ref-to-out forwarding as CanDefineProperties, for the basic-or-all properties
        /// query.
        /// </summary>
        public void CanShowBasicOrAllProperties(ref bool @out)
        {
            if ((m_CanShowBasicOrAllPropertiesDelegate != null))
            {
                m_CanShowBasicOrAllPropertiesDelegate(out @out);
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Forwards the topic, the custom property and the four integers to the handler unchanged
        /// and returns nothing to the COM caller; with no handler the call is ignored.
        /// </summary>
        public void StartCustomAttributeEditing(Topic ti, CustomProperty cp, int a, int b, int c, int d)
        {
            if ((m_StartCustomAttributeEditingDelegate != null))
            {
                m_StartCustomAttributeEditingDelegate(ti, cp, a, b, c, d);
            }
            else
            {
                return;
            }
        }
        ///<summary>
        ///Helper class implementing COM eventing support.
        ///</summary>
        internal ICustomPropertiesDefinitionEvents_SinkHelper()
        : 
                base()
        {
            // Starts with cookie 0 and no handlers; the provider sets both after Advise.
            m_dwCookie = 0;
            m_CanDefinePropertiesDelegate = null;
            m_CanShowBasicOrAllPropertiesDelegate = null;
            m_StartCustomAttributeEditingDelegate = null;
        }
    }
    internal sealed partial class ICustomPropertiesDefinitionEvents_EventProvider : ICustomPropertiesDefinitionEvents_Event, System.IDisposable
    {
        /// <summary>
        /// COM object given to the constructor; only Init reads it.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Shared by all three custom-property events; its count decides when the connection point
        /// is released.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null while no handler is registered; every add_ method connects first when it finds null
        /// here.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Opens the connection for the custom-properties event interface and starts an empty sink
        /// list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.UCOMIConnectionPoint pp;
            pp = null;
            System.Guid g;
            // The 16 bytes form the IID passed to FindConnectionPoint; the Guid constructor
            // requires exactly 16.
            g = new System.Guid(new byte[] { 138, 66, 4, 113, 238, 59, 225, 67, 148, 158, 162, 23, 140, 249, 192, 2 });
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pp);
            m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(pp));
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Registers a CanDefineProperties handler on a new sink under the provider lock.
        /// </summary>
        public void add_CanDefineProperties(ICustomPropertiesDefinitionEvents_CanDefinePropertiesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                ICustomPropertiesDefinitionEvents_SinkHelper sh;
                sh = new ICustomPropertiesDefinitionEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // The cookie returned here is stored on the sink so the matching remove call can
                // unadvise it.
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_CanDefinePropertiesDelegate = handler;
                m_aEventSinkHelpers.Add(sh);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first sink whose CanDefineProperties delegate equals the handler; a null or
        /// unknown handler removes nothing.
        /// </summary>
        public void remove_CanDefineProperties(ICustomPropertiesDefinitionEvents_CanDefinePropertiesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int eventCount;
                eventCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                int i;
                i = 0;
                if ((0 < eventCount))
                {
                    do
                    {
                        ICustomPropertiesDefinitionEvents_SinkHelper sh;
                        sh = ((ICustomPropertiesDefinitionEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((sh.m_CanDefinePropertiesDelegate != null) 
                                    && (((sh.m_CanDefinePropertiesDelegate.Equals(handler) == true) 
                                    && true) 
                                    && true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            // Releases the connection only when this sink was the last one listed
                            // for any of the three events.
                            if ((eventCount <= 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        i = (i + 1);
                    }
                    while ((i < eventCount));
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a CanShowBasicOrAllProperties handler through its own advised sink.
        /// </summary>
        public void add_CanShowBasicOrAllProperties(ICustomPropertiesDefinitionEvents_CanShowBasicOrAllPropertiesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                ICustomPropertiesDefinitionEvents_SinkHelper sh;
                sh = new ICustomPropertiesDefinitionEvents_SinkHelper();
                int cookie;
                cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_CanShowBasicOrAllPropertiesDelegate = handler;
                m_aEventSinkHelpers.Add(sh);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one CanShowBasicOrAllProperties registration by delegate equality.
        /// </summary>
        public void remove_CanShowBasicOrAllProperties(ICustomPropertiesDefinitionEvents_CanShowBasicOrAllPropertiesEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int eventCount;
                eventCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                int i;
                i = 0;
                if ((0 < eventCount))
                {
                    do
                    {
                        ICustomPropertiesDefinitionEvents_SinkHelper sh;
                        sh = ((ICustomPropertiesDefinitionEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((sh.m_CanShowBasicOrAllPropertiesDelegate != null) 
                                    && (((sh.m_CanShowBasicOrAllPropertiesDelegate.Equals(handler) == true) 
                                    && true) 
                                    && true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            if ((eventCount <= 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        i = (i + 1);
                    }
                    while ((i < eventCount));
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a StartCustomAttributeEditing handler, connecting first if needed.
        /// </summary>
        public void add_StartCustomAttributeEditing(ICustomPropertiesDefinitionEvents_StartCustomAttributeEditingEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                ICustomPropertiesDefinitionEvents_SinkHelper sh;
                sh = new ICustomPropertiesDefinitionEvents_SinkHelper();
                int cookie;
                cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_StartCustomAttributeEditingDelegate = handler;
                m_aEventSinkHelpers.Add(sh);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first sink whose StartCustomAttributeEditing delegate equals the handler.
        /// </summary>
        public void remove_StartCustomAttributeEditing(ICustomPropertiesDefinitionEvents_StartCustomAttributeEditingEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int eventCount;
                eventCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                int i;
                i = 0;
                if ((0 < eventCount))
                {
                    do
                    {
                        ICustomPropertiesDefinitionEvents_SinkHelper sh;
                        sh = ((ICustomPropertiesDefinitionEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((sh.m_StartCustomAttributeEditingDelegate != null) 
                                    && (((sh.m_StartCustomAttributeEditingDelegate.Equals(handler) == true) 
                                    && true) 
                                    && true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            // Example: sinks for CanDefineProperties and
                            // StartCustomAttributeEditing give eventCount 2 here, so removing the
                            // latter keeps the connection for the former.
                            if ((eventCount <= 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        i = (i + 1);
                    }
                    while ((i < eventCount));
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Stores the container only; no connection is opened until a handler is added.
        /// </summary>
        public ICustomPropertiesDefinitionEvents_EventProvider(object container)
        : 
                base()
        {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        /// <summary>
        /// Only suppresses finalization; advised sinks are not unadvised here.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    ///This class represents a COM event sink for events as defined in interface ITransactionEvents..
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ITransactionEvents_SinkHelper: ITransactionEvents
    {
        /// <summary>
        /// Handler called for Execute; null leaves the sink inert.
        /// </summary>
        public ITransactionEvents_ExecuteEventHandler m_ExecuteDelegate;
        /// <summary>
        /// Advise cookie for this sink; 0 until whoever advises it stores the real value.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Forwards the document from COM to the handler unchanged; with no handler the call is
        /// ignored.
        /// </summary>
        public void Execute(Document doc)
        {
            if ((m_ExecuteDelegate != null))
            {
                m_ExecuteDelegate(doc);
            }
            else
            {
                return;
            }
        }
        ///<summary>
        ///Helper class implementing COM eventing support.
        ///</summary>
        internal ITransactionEvents_SinkHelper()
        : 
                base()
        {
            // Starts with cookie 0 and no handler.
            m_dwCookie = 0;
            m_ExecuteDelegate = null;
        }
    }
}
