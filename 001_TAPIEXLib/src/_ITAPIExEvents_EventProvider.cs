/*
 * Adapts the COM connection-point event model to .NET delegates: each handler added for one of the
 * event kinds gets its own _ITAPIExEvents_SinkHelper, which is advised on one connection point
 * obtained lazily from the container given to the constructor. The connection point and the list
 * of live sink helpers are shared by the add_ and remove_ methods. Init creates the two together
 * on the first add after construction, or after the last sink was removed. Removing a handler
 * unadvises its sink by the stored cookie, and removing the last listed sink releases the
 * connection point so the next add starts over. Dispose unadvises every listed sink and releases
 * the connection point, while the finalizer only releases it.
 */
namespace TAPIEXLib
{
  using System;
  using System.Runtime.InteropServices;
  using System.Collections;
  using System.Runtime.InteropServices.ComTypes;

  /// <summary>
  /// Registered sinks live in m_aEventSinkHelpers in subscription order, one entry per successful
  /// add call, whatever the event. Each add and remove locks on the provider instance itself, so
  /// outside code that locks the same object contends with subscription changes.
  /// </summary>
  internal sealed class _ITAPIExEvents_EventProvider :
    _ITAPIExEvents_Event,
    IDisposable
  {

    /// <summary>
    /// Is called only when m_ConnectionPoint is null, which in this class means the sink list is
    /// null too. It asks the container for the connection point of the outgoing interface named by
    /// the GUID below and starts an empty list. If FindConnectionPoint fails, the COM error comes
    /// back as an exception, both fields stay null, and the next add tries again.
    /// </summary>
    void Init()
    {
      IConnectionPoint iconnectionPoint = null;
      // The interface ID is passed by ref because FindConnectionPoint takes it that way; it has to
      // match an outgoing interface the container exposes, or the lookup fails.
      Guid guid = new Guid(0xCB3A18CB, 0x781F, 0x4637, 0xAE, 0x73, 0x4E, 0xC0, 0xB0, 0xF7, 0xB2, 0xE3);
      // The connection point comes back through the out parameter, and this class later releases
      // the reference with Marshal.ReleaseComObject.
      m_ConnectionPointContainer.FindConnectionPoint(ref guid, out iconnectionPoint);
      m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)iconnectionPoint;
      // The list is created only together with the connection point, so in normal use the two
      // fields are either both set or both null.
      m_aEventSinkHelpers = new ArrayList();
    }

