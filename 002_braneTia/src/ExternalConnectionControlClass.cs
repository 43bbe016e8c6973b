/*
 * Wraps a registered COM component so .NET code can drive it as an ordinary class. Constructing it
 * with new activates the COM class named by the Guid attribute. Every method, property accessor
 * and event here is extern, so the runtime forwards each call to that native object instead of
 * running managed code. The members form three groups: operation methods; get_/set_ method pairs
 * and declared properties that read and write values held inside the COM object; and events the
 * object raises back. No managed fields exist, so all state lives in the COM instance and lasts
 * only as long as that instance.
 */
namespace braneTia
{
    /// <summary>
    /// ComImport makes the runtime treat this type as a proxy for the COM class, which is why no
    /// member can have a managed body. Casting an instance to one of its interfaces performs a
    /// QueryInterface on the underlying object. ClassInterface value 0 is ClassInterfaceType.None,
    /// so no extra class interface is generated and members are reached through the three
    /// implemented interfaces. ComSourceInterfaces names the outgoing interface in the
    /// null-terminated list form the attribute expects, and that link is what lets the events at
    /// the end subscribe. The Guid is the class identifier used for activation; if it is not
    /// registered, construction throws a COMException.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.ClassInterface(((short)(0)))]
    [global::System.Runtime.InteropServices.ComSourceInterfaces("braneTia.__ExternalConnectionControl\0\0")]
    [global::System.Runtime.InteropServices.Guid("EA1F2C12-48F6-4475-9D0A-1CF34A2483FE")]
    public class ExternalConnectionControlClass : _ExternalConnectionControl, ExternalConnectionControl, __ExternalConnectionControl_Event {
        /// <summary>
        /// DispId is the dispatch identifier a late-bound IDispatch caller uses to reach this
        /// member, so it must stay equal to the component's own numbering or late-bound calls reach
        /// the wrong member or fail. InternalCall together with extern tells the runtime that the
        /// COM interop layer supplies the body. This method takes and returns nothing, so its
        /// effect shows only in the object's state.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809362)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InitTimerForm();

        /// <summary>
        /// Takes no arguments and returns nothing. As with every member here, a failing HRESULT
        /// from the component reaches .NET as an exception rather than a return code, because no
        /// member is marked PreserveSig.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809363)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InitTapiEx();

        /// <summary>
        /// strUnitKey is copied into a BSTR that exists only for the call. extCtlPanel is passed by
        /// reference as an interface pointer in both directions: the caller's current reference
        /// goes in (a null variable becomes a null pointer), and whatever interface the component
        /// stores back replaces the caller's variable. Pass a variable, not an expression, and read
        /// it after the call rather than relying on the object passed in.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809364)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void LoadControlPanel([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strUnitKey, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref ExternalControlPanel extCtlPanel);

        /// <summary>
        /// Takes no arguments, so anything it works on must already be held by the COM object. The
        /// bool is the component's own result; a failure reported as an HRESULT arrives as an
        /// exception instead of false.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809365)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ConnectControlPanel();

        /// <summary>
        /// doorNumber is a 16-bit value sent in and copied back. If the caller passes 3 and the
        /// component writes 5, the caller's variable holds 5 after return. Because it is ref, a
        /// literal cannot be passed directly.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809366)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CallSendReceiveDoor([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref short doorNumber);

        /// <summary>
        /// Here strUnitKey carries the Optional flag, whereas LoadControlPanel and pbFormLoad
        /// require their string unit key. Elsewhere a unit key travels as an int (glngUnitKey,
        /// lngUnitKey), so callers may need to convert between the two forms.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809368)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool pbTransferData([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strUnitKey);

        /// <summary>
        /// No inputs or result; any change it makes lives in the COM object or its user interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809370)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void pbClrProgressArea();

        /// <summary>
        /// The message crosses as a BSTR built for this call and freed after it. The component
        /// therefore receives a copy and cannot hold a reference to the caller's .NET string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809371)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void pbShowProgress([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strMsg);

