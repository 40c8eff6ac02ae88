/*
 * Bridges COM events from a connection-point source to .NET delegates. The provider looks up the
 * source's connection point lazily on the first handler added. For each handler it creates a new
 * sink that holds just that delegate, advises it, and keeps it in a list together with its cookie.
 * A COM source delivers events to each advised sink, and each sink forwards only the call whose
 * delegate it holds. Removing a handler unadvises its sink; removing the last sink also releases
 * the connection point, so the next add starts over through Init. Every add and remove locks on
 * the provider instance.
 */
namespace MindManager {
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM reaches this sink only
    /// through ICommandEvents. The provider sets just one of the three delegate fields on each
    /// instance it creates, and the other two stay null.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ICommandEvents_SinkHelper : ICommandEvents {
        
        public ICommandEvents_UpdateCommandEventHandler m_UpdateCommandDelegate;
        
        public ICommandEvents_UpdateStateEventHandler m_UpdateStateDelegate;
        
        public ICommandEvents_ClickEventHandler m_ClickDelegate;
        
        /// <summary>
        /// Cookie returned by Advise for this sink. The remove_ methods pass it to Unadvise, so it
        /// is stored before the sink goes into the provider's list.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Does nothing when this sink was advised for another event, because its UpdateCommand
        /// delegate is then null.
        /// </summary>
        public void UpdateCommand() {
            if ((this.m_UpdateCommandDelegate != null)) {
                this.m_UpdateCommandDelegate();
                return;
            }
        }
        
        /// <summary>
        /// Enabled and Checked are passed by reference to the handler, so whatever it writes goes
        /// back to the COM caller. With no handler both come back unchanged.
        /// </summary>
        public void UpdateState(ref bool Enabled, ref bool Checked) {
            if ((this.m_UpdateStateDelegate != null)) {
                this.m_UpdateStateDelegate(ref Enabled, ref Checked);
                return;
            }
        }
        
        /// <summary>
        /// Sinks added for UpdateCommand or UpdateState have no Click delegate and ignore this
        /// call.
        /// </summary>
        public void Click() {
            if ((this.m_ClickDelegate != null)) {
                this.m_ClickDelegate();
                return;
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly creates sinks. The cookie stays 0 until Advise
        /// supplies the real one.
        /// </summary>
        internal ICommandEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_UpdateCommandDelegate = null;
            this.m_UpdateStateDelegate = null;
            this.m_ClickDelegate = null;
        }
    }
    
