/*
 * Declares a COM interface that managed code gets by casting a COM object to
 * ExternalConnectionControl___v2. It has no managed bodies: every read, write or call is forwarded
 * by the runtime to the COM object. The members come in three kinds: properties with paired get
 * and set accessors, plain methods, and get_/set_ method pairs whose setters take their value by
 * ref. Values cross the boundary as BSTR strings, IDispatch or typed interface pointers, VARIANTs,
 * VARIANT_BOOLs and fixed-width integers, as each signature states. No InterfaceType attribute is
 * given, so the interface is treated as dual and declaration order sets the vtable slot of each
 * member.
 */
namespace braneTia
{
  using System.Runtime.InteropServices;
  
  #pragma warning disable 1591
  
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  [System.Runtime.InteropServices.GuidAttribute("58AAD722-2E3B-4865-9C6D-DD028FA81D22")]
  [ComImport()]
  public interface ExternalConnectionControl___v2
  {
      
      /// <summary>
      /// The value crosses as an IDispatch pointer, not as a VARIANT. The getter and setter share
      /// one DispId, as an IDispatch property get and put do, but each takes its own vtable slot.
      /// Code that reads the property gets back an object that needs a cast or late binding before
      /// its members can be used.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1073938432)]
      object gfrmParent
      {
          // On return the runtime wraps the IDispatch pointer it receives in a runtime callable
          // wrapper. A null pointer comes back as null.
          [System.Runtime.InteropServices.DispIdAttribute(1073938432)]
          [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          get;
          // In marks the argument as one-way: the reference is handed to the callee and nothing is
          // copied back into the caller's expression.
          [System.Runtime.InteropServices.DispIdAttribute(1073938432)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [param: System.Runtime.InteropServices.In()]
          set;
      }
      
      /// <summary>
      /// A plain 32-bit integer needs no MarshalAs, because it has the same layout on both sides.
      /// Values range from -2,147,483,648 to 2,147,483,647.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1073938433)]
      int glngUnitKey
      {
          [System.Runtime.InteropServices.DispIdAttribute(1073938433)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          get;
          [System.Runtime.InteropServices.DispIdAttribute(1073938433)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          [param: System.Runtime.InteropServices.In()]
          set;
      }
      
      /// <summary>
      /// Both accessors marshal the string as a BSTR. The runtime allocates the BSTR copy for the
      /// setter and converts and frees the one returned by the getter, so callers only ever hold
      /// ordinary managed strings and free nothing themselves.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1073938434)]
      string gstrTraceON
      {
          [System.Runtime.InteropServices.DispIdAttribute(1073938434)]
          [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          get;
          [System.Runtime.InteropServices.DispIdAttribute(1073938434)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In()]
          set;
      }
      
      [System.Runtime.InteropServices.DispIdAttribute(1073938435)]
      string gstrTraceMode
      {
          [System.Runtime.InteropServices.DispIdAttribute(1073938435)]
          [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          get;
          [System.Runtime.InteropServices.DispIdAttribute(1073938435)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In()]
          set;
      }
      
      /// <summary>
      /// Uses the same BSTR marshalling in both directions as the two trace properties above it.
      /// This is the last of the consecutive property DispIds that start at 1073938432.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1073938436)]
      string gstrTraceLogPath
      {
          [System.Runtime.InteropServices.DispIdAttribute(1073938436)]
          [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          get;
          [System.Runtime.InteropServices.DispIdAttribute(1073938436)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In()]
          set;
      }
      
      /// <summary>
      /// The DispId skips 1073938437 here. DispIds are matched against the COM object's own IDs
      /// only when a call goes through IDispatch, so they are kept exactly as given, and a gap is
      /// not a free number to reuse. The value is passed as a typed COM interface pointer of the
      /// ExternalConnection type, not as IDispatch.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1073938438)]
      braneTia.ExternalConnection mobjConnectionManager
      {
          [System.Runtime.InteropServices.DispIdAttribute(1073938438)]
          [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          get;
          [System.Runtime.InteropServices.DispIdAttribute(1073938438)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [param: System.Runtime.InteropServices.In()]
          set;
      }
      
      /// <summary>
      /// Typed interface pointer of the same type that LoadControlPanel exchanges through its ref
      /// argument. Assigning here and receiving from that call are separate operations on the COM
      /// object.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1073938439)]
      braneTia.ExternalControlPanel mobjControlPanel
      {
          [System.Runtime.InteropServices.DispIdAttribute(1073938439)]
          [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          get;
          [System.Runtime.InteropServices.DispIdAttribute(1073938439)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [param: System.Runtime.InteropServices.In()]
          set;
      }
      
      /// <summary>
      /// bool has no MarshalAs here. In a COM interface the runtime marshals it as a 16-bit
      /// VARIANT_BOOL, where true is -1 and false is 0, not as a 4-byte Win32 BOOL. The same
      /// applies to every bool property, parameter and return value below.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1073938445)]
      bool mblnSchedulerScreen
      {
          [System.Runtime.InteropServices.DispIdAttribute(1073938445)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          get;
          [System.Runtime.InteropServices.DispIdAttribute(1073938445)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          [param: System.Runtime.InteropServices.In()]
          set;
      }
      
      /// <summary>
      /// Exchanged as an interface pointer of type VBA.Collection. The getter returns a wrapper
      /// around the COM collection, so changes made through it act on the object the COM side
      /// holds, not on a copy.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1073938446)]
      VBA.Collection gcolTags
      {
          [System.Runtime.InteropServices.DispIdAttribute(1073938446)]
          [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          get;
          [System.Runtime.InteropServices.DispIdAttribute(1073938446)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [param: System.Runtime.InteropServices.In()]
          set;
      }
      
      [System.Runtime.InteropServices.DispIdAttribute(1073938447)]
      bool gblnIsModified
      {
          [System.Runtime.InteropServices.DispIdAttribute(1073938447)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          get;
          [System.Runtime.InteropServices.DispIdAttribute(1073938447)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          [param: System.Runtime.InteropServices.In()]
          set;
      }
      
      /// <summary>
      /// The bool properties from here down to gblnCancelUpgrade use consecutive DispIds,
      /// 1073938447 to 1073938450. Each takes two vtable slots in declaration order.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1073938448)]
      bool gblnRecieveAll
      {
          [System.Runtime.InteropServices.DispIdAttribute(1073938448)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          get;
          [System.Runtime.InteropServices.DispIdAttribute(1073938448)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          [param: System.Runtime.InteropServices.In()]
          set;
      }
      
      [System.Runtime.InteropServices.DispIdAttribute(1073938449)]
      bool gblnNoTrans
      {
          [System.Runtime.InteropServices.DispIdAttribute(1073938449)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          get;
          [System.Runtime.InteropServices.DispIdAttribute(1073938449)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          [param: System.Runtime.InteropServices.In()]
          set;
      }
      
      [System.Runtime.InteropServices.DispIdAttribute(1073938450)]
      bool gblnCancelUpgrade
      {
          [System.Runtime.InteropServices.DispIdAttribute(1073938450)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          get;
          [System.Runtime.InteropServices.DispIdAttribute(1073938450)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          [param: System.Runtime.InteropServices.In()]
          set;
      }
      
      /// <summary>
      /// 32-bit integer with no MarshalAs, like glngUnitKey. The DispId jumps past 1073938452 to
      /// the next member.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1073938451)]
      int glngFormID
      {
          [System.Runtime.InteropServices.DispIdAttribute(1073938451)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          get;
          [System.Runtime.InteropServices.DispIdAttribute(1073938451)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          [param: System.Runtime.InteropServices.In()]
          set;
      }
      
      /// <summary>
      /// A 16-bit short, so values range only from -32,768 to 32,767. Assigning an int requires an
      /// explicit cast, which silently wraps in an unchecked context. For example, (short)40000
      /// stores 40000 - 65536 = -25,536.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1073938453)]
      short mintHistoricalTransOption
      {
          [System.Runtime.InteropServices.DispIdAttribute(1073938453)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          get;
          [System.Runtime.InteropServices.DispIdAttribute(1073938453)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          [param: System.Runtime.InteropServices.In()]
          set;
      }
      
      /// <summary>
      /// The methods use a separate DispId range starting at 1610809362. None has PreserveSig, so a
      /// failure HRESULT from the COM object surfaces as an exception, either a COMException or a
      /// mapped .NET exception, and never as a return code. The declared return type is the COM
      /// method's retval.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      void InitTimerForm();
      
      [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      void InitTapiEx();
      
      /// <summary>
      /// strUnitKey goes in as a BSTR. extCtlPanel is a ref interface pointer marked In and Out, so
      /// the caller must pass an assignable variable. Its current reference is sent, and afterwards
      /// the variable holds whatever the callee stored, which may be a different wrapper or null.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      void LoadControlPanel(
          [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string strUnitKey, 
          [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref braneTia.ExternalControlPanel extCtlPanel);
      
      /// <summary>
      /// The bool result is the retval, converted from a VARIANT_BOOL. It is separate from success
      /// or failure of the call itself, which is reported through exceptions.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1610809365)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      bool ConnectControlPanel();
      
      /// <summary>
      /// doorNumber is an in/out 16-bit value. For example, with short d = 2 passed as ref d, the
      /// runtime sends 2 and then writes the callee's final value back into d. A literal cannot be
      /// passed.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      void CallSendReceiveDoor([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref short doorNumber);
      
      /// <summary>
      /// strUnitKey is marked Optional with no default value given here, so C# callers may leave it
      /// out. Pass it explicitly whenever a particular key is meant.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      bool pbTransferData(
          [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.In()] string strUnitKey);
      
      [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      void pbClrProgressArea();
      
      /// <summary>
      /// The message goes in as a one-way BSTR copy. The caller's string is never altered.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      void pbShowProgress([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string strMsg);
      
      /// <summary>
      /// The default of 65535 is compiled into each call site. pbSetCaption("Done") therefore sends
      /// ("Done", 65535). Changing the default here affects only callers that are recompiled.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      void pbSetCaption(
          [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string strMsg, 
          [System.Runtime.InteropServices.In()] int intBackColor = 65535);
      
      [System.Runtime.InteropServices.DispIdAttribute(1610809373)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      void pbSetAttemptCaption([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string strMsg);
      
      [System.Runtime.InteropServices.DispIdAttribute(1610809374)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      bool pbValidate();
      
      /// <summary>
      /// Takes the key as a BSTR and returns a VARIANT_BOOL converted to bool.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1610809375)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      bool pbFormLoad([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string strUnitKey);
      
      /// <summary>
      /// blnInput defaults to true, so pbEventLog("text") sends ("text", true). Pass false
      /// explicitly to get the other case.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1610809377)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      void pbEventLog(
          [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string strInpString, 
          [System.Runtime.InteropServices.In()] bool blnInput = true);
      
      [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      void pbKillEventLog();
      
      /// <summary>
      /// The bool is the method's retval. A failed call throws instead of returning false.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1610809379)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      bool pbDisconnect();
      
      [System.Runtime.InteropServices.DispIdAttribute(1610809382)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      void pbControlPanelConnect();
      
      [System.Runtime.InteropServices.DispIdAttribute(1610809383)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      void pbEnableConnectivityDependents();
      
      /// <summary>
      /// The method has two outputs. The short return value, and strProgStep, which the runtime
      /// sends as a BSTR copy and afterwards replaces with a managed copy of whatever BSTR the
      /// callee left. The caller's variable can come back changed even if the returned short is
      /// ignored.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1610809384)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      short pbControlPanelSendReceive(
          [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref string strProgStep);
      
      /// <summary>
      /// blnRefreshCombo defaults to true, so pbRetrieveConnectSets() sends true. Only an explicit
      /// false changes it.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1610809385)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      bool pbRetrieveConnectSets(
          [System.Runtime.InteropServices.In()] bool blnRefreshCombo = true);
      
      /// <summary>
      /// MarshalAs Struct on an object return means the value arrives as a VARIANT. The runtime
      /// boxes it according to its variant type: VT_I4 arrives as int, VT_BSTR as string, and
      /// VT_EMPTY as null. Check the runtime type before casting.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1610809386)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
      object pbSerialRTMReceive();
      
      /// <summary>
      /// Returns a VARIANT like pbSerialRTMReceive. A direct cast such as (bool)pbPing() throws
      /// InvalidCastException when the VARIANT holds another type, and NullReferenceException when
      /// it is empty.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1610809387)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
      object pbPing();
      
      [System.Runtime.InteropServices.DispIdAttribute(1610809400)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      bool pbCancel();
      
      /// <summary>
      /// This and the three bool queries around it return VARIANT_BOOL retvals. They take
      /// consecutive DispIds from 1610809400, except that 1610809404 is not used.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1610809401)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      bool pbIsCancelled();
      
      [System.Runtime.InteropServices.DispIdAttribute(1610809402)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      bool pbIsConnected();
      
      [System.Runtime.InteropServices.DispIdAttribute(1610809403)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      bool pbIsConnecting();
      
      [System.Runtime.InteropServices.DispIdAttribute(1610809405)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      bool pbReadTraceLogOptions();
      
      /// <summary>
      /// blnParentAlone defaults to false. pbEnableDisableControls(true) sends (true, false), and
      /// the second argument only changes when written out.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1610809406)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      bool pbEnableDisableControls(
          [System.Runtime.InteropServices.In()] bool blnEnable, 
          [System.Runtime.InteropServices.In()] bool blnParentAlone = false);
      
      [System.Runtime.InteropServices.DispIdAttribute(1610809407)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      bool pbCloseAllFormsForTransferData();
      
      [System.Runtime.InteropServices.DispIdAttribute(1610809408)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      bool pbIsRetryRequired();
      
      /// <summary>
      /// strMsg is required. intIcon and strCaption are marked Optional with no default given, so
      /// C# callers may omit one or both. Pass named arguments if a caption is wanted without an
      /// icon.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1610809409)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      void pbDisplayMessage(
          [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string strMsg, 
          [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.In()] short intIcon, 
          [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.In()] string strCaption);
      
      [System.Runtime.InteropServices.DispIdAttribute(1610809410)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      void pbSameSession(
          [System.Runtime.InteropServices.In()] bool blnSameSession);
      
      /// <summary>
      /// A one-way bool argument sent as a VARIANT_BOOL. Nothing comes back apart from a possible
      /// exception.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1610809411)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      void pbAvoidTransactions(
          [System.Runtime.InteropServices.In()] bool blnAvoidTransactions);
      
      [System.Runtime.InteropServices.DispIdAttribute(1610809412)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      void pbDisconnectControlPanel();
      
      [System.Runtime.InteropServices.DispIdAttribute(1610809413)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      void pbExitTransferData();
      
      [System.Runtime.InteropServices.DispIdAttribute(1610809414)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      void pbRefreshScreen();
      
      /// <summary>
      /// conData crosses in both directions as an IDispatch pointer. The caller's variable receives
      /// a wrapper for whatever the callee leaves in it. The last two parameters have compiled-in
      /// defaults: pbIncrementMaxGroupIDOrLinkIDByOne(5, ref data) sends (5, data, false, 1).
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1610809417)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      bool pbIncrementMaxGroupIDOrLinkIDByOne(
          [System.Runtime.InteropServices.In()] int lngUnitKey, 
          [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref object conData, 
          [System.Runtime.InteropServices.In()] bool blnIsLinkID = false, 
          [System.Runtime.InteropServices.In()] int lngMaxGrpLnkId = 1);
      
      /// <summary>
      /// index is an in/out short, like doorNumber above. The caller's variable may hold a
      /// different value after the call.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1610809419)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      void SetPrefixFromIndex([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref short index);
      
      /// <summary>
      /// The accessor pairs from here on are plain methods marked SpecialName, not a C# property,
      /// because their setters take the value by ref, which a C# property setter cannot do. Callers
      /// write get_PrefixText() and set_PrefixText(ref s). Both halves share DispId 1745027088.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      string get_PrefixText();
      
      /// <summary>
      /// Because value is ref and marked In and Out, the caller must pass a variable, so
      /// set_PrefixText(ref "x") does not compile. The variable may also hold a different string
      /// once the call returns.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      void set_PrefixText([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string value);
      
      /// <summary>
      /// From PrefixText down to UserCanceled the DispIds count down by one per pair, from
      /// 1745027088 to 1745027072. Vtable slots still follow declaration order, getter before
      /// setter, for every pair except UserCanceled.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      string get_UnitName();
      
      [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      void set_UnitName([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string value);
      
      [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      string get_UnitPassword();
      
      /// <summary>
      /// Like every ref setter here, the BSTR is copied back into the caller's variable after the
      /// call. Keep a separate copy if the value passed in is needed afterwards.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      void set_UnitPassword([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string value);
      
      [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      string get_UnitPhoneNumber();
      
      [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      void set_UnitPhoneNumber([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string value);
      
      [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      string get_UnitRingSetting();
      
      [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      void set_UnitRingSetting([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string value);
      
      [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      string get_ConnectionSetText();
      
      /// <summary>
      /// Same get_/set_ pattern with BSTR marshalling in both directions as the pairs above.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      void set_ConnectionSetText([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string value);
      
      /// <summary>
      /// A real C# property, because it has only a getter and no ref setter. It takes a single
      /// vtable slot, and assigning to it does not compile. The value is an interface pointer of
      /// type XArrayDBObject.XArrayDB.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
      XArrayDBObject.XArrayDB DBPrefixes
      {
          [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
          [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
          get;
      }
      
      [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      string get_SendConfig();
      
      /// <summary>
      /// The getter with DispId 1745027081 and this setter take two consecutive slots. Moving
      /// either one shifts every later slot.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      void set_SendConfig([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string value);
      
      [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      string get_ReceiveConfig();
      
      [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      void set_ReceiveConfig([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string value);
      
      [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      string get_SendTenantInfo();
      
      [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      void set_SendTenantInfo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string value);
      
      [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      string get_ReceiveTenantInfo();
      
      /// <summary>
      /// The string exchanged here follows the same in/out BSTR rules as set_PrefixText.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      void set_ReceiveTenantInfo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string value);
      
      [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      string get_HistoricalTransactions();
      
      [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      void set_HistoricalTransactions([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string value);
      
      [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      string get_ResetUnitBuffer();
      
      /// <summary>
      /// This and get_ResetUnitBuffer are the last string-valued pair in the interface.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      void set_ResetUnitBuffer([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string value);
      
      /// <summary>
      /// Returns a typed interface pointer of TAPIEXLib.TAPIExCtl, wrapped by the runtime. A null
      /// pointer comes back as null.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      TAPIEXLib.TAPIExCtl get_TAPIEX();
      
      /// <summary>
      /// The interface reference is passed by ref in both directions. After the call the caller's
      /// variable may refer to a different wrapper from the one passed in.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      void set_TAPIEX([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref TAPIEXLib.TAPIExCtl value);
      
      /// <summary>
      /// A 32-bit integer getter that needs no MarshalAs.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      int get_TransferStatusColor();
      
      /// <summary>
      /// The int is copied in and back out. For example, with int c = 255 passed as ref c, c holds
      /// whatever value the callee left, which may still be 255.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      void set_TransferStatusColor([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref int value);
      
      /// <summary>
      /// Returns a VARIANT_BOOL converted to bool. Its setter below takes the bool by ref.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      bool get_AllTransactions();
      
      /// <summary>
      /// The bool goes to the callee as a VARIANT_BOOL and is copied back into the caller's
      /// variable afterwards.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      void set_AllTransactions([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool value);
      
      /// <summary>
      /// Unlike every other pair, the setter is declared before the getter. Because slots follow
      /// declaration order, this order has to stay as written to line up with the COM object's
      /// vtable.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      void set_UserCanceled([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool value);
      
      /// <summary>
      /// The final member, and therefore the last vtable slot of the interface. It shares DispId
      /// 1745027072 with set_UserCanceled above it.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.CompilerServices.SpecialName()]
      bool get_UserCanceled();
  }
}