        /// <summary>
        /// C# bakes the default 65535 into each call site at compile time, so a caller that omits
        /// intBackColor sends 65535. Changing the default here does not affect already compiled
        /// callers until they are rebuilt.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809372)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void pbSetCaption([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strMsg, [global::System.Runtime.InteropServices.In()] int intBackColor = 65535);

        /// <summary>
        /// One BSTR in, nothing back; it has the same marshalling as pbShowProgress.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809373)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void pbSetAttemptCaption([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strMsg);

        /// <summary>
        /// No arguments. The bool reflects only what the component checks against its own current
        /// state.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809374)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool pbValidate();

        /// <summary>
        /// Unlike pbTransferData, the unit key here is not optional, so every caller must supply a
        /// string. The bool is the component's answer, separate from exceptions for failed
        /// HRESULTs.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809375)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool pbFormLoad([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strUnitKey);

        /// <summary>
        /// Omitting blnInput sends true, because that constant is compiled into the call site, just
        /// like the default on pbSetCaption.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809377)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void pbEventLog([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strInpString, [global::System.Runtime.InteropServices.In()] bool blnInput = true);

        /// <summary>
        /// Takes nothing and returns nothing; any effect is internal to the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809378)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void pbKillEventLog();

        /// <summary>
        /// Returns the component's bool result, while pbDisconnectControlPanel further down returns
        /// nothing.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809379)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool pbDisconnect();

        /// <summary>
        /// Unlike ConnectControlPanel, this returns nothing, so it reports no outcome beyond an
        /// exception on a failing HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809382)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void pbControlPanelConnect();

        /// <summary>
        /// No parameters and no result, so any change it makes is visible only through other
        /// members or the component's user interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809383)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void pbEnableConnectivityDependents();

        /// <summary>
        /// strProgStep is a BSTR sent in and possibly replaced. After the call the caller's
        /// variable holds whatever string the component wrote back, so pass a variable and read it
        /// afterwards. The 16-bit return value is separate from that string; the two come back
        /// together from one call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809384)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern short pbControlPanelSendReceive([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strProgStep);

        /// <summary>
        /// A caller that omits blnRefreshCombo sends true, baked in at compile time. Passing false
        /// explicitly is the only way to send the other value.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809385)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool pbRetrieveConnectSets([global::System.Runtime.InteropServices.In()] bool blnRefreshCombo = true);

        /// <summary>
        /// The result is marshalled as a VARIANT, which UnmanagedType.Struct on an object means.
        /// Its .NET runtime type therefore depends on the variant type the component returns:
        /// VT_BSTR becomes string, VT_I2 becomes short, VT_BOOL becomes bool, and VT_EMPTY becomes
        /// null. Test the type before casting.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809386)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object pbSerialRTMReceive();

        /// <summary>
        /// Uses the same VARIANT-to-object return as pbSerialRTMReceive. Casting straight to a
        /// specific type throws InvalidCastException if the component returns a different variant
        /// type, and unboxing a null result throws too.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809387)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object pbPing();

        /// <summary>
        /// No arguments and a bool back. Whether the cancel takes effect during work already
        /// running depends entirely on the component.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809400)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool pbCancel();

        /// <summary>
        /// Reads a bool held by the COM object. It is a separate dispatch member from the
        /// get_UserCanceled accessor below.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809401)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool pbIsCancelled();

        /// <summary>
        /// A plain bool query with no side effects visible in this declaration. Each call crosses
        /// into the COM object, so its answer can change between calls.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809402)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool pbIsConnected();

        /// <summary>
        /// Like pbIsConnected, this is a fresh cross-boundary bool read on each call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809403)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool pbIsConnecting();

        /// <summary>
        /// Returns a bool and takes no arguments. The trace settings it works with are not passed
        /// in here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809405)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool pbReadTraceLogOptions();

        /// <summary>
        /// blnEnable is required; omitting blnParentAlone sends false. For example,
        /// pbEnableDisableControls(true) sends true and false.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809406)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool pbEnableDisableControls([global::System.Runtime.InteropServices.In()] bool blnEnable, [global::System.Runtime.InteropServices.In()] bool blnParentAlone = false);

        /// <summary>
        /// Takes nothing and returns the component's bool. A failure reported by HRESULT still
        /// arrives as an exception rather than false.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809407)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool pbCloseAllFormsForTransferData();