    internal sealed partial class ICommandEvents_EventProvider : ICommandEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Source object given to the constructor; in this class it is read only by Init, to find
        /// the connection point.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Advised sinks in the order they were added. It is null before the first add and again
        /// after the last sink is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not connected. Each add_ method calls Init when it finds null, and removing
        /// the final sink sets it back to null after releasing it.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for the event interface whose IID is built from the byte
        /// array, then starts an empty sink list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint connectionPoint;
            connectionPoint = null;
            System.Guid interfaceId;
            interfaceId = new System.Guid(new byte[] {
                        21,
                        31,
                        65,
                        244,
                        64,
                        81,
                        238,
                        73,
                        150,
                        190,
                        164,
                        186,
                        242,
                        139,
                        69,
                        6});
            // The IID goes by reference, as the COM signature requires, and the connection point
            // comes back through the out parameter.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref interfaceId, out connectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(connectionPoint));
            // A new list replaces any earlier one. Init runs only while m_ConnectionPoint is null,
            // and after a final removal the list is null as well.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Holds the lock for the whole add, so Init, Advise and the list append act as one step
        /// against other add and remove calls.
        /// </summary>
        public void add_UpdateCommand(ICommandEvents_UpdateCommandEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MindManager.ICommandEvents_SinkHelper sinkHelper;
                // A new sink is made per call, even for a delegate already added. The same handler
                // added twice gets two sinks, is called twice per event, and needs two removes.
                sinkHelper = new MindManager.ICommandEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // If Advise throws, the sink is never added to the list, and the finally block
                // still releases the lock.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_UpdateCommandDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first sink whose UpdateCommand delegate equals value, then stops. Delegate
        /// equality compares method and target, so a separately created delegate for the same
        /// method still matches. Does nothing when no sink matches.
        /// </summary>
        public void remove_UpdateCommand(ICommandEvents_UpdateCommandEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                int count;
                // A null list, before any add or after the last removal, gives count 0, so the
                // loop is skipped.
                count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int index;
                index = 0;
                if ((0 < count)) {
                    do  {
                        MindManager.ICommandEvents_SinkHelper sinkHelper;
                        sinkHelper = ((MindManager.ICommandEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Sinks added for other events have a null delegate here and are skipped.
                        if (((sinkHelper.m_UpdateCommandDelegate != null) 
                                    && (sinkHelper.m_UpdateCommandDelegate.Equals(value) == true))) {
                            // count was read before RemoveAt, so it still includes this sink. The
                            // loop ends right after this branch, so the shifted indexes are never
                            // revisited.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: with one Click sink and one UpdateCommand sink, count is 2,
                            // so only the match is unadvised and the connection stays. With a
                            // single sink, count is 1, so the connection point is released too.
                            if ((count > 1)) {
                                break;
                            }
                            // Releasing the wrapper and nulling both fields returns the provider
                            // to its starting state, so a later add calls Init again.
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
        /// Same steps as add_UpdateCommand, but the sink carries the UpdateState delegate and
        /// answers only UpdateState calls.
        /// </summary>
        public void add_UpdateState(ICommandEvents_UpdateStateEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MindManager.ICommandEvents_SinkHelper sinkHelper;
                sinkHelper = new MindManager.ICommandEvents_SinkHelper();
                int cookie;
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_UpdateStateDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches only on the UpdateState field. A sink created by add_Click or add_UpdateCommand
        /// is never matched here, whatever method it wraps.
        /// </summary>
        public void remove_UpdateState(ICommandEvents_UpdateStateEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                int count;
                count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int index;
                index = 0;
                if ((0 < count)) {
                    do  {
                        MindManager.ICommandEvents_SinkHelper sinkHelper;
                        sinkHelper = ((MindManager.ICommandEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_UpdateStateDelegate != null) 
                                    && (sinkHelper.m_UpdateStateDelegate.Equals(value) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Reached only when the list held one sink, so the list and the
                            // connection point are dropped together.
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
        /// The sink carries only the Click delegate; its UpdateCommand and UpdateState calls fall
        /// through.
        /// </summary>
        public void add_Click(ICommandEvents_ClickEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MindManager.ICommandEvents_SinkHelper sinkHelper;
                sinkHelper = new MindManager.ICommandEvents_SinkHelper();
                int cookie;
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ClickDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same removal rules as remove_UpdateCommand, matching on the Click field.
        /// </summary>
        public void remove_Click(ICommandEvents_ClickEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                int count;
                count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int index;
                index = 0;
                if ((0 < count)) {
                    do  {
                        MindManager.ICommandEvents_SinkHelper sinkHelper;
                        sinkHelper = ((MindManager.ICommandEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_ClickDelegate != null) 
                                    && (sinkHelper.m_ClickDelegate.Equals(value) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // A count above 1 means other sinks, of any event, still use the
                            // connection point.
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
        /// Casts the container at once, so an object without IConnectionPointContainer fails here
        /// with InvalidCastException rather than at the first add.
        /// </summary>
        public ICommandEvents_EventProvider(Object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Does nothing beyond suppressing finalization. Sinks still advised stay connected until
        /// their handlers are removed.
        /// </summary>
        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Explicit interface events route += and -= to the add_ and remove_ methods above.
        /// </summary>
        event ICommandEvents_ClickEventHandler ICommandEvents_Event.Click { add { add_Click(value); } remove { remove_Click(value); } }
        event ICommandEvents_UpdateStateEventHandler ICommandEvents_Event.UpdateState { add { add_UpdateState(value); } remove { remove_UpdateState(value); } }
    }
}
