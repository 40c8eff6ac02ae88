namespace MindManager {
    using System;
    using System.Runtime.InteropServices;
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IOptionPaneEvents_SinkHelper : IOptionPaneEvents {
        
        public IOptionPaneEvents_ValidateDataEventHandler m_ValidateDataDelegate;
        
        public IOptionPaneEvents_InitializeDataEventHandler m_InitializeDataDelegate;
        
        public IOptionPaneEvents_CancelEventHandler m_CancelDelegate;
        
        public IOptionPaneEvents_SubmitEventHandler m_SubmitDelegate;
        
        public int m_dwCookie;
        
        public void ValidateData(OptionPane pane, ref bool valid) {
            if ((this.m_ValidateDataDelegate != null)) {
                this.m_ValidateDataDelegate(pane, out valid);
                return;
            }
        }
        
        public void InitializeData(OptionPane pane) {
            if ((this.m_InitializeDataDelegate != null)) {
                this.m_InitializeDataDelegate(pane);
                return;
            }
        }
        
        public void Cancel(OptionPane pane) {
            if ((this.m_CancelDelegate != null)) {
                this.m_CancelDelegate(pane);
                return;
            }
        }
        
        public void Submit(OptionPane pane) {
            if ((this.m_SubmitDelegate != null)) {
                this.m_SubmitDelegate(pane);
                return;
            }
        }
        
        internal IOptionPaneEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ValidateDataDelegate = null;
            this.m_InitializeDataDelegate = null;
            this.m_CancelDelegate = null;
            this.m_SubmitDelegate = null;
        }
    }
    
    internal sealed partial class IOptionPaneEvents_EventProvider : IOptionPaneEvents_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint tmp;
            tmp = null;
            System.Guid tmp2;
            tmp2 = new System.Guid(new byte[] {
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
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp2, out tmp);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(tmp));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_ValidateData(IOptionPaneEvents_ValidateDataEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MindManager.IOptionPaneEvents_SinkHelper tmp;
                tmp = new MindManager.IOptionPaneEvents_SinkHelper();
                int tmp2;
                tmp2 = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmp2);
                tmp.m_dwCookie = tmp2;
                tmp.m_ValidateDataDelegate = value;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_ValidateData(IOptionPaneEvents_ValidateDataEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                int tmp;
                tmp = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int tmp2;
                tmp2 = 0;
                if ((0 < tmp)) {
                    do  {
                        MindManager.IOptionPaneEvents_SinkHelper tmp3;
                        tmp3 = ((MindManager.IOptionPaneEvents_SinkHelper)(this.m_aEventSinkHelpers[tmp2]));
                        if (((tmp3.m_ValidateDataDelegate != null) 
                                    && (tmp3.m_ValidateDataDelegate.Equals(value) == true))) {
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
        
        public void add_InitializeData(IOptionPaneEvents_InitializeDataEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MindManager.IOptionPaneEvents_SinkHelper tmp;
                tmp = new MindManager.IOptionPaneEvents_SinkHelper();
                int tmp2;
                tmp2 = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmp2);
                tmp.m_dwCookie = tmp2;
                tmp.m_InitializeDataDelegate = value;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_InitializeData(IOptionPaneEvents_InitializeDataEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                int tmp;
                tmp = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int tmp2;
                tmp2 = 0;
                if ((0 < tmp)) {
                    do  {
                        MindManager.IOptionPaneEvents_SinkHelper tmp3;
                        tmp3 = ((MindManager.IOptionPaneEvents_SinkHelper)(this.m_aEventSinkHelpers[tmp2]));
                        if (((tmp3.m_InitializeDataDelegate != null) 
                                    && (tmp3.m_InitializeDataDelegate.Equals(value) == true))) {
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
        
        public void add_Cancel(IOptionPaneEvents_CancelEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MindManager.IOptionPaneEvents_SinkHelper tmp;
                tmp = new MindManager.IOptionPaneEvents_SinkHelper();
                int tmp2;
                tmp2 = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmp2);
                tmp.m_dwCookie = tmp2;
                tmp.m_CancelDelegate = value;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_Cancel(IOptionPaneEvents_CancelEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                int tmp;
                tmp = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int tmp2;
                tmp2 = 0;
                if ((0 < tmp)) {
                    do  {
                        MindManager.IOptionPaneEvents_SinkHelper tmp3;
                        tmp3 = ((MindManager.IOptionPaneEvents_SinkHelper)(this.m_aEventSinkHelpers[tmp2]));
                        if (((tmp3.m_CancelDelegate != null) 
                                    && (tmp3.m_CancelDelegate.Equals(value) == true))) {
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
        
        public void add_Submit(IOptionPaneEvents_SubmitEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MindManager.IOptionPaneEvents_SinkHelper tmp;
                tmp = new MindManager.IOptionPaneEvents_SinkHelper();
                int tmp2;
                tmp2 = 0;
                this.m_ConnectionPoint.Advise(tmp, out tmp2);
                tmp.m_dwCookie = tmp2;
                tmp.m_SubmitDelegate = value;
                this.m_aEventSinkHelpers.Add(tmp);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_Submit(IOptionPaneEvents_SubmitEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                int tmp;
                tmp = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int tmp2;
                tmp2 = 0;
                if ((0 < tmp)) {
                    do  {
                        MindManager.IOptionPaneEvents_SinkHelper tmp3;
                        tmp3 = ((MindManager.IOptionPaneEvents_SinkHelper)(this.m_aEventSinkHelpers[tmp2]));
                        if (((tmp3.m_SubmitDelegate != null) 
                                    && (tmp3.m_SubmitDelegate.Equals(value) == true))) {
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
        
        public IOptionPaneEvents_EventProvider(Object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
        event IOptionPaneEvents_InitializeDataEventHandler IOptionPaneEvents_Event.InitializeData { add { add_InitializeData(value); } remove { remove_InitializeData(value); } }
        event IOptionPaneEvents_ValidateDataEventHandler IOptionPaneEvents_Event.ValidateData { add { add_ValidateData(value); } remove { remove_ValidateData(value); } }
        event IOptionPaneEvents_SubmitEventHandler IOptionPaneEvents_Event.Submit { add { add_Submit(value); } remove { remove_Submit(value); } }
    }
}
