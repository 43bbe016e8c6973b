/*
 * Bridges COM connection-point events to .NET delegates for the line-group event interface. Each
 * handler passed to an add_ method gets its own sink helper, which is advised on one shared
 * IConnectionPoint and kept, together with its cookie, in one shared list. The connection point is
 * looked up on demand through the container given to the constructor, the first time any handler
 * is added, and Init also creates the helper list at that point. Each remove_ method finds the
 * first helper whose delegate field for that event equals the given handler and unadvises its
 * cookie. When that helper was the last of any kind, it also releases the connection point and
 * clears both fields, so the next add starts over. Every add and remove method locks on the
 * provider instance, and Dispose releases the connection point without touching the helper list.
 */
namespace TAPIEXLib {
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Helper class real sinked events interface implementation.
    /// </summary>
    internal sealed partial class _ILineGroupEvents_EventProvider : _ILineGroupEvents_Event, System.IDisposable {
        
        /// <summary>
        /// The object handed to the constructor, viewed as a connection point container. Init
        /// queries it for the one connection point this provider uses, and nothing else reads it,
        /// so it must stay usable for as long as handlers may still be added.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds every sink helper that is currently advised, for all event kinds together, in the
        /// order they were added. It is null until the first add calls Init and becomes null again
        /// when the last helper is removed, which is why each remove method checks it for null
        /// before counting.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Shared by all events, because every helper is advised on this one connection point. A
        /// null value tells each add method that Init must run before Advise; the remove methods
        /// and Dispose set it back to null after releasing it.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs inside the caller's lock, is called only from the add methods, and only when
        /// m_ConnectionPoint is null, so it runs again after the last handler is removed or after
        /// Dispose. It fetches the connection point and also replaces the helper list with a new
        /// empty one.
        /// </summary>
        private void Init() {
            IConnectionPoint tmp = null;
            System.Guid iidOfInterface;
            // The sixteen bytes form the interface identifier given to FindConnectionPoint to
            // select which outgoing interface's connection point is wanted. They are used exactly
            // as written and must not be altered.
            iidOfInterface = new System.Guid(new byte[] {
                        182,
                        249,
                        164,
                        213,
                        92,
                        108,
                        67,
                        73,
                        141,
                        120,
                        163,
                        23,
                        54,
                        117,
                        253,
                        55});
            // Asks the container for the connection point that matches that identifier. A null
            // container makes this throw NullReferenceException. A failed lookup throws out of the
            // calling add method, whose finally block still releases the lock, and no list is
            // created.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iidOfInterface, out tmp);
            // tmp is already declared as IConnectionPoint, so this line only copies the reference
            // into the field that all add and remove methods share.
            this.m_ConnectionPoint = ((IConnectionPoint)(tmp));
            // Creating the empty list here ties its lifetime to the connection point: both appear
            // together in Init and are cleared together by the remove methods.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Adds new OnFrequencyDetected event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnFrequencyDetected(_ILineGroupEvents_OnFrequencyDetectedEventHandler pDelegate) {
            // Locks on the provider itself. An add and a remove for any event kind, on any thread,
            // therefore never interleave their use of m_ConnectionPoint and m_aEventSinkHelpers.
            System.Threading.Monitor.Enter(this);
            try {
                // This is true before the first add ever made, and again after the last handler of
                // any kind was removed or Dispose ran. In those cases Init fetches the connection
                // point and starts a new empty helper list.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Each call gets its own helper. Adding the same handler twice therefore yields
                // two helpers, two connections on the source and two cookies, and it takes two
                // remove calls to undo them.
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper with the event source. The out cookie identifies this one
                // connection and is the only way to end it later through Unadvise. If Advise
                // throws, the helper is never listed, and the finally block still releases the
                // lock.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                // The cookie is stored on the helper itself, because the remove method reads it
                // from the matched helper and not from any separate table.
                pEventSinkHelper.m_dwCookie = cookie;
                // Only this delegate field is set on the new helper and the others stay unset.
                // That is what lets remove_OnFrequencyDetected tell its own helpers apart from
                // those added for other events.
                pEventSinkHelper.m_OnFrequencyDetectedDelegate = pDelegate;
                // Appending keeps the add order, so a later remove finds the earliest-added
                // matching helper first.
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                // Runs on normal return and on exception alike, so a failing Init or Advise never
                // leaves the provider locked.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnFrequencyDetected event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnFrequencyDetected(_ILineGroupEvents_OnFrequencyDetectedEventHandler pDelegate) {
            // Uses the same lock as the add methods, so a removal never observes a helper that has
            // been advised but not yet listed.
            System.Threading.Monitor.Enter(this);
            try {
                // The list is null when nothing was ever added, or after the last helper was
                // removed, and removing then does nothing. A handler that was never added also
                // falls through the loop with no effect.
                if ((this.m_aEventSinkHelpers != null)) {
                    // Captured once before the loop, and it counts helpers of every event kind,
                    // not just frequency-detected ones. It decides further down whether the shared
                    // connection point must be released.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        // Items come back as object from the ArrayList and are cast to the helper
                        // type that the add methods store.
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // A helper matches only if add_OnFrequencyDetected created it, so its
                        // field is set, and its delegate equals the argument. Delegate equality
                        // compares target and method, so a new delegate built from the same
                        // instance method still matches the one that was added.
                        if (((pEventSinkHelper.m_OnFrequencyDetectedDelegate != null) 
                                    && pEventSinkHelper.m_OnFrequencyDetectedDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Ends this helper's connection using the cookie that Advise returned.
                            // Because RemoveAt ran first, an exception here leaves the helper
                            // already out of the list, and the exception passes out through the
                            // finally block.
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            // count is the size before RemoveAt, so count > 1 means at least one
                            // helper, for this or any other event, is still advised and the
                            // connection point must stay. Example: with one OnRing helper and this
                            // helper listed, count is 2 and the method stops here.
                            if ((count > 1)) {
                                break;
                            }
                            // Reached only when the removed helper was the last one, with count
                            // equal to 1. The runtime callable wrapper for the connection point is
                            // released at this point.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // Clearing both fields returns the provider to its never-used state,
                            // so the next add for any event sees the null connection point and
                            // calls Init again.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            // Because the loop breaks after any match, at most one helper is
                            // removed per call. The break also keeps the loop from indexing past
                            // the shortened list, since count is not updated after RemoveAt.
                            break;
                        }
                    }
                }
            }
            finally {
                // Releases the lock even if Unadvise or ReleaseComObject throws.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnFrequencyData event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnFrequencyData(_ILineGroupEvents_OnFrequencyDataEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // If an earlier add for another event kind already set the connection point, this
                // branch is skipped and the new helper joins the same connection point and list.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Opens a second, independent connection to the same source. A handler added to
                // both OnFrequencyDetected and OnFrequencyData gets two helpers and two cookies,
                // one for each event.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // m_OnFrequencyDataDelegate is the only field filled in, so remove_OnFrequencyData
                // is the only remove method that can match this helper.
                pEventSinkHelper.m_OnFrequencyDataDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnFrequencyData event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnFrequencyData(_ILineGroupEvents_OnFrequencyDataEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Includes helpers for every event. Removing the last OnFrequencyData handler
                    // still keeps the connection if, for example, an OnRing handler remains.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // The null test skips helpers created for other events, whose
                        // m_OnFrequencyDataDelegate was never set, so Equals is called only on a
                        // non-null delegate.
                        if (((pEventSinkHelper.m_OnFrequencyDataDelegate != null) 
                                    && pEventSinkHelper.m_OnFrequencyDataDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            // With three helpers listed, count is 3 here. Two remain after
                            // RemoveAt, so the connection point is kept.
                            if ((count > 1)) {
                                break;
                            }
                            // With a single helper listed, count is 1 and the list is now empty,
                            // so the shared connection point is released.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnTTYDetection event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnTTYDetection(_ILineGroupEvents_OnTTYDetectionEventHandler pDelegate) {
            // The lock object is the provider instance, so any other code that locks on this same
            // object also blocks these methods.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                // The cookie is written only after Advise returns, so it always belongs to the
                // connection that Advise created for this helper.
                pEventSinkHelper.m_dwCookie = cookie;
                pEventSinkHelper.m_OnTTYDetectionDelegate = pDelegate;
                // The helper is listed only after Advise succeeded, so every helper this method
                // lists has a cookie from the source.
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnTTYDetection event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnTTYDetection(_ILineGroupEvents_OnTTYDetectionEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    // Walks the list upward from index 0. If the same TTY handler was added twice,
                    // the earlier-added helper is the one removed.
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((pEventSinkHelper.m_OnTTYDetectionDelegate != null) 
                                    && pEventSinkHelper.m_OnTTYDetectionDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise receives the cookie that add_OnTTYDetection saved on this
                            // very helper, which ends exactly that connection.
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Released here because the list just became empty, so no helper needs
                            // the connection point any longer.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnToneDetected event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnToneDetected(_ILineGroupEvents_OnToneDetectedEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // After a full release by a remove method, m_aEventSinkHelpers is null too. Init
                // recreates it here, so the Add below never meets a null list on that path.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the helper itself to the source as the sink object, so events for
                // this connection arrive on the helper and not on the provider.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Stores the handler on the helper so tone-detected events can reach it. The
                // provider keeps no delegate of its own.
                pEventSinkHelper.m_OnToneDetectedDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnToneDetected event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnToneDetected(_ILineGroupEvents_OnToneDetectedEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Checking the list rather than the connection point also covers the state right
                // after construction, when neither has been created.
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Delegate Equals compares invocation target and method. A handler bound
                        // to a different object instance, even of the same class, does not match.
                        if (((pEventSinkHelper.m_OnToneDetectedDelegate != null) 
                                    && pEventSinkHelper.m_OnToneDetectedDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                // Stopping after one removal means a second identical tone handler
                                // stays advised until another remove call.
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // Nulling the field after ReleaseComObject stops later removes and
                            // Dispose from using the released wrapper.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnEndCall event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnEndCall(_ILineGroupEvents_OnEndCallEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Init itself runs inside this lock, so two threads adding their first handlers at
                // the same moment cannot both look up the connection point.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // A fresh helper is created on every call, and this class never reuses a helper
                // once it has been removed.
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                pEventSinkHelper.m_OnEndCallDelegate = pDelegate;
                // ArrayList.Add appends at the end. The index a helper holds shifts down by one
                // whenever an earlier helper is removed.
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnEndCall event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnEndCall(_ILineGroupEvents_OnEndCallEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Only helpers whose m_OnEndCallDelegate is set are candidates. A helper
                        // registered through any other add method is passed over, even when its
                        // handler belongs to the same object.
                        if (((pEventSinkHelper.m_OnEndCallDelegate != null) 
                                    && pEventSinkHelper.m_OnEndCallDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // If Unadvise throws, the exception leaves through the finally block.
                            // The helper is already out of the list, and the connection point is
                            // kept.
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // After this step both shared fields are null, which is the state the
                            // constructor leaves. The remove methods then return early, and the
                            // add methods run Init.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnSpecialInfo event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnSpecialInfo(_ILineGroupEvents_OnSpecialInfoEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Because only a null m_ConnectionPoint triggers Init, a connection point that is
                // already held is reused for every later handler of any event kind.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // The cookie is an int chosen by the source. This code treats it as opaque and
                // only keeps it so it can be passed back to Unadvise.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                pEventSinkHelper.m_OnSpecialInfoDelegate = pDelegate;
                // Each listed helper adds to the count that the remove methods use to decide on
                // release, whatever event it serves.
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnSpecialInfo event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnSpecialInfo(_ILineGroupEvents_OnSpecialInfoEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // If two add calls left two special-info helpers, count is 2 and the first
                    // removal keeps the connection. The second removal sees count 1 and releases
                    // it.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Passing null as the handler never matches, because the stored field must
                        // be non-null and Equals is called on it with the null argument.
                        if (((pEventSinkHelper.m_OnSpecialInfoDelegate != null) 
                                    && pEventSinkHelper.m_OnSpecialInfoDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                // Leaving the loop at once also avoids reading the element that
                                // slid into index i after RemoveAt.
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // From here on the provider holds no reference to the connection point
                            // until an add method calls Init again.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnAddressStateChange event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnAddressStateChange(_ILineGroupEvents_OnAddressStateChangeEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // If Init throws because the lookup failed, no helper is created and the
                // connection point stays null, so the next add tries the lookup again.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Each successful Advise adds one connection at the source, so the source holds as
                // many connections from this provider as there are listed helpers.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // The handler is set after the cookie, and both are written before the helper is
                // listed. Any helper a remove method finds in the list therefore has both filled
                // in.
                pEventSinkHelper.m_OnAddressStateChangeDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnAddressStateChange event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnAddressStateChange(_ILineGroupEvents_OnAddressStateChangeEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Captured before RemoveAt changes the list, which is why the test below
                    // compares with 1 and not with 0.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // The handler must equal the stored delegate by target and method. For a
                        // multicast delegate, the whole invocation list is compared.
                        if (((pEventSinkHelper.m_OnAddressStateChangeDelegate != null) 
                                    && pEventSinkHelper.m_OnAddressStateChangeDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                // Other helpers, for this or any other event, remain advised on
                                // the connection point, so it must not be released.
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // The list is cleared along with the connection point, so the next add
                            // builds a new list through Init.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnRing event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnRing(_ILineGroupEvents_OnRingEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Example: for the first OnRing handler ever added, m_ConnectionPoint is null and
                // Init runs. A second OnRing handler added later finds it set and skips Init.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Each ring handler gets its own connection and cookie, so two ring handlers mean
                // two Advise calls on the same connection point.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // The helper holds the handler reference, and the list keeps the helper reachable
                // until the matching remove call.
                pEventSinkHelper.m_OnRingDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnRing event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnRing(_ILineGroupEvents_OnRingEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    // Example: the list is [OnRing A, OnDTMF B, OnRing A]. Removing A matches at
                    // index 0, unadvises that cookie and stops, leaving [OnDTMF B, OnRing A].
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((pEventSinkHelper.m_OnRingDelegate != null) 
                                    && pEventSinkHelper.m_OnRingDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // The cookie comes from the add_OnRing call that created this helper.
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                // In that example count was 3, so the connection point stays for
                                // the two helpers that remain.
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnDTMF event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnDTMF(_ILineGroupEvents_OnDTMFEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Skipped whenever any handler of any event is still registered, because the
                // connection point is then still held.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // If Advise fails, the helper is simply dropped: it is not listed and this method
                // keeps no other reference to it.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Stored on m_OnDTMFDelegate, the only field that remove_OnDTMF inspects.
                pEventSinkHelper.m_OnDTMFDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnDTMF event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnDTMF(_ILineGroupEvents_OnDTMFEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // A null list means nothing is registered at all, so there is nothing to unadvise.
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Helpers for OnDTMFTimeOut use a different field. A handler registered
                        // for both events has to be removed from each one separately.
                        if (((pEventSinkHelper.m_OnDTMFDelegate != null) 
                                    && pEventSinkHelper.m_OnDTMFDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Ends the connection for this one helper only. Other DTMF helpers
                            // keep their own cookies and stay connected.
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Reached only when this DTMF helper was the very last listed helper
                            // of any kind.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds new OnDTMFTimeOut event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnDTMFTimeOut(_ILineGroupEvents_OnDTMFTimeOutEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // The null check and Init run under the same lock as the Advise below, so a remove
                // on another thread cannot release the connection point between them.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // The out cookie lands in a local first and is copied onto the helper on the next
                // line.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                pEventSinkHelper.m_OnDTMFTimeOutDelegate = pDelegate;
                // Once the helper is listed, the count-based release in every remove method takes
                // it into account.
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnDTMFTimeOut event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnDTMFTimeOut(_ILineGroupEvents_OnDTMFTimeOutEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // An empty but non-null list makes the loop run zero times and change nothing.
                    // That state occurs when Advise failed right after Init.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // A match needs a non-null m_OnDTMFTimeOutDelegate that equals the
                        // argument. The first such helper in add order is the one removed.
                        if (((pEventSinkHelper.m_OnDTMFTimeOutDelegate != null) 
                                    && pEventSinkHelper.m_OnDTMFTimeOutDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                // A count above one before removal means the list is not empty
                                // now.
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // The next add call will look the connection point up again through
                            // the container.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnConnected event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnConnected(_ILineGroupEvents_OnConnectedEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // The connection point is obtained only when it is needed, so a provider that
                // never gets a handler makes no COM call on its container.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Under connection-point rules, the source keeps a reference to the helper as its
                // sink until Unadvise is called with this cookie.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // m_OnConnectedDelegate marks this helper as one that belongs to OnConnected when
                // removing.
                pEventSinkHelper.m_OnConnectedDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnConnected event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnConnected(_ILineGroupEvents_OnConnectedEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    // The loop bound is the count taken before any removal. This works only
                    // because the loop exits right after its single RemoveAt.
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((pEventSinkHelper.m_OnConnectedDelegate != null) 
                                    && pEventSinkHelper.m_OnConnectedDelegate.Equals(pDelegate))) {
                            // RemoveAt(i) shifts every later helper down by one index, so their
                            // positions change but their cookies do not.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Example: a single OnConnected handler is listed, so count is 1. It
                            // is removed and unadvised, and the connection point is released here.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnIdle event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnIdle(_ILineGroupEvents_OnIdleEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // This is also true after Dispose, which nulls the connection point. Adding
                // afterwards calls Init again, and Init starts a new empty helper list.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Advise takes the helper object, not the delegate, as the sink it registers with
                // the source.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                pEventSinkHelper.m_OnIdleDelegate = pDelegate;
                // From here until it is removed, this helper keeps both its cookie and the idle
                // handler.
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnIdle event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnIdle(_ILineGroupEvents_OnIdleEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Removing an idle handler before any add does nothing, and so does removing it a
                // second time after its only add.
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // The parameter fixes the delegate type, and only m_OnIdleDelegate is
                        // compared with it.
                        if (((pEventSinkHelper.m_OnIdleDelegate != null) 
                                    && pEventSinkHelper.m_OnIdleDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                // Other helpers still depend on the shared connection point, so it
                                // stays.
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // Both the connection point and the list are cleared after the
                            // release, so no released wrapper remains for later calls.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnDisConnected event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnDisConnected(_ILineGroupEvents_OnDisConnectedEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Init runs under the lock, so the connection point lookup and the list creation
                // finish before any other add or remove can see them.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Each handler gets one connection, so adding n disconnect handlers makes n Advise
                // calls.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Only m_OnDisConnectedDelegate is filled in on this helper.
                pEventSinkHelper.m_OnDisConnectedDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnDisConnected event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnDisConnected(_ILineGroupEvents_OnDisConnectedEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Example: one OnDisConnected helper and one OnIdle helper are listed, so
                    // count is 2. Removing the disconnect handler keeps the connection point for
                    // the idle helper.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // A helper whose m_OnDisConnectedDelegate is null was added for another
                        // event and is skipped.
                        if (((pEventSinkHelper.m_OnDisConnectedDelegate != null) 
                                    && pEventSinkHelper.m_OnDisConnectedDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Ends only this helper's connection. In the example, the idle helper
                            // keeps its own cookie.
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnCallStateChange event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnCallStateChange(_ILineGroupEvents_OnCallStateChangeEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // The test looks at the connection point and not at the list. After Dispose, which
                // leaves the list set, Init still runs and replaces the list.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // The cookie returned for this helper is the only value Unadvise accepts to end
                // its connection.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // The call-state handler is attached to this helper alone.
                pEventSinkHelper.m_OnCallStateChangeDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnCallStateChange event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnCallStateChange(_ILineGroupEvents_OnCallStateChangeEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // The number of helpers before removal, across all events. Only a value of
                    // exactly 1 leads to the release below.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // If the same call-state handler was added three times, three helpers
                        // match, and each call removes one of them, oldest first.
                        if (((pEventSinkHelper.m_OnCallStateChangeDelegate != null) 
                                    && pEventSinkHelper.m_OnCallStateChangeDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // The last helper is gone, so the wrapper for the connection point is
                            // released.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnCallerID event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnCallerID(_ILineGroupEvents_OnCallerIDEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // The first add of any event does the container lookup, and later adds skip it.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // An exception from Advise propagates to the caller of this add method, with the
                // lock released and the list unchanged.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Holds the caller ID handler, the only delegate this helper carries.
                pEventSinkHelper.m_OnCallerIDDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnCallerID event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnCallerID(_ILineGroupEvents_OnCallerIDEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // With no list there are no handlers, so the method returns without doing
                // anything.
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // The comparison uses delegate equality, not reference identity, so a
                        // newly created but equal delegate removes the earlier registration.
                        if (((pEventSinkHelper.m_OnCallerIDDelegate != null) 
                                    && pEventSinkHelper.m_OnCallerIDDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                // count was above one, so helpers remain and the connection point
                                // is still needed.
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // The connection point has been released and both fields are cleared;
                            // the next add rebuilds them.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnHold event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnHold(_ILineGroupEvents_OnHoldEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Skipped when an earlier add of any kind left a connection point in place.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Registers a new sink for the hold handler and returns its cookie.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Sets m_OnHoldDelegate, the one field that remove_OnHold inspects.
                pEventSinkHelper.m_OnHoldDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnHold event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnHold(_ILineGroupEvents_OnHoldEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    // Scans in add order and stops at the first hold helper whose handler equals
                    // the argument.
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((pEventSinkHelper.m_OnHoldDelegate != null) 
                                    && pEventSinkHelper.m_OnHoldDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise uses the cookie that this helper received in add_OnHold.
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Reached only when count was 1 before removal, so the list is now
                            // empty.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnGenerateComplete event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnGenerateComplete(_ILineGroupEvents_OnGenerateCompleteEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // This also reruns Init after the last handler of any event was removed.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Each helper is its own sink, so the source tracks one connection per
                // generate-complete handler.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                pEventSinkHelper.m_OnGenerateCompleteDelegate = pDelegate;
                // The helper stays listed and advised until remove_OnGenerateComplete matches it.
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnGenerateComplete event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnGenerateComplete(_ILineGroupEvents_OnGenerateCompleteEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Counts every listed helper, so handlers for other events can keep the
                    // connection alive.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Helpers whose m_OnGenerateCompleteDelegate is null belong to other
                        // events and are skipped.
                        if (((pEventSinkHelper.m_OnGenerateCompleteDelegate != null) 
                                    && pEventSinkHelper.m_OnGenerateCompleteDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                // Other helpers remain, so the release is skipped.
                                break;
                            }
                            // The last helper is gone, so the wrapper for the shared connection
                            // point is released.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnMonitorMedia event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnMonitorMedia(_ILineGroupEvents_OnMonitorMediaEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // The first add of any event triggers the connection point lookup.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // If this throws, the list does not gain the helper and the finally block unlocks.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Attaches the monitor-media handler to its own helper.
                pEventSinkHelper.m_OnMonitorMediaDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnMonitorMedia event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnMonitorMedia(_ILineGroupEvents_OnMonitorMediaEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    // Example: two monitor-media handlers, C and then D, are listed. Removing D
                    // skips index 0 because C does not equal D, and matches at index 1.
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((pEventSinkHelper.m_OnMonitorMediaDelegate != null) 
                                    && pEventSinkHelper.m_OnMonitorMediaDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Ends D's connection with the cookie from its own add call.
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                // In that example count was 2, so the connection point is kept for
                                // C.
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnPlayBackComplete event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnPlayBackComplete(_ILineGroupEvents_OnPlayBackCompleteEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // No lookup happens until a handler is actually added.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Advise returns a cookie that identifies this registration at the source.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Only m_OnPlayBackCompleteDelegate is set on this helper.
                pEventSinkHelper.m_OnPlayBackCompleteDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnPlayBackComplete event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnPlayBackComplete(_ILineGroupEvents_OnPlayBackCompleteEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // When nothing is registered, there is no work to do.
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Both conditions must hold: the helper was created for playback-complete,
                        // and its handler equals the argument.
                        if (((pEventSinkHelper.m_OnPlayBackCompleteDelegate != null) 
                                    && pEventSinkHelper.m_OnPlayBackCompleteDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                // Remaining helpers still use the connection point.
                                break;
                            }
                            // No helper remains, so the connection point is released.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnNewCall event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnNewCall(_ILineGroupEvents_OnNewCallEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // The connection point is shared, so Init runs only when it is not held.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // The source gets a new sink reference and returns its cookie.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                pEventSinkHelper.m_OnNewCallDelegate = pDelegate;
                // Listing the helper makes remove_OnNewCall able to find it and makes every remove
                // method count it.
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnNewCall event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnNewCall(_ILineGroupEvents_OnNewCallEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Taken before removal. A value of 1 means this is the last helper of any
                    // kind.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // The first listed new-call helper with an equal handler is the one
                        // removed.
                        if (((pEventSinkHelper.m_OnNewCallDelegate != null) 
                                    && pEventSinkHelper.m_OnNewCallDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Example: a single new-call handler was the only registration, so
                            // count is 1 and the connection point is released here.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Cleared so that the next add recreates the connection point through
                            // Init.
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds new OnRecordComplete event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnRecordComplete(_ILineGroupEvents_OnRecordCompleteEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Init runs only while the connection point is null.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Registers the sink for this record-complete handler; the cookie is kept for
                // Unadvise.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // The handler is stored on this helper alone.
                pEventSinkHelper.m_OnRecordCompleteDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnRecordComplete event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnRecordComplete(_ILineGroupEvents_OnRecordCompleteEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // A null list means the connection was fully torn down or was never made.
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Helpers from other add methods never match here, because their
                        // record-complete field is null.
                        if (((pEventSinkHelper.m_OnRecordCompleteDelegate != null) 
                                    && pEventSinkHelper.m_OnRecordCompleteDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                // Helpers remain, so the connection point is kept.
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds new OnBusy event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnBusy(_ILineGroupEvents_OnBusyEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // The lock is held, so no other add or remove call can run between this check and
                // Init.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // A failed Advise throws before the helper is listed.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // The busy handler goes on m_OnBusyDelegate.
                pEventSinkHelper.m_OnBusyDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnBusy event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnBusy(_ILineGroupEvents_OnBusyEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // The count of helpers for all events, taken before removal.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Matches by delegate equality on m_OnBusyDelegate only.
                        if (((pEventSinkHelper.m_OnBusyDelegate != null) 
                                    && pEventSinkHelper.m_OnBusyDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // The only helper left was this one, so the connection point is
                            // released.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnDialTone event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnDialTone(_ILineGroupEvents_OnDialToneEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // If a handler for another event is registered, the existing connection point is
                // reused.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Each dial-tone handler gets its own Advise call.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                pEventSinkHelper.m_OnDialToneDelegate = pDelegate;
                // Appended to the list that all events share.
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnDialTone event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnDialTone(_ILineGroupEvents_OnDialToneEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Returns without effect if nothing was ever added.
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((pEventSinkHelper.m_OnDialToneDelegate != null) 
                                    && pEventSinkHelper.m_OnDialToneDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // The cookie saved by add_OnDialTone ends exactly this helper's
                            // connection.
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                // Stops after the first match, and the remaining helpers keep the
                                // connection point.
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnOffering event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnOffering(_ILineGroupEvents_OnOfferingEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Init runs for the first handler, or again after a full teardown.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // The helper becomes a sink on the shared connection point.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Marks this helper as an offering helper for removal.
                pEventSinkHelper.m_OnOfferingDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnOffering event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnOffering(_ILineGroupEvents_OnOfferingEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    // Bounded by the count taken before RemoveAt. This works only because the loop
                    // breaks right after removing.
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Finds the first offering helper whose handler equals the argument.
                        if (((pEventSinkHelper.m_OnOfferingDelegate != null) 
                                    && pEventSinkHelper.m_OnOfferingDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // No helpers remain, so the connection point is released.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds new OnRecordTimeOut event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnRecordTimeOut(_ILineGroupEvents_OnRecordTimeOutEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // The connection point is fetched only when it is needed.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // The source returns a cookie for this record-timeout registration.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Only the record-timeout field is set, so remove_OnRecordComplete never matches
                // this helper.
                pEventSinkHelper.m_OnRecordTimeOutDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnRecordTimeOut event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnRecordTimeOut(_ILineGroupEvents_OnRecordTimeOutEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Includes helpers of every event.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((pEventSinkHelper.m_OnRecordTimeOutDelegate != null) 
                                    && pEventSinkHelper.m_OnRecordTimeOutDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Ends this record-timeout connection.
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // The last helper was removed, so the shared connection point is
                            // released.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnSpeakState event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnSpeakState(_ILineGroupEvents_OnSpeakStateEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Skipped while any registration exists.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Each speak-state handler gets a separate connection.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // This helper holds the speak-state handler.
                pEventSinkHelper.m_OnSpeakStateDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnSpeakState event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnSpeakState(_ILineGroupEvents_OnSpeakStateEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Nothing to do if the list was never created or has been cleared.
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // A null m_OnSpeakStateDelegate means the helper belongs to another event.
                        if (((pEventSinkHelper.m_OnSpeakStateDelegate != null) 
                                    && pEventSinkHelper.m_OnSpeakStateDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                // Other registrations still rely on the connection point.
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnSpeechRecognition event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnSpeechRecognition(_ILineGroupEvents_OnSpeechRecognitionEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Init also provides the list that the Add below appends to.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper as a sink. Any exception reaches the caller after the
                // finally block unlocks.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Only the speech-recognition delegate is set.
                pEventSinkHelper.m_OnSpeechRecognitionDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnSpeechRecognition event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnSpeechRecognition(_ILineGroupEvents_OnSpeechRecognitionEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    // An index-based scan from the start of the list.
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((pEventSinkHelper.m_OnSpeechRecognitionDelegate != null) 
                                    && pEventSinkHelper.m_OnSpeechRecognitionDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise has to come before any release, because it is called on
                            // m_ConnectionPoint while that reference is still held.
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // The list is empty now, so the connection point is released.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds new OnCallInfoChanged event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnCallInfoChanged(_ILineGroupEvents_OnCallInfoChangedEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Uses the same on-demand initialization as every add method.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Opens a new connection for this call-info handler.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Stored on m_OnCallInfoChangedDelegate.
                pEventSinkHelper.m_OnCallInfoChangedDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnCallInfoChanged event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnCallInfoChanged(_ILineGroupEvents_OnCallInfoChangedEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Guards the state where nothing was added or everything was removed.
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Equality is tested on the call-info delegate field only.
                        if (((pEventSinkHelper.m_OnCallInfoChangedDelegate != null) 
                                    && pEventSinkHelper.m_OnCallInfoChangedDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                // A count above one means the connection point is kept.
                                break;
                            }
                            // The count was one, so the connection point is released.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnSetupTransferExComplete event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnSetupTransferExComplete(_ILineGroupEvents_OnSetupTransferExCompleteEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // The first registration of any kind sets up the connection point.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Registers the sink and returns its cookie.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                pEventSinkHelper.m_OnSetupTransferExCompleteDelegate = pDelegate;
                // Listed for later removal and for the shared count.
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnSetupTransferExComplete event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnSetupTransferExComplete(_ILineGroupEvents_OnSetupTransferExCompleteEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // A snapshot of the helper count taken before removal.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Matches the first setup-transfer helper in add order.
                        if (((pEventSinkHelper.m_OnSetupTransferExCompleteDelegate != null) 
                                    && pEventSinkHelper.m_OnSetupTransferExCompleteDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Released once the last helper of any kind is gone.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnGatherDigitsTerminated event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnGatherDigitsTerminated(_ILineGroupEvents_OnGatherDigitsTerminatedEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // The lookup happens only while no connection point is held.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Each gather-digits handler gets its own Advise call.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Sets the gather-digits field only.
                pEventSinkHelper.m_OnGatherDigitsTerminatedDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnGatherDigitsTerminated event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnGatherDigitsTerminated(_ILineGroupEvents_OnGatherDigitsTerminatedEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Helpers of all kinds are counted.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Compared by delegate equality.
                        if (((pEventSinkHelper.m_OnGatherDigitsTerminatedDelegate != null) 
                                    && pEventSinkHelper.m_OnGatherDigitsTerminatedDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                // Other helpers remain, so the connection point is kept.
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // The list is cleared together with the connection point.
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnSilence event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnSilence(_ILineGroupEvents_OnSilenceEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // The connection point is reused if it is already held.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // This registration is separate from OnSilenceStart and OnSilenceEnd, which
                // register their own helpers.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Holds only the silence handler.
                pEventSinkHelper.m_OnSilenceDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnSilence event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnSilence(_ILineGroupEvents_OnSilenceEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Nothing is registered, so the method returns.
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Only helpers from add_OnSilence match, because silence-start and
                        // silence-end helpers use other fields.
                        if (((pEventSinkHelper.m_OnSilenceDelegate != null) 
                                    && pEventSinkHelper.m_OnSilenceDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // The last helper was removed, so the connection point is released.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnWaveInBuffer event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnWaveInBuffer(_ILineGroupEvents_OnWaveInBufferEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // The connection point is looked up only when it is needed.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // A new sink connection for the wave-in handler.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Sets the wave-in field.
                pEventSinkHelper.m_OnWaveInBufferDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnWaveInBuffer event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnWaveInBuffer(_ILineGroupEvents_OnWaveInBufferEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // The count of every helper before removal.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((pEventSinkHelper.m_OnWaveInBufferDelegate != null) 
                                    && pEventSinkHelper.m_OnWaveInBufferDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Ends this wave-in connection with its own cookie.
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                // Remaining helpers keep the connection point.
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnWaveOutBuffer event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnWaveOutBuffer(_ILineGroupEvents_OnWaveOutBufferEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Init runs only if no connection point is held.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Registers this wave-out helper.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Sets the wave-out field only, so remove_OnWaveInBuffer ignores this helper.
                pEventSinkHelper.m_OnWaveOutBufferDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnWaveOutBuffer event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnWaveOutBuffer(_ILineGroupEvents_OnWaveOutBufferEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Guards the state where nothing is registered.
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // The first equal wave-out handler in add order is the one removed.
                        if (((pEventSinkHelper.m_OnWaveOutBufferDelegate != null) 
                                    && pEventSinkHelper.m_OnWaveOutBufferDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Released once nothing remains.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnDevSpecific event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnDevSpecific(_ILineGroupEvents_OnDevSpecificEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // The same on-demand check as every add method.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Each device-specific handler gets one connection.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Sets the device-specific field only; OnDevSpecificFeature helpers are kept
                // separate.
                pEventSinkHelper.m_OnDevSpecificDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnDevSpecific event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnDevSpecific(_ILineGroupEvents_OnDevSpecificEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // All kinds of helpers are counted.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Skips helpers registered through add_OnDevSpecificFeature.
                        if (((pEventSinkHelper.m_OnDevSpecificDelegate != null) 
                                    && pEventSinkHelper.m_OnDevSpecificDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Released once the list is empty.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds new OnDevSpecificFeature event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnDevSpecificFeature(_ILineGroupEvents_OnDevSpecificFeatureEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Initializes on demand.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Advises this helper as a sink.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Sets the feature field only.
                pEventSinkHelper.m_OnDevSpecificFeatureDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnDevSpecificFeature event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnDevSpecificFeature(_ILineGroupEvents_OnDevSpecificFeatureEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // A snapshot of the count taken before removal.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Matches feature helpers only.
                        if (((pEventSinkHelper.m_OnDevSpecificFeatureDelegate != null) 
                                    && pEventSinkHelper.m_OnDevSpecificFeatureDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                // Kept when other helpers remain.
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnDataPassThrough event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnDataPassThrough(_ILineGroupEvents_OnDataPassThroughEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Init runs only if this is the first registration or follows a teardown.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Opens a connection for the pass-through handler.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Sets the pass-through field only.
                pEventSinkHelper.m_OnDataPassThroughDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnDataPassThrough event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnDataPassThrough(_ILineGroupEvents_OnDataPassThroughEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // A helper with a null pass-through field is skipped.
                        if (((pEventSinkHelper.m_OnDataPassThroughDelegate != null) 
                                    && pEventSinkHelper.m_OnDataPassThroughDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Ends this pass-through connection.
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Released because no helper is left.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnDeviceStateChanged event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnDeviceStateChanged(_ILineGroupEvents_OnDeviceStateChangedEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Reuses the connection point if one is held.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Each device-state handler gets one Advise call.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Sets the device-state field only.
                pEventSinkHelper.m_OnDeviceStateChangedDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnDeviceStateChanged event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnDeviceStateChanged(_ILineGroupEvents_OnDeviceStateChangedEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Counts all helpers before removal.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Compared by delegate equality on the device-state field.
                        if (((pEventSinkHelper.m_OnDeviceStateChangedDelegate != null) 
                                    && pEventSinkHelper.m_OnDeviceStateChangedDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // The last helper was removed, so the connection point is released.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds new OnSilenceStart event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnSilenceStart(_ILineGroupEvents_OnSilenceStartEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Initializes on demand.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Registers a sink for the silence-start handler.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Sets the silence-start field only; remove_OnSilence and remove_OnSilenceEnd do
                // not match this helper.
                pEventSinkHelper.m_OnSilenceStartDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnSilenceStart event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnSilenceStart(_ILineGroupEvents_OnSilenceStartEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Includes helpers of every event.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Only silence-start helpers can match.
                        if (((pEventSinkHelper.m_OnSilenceStartDelegate != null) 
                                    && pEventSinkHelper.m_OnSilenceStartDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Released when the list has become empty.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds new OnSilenceEnd event sink.
        /// </summary>
        /// <param name="pDelegate">New event sink.</param>
        public void add_OnSilenceEnd(_ILineGroupEvents_OnSilenceEndEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // The connection point is looked up only if none is held.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ILineGroupEvents_SinkHelper pEventSinkHelper = new _ILineGroupEvents_SinkHelper();
                int cookie = 0;
                // Each silence-end handler gets its own connection and cookie.
                this.m_ConnectionPoint.Advise(pEventSinkHelper, out cookie);
                pEventSinkHelper.m_dwCookie = cookie;
                // Sets the silence-end field only.
                pEventSinkHelper.m_OnSilenceEndDelegate = pDelegate;
                this.m_aEventSinkHelpers.Add(pEventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes existing OnSilenceEnd event sink.
        /// </summary>
        /// <param name="pDelegate">Event sink to remove.</param>
        public void remove_OnSilenceEnd(_ILineGroupEvents_OnSilenceEndEventHandler pDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // A snapshot of the count before removal.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ILineGroupEvents_SinkHelper pEventSinkHelper = ((_ILineGroupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // The first silence-end helper with an equal handler is the one removed.
                        if (((pEventSinkHelper.m_OnSilenceEndDelegate != null) 
                                    && pEventSinkHelper.m_OnSilenceEndDelegate.Equals(pDelegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                // Other helpers remain, so the connection point is kept.
                                break;
                            }
                            // Released once this was the last listed helper.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores the source object only; no COM call happens until the first add. An object that
        /// does not implement IConnectionPointContainer makes the cast throw InvalidCastException
        /// here, while null passes the cast and fails only later, inside Init.
        /// </summary>
        public _ILineGroupEvents_EventProvider(object obj) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(obj));
        }

        /// <summary>
        /// Releases the connection point, if held. SuppressFinalize afterwards keeps the runtime from
        /// running the finalizer for this object.
        /// </summary>
        public void Dispose() {
            // The helper list is not touched here. A later add sees the null connection point and
            // runs Init, which replaces the list.
            if ((this.m_ConnectionPoint != null)) { System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint); }
            // Nulling the field makes a repeated Dispose call skip the release.
            this.m_ConnectionPoint = null;
            System.GC.SuppressFinalize(this);
        }
    }
}
