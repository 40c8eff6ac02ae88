/*
 * Forwards export-filter COM calls to managed delegates. The export filter event provider above
 * creates one helper per registered handler, so at most one of the four delegate fields is set and
 * calls for the other events are ignored.
 */
namespace MindManager
{
    //sink helpers provide a better interface for event firing purposes than the native one.
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IExportFilterEvents_SinkHelper : IExportFilterEvents
    {

        public IExportFilterEvents_InvokeTopicOptionsModeEventHandler m_InvokeTopicOptionsModeDelegate;
        public IExportFilterEvents_HasTopicOptionsModeEventHandler m_HasTopicOptionsModeDelegate;
        public IExportFilterEvents_GetIconEventHandler m_GetIconDelegate;
        public IExportFilterEvents_ExportEventHandler m_ExportDelegate;

        public int m_dwCookie;

        public void InvokeTopicOptionsMode()
        {
            if ((m_InvokeTopicOptionsModeDelegate != null))
            {
                m_InvokeTopicOptionsModeDelegate();
            }
        }

        /// <summary>
        /// The handler must assign value through its out parameter; with no handler, the caller's
        /// value comes back unchanged.
        /// </summary>
        public void HasTopicOptionsMode(ref bool value)
        {
            if ((m_HasTopicOptionsModeDelegate != null))
            {
                m_HasTopicOptionsModeDelegate(out value);
            }
        }

        public void GetIcon(ref string value)
        {
            if ((m_GetIconDelegate != null))
            {
                m_GetIconDelegate(out value);
            }
        }

        /// <summary>
        /// continueProcessing is handed back to the COM caller exactly as the handler set it.
        /// </summary>
        public void Export(Document pDocument, string filePath, ref bool continueProcessing)
        {
            if ((m_ExportDelegate != null))
            {
                m_ExportDelegate(pDocument, filePath, out continueProcessing);
            }
        }

        internal IExportFilterEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_InvokeTopicOptionsModeDelegate = null;
            m_HasTopicOptionsModeDelegate = null;
            m_GetIconDelegate = null;
            m_ExportDelegate = null;
        }

    }

}
