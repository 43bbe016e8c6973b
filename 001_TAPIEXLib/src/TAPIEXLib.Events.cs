// Declarations of the TAPIEx ActiveX control's event types and of its control interface, written
// from what the two event providers in this folder and braneTia use. Nothing in the project raises
// or handles these events, and no member of TAPIExCtl is called, so nothing fixes the event
// parameters, the members of the source dispinterfaces or their DispIds. The plainest form that
// compiles is taken: every delegate is parameterless, the _Event interfaces hold the add_/remove_
// methods the providers implement, the source dispinterfaces carry only the IIDs the providers
// look up, and TAPIExCtl is an empty interface.
namespace TAPIEXLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Control interface of the TAPIEx control. braneTia uses it only as the type of its TAPIEX
    /// property.
    /// </summary>
    public interface TAPIExCtl {
    }
    
    /// <summary>
    /// Each line-group delegate takes no parameters and returns nothing, so a handler attached
    /// through it receives no event data. A method such as void OnAny() {} converts to every type
    /// in this list, and a method with any parameter converts to none of them. Each type here is
    /// the parameter of exactly one add_/remove_ pair in _ILineGroupEvents_Event and the type of
    /// exactly one field in _ILineGroupEvents_SinkHelper.
    /// </summary>
    public delegate void _ILineGroupEvents_OnFrequencyDetectedEventHandler();
    public delegate void _ILineGroupEvents_OnFrequencyDataEventHandler();
    /// <summary>
    /// OnTTYDetection keeps its upper-case run, and the matching add_OnTTYDetection,
    /// remove_OnTTYDetection and m_OnTTYDetectionDelegate spell it the same way. The three names
    /// are tied only by text, so a change to one spelling must be made in all three places.
    /// </summary>
    public delegate void _ILineGroupEvents_OnTTYDetectionEventHandler();
    public delegate void _ILineGroupEvents_OnToneDetectedEventHandler();
    /// <summary>
    /// OnEndCall and OnDisConnected are two separate delegate types with separate fields in the
    /// sink. A handler attached to one is not attached to the other; to react to both, a caller
    /// makes two add_ calls.
    /// </summary>
    public delegate void _ILineGroupEvents_OnEndCallEventHandler();
    public delegate void _ILineGroupEvents_OnSpecialInfoEventHandler();
    public delegate void _ILineGroupEvents_OnAddressStateChangeEventHandler();
    /// <summary>
    /// OnRing shows how the three lists line up. The delegate declared here is the parameter of
    /// add_OnRing and remove_OnRing in _ILineGroupEvents_Event and the type of m_OnRingDelegate in
    /// the sink. The sink has no member that finds a field from an event name, so only the declared
    /// types and the matching base names keep the three together.
    /// </summary>
    public delegate void _ILineGroupEvents_OnRingEventHandler();
    public delegate void _ILineGroupEvents_OnDTMFEventHandler();
    public delegate void _ILineGroupEvents_OnDTMFTimeOutEventHandler();
    public delegate void _ILineGroupEvents_OnConnectedEventHandler();
    public delegate void _ILineGroupEvents_OnIdleEventHandler();
    /// <summary>
    /// The capital C in DisConnected is part of the name and recurs in add_OnDisConnected,
    /// remove_OnDisConnected and m_OnDisConnectedDelegate. It must stay identical in all three, and
    /// in the control set's _ITAPIExEvents_OnDisConnectedEventHandler, for the names to keep
    /// matching.
    /// </summary>
    public delegate void _ILineGroupEvents_OnDisConnectedEventHandler();
    public delegate void _ILineGroupEvents_OnCallStateChangeEventHandler();
    public delegate void _ILineGroupEvents_OnCallerIDEventHandler();
    public delegate void _ILineGroupEvents_OnHoldEventHandler();
    public delegate void _ILineGroupEvents_OnGenerateCompleteEventHandler();
    public delegate void _ILineGroupEvents_OnMonitorMediaEventHandler();
    public delegate void _ILineGroupEvents_OnPlayBackCompleteEventHandler();
    /// <summary>
    /// OnNewCall and OnOffering are distinct types even though their signatures are identical. C#
    /// has no implicit conversion between different delegate types, so a value of one type can't be
    /// passed where the other is expected. Wrapping it, as new
    /// _ILineGroupEvents_OnOfferingEventHandler(handler.Invoke), is needed for that.
    /// </summary>
    public delegate void _ILineGroupEvents_OnNewCallEventHandler();
    public delegate void _ILineGroupEvents_OnRecordCompleteEventHandler();
    public delegate void _ILineGroupEvents_OnBusyEventHandler();
    public delegate void _ILineGroupEvents_OnDialToneEventHandler();
    public delegate void _ILineGroupEvents_OnOfferingEventHandler();
    public delegate void _ILineGroupEvents_OnRecordTimeOutEventHandler();
    public delegate void _ILineGroupEvents_OnSpeakStateEventHandler();
    /// <summary>
    /// OnSpeakState and OnSpeechRecognition keep the spelling used in the control set, so the 39
    /// names of this set can be matched one for one against the 52 names of _ITAPIExEvents, as the
    /// comment on the control delegates lays out.
    /// </summary>
    public delegate void _ILineGroupEvents_OnSpeechRecognitionEventHandler();
    public delegate void _ILineGroupEvents_OnCallInfoChangedEventHandler();
    public delegate void _ILineGroupEvents_OnSetupTransferExCompleteEventHandler();
    public delegate void _ILineGroupEvents_OnGatherDigitsTerminatedEventHandler();
    /// <summary>
    /// OnSilence is a separate type from OnSilenceStart and OnSilenceEnd further down. The three
    /// have separate add_/remove_ pairs and separate sink fields, so attaching to OnSilence puts
    /// nothing into m_OnSilenceStartDelegate or m_OnSilenceEndDelegate.
    /// </summary>
    public delegate void _ILineGroupEvents_OnSilenceEventHandler();
    public delegate void _ILineGroupEvents_OnWaveInBufferEventHandler();
    public delegate void _ILineGroupEvents_OnWaveOutBufferEventHandler();
    public delegate void _ILineGroupEvents_OnDevSpecificEventHandler();
    public delegate void _ILineGroupEvents_OnDevSpecificFeatureEventHandler();
    /// <summary>
    /// The last four line-group events, OnDataPassThrough through OnSilenceEnd, sit at the end of
    /// this list but second through fifth in the control list. The line-group order is the control
    /// order with the 13 control-only names removed and these four moved to the end. Nothing in the
    /// code depends on that position.
    /// </summary>
    public delegate void _ILineGroupEvents_OnDataPassThroughEventHandler();
    public delegate void _ILineGroupEvents_OnDeviceStateChangedEventHandler();
    public delegate void _ILineGroupEvents_OnSilenceStartEventHandler();
    /// <summary>
    /// This is the 39th and last line-group delegate. A new event here also needs an add_/remove_
    /// pair in _ILineGroupEvents_Event and a field in _ILineGroupEvents_SinkHelper, in the same
    /// position, for the three lists to keep their one-to-one order.
    /// </summary>
    public delegate void _ILineGroupEvents_OnSilenceEndEventHandler();
    
    /// <summary>
    /// Source dispinterface of the line group events; its IID is the one the provider's Init looks
    /// up.
    /// </summary>
    [ComImport, Guid("D5A4F9B6-6C5C-4943-8D78-A3173675FD37"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _ILineGroupEvents {
    }
    
    /// <summary>
    /// Events implemented by _ILineGroupEvents_EventProvider as add_/remove_ methods.
    /// </summary>
    public interface _ILineGroupEvents_Event {
        /// <summary>
        /// The interface holds 39 add_/remove_ pairs, 78 methods in all, one pair for each
        /// line-group delegate and in the same order. They are declared as plain methods rather
        /// than as an event, so callers write add_OnFrequencyDetected(handler) instead of using +=.
        /// An implementing class has to supply all 78 methods.
        /// </summary>
        void add_OnFrequencyDetected(_ILineGroupEvents_OnFrequencyDetectedEventHandler pDelegate);
        void remove_OnFrequencyDetected(_ILineGroupEvents_OnFrequencyDetectedEventHandler pDelegate);
        void add_OnFrequencyData(_ILineGroupEvents_OnFrequencyDataEventHandler pDelegate);
        void remove_OnFrequencyData(_ILineGroupEvents_OnFrequencyDataEventHandler pDelegate);
        void add_OnTTYDetection(_ILineGroupEvents_OnTTYDetectionEventHandler pDelegate);
        void remove_OnTTYDetection(_ILineGroupEvents_OnTTYDetectionEventHandler pDelegate);
        void add_OnToneDetected(_ILineGroupEvents_OnToneDetectedEventHandler pDelegate);
        void remove_OnToneDetected(_ILineGroupEvents_OnToneDetectedEventHandler pDelegate);
        /// <summary>
        /// add_OnEndCall and remove_OnEndCall take the same delegate type. Code that removes a
        /// handler must pass a delegate of _ILineGroupEvents_OnEndCallEventHandler, not the control
        /// set's type of the same base name, because the parameter types differ.
        /// </summary>
        void add_OnEndCall(_ILineGroupEvents_OnEndCallEventHandler pDelegate);
        void remove_OnEndCall(_ILineGroupEvents_OnEndCallEventHandler pDelegate);
        void add_OnSpecialInfo(_ILineGroupEvents_OnSpecialInfoEventHandler pDelegate);
        void remove_OnSpecialInfo(_ILineGroupEvents_OnSpecialInfoEventHandler pDelegate);
        void add_OnAddressStateChange(_ILineGroupEvents_OnAddressStateChangeEventHandler pDelegate);
        void remove_OnAddressStateChange(_ILineGroupEvents_OnAddressStateChangeEventHandler pDelegate);
        /// <summary>
        /// add_OnRing and remove_OnRing form the pair for the OnRing delegate and the
        /// m_OnRingDelegate field of the sink. The parameter is named pDelegate in every method of
        /// this interface.
        /// </summary>
        void add_OnRing(_ILineGroupEvents_OnRingEventHandler pDelegate);
        void remove_OnRing(_ILineGroupEvents_OnRingEventHandler pDelegate);
        void add_OnDTMF(_ILineGroupEvents_OnDTMFEventHandler pDelegate);
        void remove_OnDTMF(_ILineGroupEvents_OnDTMFEventHandler pDelegate);
        void add_OnDTMFTimeOut(_ILineGroupEvents_OnDTMFTimeOutEventHandler pDelegate);
        void remove_OnDTMFTimeOut(_ILineGroupEvents_OnDTMFTimeOutEventHandler pDelegate);
        void add_OnConnected(_ILineGroupEvents_OnConnectedEventHandler pDelegate);
        void remove_OnConnected(_ILineGroupEvents_OnConnectedEventHandler pDelegate);
        void add_OnIdle(_ILineGroupEvents_OnIdleEventHandler pDelegate);
        void remove_OnIdle(_ILineGroupEvents_OnIdleEventHandler pDelegate);
        void add_OnDisConnected(_ILineGroupEvents_OnDisConnectedEventHandler pDelegate);
        void remove_OnDisConnected(_ILineGroupEvents_OnDisConnectedEventHandler pDelegate);
        void add_OnCallStateChange(_ILineGroupEvents_OnCallStateChangeEventHandler pDelegate);
        void remove_OnCallStateChange(_ILineGroupEvents_OnCallStateChangeEventHandler pDelegate);
        /// <summary>
        /// add_OnCallerID takes a parameterless delegate, so the interface gives no way to pass
        /// caller data to the handler. Any such data would have to be read some other way once the
        /// handler runs.
        /// </summary>
        void add_OnCallerID(_ILineGroupEvents_OnCallerIDEventHandler pDelegate);
        void remove_OnCallerID(_ILineGroupEvents_OnCallerIDEventHandler pDelegate);
        void add_OnHold(_ILineGroupEvents_OnHoldEventHandler pDelegate);
        void remove_OnHold(_ILineGroupEvents_OnHoldEventHandler pDelegate);
        void add_OnGenerateComplete(_ILineGroupEvents_OnGenerateCompleteEventHandler pDelegate);
        void remove_OnGenerateComplete(_ILineGroupEvents_OnGenerateCompleteEventHandler pDelegate);
        void add_OnMonitorMedia(_ILineGroupEvents_OnMonitorMediaEventHandler pDelegate);
        void remove_OnMonitorMedia(_ILineGroupEvents_OnMonitorMediaEventHandler pDelegate);
        void add_OnPlayBackComplete(_ILineGroupEvents_OnPlayBackCompleteEventHandler pDelegate);
        void remove_OnPlayBackComplete(_ILineGroupEvents_OnPlayBackCompleteEventHandler pDelegate);
        void add_OnNewCall(_ILineGroupEvents_OnNewCallEventHandler pDelegate);
        void remove_OnNewCall(_ILineGroupEvents_OnNewCallEventHandler pDelegate);
        /// <summary>
        /// The completion and timeout pairs are separate methods: OnRecordComplete and
        /// OnRecordTimeOut here, and OnPlayBackComplete and OnGenerateComplete above. Each takes
        /// its own delegate type, so one handler method has to be added once for each of these
        /// events it should receive.
        /// </summary>
        void add_OnRecordComplete(_ILineGroupEvents_OnRecordCompleteEventHandler pDelegate);
        void remove_OnRecordComplete(_ILineGroupEvents_OnRecordCompleteEventHandler pDelegate);
        void add_OnBusy(_ILineGroupEvents_OnBusyEventHandler pDelegate);
        void remove_OnBusy(_ILineGroupEvents_OnBusyEventHandler pDelegate);
        void add_OnDialTone(_ILineGroupEvents_OnDialToneEventHandler pDelegate);
        void remove_OnDialTone(_ILineGroupEvents_OnDialToneEventHandler pDelegate);
        void add_OnOffering(_ILineGroupEvents_OnOfferingEventHandler pDelegate);
        void remove_OnOffering(_ILineGroupEvents_OnOfferingEventHandler pDelegate);
        void add_OnRecordTimeOut(_ILineGroupEvents_OnRecordTimeOutEventHandler pDelegate);
        void remove_OnRecordTimeOut(_ILineGroupEvents_OnRecordTimeOutEventHandler pDelegate);
        void add_OnSpeakState(_ILineGroupEvents_OnSpeakStateEventHandler pDelegate);
        void remove_OnSpeakState(_ILineGroupEvents_OnSpeakStateEventHandler pDelegate);
        void add_OnSpeechRecognition(_ILineGroupEvents_OnSpeechRecognitionEventHandler pDelegate);
        void remove_OnSpeechRecognition(_ILineGroupEvents_OnSpeechRecognitionEventHandler pDelegate);
        void add_OnCallInfoChanged(_ILineGroupEvents_OnCallInfoChangedEventHandler pDelegate);
        void remove_OnCallInfoChanged(_ILineGroupEvents_OnCallInfoChangedEventHandler pDelegate);
        void add_OnSetupTransferExComplete(_ILineGroupEvents_OnSetupTransferExCompleteEventHandler pDelegate);
        void remove_OnSetupTransferExComplete(_ILineGroupEvents_OnSetupTransferExCompleteEventHandler pDelegate);
        void add_OnGatherDigitsTerminated(_ILineGroupEvents_OnGatherDigitsTerminatedEventHandler pDelegate);
        void remove_OnGatherDigitsTerminated(_ILineGroupEvents_OnGatherDigitsTerminatedEventHandler pDelegate);
        /// <summary>
        /// add_OnSilence is distinct from add_OnSilenceStart and add_OnSilenceEnd at the end of the
        /// interface. Each pair takes its own delegate type.
        /// </summary>
        void add_OnSilence(_ILineGroupEvents_OnSilenceEventHandler pDelegate);
        void remove_OnSilence(_ILineGroupEvents_OnSilenceEventHandler pDelegate);
        void add_OnWaveInBuffer(_ILineGroupEvents_OnWaveInBufferEventHandler pDelegate);
        void remove_OnWaveInBuffer(_ILineGroupEvents_OnWaveInBufferEventHandler pDelegate);
        void add_OnWaveOutBuffer(_ILineGroupEvents_OnWaveOutBufferEventHandler pDelegate);
        void remove_OnWaveOutBuffer(_ILineGroupEvents_OnWaveOutBufferEventHandler pDelegate);
        void add_OnDevSpecific(_ILineGroupEvents_OnDevSpecificEventHandler pDelegate);
        void remove_OnDevSpecific(_ILineGroupEvents_OnDevSpecificEventHandler pDelegate);
        void add_OnDevSpecificFeature(_ILineGroupEvents_OnDevSpecificFeatureEventHandler pDelegate);
        void remove_OnDevSpecificFeature(_ILineGroupEvents_OnDevSpecificFeatureEventHandler pDelegate);
        void add_OnDataPassThrough(_ILineGroupEvents_OnDataPassThroughEventHandler pDelegate);
        void remove_OnDataPassThrough(_ILineGroupEvents_OnDataPassThroughEventHandler pDelegate);
        void add_OnDeviceStateChanged(_ILineGroupEvents_OnDeviceStateChangedEventHandler pDelegate);
        void remove_OnDeviceStateChanged(_ILineGroupEvents_OnDeviceStateChangedEventHandler pDelegate);
        void add_OnSilenceStart(_ILineGroupEvents_OnSilenceStartEventHandler pDelegate);
        void remove_OnSilenceStart(_ILineGroupEvents_OnSilenceStartEventHandler pDelegate);
        /// <summary>
        /// add_OnSilenceEnd and remove_OnSilenceEnd close the line-group interface. They mirror the
        /// order of the delegate list, and the m_OnSilenceEndDelegate field is likewise last among
        /// the sink fields.
        /// </summary>
        void add_OnSilenceEnd(_ILineGroupEvents_OnSilenceEndEventHandler pDelegate);
        void remove_OnSilenceEnd(_ILineGroupEvents_OnSilenceEndEventHandler pDelegate);
    }
    
    /// <summary>
    /// Sink advised on the connection point: the provider sets the cookie and one delegate field.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ILineGroupEvents_SinkHelper : _ILineGroupEvents {
        
        /// <summary>
        /// The connection-point cookie is an int, matching the int cookie that
        /// IConnectionPoint.Advise returns and Unadvise takes. It is a public field, so any code
        /// holding the sink can read or overwrite it. _ILineGroupEvents declares no members, so
        /// this class implements it without any method; adding members to that interface would
        /// require matching methods here.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// There are 39 delegate fields, one per line-group event, each of the exact type of its
        /// event's delegate. They are public and start out null. A field left null holds no handler
        /// for its event.
        /// </summary>
        public _ILineGroupEvents_OnFrequencyDetectedEventHandler m_OnFrequencyDetectedDelegate;
        public _ILineGroupEvents_OnFrequencyDataEventHandler m_OnFrequencyDataDelegate;
        public _ILineGroupEvents_OnTTYDetectionEventHandler m_OnTTYDetectionDelegate;
        public _ILineGroupEvents_OnToneDetectedEventHandler m_OnToneDetectedDelegate;
        public _ILineGroupEvents_OnEndCallEventHandler m_OnEndCallDelegate;
        public _ILineGroupEvents_OnSpecialInfoEventHandler m_OnSpecialInfoDelegate;
        public _ILineGroupEvents_OnAddressStateChangeEventHandler m_OnAddressStateChangeDelegate;
        /// <summary>
        /// m_OnRingDelegate sits in the same position among the fields as OnRing among the
        /// delegates and the add_/remove_ methods. Its type is
        /// _ILineGroupEvents_OnRingEventHandler, so only a delegate of that type, or a method group
        /// with no parameters and void return, can be assigned to it.
        /// </summary>
        public _ILineGroupEvents_OnRingEventHandler m_OnRingDelegate;
        public _ILineGroupEvents_OnDTMFEventHandler m_OnDTMFDelegate;
        public _ILineGroupEvents_OnDTMFTimeOutEventHandler m_OnDTMFTimeOutDelegate;
        public _ILineGroupEvents_OnConnectedEventHandler m_OnConnectedDelegate;
        public _ILineGroupEvents_OnIdleEventHandler m_OnIdleDelegate;
        public _ILineGroupEvents_OnDisConnectedEventHandler m_OnDisConnectedDelegate;
        public _ILineGroupEvents_OnCallStateChangeEventHandler m_OnCallStateChangeDelegate;
        public _ILineGroupEvents_OnCallerIDEventHandler m_OnCallerIDDelegate;
        public _ILineGroupEvents_OnHoldEventHandler m_OnHoldDelegate;
        public _ILineGroupEvents_OnGenerateCompleteEventHandler m_OnGenerateCompleteDelegate;
        public _ILineGroupEvents_OnMonitorMediaEventHandler m_OnMonitorMediaDelegate;
        public _ILineGroupEvents_OnPlayBackCompleteEventHandler m_OnPlayBackCompleteDelegate;
        public _ILineGroupEvents_OnNewCallEventHandler m_OnNewCallDelegate;
        public _ILineGroupEvents_OnRecordCompleteEventHandler m_OnRecordCompleteDelegate;
        public _ILineGroupEvents_OnBusyEventHandler m_OnBusyDelegate;
        public _ILineGroupEvents_OnDialToneEventHandler m_OnDialToneDelegate;
        public _ILineGroupEvents_OnOfferingEventHandler m_OnOfferingDelegate;
        public _ILineGroupEvents_OnRecordTimeOutEventHandler m_OnRecordTimeOutDelegate;
        public _ILineGroupEvents_OnSpeakStateEventHandler m_OnSpeakStateDelegate;
        public _ILineGroupEvents_OnSpeechRecognitionEventHandler m_OnSpeechRecognitionDelegate;
        public _ILineGroupEvents_OnCallInfoChangedEventHandler m_OnCallInfoChangedDelegate;
        public _ILineGroupEvents_OnSetupTransferExCompleteEventHandler m_OnSetupTransferExCompleteDelegate;
        public _ILineGroupEvents_OnGatherDigitsTerminatedEventHandler m_OnGatherDigitsTerminatedDelegate;
        /// <summary>
        /// m_OnSilenceDelegate, m_OnSilenceStartDelegate and m_OnSilenceEndDelegate are independent
        /// fields of three different types. Setting one leaves the other two unchanged.
        /// </summary>
        public _ILineGroupEvents_OnSilenceEventHandler m_OnSilenceDelegate;
        public _ILineGroupEvents_OnWaveInBufferEventHandler m_OnWaveInBufferDelegate;
        public _ILineGroupEvents_OnWaveOutBufferEventHandler m_OnWaveOutBufferDelegate;
        public _ILineGroupEvents_OnDevSpecificEventHandler m_OnDevSpecificDelegate;
        public _ILineGroupEvents_OnDevSpecificFeatureEventHandler m_OnDevSpecificFeatureDelegate;
        public _ILineGroupEvents_OnDataPassThroughEventHandler m_OnDataPassThroughDelegate;
        public _ILineGroupEvents_OnDeviceStateChangedEventHandler m_OnDeviceStateChangedDelegate;
        public _ILineGroupEvents_OnSilenceStartEventHandler m_OnSilenceStartDelegate;
        /// <summary>
        /// m_OnSilenceEndDelegate is the last of the 39 fields. Fields added after it should follow
        /// the delegate order so the lists stay aligned.
        /// </summary>
        public _ILineGroupEvents_OnSilenceEndEventHandler m_OnSilenceEndDelegate;
        
        /// <summary>
        /// The constructor is internal and the class is sealed, so only code in this assembly can
        /// create a sink and no type can derive from it. It sets nothing, which leaves m_dwCookie
        /// at 0 and all 39 delegate fields null until code assigns them. ClassInterfaceType.None
        /// exposes no class interface to COM, only _ILineGroupEvents.
        /// </summary>
        internal _ILineGroupEvents_SinkHelper() {
        }
    }
    
    /// <summary>
    /// Each control event delegate also takes no parameters and returns nothing. There are 52 of
    /// them: the 39 names of the line-group set plus 13 found only here. Those 13 are
    /// OnRequestMakeCall, OnPhoneStateChanged, OnLineReply, OnPhoneButton, OnLineDynamicCreate,
    /// OnLineDynamicRemove, OnPhoneDynamicCreate, OnPhoneDynamicRemove, OnDataATCMDMode, OnDebug,
    /// OnError, OnInfo and OnPhoneDevSpecific. A shared name still gives two unrelated types, so
    /// _ITAPIExEvents_OnRingEventHandler can't be assigned to _ILineGroupEvents_OnRingEventHandler
    /// without wrapping.
    /// </summary>
    public delegate void _ITAPIExEvents_OnRequestMakeCallEventHandler();
    /// <summary>
    /// OnDataPassThrough through OnSilenceEnd come second through fifth here but last in the
    /// line-group list. Within this set the order is the same in the delegates, in
    /// _ITAPIExEvents_Event and in the sink fields.
    /// </summary>
    public delegate void _ITAPIExEvents_OnDataPassThroughEventHandler();
    public delegate void _ITAPIExEvents_OnDeviceStateChangedEventHandler();
    public delegate void _ITAPIExEvents_OnSilenceStartEventHandler();
    public delegate void _ITAPIExEvents_OnSilenceEndEventHandler();
    public delegate void _ITAPIExEvents_OnFrequencyDetectedEventHandler();
    public delegate void _ITAPIExEvents_OnFrequencyDataEventHandler();
    /// <summary>
    /// OnPhoneStateChanged is one of the phone-named control events, along with OnPhoneButton, the
    /// two OnPhoneDynamic events and OnPhoneDevSpecific. None has a line-group counterpart, so each
    /// can be attached only through the control interface.
    /// </summary>
    public delegate void _ITAPIExEvents_OnPhoneStateChangedEventHandler();
    public delegate void _ITAPIExEvents_OnTTYDetectionEventHandler();
    public delegate void _ITAPIExEvents_OnLineReplyEventHandler();
    public delegate void _ITAPIExEvents_OnToneDetectedEventHandler();
    public delegate void _ITAPIExEvents_OnEndCallEventHandler();
    public delegate void _ITAPIExEvents_OnSpecialInfoEventHandler();
    public delegate void _ITAPIExEvents_OnPhoneButtonEventHandler();
    /// <summary>
    /// The four dynamic create and remove events, for line and for phone, are separate types. A
    /// handler for additions and one for removals must be added with separate add_ calls, and each
    /// is kept in its own sink field.
    /// </summary>
    public delegate void _ITAPIExEvents_OnLineDynamicCreateEventHandler();
    public delegate void _ITAPIExEvents_OnLineDynamicRemoveEventHandler();
    public delegate void _ITAPIExEvents_OnPhoneDynamicCreateEventHandler();
    public delegate void _ITAPIExEvents_OnPhoneDynamicRemoveEventHandler();
    public delegate void _ITAPIExEvents_OnAddressStateChangeEventHandler();
    /// <summary>
    /// OnDataATCMDMode keeps its upper-case run, and add_OnDataATCMDMode, remove_OnDataATCMDMode
    /// and m_OnDataATCMDModeDelegate repeat it exactly.
    /// </summary>
    public delegate void _ITAPIExEvents_OnDataATCMDModeEventHandler();
    public delegate void _ITAPIExEvents_OnRingEventHandler();
    public delegate void _ITAPIExEvents_OnDTMFEventHandler();
    public delegate void _ITAPIExEvents_OnDTMFTimeOutEventHandler();
    public delegate void _ITAPIExEvents_OnConnectedEventHandler();
    public delegate void _ITAPIExEvents_OnIdleEventHandler();
    /// <summary>
    /// OnDebug and OnError, with OnInfo below, exist only in the control set. They sit between
    /// OnIdle and OnDisConnected and between OnHold and OnGenerateComplete, and the interface
    /// methods and sink fields keep those same positions.
    /// </summary>
    public delegate void _ITAPIExEvents_OnDebugEventHandler();
    public delegate void _ITAPIExEvents_OnErrorEventHandler();
    public delegate void _ITAPIExEvents_OnDisConnectedEventHandler();
    public delegate void _ITAPIExEvents_OnCallStateChangeEventHandler();
    public delegate void _ITAPIExEvents_OnCallerIDEventHandler();
    public delegate void _ITAPIExEvents_OnHoldEventHandler();
    public delegate void _ITAPIExEvents_OnInfoEventHandler();
    public delegate void _ITAPIExEvents_OnGenerateCompleteEventHandler();
    public delegate void _ITAPIExEvents_OnMonitorMediaEventHandler();
    public delegate void _ITAPIExEvents_OnPlayBackCompleteEventHandler();
    public delegate void _ITAPIExEvents_OnNewCallEventHandler();
    public delegate void _ITAPIExEvents_OnRecordCompleteEventHandler();
    public delegate void _ITAPIExEvents_OnBusyEventHandler();
    public delegate void _ITAPIExEvents_OnDialToneEventHandler();
    public delegate void _ITAPIExEvents_OnOfferingEventHandler();
    public delegate void _ITAPIExEvents_OnRecordTimeOutEventHandler();
    public delegate void _ITAPIExEvents_OnSpeakStateEventHandler();
    public delegate void _ITAPIExEvents_OnSpeechRecognitionEventHandler();
    public delegate void _ITAPIExEvents_OnCallInfoChangedEventHandler();
    public delegate void _ITAPIExEvents_OnSetupTransferExCompleteEventHandler();
    public delegate void _ITAPIExEvents_OnGatherDigitsTerminatedEventHandler();
    public delegate void _ITAPIExEvents_OnSilenceEventHandler();
    public delegate void _ITAPIExEvents_OnWaveInBufferEventHandler();
    public delegate void _ITAPIExEvents_OnWaveOutBufferEventHandler();
    /// <summary>
    /// OnPhoneDevSpecific comes just before OnDevSpecific and OnDevSpecificFeature. The three are
    /// distinct types, so a handler for device-specific line events and one for phone events are
    /// attached separately.
    /// </summary>
    public delegate void _ITAPIExEvents_OnPhoneDevSpecificEventHandler();
    public delegate void _ITAPIExEvents_OnDevSpecificEventHandler();
    public delegate void _ITAPIExEvents_OnDevSpecificFeatureEventHandler();
    
    /// <summary>
    /// Source dispinterface of the control's events; its IID is the one the provider's Init looks up.
    /// </summary>
    [ComImport, Guid("CB3A18CB-781F-4637-AE73-4EC0B0F7B2E3"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _ITAPIExEvents {
    }
    
    /// <summary>
    /// Events implemented by _ITAPIExEvents_EventProvider as add_/remove_ methods.
    /// </summary>
    public interface _ITAPIExEvents_Event {
        /// <summary>
        /// The interface holds 52 add_/remove_ pairs, 104 methods, in the order of the control
        /// delegates above. As in the line-group interface, these are plain methods and not an
        /// event, so += doesn't apply to a reference of this interface type.
        /// </summary>
        void add_OnRequestMakeCall(_ITAPIExEvents_OnRequestMakeCallEventHandler pDelegate);
        void remove_OnRequestMakeCall(_ITAPIExEvents_OnRequestMakeCallEventHandler pDelegate);
        void add_OnDataPassThrough(_ITAPIExEvents_OnDataPassThroughEventHandler pDelegate);
        void remove_OnDataPassThrough(_ITAPIExEvents_OnDataPassThroughEventHandler pDelegate);
        void add_OnDeviceStateChanged(_ITAPIExEvents_OnDeviceStateChangedEventHandler pDelegate);
        void remove_OnDeviceStateChanged(_ITAPIExEvents_OnDeviceStateChangedEventHandler pDelegate);
        void add_OnSilenceStart(_ITAPIExEvents_OnSilenceStartEventHandler pDelegate);
        void remove_OnSilenceStart(_ITAPIExEvents_OnSilenceStartEventHandler pDelegate);
        void add_OnSilenceEnd(_ITAPIExEvents_OnSilenceEndEventHandler pDelegate);
        void remove_OnSilenceEnd(_ITAPIExEvents_OnSilenceEndEventHandler pDelegate);
        void add_OnFrequencyDetected(_ITAPIExEvents_OnFrequencyDetectedEventHandler pDelegate);
        void remove_OnFrequencyDetected(_ITAPIExEvents_OnFrequencyDetectedEventHandler pDelegate);
        void add_OnFrequencyData(_ITAPIExEvents_OnFrequencyDataEventHandler pDelegate);
        void remove_OnFrequencyData(_ITAPIExEvents_OnFrequencyDataEventHandler pDelegate);
        void add_OnPhoneStateChanged(_ITAPIExEvents_OnPhoneStateChangedEventHandler pDelegate);
        void remove_OnPhoneStateChanged(_ITAPIExEvents_OnPhoneStateChangedEventHandler pDelegate);
        void add_OnTTYDetection(_ITAPIExEvents_OnTTYDetectionEventHandler pDelegate);
        void remove_OnTTYDetection(_ITAPIExEvents_OnTTYDetectionEventHandler pDelegate);
        /// <summary>
        /// add_OnLineReply and the other control-only pairs have no line-group equivalent. Code
        /// written against _ILineGroupEvents_Event can't reach them.
        /// </summary>
        void add_OnLineReply(_ITAPIExEvents_OnLineReplyEventHandler pDelegate);
        void remove_OnLineReply(_ITAPIExEvents_OnLineReplyEventHandler pDelegate);
        void add_OnToneDetected(_ITAPIExEvents_OnToneDetectedEventHandler pDelegate);
        void remove_OnToneDetected(_ITAPIExEvents_OnToneDetectedEventHandler pDelegate);
        void add_OnEndCall(_ITAPIExEvents_OnEndCallEventHandler pDelegate);
        void remove_OnEndCall(_ITAPIExEvents_OnEndCallEventHandler pDelegate);
        void add_OnSpecialInfo(_ITAPIExEvents_OnSpecialInfoEventHandler pDelegate);
        void remove_OnSpecialInfo(_ITAPIExEvents_OnSpecialInfoEventHandler pDelegate);
        void add_OnPhoneButton(_ITAPIExEvents_OnPhoneButtonEventHandler pDelegate);
        void remove_OnPhoneButton(_ITAPIExEvents_OnPhoneButtonEventHandler pDelegate);
        void add_OnLineDynamicCreate(_ITAPIExEvents_OnLineDynamicCreateEventHandler pDelegate);
        void remove_OnLineDynamicCreate(_ITAPIExEvents_OnLineDynamicCreateEventHandler pDelegate);
        void add_OnLineDynamicRemove(_ITAPIExEvents_OnLineDynamicRemoveEventHandler pDelegate);
        void remove_OnLineDynamicRemove(_ITAPIExEvents_OnLineDynamicRemoveEventHandler pDelegate);
        void add_OnPhoneDynamicCreate(_ITAPIExEvents_OnPhoneDynamicCreateEventHandler pDelegate);
        void remove_OnPhoneDynamicCreate(_ITAPIExEvents_OnPhoneDynamicCreateEventHandler pDelegate);
        void add_OnPhoneDynamicRemove(_ITAPIExEvents_OnPhoneDynamicRemoveEventHandler pDelegate);
        void remove_OnPhoneDynamicRemove(_ITAPIExEvents_OnPhoneDynamicRemoveEventHandler pDelegate);
        void add_OnAddressStateChange(_ITAPIExEvents_OnAddressStateChangeEventHandler pDelegate);
        void remove_OnAddressStateChange(_ITAPIExEvents_OnAddressStateChangeEventHandler pDelegate);
        void add_OnDataATCMDMode(_ITAPIExEvents_OnDataATCMDModeEventHandler pDelegate);
        void remove_OnDataATCMDMode(_ITAPIExEvents_OnDataATCMDModeEventHandler pDelegate);
        void add_OnRing(_ITAPIExEvents_OnRingEventHandler pDelegate);
        void remove_OnRing(_ITAPIExEvents_OnRingEventHandler pDelegate);
        void add_OnDTMF(_ITAPIExEvents_OnDTMFEventHandler pDelegate);
        void remove_OnDTMF(_ITAPIExEvents_OnDTMFEventHandler pDelegate);
        void add_OnDTMFTimeOut(_ITAPIExEvents_OnDTMFTimeOutEventHandler pDelegate);
        void remove_OnDTMFTimeOut(_ITAPIExEvents_OnDTMFTimeOutEventHandler pDelegate);
        void add_OnConnected(_ITAPIExEvents_OnConnectedEventHandler pDelegate);
        void remove_OnConnected(_ITAPIExEvents_OnConnectedEventHandler pDelegate);
        void add_OnIdle(_ITAPIExEvents_OnIdleEventHandler pDelegate);
        void remove_OnIdle(_ITAPIExEvents_OnIdleEventHandler pDelegate);
        /// <summary>
        /// add_OnDebug, add_OnError and add_OnInfo each take their own parameterless delegate. A
        /// single logging method can be passed to all three because a method group converts to each
        /// type separately.
        /// </summary>
        void add_OnDebug(_ITAPIExEvents_OnDebugEventHandler pDelegate);
        void remove_OnDebug(_ITAPIExEvents_OnDebugEventHandler pDelegate);
        void add_OnError(_ITAPIExEvents_OnErrorEventHandler pDelegate);
        void remove_OnError(_ITAPIExEvents_OnErrorEventHandler pDelegate);
        void add_OnDisConnected(_ITAPIExEvents_OnDisConnectedEventHandler pDelegate);
        void remove_OnDisConnected(_ITAPIExEvents_OnDisConnectedEventHandler pDelegate);
        void add_OnCallStateChange(_ITAPIExEvents_OnCallStateChangeEventHandler pDelegate);
        void remove_OnCallStateChange(_ITAPIExEvents_OnCallStateChangeEventHandler pDelegate);
        void add_OnCallerID(_ITAPIExEvents_OnCallerIDEventHandler pDelegate);
        void remove_OnCallerID(_ITAPIExEvents_OnCallerIDEventHandler pDelegate);
        void add_OnHold(_ITAPIExEvents_OnHoldEventHandler pDelegate);
        void remove_OnHold(_ITAPIExEvents_OnHoldEventHandler pDelegate);
        void add_OnInfo(_ITAPIExEvents_OnInfoEventHandler pDelegate);
        void remove_OnInfo(_ITAPIExEvents_OnInfoEventHandler pDelegate);
        void add_OnGenerateComplete(_ITAPIExEvents_OnGenerateCompleteEventHandler pDelegate);
        void remove_OnGenerateComplete(_ITAPIExEvents_OnGenerateCompleteEventHandler pDelegate);
        void add_OnMonitorMedia(_ITAPIExEvents_OnMonitorMediaEventHandler pDelegate);
        void remove_OnMonitorMedia(_ITAPIExEvents_OnMonitorMediaEventHandler pDelegate);
        void add_OnPlayBackComplete(_ITAPIExEvents_OnPlayBackCompleteEventHandler pDelegate);
        void remove_OnPlayBackComplete(_ITAPIExEvents_OnPlayBackCompleteEventHandler pDelegate);
        void add_OnNewCall(_ITAPIExEvents_OnNewCallEventHandler pDelegate);
        void remove_OnNewCall(_ITAPIExEvents_OnNewCallEventHandler pDelegate);
        void add_OnRecordComplete(_ITAPIExEvents_OnRecordCompleteEventHandler pDelegate);
        void remove_OnRecordComplete(_ITAPIExEvents_OnRecordCompleteEventHandler pDelegate);
        void add_OnBusy(_ITAPIExEvents_OnBusyEventHandler pDelegate);
        void remove_OnBusy(_ITAPIExEvents_OnBusyEventHandler pDelegate);
        void add_OnDialTone(_ITAPIExEvents_OnDialToneEventHandler pDelegate);
        void remove_OnDialTone(_ITAPIExEvents_OnDialToneEventHandler pDelegate);
        void add_OnOffering(_ITAPIExEvents_OnOfferingEventHandler pDelegate);
        void remove_OnOffering(_ITAPIExEvents_OnOfferingEventHandler pDelegate);
        void add_OnRecordTimeOut(_ITAPIExEvents_OnRecordTimeOutEventHandler pDelegate);
        void remove_OnRecordTimeOut(_ITAPIExEvents_OnRecordTimeOutEventHandler pDelegate);
        void add_OnSpeakState(_ITAPIExEvents_OnSpeakStateEventHandler pDelegate);
        void remove_OnSpeakState(_ITAPIExEvents_OnSpeakStateEventHandler pDelegate);
        void add_OnSpeechRecognition(_ITAPIExEvents_OnSpeechRecognitionEventHandler pDelegate);
        void remove_OnSpeechRecognition(_ITAPIExEvents_OnSpeechRecognitionEventHandler pDelegate);
        void add_OnCallInfoChanged(_ITAPIExEvents_OnCallInfoChangedEventHandler pDelegate);
        void remove_OnCallInfoChanged(_ITAPIExEvents_OnCallInfoChangedEventHandler pDelegate);
        void add_OnSetupTransferExComplete(_ITAPIExEvents_OnSetupTransferExCompleteEventHandler pDelegate);
        void remove_OnSetupTransferExComplete(_ITAPIExEvents_OnSetupTransferExCompleteEventHandler pDelegate);
        void add_OnGatherDigitsTerminated(_ITAPIExEvents_OnGatherDigitsTerminatedEventHandler pDelegate);
        void remove_OnGatherDigitsTerminated(_ITAPIExEvents_OnGatherDigitsTerminatedEventHandler pDelegate);
        void add_OnSilence(_ITAPIExEvents_OnSilenceEventHandler pDelegate);
        void remove_OnSilence(_ITAPIExEvents_OnSilenceEventHandler pDelegate);
        void add_OnWaveInBuffer(_ITAPIExEvents_OnWaveInBufferEventHandler pDelegate);
        void remove_OnWaveInBuffer(_ITAPIExEvents_OnWaveInBufferEventHandler pDelegate);
        void add_OnWaveOutBuffer(_ITAPIExEvents_OnWaveOutBufferEventHandler pDelegate);
        void remove_OnWaveOutBuffer(_ITAPIExEvents_OnWaveOutBufferEventHandler pDelegate);
        /// <summary>
        /// add_OnPhoneDevSpecific precedes the OnDevSpecific and OnDevSpecificFeature pairs, and
        /// the interface ends with remove_OnDevSpecificFeature, matching the last delegate.
        /// </summary>
        void add_OnPhoneDevSpecific(_ITAPIExEvents_OnPhoneDevSpecificEventHandler pDelegate);
        void remove_OnPhoneDevSpecific(_ITAPIExEvents_OnPhoneDevSpecificEventHandler pDelegate);
        void add_OnDevSpecific(_ITAPIExEvents_OnDevSpecificEventHandler pDelegate);
        void remove_OnDevSpecific(_ITAPIExEvents_OnDevSpecificEventHandler pDelegate);
        void add_OnDevSpecificFeature(_ITAPIExEvents_OnDevSpecificFeatureEventHandler pDelegate);
        void remove_OnDevSpecificFeature(_ITAPIExEvents_OnDevSpecificFeatureEventHandler pDelegate);
    }
    
    /// <summary>
    /// Sink advised on the connection point: the provider sets the cookie and one delegate field.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ITAPIExEvents_SinkHelper : _ITAPIExEvents {
        
        /// <summary>
        /// The cookie field works as in the line-group sink: an int, public and writable, matching
        /// the int cookie of IConnectionPoint.Advise and Unadvise. _ITAPIExEvents is empty too, so
        /// this class needs no method to implement it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// There are 52 public delegate fields, one for each control event, in the same order as
        /// the delegates. Each starts out null and accepts only its own delegate type.
        /// </summary>
        public _ITAPIExEvents_OnRequestMakeCallEventHandler m_OnRequestMakeCallDelegate;
        public _ITAPIExEvents_OnDataPassThroughEventHandler m_OnDataPassThroughDelegate;
        public _ITAPIExEvents_OnDeviceStateChangedEventHandler m_OnDeviceStateChangedDelegate;
        public _ITAPIExEvents_OnSilenceStartEventHandler m_OnSilenceStartDelegate;
        public _ITAPIExEvents_OnSilenceEndEventHandler m_OnSilenceEndDelegate;
        public _ITAPIExEvents_OnFrequencyDetectedEventHandler m_OnFrequencyDetectedDelegate;
        public _ITAPIExEvents_OnFrequencyDataEventHandler m_OnFrequencyDataDelegate;
        public _ITAPIExEvents_OnPhoneStateChangedEventHandler m_OnPhoneStateChangedDelegate;
        public _ITAPIExEvents_OnTTYDetectionEventHandler m_OnTTYDetectionDelegate;
        public _ITAPIExEvents_OnLineReplyEventHandler m_OnLineReplyDelegate;
        public _ITAPIExEvents_OnToneDetectedEventHandler m_OnToneDetectedDelegate;
        public _ITAPIExEvents_OnEndCallEventHandler m_OnEndCallDelegate;
        public _ITAPIExEvents_OnSpecialInfoEventHandler m_OnSpecialInfoDelegate;
        public _ITAPIExEvents_OnPhoneButtonEventHandler m_OnPhoneButtonDelegate;
        public _ITAPIExEvents_OnLineDynamicCreateEventHandler m_OnLineDynamicCreateDelegate;
        public _ITAPIExEvents_OnLineDynamicRemoveEventHandler m_OnLineDynamicRemoveDelegate;
        public _ITAPIExEvents_OnPhoneDynamicCreateEventHandler m_OnPhoneDynamicCreateDelegate;
        public _ITAPIExEvents_OnPhoneDynamicRemoveEventHandler m_OnPhoneDynamicRemoveDelegate;
        public _ITAPIExEvents_OnAddressStateChangeEventHandler m_OnAddressStateChangeDelegate;
        public _ITAPIExEvents_OnDataATCMDModeEventHandler m_OnDataATCMDModeDelegate;
        public _ITAPIExEvents_OnRingEventHandler m_OnRingDelegate;
        public _ITAPIExEvents_OnDTMFEventHandler m_OnDTMFDelegate;
        public _ITAPIExEvents_OnDTMFTimeOutEventHandler m_OnDTMFTimeOutDelegate;
        public _ITAPIExEvents_OnConnectedEventHandler m_OnConnectedDelegate;
        public _ITAPIExEvents_OnIdleEventHandler m_OnIdleDelegate;
        /// <summary>
        /// m_OnDebugDelegate and m_OnErrorDelegate are separate. Assigning a handler to one puts
        /// nothing into the other, even when the same method is used for both.
        /// </summary>
        public _ITAPIExEvents_OnDebugEventHandler m_OnDebugDelegate;
        public _ITAPIExEvents_OnErrorEventHandler m_OnErrorDelegate;
        public _ITAPIExEvents_OnDisConnectedEventHandler m_OnDisConnectedDelegate;
        public _ITAPIExEvents_OnCallStateChangeEventHandler m_OnCallStateChangeDelegate;
        public _ITAPIExEvents_OnCallerIDEventHandler m_OnCallerIDDelegate;
        public _ITAPIExEvents_OnHoldEventHandler m_OnHoldDelegate;
        public _ITAPIExEvents_OnInfoEventHandler m_OnInfoDelegate;
        public _ITAPIExEvents_OnGenerateCompleteEventHandler m_OnGenerateCompleteDelegate;
        public _ITAPIExEvents_OnMonitorMediaEventHandler m_OnMonitorMediaDelegate;
        public _ITAPIExEvents_OnPlayBackCompleteEventHandler m_OnPlayBackCompleteDelegate;
        public _ITAPIExEvents_OnNewCallEventHandler m_OnNewCallDelegate;
        public _ITAPIExEvents_OnRecordCompleteEventHandler m_OnRecordCompleteDelegate;
        public _ITAPIExEvents_OnBusyEventHandler m_OnBusyDelegate;
        public _ITAPIExEvents_OnDialToneEventHandler m_OnDialToneDelegate;
        public _ITAPIExEvents_OnOfferingEventHandler m_OnOfferingDelegate;
        public _ITAPIExEvents_OnRecordTimeOutEventHandler m_OnRecordTimeOutDelegate;
        public _ITAPIExEvents_OnSpeakStateEventHandler m_OnSpeakStateDelegate;
        public _ITAPIExEvents_OnSpeechRecognitionEventHandler m_OnSpeechRecognitionDelegate;
        public _ITAPIExEvents_OnCallInfoChangedEventHandler m_OnCallInfoChangedDelegate;
        public _ITAPIExEvents_OnSetupTransferExCompleteEventHandler m_OnSetupTransferExCompleteDelegate;
        public _ITAPIExEvents_OnGatherDigitsTerminatedEventHandler m_OnGatherDigitsTerminatedDelegate;
        public _ITAPIExEvents_OnSilenceEventHandler m_OnSilenceDelegate;
        public _ITAPIExEvents_OnWaveInBufferEventHandler m_OnWaveInBufferDelegate;
        public _ITAPIExEvents_OnWaveOutBufferEventHandler m_OnWaveOutBufferDelegate;
        public _ITAPIExEvents_OnPhoneDevSpecificEventHandler m_OnPhoneDevSpecificDelegate;
        public _ITAPIExEvents_OnDevSpecificEventHandler m_OnDevSpecificDelegate;
        /// <summary>
        /// m_OnDevSpecificFeatureDelegate is the last of the 52 control fields. A new control event
        /// needs a delegate, an add_/remove_ pair and a field here, each in the same place.
        /// </summary>
        public _ITAPIExEvents_OnDevSpecificFeatureEventHandler m_OnDevSpecificFeatureDelegate;
        
        /// <summary>
        /// The constructor is internal and does nothing, so only this assembly can create the
        /// sealed sink. A new instance has m_dwCookie at 0 and all 52 delegate fields null.
        /// ClassInterfaceType.None exposes only _ITAPIExEvents to COM.
        /// </summary>
        internal _ITAPIExEvents_SinkHelper() {
        }
    }
}