        /// <summary>
        /// A bool query with no inputs. As with the other pbIs members, each call asks the live COM
        /// object again.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809408)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool pbIsRetryRequired();

        /// <summary>
        /// intIcon and strCaption carry the Optional flag but no default value, so this declaration
        /// fixes nothing for them. What the component receives when they are left out depends on
        /// how the caller's language fills optional COM arguments. strMsg is required.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809409)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void pbDisplayMessage([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strMsg, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] short intIcon, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strCaption);

        /// <summary>
        /// A single bool sent in and nothing returned; the value is stored or acted on inside the
        /// COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809410)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void pbSameSession([global::System.Runtime.InteropServices.In()] bool blnSameSession);

        /// <summary>
        /// Like pbSameSession, a one-way bool setter written as a method. There is no matching
        /// getter declared for it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809411)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void pbAvoidTransactions([global::System.Runtime.InteropServices.In()] bool blnAvoidTransactions);

        /// <summary>
        /// No inputs and no result; this differs from pbDisconnect only in that it reports nothing
        /// back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809412)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void pbDisconnectControlPanel();

        /// <summary>
        /// Takes and returns nothing, so its effect can only be observed through other members.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809413)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void pbExitTransferData();

        /// <summary>
        /// No parameters or return value; any refresh happens on the component's side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809414)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void pbRefreshScreen();

        /// <summary>
        /// conData crosses as an IDispatch pointer in both directions, so the object passed must
        /// expose IDispatch, and the component may replace it in the caller's variable. The
        /// trailing defaults false and 1 are compiled into callers. For example, a call with only
        /// lngUnitKey and conData sends blnIsLinkID = false and lngMaxGrpLnkId = 1.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809417)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool pbIncrementMaxGroupIDOrLinkIDByOne([global::System.Runtime.InteropServices.In()] int lngUnitKey, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object conData, [global::System.Runtime.InteropServices.In()] bool blnIsLinkID = false, [global::System.Runtime.InteropServices.In()] int lngMaxGrpLnkId = 1);

        /// <summary>
        /// index is a 16-bit value sent in and copied back, so the caller's variable may differ
        /// after return.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809419)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetPrefixFromIndex([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref short index);

        /// <summary>
        /// Each get_/set_ pair from here on shares one DispId, because IDispatch tells a property
        /// get from a property put by the invocation kind, not by the id. SpecialName flags these
        /// as accessor methods, but no C# property in this class wraps them. A returned BSTR is
        /// turned into a new .NET string and then freed, so the value is current only as of that
        /// call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027088)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_PrefixText();

        /// <summary>
        /// Setters take the new value by ref with In and Out, so a caller must pass a variable, and
        /// the component can write a different string back into it. Read the variable after the
        /// call if the stored form matters.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027088)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_PrefixText([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// Same string-getter pattern as get_PrefixText, with its own DispId shared with
        /// set_UnitName.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027087)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_UnitName();

        /// <summary>
        /// The ref parameter means the value written back, if any, replaces the caller's variable,
        /// as with set_PrefixText.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027087)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_UnitName([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// Returns the value as an ordinary .NET string, produced the same way as the other BSTR
        /// getters.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027086)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_UnitPassword();

        /// <summary>
        /// By-ref BSTR setter; the caller's string is copied into a BSTR for the call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027086)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_UnitPassword([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// String getter paired with set_UnitPhoneNumber through their shared DispId.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027085)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_UnitPhoneNumber();

        /// <summary>
        /// Pass a variable, not a literal, because of the ref parameter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027085)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_UnitPhoneNumber([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// The setting comes back as a string, not a number. Any conversion is the caller's job.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027084)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_UnitRingSetting();

        /// <summary>
        /// Same by-ref BSTR setter form as the other set_ methods.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027084)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_UnitRingSetting([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// String getter sharing its DispId with set_ConnectionSetText.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027083)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ConnectionSetText();

        /// <summary>
        /// By-ref setter; a value the component rewrites shows up in the caller's variable after
        /// the call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027083)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_ConnectionSetText([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// This setting comes back as a string, like ReceiveConfig; neither is typed as a bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027081)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_SendConfig();

