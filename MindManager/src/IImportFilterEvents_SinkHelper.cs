/*
 * Receives import-filter calls from COM and forwards each one to its delegate field when that
 * field is set. Three of the methods return a value through a ref parameter that is handed to the
 * delegate as out, so a delegate has to assign it, and with no delegate the caller's value is left
 * as it was.
 */
namespace MindManager {
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// No class interface is generated, so COM reaches this sink only through IImportFilterEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IImportFilterEvents_SinkHelper : IImportFilterEvents {
        
        public IImportFilterEvents_InvokeTopicOptionsModeEventHandler m_InvokeTopicOptionsModeDelegate;
        
        public IImportFilterEvents_HasTopicOptionsModeEventHandler m_HasTopicOptionsModeDelegate;
        
        public IImportFilterEvents_GetIconEventHandler m_GetIconDelegate;
        
        public IImportFilterEvents_ImportEventHandler m_ImportDelegate;
        
        public int m_dwCookie;
        
        public void InvokeTopicOptionsMode() {
            if ((this.m_InvokeTopicOptionsModeDelegate != null)) {
                this.m_InvokeTopicOptionsModeDelegate();
                return;
            }
        }
        
        public void HasTopicOptionsMode(ref bool Return) {
            if ((this.m_HasTopicOptionsModeDelegate != null)) {
                this.m_HasTopicOptionsModeDelegate(out Return);
                return;
            }
        }
        
        /// <summary>
        /// With no delegate, Return keeps whatever string reference the caller passed in.
        /// </summary>
        public void GetIcon(ref string Return) {
            if ((this.m_GetIconDelegate != null)) {
                this.m_GetIconDelegate(out Return);
                return;
            }
        }
        
        /// <summary>
        /// Filename goes to the delegate unchanged; its out value becomes the Return seen by the
        /// COM caller.
        /// </summary>
        public void Import(string Filename, ref bool Return) {
            if ((this.m_ImportDelegate != null)) {
                this.m_ImportDelegate(Filename, out Return);
                return;
            }
        }
        
        /// <summary>
        /// The cookie starts at 0 and every delegate starts null, so each method is a no-op until
        /// its delegate is set.
        /// </summary>
        internal IImportFilterEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_InvokeTopicOptionsModeDelegate = null;
            this.m_HasTopicOptionsModeDelegate = null;
            this.m_GetIconDelegate = null;
            this.m_ImportDelegate = null;
        }
    }
}
