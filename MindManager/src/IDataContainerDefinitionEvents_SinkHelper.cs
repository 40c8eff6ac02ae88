/*
 * Forwards each incoming COM editor event to the matching managed delegate field and does nothing
 * when that field is null. m_dwCookie is a public field that the constructor starts at zero,
 * alongside six null delegates, so whoever advises this helper must fill in the cookie and the
 * delegates afterwards.
 */
namespace MindManager
{
    //sink helpers provide a better interface for event firing purposes than the native one.
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IDataContainerDefinitionEvents_SinkHelper : IDataContainerDefinitionEvents
    {

        public IDataContainerDefinitionEvents_AfterSubmitEditorEventHandler m_AfterSubmitEditorDelegate;
        public IDataContainerDefinitionEvents_CloseEditorEventHandler m_CloseEditorDelegate;
        public IDataContainerDefinitionEvents_CancelEditorEventHandler m_CancelEditorDelegate;
        public IDataContainerDefinitionEvents_SubmitEditorEventHandler m_SubmitEditorDelegate;
        public IDataContainerDefinitionEvents_ValidateEditorDataEventHandler m_ValidateEditorDataDelegate;
        public IDataContainerDefinitionEvents_StartEditorEventHandler m_StartEditorDelegate;

        public int m_dwCookie;

        public void AfterSubmitEditor(Topic iTopic)
        {
            if ((m_AfterSubmitEditorDelegate != null))
            {
                m_AfterSubmitEditorDelegate(iTopic);
            }
        }

        public void CloseEditor(Topic iTopic)
        {
            if ((m_CloseEditorDelegate != null))
            {
                m_CloseEditorDelegate(iTopic);
            }
        }

        public void CancelEditor(Topic iTopic)
        {
            if ((m_CancelEditorDelegate != null))
            {
                m_CancelEditorDelegate(iTopic);
            }
        }

        public void SubmitEditor(Topic iTopic)
        {
            if ((m_SubmitEditorDelegate != null))
            {
                m_SubmitEditorDelegate(iTopic);
            }
        }

        /// <summary>
        /// The handler's out parameter is bound to the caller's ref bValid, so whatever the handler
        /// assigns is passed back to the COM caller; with no handler, bValid keeps the value the
        /// caller passed in.
        /// </summary>
        public void ValidateEditorData(Topic iTopic, ref bool bValid)
        {
            if ((m_ValidateEditorDataDelegate != null))
            {
                m_ValidateEditorDataDelegate(iTopic, out bValid);
            }
        }

        /// <summary>
        /// Same pattern as ValidateEditorData: bAccepted is set by the handler, or left as the
        /// caller passed it when none is set.
        /// </summary>
        public void StartEditor(Topic iTopic, ref bool bAccepted)
        {
            if ((m_StartEditorDelegate != null))
            {
                m_StartEditorDelegate(iTopic, out bAccepted);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create helpers and then assign their fields.
        /// </summary>
        internal IDataContainerDefinitionEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_AfterSubmitEditorDelegate = null;
            m_CloseEditorDelegate = null;
            m_CancelEditorDelegate = null;
            m_SubmitEditorDelegate = null;
            m_ValidateEditorDataDelegate = null;
            m_StartEditorDelegate = null;
        }

    }

}
