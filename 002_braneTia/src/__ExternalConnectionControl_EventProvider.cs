/*
 * Connects .NET event handlers to a COM source object through its connection point. Each add_
 * method finds the connection point the first time one is needed, wraps the handler in a new sink
 * helper, registers the helper with Advise and keeps it in a list together with its cookie. Each
 * remove_ method finds the first helper holding an equal delegate of the same kind and unregisters
 * it with Unadvise. When that helper was the last one, the method releases the connection point
 * and drops the list, so the next add starts over through Init. Every add and remove locks the
 * instance, so the list, the connection point and the cookies only change under that one monitor.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace braneTia
{
    internal sealed partial class __ExternalConnectionControl_EventProvider : __ExternalConnectionControl_Event, IDisposable
    {
        /// <summary>
        /// Source object given to the constructor; it is queried only in Init, so the connection
        /// point lookup waits until the first handler is added.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// One sink helper per add call, for all event kinds together; null before the first add
        /// and again after the last helper is removed, which is why the remove methods test it
        /// before scanning.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Also serves as the initialization flag: null means Init must run before the next Advise.
        /// It is set back to null when the last helper is removed, and also by Dispose.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from the add methods, while they hold the instance lock, so two threads
        /// cannot both run it. It looks up the connection point for the ID below and starts an
        /// empty helper list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // The Guid(byte[]) constructor needs exactly sixteen bytes; this value is the ID
            // passed to FindConnectionPoint, so changing any byte makes the lookup ask for a
            // different connection point.
            Guid guid = new Guid(new byte[]
            {
                31,
                78,
                204,
                205,
                59,
                110,
                126,
                65,
                170,
                170,
                193,
                139,
                32,
                152,
                223,
                125
            });
            // FindConnectionPoint in the ComTypes interface returns void, so a failed lookup
            // surfaces as an exception; m_ConnectionPoint then stays null and the add call fails
            // before any Advise.
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
            m_ConnectionPoint = (IConnectionPoint)connectionPoint;
            // A fresh list is created every time Init runs, replacing whatever list the field held
            // before.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each call registers a separate sink with the COM source, even for a handler already
        /// added, so adding the same delegate twice makes it run twice per event until it is
        /// removed twice.
        /// </summary>
        public void add_ErrorMessage(__ExternalConnectionControl_ErrorMessageEventHandler value)
        {
            // Locks on this, the same monitor as every other add and remove in the class, so list
            // updates and lazy initialization never interleave.
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Reached on the first subscription of any kind, or on the first one after the
                    // last helper was removed.
                    Init();
                }
                // Only the error-message slot is filled on this helper, so calls the source makes
                // to its other event methods do nothing.
                __ExternalConnectionControl_SinkHelper _ExternalConnectionControl_SinkHelper = new __ExternalConnectionControl_SinkHelper();
                int dwCookie = 0;
                // Advise hands the sink to the COM source and returns the cookie that Unadvise
                // needs later; if it throws, the helper is never stored and the finally block
                // still releases the lock.
                m_ConnectionPoint.Advise(_ExternalConnectionControl_SinkHelper, out dwCookie);
                _ExternalConnectionControl_SinkHelper.m_dwCookie = dwCookie;
                _ExternalConnectionControl_SinkHelper.m_ErrorMessageDelegate = value;
                // The helper is stored only after Advise succeeded, so every entry in the list
                // carries a cookie from a successful Advise.
                m_aEventSinkHelpers.Add(_ExternalConnectionControl_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one subscription, the first helper whose error-message delegate equals
        /// value; a handler never added, or a removal before any add, changes nothing.
        /// </summary>
        public void remove_ErrorMessage(__ExternalConnectionControl_ErrorMessageEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // count is the size before removal; the loop breaks right after RemoveAt, so
                    // the shrinking list is never indexed past its end.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __ExternalConnectionControl_SinkHelper _ExternalConnectionControl_SinkHelper = (__ExternalConnectionControl_SinkHelper)m_aEventSinkHelpers[i];
                        // True only when this helper carries an error-message delegate and
                        // Delegate.Equals matches value, meaning the same target and method;
                        // helpers made for other event kinds have null in this slot and are
                        // skipped.
                        if (checked(_ExternalConnectionControl_SinkHelper.m_ErrorMessageDelegate != null && ((_ExternalConnectionControl_SinkHelper.m_ErrorMessageDelegate.Equals(value) ? 1 : 0) & 255) != 0))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise with the stored cookie stops the COM source from calling
                            // this helper.
                            m_ConnectionPoint.Unadvise(_ExternalConnectionControl_SinkHelper.m_dwCookie);
                            // count <= 1 means the removed helper was the only one in the list.
                            // Example: with an error helper and a status helper, removing the
                            // error handler sees count 2 and keeps the connection point; removing
                            // the status handler next sees count 1 and releases it.
                            if (count <= 1)
                            {
                                // Releasing the connection point and nulling both fields puts the
                                // provider back in its starting state, so the next add calls Init
                                // again.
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
        /// Follows the same steps as add_ErrorMessage; the handler goes into the progress-message
        /// slot of a fresh helper.
        /// </summary>
        public void add_ProgressMessage(__ExternalConnectionControl_ProgressMessageEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __ExternalConnectionControl_SinkHelper _ExternalConnectionControl_SinkHelper = new __ExternalConnectionControl_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(_ExternalConnectionControl_SinkHelper, out dwCookie);
                _ExternalConnectionControl_SinkHelper.m_dwCookie = dwCookie;
                _ExternalConnectionControl_SinkHelper.m_ProgressMessageDelegate = value;
                m_aEventSinkHelpers.Add(_ExternalConnectionControl_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only on the progress-message slot, but the release rule at count &lt;= 1 counts
        /// helpers of every kind, so the connection point stays held while helpers for any other
        /// event remain.
        /// </summary>
        public void remove_ProgressMessage(__ExternalConnectionControl_ProgressMessageEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __ExternalConnectionControl_SinkHelper _ExternalConnectionControl_SinkHelper = (__ExternalConnectionControl_SinkHelper)m_aEventSinkHelpers[i];
                        if (checked(_ExternalConnectionControl_SinkHelper.m_ProgressMessageDelegate != null && ((_ExternalConnectionControl_SinkHelper.m_ProgressMessageDelegate.Equals(value) ? 1 : 0) & 255) != 0))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(_ExternalConnectionControl_SinkHelper.m_dwCookie);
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
        /// Debug-message subscription; one new helper and one Advise cookie per call.
        /// </summary>
        public void add_DebugMessage(__ExternalConnectionControl_DebugMessageEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __ExternalConnectionControl_SinkHelper _ExternalConnectionControl_SinkHelper = new __ExternalConnectionControl_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(_ExternalConnectionControl_SinkHelper, out dwCookie);
                _ExternalConnectionControl_SinkHelper.m_dwCookie = dwCookie;
                _ExternalConnectionControl_SinkHelper.m_DebugMessageDelegate = value;
                m_aEventSinkHelpers.Add(_ExternalConnectionControl_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unregisters the first helper whose debug-message delegate equals value; helpers for
        /// other event kinds are left alone.
        /// </summary>
        public void remove_DebugMessage(__ExternalConnectionControl_DebugMessageEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __ExternalConnectionControl_SinkHelper _ExternalConnectionControl_SinkHelper = (__ExternalConnectionControl_SinkHelper)m_aEventSinkHelpers[i];
                        if (checked(_ExternalConnectionControl_SinkHelper.m_DebugMessageDelegate != null && ((_ExternalConnectionControl_SinkHelper.m_DebugMessageDelegate.Equals(value) ? 1 : 0) & 255) != 0))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(_ExternalConnectionControl_SinkHelper.m_dwCookie);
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
        /// Status-message subscription, registered the same way as the other kinds.
        /// </summary>
        public void add_StatusMessage(__ExternalConnectionControl_StatusMessageEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __ExternalConnectionControl_SinkHelper _ExternalConnectionControl_SinkHelper = new __ExternalConnectionControl_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(_ExternalConnectionControl_SinkHelper, out dwCookie);
                _ExternalConnectionControl_SinkHelper.m_dwCookie = dwCookie;
                _ExternalConnectionControl_SinkHelper.m_StatusMessageDelegate = value;
                m_aEventSinkHelpers.Add(_ExternalConnectionControl_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unregisters the first helper whose status-message delegate equals value, releasing the
        /// connection point when it was the last helper of any kind.
        /// </summary>
        public void remove_StatusMessage(__ExternalConnectionControl_StatusMessageEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __ExternalConnectionControl_SinkHelper _ExternalConnectionControl_SinkHelper = (__ExternalConnectionControl_SinkHelper)m_aEventSinkHelpers[i];
                        if (checked(_ExternalConnectionControl_SinkHelper.m_StatusMessageDelegate != null && ((_ExternalConnectionControl_SinkHelper.m_StatusMessageDelegate.Equals(value) ? 1 : 0) & 255) != 0))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(_ExternalConnectionControl_SinkHelper.m_dwCookie);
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
        /// The clear-progress handler takes no arguments; otherwise it is registered like the other
        /// kinds.
        /// </summary>
        public void add_ClearProgress(__ExternalConnectionControl_ClearProgressEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __ExternalConnectionControl_SinkHelper _ExternalConnectionControl_SinkHelper = new __ExternalConnectionControl_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(_ExternalConnectionControl_SinkHelper, out dwCookie);
                _ExternalConnectionControl_SinkHelper.m_dwCookie = dwCookie;
                _ExternalConnectionControl_SinkHelper.m_ClearProgressDelegate = value;
                m_aEventSinkHelpers.Add(_ExternalConnectionControl_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unregisters the first matching clear-progress helper; a value added twice needs two
        /// calls.
        /// </summary>
        public void remove_ClearProgress(__ExternalConnectionControl_ClearProgressEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __ExternalConnectionControl_SinkHelper _ExternalConnectionControl_SinkHelper = (__ExternalConnectionControl_SinkHelper)m_aEventSinkHelpers[i];
                        if (checked(_ExternalConnectionControl_SinkHelper.m_ClearProgressDelegate != null && ((_ExternalConnectionControl_SinkHelper.m_ClearProgressDelegate.Equals(value) ? 1 : 0) & 255) != 0))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(_ExternalConnectionControl_SinkHelper.m_dwCookie);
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
        /// The handler for this event gets its response argument by ref, so the value it writes
        /// there goes back to the COM caller through the sink.
        /// </summary>
        public void add_GetUserResponse(__ExternalConnectionControl_GetUserResponseEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __ExternalConnectionControl_SinkHelper _ExternalConnectionControl_SinkHelper = new __ExternalConnectionControl_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(_ExternalConnectionControl_SinkHelper, out dwCookie);
                _ExternalConnectionControl_SinkHelper.m_dwCookie = dwCookie;
                _ExternalConnectionControl_SinkHelper.m_GetUserResponseDelegate = value;
                m_aEventSinkHelpers.Add(_ExternalConnectionControl_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unregisters the first helper whose user-response delegate equals value.
        /// </summary>
        public void remove_GetUserResponse(__ExternalConnectionControl_GetUserResponseEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __ExternalConnectionControl_SinkHelper _ExternalConnectionControl_SinkHelper = (__ExternalConnectionControl_SinkHelper)m_aEventSinkHelpers[i];
                        if (checked(_ExternalConnectionControl_SinkHelper.m_GetUserResponseDelegate != null && ((_ExternalConnectionControl_SinkHelper.m_GetUserResponseDelegate.Equals(value) ? 1 : 0) & 255) != 0))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(_ExternalConnectionControl_SinkHelper.m_dwCookie);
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
        /// The cast throws InvalidCastException when container does not implement
        /// IConnectionPointContainer; no connection point is looked up and nothing is advised until
        /// the first add.
        /// </summary>
        public __ExternalConnectionControl_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Releases the held connection point, and suppressing finalization afterwards keeps the
        /// finalizer from running.
        /// </summary>
        public void Dispose()
        {
            // After this, a later add finds m_ConnectionPoint null and runs Init, which looks up
            // the connection point again and starts a new helper list.
            if (m_ConnectionPoint != null) Marshal.ReleaseComObject(m_ConnectionPoint);
            m_ConnectionPoint = null;
            GC.SuppressFinalize(this);
        }
    }
}
