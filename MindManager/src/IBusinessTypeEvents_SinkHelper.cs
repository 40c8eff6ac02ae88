/*
 * Forwards incoming COM event calls to managed delegates. The business type event provider above
 * makes one helper per added handler, advises it on the connection point, keeps the returned
 * cookie in m_dwCookie for Unadvise, and sets just one of the two delegate fields.
 */
namespace MindManager
{
    //sink helpers provide a better interface for event firing purposes than the native one.
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IBusinessTypeEvents_SinkHelper : IBusinessTypeEvents
    {

        public IBusinessTypeEvents_BusinessTopicAddedEventHandler m_BusinessTopicAddedDelegate;
        public IBusinessTypeEvents_RefreshEventHandler m_RefreshDelegate;

        public int m_dwCookie;

        /// <summary>
        /// A null delegate means this helper serves the other event, so the call is dropped.
        /// </summary>
        public void BusinessTopicAdded(Document iDoc, Topic iTopic)
        {
            if ((m_BusinessTopicAddedDelegate != null))
            {
                m_BusinessTopicAddedDelegate(iDoc, iTopic);
            }
        }

        public void Refresh(Document iDoc, Topic iTopic)
        {
            if ((m_RefreshDelegate != null))
            {
                m_RefreshDelegate(iDoc, iTopic);
            }
        }

        internal IBusinessTypeEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_BusinessTopicAddedDelegate = null;
            m_RefreshDelegate = null;
        }

    }

}
