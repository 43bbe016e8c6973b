/*
 * Declares, for COM interop, an interface that the runtime forwards to an existing COM object.
 * Managed code calls these members, and the runtime marshals each argument and return value across
 * the COM boundary according to the attribute on it. The interface holds read-write properties
 * whose getter and setter share a DispId, methods with and without parameters, and explicit
 * get_/set_ method pairs for properties whose setter takes its value by reference. No member has a
 * managed body, so their behavior lives in the COM object.
 */
namespace braneTia
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  /// <summary>
  /// ComImport with this Guid makes the runtime query the COM object for this interface identifier
  /// on cast, so the Guid has to match the implementing type library; FHidden only hides the
  /// interface from type-library browsers. With no InterfaceType attribute, the interface is
  /// treated as dual, so vtable slots follow declaration order. Moving, inserting or removing any
  /// member, or swapping a getter and setter, shifts later slots and sends calls to the wrong COM
  /// method.
  /// </summary>
  [ComImport()]
  [Guid("38FAFDFE-4FBA-4764-9DC4-F5A3B63A3EB2")]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public interface ExternalConnectionControl
  {
    /// <summary>
    /// The getter and setter carry the same DispId so late-bound callers see one property.
    /// IDispatch marshaling means the value crosses the boundary as an automation object pointer
    /// rather than a specific interface.
    /// </summary>
    [DispId(1073938432)]
    object gfrmParent
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938432)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938432)]
      [param: In, MarshalAs(UnmanagedType.IDispatch)]
      set;
    }

    /// <summary>
    /// An int is blittable and maps to a 32-bit COM integer, so no MarshalAs is needed and the
    /// value passes unchanged.
    /// </summary>
    [DispId(1073938433)]
    int glngUnitKey
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938433)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938433)]
      [param: In]
      set;
    }

    /// <summary>
    /// With BStr marshaling, each set passes a BSTR that the marshaler allocates for the call, and
    /// each get returns a new managed string converted from the returned BSTR.
    /// </summary>
    [DispId(1073938434)]
    string gstrTraceON
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938434)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938434)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }

    [DispId(1073938435)]
    string gstrTraceMode
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938435)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938435)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(1073938436)]
    string gstrTraceLogPath
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938436)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938436)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }

    /// <summary>
    /// UnmanagedType.Interface passes the pointer for the declared ExternalConnection interface
    /// rather than IDispatch, so the C# type of the assigned value has to implement that interface.
    /// </summary>
    [DispId(1073938438)]
    ExternalConnection mobjConnectionManager
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938438)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938438)]
      [param: In, MarshalAs(UnmanagedType.Interface)]
      set;
    }

    /// <summary>
    /// This follows the same marshaling as the connection object above, typed to
    /// ExternalControlPanel.
    /// </summary>
    [DispId(1073938439)]
    ExternalControlPanel mobjControlPanel
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938439)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938439)]
      [param: In, MarshalAs(UnmanagedType.Interface)]
      set;
    }

    /// <summary>
    /// In a COM interface, bool marshals by default as VARIANT_BOOL, so true and false follow the
    /// automation convention on the COM side, not the managed byte layout.
    /// </summary>
    [DispId(1073938445)]
    bool mblnSchedulerScreen
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938445)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938445)]
      [param: In]
      set;
    }

    /// <summary>
    /// This property is typed to the Collection interface of the VBA type library, so reading it
    /// yields a runtime-callable wrapper around the COM collection rather than a .NET collection.
    /// </summary>
    [DispId(1073938446)]
    VBA.Collection gcolTags
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938446)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938446)]
      [param: In, MarshalAs(UnmanagedType.Interface)]
      set;
    }

    [DispId(1073938447)]
    bool gblnIsModified
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938447)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938447)]
      [param: In]
      set;
    }

    [DispId(1073938448)]
    bool gblnRecieveAll
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938448)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938448)]
      [param: In]
      set;
    }

    [DispId(1073938449)]
    bool gblnNoTrans
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938449)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938449)]
      [param: In]
      set;
    }

    [DispId(1073938450)]
    bool gblnCancelUpgrade
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938450)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938450)]
      [param: In]
      set;
    }

    [DispId(1073938451)]
    int glngFormID
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938451)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938451)]
      [param: In]
      set;
    }

    /// <summary>
    /// A short maps to a 16-bit COM integer, so values outside -32768..32767 cannot be assigned.
    /// </summary>
    [DispId(1073938453)]
    short mintHistoricalTransOption
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938453)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1073938453)]
      [param: In]
      set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809362)]
    void InitTimerForm();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809363)]
    void InitTapiEx();
    /// <summary>
    /// The panel argument is passed in and out by reference. After the call, the caller's variable
    /// holds whatever interface pointer the COM side left in it, which may be a different object or
    /// the same one.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809364)]
    void LoadControlPanel([In, MarshalAs(UnmanagedType.BStr)] string strUnitKey, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ExternalControlPanel extCtlPanel);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809365)]
    bool ConnectControlPanel();
    /// <summary>
    /// Because doorNumber is ref with In and Out, the caller has to pass a short variable, and any
    /// value the COM side writes is copied back into it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809366)]
    void CallSendReceiveDoor([In, Out] ref short doorNumber);
    /// <summary>
    /// strUnitKey is marked Optional, so late-bound callers may leave it out.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809368)]
    bool pbTransferData([Optional, In, MarshalAs(UnmanagedType.BStr)] string strUnitKey);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809370)]
    void pbClrProgressArea();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809371)]
    void pbShowProgress([In, MarshalAs(UnmanagedType.BStr)] string strMsg);
    /// <summary>
    /// When intBackColor is omitted, the C# compiler inserts 65535 at each call site. Changing this
    /// default therefore only affects callers compiled against the new declaration.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809372)]
    void pbSetCaption([In, MarshalAs(UnmanagedType.BStr)] string strMsg, [In] int intBackColor = 65535);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809373)]
    void pbSetAttemptCaption([In, MarshalAs(UnmanagedType.BStr)] string strMsg);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809374)]
    bool pbValidate();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809375)]
    bool pbFormLoad([In, MarshalAs(UnmanagedType.BStr)] string strUnitKey);
    /// <summary>
    /// Omitting blnInput makes the compiler pass true at the call site, so pbEventLog("x") and
    /// pbEventLog("x", true) are the same call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809377)]
    void pbEventLog([In, MarshalAs(UnmanagedType.BStr)] string strInpString, [In] bool blnInput = true);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809378)]
    void pbKillEventLog();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809379)]
    bool pbDisconnect();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809382)]
    void pbControlPanelConnect();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809383)]
    void pbEnableConnectivityDependents();
    /// <summary>
    /// This returns a short and also writes strProgStep back by reference. A caller that reads the
    /// step text therefore needs the variable it passed, not the return value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809384)]
    short pbControlPanelSendReceive([In, Out, MarshalAs(UnmanagedType.BStr)] ref string strProgStep);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809385)]
    bool pbRetrieveConnectSets([In] bool blnRefreshCombo = true);
    /// <summary>
    /// Struct marshaling returns a VARIANT, so the managed result is boxed as whatever type the COM
    /// side stored, and an empty VARIANT comes back as null. Callers should check the runtime type
    /// before casting.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809386)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object pbSerialRTMReceive();
    /// <summary>
    /// This also returns a VARIANT, with the same type checks on the managed side as
    /// pbSerialRTMReceive.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809387)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object pbPing();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809400)]
    bool pbCancel();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809401)]
    bool pbIsCancelled();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809402)]
    bool pbIsConnected();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809403)]
    bool pbIsConnecting();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809405)]
    bool pbReadTraceLogOptions();
    /// <summary>
    /// With both defaults, pbEnableDisableControls(true) is compiled as
    /// pbEnableDisableControls(true, false).
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809406)]
    bool pbEnableDisableControls([In] bool blnEnable, [In] bool blnParentAlone = false);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809407)]
    bool pbCloseAllFormsForTransferData();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809408)]
    bool pbIsRetryRequired();
    /// <summary>
    /// intIcon and strCaption are Optional, so late-bound callers may pass only the message text.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809409)]
    void pbDisplayMessage([In, MarshalAs(UnmanagedType.BStr)] string strMsg, [In, Optional] short intIcon, [In, Optional, MarshalAs(UnmanagedType.BStr)] string strCaption);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809410)]
    void pbSameSession([In] bool blnSameSession);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809411)]
    void pbAvoidTransactions([In] bool blnAvoidTransactions);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809412)]
    void pbDisconnectControlPanel();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809413)]
    void pbExitTransferData();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809414)]
    void pbRefreshScreen();
    /// <summary>
    /// conData is passed by reference as IDispatch, so the COM side can replace the object the
    /// caller holds. A call with two arguments compiles as blnIsLinkID = false and lngMaxGrpLnkId =
    /// 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809417)]
    bool pbIncrementMaxGroupIDOrLinkIDByOne([In] int lngUnitKey, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object conData, [In] bool blnIsLinkID = false, [In] int lngMaxGrpLnkId = 1);
    /// <summary>
    /// index is in/out, so a literal cannot be passed and the caller's variable may change after
    /// the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809419)]
    void SetPrefixFromIndex([In, Out] ref short index);
    /// <summary>
    /// This get_/set_ pair and those below are COM properties whose setter takes its value by
    /// reference, which C# property syntax cannot declare. Each pair therefore appears as two
    /// methods sharing one DispId. A setter call needs a variable, and after the call that variable
    /// holds any change the COM side made.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027088)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_PrefixText();
    /// <summary>
    /// p0 is In and Out, so set_PrefixText(ref s) can leave a different string in s than the one
    /// passed.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027088)]
    void set_PrefixText([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027087)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_UnitName();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027087)]
    void set_UnitName([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027086)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_UnitPassword();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027086)]
    void set_UnitPassword([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027085)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_UnitPhoneNumber();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027085)]
    void set_UnitPhoneNumber([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027084)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_UnitRingSetting();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027084)]
    void set_UnitRingSetting([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027083)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_ConnectionSetText();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027083)]
    void set_ConnectionSetText([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
    /// <summary>
    /// Only a getter is declared, so this property occupies one vtable slot and managed code cannot
    /// assign it.
    /// </summary>
    [DispId(1745027082)]
    XArrayDBObject.XArrayDB DBPrefixes
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1745027082)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027081)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_SendConfig();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027081)]
    void set_SendConfig([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027080)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_ReceiveConfig();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027080)]
    void set_ReceiveConfig([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027079)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_SendTenantInfo();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027079)]
    void set_SendTenantInfo([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027078)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_ReceiveTenantInfo();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027078)]
    void set_ReceiveTenantInfo([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027077)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_HistoricalTransactions();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027077)]
    void set_HistoricalTransactions([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027076)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_ResetUnitBuffer();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027076)]
    void set_ResetUnitBuffer([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
    /// <summary>
    /// The telephony control crosses the boundary as a typed interface pointer. The setter takes it
    /// by reference, so the caller's variable may point to another control after the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027075)]
    [return: MarshalAs(UnmanagedType.Interface)]
    TAPIEXLib.TAPIExCtl get_TAPIEX();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027075)]
    void set_TAPIEX([In, Out, MarshalAs(UnmanagedType.Interface)] ref TAPIEXLib.TAPIExCtl p0);
    /// <summary>
    /// The color is a plain 32-bit integer. Because the setter is by reference,
    /// set_TransferStatusColor needs an int variable, not a constant.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027074)]
    int get_TransferStatusColor();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027074)]
    void set_TransferStatusColor([In, Out] ref int p0);
    /// <summary>
    /// bool here is again VARIANT_BOOL, and set_AllTransactions writes any value the COM side
    /// changes back into the caller's variable.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027073)]
    bool get_AllTransactions();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027073)]
    void set_AllTransactions([In, Out] ref bool p0);
    /// <summary>
    /// Unlike the other pairs, the setter is declared before the getter. That order fixes which
    /// vtable slot each occupies, so swapping them would route calls to the wrong method.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027072)]
    void set_UserCanceled([In, Out] ref bool p0);
    /// <summary>
    /// The getter occupies the last slot of the interface, so any new member has to be added after
    /// it to keep earlier slots unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1745027072)]
    bool get_UserCanceled();
  }
}