    /// <summary>
    /// Subscribes one handler to OnRequestMakeCall by registering a dedicated sink helper with the
    /// connection point. Calling it twice with the same delegate gives two sinks and two cookies.
    /// </summary>
    public void add_OnRequestMakeCall(_ITAPIExEvents_OnRequestMakeCallEventHandler handler)
    {
      // The lock makes Init, Advise and the list insert one step as seen by other add_ and remove_
      // calls on this provider, so two first subscribers cannot both run Init.
      lock(this)
      {
        // Lazy connection: nothing is requested from the container until a handler is added. After
        // the last removal, the null connection point makes this run Init again.
        if(null == m_ConnectionPoint)
          Init();

        // A new helper per handler, rather than one shared sink, gives each subscription its own
        // cookie so it can be unadvised on its own.
        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        // Advise registers the helper with the COM source and returns the cookie for this
        // registration. If it throws, the helper never reaches the list.
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        // The cookie is kept on the helper because the remove_ methods and Dispose need it for
        // Unadvise.
        sinkHelper.m_dwCookie = cookie;
        // Only this event's delegate field is set on the helper, and the remove_ methods find
        // their sinks by which field is non-null. A null handler is not rejected, which leaves a
        // listed sink whose field stays null.
        sinkHelper.m_OnRequestMakeCallDelegate = handler;
        // Appending keeps subscription order, and that order decides which of two equal handlers a
        // later remove_ drops first.
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Unsubscribes the first listed sink whose OnRequestMakeCall delegate equals the given
    /// handler. A handler that was never added, or a null handler, matches nothing, and the call
    /// then changes no state.
    /// </summary>
    public void remove_OnRequestMakeCall(_ITAPIExEvents_OnRequestMakeCallEventHandler handler)
    {
      lock(this)
      {
        // A null list means no sink is registered: nothing was added yet, the last sink was
        // removed, or Dispose ran.
        if(null == m_aEventSinkHelpers)
          return;

        // cnt is the count before any removal and is read once. The loop stays in range only
        // because it stops right after its single RemoveAt.
        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          // Only add_ methods insert into the list, and they insert only sink helpers, so this
          // cast holds for each entry.
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          // Delegate Equals compares target and method, so a separately created delegate for the
          // same method on the same object still matches. Sinks added for other events have this
          // field null and are skipped before Equals is reached.
          if(null != sinkHelper.m_OnRequestMakeCallDelegate && sinkHelper.m_OnRequestMakeCallDelegate.Equals(handler))
          {
            // The entry leaves the list before Unadvise, so the entries after index i shift down
            // by one.
            m_aEventSinkHelpers.RemoveAt(i);
            // Unadvise with the stored cookie tells the source to drop this one registration; the
            // other sinks stay advised.
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            // cnt counted the list before RemoveAt, so 1 means the list is now empty. Example:
            // with three sinks cnt is 3 and the connection point stays; after two removals, the
            // third remove_ sees cnt 1 and disconnects.
            if(1 == cnt)
            {
              // Releasing the wrapper once no sink remains means the next add gets a fresh
              // connection point from Init instead of reusing this one.
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              // Both fields are nulled together. The next add_ then passes its null test and runs
              // Init, and remove_ calls return at their null check.
              m_aEventSinkHelpers = null;
            }
            // Stops after one match. Because cnt was captured before removal, going on would index
            // past the shortened list, and a duplicate handler keeps its other sinks.
            break;
          }
        }
      }
    }

    /// <summary>
    /// Registers an OnDataPassThrough handler through its own advised sink. If this is the first
    /// subscription of any event since construction or since the last sink went away, Init connects
    /// first.
    /// </summary>
    public void add_OnDataPassThrough(_ITAPIExEvents_OnDataPassThroughEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnDataPassThroughDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Looks only at sinks whose OnDataPassThrough delegate is set, so handlers for the other
    /// events, which share the same list and connection point, are never touched.
    /// </summary>
    public void remove_OnDataPassThrough(_ITAPIExEvents_OnDataPassThroughEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnDataPassThroughDelegate && sinkHelper.m_OnDataPassThroughDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// One Advise per call: three OnDeviceStateChanged handlers mean three sink helpers, three
    /// cookies and three list entries, all on the one shared connection point.
    /// </summary>
    public void add_OnDeviceStateChanged(_ITAPIExEvents_OnDeviceStateChangedEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnDeviceStateChangedDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Unadvises one OnDeviceStateChanged sink. The connection point is released only when that
    /// sink was the last entry in the whole list, not merely the last one for this event.
    /// </summary>
    public void remove_OnDeviceStateChanged(_ITAPIExEvents_OnDeviceStateChangedEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnDeviceStateChangedDelegate && sinkHelper.m_OnDeviceStateChangedDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            // Example: with one OnRing sink and this OnDeviceStateChanged sink listed, cnt is 2
            // here, and the connection point is kept for the OnRing sink.
            if(1 == cnt)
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
    /// Sets only m_OnSilenceStartDelegate on the new helper. The cookie and the delegate are both
    /// stored before the helper is appended to the list.
    /// </summary>
    public void add_OnSilenceStart(_ITAPIExEvents_OnSilenceStartEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnSilenceStartDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// If the same OnSilenceStart handler was added twice, one call removes only the earlier sink,
    /// and a second call is needed for the other.
    /// </summary>
    public void remove_OnSilenceStart(_ITAPIExEvents_OnSilenceStartEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnSilenceStartDelegate && sinkHelper.m_OnSilenceStartDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Subscribes an OnSilenceEnd handler. The lock orders it with each other add_ and remove_ on
    /// this provider, since they all share the list and the connection point.
    /// </summary>
    public void add_OnSilenceEnd(_ITAPIExEvents_OnSilenceEndEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnSilenceEndDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Returns at once when the list is null. Otherwise it scans from index 0 and stops at the
    /// first sink whose OnSilenceEnd delegate equals the handler.
    /// </summary>
    public void remove_OnSilenceEnd(_ITAPIExEvents_OnSilenceEndEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnSilenceEndDelegate && sinkHelper.m_OnSilenceEndDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Adds an OnFrequencyDetected subscription. After Dispose the container reference is still
    /// held, so this runs Init and connects again.
    /// </summary>
    public void add_OnFrequencyDetected(_ITAPIExEvents_OnFrequencyDetectedEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnFrequencyDetectedDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// A matching OnFrequencyDetected sink is taken off the list and then unadvised with its
    /// cookie. A handler with no match leaves both the list and the connection point as they were.
    /// </summary>
    public void remove_OnFrequencyDetected(_ITAPIExEvents_OnFrequencyDetectedEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnFrequencyDetectedDelegate && sinkHelper.m_OnFrequencyDetectedDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Creates, advises and lists one OnFrequencyData sink. The cookie that Advise returns is the
    /// only link used later to unregister it.
    /// </summary>
    public void add_OnFrequencyData(_ITAPIExEvents_OnFrequencyDataEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnFrequencyDataDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removal goes by delegate equality, not reference identity, so a delegate rebuilt from the
    /// same method and target unsubscribes an earlier OnFrequencyData registration.
    /// </summary>
    public void remove_OnFrequencyData(_ITAPIExEvents_OnFrequencyDataEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnFrequencyDataDelegate && sinkHelper.m_OnFrequencyDataDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Registers an OnPhoneStateChanged handler. If Advise throws, the exception leaves the lock
    /// with no list entry added, while a connection point obtained by Init during this call stays
    /// held.
    /// </summary>
    public void add_OnPhoneStateChanged(_ITAPIExEvents_OnPhoneStateChangedEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnPhoneStateChangedDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Unsubscribes one OnPhoneStateChanged handler. When it was the only listed sink, the
    /// connection point is released and the provider returns to its unconnected state.
    /// </summary>
    public void remove_OnPhoneStateChanged(_ITAPIExEvents_OnPhoneStateChangedEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnPhoneStateChangedDelegate && sinkHelper.m_OnPhoneStateChangedDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Subscribes to OnTTYDetection with a dedicated helper, so its cookie can be unadvised without
    /// affecting other subscriptions, even ones whose delegates target the same object.
    /// </summary>
    public void add_OnTTYDetection(_ITAPIExEvents_OnTTYDetectionEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnTTYDetectionDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Finds the OnTTYDetection sink by scanning the shared list in subscription order, so the cost
    /// grows with the total number of sinks across all events.
    /// </summary>
    public void remove_OnTTYDetection(_ITAPIExEvents_OnTTYDetectionEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnTTYDetectionDelegate && sinkHelper.m_OnTTYDetectionDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Adds an OnLineReply handler. After a successful call the list holds one more entry, at the
    /// end, whose only set delegate field is m_OnLineReplyDelegate.
    /// </summary>
    public void add_OnLineReply(_ITAPIExEvents_OnLineReplyEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnLineReplyDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes at most one OnLineReply sink per call. Calling it on a provider that was never
    /// subscribed returns at the null list check without touching the container.
    /// </summary>
    public void remove_OnLineReply(_ITAPIExEvents_OnLineReplyEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnLineReplyDelegate && sinkHelper.m_OnLineReplyDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Registers an OnToneDetected handler. Only the first subscriber after an unconnected state
    /// pays for FindConnectionPoint; later ones pay only for Advise.
    /// </summary>
    public void add_OnToneDetected(_ITAPIExEvents_OnToneDetectedEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnToneDetectedDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Drops one OnToneDetected sink. The null test on the field keeps Equals from being called on
    /// sinks that belong to other events.
    /// </summary>
    public void remove_OnToneDetected(_ITAPIExEvents_OnToneDetectedEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnToneDetectedDelegate && sinkHelper.m_OnToneDetectedDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Subscribes an OnEndCall handler by advising a new sink. The provider keeps the helper
    /// reachable by holding it in the list until a remove_ or Dispose drops it.
    /// </summary>
    public void add_OnEndCall(_ITAPIExEvents_OnEndCallEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnEndCallDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes the first equal OnEndCall sink. Because cnt was read before RemoveAt, the test for 1
    /// asks whether this sink was the only entry before the call.
    /// </summary>
    public void remove_OnEndCall(_ITAPIExEvents_OnEndCallEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnEndCallDelegate && sinkHelper.m_OnEndCallDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Adds a handler for OnSpecialInfo. The lock covers the whole sequence of connecting, advising
    /// and listing, so a concurrent remove_ never sees a half-listed sink.
    /// </summary>
    public void add_OnSpecialInfo(_ITAPIExEvents_OnSpecialInfoEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnSpecialInfoDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Unsubscribes an OnSpecialInfo handler. Example: sinks listed as OnSpecialInfo A, OnRing B,
    /// OnSpecialInfo A; removing A hits index 0, cnt is 3, the connection point stays, and the
    /// later A remains advised.
    /// </summary>
    public void remove_OnSpecialInfo(_ITAPIExEvents_OnSpecialInfoEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnSpecialInfoDelegate && sinkHelper.m_OnSpecialInfoDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Registers an OnPhoneButton handler on the shared connection point, calling Init first when
    /// none is held.
    /// </summary>
    public void add_OnPhoneButton(_ITAPIExEvents_OnPhoneButtonEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnPhoneButtonDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Scans for the first OnPhoneButton sink equal to the handler, removes it from the list,
    /// unadvises its cookie, and disconnects only if the list held just that sink.
    /// </summary>
    public void remove_OnPhoneButton(_ITAPIExEvents_OnPhoneButtonEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnPhoneButtonDelegate && sinkHelper.m_OnPhoneButtonDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Adds an OnLineDynamicCreate subscription. Each call gets its own cookie, even when the same
    /// handler is already listed.
    /// </summary>
    public void add_OnLineDynamicCreate(_ITAPIExEvents_OnLineDynamicCreateEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnLineDynamicCreateDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes one OnLineDynamicCreate sink. Sinks whose delegate fields are all null, left by null
    /// handlers, are never matched here.
    /// </summary>
    public void remove_OnLineDynamicCreate(_ITAPIExEvents_OnLineDynamicCreateEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnLineDynamicCreateDelegate && sinkHelper.m_OnLineDynamicCreateDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Subscribes to OnLineDynamicRemove. A sink is appended only after Advise has returned its
    /// cookie, so every listed helper carries a cookie from a successful Advise.
    /// </summary>
    public void add_OnLineDynamicRemove(_ITAPIExEvents_OnLineDynamicRemoveEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnLineDynamicRemoveDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Unadvises and forgets one OnLineDynamicRemove sink. With an empty list, cnt is 0 and the
    /// loop body never runs.
    /// </summary>
    public void remove_OnLineDynamicRemove(_ITAPIExEvents_OnLineDynamicRemoveEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnLineDynamicRemoveDelegate && sinkHelper.m_OnLineDynamicRemoveDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Registers an OnPhoneDynamicCreate handler through a new sink helper advised on the
    /// connection point, connecting first if needed.
    /// </summary>
    public void add_OnPhoneDynamicCreate(_ITAPIExEvents_OnPhoneDynamicCreateEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnPhoneDynamicCreateDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes the first OnPhoneDynamicCreate sink equal to the handler. A match found later in the
    /// list still triggers release if cnt was 1, which can only happen at index 0.
    /// </summary>
    public void remove_OnPhoneDynamicCreate(_ITAPIExEvents_OnPhoneDynamicCreateEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnPhoneDynamicCreateDelegate && sinkHelper.m_OnPhoneDynamicCreateDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Adds an OnPhoneDynamicRemove handler. The helper's other delegate fields are left as the
    /// helper constructs them, so only this event's remove_ can match it.
    /// </summary>
    public void add_OnPhoneDynamicRemove(_ITAPIExEvents_OnPhoneDynamicRemoveEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnPhoneDynamicRemoveDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes one OnPhoneDynamicRemove subscription, working on the same shared list the other
    /// events use.
    /// </summary>
    public void remove_OnPhoneDynamicRemove(_ITAPIExEvents_OnPhoneDynamicRemoveEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnPhoneDynamicRemoveDelegate && sinkHelper.m_OnPhoneDynamicRemoveDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Subscribes to OnAddressStateChange by advising a new sink on the shared connection point and
    /// appending it.
    /// </summary>
    public void add_OnAddressStateChange(_ITAPIExEvents_OnAddressStateChangeEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnAddressStateChangeDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Drops the first OnAddressStateChange sink whose delegate equals the handler. The break right
    /// after the match keeps the stale cnt from walking past the shortened list.
    /// </summary>
    public void remove_OnAddressStateChange(_ITAPIExEvents_OnAddressStateChangeEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnAddressStateChangeDelegate && sinkHelper.m_OnAddressStateChangeDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Registers an OnDataATCMDMode handler. If the connection point was released by an earlier
    /// last removal, Init fetches a new one from the same container.
    /// </summary>
    public void add_OnDataATCMDMode(_ITAPIExEvents_OnDataATCMDModeEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnDataATCMDModeDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Unsubscribes one OnDataATCMDMode handler and releases the connection point when the list had
    /// exactly one entry before the call.
    /// </summary>
    public void remove_OnDataATCMDMode(_ITAPIExEvents_OnDataATCMDModeEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnDataATCMDModeDelegate && sinkHelper.m_OnDataATCMDModeDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Adds an OnRing handler with its own sink and cookie, appended after any sinks already listed
    /// for this or other events.
    /// </summary>
    public void add_OnRing(_ITAPIExEvents_OnRingEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnRingDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes one OnRing sink. Equality is judged by the delegate, so two different handler
    /// methods on one object stay separate subscriptions.
    /// </summary>
    public void remove_OnRing(_ITAPIExEvents_OnRingEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnRingDelegate && sinkHelper.m_OnRingDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Subscribes to OnDTMF. Because each handler gets its own Advise, the source holds as many
    /// registrations for this provider as there are listed sinks.
    /// </summary>
    public void add_OnDTMF(_ITAPIExEvents_OnDTMFEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnDTMFDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Unadvises the first OnDTMF sink equal to the handler. Sinks for OnDTMFTimeOut have their own
    /// field and are never matched here.
    /// </summary>
    public void remove_OnDTMF(_ITAPIExEvents_OnDTMFEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnDTMFDelegate && sinkHelper.m_OnDTMFDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Registers an OnDTMFTimeOut handler through a newly advised sink on the shared connection
    /// point.
    /// </summary>
    public void add_OnDTMFTimeOut(_ITAPIExEvents_OnDTMFTimeOutEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnDTMFTimeOutDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes one OnDTMFTimeOut sink. A handler added once and removed twice finds no match the
    /// second time and leaves the state as it was.
    /// </summary>
    public void remove_OnDTMFTimeOut(_ITAPIExEvents_OnDTMFTimeOutEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnDTMFTimeOutDelegate && sinkHelper.m_OnDTMFTimeOutDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Adds an OnConnected subscription. The lock is taken on the provider, so it also excludes
    /// concurrent subscription changes for every other event.
    /// </summary>
    public void add_OnConnected(_ITAPIExEvents_OnConnectedEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnConnectedDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes one OnConnected sink. When cnt is 2, the remaining sink keeps the connection point
    /// alive; only a later removal that sees cnt 1 releases it.
    /// </summary>
    public void remove_OnConnected(_ITAPIExEvents_OnConnectedEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnConnectedDelegate && sinkHelper.m_OnConnectedDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Subscribes an OnIdle handler, connecting lazily, advising a new helper, and storing its
    /// cookie before listing it.
    /// </summary>
    public void add_OnIdle(_ITAPIExEvents_OnIdleEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnIdleDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Unsubscribes one OnIdle handler. Returning at a null list also covers calls made after
    /// Dispose.
    /// </summary>
    public void remove_OnIdle(_ITAPIExEvents_OnIdleEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnIdleDelegate && sinkHelper.m_OnIdleDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Registers an OnDebug handler. Like the other add_ methods, it appends exactly one entry when
    /// it succeeds.
    /// </summary>
    public void add_OnDebug(_ITAPIExEvents_OnDebugEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnDebugDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes the first OnDebug sink equal to the handler, in subscription order, then unadvises
    /// it with the cookie saved at add time.
    /// </summary>
    public void remove_OnDebug(_ITAPIExEvents_OnDebugEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnDebugDelegate && sinkHelper.m_OnDebugDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Adds an OnError handler with a dedicated sink; the cookie recorded here is the one Dispose
    /// later passes to Unadvise if the sink is still listed.
    /// </summary>
    public void add_OnError(_ITAPIExEvents_OnErrorEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnErrorDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes one OnError sink. Its cookie goes to Unadvise after RemoveAt, so the list no longer
    /// holds the sink once its registration is dropped.
    /// </summary>
    public void remove_OnError(_ITAPIExEvents_OnErrorEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnErrorDelegate && sinkHelper.m_OnErrorDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Subscribes to OnDisConnected, creating the connection point on demand if no sink is
    /// currently listed.
    /// </summary>
    public void add_OnDisConnected(_ITAPIExEvents_OnDisConnectedEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnDisConnectedDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Unsubscribes one OnDisConnected handler. The last-entry check uses the whole list count, so
    /// other events' sinks keep the provider connected.
    /// </summary>
    public void remove_OnDisConnected(_ITAPIExEvents_OnDisConnectedEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnDisConnectedDelegate && sinkHelper.m_OnDisConnectedDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Registers an OnCallStateChange handler, appending its advised helper to the shared list.
    /// </summary>
    public void add_OnCallStateChange(_ITAPIExEvents_OnCallStateChangeEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnCallStateChangeDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes the first OnCallStateChange sink equal to the handler. Example: two identical
    /// handlers listed as entries 0 and 1 with nothing else; the first call removes entry 0 with
    /// cnt 2, and the second removes the new entry 0 with cnt 1 and releases the connection point.
    /// </summary>
    public void remove_OnCallStateChange(_ITAPIExEvents_OnCallStateChangeEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnCallStateChangeDelegate && sinkHelper.m_OnCallStateChangeDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Adds an OnCallerID handler via a fresh sink helper and its own Advise cookie.
    /// </summary>
    public void add_OnCallerID(_ITAPIExEvents_OnCallerIDEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnCallerIDDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Unsubscribes one OnCallerID handler, leaving other OnCallerID subscriptions with different
    /// delegates in place.
    /// </summary>
    public void remove_OnCallerID(_ITAPIExEvents_OnCallerIDEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnCallerIDDelegate && sinkHelper.m_OnCallerIDDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Subscribes to OnHold. If Init throws because the container cannot supply the connection
    /// point, no sink is created and the exception reaches the caller.
    /// </summary>
    public void add_OnHold(_ITAPIExEvents_OnHoldEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnHoldDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes one OnHold sink, releasing the connection point only when the list had a single
    /// entry before this call.
    /// </summary>
    public void remove_OnHold(_ITAPIExEvents_OnHoldEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnHoldDelegate && sinkHelper.m_OnHoldDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Registers an OnInfo handler with its own sink on the shared connection point.
    /// </summary>
    public void add_OnInfo(_ITAPIExEvents_OnInfoEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnInfoDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Drops the first OnInfo sink whose delegate equals the handler; the fixed upper bound cnt is
    /// safe because the loop ends at the match.
    /// </summary>
    public void remove_OnInfo(_ITAPIExEvents_OnInfoEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnInfoDelegate && sinkHelper.m_OnInfoDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Adds an OnGenerateComplete subscription, connecting first if no connection point is held.
    /// </summary>
    public void add_OnGenerateComplete(_ITAPIExEvents_OnGenerateCompleteEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnGenerateCompleteDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Unsubscribes one OnGenerateComplete handler. Nothing happens when no listed sink has this
    /// event's field set.
    /// </summary>
    public void remove_OnGenerateComplete(_ITAPIExEvents_OnGenerateCompleteEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnGenerateCompleteDelegate && sinkHelper.m_OnGenerateCompleteDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Subscribes an OnMonitorMedia handler by advising and listing a dedicated helper.
    /// </summary>
    public void add_OnMonitorMedia(_ITAPIExEvents_OnMonitorMediaEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnMonitorMediaDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes one OnMonitorMedia sink. After the removal, indices of later entries drop by one,
    /// which a following call will scan afresh.
    /// </summary>
    public void remove_OnMonitorMedia(_ITAPIExEvents_OnMonitorMediaEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnMonitorMediaDelegate && sinkHelper.m_OnMonitorMediaDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Registers an OnPlayBackComplete handler. Its cookie is set on the helper right after Advise
    /// and before the delegate.
    /// </summary>
    public void add_OnPlayBackComplete(_ITAPIExEvents_OnPlayBackCompleteEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnPlayBackCompleteDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Unadvises the first matching OnPlayBackComplete sink and disconnects if it was the only sink
    /// listed.
    /// </summary>
    public void remove_OnPlayBackComplete(_ITAPIExEvents_OnPlayBackCompleteEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnPlayBackCompleteDelegate && sinkHelper.m_OnPlayBackCompleteDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Adds an OnNewCall handler through a new sink advised on the shared connection point.
    /// </summary>
    public void add_OnNewCall(_ITAPIExEvents_OnNewCallEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnNewCallDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes one OnNewCall subscription, matched by delegate equality, scanning from the oldest
    /// listed sink.
    /// </summary>
    public void remove_OnNewCall(_ITAPIExEvents_OnNewCallEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnNewCallDelegate && sinkHelper.m_OnNewCallDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Subscribes to OnRecordComplete, appending one helper whose only set delegate field is
    /// m_OnRecordCompleteDelegate.
    /// </summary>
    public void add_OnRecordComplete(_ITAPIExEvents_OnRecordCompleteEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnRecordCompleteDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes one OnRecordComplete sink. OnRecordTimeOut sinks use a separate field and are left
    /// alone.
    /// </summary>
    public void remove_OnRecordComplete(_ITAPIExEvents_OnRecordCompleteEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnRecordCompleteDelegate && sinkHelper.m_OnRecordCompleteDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Registers an OnBusy handler, running Init first when the provider is unconnected.
    /// </summary>
    public void add_OnBusy(_ITAPIExEvents_OnBusyEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnBusyDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Unsubscribes one OnBusy handler and unadvises its cookie; other sinks stay advised.
    /// </summary>
    public void remove_OnBusy(_ITAPIExEvents_OnBusyEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnBusyDelegate && sinkHelper.m_OnBusyDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Adds an OnDialTone handler with its own advised sink.
    /// </summary>
    public void add_OnDialTone(_ITAPIExEvents_OnDialToneEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnDialToneDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes the first OnDialTone sink equal to the handler. The connection point is released and
    /// both fields nulled when cnt was 1.
    /// </summary>
    public void remove_OnDialTone(_ITAPIExEvents_OnDialToneEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnDialToneDelegate && sinkHelper.m_OnDialToneDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Subscribes to OnOffering via a new sink helper; several OnOffering handlers each get their
    /// own entry.
    /// </summary>
    public void add_OnOffering(_ITAPIExEvents_OnOfferingEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnOfferingDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Drops one OnOffering sink, chosen as the earliest listed whose delegate equals the handler.
    /// </summary>
    public void remove_OnOffering(_ITAPIExEvents_OnOfferingEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnOfferingDelegate && sinkHelper.m_OnOfferingDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Registers an OnRecordTimeOut handler with a dedicated sink and cookie on the shared
    /// connection point.
    /// </summary>
    public void add_OnRecordTimeOut(_ITAPIExEvents_OnRecordTimeOutEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnRecordTimeOutDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes one OnRecordTimeOut subscription, leaving the provider connected while any other
    /// sink is listed.
    /// </summary>
    public void remove_OnRecordTimeOut(_ITAPIExEvents_OnRecordTimeOutEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnRecordTimeOutDelegate && sinkHelper.m_OnRecordTimeOutDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Adds an OnSpeakState handler, connecting lazily and appending the advised helper.
    /// </summary>
    public void add_OnSpeakState(_ITAPIExEvents_OnSpeakStateEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnSpeakStateDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Unsubscribes one OnSpeakState handler; an unmatched handler makes the scan run to cnt and
    /// change nothing.
    /// </summary>
    public void remove_OnSpeakState(_ITAPIExEvents_OnSpeakStateEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnSpeakStateDelegate && sinkHelper.m_OnSpeakStateDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Subscribes to OnSpeechRecognition through a fresh sink helper advised on the connection
    /// point.
    /// </summary>
    public void add_OnSpeechRecognition(_ITAPIExEvents_OnSpeechRecognitionEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnSpeechRecognitionDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes the first OnSpeechRecognition sink equal to the handler, unadvising it by cookie.
    /// </summary>
    public void remove_OnSpeechRecognition(_ITAPIExEvents_OnSpeechRecognitionEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnSpeechRecognitionDelegate && sinkHelper.m_OnSpeechRecognitionDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Registers an OnCallInfoChanged handler; repeated registrations of one delegate create
    /// separate sinks.
    /// </summary>
    public void add_OnCallInfoChanged(_ITAPIExEvents_OnCallInfoChangedEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnCallInfoChangedDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Unsubscribes one OnCallInfoChanged handler. Only one of several equal registrations goes per
    /// call.
    /// </summary>
    public void remove_OnCallInfoChanged(_ITAPIExEvents_OnCallInfoChangedEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnCallInfoChangedDelegate && sinkHelper.m_OnCallInfoChangedDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Adds an OnSetupTransferExComplete handler by advising a dedicated helper and listing it.
    /// </summary>
    public void add_OnSetupTransferExComplete(_ITAPIExEvents_OnSetupTransferExCompleteEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnSetupTransferExCompleteDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes one OnSetupTransferExComplete sink and releases the connection point if it was the
    /// last listed entry.
    /// </summary>
    public void remove_OnSetupTransferExComplete(_ITAPIExEvents_OnSetupTransferExCompleteEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnSetupTransferExCompleteDelegate && sinkHelper.m_OnSetupTransferExCompleteDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Subscribes an OnGatherDigitsTerminated handler, running Init first when the connection point
    /// is null.
    /// </summary>
    public void add_OnGatherDigitsTerminated(_ITAPIExEvents_OnGatherDigitsTerminatedEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnGatherDigitsTerminatedDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes the first OnGatherDigitsTerminated sink whose delegate equals the handler.
    /// </summary>
    public void remove_OnGatherDigitsTerminated(_ITAPIExEvents_OnGatherDigitsTerminatedEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnGatherDigitsTerminatedDelegate && sinkHelper.m_OnGatherDigitsTerminatedDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Registers an OnSilence handler. It is kept apart from OnSilenceStart and OnSilenceEnd, which
    /// set different fields on their own helpers.
    /// </summary>
    public void add_OnSilence(_ITAPIExEvents_OnSilenceEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnSilenceDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes one OnSilence sink. Sinks for OnSilenceStart or OnSilenceEnd are never matched, even
    /// with an equal-looking delegate.
    /// </summary>
    public void remove_OnSilence(_ITAPIExEvents_OnSilenceEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnSilenceDelegate && sinkHelper.m_OnSilenceDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Adds an OnWaveInBuffer handler through a newly advised sink on the shared connection point.
    /// </summary>
    public void add_OnWaveInBuffer(_ITAPIExEvents_OnWaveInBufferEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnWaveInBufferDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Unsubscribes one OnWaveInBuffer handler by removing its list entry and unadvising its
    /// cookie.
    /// </summary>
    public void remove_OnWaveInBuffer(_ITAPIExEvents_OnWaveInBufferEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnWaveInBufferDelegate && sinkHelper.m_OnWaveInBufferDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Subscribes to OnWaveOutBuffer with its own sink helper, appended after the sinks already
    /// listed.
    /// </summary>
    public void add_OnWaveOutBuffer(_ITAPIExEvents_OnWaveOutBufferEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnWaveOutBufferDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes one OnWaveOutBuffer sink. Disconnects only when that sink was the single entry
    /// before the call.
    /// </summary>
    public void remove_OnWaveOutBuffer(_ITAPIExEvents_OnWaveOutBufferEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnWaveOutBufferDelegate && sinkHelper.m_OnWaveOutBufferDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Registers an OnPhoneDevSpecific handler with a dedicated advised sink.
    /// </summary>
    public void add_OnPhoneDevSpecific(_ITAPIExEvents_OnPhoneDevSpecificEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnPhoneDevSpecificDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes the first OnPhoneDevSpecific sink equal to the handler. OnDevSpecific sinks use
    /// another field and stay listed.
    /// </summary>
    public void remove_OnPhoneDevSpecific(_ITAPIExEvents_OnPhoneDevSpecificEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnPhoneDevSpecificDelegate && sinkHelper.m_OnPhoneDevSpecificDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Adds an OnDevSpecific handler by advising and listing a new helper.
    /// </summary>
    public void add_OnDevSpecific(_ITAPIExEvents_OnDevSpecificEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnDevSpecificDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Unsubscribes one OnDevSpecific handler; OnPhoneDevSpecific and OnDevSpecificFeature sinks
    /// are skipped by their null field here.
    /// </summary>
    public void remove_OnDevSpecific(_ITAPIExEvents_OnDevSpecificEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnDevSpecificDelegate && sinkHelper.m_OnDevSpecificDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Subscribes to OnDevSpecificFeature with a fresh sink helper and cookie on the shared
    /// connection point.
    /// </summary>
    public void add_OnDevSpecificFeature(_ITAPIExEvents_OnDevSpecificFeatureEventHandler handler)
    {
      lock(this)
      {
        if(null == m_ConnectionPoint)
          Init();

        _ITAPIExEvents_SinkHelper sinkHelper = new _ITAPIExEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnDevSpecificFeatureDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
    }

    /// <summary>
    /// Removes one OnDevSpecificFeature sink, releasing the connection point and clearing both
    /// fields if the list held only that sink.
    /// </summary>
    public void remove_OnDevSpecificFeature(_ITAPIExEvents_OnDevSpecificFeatureEventHandler handler)
    {
      lock(this)
      {
        if(null == m_aEventSinkHelpers)
          return;

        for(int i = 0, cnt = m_aEventSinkHelpers.Count; i < cnt; i++)
        {
          _ITAPIExEvents_SinkHelper sinkHelper = (_ITAPIExEvents_SinkHelper)m_aEventSinkHelpers[i];
          if(null != sinkHelper.m_OnDevSpecificFeatureDelegate && sinkHelper.m_OnDevSpecificFeatureDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if(1 == cnt)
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
    /// Runs only if Dispose was not called. It releases the connection point wrapper if one is
    /// still held, but it does not unadvise listed sinks and does not touch the container.
    /// </summary>
    ~_ITAPIExEvents_EventProvider()
    {
      // The null test covers a provider that never connected, or one whose last sink was removed
      // and whose connection point was already released.
      if(null != m_ConnectionPoint)
        Marshal.ReleaseComObject(m_ConnectionPoint);
    }

    /// <summary>
    /// Stores the container as IConnectionPointContainer. An object that does not support that
    /// interface makes the cast throw InvalidCastException here, before any event is added; no
    /// connection is made until the first add_.
    /// </summary>
    public _ITAPIExEvents_EventProvider(Object container)
    {
      m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
    }

    #region IDisposable
    /// <summary>
    /// Releases the connection point reference at once rather than waiting for the finalizer. The
    /// sinks in the list are unadvised first and the list is dropped.
    /// </summary>
    public void Dispose()
    {
      // When no connection point is held, only the fields are cleared and finalization is
      // suppressed.
      if(null != m_ConnectionPoint)
      {
        // Each listed sink is unadvised by its cookie while the connection point is still live,
        // because Unadvise is called on it.
        if(null != m_aEventSinkHelpers)
          foreach(_ITAPIExEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
        // The wrapper is released only after all listed sinks have been unadvised.
        Marshal.ReleaseComObject(m_ConnectionPoint);
      }
      // Nulling both fields returns the provider to the unconnected state. remove_ calls then
      // return at their null check, and a later add_ runs Init again from the container that is
      // still held.
      m_ConnectionPoint = null;
      m_aEventSinkHelpers = null;
      // The finalizer would only repeat the release, so it is suppressed. A second Dispose finds
      // null fields and does nothing further.
      GC.SuppressFinalize(this);
    }
    #endregion

    /// <summary>
    /// Set once by the constructor and never cleared; Init asks it for the connection point each
    /// time the provider connects.
    /// </summary>
    private IConnectionPointContainer          m_ConnectionPointContainer;

    /// <summary>
    /// Sink helpers in subscription order, one per successful add_. It is null whenever no
    /// connection has been made since construction, the last removal or Dispose, which is why the
    /// remove_ methods test this field alone.
    /// </summary>
    private ArrayList                          m_aEventSinkHelpers;

    /// <summary>
    /// The connection point all sinks are advised on. It is held from Init until the last listed
    /// sink is removed or Dispose runs.
    /// </summary>
    private IConnectionPoint                   m_ConnectionPoint;
  }
}
