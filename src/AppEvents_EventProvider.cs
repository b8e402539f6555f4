/*
 * Adapts a COM connection point to .NET events, making each subscription its own advise and each
 * unsubscription its own unadvise. The constructor keeps only the container; the first add_ call
 * runs Init, which finds one connection point and starts an empty list of sink helpers. Each add_
 * advises a new helper holding one handler and its cookie; each remove_ unadvises the first helper
 * whose field for that event equals the handler. Removing the last helper releases the connection
 * point and nulls both fields, so a later add_ starts again through Init. Dispose and the
 * finalizer share one teardown.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace Microsoft.Office.Interop.Excel
{
	internal sealed partial class AppEvents_EventProvider : AppEvents_Event, IDisposable
	{
		/// <summary>
		/// Called only from the add_ methods, under their lock, whenever m_ConnectionPoint is null:
		/// on the first subscription and again after the last removal has released the connection.
		/// It asks the stored container for the connection point matching one fixed interface id,
		/// then replaces the helper list with a new, empty ArrayList, so the connection point and a
		/// fresh list are set in the same call.
		/// </summary>
		private void Init()
		{
			// Receives the connection point from FindConnectionPoint; the field is assigned from
			// this local only after the call has returned.
			System.Runtime.InteropServices.ComTypes.IConnectionPoint baseConnectionPoint = null;
			// The interface id to look up; FindConnectionPoint takes it by ref, so it has to live
			// in a local variable rather than be passed as an expression.
			Guid tmpguid = new Guid(0x00024413,0x0,0x0,0xc0,0x0,0x0,0x0,0x0,0x0,0x0,0x46);
			// If the container has no connection point for this id, the COM call fails with an
			// exception that leaves Init before either field changes, so the add_ that called it
			// fails without touching the list.
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpguid, out baseConnectionPoint);
			// Stored only after the lookup succeeds; a non-null m_ConnectionPoint is what tells
			// later add_ calls to skip Init.
			this.m_ConnectionPoint = baseConnectionPoint;
			// A new list on every Init, so helpers from an earlier connection never carry over to
			// the new one; the remove_ methods and the finalizer read this list by index.
			m_aEventSinkHelpers = new ArrayList();
		}


		/// <summary>
		/// Subscribes one handler: under the instance lock it makes sure a connection point exists,
		/// advises a fresh helper, and appends that helper to the list. Every call advises
		/// separately, so adding the same handler twice makes two helpers with two cookies, and it
		/// takes two remove_ calls to drop both.
		/// </summary>
		public void add_SheetPivotTableBeforeAllocateChanges(AppEvents_SheetPivotTableBeforeAllocateChangesEventHandler eventHandler)
		{
			// Locks on the provider itself, the same monitor every add_ and remove_ method uses,
			// so changes to the list and the connection point from different threads run one at a
			// time.
			System.Threading.Monitor.Enter(this);
			try
			{
				// Null both before the first subscription and after the last removal released the
				// connection; in either case Init reconnects and restarts the list.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				// A new helper per subscription; it is the object handed to the connection point,
				// and this method sets only one of its handler fields.
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				// Advise registers the helper with the connection point and returns the cookie for
				// this registration; if it throws, nothing below runs, the list is unchanged and
				// the finally block still releases the lock.
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				// The cookie is the only handle Unadvise accepts, so remove_ and the finalizer
				// read it back from the helper later.
				tempSinkHelper.m_dwCookie = dwCookie;
				// Only this event's field is set; remove_SheetPivotTableBeforeAllocateChanges
				// matches helpers by this field alone.
				tempSinkHelper.m_SheetPivotTableBeforeAllocateChangesDelegate = eventHandler;
				// Appended last, once Advise has succeeded, so every listed helper holds a cookie
				// from a completed Advise. Example: a fresh provider with one handler added here
				// and one added for SheetChange holds two helpers and one connection point.
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				// In finally, so an exception from Init or Advise still frees the monitor for
				// other subscribers.
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unsubscribes one handler: scans the list from the front for the first helper whose
		/// SheetPivotTableBeforeAllocateChanges field equals eventHandler, takes it out of the
		/// list, unadvises its cookie, and releases the connection point when it was the last
		/// helper. A handler that was never added, or a call before any add_, changes nothing and
		/// raises nothing.
		/// </summary>
		public void remove_SheetPivotTableBeforeAllocateChanges(AppEvents_SheetPivotTableBeforeAllocateChangesEventHandler eventHandler)
		{
			// Same instance lock as the add_ methods, so a removal never interleaves with an add
			// that is running Init or appending.
			System.Threading.Monitor.Enter(this);
			try
			{
				// Null before any subscription and after the last removal; then there is nothing
				// to unadvise and m_ConnectionPoint is never touched.
				if (m_aEventSinkHelpers != null)
				{
					// Count taken before any removal; it is only read while nothing has been
					// removed yet, because the break right after RemoveAt ends the loop.
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						// The null test skips helpers whose field for this event is empty and
						// keeps Equals off a null field. Delegate Equals compares target and
						// method, so a handler built again from the same method on the same object
						// still matches; a null eventHandler never matches, since Equals(null) is
						// false.
						if (tempSinkHelper.m_SheetPivotTableBeforeAllocateChangesDelegate != null && tempSinkHelper.m_SheetPivotTableBeforeAllocateChangesDelegate.Equals(eventHandler))
						{
							// Taken out of the list before Unadvise; if Unadvise throws, the
							// helper is already gone from the list and the exception leaves the
							// method after the lock is released.
							m_aEventSinkHelpers.RemoveAt(index);
							// Ends the COM registration made by the matching add_ call, using the
							// cookie stored on that helper.
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							// count is the size before RemoveAt, so 1 means the list is now empty.
							// Example: with two helpers listed, removing one sees count 2 and
							// keeps the connection; removing the other sees count 1 and releases
							// it.
							if (count == 1)
							{
								// Decrements the runtime callable wrapper's reference count for
								// the connection point; the container in
								// m_ConnectionPointContainer is kept for the next Init.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								// Nulling both fields puts the provider back in its starting
								// state, so the next add_ for any event calls Init.
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Only the first match is removed; a handler added twice needs a
							// second call to remove its other helper.
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores the handler in m_SheetPivotTableBeforeCommitChangesDelegate on a new helper. The
		/// helper joins the same list as the helpers of every other event, so handlers for several
		/// events share one connection point while each keeps its own cookie.
		/// </summary>
		public void add_SheetPivotTableBeforeCommitChanges(AppEvents_SheetPivotTableBeforeCommitChangesEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_SheetPivotTableBeforeCommitChangesDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Compares only m_SheetPivotTableBeforeCommitChangesDelegate, the field
		/// add_SheetPivotTableBeforeCommitChanges fills. Removing this event's handler leaves other
		/// events' helpers and the connection point in place unless it was the only helper listed.
		/// </summary>
		public void remove_SheetPivotTableBeforeCommitChanges(AppEvents_SheetPivotTableBeforeCommitChangesEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_SheetPivotTableBeforeCommitChangesDelegate != null && tempSinkHelper.m_SheetPivotTableBeforeCommitChangesDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Each call is a separate subscription. Example: adding handler h here three times leaves
		/// three helpers with three cookies, and the same connection point receives three advises.
		/// </summary>
		public void add_SheetPivotTableBeforeDiscardChanges(AppEvents_SheetPivotTableBeforeDiscardChangesEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_SheetPivotTableBeforeDiscardChangesDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes at most one helper per call. Continuing the example of h added three times,
		/// three calls are needed; the third sees count 1 only if no other helpers remain, and then
		/// releases the connection point.
		/// </summary>
		public void remove_SheetPivotTableBeforeDiscardChanges(AppEvents_SheetPivotTableBeforeDiscardChangesEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_SheetPivotTableBeforeDiscardChangesDelegate != null && tempSinkHelper.m_SheetPivotTableBeforeDiscardChangesDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// On a fresh provider m_ConnectionPoint is null, so the first call to any add_ method,
		/// this one included, runs Init before advising; later calls find the connection point set
		/// and go straight to the new helper.
		/// </summary>
		public void add_ProtectedViewWindowOpen(AppEvents_ProtectedViewWindowOpenEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_ProtectedViewWindowOpenDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Before the first add_, or after the last helper was removed, m_aEventSinkHelpers is null
		/// and this returns without any COM call. Otherwise each helper's
		/// m_ProtectedViewWindowOpenDelegate is tested against eventHandler with Equals.
		/// </summary>
		public void remove_ProtectedViewWindowOpen(AppEvents_ProtectedViewWindowOpenEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_ProtectedViewWindowOpenDelegate != null && tempSinkHelper.m_ProtectedViewWindowOpenDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// If Advise throws, the helper is never appended and never gets a cookie, so the list only
		/// holds helpers whose registration went through; the exception reaches the caller after
		/// the finally block exits the monitor.
		/// </summary>
		public void add_ProtectedViewWindowBeforeEdit(AppEvents_ProtectedViewWindowBeforeEditEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_ProtectedViewWindowBeforeEditDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// A handler never added through add_ProtectedViewWindowBeforeEdit is not found, and the
		/// call returns with the list and connection point unchanged; no exception is raised for a
		/// missing handler.
		/// </summary>
		public void remove_ProtectedViewWindowBeforeEdit(AppEvents_ProtectedViewWindowBeforeEditEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_ProtectedViewWindowBeforeEditDelegate != null && tempSinkHelper.m_ProtectedViewWindowBeforeEditDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// If Init throws, neither m_ConnectionPoint nor the list is assigned, so the next add_
		/// call tries Init again instead of using half-built state.
		/// </summary>
		public void add_ProtectedViewWindowBeforeClose(AppEvents_ProtectedViewWindowBeforeCloseEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_ProtectedViewWindowBeforeCloseDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Delegate equality decides the match: a handler rebuilt from the same instance method and
		/// target equals the one stored in m_ProtectedViewWindowBeforeCloseDelegate, so callers
		/// need not keep the original delegate object to unsubscribe.
		/// </summary>
		public void remove_ProtectedViewWindowBeforeClose(AppEvents_ProtectedViewWindowBeforeCloseEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_ProtectedViewWindowBeforeCloseDelegate != null && tempSinkHelper.m_ProtectedViewWindowBeforeCloseDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// A null eventHandler is advised like any other and stored as null in
		/// m_ProtectedViewWindowResizeDelegate; remove_ProtectedViewWindowResize(null) does not
		/// take that helper back out, because its matching test requires a non-null field.
		/// </summary>
		public void add_ProtectedViewWindowResize(AppEvents_ProtectedViewWindowResizeEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_ProtectedViewWindowResizeDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Because the test requires a non-null field first, a null eventHandler matches nothing:
		/// Equals(null) on a delegate returns false. Only the first helper whose
		/// m_ProtectedViewWindowResizeDelegate equals eventHandler is taken.
		/// </summary>
		public void remove_ProtectedViewWindowResize(AppEvents_ProtectedViewWindowResizeEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_ProtectedViewWindowResizeDelegate != null && tempSinkHelper.m_ProtectedViewWindowResizeDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Public, so code holding the provider type can call it directly; the explicit
		/// AppEvents_Event.ProtectedViewWindowActivate accessor reaches the same method, and both
		/// paths take the same lock.
		/// </summary>
		public void add_ProtectedViewWindowActivate(AppEvents_ProtectedViewWindowActivateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_ProtectedViewWindowActivateDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Holds the instance monitor across the scan, the Unadvise call and any release, so
		/// another thread cannot append to or remove from the list while indices are being read.
		/// </summary>
		public void remove_ProtectedViewWindowActivate(AppEvents_ProtectedViewWindowActivateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_ProtectedViewWindowActivateDelegate != null && tempSinkHelper.m_ProtectedViewWindowActivateDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Helpers are appended in call order across all events, so a helper's index tells when it
		/// was added relative to the others. The finalizer later unadvises them in that same order.
		/// </summary>
		public void add_ProtectedViewWindowDeactivate(AppEvents_ProtectedViewWindowDeactivateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_ProtectedViewWindowDeactivateDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The scan runs from index 0, so with the same handler added twice, the older helper, the
		/// one at the lower index, is removed first.
		/// </summary>
		public void remove_ProtectedViewWindowDeactivate(AppEvents_ProtectedViewWindowDeactivateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_ProtectedViewWindowDeactivateDelegate != null && tempSinkHelper.m_ProtectedViewWindowDeactivateDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The cookie is written into the helper before the helper is listed;
		/// remove_WorkbookAfterSave and the finalizer never call Advise again and depend on this
		/// stored value to unadvise.
		/// </summary>
		public void add_WorkbookAfterSave(AppEvents_WorkbookAfterSaveEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookAfterSaveDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Example: three helpers listed as [A, B, C] with B matching. count is 3, B is removed at
		/// index 1, C shifts to index 1, and the immediate break means the shifted indices are
		/// never read.
		/// </summary>
		public void remove_WorkbookAfterSave(AppEvents_WorkbookAfterSaveEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookAfterSaveDelegate != null && tempSinkHelper.m_WorkbookAfterSaveDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// A multicast delegate passed here is stored whole as one handler with one cookie;
		/// removing it later takes a delegate that equals the same combination, not one of its
		/// parts.
		/// </summary>
		public void add_WorkbookNewChart(AppEvents_WorkbookNewChartEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookNewChartDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Delegate Equals on a multicast handler compares the whole invocation list, so passing
		/// just one of the combined methods finds no match in m_WorkbookNewChartDelegate and leaves
		/// the helper listed.
		/// </summary>
		public void remove_WorkbookNewChart(AppEvents_WorkbookNewChartEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookNewChartDelegate != null && tempSinkHelper.m_WorkbookNewChartDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The provider keeps no C# event field; the only record of this subscription is the helper
		/// in m_aEventSinkHelpers with m_SheetLensGalleryRenderCompleteDelegate set, and that list
		/// is what remove_ and the finalizer walk.
		/// </summary>
		public void add_SheetLensGalleryRenderComplete(AppEvents_SheetLensGalleryRenderCompleteEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_SheetLensGalleryRenderCompleteDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The release step fires only when the matched helper was the sole entry: with count 1,
		/// RemoveAt leaves zero helpers, the connection point is released and both fields are
		/// cleared.
		/// </summary>
		public void remove_SheetLensGalleryRenderComplete(AppEvents_SheetLensGalleryRenderCompleteEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_SheetLensGalleryRenderCompleteDelegate != null && tempSinkHelper.m_SheetLensGalleryRenderCompleteDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Example of the lazy setup: on a fresh provider, one call here runs Init, advises one
		/// helper and leaves m_aEventSinkHelpers.Count at 1; a second call skips Init and raises
		/// the count to 2.
		/// </summary>
		public void add_SheetTableUpdate(AppEvents_SheetTableUpdateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_SheetTableUpdateDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Continuing that example: the first removal sees count 2, unadvises and keeps the
		/// connection; the second sees count 1, unadvises, releases the connection point and nulls
		/// the list, so a third removal does nothing.
		/// </summary>
		public void remove_SheetTableUpdate(AppEvents_SheetTableUpdateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_SheetTableUpdateDelegate != null && tempSinkHelper.m_SheetTableUpdateDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// After a full release has nulled both fields, this call runs Init again, which asks the
		/// stored container for the connection point anew and starts an empty list.
		/// </summary>
		public void add_WorkbookModelChange(AppEvents_WorkbookModelChangeEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookModelChangeDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Once the release branch has run, m_aEventSinkHelpers is null, so repeated calls for
		/// handlers already removed fall through the outer check without reading m_ConnectionPoint.
		/// </summary>
		public void remove_WorkbookModelChange(AppEvents_WorkbookModelChangeEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookModelChangeDelegate != null && tempSinkHelper.m_WorkbookModelChangeDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The helper is created before Advise because Advise needs the object it registers; the
		/// cookie and the handler are stored on it once Advise has returned.
		/// </summary>
		public void add_SheetBeforeDelete(AppEvents_SheetBeforeDeleteEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_SheetBeforeDeleteDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// RemoveAt runs before Unadvise: if Unadvise throws, the helper is already out of the list
		/// and the exception leaves this method after the monitor is exited in the finally block.
		/// </summary>
		public void remove_SheetBeforeDelete(AppEvents_SheetBeforeDeleteEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_SheetBeforeDeleteDelegate != null && tempSinkHelper.m_SheetBeforeDeleteDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Nothing here deduplicates: a handler already listed under
		/// m_WorkbookBeforeRemoteChangeDelegate gets a second helper and a second advise.
		/// </summary>
		public void add_WorkbookBeforeRemoteChange(AppEvents_WorkbookBeforeRemoteChangeEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookBeforeRemoteChangeDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Takes the first helper whose m_WorkbookBeforeRemoteChangeDelegate equals eventHandler,
		/// then removes it, unadvises it and, when it was the sole helper, releases the connection
		/// point.
		/// </summary>
		public void remove_WorkbookBeforeRemoteChange(AppEvents_WorkbookBeforeRemoteChangeEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookBeforeRemoteChangeDelegate != null && tempSinkHelper.m_WorkbookBeforeRemoteChangeDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Whatever event a handler is for, it counts toward the same list size, so handlers for
		/// other events keep the connection point alive after this event's handlers are gone.
		/// </summary>
		public void add_WorkbookAfterRemoteChange(AppEvents_WorkbookAfterRemoteChangeEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookAfterRemoteChangeDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Example across events: one helper here and one for WorkbookBeforeRemoteChange gives
		/// count 2; removing this one keeps the connection point, which is released only when the
		/// other is removed too.
		/// </summary>
		public void remove_WorkbookAfterRemoteChange(AppEvents_WorkbookAfterRemoteChangeEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookAfterRemoteChangeDelegate != null && tempSinkHelper.m_WorkbookAfterRemoteChangeDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Until some add_ method runs, the provider holds only the container and makes no COM
		/// calls; this call may be the one that performs the lookup through Init.
		/// </summary>
		public void add_RemoteSheetChange(AppEvents_RemoteSheetChangeEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_RemoteSheetChangeDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Before any subscription the list is null, so this method makes no COM call at all and
		/// never dereferences m_ConnectionPoint.
		/// </summary>
		public void remove_RemoteSheetChange(AppEvents_RemoteSheetChangeEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_RemoteSheetChangeDelegate != null && tempSinkHelper.m_RemoteSheetChangeDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Init is only reached while the monitor is held, so two threads adding their first
		/// handlers at the same time cannot both look up a connection point.
		/// </summary>
		public void add_RemoteWorkbookNewSheet(AppEvents_RemoteWorkbookNewSheetEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_RemoteWorkbookNewSheetDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The count test uses the size captured before the scan, which stays right because only
		/// one helper is ever removed per call.
		/// </summary>
		public void remove_RemoteWorkbookNewSheet(AppEvents_RemoteWorkbookNewSheetEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_RemoteWorkbookNewSheetDelegate != null && tempSinkHelper.m_RemoteWorkbookNewSheetDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The lock is entered before the try, so Monitor.Exit in the finally runs only when the
		/// enter succeeded.
		/// </summary>
		public void add_RemoteWorkbookNewChart(AppEvents_RemoteWorkbookNewChartEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_RemoteWorkbookNewChartDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Nothing is returned to tell the caller whether a helper was found; an unmatched
		/// eventHandler and a matched one both return normally.
		/// </summary>
		public void remove_RemoteWorkbookNewChart(AppEvents_RemoteWorkbookNewChartEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_RemoteWorkbookNewChartDelegate != null && tempSinkHelper.m_RemoteWorkbookNewChartDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The helper list is an untyped ArrayList; every add_ method puts only
		/// AppEvents_SinkHelper objects in it, which is what the casts in the remove_ methods and
		/// the finalizer rely on.
		/// </summary>
		public void add_RemoteSheetBeforeDelete(AppEvents_RemoteSheetBeforeDeleteEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_RemoteSheetBeforeDeleteDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Reads each entry back with a cast to AppEvents_SinkHelper, valid because the add_
		/// methods append only that type.
		/// </summary>
		public void remove_RemoteSheetBeforeDelete(AppEvents_RemoteSheetBeforeDeleteEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_RemoteSheetBeforeDeleteDelegate != null && tempSinkHelper.m_RemoteSheetBeforeDeleteDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores the handler in m_RemoteSheetPivotTableUpdateDelegate after Advise has returned
		/// its cookie; if Advise fails, no helper with this handler exists anywhere in the
		/// provider's state.
		/// </summary>
		public void add_RemoteSheetPivotTableUpdate(AppEvents_RemoteSheetPivotTableUpdateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_RemoteSheetPivotTableUpdateDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// A handler added here is separate from one added through add_SheetPivotTableUpdate; each
		/// remove_ looks only at its own field, so each must be removed through its own method.
		/// </summary>
		public void remove_RemoteSheetPivotTableUpdate(AppEvents_RemoteSheetPivotTableUpdateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_RemoteSheetPivotTableUpdateDelegate != null && tempSinkHelper.m_RemoteSheetPivotTableUpdateDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds one entry to the shared list. Example: with five helpers already listed for various
		/// events, this makes six, and the connection point is released only after all six are
		/// removed.
		/// </summary>
		public void add_NewWorkbook(AppEvents_NewWorkbookEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_NewWorkbookDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Continuing that example, removing this handler while six are listed sees count 6 and
		/// leaves the connection point in place.
		/// </summary>
		public void remove_NewWorkbook(AppEvents_NewWorkbookEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_NewWorkbookDelegate != null && tempSinkHelper.m_NewWorkbookDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Example with duplicates: adding h twice yields helpers at indices i and j with i &lt; j,
		/// each with the cookie its own Advise returned.
		/// </summary>
		public void add_SheetSelectionChange(AppEvents_SheetSelectionChangeEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_SheetSelectionChangeDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// With h listed at indices i and j, the first call removes index i and unadvises its
		/// cookie; the second call finds the helper that was at j, now one index lower.
		/// </summary>
		public void remove_SheetSelectionChange(AppEvents_SheetSelectionChangeEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_SheetSelectionChangeDelegate != null && tempSinkHelper.m_SheetSelectionChangeDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// If this is the first subscription after Dispose or a full release, Init runs again; the
		/// container field survives both, so the provider can reconnect.
		/// </summary>
		public void add_SheetBeforeDoubleClick(AppEvents_SheetBeforeDoubleClickEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_SheetBeforeDoubleClickDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// After Dispose or a full release the list is null, so this is a no-op even for a handler
		/// added earlier, whose helper was already unadvised by that teardown.
		/// </summary>
		public void remove_SheetBeforeDoubleClick(AppEvents_SheetBeforeDoubleClickEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_SheetBeforeDoubleClickDelegate != null && tempSinkHelper.m_SheetBeforeDoubleClickDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The lock object is the provider instance itself, so any other code that locks on the
		/// same reference waits on, and is waited on by, every add_ and remove_ call.
		/// </summary>
		public void add_SheetBeforeRightClick(AppEvents_SheetBeforeRightClickEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_SheetBeforeRightClickDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Holds the lock across the Unadvise call, so a remove_ on another thread waits until this
		/// COM call returns.
		/// </summary>
		public void remove_SheetBeforeRightClick(AppEvents_SheetBeforeRightClickEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_SheetBeforeRightClickDelegate != null && tempSinkHelper.m_SheetBeforeRightClickDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores eventHandler in m_SheetActivateDelegate; apart from the cookie, this is the only
		/// field set on the helper, and it is the one remove_SheetActivate searches.
		/// </summary>
		public void add_SheetActivate(AppEvents_SheetActivateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_SheetActivateDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Finds the first listed helper with m_SheetActivateDelegate equal to eventHandler; the
		/// rest of the list keeps its order after RemoveAt.
		/// </summary>
		public void remove_SheetActivate(AppEvents_SheetActivateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_SheetActivateDelegate != null && tempSinkHelper.m_SheetActivateDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// A helper's cookie is assigned once here and never changed, so the later Unadvise refers
		/// to exactly this advise.
		/// </summary>
		public void add_SheetDeactivate(AppEvents_SheetDeactivateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_SheetDeactivateDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Only the matched helper's cookie is unadvised; the other helpers, including other
		/// handlers for SheetDeactivate, stay registered.
		/// </summary>
		public void remove_SheetDeactivate(AppEvents_SheetDeactivateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_SheetDeactivateDelegate != null && tempSinkHelper.m_SheetDeactivateDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Each successful call raises the list size by exactly one, whatever the event; that size
		/// is what the remove_ methods compare with 1.
		/// </summary>
		public void add_SheetCalculate(AppEvents_SheetCalculateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_SheetCalculateDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// With only this handler listed, the call unadvises it, releases the connection point and
		/// nulls both m_ConnectionPoint and m_aEventSinkHelpers.
		/// </summary>
		public void remove_SheetCalculate(AppEvents_SheetCalculateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_SheetCalculateDelegate != null && tempSinkHelper.m_SheetCalculateDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Example: handler h added here and then removed leaves the provider as constructed, with
		/// only the container set, so adding h again repeats the Init lookup.
		/// </summary>
		public void add_SheetChange(AppEvents_SheetChangeEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_SheetChangeDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The null check on m_SheetChangeDelegate comes first so Equals is never called on a null
		/// field, which would throw NullReferenceException.
		/// </summary>
		public void remove_SheetChange(AppEvents_SheetChangeEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_SheetChangeDelegate != null && tempSinkHelper.m_SheetChangeDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The connection point is given the helper, not the delegate; the delegate is only a field
		/// on that helper.
		/// </summary>
		public void add_WorkbookOpen(AppEvents_WorkbookOpenEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookOpenDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Matching uses the handler stored on the helper, not the cookie, so callers unsubscribe
		/// with the delegate and never see cookies.
		/// </summary>
		public void remove_WorkbookOpen(AppEvents_WorkbookOpenEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookOpenDelegate != null && tempSinkHelper.m_WorkbookOpenDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The add_ methods never take a helper out of the list; a helper leaves only through a
		/// remove_ call or the teardown in the finalizer.
		/// </summary>
		public void add_WorkbookActivate(AppEvents_WorkbookActivateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookActivateDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Once m_aEventSinkHelpers has been nulled by a release, only a later add_ through Init
		/// creates a new list; this method never creates one.
		/// </summary>
		public void remove_WorkbookActivate(AppEvents_WorkbookActivateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookActivateDelegate != null && tempSinkHelper.m_WorkbookActivateDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores eventHandler in m_WorkbookDeactivateDelegate. m_ConnectionPoint is read after
		/// Init, so on a first call Advise goes to the connection point Init has just stored.
		/// </summary>
		public void add_WorkbookDeactivate(AppEvents_WorkbookDeactivateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookDeactivateDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The outer null check and the loop both run under the lock, so the list cannot be nulled
		/// by another thread's release between the check and the scan.
		/// </summary>
		public void remove_WorkbookDeactivate(AppEvents_WorkbookDeactivateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookDeactivateDelegate != null && tempSinkHelper.m_WorkbookDeactivateDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The cookie's value is whatever the connection point hands out; the code stores it and
		/// passes it back without interpreting it.
		/// </summary>
		public void add_WorkbookBeforeClose(AppEvents_WorkbookBeforeCloseEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookBeforeCloseDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one WorkbookBeforeClose helper; the release branch runs only when the matched
		/// helper was the sole entry across all events.
		/// </summary>
		public void remove_WorkbookBeforeClose(AppEvents_WorkbookBeforeCloseEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookBeforeCloseDelegate != null && tempSinkHelper.m_WorkbookBeforeCloseDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores eventHandler in m_WorkbookBeforeSaveDelegate. Example: after adds for
		/// WorkbookBeforeClose and then WorkbookBeforeSave, the list holds two helpers in that
		/// order, both advised on one connection point.
		/// </summary>
		public void add_WorkbookBeforeSave(AppEvents_WorkbookBeforeSaveEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookBeforeSaveDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// With that two-helper list, removing this handler finds index 1, sees count 2 and keeps
		/// the connection point for the remaining helper.
		/// </summary>
		public void remove_WorkbookBeforeSave(AppEvents_WorkbookBeforeSaveEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookBeforeSaveDelegate != null && tempSinkHelper.m_WorkbookBeforeSaveDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// No argument checks are made; eventHandler is stored exactly as passed into
		/// m_WorkbookBeforePrintDelegate.
		/// </summary>
		public void add_WorkbookBeforePrint(AppEvents_WorkbookBeforePrintEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookBeforePrintDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Equals is called on the stored delegate with eventHandler as argument, so delegate
		/// equality rules decide the match.
		/// </summary>
		public void remove_WorkbookBeforePrint(AppEvents_WorkbookBeforePrintEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookBeforePrintDelegate != null && tempSinkHelper.m_WorkbookBeforePrintDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores eventHandler in m_WorkbookNewSheetDelegate; the 0 given to dwCookie is
		/// overwritten by Advise's out parameter before the helper sees it.
		/// </summary>
		public void add_WorkbookNewSheet(AppEvents_WorkbookNewSheetEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookNewSheetDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// A match triggers RemoveAt at the current index, so the ArrayList shifts later entries
		/// down by one; the break follows before any shifted entry is read.
		/// </summary>
		public void remove_WorkbookNewSheet(AppEvents_WorkbookNewSheetEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookNewSheetDelegate != null && tempSinkHelper.m_WorkbookNewSheetDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores eventHandler in m_WorkbookAddinInstallDelegate; when the connection point is
		/// already set, no COM lookup happens, only the Advise call.
		/// </summary>
		public void add_WorkbookAddinInstall(AppEvents_WorkbookAddinInstallEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookAddinInstallDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the earliest WorkbookAddinInstall helper matching eventHandler and unadvises its
		/// cookie while still holding the lock.
		/// </summary>
		public void remove_WorkbookAddinInstall(AppEvents_WorkbookAddinInstallEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookAddinInstallDelegate != null && tempSinkHelper.m_WorkbookAddinInstallDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Advise receives the helper as an object, so the interop layer exposes it to COM through
		/// a COM-callable wrapper; the list keeps a managed reference to the same helper.
		/// </summary>
		public void add_WorkbookAddinUninstall(AppEvents_WorkbookAddinUninstallEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookAddinUninstallDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The helper stays referenced by the list until RemoveAt here; after that only the local
		/// holds it while Unadvise runs.
		/// </summary>
		public void remove_WorkbookAddinUninstall(AppEvents_WorkbookAddinUninstallEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookAddinUninstallDelegate != null && tempSinkHelper.m_WorkbookAddinUninstallDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores eventHandler in m_WindowResizeDelegate. The helper is appended after its handler
		/// is set, so a listed helper has both its cookie and its handler in place.
		/// </summary>
		public void add_WindowResize(AppEvents_WindowResizeEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WindowResizeDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// If the last WindowResize helper is removed while helpers for other events remain, count
		/// is above 1 and the connection point stays connected.
		/// </summary>
		public void remove_WindowResize(AppEvents_WindowResizeEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WindowResizeDelegate != null && tempSinkHelper.m_WindowResizeDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same lazy connect as the other add_ methods: Init runs only while m_ConnectionPoint is
		/// null, then the handler goes into m_WindowActivateDelegate on a new helper.
		/// </summary>
		public void add_WindowActivate(AppEvents_WindowActivateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WindowActivateDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// A removal never calls Init; if nothing was ever added, the outer check ends it before
		/// m_ConnectionPoint is used.
		/// </summary>
		public void remove_WindowActivate(AppEvents_WindowActivateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WindowActivateDelegate != null && tempSinkHelper.m_WindowActivateDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores eventHandler in m_WindowDeactivateDelegate. Example: three adds here produce
		/// three helpers, each with the cookie its own Advise returned.
		/// </summary>
		public void add_WindowDeactivate(AppEvents_WindowDeactivateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WindowDeactivateDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Given those three helpers, each call removes one, from the lowest index up, and
		/// unadvises that helper's own cookie.
		/// </summary>
		public void remove_WindowDeactivate(AppEvents_WindowDeactivateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WindowDeactivateDelegate != null && tempSinkHelper.m_WindowDeactivateDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores eventHandler in m_SheetFollowHyperlinkDelegate; an exception anywhere between
		/// Monitor.Enter and the append still exits the monitor through the finally block.
		/// </summary>
		public void add_SheetFollowHyperlink(AppEvents_SheetFollowHyperlinkEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_SheetFollowHyperlinkDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Each entry is cast and its m_SheetFollowHyperlinkDelegate tested in index order,
		/// stopping at the first match.
		/// </summary>
		public void remove_SheetFollowHyperlink(AppEvents_SheetFollowHyperlinkEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_SheetFollowHyperlinkDelegate != null && tempSinkHelper.m_SheetFollowHyperlinkDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores eventHandler in m_SheetPivotTableUpdateDelegate, a different field from
		/// m_RemoteSheetPivotTableUpdateDelegate, so the two events are added and removed
		/// independently.
		/// </summary>
		public void add_SheetPivotTableUpdate(AppEvents_SheetPivotTableUpdateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_SheetPivotTableUpdateDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Looks only at m_SheetPivotTableUpdateDelegate; a handler added through
		/// add_RemoteSheetPivotTableUpdate has to be removed through
		/// remove_RemoteSheetPivotTableUpdate.
		/// </summary>
		public void remove_SheetPivotTableUpdate(AppEvents_SheetPivotTableUpdateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_SheetPivotTableUpdateDelegate != null && tempSinkHelper.m_SheetPivotTableUpdateDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores eventHandler in m_WorkbookPivotTableCloseConnectionDelegate. The connection point
		/// stays open while any helper of any event is listed; adding here only opens one, through
		/// Init, when none is held.
		/// </summary>
		public void add_WorkbookPivotTableCloseConnection(AppEvents_WorkbookPivotTableCloseConnectionEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookPivotTableCloseConnectionDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first matching helper and, if it was the only one listed, releases the
		/// connection point; otherwise the list just shrinks by one.
		/// </summary>
		public void remove_WorkbookPivotTableCloseConnection(AppEvents_WorkbookPivotTableCloseConnectionEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookPivotTableCloseConnectionDelegate != null && tempSinkHelper.m_WorkbookPivotTableCloseConnectionDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores eventHandler in m_WorkbookPivotTableOpenConnectionDelegate after Advise; the
		/// helper list and the connection point are read and written here only under the instance
		/// lock.
		/// </summary>
		public void add_WorkbookPivotTableOpenConnection(AppEvents_WorkbookPivotTableOpenConnectionEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookPivotTableOpenConnectionDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Every path out of this method, match or no match, exception or not, exits the monitor in
		/// the finally block.
		/// </summary>
		public void remove_WorkbookPivotTableOpenConnection(AppEvents_WorkbookPivotTableOpenConnectionEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookPivotTableOpenConnectionDelegate != null && tempSinkHelper.m_WorkbookPivotTableOpenConnectionDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores eventHandler in m_WorkbookSyncDelegate on a freshly advised helper; Init is
		/// skipped whenever a connection already exists.
		/// </summary>
		public void add_WorkbookSync(AppEvents_WorkbookSyncEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookSyncDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Example: list [X, h, Y] with h added for WorkbookSync; count is 3, h leaves from index
		/// 1, its cookie is unadvised, and X and Y stay advised.
		/// </summary>
		public void remove_WorkbookSync(AppEvents_WorkbookSyncEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookSyncDelegate != null && tempSinkHelper.m_WorkbookSyncDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores eventHandler in m_WorkbookBeforeXmlImportDelegate; the before-import and
		/// after-import events keep separate fields and separate helpers.
		/// </summary>
		public void add_WorkbookBeforeXmlImport(AppEvents_WorkbookBeforeXmlImportEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookBeforeXmlImportDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Compares only m_WorkbookBeforeXmlImportDelegate, the one field
		/// add_WorkbookBeforeXmlImport fills, against eventHandler.
		/// </summary>
		public void remove_WorkbookBeforeXmlImport(AppEvents_WorkbookBeforeXmlImportEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookBeforeXmlImportDelegate != null && tempSinkHelper.m_WorkbookBeforeXmlImportDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores eventHandler in m_WorkbookAfterXmlImportDelegate; the helper holds the delegate,
		/// so the delegate and its target stay reachable while the helper is listed.
		/// </summary>
		public void add_WorkbookAfterXmlImport(AppEvents_WorkbookAfterXmlImportEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookAfterXmlImportDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Once the helper is removed and unadvised, the list no longer references it or its
		/// handler, so the provider no longer keeps either reachable.
		/// </summary>
		public void remove_WorkbookAfterXmlImport(AppEvents_WorkbookAfterXmlImportEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookAfterXmlImportDelegate != null && tempSinkHelper.m_WorkbookAfterXmlImportDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores eventHandler in m_WorkbookBeforeXmlExportDelegate; the add_ methods are the only
		/// code that puts helpers into the list.
		/// </summary>
		public void add_WorkbookBeforeXmlExport(AppEvents_WorkbookBeforeXmlExportEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookBeforeXmlExportDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unadvises the first matching helper; when the list becomes empty, the release clears the
		/// list reference as well as the connection point.
		/// </summary>
		public void remove_WorkbookBeforeXmlExport(AppEvents_WorkbookBeforeXmlExportEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookBeforeXmlExportDelegate != null && tempSinkHelper.m_WorkbookBeforeXmlExportDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores eventHandler in m_WorkbookAfterXmlExportDelegate on a helper advised under the
		/// lock; Init runs first if the provider holds no connection point.
		/// </summary>
		public void add_WorkbookAfterXmlExport(AppEvents_WorkbookAfterXmlExportEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookAfterXmlExportDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Uses RemoveAt with the scan index rather than Remove, so exactly the helper found is
		/// taken, whatever Equals would say about other entries.
		/// </summary>
		public void remove_WorkbookAfterXmlExport(AppEvents_WorkbookAfterXmlExportEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookAfterXmlExportDelegate != null && tempSinkHelper.m_WorkbookAfterXmlExportDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores eventHandler in m_WorkbookRowsetCompleteDelegate; each successful call adds
		/// exactly one helper and one advise.
		/// </summary>
		public void add_WorkbookRowsetComplete(AppEvents_WorkbookRowsetCompleteEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_WorkbookRowsetCompleteDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// An empty but non-null list, as left when Init ran but Advise then failed, makes the loop
		/// run zero times and the call return without change.
		/// </summary>
		public void remove_WorkbookRowsetComplete(AppEvents_WorkbookRowsetCompleteEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_WorkbookRowsetCompleteDelegate != null && tempSinkHelper.m_WorkbookRowsetCompleteDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores eventHandler in m_AfterCalculateDelegate; as with every add_ method, Init runs
		/// before Advise when no connection point is held.
		/// </summary>
		public void add_AfterCalculate(AppEvents_AfterCalculateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_AfterCalculateDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// A matched helper is unadvised with its own cookie; when it was the sole helper, the
		/// connection point's wrapper is released through Marshal.ReleaseComObject.
		/// </summary>
		public void remove_AfterCalculate(AppEvents_AfterCalculateEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_AfterCalculateDelegate != null && tempSinkHelper.m_AfterCalculateDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same shape as every other add_ method: lock, lazy Init, new helper, Advise, store the
		/// cookie and m_SheetPivotTableAfterValueChangeDelegate, append, unlock.
		/// </summary>
		public void add_SheetPivotTableAfterValueChange(AppEvents_SheetPivotTableAfterValueChangeEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				AppEvents_SinkHelper tempSinkHelper = new AppEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
				tempSinkHelper.m_dwCookie = dwCookie;
				tempSinkHelper.m_SheetPivotTableAfterValueChangeDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same shape as the other remove_ methods, keyed on
		/// m_SheetPivotTableAfterValueChangeDelegate; it removes at most one helper and releases
		/// the connection point after the last one.
		/// </summary>
		public void remove_SheetPivotTableAfterValueChange(AppEvents_SheetPivotTableAfterValueChangeEventHandler eventHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						if (tempSinkHelper.m_SheetPivotTableAfterValueChangeDelegate != null && tempSinkHelper.m_SheetPivotTableAfterValueChangeDelegate.Equals(eventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (count == 1)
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Keeps the container for Init; no connection point is looked up and nothing is advised
		/// until the first add_ call.
		/// </summary>
		public AppEvents_EventProvider(Object container)
		{
			// The cast throws InvalidCastException for an object that does not support
			// IConnectionPointContainer, so a wrong container fails at construction. The field is
			// never reassigned, so every Init after a release asks this same container.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}

		/// <summary>
		/// Runs the finalizer's teardown now instead of at collection, then tells the GC not to run
		/// it again. A second Dispose finds m_ConnectionPoint null and skips the teardown.
		/// </summary>
		public void Dispose()
		{
			// A C# destructor compiles to a protected override of Finalize, so reflection with
			// NonPublic and Instance finds it, and Invoke runs the teardown on this instance.
			typeof(AppEvents_EventProvider).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			// After the manual teardown the finalizer would only find null fields, so the GC is
			// told to skip it for this object.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The teardown that Dispose runs, and the garbage collector when Dispose was not called: every
		/// sink still listed is unadvised and the connection point released, as the last removal does.
		/// It takes no lock, and drops any exception, since a finalizer must not throw.
		/// </summary>
		~AppEvents_EventProvider()
		{
			// A failure partway, say at the second of three Unadvise calls, skips the rest,
			// including the release and the nulling, because control jumps straight to the catch.
			try
			{
				// Null means nothing was ever connected or the last helper was already removed, so
				// there is nothing to unadvise or release.
				if (m_ConnectionPoint != null)
				{
					// Init sets m_aEventSinkHelpers right after m_ConnectionPoint, so with the
					// connection point present the list is read without its own null test.
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						AppEvents_SinkHelper tempSinkHelper = (AppEvents_SinkHelper) m_aEventSinkHelpers[index];
						// Unadvises in list order, the order the helpers were added; entries are
						// not removed one by one, since the whole list is dropped below.
						m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
					}
					// Released only after the loop, so every listed cookie has been unadvised
					// through the connection point before its wrapper is let go.
					Marshal.ReleaseComObject(m_ConnectionPoint);
					// Both fields are nulled so a second run finds nothing to do, and a later add_
					// call would reconnect through Init.
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Set once by the constructor and never cleared; every Init call, first or after a
		/// release, looks up the connection point through it.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One AppEvents_SinkHelper per successful add_, in the order added; null before the first
		/// Init and after every release, which the remove_ methods test for.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null until Init stores a connection point and again after a release; the add_ methods
		/// test it to decide whether Init must run, and the finalizer to decide whether to tear
		/// down.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		#region AppEvents_Event

		/// <summary>
		/// The interface events are implemented explicitly. Every accessor below only forwards to the
		/// matching add_ or remove_ method.
		/// </summary>
		event AppEvents_SheetPivotTableBeforeAllocateChangesEventHandler AppEvents_Event.SheetPivotTableBeforeAllocateChanges
		{
			// A += on the interface event lands here with the subscriber's delegate as value; each
			// += creates its own helper and advise through the add_ method.
			add { add_SheetPivotTableBeforeAllocateChanges(value); }
			// A -= must pass a delegate equal to one added, or the remove_ method finds nothing
			// and returns quietly.
			remove { remove_SheetPivotTableBeforeAllocateChanges(value); }
		}

		event AppEvents_SheetPivotTableBeforeCommitChangesEventHandler AppEvents_Event.SheetPivotTableBeforeCommitChanges
		{
			add { add_SheetPivotTableBeforeCommitChanges(value); }
			remove { remove_SheetPivotTableBeforeCommitChanges(value); }
		}

		event AppEvents_SheetPivotTableBeforeDiscardChangesEventHandler AppEvents_Event.SheetPivotTableBeforeDiscardChanges
		{
			add { add_SheetPivotTableBeforeDiscardChanges(value); }
			remove { remove_SheetPivotTableBeforeDiscardChanges(value); }
		}

		event AppEvents_ProtectedViewWindowOpenEventHandler AppEvents_Event.ProtectedViewWindowOpen
		{
			// Because the event is implemented explicitly, subscribing this way needs a reference
			// typed as AppEvents_Event; holders of the provider type can call the public add_
			// method instead, with the same effect.
			add { add_ProtectedViewWindowOpen(value); }
			remove { remove_ProtectedViewWindowOpen(value); }
		}

		event AppEvents_ProtectedViewWindowBeforeEditEventHandler AppEvents_Event.ProtectedViewWindowBeforeEdit
		{
			add { add_ProtectedViewWindowBeforeEdit(value); }
			remove { remove_ProtectedViewWindowBeforeEdit(value); }
		}

		event AppEvents_ProtectedViewWindowBeforeCloseEventHandler AppEvents_Event.ProtectedViewWindowBeforeClose
		{
			add { add_ProtectedViewWindowBeforeClose(value); }
			remove { remove_ProtectedViewWindowBeforeClose(value); }
		}

		event AppEvents_ProtectedViewWindowResizeEventHandler AppEvents_Event.ProtectedViewWindowResize
		{
			add { add_ProtectedViewWindowResize(value); }
			remove { remove_ProtectedViewWindowResize(value); }
		}

		event AppEvents_ProtectedViewWindowActivateEventHandler AppEvents_Event.ProtectedViewWindowActivate
		{
			add { add_ProtectedViewWindowActivate(value); }
			remove { remove_ProtectedViewWindowActivate(value); }
		}

		event AppEvents_ProtectedViewWindowDeactivateEventHandler AppEvents_Event.ProtectedViewWindowDeactivate
		{
			add { add_ProtectedViewWindowDeactivate(value); }
			remove { remove_ProtectedViewWindowDeactivate(value); }
		}

		event AppEvents_WorkbookAfterSaveEventHandler AppEvents_Event.WorkbookAfterSave
		{
			// Two += of the same handler here mean two -= are needed before both WorkbookAfterSave
			// helpers are gone.
			add { add_WorkbookAfterSave(value); }
			remove { remove_WorkbookAfterSave(value); }
		}

		event AppEvents_WorkbookNewChartEventHandler AppEvents_Event.WorkbookNewChart
		{
			add { add_WorkbookNewChart(value); }
			remove { remove_WorkbookNewChart(value); }
		}

		event AppEvents_SheetLensGalleryRenderCompleteEventHandler AppEvents_Event.SheetLensGalleryRenderComplete
		{
			add { add_SheetLensGalleryRenderComplete(value); }
			remove { remove_SheetLensGalleryRenderComplete(value); }
		}

		event AppEvents_SheetTableUpdateEventHandler AppEvents_Event.SheetTableUpdate
		{
			add { add_SheetTableUpdate(value); }
			remove { remove_SheetTableUpdate(value); }
		}

		event AppEvents_WorkbookModelChangeEventHandler AppEvents_Event.WorkbookModelChange
		{
			add { add_WorkbookModelChange(value); }
			remove { remove_WorkbookModelChange(value); }
		}

		event AppEvents_SheetBeforeDeleteEventHandler AppEvents_Event.SheetBeforeDelete
		{
			add { add_SheetBeforeDelete(value); }
			remove { remove_SheetBeforeDelete(value); }
		}

		event AppEvents_WorkbookBeforeRemoteChangeEventHandler AppEvents_Event.WorkbookBeforeRemoteChange
		{
			add { add_WorkbookBeforeRemoteChange(value); }
			remove { remove_WorkbookBeforeRemoteChange(value); }
		}

		event AppEvents_WorkbookAfterRemoteChangeEventHandler AppEvents_Event.WorkbookAfterRemoteChange
		{
			add { add_WorkbookAfterRemoteChange(value); }
			remove { remove_WorkbookAfterRemoteChange(value); }
		}

		event AppEvents_RemoteSheetChangeEventHandler AppEvents_Event.RemoteSheetChange
		{
			add { add_RemoteSheetChange(value); }
			remove { remove_RemoteSheetChange(value); }
		}

		event AppEvents_RemoteWorkbookNewSheetEventHandler AppEvents_Event.RemoteWorkbookNewSheet
		{
			add { add_RemoteWorkbookNewSheet(value); }
			remove { remove_RemoteWorkbookNewSheet(value); }
		}

		event AppEvents_RemoteWorkbookNewChartEventHandler AppEvents_Event.RemoteWorkbookNewChart
		{
			add { add_RemoteWorkbookNewChart(value); }
			remove { remove_RemoteWorkbookNewChart(value); }
		}

		event AppEvents_RemoteSheetBeforeDeleteEventHandler AppEvents_Event.RemoteSheetBeforeDelete
		{
			add { add_RemoteSheetBeforeDelete(value); }
			remove { remove_RemoteSheetBeforeDelete(value); }
		}

		event AppEvents_RemoteSheetPivotTableUpdateEventHandler AppEvents_Event.RemoteSheetPivotTableUpdate
		{
			add { add_RemoteSheetPivotTableUpdate(value); }
			remove { remove_RemoteSheetPivotTableUpdate(value); }
		}

		event AppEvents_NewWorkbookEventHandler AppEvents_Event.NewWorkbook
		{
			// value may be null; it is forwarded unchanged, and the add_ method advises a helper
			// holding a null handler.
			add { add_NewWorkbook(value); }
			remove { remove_NewWorkbook(value); }
		}

		event AppEvents_SheetSelectionChangeEventHandler AppEvents_Event.SheetSelectionChange
		{
			add { add_SheetSelectionChange(value); }
			remove { remove_SheetSelectionChange(value); }
		}

		event AppEvents_SheetBeforeDoubleClickEventHandler AppEvents_Event.SheetBeforeDoubleClick
		{
			add { add_SheetBeforeDoubleClick(value); }
			remove { remove_SheetBeforeDoubleClick(value); }
		}

		event AppEvents_SheetBeforeRightClickEventHandler AppEvents_Event.SheetBeforeRightClick
		{
			add { add_SheetBeforeRightClick(value); }
			remove { remove_SheetBeforeRightClick(value); }
		}

		event AppEvents_SheetActivateEventHandler AppEvents_Event.SheetActivate
		{
			add { add_SheetActivate(value); }
			remove { remove_SheetActivate(value); }
		}

		event AppEvents_SheetDeactivateEventHandler AppEvents_Event.SheetDeactivate
		{
			add { add_SheetDeactivate(value); }
			remove { remove_SheetDeactivate(value); }
		}

		event AppEvents_SheetCalculateEventHandler AppEvents_Event.SheetCalculate
		{
			add { add_SheetCalculate(value); }
			remove { remove_SheetCalculate(value); }
		}

		event AppEvents_SheetChangeEventHandler AppEvents_Event.SheetChange
		{
			// Subscribing here after every handler was removed reconnects, since the add_ method
			// finds m_ConnectionPoint null and runs Init.
			add { add_SheetChange(value); }
			remove { remove_SheetChange(value); }
		}

		event AppEvents_WorkbookOpenEventHandler AppEvents_Event.WorkbookOpen
		{
			add { add_WorkbookOpen(value); }
			remove { remove_WorkbookOpen(value); }
		}

		event AppEvents_WorkbookActivateEventHandler AppEvents_Event.WorkbookActivate
		{
			add { add_WorkbookActivate(value); }
			remove { remove_WorkbookActivate(value); }
		}

		event AppEvents_WorkbookDeactivateEventHandler AppEvents_Event.WorkbookDeactivate
		{
			add { add_WorkbookDeactivate(value); }
			remove { remove_WorkbookDeactivate(value); }
		}

		event AppEvents_WorkbookBeforeCloseEventHandler AppEvents_Event.WorkbookBeforeClose
		{
			add { add_WorkbookBeforeClose(value); }
			remove { remove_WorkbookBeforeClose(value); }
		}

		event AppEvents_WorkbookBeforeSaveEventHandler AppEvents_Event.WorkbookBeforeSave
		{
			add { add_WorkbookBeforeSave(value); }
			remove { remove_WorkbookBeforeSave(value); }
		}

		event AppEvents_WorkbookBeforePrintEventHandler AppEvents_Event.WorkbookBeforePrint
		{
			add { add_WorkbookBeforePrint(value); }
			remove { remove_WorkbookBeforePrint(value); }
		}

		event AppEvents_WorkbookNewSheetEventHandler AppEvents_Event.WorkbookNewSheet
		{
			add { add_WorkbookNewSheet(value); }
			remove { remove_WorkbookNewSheet(value); }
		}

		event AppEvents_WorkbookAddinInstallEventHandler AppEvents_Event.WorkbookAddinInstall
		{
			add { add_WorkbookAddinInstall(value); }
			remove { remove_WorkbookAddinInstall(value); }
		}

		event AppEvents_WorkbookAddinUninstallEventHandler AppEvents_Event.WorkbookAddinUninstall
		{
			add { add_WorkbookAddinUninstall(value); }
			remove { remove_WorkbookAddinUninstall(value); }
		}

		event AppEvents_WindowResizeEventHandler AppEvents_Event.WindowResize
		{
			add { add_WindowResize(value); }
			remove { remove_WindowResize(value); }
		}

		event AppEvents_WindowActivateEventHandler AppEvents_Event.WindowActivate
		{
			// The accessor itself takes no lock; the lock is taken inside the add_ method it
			// forwards to.
			add { add_WindowActivate(value); }
			remove { remove_WindowActivate(value); }
		}

		event AppEvents_WindowDeactivateEventHandler AppEvents_Event.WindowDeactivate
		{
			add { add_WindowDeactivate(value); }
			remove { remove_WindowDeactivate(value); }
		}

		event AppEvents_SheetFollowHyperlinkEventHandler AppEvents_Event.SheetFollowHyperlink
		{
			add { add_SheetFollowHyperlink(value); }
			remove { remove_SheetFollowHyperlink(value); }
		}

		event AppEvents_SheetPivotTableUpdateEventHandler AppEvents_Event.SheetPivotTableUpdate
		{
			add { add_SheetPivotTableUpdate(value); }
			remove { remove_SheetPivotTableUpdate(value); }
		}

		event AppEvents_WorkbookPivotTableCloseConnectionEventHandler AppEvents_Event.WorkbookPivotTableCloseConnection
		{
			add { add_WorkbookPivotTableCloseConnection(value); }
			remove { remove_WorkbookPivotTableCloseConnection(value); }
		}

		event AppEvents_WorkbookPivotTableOpenConnectionEventHandler AppEvents_Event.WorkbookPivotTableOpenConnection
		{
			add { add_WorkbookPivotTableOpenConnection(value); }
			remove { remove_WorkbookPivotTableOpenConnection(value); }
		}

		event AppEvents_WorkbookSyncEventHandler AppEvents_Event.WorkbookSync
		{
			// Removal through this accessor releases the connection point when it takes out the
			// last listed helper of any event.
			add { add_WorkbookSync(value); }
			remove { remove_WorkbookSync(value); }
		}

		event AppEvents_WorkbookBeforeXmlImportEventHandler AppEvents_Event.WorkbookBeforeXmlImport
		{
			add { add_WorkbookBeforeXmlImport(value); }
			remove { remove_WorkbookBeforeXmlImport(value); }
		}

		event AppEvents_WorkbookAfterXmlImportEventHandler AppEvents_Event.WorkbookAfterXmlImport
		{
			add { add_WorkbookAfterXmlImport(value); }
			remove { remove_WorkbookAfterXmlImport(value); }
		}

		event AppEvents_WorkbookBeforeXmlExportEventHandler AppEvents_Event.WorkbookBeforeXmlExport
		{
			add { add_WorkbookBeforeXmlExport(value); }
			remove { remove_WorkbookBeforeXmlExport(value); }
		}

		event AppEvents_WorkbookAfterXmlExportEventHandler AppEvents_Event.WorkbookAfterXmlExport
		{
			add { add_WorkbookAfterXmlExport(value); }
			remove { remove_WorkbookAfterXmlExport(value); }
		}

		event AppEvents_WorkbookRowsetCompleteEventHandler AppEvents_Event.WorkbookRowsetComplete
		{
			add { add_WorkbookRowsetComplete(value); }
			remove { remove_WorkbookRowsetComplete(value); }
		}

		event AppEvents_AfterCalculateEventHandler AppEvents_Event.AfterCalculate
		{
			// The add accessor returns nothing, so a failing Advise reaches the subscriber only as
			// an exception thrown from +=.
			add { add_AfterCalculate(value); }
			remove { remove_AfterCalculate(value); }
		}

		event AppEvents_SheetPivotTableAfterValueChangeEventHandler AppEvents_Event.SheetPivotTableAfterValueChange
		{
			// Each event in this region forwards to the add_ and remove_ methods of the same name.
			add { add_SheetPivotTableAfterValueChange(value); }
			// The remove_ method called here does nothing once Dispose has run, since the list is
			// then null.
			remove { remove_SheetPivotTableAfterValueChange(value); }
		}
		#endregion
	}
}
