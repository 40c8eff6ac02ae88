/*
 * Connects .NET handlers to the Fire event of a COM connection-point source. The provider looks up
 * the connection point on the first add, advises one new sink per handler and records the returned
 * cookie on that sink. The sink passes Fire's four arguments straight to its delegate. Removing a
 * handler unadvises the first sink with an equal delegate; when that was the only sink, the
 * connection point is released, so a later add calls Init again. Every add and remove locks on the
 * provider instance.
 */
namespace MindManager {
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// No class interface is generated, so COM sees this sink only through IEventEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IEventEvents_SinkHelper : IEventEvents {
        
        public IEventEvents_FireEventHandler m_FireDelegate;
        
        /// <summary>
        /// Set from Advise by add_Fire and passed to Unadvise by remove_Fire.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Handled is passed by reference, so a handler can set it and the COM caller reads the new
        /// value. With no delegate it comes back unchanged.
        /// </summary>
        public void Fire(int EventType, MmEventTime When, Object Target, ref Object Handled) {
            if ((this.m_FireDelegate != null)) {
                this.m_FireDelegate(EventType, When, Target, ref Handled);
                return;
            }
        }
        
        internal IEventEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_FireDelegate = null;
        }
    }
    
    internal sealed partial class IEventEvents_EventProvider : IEventEvents_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs only while m_ConnectionPoint is null. It finds the connection point for the IID in
        /// the byte array and starts a new empty sink list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint connectionPoint;
            connectionPoint = null;
            System.Guid interfaceId;
            interfaceId = new System.Guid(new byte[] {
                        82,
                        109,
                        204,
                        217,
                        201,
                        179,
                        176,
                        69,
                        177,
                        89,
                        119,
                        55,
                        28,
                        145,
                        18,
                        98});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref interfaceId, out connectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(connectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each call advises a separate sink, even for a duplicate handler, so a handler added
        /// twice is called twice per Fire.
        /// </summary>
        public void add_Fire(IEventEvents_FireEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MindManager.IEventEvents_SinkHelper sinkHelper;
                sinkHelper = new MindManager.IEventEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // If Advise throws, the sink is not listed and the lock is still released in
                // finally.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_FireDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Compares with Delegate.Equals, so a different delegate instance for the same method and
        /// target still matches. Only the first match is removed.
        /// </summary>
        public void remove_Fire(IEventEvents_FireEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                int count;
                // A null list yields count 0, so removing before any add, or after the last
                // removal, does nothing.
                count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int index;
                index = 0;
                if ((0 < count)) {
                    do  {
                        MindManager.IEventEvents_SinkHelper sinkHelper;
                        sinkHelper = ((MindManager.IEventEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_FireDelegate != null) 
                                    && (sinkHelper.m_FireDelegate.Equals(value) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count is the size before RemoveAt: 2 or more means sinks remain and
                            // the connection stays; exactly 1 means the list is now empty.
                            if ((count > 1)) {
                                break;
                            }
                            // Dropping the wrapper and both fields lets the next add_Fire
                            // reconnect through Init.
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
        /// An object that does not expose IConnectionPointContainer fails this cast with
        /// InvalidCastException.
        /// </summary>
        public IEventEvents_EventProvider(Object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Advised sinks are not unadvised here; only remove_Fire disconnects them.
        /// </summary>
        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Routes the interface event's += and -= to add_Fire and remove_Fire.
        /// </summary>
        event IEventEvents_FireEventHandler IEventEvents_Event.Fire { add { add_Fire(value); } remove { remove_Fire(value); } }
    }
}
