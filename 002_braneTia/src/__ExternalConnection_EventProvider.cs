/*
 * Turns add and remove calls for five .NET events into Advise and Unadvise calls on a COM
 * connection point. The first add finds the connection point through the container passed to the
 * constructor; every add then gets its own sink helper, whose cookie is recorded in a shared list.
 * A remove scans that list for the first helper whose delegate of that kind equals the handler,
 * unadvises it, and once no helper is left releases the connection point so a later add looks it
 * up again. All changes happen while the instance monitor is held.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace braneTia
{
    internal sealed partial class __ExternalConnection_EventProvider : __ExternalConnection_Event, IDisposable
    {
        /// <summary>
        /// The COM object whose connection point is looked up; stored by the constructor and read
        /// only by Init.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Helpers for all five event kinds share this list; it is null until the first add and
        /// after the last removal.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means Init has not run yet or the connection point was released; add methods test
        /// it to decide whether to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs under the instance lock, from add methods only; it looks up the connection point
        /// for the ID below and replaces the helper list with an empty one.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // Exactly sixteen bytes for the Guid(byte[]) constructor; this ID selects which
            // connection point the container returns.
            Guid guid = new Guid(new byte[]
            {
                172,
                166,
                103,
                87,
                91,
                74,
                209,
                69,
                191,
                164,
                85,
                99,
                96,
                255,
                23,
                250
            });
            // A container without this connection point makes the call throw, so the add fails
            // with m_ConnectionPoint still null.
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
            m_ConnectionPoint = (IConnectionPoint)connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Every call advises a new helper, so one delegate added twice is called twice per event.
        /// </summary>
        public void add_ErrorMessage(__ExternalConnection_ErrorMessageEventHandler value)
        {
            // Same monitor as the other add and remove methods here.
            Monitor.Enter(this);
            try
            {
                // Lazy lookup on the first subscription, or on the first one after everything was
                // removed.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // A fresh helper with only its error-message slot filled.
                __ExternalConnection_SinkHelper _ExternalConnection_SinkHelper = new __ExternalConnection_SinkHelper();
                int dwCookie = 0;
                // The cookie from Advise is kept on the helper; if Advise throws, the list is left
                // unchanged.
                m_ConnectionPoint.Advise(_ExternalConnection_SinkHelper, out dwCookie);
                _ExternalConnection_SinkHelper.m_dwCookie = dwCookie;
                _ExternalConnection_SinkHelper.m_ErrorMessageDelegate = value;
                m_aEventSinkHelpers.Add(_ExternalConnection_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unregisters only the first helper with an equal error-message delegate; a handler that
        /// was never added leaves everything unchanged.
        /// </summary>
        public void remove_ErrorMessage(__ExternalConnection_ErrorMessageEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Captured before RemoveAt; safe because the loop breaks right after the
                    // removal.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __ExternalConnection_SinkHelper _ExternalConnection_SinkHelper = (__ExternalConnection_SinkHelper)m_aEventSinkHelpers[i];
                        // Matches only helpers whose error-message slot is set and equal to value
                        // by Delegate.Equals; other kinds are skipped.
                        if (checked(_ExternalConnection_SinkHelper.m_ErrorMessageDelegate != null && ((_ExternalConnection_SinkHelper.m_ErrorMessageDelegate.Equals(value) ? 1 : 0) & 255) != 0))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // The stored cookie tells the connection point which sink to drop.
                            m_ConnectionPoint.Unadvise(_ExternalConnection_SinkHelper.m_dwCookie);
                            // Example: one helper left means count is 1, so after its removal
                            // nothing is advised and the connection point is released.
                            if (count <= 1)
                            {
                                // With both fields nulled, the next add runs Init again.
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Progress-message subscription: a new helper, an Advise cookie and one list entry per
        /// call.
        /// </summary>
        public void add_ProgressMessage(__ExternalConnection_ProgressMessageEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __ExternalConnection_SinkHelper _ExternalConnection_SinkHelper = new __ExternalConnection_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(_ExternalConnection_SinkHelper, out dwCookie);
                _ExternalConnection_SinkHelper.m_dwCookie = dwCookie;
                _ExternalConnection_SinkHelper.m_ProgressMessageDelegate = value;
                m_aEventSinkHelpers.Add(_ExternalConnection_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper with an equal progress-message delegate; the release on count
        /// &lt;= 1 counts helpers of all kinds.
        /// </summary>
        public void remove_ProgressMessage(__ExternalConnection_ProgressMessageEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __ExternalConnection_SinkHelper _ExternalConnection_SinkHelper = (__ExternalConnection_SinkHelper)m_aEventSinkHelpers[i];
                        if (checked(_ExternalConnection_SinkHelper.m_ProgressMessageDelegate != null && ((_ExternalConnection_SinkHelper.m_ProgressMessageDelegate.Equals(value) ? 1 : 0) & 255) != 0))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(_ExternalConnection_SinkHelper.m_dwCookie);
                            if (count <= 1)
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Status-message subscription, set up like the other kinds.
        /// </summary>
        public void add_StatusMessage(__ExternalConnection_StatusMessageEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __ExternalConnection_SinkHelper _ExternalConnection_SinkHelper = new __ExternalConnection_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(_ExternalConnection_SinkHelper, out dwCookie);
                _ExternalConnection_SinkHelper.m_dwCookie = dwCookie;
                _ExternalConnection_SinkHelper.m_StatusMessageDelegate = value;
                m_aEventSinkHelpers.Add(_ExternalConnection_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper with an equal status-message delegate.
        /// </summary>
        public void remove_StatusMessage(__ExternalConnection_StatusMessageEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __ExternalConnection_SinkHelper _ExternalConnection_SinkHelper = (__ExternalConnection_SinkHelper)m_aEventSinkHelpers[i];
                        if (checked(_ExternalConnection_SinkHelper.m_StatusMessageDelegate != null && ((_ExternalConnection_SinkHelper.m_StatusMessageDelegate.Equals(value) ? 1 : 0) & 255) != 0))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(_ExternalConnection_SinkHelper.m_dwCookie);
                            if (count <= 1)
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Debug-message subscription, set up like the other kinds.
        /// </summary>
        public void add_DebugMessage(__ExternalConnection_DebugMessageEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __ExternalConnection_SinkHelper _ExternalConnection_SinkHelper = new __ExternalConnection_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(_ExternalConnection_SinkHelper, out dwCookie);
                _ExternalConnection_SinkHelper.m_dwCookie = dwCookie;
                _ExternalConnection_SinkHelper.m_DebugMessageDelegate = value;
                m_aEventSinkHelpers.Add(_ExternalConnection_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper with an equal debug-message delegate.
        /// </summary>
        public void remove_DebugMessage(__ExternalConnection_DebugMessageEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __ExternalConnection_SinkHelper _ExternalConnection_SinkHelper = (__ExternalConnection_SinkHelper)m_aEventSinkHelpers[i];
                        if (checked(_ExternalConnection_SinkHelper.m_DebugMessageDelegate != null && ((_ExternalConnection_SinkHelper.m_DebugMessageDelegate.Equals(value) ? 1 : 0) & 255) != 0))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(_ExternalConnection_SinkHelper.m_dwCookie);
                            if (count <= 1)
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The user-response handler receives response by ref and can write the answer returned to
        /// the source.
        /// </summary>
        public void add_GetUserResponse(__ExternalConnection_GetUserResponseEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __ExternalConnection_SinkHelper _ExternalConnection_SinkHelper = new __ExternalConnection_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(_ExternalConnection_SinkHelper, out dwCookie);
                _ExternalConnection_SinkHelper.m_dwCookie = dwCookie;
                _ExternalConnection_SinkHelper.m_GetUserResponseDelegate = value;
                m_aEventSinkHelpers.Add(_ExternalConnection_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper with an equal user-response delegate.
        /// </summary>
        public void remove_GetUserResponse(__ExternalConnection_GetUserResponseEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __ExternalConnection_SinkHelper _ExternalConnection_SinkHelper = (__ExternalConnection_SinkHelper)m_aEventSinkHelpers[i];
                        if (checked(_ExternalConnection_SinkHelper.m_GetUserResponseDelegate != null && ((_ExternalConnection_SinkHelper.m_GetUserResponseDelegate.Equals(value) ? 1 : 0) & 255) != 0))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(_ExternalConnection_SinkHelper.m_dwCookie);
                            if (count <= 1)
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only casts and stores the container; a wrong type throws InvalidCastException here, and
        /// the connection point is not looked up until the first add.
        /// </summary>
        public __ExternalConnection_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Releases the connection point, if held, and then keeps the finalizer from running.
        /// </summary>
        public void Dispose()
        {
            // A later add sees a null connection point, so Init runs again and a new helper list
            // is started.
            if (m_ConnectionPoint != null) Marshal.ReleaseComObject(m_ConnectionPoint);
            m_ConnectionPoint = null;
            GC.SuppressFinalize(this);
        }
    }
}
