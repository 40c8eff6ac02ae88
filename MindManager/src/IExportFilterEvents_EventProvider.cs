using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace MindManager
{


    internal sealed class IExportFilterEvents_EventProvider : IExportFilterEvents_Event, IDisposable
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
            Guid tmpGuid = new System.Guid(new byte[] { 36, 92, 246, 4, 2, 182, 19, 73, 157, 226, 247, 215, 98, 90, 29, 127 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tempConnectionPoint);
            m_ConnectionPoint = (UCOMIConnectionPoint)tempConnectionPoint;

            //create the list to hold the event sink helpers.
            m_aEventSinkHelpers = new ArrayList();

        }

        public void add_InvokeTopicOptionsMode(IExportFilterEvents_InvokeTopicOptionsModeEventHandler value)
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
                IExportFilterEvents_SinkHelper aEventSinkHelper = new IExportFilterEvents_SinkHelper();

                //create the listener.
                int cookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
                aEventSinkHelper.m_dwCookie = cookie;
                aEventSinkHelper.m_InvokeTopicOptionsModeDelegate = value;

                //add this sink helper to the ArrayList so that it isn't collected before being unadvised.
                m_aEventSinkHelpers.Add(aEventSinkHelper);

            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }

        }


        public void remove_InvokeTopicOptionsMode(IExportFilterEvents_InvokeTopicOptionsModeEventHandler value)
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
                        IExportFilterEvents_SinkHelper aEventSinkHelper = (IExportFilterEvents_SinkHelper)m_aEventSinkHelpers[index];

                        if ((aEventSinkHelper.m_InvokeTopicOptionsModeDelegate != null) && (aEventSinkHelper.m_InvokeTopicOptionsModeDelegate.Equals(value) == true))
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

        public void add_HasTopicOptionsMode(IExportFilterEvents_HasTopicOptionsModeEventHandler value)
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
                IExportFilterEvents_SinkHelper aEventSinkHelper = new IExportFilterEvents_SinkHelper();

                //create the listener.
                int cookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
                aEventSinkHelper.m_dwCookie = cookie;
                aEventSinkHelper.m_HasTopicOptionsModeDelegate = value;

                //add this sink helper to the ArrayList so that it isn't collected before being unadvised.
                m_aEventSinkHelpers.Add(aEventSinkHelper);

            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }

        }


        public void remove_HasTopicOptionsMode(IExportFilterEvents_HasTopicOptionsModeEventHandler value)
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
                        IExportFilterEvents_SinkHelper aEventSinkHelper = (IExportFilterEvents_SinkHelper)m_aEventSinkHelpers[index];

                        if ((aEventSinkHelper.m_HasTopicOptionsModeDelegate != null) && (aEventSinkHelper.m_HasTopicOptionsModeDelegate.Equals(value) == true))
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

        public void add_GetIcon(IExportFilterEvents_GetIconEventHandler value)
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
                IExportFilterEvents_SinkHelper aEventSinkHelper = new IExportFilterEvents_SinkHelper();

                //create the listener.
                int cookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
                aEventSinkHelper.m_dwCookie = cookie;
                aEventSinkHelper.m_GetIconDelegate = value;

                //add this sink helper to the ArrayList so that it isn't collected before being unadvised.
                m_aEventSinkHelpers.Add(aEventSinkHelper);

            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }

        }


        public void remove_GetIcon(IExportFilterEvents_GetIconEventHandler value)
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
                        IExportFilterEvents_SinkHelper aEventSinkHelper = (IExportFilterEvents_SinkHelper)m_aEventSinkHelpers[index];

                        if ((aEventSinkHelper.m_GetIconDelegate != null) && (aEventSinkHelper.m_GetIconDelegate.Equals(value) == true))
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

        public void add_Export(IExportFilterEvents_ExportEventHandler value)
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
                IExportFilterEvents_SinkHelper aEventSinkHelper = new IExportFilterEvents_SinkHelper();

                //create the listener.
                int cookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
                aEventSinkHelper.m_dwCookie = cookie;
                aEventSinkHelper.m_ExportDelegate = value;

                //add this sink helper to the ArrayList so that it isn't collected before being unadvised.
                m_aEventSinkHelpers.Add(aEventSinkHelper);

            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }

        }


        public void remove_Export(IExportFilterEvents_ExportEventHandler value)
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
                        IExportFilterEvents_SinkHelper aEventSinkHelper = (IExportFilterEvents_SinkHelper)m_aEventSinkHelpers[index];

                        if ((aEventSinkHelper.m_ExportDelegate != null) && (aEventSinkHelper.m_ExportDelegate.Equals(value) == true))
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

        public IExportFilterEvents_EventProvider(Object connectionPointContainer)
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
    }

}
