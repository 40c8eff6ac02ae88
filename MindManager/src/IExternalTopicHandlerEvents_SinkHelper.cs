/*
 * Lets .NET handlers receive OnLoadSubTopics calls from a COM connection-point source. The
 * provider finds the connection point on the first add, advises a new sink per handler and keeps
 * the sinks with their cookies. Each sink forwards the topic and flag to its delegate. Removing a
 * handler unadvises the first equal one; when it was the only sink, the connection point is
 * released and the provider goes back to its unconnected state. Every add and remove locks on the
 * provider instance.
 */
namespace MindManager {
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// No class interface is generated, so COM calls this sink only through
    /// IExternalTopicHandlerEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IExternalTopicHandlerEvents_SinkHelper : IExternalTopicHandlerEvents {
        
        public IExternalTopicHandlerEvents_OnLoadSubTopicsEventHandler m_OnLoadSubTopicsDelegate;
        
        /// <summary>
        /// Cookie from Advise; remove_OnLoadSubTopics hands it to Unadvise.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// topic and flag are passed on as received. With no delegate the call has no effect.
        /// </summary>
        public void OnLoadSubTopics(Topic topic, bool flag) {
            if ((this.m_OnLoadSubTopicsDelegate != null)) {
                this.m_OnLoadSubTopicsDelegate(topic, flag);
                return;
            }
        }
        
        /// <summary>
        /// The cookie stays 0 and the delegate stays null until add_OnLoadSubTopics fills them in.
        /// </summary>
        internal IExternalTopicHandlerEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnLoadSubTopicsDelegate = null;
        }
    }
    
    internal sealed partial class IExternalTopicHandlerEvents_EventProvider : IExternalTopicHandlerEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Source object read by Init to look up the connection point.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Null before the first add and after the last removal; otherwise it holds every advised
        /// sink in add order.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// A null value tells add_OnLoadSubTopics to call Init first.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Finds the connection point for the IID in the byte array and starts an empty list. The
        /// add method calls it under the lock.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint connectionPoint;
            connectionPoint = null;
            System.Guid interfaceId;
            interfaceId = new System.Guid(new byte[] {
                        152,
                        6,
                        216,
                        176,
                        16,
                        105,
                        27,
                        65,
                        173,
                        107,
                        133,
                        79,
                        99,
                        248,
                        15,
                        238});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref interfaceId, out connectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(connectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// A handler added twice gets two sinks and is called twice for each OnLoadSubTopics call.
        /// </summary>
        public void add_OnLoadSubTopics(IExternalTopicHandlerEvents_OnLoadSubTopicsEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MindManager.IExternalTopicHandlerEvents_SinkHelper sinkHelper;
                sinkHelper = new MindManager.IExternalTopicHandlerEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // If Advise throws, the sink never reaches the list and the lock is released in
                // finally.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnLoadSubTopicsDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes only the first sink whose delegate equals value, by method and target, then
        /// stops.
        /// </summary>
        public void remove_OnLoadSubTopics(IExternalTopicHandlerEvents_OnLoadSubTopicsEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Returns early when no list exists, before any add or after the last removal. The
                // return still runs the finally block, so the monitor is exited.
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count;
                count = this.m_aEventSinkHelpers.Count;
                int index;
                index = 0;
                if ((0 < count)) {
                    do  {
                        MindManager.IExternalTopicHandlerEvents_SinkHelper sinkHelper;
                        sinkHelper = ((MindManager.IExternalTopicHandlerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // A sink with a null delegate, created by an add with a null handler, is
                        // skipped.
                        if (((sinkHelper.m_OnLoadSubTopicsDelegate != null) 
                                    && (sinkHelper.m_OnLoadSubTopicsDelegate.Equals(value) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count still counts the removed sink: above 1 means sinks remain and
                            // the connection point is kept.
                            if ((count > 1)) {
                                break;
                            }
                            // Only the last remaining sink gets here; releasing and nulling both
                            // fields makes the next add reconnect.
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
        /// Throws InvalidCastException here if the container is not an IConnectionPointContainer.
        /// </summary>
        public IExternalTopicHandlerEvents_EventProvider(Object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Only suppresses finalization; any sinks still advised stay connected.
        /// </summary>
        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }
}
