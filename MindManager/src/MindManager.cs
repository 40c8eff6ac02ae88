/*
 * Connects COM connection-point events to .NET delegates. Each event provider holds the COM object
 * it was built with as a connection point container. On the first handler it adds, it looks up the
 * connection point for one event interface. Every handler then gets its own sink helper, which is
 * advised on that point, keeps its cookie and delegate, and is stored in a list. A remove call
 * looks up the matching sink, unadvises it, and releases the connection point when the last sink
 * goes. A sink helper implements the COM event interface, and each of its methods calls the stored
 * delegate only if one is set.
 */
namespace MindManager
{
	using System.Runtime.InteropServices;
	using System;

	#region ObjectLibrary.Declarations

	#region MindManager.IDataContainerDefinitionEvents_EventProvider

	internal sealed partial class IDataContainerDefinitionEvents_EventProvider : IDataContainerDefinitionEvents_Event, IDisposable
	{
		/// <summary>
		/// Set by the constructor from the wrapped COM object; Init asks it for the connection
		/// point.
		/// </summary>
		System.Runtime.InteropServices.UCOMIConnectionPointContainer
			m_ConnectionPointContainer = null;

		/// <summary>
		/// Holds one sink helper per registered handler, in the order they were added; it is null
		/// before the first add and is set back to null when the last sink is removed.
		/// </summary>
		System.Collections.ArrayList m_aEventSinkHelpers = null;

		/// <summary>
		/// A null value means the connection point is not set up yet or has been released; every
		/// add_ method checks it and calls Init when it is null.
		/// </summary>
		System.Runtime.InteropServices.UCOMIConnectionPoint
			m_ConnectionPoint = null;

		/// <summary>
		/// Called only from the add_ methods, which already hold the lock. It finds the connection
		/// point for the interface ID below and creates a fresh, empty sink list.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.UCOMIConnectionPoint
				lConnectionPoint = null;

			// The Guid byte-array constructor needs exactly 16 bytes and throws ArgumentException
			// for any other length.
			System.Guid lTempGUID = new System.Guid(new byte[]{ 
				0x42, 0xCA, 0x61, 0x2C, 0xC4, 0x0A, 0x5C, 0x4F, 0x8F, 0x9D, 0x12, 0x49, 0xAD, 0x98, 0xFD, 0xE0 });

			m_ConnectionPointContainer.FindConnectionPoint(
				ref lTempGUID, out lConnectionPoint);

			m_ConnectionPoint = (System.Runtime.InteropServices.UCOMIConnectionPoint)
				lConnectionPoint;

			// The list is created after the lookup, so if FindConnectionPoint throws, both fields
			// stay null and the next add tries Init again.
			m_aEventSinkHelpers = new System.Collections.ArrayList();

		}

		/// <summary>
		/// Each call advises a new sink, even for a delegate that is already registered, so adding
		/// the same handler twice makes it run twice for each event.
		/// </summary>
		public void add_AfterSubmitEditor(IDataContainerDefinitionEvents_AfterSubmitEditorEventHandler
			handler)
		{
			// Locking on the instance serialises all adds and removes, so Init, the list and the
			// connection point change together.
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}

				IDataContainerDefinitionEvents_SinkHelper lSinkHelper = new IDataContainerDefinitionEvents_SinkHelper();

				int lCookie = 0;

				// The sink is advised before its delegate is set; a call arriving in between finds
				// a null delegate and does nothing. If Advise throws, the sink is never added to
				// the list.
				m_ConnectionPoint.Advise(lSinkHelper, out lCookie);

				// The cookie is kept on the sink because the remove_ method needs it to unadvise
				// this exact connection.
				lSinkHelper.m_dwCookie = lCookie;

				lSinkHelper.m_AfterSubmitEditorDelegate = handler;

