/*
 * Declares, for managed callers, a COM interface through which a connection-control object is
 * driven. It carries state exposed as properties: a parent object, a unit key, trace strings,
 * connection-manager and control-panel objects, and several flags. Its methods take unit keys,
 * messages and by-reference values and return success flags, counts or variants. No code runs
 * here. Each call is handed by the runtime to the COM object behind the interface, using the GUID,
 * dispatch IDs and member order declared below. Property values appear either as C# properties or
 * as get_/set_ method pairs that share one DispId, where every setter takes its value by
 * reference.
 */
namespace braneTia
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using XArrayDBObject;
    
    using VBA;
    
    using TAPIEXLib;
    
    
    /// <summary>
    /// ComImport with Guid makes the runtime use this GUID as the interface ID when a COM object is
    /// cast to this type, so changing it makes casts fail. With no InterfaceType attribute the
    /// interface is dual by default, so early-bound calls use vtable slots in declaration order;
    /// adding, removing or reordering members shifts every later slot. FHidden only hides the
    /// interface in type-library browsers.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("E55EA3BE-950E-4F3D-BF82-A57E5F98D567")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    public interface ExternalConnectionControl___v3
    {
        
        /// <summary>
        /// Marshaled as IDispatch in both directions, so any COM object exposing IDispatch can be
        /// assigned. The accessors repeat the property's DispId, so late-bound and early-bound
        /// access reach the same member.
        /// </summary>
        [DispId(1073938432)]
        object gfrmParent { [DispId(1073938432)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get; [DispId(1073938432)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [param: In()]
        [param: MarshalAs(UnmanagedType.IDispatch)]
        set; }
        
        /// <summary>
        /// Held as a 32-bit int. LoadControlPanel and pbFormLoad take a unit key as a BSTR string,
        /// while pbIncrementMaxGroupIDOrLinkIDByOne takes an int, so callers convert between the
        /// forms themselves.
        /// </summary>
        [DispId(1073938433)]
        int glngUnitKey { [DispId(1073938433)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        get; [DispId(1073938433)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [param: In()]
        set; }
        
        /// <summary>
        /// Like the two trace properties after it, this crosses as a BSTR, so a managed null and an
        /// empty string may reach the COM side differently.
        /// </summary>
        [DispId(1073938434)]
        string gstrTraceON { [DispId(1073938434)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; [DispId(1073938434)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [param: In()]
        [param: MarshalAs(UnmanagedType.BStr)]
        set; }
        
        [DispId(1073938435)]
        string gstrTraceMode { [DispId(1073938435)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; [DispId(1073938435)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [param: In()]
        [param: MarshalAs(UnmanagedType.BStr)]
        set; }
        
        /// <summary>
        /// BSTR string in both directions. Nothing in this interface ties it to
        /// pbReadTraceLogOptions beyond the shared trace naming.
        /// </summary>
        [DispId(1073938436)]
        string gstrTraceLogPath { [DispId(1073938436)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; [DispId(1073938436)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [param: In()]
        [param: MarshalAs(UnmanagedType.BStr)]
        set; }
        
        /// <summary>
        /// Marshaled as an interface pointer of type ExternalConnection, so the setter only accepts
        /// an object that implements that interface.
        /// </summary>
        [DispId(1073938438)]
        ExternalConnection mobjConnectionManager { [DispId(1073938438)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; [DispId(1073938438)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [param: In()]
        [param: MarshalAs(UnmanagedType.Interface)]
        set; }
        
        /// <summary>
        /// Same type as the by-reference parameter of LoadControlPanel, so a panel obtained there
        /// can be stored here.
        /// </summary>
        [DispId(1073938439)]
        ExternalControlPanel mobjControlPanel { [DispId(1073938439)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; [DispId(1073938439)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [param: In()]
        [param: MarshalAs(UnmanagedType.Interface)]
        set; }
        
        /// <summary>
        /// Plain bool. The marshaler converts it to and from the COM boolean form on each call.
        /// </summary>
        [DispId(1073938445)]
        bool mblnSchedulerScreen { [DispId(1073938445)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        get; [DispId(1073938445)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [param: In()]
        set; }
        
        /// <summary>
        /// Holds a VBA.Collection as an interface pointer. Callers work with the collection object
        /// directly, not a copy of its items.
        /// </summary>
        [DispId(1073938446)]
        VBA.Collection gcolTags { [DispId(1073938446)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; [DispId(1073938446)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [param: In()]
        [param: MarshalAs(UnmanagedType.Interface)]
        set; }
        
        /// <summary>
        /// Like the other bool flags that follow, this is read and written by separate COM calls. A
        /// read-then-write sequence is therefore not atomic from the caller's side.
        /// </summary>
        [DispId(1073938447)]
        bool gblnIsModified { [DispId(1073938447)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        get; [DispId(1073938447)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [param: In()]
        set; }
        
        [DispId(1073938448)]
        bool gblnRecieveAll { [DispId(1073938448)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        get; [DispId(1073938448)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [param: In()]
        set; }
        
        [DispId(1073938449)]
        bool gblnNoTrans { [DispId(1073938449)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        get; [DispId(1073938449)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [param: In()]
        set; }
        
        [DispId(1073938450)]
        bool gblnCancelUpgrade { [DispId(1073938450)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        get; [DispId(1073938450)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [param: In()]
        set; }
        
        /// <summary>
        /// 32-bit int.
        /// </summary>
        [DispId(1073938451)]
        int glngFormID { [DispId(1073938451)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        get; [DispId(1073938451)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [param: In()]
        set; }
        
        /// <summary>
        /// 16-bit signed short, so values outside -32768..32767 cannot be assigned from C# without
        /// an explicit cast.
        /// </summary>
        [DispId(1073938453)]
        short mintHistoricalTransOption { [DispId(1073938453)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        get; [DispId(1073938453)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [param: In()]
        set; }
        
        /// <summary>
        /// Takes no arguments and returns nothing. Because the interface does not preserve
        /// signatures, a failing HRESULT reaches the caller as an exception, not as a return value.
        /// </summary>
        [DispId(1610809362)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void InitTimerForm();
        
        /// <summary>
        /// Same shape as InitTimerForm: any failure surfaces as an exception.
        /// </summary>
        [DispId(1610809363)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void InitTapiEx();
        
        /// <summary>
        /// The unit key goes in as a BSTR. extCtlPanel is In/Out by reference, so after the call
        /// the caller's variable may point to a different panel object than the one passed in.
        /// </summary>
        [DispId(1610809364)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void LoadControlPanel([In()] [MarshalAs(UnmanagedType.BStr)] string strUnitKey, [In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref ExternalControlPanel extCtlPanel);
        
        /// <summary>
        /// The bool result is the only success signal; there is no out parameter.
        /// </summary>
        [DispId(1610809365)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool ConnectControlPanel();
        
        /// <summary>
        /// doorNumber is passed by reference in both directions, so the callee can change the
        /// caller's short.
        /// </summary>
        [DispId(1610809366)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void CallSendReceiveDoor([In()] [Out()] ref short doorNumber);
        
        /// <summary>
        /// strUnitKey is marked Optional with no default value, so C# callers may leave it out.
        /// </summary>
        [DispId(1610809368)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool pbTransferData([In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string strUnitKey);
        
        [DispId(1610809370)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void pbClrProgressArea();
        
        /// <summary>
        /// Takes one BSTR message and returns nothing.
        /// </summary>
        [DispId(1610809371)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void pbShowProgress([In()] [MarshalAs(UnmanagedType.BStr)] string strMsg);
        
        /// <summary>
        /// When the caller omits intBackColor, the compiler writes 65535 into the call site, so
        /// changing this default here only affects callers after they are recompiled.
        /// </summary>
        [DispId(1610809372)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void pbSetCaption([In()] [MarshalAs(UnmanagedType.BStr)] string strMsg, [In()] int intBackColor = 65535);
        
        [DispId(1610809373)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void pbSetAttemptCaption([In()] [MarshalAs(UnmanagedType.BStr)] string strMsg);
        
        /// <summary>
        /// Returns only a bool; no detail about what failed comes back through this signature.
        /// </summary>
        [DispId(1610809374)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool pbValidate();
        
        /// <summary>
        /// Takes the unit key as a string, unlike the int-typed glngUnitKey property.
        /// </summary>
        [DispId(1610809375)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool pbFormLoad([In()] [MarshalAs(UnmanagedType.BStr)] string strUnitKey);
        
        /// <summary>
        /// blnInput defaults to true when omitted, with the value fixed at each call site at
        /// compile time.
        /// </summary>
        [DispId(1610809377)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void pbEventLog([In()] [MarshalAs(UnmanagedType.BStr)] string strInpString, [In()] bool blnInput = true);
        
        [DispId(1610809378)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void pbKillEventLog();
        
        /// <summary>
        /// The bool result is the only outcome returned; compare pbDisconnectControlPanel, which
        /// returns nothing.
        /// </summary>
        [DispId(1610809379)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool pbDisconnect();
        
        [DispId(1610809382)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void pbControlPanelConnect();
        
        [DispId(1610809383)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void pbEnableConnectivityDependents();
        
        /// <summary>
        /// Returns a short and also writes strProgStep back through the by-reference BSTR, so the
        /// caller gets two results: the number and the possibly updated step text.
        /// </summary>
        [DispId(1610809384)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        short pbControlPanelSendReceive([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string strProgStep);
        
        /// <summary>
        /// blnRefreshCombo defaults to true when omitted.
        /// </summary>
        [DispId(1610809385)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool pbRetrieveConnectSets([In()] bool blnRefreshCombo = true);
        
        /// <summary>
        /// Marshaled as a VARIANT, so the returned object's runtime type is decided by the callee
        /// and must be checked before casting.
        /// </summary>
        [DispId(1610809386)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbSerialRTMReceive();
        
        /// <summary>
        /// Also returns a VARIANT; the same type check applies as for pbSerialRTMReceive.
        /// </summary>
        [DispId(1610809387)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbPing();
        
        /// <summary>
        /// pbCancel, pbIsCancelled, pbIsConnected and pbIsConnecting each return a single bool with
        /// no arguments, so polling them costs one COM call apiece.
        /// </summary>
        [DispId(1610809400)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool pbCancel();
        
        [DispId(1610809401)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool pbIsCancelled();
        
        [DispId(1610809402)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool pbIsConnected();
        
        [DispId(1610809403)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool pbIsConnecting();
        
        [DispId(1610809405)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool pbReadTraceLogOptions();
        
        /// <summary>
        /// blnEnable is required; blnParentAlone defaults to false when omitted.
        /// </summary>
        [DispId(1610809406)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool pbEnableDisableControls([In()] bool blnEnable, [In()] bool blnParentAlone = false);
        
        [DispId(1610809407)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool pbCloseAllFormsForTransferData();
        
        [DispId(1610809408)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool pbIsRetryRequired();
        
        /// <summary>
        /// intIcon and strCaption are both marked Optional without defaults, so a C# caller can
        /// pass only the message.
        /// </summary>
        [DispId(1610809409)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void pbDisplayMessage([In()] [MarshalAs(UnmanagedType.BStr)] string strMsg, [In()] [Optional()] short intIcon, [In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string strCaption);
        
        /// <summary>
        /// Takes a single bool by value, so nothing is written back to the caller.
        /// </summary>
        [DispId(1610809410)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void pbSameSession([In()] bool blnSameSession);
        
        [DispId(1610809411)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void pbAvoidTransactions([In()] bool blnAvoidTransactions);
        
        [DispId(1610809412)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void pbDisconnectControlPanel();
        
        [DispId(1610809413)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void pbExitTransferData();
        
        [DispId(1610809414)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void pbRefreshScreen();
        
        /// <summary>
        /// conData crosses as IDispatch by reference, so the callee may replace the caller's
        /// object. Omitted arguments become blnIsLinkID = false and lngMaxGrpLnkId = 1.
        /// </summary>
        [DispId(1610809417)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool pbIncrementMaxGroupIDOrLinkIDByOne([In()] int lngUnitKey, [In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object conData, [In()] bool blnIsLinkID = false, [In()] int lngMaxGrpLnkId = 1);
        
        /// <summary>
        /// index is a by-reference short, so the callee may adjust the caller's value.
        /// </summary>
        [DispId(1610809419)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetPrefixFromIndex([In()] [Out()] ref short index);
        
        /// <summary>
        /// get_PrefixText and set_PrefixText share one DispId and form a single property. It is
        /// declared as a method pair because the setter takes its value by reference, which a C#
        /// property setter cannot do.
        /// </summary>
        [DispId(1745027088)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PrefixText();
        
        /// <summary>
        /// The value is In/Out, so the string variable passed in may be modified by the callee.
        /// </summary>
        [DispId(1745027088)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_PrefixText([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [DispId(1745027087)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_UnitName();
        
        [DispId(1745027087)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_UnitName([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        /// <summary>
        /// Getter and setter share a DispId like the other pairs; the value crosses as a plain BSTR
        /// in both directions.
        /// </summary>
        [DispId(1745027086)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_UnitPassword();
        
        [DispId(1745027086)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_UnitPassword([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [DispId(1745027085)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_UnitPhoneNumber();
        
        [DispId(1745027085)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_UnitPhoneNumber([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [DispId(1745027084)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_UnitRingSetting();
        
        [DispId(1745027084)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_UnitRingSetting([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [DispId(1745027083)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ConnectionSetText();
        
        [DispId(1745027083)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_ConnectionSetText([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        /// <summary>
        /// Only a getter is declared, so managed callers cannot assign DBPrefixes through this
        /// interface. The XArrayDB object crosses as an interface pointer.
        /// </summary>
        [DispId(1745027082)]
        XArrayDBObject.XArrayDB DBPrefixes { [DispId(1745027082)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// Same get/set-by-reference pattern as PrefixText; the same applies to the ReceiveConfig,
        /// tenant-info, HistoricalTransactions and ResetUnitBuffer pairs that follow.
        /// </summary>
        [DispId(1745027081)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SendConfig();
        
        [DispId(1745027081)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_SendConfig([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [DispId(1745027080)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ReceiveConfig();
        
        [DispId(1745027080)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_ReceiveConfig([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [DispId(1745027079)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SendTenantInfo();
        
        [DispId(1745027079)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_SendTenantInfo([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [DispId(1745027078)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ReceiveTenantInfo();
        
        [DispId(1745027078)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_ReceiveTenantInfo([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [DispId(1745027077)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_HistoricalTransactions();
        
        [DispId(1745027077)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_HistoricalTransactions([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [DispId(1745027076)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ResetUnitBuffer();
        
        [DispId(1745027076)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_ResetUnitBuffer([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        /// <summary>
        /// Returns the TAPIExCtl object as an interface pointer. The matching setter takes it by
        /// reference.
        /// </summary>
        [DispId(1745027075)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        TAPIExCtl get_TAPIEX();
        
        [DispId(1745027075)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_TAPIEX([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref TAPIExCtl p0);
        
        /// <summary>
        /// Carried as a plain int in both directions.
        /// </summary>
        [DispId(1745027074)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_TransferStatusColor();
        
        [DispId(1745027074)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_TransferStatusColor([In()] [Out()] ref int p0);
        
        /// <summary>
        /// Passed as a bool; the setter takes it by reference like the string setters.
        /// </summary>
        [DispId(1745027073)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        bool get_AllTransactions();
        
        [DispId(1745027073)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_AllTransactions([In()] [Out()] ref bool p0);
        
        /// <summary>
        /// Here the setter is declared before the getter, unlike every other pair. This order fixes
        /// the vtable slots, so the two declarations must not be swapped.
        /// </summary>
        [DispId(1745027072)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_UserCanceled([In()] [Out()] ref bool p0);
        
        [DispId(1745027072)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        bool get_UserCanceled();
    }
}
