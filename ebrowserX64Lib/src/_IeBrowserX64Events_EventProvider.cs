/*
 * Connects managed handlers to the viewer's COM event source through a single connection point.
 * The constructor keeps the object passed in as a connection-point container, and the first add
 * call looks up the event connection point and starts a list of sink helpers. Each add creates one
 * sink helper per handler, registers it with Advise, and keeps its cookie and delegate. Each
 * remove finds the matching helper, unadvises it by cookie, and drops the connection point once
 * the last helper is gone. All add, remove and finalizer work runs under lock(this), and Dispose
 * runs the same teardown as the finalizer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Reflection;
using System.Collections;
using ComTypes=System.Runtime.InteropServices.ComTypes;

namespace ebrowserX64Lib
{
	internal sealed partial class _IeBrowserX64Events_EventProvider : _IeBrowserX64Events_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor and read only by Init; it is kept after teardown, so a later
		/// add can look the connection point up again.
		/// </summary>
		private ComTypes.IConnectionPointContainer	m_ConnectionPointContainer;
		/// <summary>
		/// Sink helpers currently advised, one per added handler of any event type; it is non-null
		/// exactly while m_ConnectionPoint is non-null, because Init sets both and every teardown
		/// path clears both.
		/// </summary>
		private ArrayList							m_aEventSinkHelpers;
		/// <summary>
		/// Null until the first add, and null again after the last remove or Dispose; the add
		/// methods test it to decide whether Init must run.
		/// </summary>
		private ComTypes.IConnectionPoint			m_ConnectionPoint;
		
		/// <summary>
		/// Looks up the connection point for the event interface whose IID is built below and
		/// starts an empty helper list; the add methods call it only while m_ConnectionPoint is
		/// null, so it runs again after a full teardown.
		/// </summary>
		private void Init()
		{
			ComTypes.IConnectionPoint pCP=null;
			Guid IID_I_IeBrowserX64Events=new Guid(new byte[]{0x8d,0xb4,0xf5,0x73,0xca,0x02,0x85,0x4e,0x93,0x4f,0x48,0xec,0x8a,0x3a,0xa2,0x38});
			// If this call throws, both fields stay null, so the add that called Init fails before
			// anything is advised.
			m_ConnectionPointContainer.FindConnectionPoint(ref IID_I_IeBrowserX64Events,out pCP);
			m_ConnectionPoint = (ComTypes.IConnectionPoint)pCP;
            m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each call creates its own sink helper even when the same handler is already registered,
		/// so adding a handler twice gives two advised helpers, each needing its own remove.
		/// </summary>
		public void add_evtRequestObject(_IeBrowserX64Events_evtRequestObjectEventHandler h)
		{
			// Locking the provider serializes adds, removes and the finalizer, so Init runs at
			// most once per teardown and no thread changes the list while another scans it.
			lock(this)
			{
				// Lazy setup runs on the first add, and again on the first add after the last
				// helper was removed or Dispose ran.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IeBrowserX64Events_SinkHelper helper = new _IeBrowserX64Events_SinkHelper();
				int nCookie;
				// Advise hands the helper to the connection point as an event sink and returns the
				// cookie that Unadvise later needs to detach exactly this helper.
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie=nCookie;
				// Only this event's delegate field is set on the helper, and each remove method
				// relies on that to pick out its own helpers by testing that field for null.
				helper.m_evtRequestObjectDelegate=h;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// Removes one registration of h, namely the first helper in list order whose
		/// m_evtRequestObjectDelegate equals h; helpers for other events are skipped because that
		/// field is null on them.
		/// </summary>
		public void remove_evtRequestObject(_IeBrowserX64Events_evtRequestObjectEventHandler h)
		{
			lock(this)
			{
				// The list is null before any add and after the last helper was removed or Dispose
				// ran; removing in that state, or removing a handler that was never added, does
				// nothing.
				if (m_aEventSinkHelpers != null)
				{
					// The count is read before the loop, but the loop breaks right after its only
					// RemoveAt, so the shrunken list is never indexed past its end.
					int l = m_aEventSinkHelpers.Count;
					for (int i=0; i<l; i++)
					{
						_IeBrowserX64Events_SinkHelper helper = (_IeBrowserX64Events_SinkHelper)m_aEventSinkHelpers[i];
						// Delegate.Equals compares target and method, so a new delegate built from
						// the same instance method matches the one that was added.
						if ((helper.m_evtRequestObjectDelegate != null) && (helper.m_evtRequestObjectDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// l is the count before RemoveAt, so l == 1 means the list is now
							// empty; for example, with helpers for two events, removing one sees l
							// == 2 and keeps the connection point, and removing the other then
							// releases it.
							if (l == 1)
							{
								// Releasing the wrapper and nulling both fields returns the
								// provider to its starting state, so the next add calls Init
								// again.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
                                m_aEventSinkHelpers = null;
							}
							// Only the first match is removed, so a handler added twice needs two
							// remove calls.
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same steps as add_evtRequestObject; the new helper carries h only in
		/// m_evtModelLoadedDelegate, so it shares the connection point but only
		/// remove_evtModelLoaded matches it.
		/// </summary>
		public void add_evtModelLoaded(_IeBrowserX64Events_evtModelLoadedEventHandler h)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IeBrowserX64Events_SinkHelper helper = new _IeBrowserX64Events_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie=nCookie;
				helper.m_evtModelLoadedDelegate=h;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// Unadvises the first helper whose m_evtModelLoadedDelegate equals h, and tears down the
		/// connection point only when the list held just that helper.
		/// </summary>
		public void remove_evtModelLoaded(_IeBrowserX64Events_evtModelLoadedEventHandler h)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int l = m_aEventSinkHelpers.Count;
					for (int i=0; i<l; i++)
					{
						_IeBrowserX64Events_SinkHelper helper = (_IeBrowserX64Events_SinkHelper)m_aEventSinkHelpers[i];
						if ((helper.m_evtModelLoadedDelegate != null) && (helper.m_evtModelLoadedDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (l == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Uses the same connection point and helper list as every other add, so handlers for
		/// different events all count toward the single teardown in the remove methods.
		/// </summary>
		public void add_evtModelTitleNameChanged(_IeBrowserX64Events_evtModelTitleNameChangedEventHandler h)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IeBrowserX64Events_SinkHelper helper = new _IeBrowserX64Events_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie=nCookie;
				helper.m_evtModelTitleNameChangedDelegate=h;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// For example, after one handler here and one model-loaded handler are added, removing
		/// this one sees l == 2 and leaves the connection point in place.
		/// </summary>
		public void remove_evtModelTitleNameChanged(_IeBrowserX64Events_evtModelTitleNameChangedEventHandler h)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int l = m_aEventSinkHelpers.Count;
					for (int i=0; i<l; i++)
					{
						_IeBrowserX64Events_SinkHelper helper = (_IeBrowserX64Events_SinkHelper)m_aEventSinkHelpers[i];
						if ((helper.m_evtModelTitleNameChangedDelegate != null) && (helper.m_evtModelTitleNameChangedDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (l == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Each added handler costs one Advise call, so n handlers across all events leave n
		/// cookies to unadvise at teardown.
		/// </summary>
		public void add_evtModelLoadingInterrupted(_IeBrowserX64Events_evtModelLoadingInterruptedEventHandler h)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IeBrowserX64Events_SinkHelper helper = new _IeBrowserX64Events_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie=nCookie;
				helper.m_evtModelLoadingInterruptedDelegate=h;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// A helper created by another add method has m_evtModelLoadingInterruptedDelegate null, so
		/// it is never matched here.
		/// </summary>
		public void remove_evtModelLoadingInterrupted(_IeBrowserX64Events_evtModelLoadingInterruptedEventHandler h)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int l = m_aEventSinkHelpers.Count;
					for (int i=0; i<l; i++)
					{
						_IeBrowserX64Events_SinkHelper helper = (_IeBrowserX64Events_SinkHelper)m_aEventSinkHelpers[i];
						if ((helper.m_evtModelLoadingInterruptedDelegate != null) && (helper.m_evtModelLoadingInterruptedDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (l == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same registration path, with h kept only in m_evtRequestStartProcessDelegate.
		/// </summary>
		public void add_evtRequestStartProcess(_IeBrowserX64Events_evtRequestStartProcessEventHandler h)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IeBrowserX64Events_SinkHelper helper = new _IeBrowserX64Events_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie=nCookie;
				helper.m_evtRequestStartProcessDelegate=h;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// If h was added twice, the first call removes the earlier helper, and the later one stays
		/// advised until a second call.
		/// </summary>
		public void remove_evtRequestStartProcess(_IeBrowserX64Events_evtRequestStartProcessEventHandler h)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int l = m_aEventSinkHelpers.Count;
					for (int i=0; i<l; i++)
					{
						_IeBrowserX64Events_SinkHelper helper = (_IeBrowserX64Events_SinkHelper)m_aEventSinkHelpers[i];
						if ((helper.m_evtRequestStartProcessDelegate != null) && (helper.m_evtRequestStartProcessDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (l == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same lazy Init and per-handler Advise as the other add methods, with h stored in
		/// m_evtRequestOpenViewDetailsDelegate.
		/// </summary>
		public void add_evtRequestOpenViewDetails(_IeBrowserX64Events_evtRequestOpenViewDetailsEventHandler h)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IeBrowserX64Events_SinkHelper helper = new _IeBrowserX64Events_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie=nCookie;
				helper.m_evtRequestOpenViewDetailsDelegate=h;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// Matches by delegate equality in list order and stops after the first match, leaving the
		/// rest of the list as it was.
		/// </summary>
		public void remove_evtRequestOpenViewDetails(_IeBrowserX64Events_evtRequestOpenViewDetailsEventHandler h)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int l = m_aEventSinkHelpers.Count;
					for (int i=0; i<l; i++)
					{
						_IeBrowserX64Events_SinkHelper helper = (_IeBrowserX64Events_SinkHelper)m_aEventSinkHelpers[i];
						if ((helper.m_evtRequestOpenViewDetailsDelegate != null) && (helper.m_evtRequestOpenViewDetailsDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (l == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same registration steps, with h stored in m_evtRequestCloseViewDetailsDelegate.
		/// </summary>
		public void add_evtRequestCloseViewDetails(_IeBrowserX64Events_evtRequestCloseViewDetailsEventHandler h)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IeBrowserX64Events_SinkHelper helper = new _IeBrowserX64Events_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie=nCookie;
				helper.m_evtRequestCloseViewDetailsDelegate=h;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		public void remove_evtRequestCloseViewDetails(_IeBrowserX64Events_evtRequestCloseViewDetailsEventHandler h)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int l = m_aEventSinkHelpers.Count;
					for (int i=0; i<l; i++)
					{
						_IeBrowserX64Events_SinkHelper helper = (_IeBrowserX64Events_SinkHelper)m_aEventSinkHelpers[i];
						if ((helper.m_evtRequestCloseViewDetailsDelegate != null) && (helper.m_evtRequestCloseViewDetailsDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (l == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same registration steps, with h stored in m_evtExamineModeExitedDelegate.
		/// </summary>
		public void add_evtExamineModeExited(_IeBrowserX64Events_evtExamineModeExitedEventHandler h)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IeBrowserX64Events_SinkHelper helper = new _IeBrowserX64Events_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie=nCookie;
				helper.m_evtExamineModeExitedDelegate=h;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		public void remove_evtExamineModeExited(_IeBrowserX64Events_evtExamineModeExitedEventHandler h)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int l = m_aEventSinkHelpers.Count;
					for (int i=0; i<l; i++)
					{
						_IeBrowserX64Events_SinkHelper helper = (_IeBrowserX64Events_SinkHelper)m_aEventSinkHelpers[i];
						if ((helper.m_evtExamineModeExitedDelegate != null) && (helper.m_evtExamineModeExitedDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (l == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same registration steps, with h stored in m_evtExtractZipFileDelegate.
		/// </summary>
		public void add_evtExtractZipFile(_IeBrowserX64Events_evtExtractZipFileEventHandler h)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IeBrowserX64Events_SinkHelper helper = new _IeBrowserX64Events_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie=nCookie;
				helper.m_evtExtractZipFileDelegate=h;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// Returns without doing anything when the list is null, as after Dispose, so a late remove
		/// does not throw.
		/// </summary>
		public void remove_evtExtractZipFile(_IeBrowserX64Events_evtExtractZipFileEventHandler h)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int l = m_aEventSinkHelpers.Count;
					for (int i=0; i<l; i++)
					{
						_IeBrowserX64Events_SinkHelper helper = (_IeBrowserX64Events_SinkHelper)m_aEventSinkHelpers[i];
						if ((helper.m_evtExtractZipFileDelegate != null) && (helper.m_evtExtractZipFileDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (l == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same registration steps, with h stored in m_evtCreateZipFileDelegate.
		/// </summary>
		public void add_evtCreateZipFile(_IeBrowserX64Events_evtCreateZipFileEventHandler h)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IeBrowserX64Events_SinkHelper helper = new _IeBrowserX64Events_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie=nCookie;
				helper.m_evtCreateZipFileDelegate=h;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		public void remove_evtCreateZipFile(_IeBrowserX64Events_evtCreateZipFileEventHandler h)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int l = m_aEventSinkHelpers.Count;
					for (int i=0; i<l; i++)
					{
						_IeBrowserX64Events_SinkHelper helper = (_IeBrowserX64Events_SinkHelper)m_aEventSinkHelpers[i];
						if ((helper.m_evtCreateZipFileDelegate != null) && (helper.m_evtCreateZipFileDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (l == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same registration steps, with h stored in m_evtAddToZipFileDelegate.
		/// </summary>
		public void add_evtAddToZipFile(_IeBrowserX64Events_evtAddToZipFileEventHandler h)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IeBrowserX64Events_SinkHelper helper = new _IeBrowserX64Events_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie=nCookie;
				helper.m_evtAddToZipFileDelegate=h;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		public void remove_evtAddToZipFile(_IeBrowserX64Events_evtAddToZipFileEventHandler h)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int l = m_aEventSinkHelpers.Count;
					for (int i=0; i<l; i++)
					{
						_IeBrowserX64Events_SinkHelper helper = (_IeBrowserX64Events_SinkHelper)m_aEventSinkHelpers[i];
						if ((helper.m_evtAddToZipFileDelegate != null) && (helper.m_evtAddToZipFileDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (l == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// When helpers for other events already exist, this add reuses their connection point and
		/// skips Init.
		/// </summary>
		public void add_evtReportModelLoadingProgress(_IeBrowserX64Events_evtReportModelLoadingProgressEventHandler h)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IeBrowserX64Events_SinkHelper helper = new _IeBrowserX64Events_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie=nCookie;
				helper.m_evtReportModelLoadingProgressDelegate=h;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		public void remove_evtReportModelLoadingProgress(_IeBrowserX64Events_evtReportModelLoadingProgressEventHandler h)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int l = m_aEventSinkHelpers.Count;
					for (int i=0; i<l; i++)
					{
						_IeBrowserX64Events_SinkHelper helper = (_IeBrowserX64Events_SinkHelper)m_aEventSinkHelpers[i];
						if ((helper.m_evtReportModelLoadingProgressDelegate != null) && (helper.m_evtReportModelLoadingProgressDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (l == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same registration steps, with h stored in m_evtUIstateChangedDelegate.
		/// </summary>
		public void add_evtUIstateChanged(_IeBrowserX64Events_evtUIstateChangedEventHandler h)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IeBrowserX64Events_SinkHelper helper = new _IeBrowserX64Events_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie=nCookie;
				helper.m_evtUIstateChangedDelegate=h;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		public void remove_evtUIstateChanged(_IeBrowserX64Events_evtUIstateChangedEventHandler h)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int l = m_aEventSinkHelpers.Count;
					for (int i=0; i<l; i++)
					{
						_IeBrowserX64Events_SinkHelper helper = (_IeBrowserX64Events_SinkHelper)m_aEventSinkHelpers[i];
						if ((helper.m_evtUIstateChangedDelegate != null) && (helper.m_evtUIstateChangedDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (l == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Like the other add methods, it advises a fresh helper that holds h only in
		/// m_evtUpdateViewCubeWidgetDelegate.
		/// </summary>
		public void add_evtUpdateViewCubeWidget(_IeBrowserX64Events_evtUpdateViewCubeWidgetEventHandler h)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IeBrowserX64Events_SinkHelper helper = new _IeBrowserX64Events_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie=nCookie;
				helper.m_evtUpdateViewCubeWidgetDelegate=h;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// Same removal rule: the first equal delegate is unadvised, and the connection point is
		/// released only if that helper was the only one in the list.
		/// </summary>
		public void remove_evtUpdateViewCubeWidget(_IeBrowserX64Events_evtUpdateViewCubeWidgetEventHandler h)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int l = m_aEventSinkHelpers.Count;
					for (int i=0; i<l; i++)
					{
						_IeBrowserX64Events_SinkHelper helper = (_IeBrowserX64Events_SinkHelper)m_aEventSinkHelpers[i];
						if ((helper.m_evtUpdateViewCubeWidgetDelegate != null) && (helper.m_evtUpdateViewCubeWidgetDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (l == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The cast queries the COM object for IConnectionPointContainer and throws
		/// InvalidCastException if the object lacks it; no connection point is looked up until the
		/// first add.
		/// </summary>
		public _IeBrowserX64Events_EventProvider(Object ConnectionPointContainer)
		{
			m_ConnectionPointContainer=(ComTypes.IConnectionPointContainer)ConnectionPointContainer;
		}

		public void Dispose()
		{
			// Finalize is the finalizer below, which unadvises the sinks and releases the
			// connection point.
			MethodInfo finalizer = GetType().GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
			// Calling it directly runs the teardown now instead of waiting for garbage collection.
			finalizer.Invoke(this, null);
			// Suppressing finalization keeps the GC from running the same teardown a second time.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Under the same lock as the add and remove methods, unadvises every sink still in the
		/// list and releases the connection point, so the viewer keeps no sink of this provider.
		/// </summary>
		~_IeBrowserX64Events_EventProvider()
		{
			lock(this)
			{
				try
				{
					// A null connection point means no add has run since the last teardown, so the
					// list is null too and is left untouched.
					if (m_ConnectionPoint != null)
					{
						foreach (_IeBrowserX64Events_SinkHelper helper in m_aEventSinkHelpers)
						{
							// Every helper still in the list is unadvised by its own cookie,
							// covering handlers of all event types that were never removed.
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						}
						m_aEventSinkHelpers.Clear();
						Marshal.ReleaseComObject(m_ConnectionPoint);
					}
				}
				catch (Exception)
				{
					// A finalizer must not throw: a connection point that is already gone has
					// nothing left to unadvise.
				}
				finally
				{
					// Clearing both fields here means a later add finds m_ConnectionPoint null and
					// calls Init, even if the unadvise loop threw partway.
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
		}
    }
}