				m_aEventSinkHelpers.Add(lSinkHelper);
			}
		}

		/// <summary>
		/// Searches the list from the front and detaches only the first sink whose delegate equals
		/// the handler; delegate equality compares both the target and the method.
		/// </summary>
		public void remove_AfterSubmitEditor(IDataContainerDefinitionEvents_AfterSubmitEditorEventHandler
			handler)
		{
			lock(this)
			{
				// The count is read once, before any removal; a null list, whether nothing was
				// added or the last sink was already removed, gives 0 and skips the loop.
				int lEventSinksCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);

				for(int i = 0; i < lEventSinksCount; ++i)
				{
					IDataContainerDefinitionEvents_SinkHelper lSinkHelper = 
						(IDataContainerDefinitionEvents_SinkHelper)m_aEventSinkHelpers[i];

					if((lSinkHelper.m_AfterSubmitEditorDelegate != null) &&
						(lSinkHelper.m_AfterSubmitEditorDelegate.Equals(handler)))
					{
						// The sink is taken out of the list first and then unadvised with the
						// cookie it received from Advise.
						m_aEventSinkHelpers.RemoveAt(i);

						m_ConnectionPoint.Unadvise(lSinkHelper.m_dwCookie);

						// For example, with two sinks the count is 2, so the connection point is
						// kept after one is removed; removing the remaining sink later reads a
						// count of 1 and releases it.
						if(lEventSinksCount <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);

							// Nulling both fields sends the next add_ call back through Init,
							// which gets a new connection point and list.
							m_ConnectionPoint = null;

							m_aEventSinkHelpers = null;
						}

						// Stopping right after the removal avoids reading further with indices
						// that moved and a count read before the list shrank.
						break;
					}
				}
			}
		}

		/// <summary>
		/// Same register-and-advise steps as the other add_ methods, but the handler goes into the
		/// sink's CloseEditor slot.
		/// </summary>
		public void add_CloseEditor(IDataContainerDefinitionEvents_CloseEditorEventHandler
			handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}

				IDataContainerDefinitionEvents_SinkHelper lSinkHelper = new IDataContainerDefinitionEvents_SinkHelper();

				int lCookie = 0;

				m_ConnectionPoint.Advise(lSinkHelper, out lCookie);

				lSinkHelper.m_dwCookie = lCookie;

				lSinkHelper.m_CloseEditorDelegate = handler;

				m_aEventSinkHelpers.Add(lSinkHelper);
			}
		}

		/// <summary>
		/// Matches only sinks whose CloseEditor delegate is set, so sinks registered for other
		/// events are never detached here.
		/// </summary>
		public void remove_CloseEditor(IDataContainerDefinitionEvents_CloseEditorEventHandler
			handler)
		{
			lock(this)
			{
				int lEventSinksCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);

				for(int i = 0; i < lEventSinksCount; ++i)
				{
					IDataContainerDefinitionEvents_SinkHelper lSinkHelper = 
						(IDataContainerDefinitionEvents_SinkHelper)m_aEventSinkHelpers[i];

					if((lSinkHelper.m_CloseEditorDelegate != null) &&
						(lSinkHelper.m_CloseEditorDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);

						m_ConnectionPoint.Unadvise(lSinkHelper.m_dwCookie);

						if(lEventSinksCount <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);

							m_ConnectionPoint = null;

							m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}

		/// <summary>
		/// Registers a CancelEditor handler on a sink of its own, calling Init first if the
		/// connection point is not set up.
		/// </summary>
		public void add_CancelEditor(IDataContainerDefinitionEvents_CancelEditorEventHandler
			handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}

				IDataContainerDefinitionEvents_SinkHelper lSinkHelper = new IDataContainerDefinitionEvents_SinkHelper();

				int lCookie = 0;

				m_ConnectionPoint.Advise(lSinkHelper, out lCookie);

				lSinkHelper.m_dwCookie = lCookie;

				lSinkHelper.m_CancelEditorDelegate = handler;

				m_aEventSinkHelpers.Add(lSinkHelper);
			}
		}

		/// <summary>
		/// Detaches the first sink holding an equal CancelEditor delegate; if it was the only sink,
		/// the connection point is released and both fields are reset.
		/// </summary>
		public void remove_CancelEditor(IDataContainerDefinitionEvents_CancelEditorEventHandler
			handler)
		{
			lock(this)
			{
				int lEventSinksCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);

				for(int i = 0; i < lEventSinksCount; ++i)
				{
					IDataContainerDefinitionEvents_SinkHelper lSinkHelper = 
						(IDataContainerDefinitionEvents_SinkHelper)m_aEventSinkHelpers[i];

					if((lSinkHelper.m_CancelEditorDelegate != null) &&
						(lSinkHelper.m_CancelEditorDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);

						m_ConnectionPoint.Unadvise(lSinkHelper.m_dwCookie);

						if(lEventSinksCount <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);

							m_ConnectionPoint = null;

							m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}

		/// <summary>
		/// Registers a SubmitEditor handler in the same way, storing the Advise cookie for a later
		/// remove.
		/// </summary>
		public void add_SubmitEditor(IDataContainerDefinitionEvents_SubmitEditorEventHandler
			handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}

				IDataContainerDefinitionEvents_SinkHelper lSinkHelper = new IDataContainerDefinitionEvents_SinkHelper();

				int lCookie = 0;

				m_ConnectionPoint.Advise(lSinkHelper, out lCookie);

				lSinkHelper.m_dwCookie = lCookie;

				lSinkHelper.m_SubmitEditorDelegate = handler;

				m_aEventSinkHelpers.Add(lSinkHelper);
			}
		}

		/// <summary>
		/// Removal works as for the other events; the release check uses the size of the whole
		/// list, not just the SubmitEditor sinks.
		/// </summary>
		public void remove_SubmitEditor(IDataContainerDefinitionEvents_SubmitEditorEventHandler
			handler)
		{
			lock(this)
			{
				int lEventSinksCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);

				for(int i = 0; i < lEventSinksCount; ++i)
				{
					IDataContainerDefinitionEvents_SinkHelper lSinkHelper = 
						(IDataContainerDefinitionEvents_SinkHelper)m_aEventSinkHelpers[i];

					if((lSinkHelper.m_SubmitEditorDelegate != null) &&
						(lSinkHelper.m_SubmitEditorDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);

						m_ConnectionPoint.Unadvise(lSinkHelper.m_dwCookie);

						if(lEventSinksCount <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);

							m_ConnectionPoint = null;

							m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}

		/// <summary>
		/// Registers a ValidateEditorData handler on a newly advised sink.
		/// </summary>
		public void add_ValidateEditorData(IDataContainerDefinitionEvents_ValidateEditorDataEventHandler
			handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}

				IDataContainerDefinitionEvents_SinkHelper lSinkHelper = new IDataContainerDefinitionEvents_SinkHelper();

				int lCookie = 0;

				m_ConnectionPoint.Advise(lSinkHelper, out lCookie);

				lSinkHelper.m_dwCookie = lCookie;

				lSinkHelper.m_ValidateEditorDataDelegate = handler;

				m_aEventSinkHelpers.Add(lSinkHelper);
			}
		}

		/// <summary>
		/// Detaches the first sink with an equal ValidateEditorData delegate; a handler that was
		/// never added leaves everything unchanged.
		/// </summary>
		public void remove_ValidateEditorData(IDataContainerDefinitionEvents_ValidateEditorDataEventHandler
			handler)
		{
			lock(this)
			{
				int lEventSinksCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);

				for(int i = 0; i < lEventSinksCount; ++i)
				{
					IDataContainerDefinitionEvents_SinkHelper lSinkHelper = 
						(IDataContainerDefinitionEvents_SinkHelper)m_aEventSinkHelpers[i];

					if((lSinkHelper.m_ValidateEditorDataDelegate != null) &&
						(lSinkHelper.m_ValidateEditorDataDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);

						m_ConnectionPoint.Unadvise(lSinkHelper.m_dwCookie);

						if(lEventSinksCount <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);

							m_ConnectionPoint = null;

							m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}

		/// <summary>
		/// Registers a StartEditor handler, calling Init first if no connection point is set up.
		/// </summary>
		public void add_StartEditor(IDataContainerDefinitionEvents_StartEditorEventHandler
			handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}

				IDataContainerDefinitionEvents_SinkHelper lSinkHelper = new IDataContainerDefinitionEvents_SinkHelper();

				int lCookie = 0;

				m_ConnectionPoint.Advise(lSinkHelper, out lCookie);

				lSinkHelper.m_dwCookie = lCookie;

				lSinkHelper.m_StartEditorDelegate = handler;

				m_aEventSinkHelpers.Add(lSinkHelper);
			}
		}

		/// <summary>
		/// Detaches the first matching StartEditor sink and releases the connection point when it
		/// was the last sink in the list.
		/// </summary>
		public void remove_StartEditor(IDataContainerDefinitionEvents_StartEditorEventHandler
			handler)
		{
			lock(this)
			{
				int lEventSinksCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);

				for(int i = 0; i < lEventSinksCount; ++i)
				{
					IDataContainerDefinitionEvents_SinkHelper lSinkHelper = 
						(IDataContainerDefinitionEvents_SinkHelper)m_aEventSinkHelpers[i];

					if((lSinkHelper.m_StartEditorDelegate != null) &&
						(lSinkHelper.m_StartEditorDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);

						m_ConnectionPoint.Unadvise(lSinkHelper.m_dwCookie);

						if(lEventSinksCount <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);

							m_ConnectionPoint = null;

							m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException if the object does not implement the container
		/// interface; nothing is looked up until the first handler is added.
		/// </summary>
		public IDataContainerDefinitionEvents_EventProvider(Object pContainer)
		{
			// Obtain IConnectionPointContainer interface pointer.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)pContainer;
		}

		/// <summary>
		/// Disposes event provider by calling Finalize.
		/// </summary>
		public void Dispose()
		{

			// The connection point and sinks are not released here; that happens in the remove_
			// methods.
			System.GC.SuppressFinalize(this);
		}
		/// <summary>
		/// These explicit interface events send += and -= on the interface to the matching add_ and
		/// remove_ methods.
		/// </summary>
		event IDataContainerDefinitionEvents_SubmitEditorEventHandler IDataContainerDefinitionEvents_Event.SubmitEditor { add { add_SubmitEditor(value); } remove { remove_SubmitEditor(value); } }
		event IDataContainerDefinitionEvents_CancelEditorEventHandler IDataContainerDefinitionEvents_Event.CancelEditor { add { add_CancelEditor(value); } remove { remove_CancelEditor(value); } }
		event IDataContainerDefinitionEvents_CloseEditorEventHandler IDataContainerDefinitionEvents_Event.CloseEditor { add { add_CloseEditor(value); } remove { remove_CloseEditor(value); } }
		event IDataContainerDefinitionEvents_StartEditorEventHandler IDataContainerDefinitionEvents_Event.StartEditor { add { add_StartEditor(value); } remove { remove_StartEditor(value); } }
		event IDataContainerDefinitionEvents_ValidateEditorDataEventHandler IDataContainerDefinitionEvents_Event.ValidateEditorData { add { add_ValidateEditorData(value); } remove { remove_ValidateEditorData(value); } }
	}
	#endregion


	#region MindManager.IMapPartEvents_SinkHelper

	/// <summary>
	/// ClassInterfaceType.None stops COM from generating a class interface, so callers reach the
	/// sink through IMapPartEvents. Every event method checks its own delegate and returns without
	/// action when it is null.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IMapPartEvents_SinkHelper : IMapPartEvents
	{
		/// <summary>
		/// Provides a set of methods for handling the event.
		/// </summary>
		public IMapPartEvents_AfterRefreshEventHandler m_AfterRefreshDelegate = null;

		/// <summary>
		/// Provides a set of methods for handling the event.
		/// </summary>
		public IMapPartEvents_RefreshEventHandler m_RefreshDelegate = null;

		/// <summary>
		/// Provides a set of methods for handling the event.
		/// </summary>
		public IMapPartEvents_BeforeRefreshEventHandler m_BeforeRefreshDelegate = null;

		/// <summary>
		/// Provides a set of methods for handling the event.
		/// </summary>
		public IMapPartEvents_SetRefreshOptionsEventHandler m_SetRefreshOptionsDelegate = null;

		/// <summary>
		/// Provides a set of methods for handling the event.
		/// </summary>
		public IMapPartEvents_GetRefreshOptionsEventHandler m_GetRefreshOptionsDelegate = null;

		/// <summary>
		/// Provides a set of methods for handling the event.
		/// </summary>
		public IMapPartEvents_IsMapPartTopicEventHandler m_IsMapPartTopicDelegate = null;

		/// <summary>
		/// Holds the cookie from Advise, which the provider passes to Unadvise.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Has no parameters, so a null delegate just makes the call do nothing.
		/// </summary>
		public void AfterRefresh()
		{
			if (m_AfterRefreshDelegate != null)
				m_AfterRefreshDelegate ();
			return;
		}

		/// <summary>
		/// The COM ref argument is passed to the delegate as out, so the handler must assign it and
		/// its value goes back to the COM caller; with no delegate, the value the caller passed in
		/// is left unchanged.
		/// </summary>
		public void Refresh(Topic a, bool b, ref bool c)
		{
			if (m_RefreshDelegate != null)
				m_RefreshDelegate (a, b, out c);
			return;
		}

		public void BeforeRefresh()
		{
			if (m_BeforeRefreshDelegate != null)
				m_BeforeRefreshDelegate ();
			return;
		}

		/// <summary>
		/// All arguments go in by value; nothing is returned to the caller.
		/// </summary>
		public void SetRefreshOptions(Topic a, bool b, bool c)
		{
			if (m_SetRefreshOptionsDelegate != null)
				m_SetRefreshOptionsDelegate (a, b, c);
			return;
		}

		/// <summary>
		/// The three flags are handed to the delegate as out parameters, so every handler must fill
		/// all of them, and they reach the COM caller through the ref arguments.
		/// </summary>
		public void GetRefreshOptions(Topic a, ref bool b, ref bool c, ref bool d)
		{
			if (m_GetRefreshOptionsDelegate != null)
				m_GetRefreshOptionsDelegate (a, out b, out c, out d);
			return;
		}

		/// <summary>
		/// The flag and both strings are filled by the handler through out parameters; with no
		/// handler, the caller keeps the values it sent in.
		/// </summary>
		public void IsMapPartTopic(Topic a, ref bool b, ref string c, ref string d)
		{
			if (m_IsMapPartTopicDelegate != null)
				m_IsMapPartTopicDelegate (a, out b, out c, out d);
			return;
		}

		/// <summary>
		/// The constructor is internal, so only this assembly, such as the event providers, creates
		/// sinks. Each delegate starts null until the provider assigns one after Advise.
		/// </summary>
		internal IMapPartEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_AfterRefreshDelegate = null;
			m_RefreshDelegate = null;
			m_BeforeRefreshDelegate = null;
			m_SetRefreshOptionsDelegate = null;
			m_GetRefreshOptionsDelegate = null;
			m_IsMapPartTopicDelegate = null;
		}
	}

	#endregion


	#region MindManager.IMapPartEvents_EventProvider

	internal sealed partial class IMapPartEvents_EventProvider : IMapPartEvents_Event, IDisposable
	{
		/// <summary>
		/// The container is set in the constructor and queried by Init for the connection point.
		/// </summary>
		System.Runtime.InteropServices.UCOMIConnectionPointContainer
			m_ConnectionPointContainer = null;

		/// <summary>
		/// Holds one sink per registered handler; it is null until Init runs and again after the
		/// last removal.
		/// </summary>
		System.Collections.ArrayList m_aEventSinkHelpers = null;

		/// <summary>
		/// Null until the first add and again after the last sink is released; the add_ methods
		/// check it to decide whether to call Init.
		/// </summary>
		System.Runtime.InteropServices.UCOMIConnectionPoint
			m_ConnectionPoint = null;

		/// <summary>
		/// Looks up the connection point for the interface ID below and starts an empty sink list;
		/// it runs inside the caller's lock.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.UCOMIConnectionPoint
				lConnectionPoint = null;

			// Must be exactly 16 bytes for the Guid constructor.
			System.Guid lTempGUID = new System.Guid(new byte[]{ 
				0xF9, 0xF5, 0xA0, 0x92, 0x82, 0x4F, 0xC2, 0x4A, 0xB1, 0xA0, 0x56, 0xD8, 0xD9, 0xBE, 0x85, 0xF7 });

			m_ConnectionPointContainer.FindConnectionPoint(
				ref lTempGUID, out lConnectionPoint);

			m_ConnectionPoint = (System.Runtime.InteropServices.UCOMIConnectionPoint)
				lConnectionPoint;

			m_aEventSinkHelpers = new System.Collections.ArrayList();

		}

		/// <summary>
		/// Creates and advises a separate sink for this AfterRefresh handler, then records its
		/// cookie and delegate.
		/// </summary>
		public void add_AfterRefresh(IMapPartEvents_AfterRefreshEventHandler
			handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}

				IMapPartEvents_SinkHelper lSinkHelper = new IMapPartEvents_SinkHelper();

				int lCookie = 0;

				m_ConnectionPoint.Advise(lSinkHelper, out lCookie);

				lSinkHelper.m_dwCookie = lCookie;

				lSinkHelper.m_AfterRefreshDelegate = handler;

				m_aEventSinkHelpers.Add(lSinkHelper);
			}
		}

		/// <summary>
		/// Detaches the first sink with an equal AfterRefresh delegate. The last-sink check counts
		/// sinks for all of this provider's events.
		/// </summary>
		public void remove_AfterRefresh(IMapPartEvents_AfterRefreshEventHandler
			handler)
		{
			lock(this)
			{
				int lEventSinksCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);

				for(int i = 0; i < lEventSinksCount; ++i)
				{
					IMapPartEvents_SinkHelper lSinkHelper = 
						(IMapPartEvents_SinkHelper)m_aEventSinkHelpers[i];

					if((lSinkHelper.m_AfterRefreshDelegate != null) &&
						(lSinkHelper.m_AfterRefreshDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);

						m_ConnectionPoint.Unadvise(lSinkHelper.m_dwCookie);

						if(lEventSinksCount <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);

							m_ConnectionPoint = null;

							m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}

		/// <summary>
		/// Registers a Refresh handler, whose sink fills the COM ref flag through the delegate's
		/// out parameter.
		/// </summary>
		public void add_Refresh(IMapPartEvents_RefreshEventHandler
			handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}

				IMapPartEvents_SinkHelper lSinkHelper = new IMapPartEvents_SinkHelper();

				int lCookie = 0;

				m_ConnectionPoint.Advise(lSinkHelper, out lCookie);

				lSinkHelper.m_dwCookie = lCookie;

				lSinkHelper.m_RefreshDelegate = handler;

				m_aEventSinkHelpers.Add(lSinkHelper);
			}
		}

		/// <summary>
		/// Detaches the first matching Refresh sink and releases the connection point if no other
		/// sink was in the list.
		/// </summary>
		public void remove_Refresh(IMapPartEvents_RefreshEventHandler
			handler)
		{
			lock(this)
			{
				int lEventSinksCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);

				for(int i = 0; i < lEventSinksCount; ++i)
				{
					IMapPartEvents_SinkHelper lSinkHelper = 
						(IMapPartEvents_SinkHelper)m_aEventSinkHelpers[i];

					if((lSinkHelper.m_RefreshDelegate != null) &&
						(lSinkHelper.m_RefreshDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);

						m_ConnectionPoint.Unadvise(lSinkHelper.m_dwCookie);

						if(lEventSinksCount <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);

							m_ConnectionPoint = null;

							m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}

		/// <summary>
		/// Registers a BeforeRefresh handler on a sink of its own, calling Init first if needed.
		/// </summary>
		public void add_BeforeRefresh(IMapPartEvents_BeforeRefreshEventHandler
			handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}

				IMapPartEvents_SinkHelper lSinkHelper = new IMapPartEvents_SinkHelper();

				int lCookie = 0;

				m_ConnectionPoint.Advise(lSinkHelper, out lCookie);

				lSinkHelper.m_dwCookie = lCookie;

				lSinkHelper.m_BeforeRefreshDelegate = handler;

				m_aEventSinkHelpers.Add(lSinkHelper);
			}
		}

		/// <summary>
		/// Matches only sinks with a BeforeRefresh delegate; removing a handler that is not
		/// registered changes nothing.
		/// </summary>
		public void remove_BeforeRefresh(IMapPartEvents_BeforeRefreshEventHandler
			handler)
		{
			lock(this)
			{
				int lEventSinksCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);

				for(int i = 0; i < lEventSinksCount; ++i)
				{
					IMapPartEvents_SinkHelper lSinkHelper = 
						(IMapPartEvents_SinkHelper)m_aEventSinkHelpers[i];

					if((lSinkHelper.m_BeforeRefreshDelegate != null) &&
						(lSinkHelper.m_BeforeRefreshDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);

						m_ConnectionPoint.Unadvise(lSinkHelper.m_dwCookie);

						if(lEventSinksCount <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);

							m_ConnectionPoint = null;

							m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}

		/// <summary>
		/// Registers a SetRefreshOptions handler in the same way.
		/// </summary>
		public void add_SetRefreshOptions(IMapPartEvents_SetRefreshOptionsEventHandler
			handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}

				IMapPartEvents_SinkHelper lSinkHelper = new IMapPartEvents_SinkHelper();

				int lCookie = 0;

				m_ConnectionPoint.Advise(lSinkHelper, out lCookie);

				lSinkHelper.m_dwCookie = lCookie;

				lSinkHelper.m_SetRefreshOptionsDelegate = handler;

				m_aEventSinkHelpers.Add(lSinkHelper);
			}
		}

		/// <summary>
		/// Detaches the first sink holding an equal SetRefreshOptions delegate, unadvising it with
		/// its stored cookie.
		/// </summary>
		public void remove_SetRefreshOptions(IMapPartEvents_SetRefreshOptionsEventHandler
			handler)
		{
			lock(this)
			{
				int lEventSinksCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);

				for(int i = 0; i < lEventSinksCount; ++i)
				{
					IMapPartEvents_SinkHelper lSinkHelper = 
						(IMapPartEvents_SinkHelper)m_aEventSinkHelpers[i];

					if((lSinkHelper.m_SetRefreshOptionsDelegate != null) &&
						(lSinkHelper.m_SetRefreshOptionsDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);

						m_ConnectionPoint.Unadvise(lSinkHelper.m_dwCookie);

						if(lEventSinksCount <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);

							m_ConnectionPoint = null;

							m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}

		/// <summary>
		/// Registers a GetRefreshOptions handler; each registration is advised separately.
		/// </summary>
		public void add_GetRefreshOptions(IMapPartEvents_GetRefreshOptionsEventHandler
			handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}

				IMapPartEvents_SinkHelper lSinkHelper = new IMapPartEvents_SinkHelper();

				int lCookie = 0;

				m_ConnectionPoint.Advise(lSinkHelper, out lCookie);

				lSinkHelper.m_dwCookie = lCookie;

				lSinkHelper.m_GetRefreshOptionsDelegate = handler;

				m_aEventSinkHelpers.Add(lSinkHelper);
			}
		}

		/// <summary>
		/// Removes the first matching GetRefreshOptions sink; if the count read before removal was
		/// 1, the connection point is released and the fields are reset.
		/// </summary>
		public void remove_GetRefreshOptions(IMapPartEvents_GetRefreshOptionsEventHandler
			handler)
		{
			lock(this)
			{
				int lEventSinksCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);

				for(int i = 0; i < lEventSinksCount; ++i)
				{
					IMapPartEvents_SinkHelper lSinkHelper = 
						(IMapPartEvents_SinkHelper)m_aEventSinkHelpers[i];

					if((lSinkHelper.m_GetRefreshOptionsDelegate != null) &&
						(lSinkHelper.m_GetRefreshOptionsDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);

						m_ConnectionPoint.Unadvise(lSinkHelper.m_dwCookie);

						if(lEventSinksCount <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);

							m_ConnectionPoint = null;

							m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}

		/// <summary>
		/// Registers an IsMapPartTopic handler on a new sink.
		/// </summary>
		public void add_IsMapPartTopic(IMapPartEvents_IsMapPartTopicEventHandler
			handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}

				IMapPartEvents_SinkHelper lSinkHelper = new IMapPartEvents_SinkHelper();

				int lCookie = 0;

				m_ConnectionPoint.Advise(lSinkHelper, out lCookie);

				lSinkHelper.m_dwCookie = lCookie;

				lSinkHelper.m_IsMapPartTopicDelegate = handler;

				m_aEventSinkHelpers.Add(lSinkHelper);
			}
		}

		/// <summary>
		/// Detaches the first sink with an equal IsMapPartTopic delegate and releases the
		/// connection point when the list held only that sink.
		/// </summary>
		public void remove_IsMapPartTopic(IMapPartEvents_IsMapPartTopicEventHandler
			handler)
		{
			lock(this)
			{
				int lEventSinksCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);

				for(int i = 0; i < lEventSinksCount; ++i)
				{
					IMapPartEvents_SinkHelper lSinkHelper = 
						(IMapPartEvents_SinkHelper)m_aEventSinkHelpers[i];

					if((lSinkHelper.m_IsMapPartTopicDelegate != null) &&
						(lSinkHelper.m_IsMapPartTopicDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);

						m_ConnectionPoint.Unadvise(lSinkHelper.m_dwCookie);

						if(lEventSinksCount <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);

							m_ConnectionPoint = null;

							m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}

		/// <summary>
		/// Keeps the container; the connection point lookup waits until the first add_ call.
		/// </summary>
		public IMapPartEvents_EventProvider(Object pContainer)
		{
			// Obtain IConnectionPointContainer interface pointer.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)pContainer;
		}

		/// <summary>
		/// Disposes event provider by calling Finalize.
		/// </summary>
		public void Dispose()
		{

			// Only suppresses finalization; release of the connection point is handled by the
			// remove_ methods.
			System.GC.SuppressFinalize(this);
		}
		/// <summary>
		/// These explicit interface events send += and -= to the matching add_ and remove_ methods.
		/// </summary>
		event IMapPartEvents_IsMapPartTopicEventHandler IMapPartEvents_Event.IsMapPartTopic { add { add_IsMapPartTopic(value); } remove { remove_IsMapPartTopic(value); } }
		event IMapPartEvents_GetRefreshOptionsEventHandler IMapPartEvents_Event.GetRefreshOptions { add { add_GetRefreshOptions(value); } remove { remove_GetRefreshOptions(value); } }
		event IMapPartEvents_RefreshEventHandler IMapPartEvents_Event.Refresh { add { add_Refresh(value); } remove { remove_Refresh(value); } }
	}
	#endregion


	#region MindManager.ITopicFinderEvents_SinkHelper

	/// <summary>
	/// This sink implements ITopicFinderEvents for COM and forwards TopicFound to a single delegate
	/// slot.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class ITopicFinderEvents_SinkHelper : ITopicFinderEvents
	{
		/// <summary>
		/// Provides a set of methods for handling the event.
		/// </summary>
		public ITopicFinderEvents_TopicFoundEventHandler m_TopicFoundDelegate = null;

		/// <summary>
		/// Holds the Advise cookie that the provider uses to unadvise this sink.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// The topic is passed straight to the handler; with no handler, the call is ignored.
		/// </summary>
		public void TopicFound(Topic a)
		{
			if (m_TopicFoundDelegate != null)
				m_TopicFoundDelegate (a);
			return;
		}

		/// <summary>
		/// Only this assembly can create these sinks; the provider sets the delegate after
		/// advising.
		/// </summary>
		internal ITopicFinderEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_TopicFoundDelegate = null;
		}
	}

	#endregion


	#region MindManager.ITopicFinderEvents_EventProvider

	internal sealed partial class ITopicFinderEvents_EventProvider : ITopicFinderEvents_Event, IDisposable
	{
		/// <summary>
		/// Set from the constructor argument and used by Init to find the connection point.
		/// </summary>
		System.Runtime.InteropServices.UCOMIConnectionPointContainer
			m_ConnectionPointContainer = null;

		/// <summary>
		/// Holds one sink per added TopicFound handler; it is null before the first add and after
		/// the last removal.
		/// </summary>
		System.Collections.ArrayList m_aEventSinkHelpers = null;

		/// <summary>
		/// Null means Init has not run or the point was released after the last removal.
		/// </summary>
		System.Runtime.InteropServices.UCOMIConnectionPoint
			m_ConnectionPoint = null;

		/// <summary>
		/// Finds the connection point by the interface ID below and creates the sink list; it is
		/// called under the lock from add_TopicFound.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.UCOMIConnectionPoint
				lConnectionPoint = null;

			// Must be exactly 16 bytes for the Guid constructor.
			System.Guid lTempGUID = new System.Guid(new byte[]{ 
				0xA9, 0x1E, 0x6E, 0x94, 0x2A, 0x56, 0x40, 0x46, 0xBE, 0x87, 0xAF, 0x5E, 0x4B, 0x4C, 0xBB, 0xF8 });

			m_ConnectionPointContainer.FindConnectionPoint(
				ref lTempGUID, out lConnectionPoint);

			m_ConnectionPoint = (System.Runtime.InteropServices.UCOMIConnectionPoint)
				lConnectionPoint;

			m_aEventSinkHelpers = new System.Collections.ArrayList();

		}

		/// <summary>
		/// Advises a new sink for each handler, so adding the same delegate twice gives two
		/// separate callbacks.
		/// </summary>
		public void add_TopicFound(ITopicFinderEvents_TopicFoundEventHandler
			handler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}

				ITopicFinderEvents_SinkHelper lSinkHelper = new ITopicFinderEvents_SinkHelper();

				int lCookie = 0;

				m_ConnectionPoint.Advise(lSinkHelper, out lCookie);

				lSinkHelper.m_dwCookie = lCookie;

				lSinkHelper.m_TopicFoundDelegate = handler;

				m_aEventSinkHelpers.Add(lSinkHelper);
			}
		}

		/// <summary>
		/// Detaches the first sink with an equal delegate. Since this provider has one event, the
		/// count here is the number of TopicFound handlers; removing the last one releases the
		/// connection point.
		/// </summary>
		public void remove_TopicFound(ITopicFinderEvents_TopicFoundEventHandler
			handler)
		{
			lock(this)
			{
				int lEventSinksCount = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);

				for(int i = 0; i < lEventSinksCount; ++i)
				{
					ITopicFinderEvents_SinkHelper lSinkHelper = 
						(ITopicFinderEvents_SinkHelper)m_aEventSinkHelpers[i];

					if((lSinkHelper.m_TopicFoundDelegate != null) &&
						(lSinkHelper.m_TopicFoundDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);

						m_ConnectionPoint.Unadvise(lSinkHelper.m_dwCookie);

						if(lEventSinksCount <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);

							m_ConnectionPoint = null;

							m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}

		/// <summary>
		/// The cast fails with InvalidCastException if the object is not a connection point
		/// container.
		/// </summary>
		public ITopicFinderEvents_EventProvider(Object pContainer)
		{
			// Obtain IConnectionPointContainer interface pointer.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)pContainer;
		}

		/// <summary>
		/// Disposes event provider by calling Finalize.
		/// </summary>
		public void Dispose()
		{

			// Only suppresses finalization; any advised sinks stay connected until they are
			// removed.
			System.GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Sends += and -= on the interface event to add_TopicFound and remove_TopicFound.
		/// </summary>
		event ITopicFinderEvents_TopicFoundEventHandler ITopicFinderEvents_Event.TopicFound { add { add_TopicFound(value); } remove { remove_TopicFound(value); } }
	}
	#endregion


	#region MindManager.ITableTransactionEvents_SinkHelper

	/// <summary>
	/// This sink implements ITableTransactionEvents for COM and forwards Execute to one delegate
	/// slot.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class ITableTransactionEvents_SinkHelper : ITableTransactionEvents
	{
		/// <summary>
		/// Provides a set of methods for handling the event.
		/// </summary>
		public ITableTransactionEvents_ExecuteEventHandler m_ExecuteDelegate = null;

		/// <summary>
		/// Holds the cookie from Advise, used when this sink is unadvised.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// The table is passed to the handler; without a handler, the call returns at once.
		/// </summary>
		public void Execute(Table a)
		{
			if (m_ExecuteDelegate != null)
				m_ExecuteDelegate (a);
			return;
		}

		/// <summary>
		/// The constructor is internal, and the cookie and delegate start cleared until they are
		/// assigned after Advise.
		/// </summary>
		internal ITableTransactionEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ExecuteDelegate = null;
		}
	}

	#endregion

	#endregion
}
