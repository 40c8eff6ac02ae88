using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace MindManager
{


    internal sealed class IBusinessTypeEvents_EventProvider : IBusinessTypeEvents_Event, IDisposable
    {

        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;

        //This is the connection point we get from the connection point container, we need to store it
        //so that we can call unadvise in our Dispose and finalizer.
        private UCOMIConnectionPoint m_ConnectionPoint;

        private void Init()
        {

            //get a connection point that connects to the connection point container that handles events with this GUID.
            UCOMIConnectionPoint tempConnectionPoint = null;
            Guid tmpGuid = new System.Guid(new byte[] { 194, 66, 129, 136, 114, 171, 159, 77, 137, 16, 13, 160, 93, 253, 223, 135 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tempConnectionPoint);
            m_ConnectionPoint = (UCOMIConnectionPoint)tempConnectionPoint;

            //create the list to hold the event sink helpers.
            m_aEventSinkHelpers = new ArrayList();

        }

        public void add_BusinessTopicAdded(IBusinessTypeEvents_BusinessTopicAddedEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {

                //if this is the first time a sink is registering, then we must get a connection point.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                //create a new event sink helper.
                IBusinessTypeEvents_SinkHelper aEventSinkHelper = new IBusinessTypeEvents_SinkHelper();

                //create the listener.
                int cookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
                aEventSinkHelper.m_dwCookie = cookie;
                aEventSinkHelper.m_BusinessTopicAddedDelegate = value;

                //add this sink helper to the ArrayList so that it isn't collected before being unadvised.
                m_aEventSinkHelpers.Add(aEventSinkHelper);

            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }

        }


        public void remove_BusinessTopicAdded(IBusinessTypeEvents_BusinessTopicAddedEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {

                //get the number of helpers registered.
                int count = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                int index = 0;

                //see if we can find this event sink in our collection
                if (0 < count)
                {
                    do
                    {
                        //get the event sink.
                        IBusinessTypeEvents_SinkHelper aEventSinkHelper = (IBusinessTypeEvents_SinkHelper)m_aEventSinkHelpers[index];

                        if ((aEventSinkHelper.m_BusinessTopicAddedDelegate != null) && (aEventSinkHelper.m_BusinessTopicAddedDelegate.Equals(value) == true))
                        {

                            //remove this event sink helper from the collection.
                            m_aEventSinkHelpers.RemoveAt(index);

                            //unadvise the event sink.
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);

                            //if this is the last event provider then release the connection point.
                            if (count <= 1)
                            {
                                //Release the reference we have on the connection point.
                                Marshal.ReleaseComObject(m_ConnectionPoint);

                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;

                        }

                        index++;

                    } while (index < count);

                }

            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }

        }

        public void add_Refresh(IBusinessTypeEvents_RefreshEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {

                //if this is the first time a sink is registering, then we must get a connection point.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                //create a new event sink helper.
                IBusinessTypeEvents_SinkHelper aEventSinkHelper = new IBusinessTypeEvents_SinkHelper();

                //create the listener.
                int cookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
                aEventSinkHelper.m_dwCookie = cookie;
                aEventSinkHelper.m_RefreshDelegate = value;

                //add this sink helper to the ArrayList so that it isn't collected before being unadvised.
                m_aEventSinkHelpers.Add(aEventSinkHelper);

            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }

        }


        public void remove_Refresh(IBusinessTypeEvents_RefreshEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {

                //get the number of helpers registered.
                int count = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                int index = 0;

                //see if we can find this event sink in our collection
                if (0 < count)
                {
                    do
                    {
                        //get the event sink.
                        IBusinessTypeEvents_SinkHelper aEventSinkHelper = (IBusinessTypeEvents_SinkHelper)m_aEventSinkHelpers[index];

                        if ((aEventSinkHelper.m_RefreshDelegate != null) && (aEventSinkHelper.m_RefreshDelegate.Equals(value) == true))
                        {

                            //remove this event sink helper from the collection.
                            m_aEventSinkHelpers.RemoveAt(index);

                            //unadvise the event sink.
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);

                            //if this is the last event provider then release the connection point.
                            if (count <= 1)
                            {
                                //Release the reference we have on the connection point.
                                Marshal.ReleaseComObject(m_ConnectionPoint);

                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;

                        }

                        index++;

                    } while (index < count);

                }

            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }

        }

        public IBusinessTypeEvents_EventProvider(Object connectionPointContainer)
        {
            //Get the connection point container.
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)connectionPointContainer;
        }


        #region "dispose code and finalizer"

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion
        event IBusinessTypeEvents_RefreshEventHandler IBusinessTypeEvents_Event.Refresh { add { add_Refresh(value); } remove { remove_Refresh(value); } }
        event IBusinessTypeEvents_BusinessTopicAddedEventHandler IBusinessTypeEvents_Event.BusinessTopicAdded { add { add_BusinessTopicAdded(value); } remove { remove_BusinessTopicAdded(value); } }
    }

}