        /// <summary>
        /// Setter with the shared by-ref BSTR marshalling.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027081)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_SendConfig([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// String getter paired with set_ReceiveConfig.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027080)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ReceiveConfig();

        /// <summary>
        /// Setter with the same by-ref BSTR marshalling as set_SendConfig.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027080)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_ReceiveConfig([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// String getter paired with set_SendTenantInfo through a shared DispId.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027079)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_SendTenantInfo();

        /// <summary>
        /// Setter with the same by-ref BSTR marshalling as the others.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027079)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_SendTenantInfo([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// String getter paired with set_ReceiveTenantInfo.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027078)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ReceiveTenantInfo();

        /// <summary>
        /// Setter with the same by-ref BSTR marshalling as the others.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027078)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_ReceiveTenantInfo([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// A string here, while the separate mintHistoricalTransOption property below is a short.
        /// They are distinct dispatch members.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027077)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_HistoricalTransactions();

        /// <summary>
        /// By-ref BSTR setter for the string form.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027077)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_HistoricalTransactions([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// String getter paired with set_ResetUnitBuffer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027076)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ResetUnitBuffer();

        /// <summary>
        /// The last string setter; it has the same by-ref In/Out behaviour.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027076)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_ResetUnitBuffer([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// Returns an interface pointer wrapped for .NET as TAPIEXLib.TAPIExCtl. The caller
        /// receives a reference to a COM object, not a value, and calls through it act on that
        /// object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027075)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::TAPIEXLib.TAPIExCtl get_TAPIEX();

        /// <summary>
        /// The interface pointer is passed by ref, so the component may hand back a different
        /// TAPIExCtl in the caller's variable.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027075)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_TAPIEX([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::TAPIEXLib.TAPIExCtl p0);

        /// <summary>
        /// Returns a 32-bit int; the meaning of its values is defined by the component.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027074)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_TransferStatusColor();

        /// <summary>
        /// ref int: the caller's variable is sent and may be overwritten on return.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027074)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_TransferStatusColor([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref int p0);

        /// <summary>
        /// Bool getter sharing its DispId with set_AllTransactions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027073)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_AllTransactions();

        /// <summary>
        /// ref bool setter, so a variable must be passed.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027073)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_AllTransactions([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref bool p0);

        /// <summary>
        /// The setter is declared before its getter here; both still share one DispId.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027072)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_UserCanceled([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref bool p0);

        /// <summary>
        /// Reads the stored bool back from the COM object on each call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027072)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_UserCanceled();

