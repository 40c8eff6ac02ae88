namespace MindManager {
    using System;
    using System.Runtime.InteropServices;
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IExternalTopicHandlerEvents_SinkHelper : IExternalTopicHandlerEvents {
        
        public IExternalTopicHandlerEvents_OnLoadSubTopicsEventHandler m_OnLoadSubTopicsDelegate;
        
        public int m_dwCookie;
        
        public void OnLoadSubTopics(Topic topic, bool flag) {
            if ((this.m_OnLoadSubTopicsDelegate != null)) {
                this.m_OnLoadSubTopicsDelegate(topic, flag);
                return;
            }
        }
        
        internal IExternalTopicHandlerEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnLoadSubTopicsDelegate = null;
        }
    }
    
    internal sealed partial class IExternalTopicHandlerEvents_EventProvider : IExternalTopicHandlerEvents_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint tmp;
            tmp = null;
            System.Guid tmp2;
            tmp2 = new System.Guid(new byte[] {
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
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp2, out tmp);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(tmp));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_OnLoadSubTopics(IExternalTopicHandlerEvents_OnLoadSubTopicsEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MindManager.IExternalTopicHandlerEvents_SinkHelper tmp;
                tmp = new MindManager.IExternalTopicHandlerEvents_SinkHelper();
                int tmp2;
                tmp2 = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmp2);
                tmp.m_dwCookie = tmp2;
                tmp.m_OnLoadSubTopicsDelegate = value;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnLoadSubTopics(IExternalTopicHandlerEvents_OnLoadSubTopicsEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int tmp;
                tmp = this.m_aEventSinkHelpers.Count;
                int tmp2;
                tmp2 = 0;
                if ((0 < tmp)) {
                    do  {
                        MindManager.IExternalTopicHandlerEvents_SinkHelper tmp3;
                        tmp3 = ((MindManager.IExternalTopicHandlerEvents_SinkHelper)(this.m_aEventSinkHelpers[tmp2]));
                        if (((tmp3.m_OnLoadSubTopicsDelegate != null) 
                                    && (tmp3.m_OnLoadSubTopicsDelegate.Equals(value) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(tmp2);
                            this.m_ConnectionPoint.Unadvise(tmp3.m_dwCookie);
                            if ((tmp > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        tmp2 = (tmp2 + 1);
                    }
                    while ((tmp2 < tmp));
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public IExternalTopicHandlerEvents_EventProvider(Object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }
}