        /// <summary>
        /// Members of ExternalConnectionControl beyond _ExternalConnectionControl: the public
        /// variables and properties of the component's class.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938432)]
        public virtual extern object gfrmParent {
            // The getter returns an IDispatch pointer as object. Members on it can be reached only
            // late-bound, through dynamic or reflection.
            [global::System.Runtime.InteropServices.DispId(1073938432)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
            // Declared property setters take the value In only, unlike the ref set_ methods, so
            // nothing the component does can change the caller's variable.
            [global::System.Runtime.InteropServices.DispId(1073938432)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// A 32-bit unit key property, which is the int form, as opposed to the string strUnitKey
        /// parameters.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938433)]
        public virtual extern int glngUnitKey {
            // Each read crosses into the COM object; cache the value locally if it is read in a
            // loop and not expected to change.
            [global::System.Runtime.InteropServices.DispId(1073938433)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispId(1073938433)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// String property; an assigned null is marshalled as a null BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938434)]
        public virtual extern string gstrTraceON {
            [global::System.Runtime.InteropServices.DispId(1073938434)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispId(1073938434)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// String property; each get returns a new .NET string built from the component's BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938435)]
        public virtual extern string gstrTraceMode {
            [global::System.Runtime.InteropServices.DispId(1073938435)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispId(1073938435)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The path is passed as given. Any check on whether it exists is up to the component.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938436)]
        public virtual extern string gstrTraceLogPath {
            [global::System.Runtime.InteropServices.DispId(1073938436)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispId(1073938436)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Exposes an ExternalConnection interface held by the COM object. Assigning replaces the
        /// reference the component holds.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938438)]
        public virtual extern ExternalConnection mobjConnectionManager {
            [global::System.Runtime.InteropServices.DispId(1073938438)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [global::System.Runtime.InteropServices.DispId(1073938438)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Typed as the same ExternalControlPanel interface that LoadControlPanel hands back
        /// through its ref parameter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938439)]
        public virtual extern ExternalControlPanel mobjControlPanel {
            [global::System.Runtime.InteropServices.DispId(1073938439)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [global::System.Runtime.InteropServices.DispId(1073938439)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Bool property with plain In setter semantics.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938445)]
        public virtual extern bool mblnSchedulerScreen {
            [global::System.Runtime.InteropServices.DispId(1073938445)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispId(1073938445)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Holds a VBA.Collection, whose Item indexes start at 1, so Item(1) is the first element.
        /// Adding a duplicate key to a VBA Collection raises an error.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938446)]
        public virtual extern VBA.Collection gcolTags {
            [global::System.Runtime.InteropServices.DispId(1073938446)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [global::System.Runtime.InteropServices.DispId(1073938446)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Bool property read and written directly on the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938447)]
        public virtual extern bool gblnIsModified {
            [global::System.Runtime.InteropServices.DispId(1073938447)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispId(1073938447)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// The spelling is used as it stands; renaming would change the member name that callers
        /// bind to.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938448)]
        public virtual extern bool gblnRecieveAll {
            [global::System.Runtime.InteropServices.DispId(1073938448)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispId(1073938448)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Bool property, separate from the pbAvoidTransactions method even though both take a
        /// bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938449)]
        public virtual extern bool gblnNoTrans {
            [global::System.Runtime.InteropServices.DispId(1073938449)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispId(1073938449)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Bool property with In-only setter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938450)]
        public virtual extern bool gblnCancelUpgrade {
            [global::System.Runtime.InteropServices.DispId(1073938450)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispId(1073938450)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// 32-bit int property.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938451)]
        public virtual extern int glngFormID {
            [global::System.Runtime.InteropServices.DispId(1073938451)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispId(1073938451)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// A short, so values are limited to 16 bits: -32768 to 32767.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1073938453)]
        public virtual extern short mintHistoricalTransOption {
            [global::System.Runtime.InteropServices.DispId(1073938453)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispId(1073938453)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Only a getter is declared, so .NET code cannot assign a new XArrayDB. The returned
        /// object is still a live reference that can be changed through its own members.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027082)]
        public virtual extern XArrayDBObject.XArrayDB DBPrefixes {
            [global::System.Runtime.InteropServices.DispId(1745027082)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Events of __ExternalConnectionControl; the runtime connects them through the event
        /// provider.
        /// </summary>
        public virtual extern event __ExternalConnectionControl_ErrorMessageEventHandler ErrorMessage;
        /// <summary>
        /// Adding the first handler to an event here makes the runtime connect a sink to the
        /// component's connection point for the source interface. Removing handlers detaches it, so
        /// keep a handler subscribed for as long as messages must be received.
        /// </summary>
        public virtual extern event __ExternalConnectionControl_ProgressMessageEventHandler ProgressMessage;
        /// <summary>
        /// Subscribes like the other events; the handler's arguments are fixed by its delegate
        /// type.
        /// </summary>
        public virtual extern event __ExternalConnectionControl_DebugMessageEventHandler DebugMessage;
        /// <summary>
        /// Subscribes like the other events; the handler's arguments are fixed by its delegate
        /// type.
        /// </summary>
        public virtual extern event __ExternalConnectionControl_StatusMessageEventHandler StatusMessage;
        /// <summary>
        /// Subscribes like the other events; the handler's arguments are fixed by its delegate
        /// type.
        /// </summary>
        public virtual extern event __ExternalConnectionControl_ClearProgressEventHandler ClearProgress;
        /// <summary>
        /// Its delegate type fixes the arguments. Any by-ref parameters in that delegate are how a
        /// handler passes a value back to the component that fired the event.
        /// </summary>
        public virtual extern event __ExternalConnectionControl_GetUserResponseEventHandler GetUserResponse;
    }
}
