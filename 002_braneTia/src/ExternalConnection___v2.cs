/*
 * Declares a COM interface through which managed code reads and writes the state of an external
 * connection object and calls its connection, packet, checksum, unit-settings and display
 * routines. Each method and accessor is marked InternalCall and has no managed body, so the
 * runtime forwards every call to the COM object that was cast to this interface. State is exposed
 * as read/write properties, with a few read-only ones. Many methods share the pair objConn (an
 * IDispatch passed by reference) and lngUnitKey (an int), so one connection object and one key are
 * handed from call to call. Strings cross as BSTRs, object parameters as IDispatch pointers or
 * VARIANTs, and bools as VARIANT_BOOL.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using VBA;
using XArrayDBObject;

namespace braneTia
{
    /// <summary>
    /// The Guid is the interface ID used when the runtime queries the COM object for this
    /// interface; if it differs from the ID the object actually implements, the cast to this
    /// interface fails. ComImport marks the type as a description of an existing COM interface
    /// rather than something implemented in managed code.
    /// </summary>
    [Guid("765F083D-2286-4E95-AD8D-1B714D9B203A")]
    [TypeLibType(16)]
    [ComImport]
    public interface ExternalConnection___v2
    {
        /// <summary>
        /// The getter and setter share one DispId; late-bound callers tell them apart by the
        /// property-get or property-put invoke flag, not by the ID. A bool on a COM interface
        /// marshals as VARIANT_BOOL, where true is -1 rather than 1.
        /// </summary>
        [DispId(1073938432)]
        bool mBinaryFlag
        {
            // InternalCall means there is no managed body here; the call is handed straight to the
            // COM object.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938432)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938432)]
            [param: In]
            set;
        }

        /// <summary>
        /// Typed as ExternalConnectionControl and marshalled as a COM interface pointer, so only
        /// objects implementing that interface can be assigned. It has its own DispId, separate
        /// from the get_/set_ExtConnControl pair further down, even though both carry the same
        /// type.
        /// </summary>
        [DispId(1073938435)]
        ExternalConnectionControl mobjForm
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938435)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938435)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// A plain read/write flag; writing it only changes the value held by the COM object, and
        /// what the object does with it is decided there.
        /// </summary>
        [DispId(1073938436)]
        bool mblnSetCommControl
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938436)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938436)]
            [param: In]
            set;
        }

        /// <summary>
        /// Read/write flag on the COM object; nothing in this interface ties its value to any
        /// method call.
        /// </summary>
        [DispId(1073938437)]
        bool mblnReceiveAlreadyRunning
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938437)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938437)]
            [param: In]
            set;
        }

        /// <summary>
        /// Stored as a 32-bit int, so it holds values from -2147483648 to 2147483647.
        /// </summary>
        [DispId(1073938438)]
        int lngTLogRecordCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938438)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938438)]
            [param: In]
            set;
        }

        /// <summary>
        /// Marshalled as IDispatch, so any automation object can be stored here and from C# it
        /// comes back as a plain object that has to be used late-bound. This is the same
        /// marshalling used for the many objConn parameters below.
        /// </summary>
        [DispId(1073938449)]
        object gobjConn
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938449)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938449)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// A 32-bit int, the same type as the lngUnitKey parameters taken by most unit-related
        /// methods here.
        /// </summary>
        [DispId(1073938450)]
        int glngUnitKey
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938450)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938450)]
            [param: In]
            set;
        }

        /// <summary>
        /// A 32-bit int, matching the lngUnitTSite0 parameter of pbCompareTSite0 and the lngTSite0
        /// parameter of pbUpdateTSite0.
        /// </summary>
        [DispId(1073938451)]
        int glngTsite0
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
        /// A 32-bit int, the same type as mlngFIDFromDB, so the two values can be compared
        /// directly.
        /// </summary>
        [DispId(1073938452)]
        int glngFID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938452)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938452)]
            [param: In]
            set;
        }

        /// <summary>
        /// Marshalled as a BSTR in both directions.
        /// </summary>
        [DispId(1073938453)]
        string gstrFPGA
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938453)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938453)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read/write flag, marshalled as VARIANT_BOOL like the other bool properties.
        /// </summary>
        [DispId(1073938454)]
        bool gblnConnecting
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938454)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938454)]
            [param: In]
            set;
        }

        [DispId(1073938455)]
        bool gblnAvoidTransactions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938455)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938455)]
            [param: In]
            set;
        }

        [DispId(1073938456)]
        bool gblnSameSession
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938456)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938456)]
            [param: In]
            set;
        }

        [DispId(1073938457)]
        bool gblnAvoidOnCommEvent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938457)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938457)]
            [param: In]
            set;
        }

        /// <summary>
        /// Held as an IDispatch pointer, so from managed code it is reached only through late
        /// binding.
        /// </summary>
        [DispId(1073938461)]
        object mobjRTMForm
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938461)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938461)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(1073938462)]
        bool gblnSchedulerScreen
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938462)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938462)]
            [param: In]
            set;
        }

        /// <summary>
        /// Stored as a BSTR string rather than a number, so any comparison with strMinorVersion or
        /// other versions is a string comparison unless the caller parses it.
        /// </summary>
        [DispId(1073938463)]
        string strMajorVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938463)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938463)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1073938464)]
        string strMinorVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938464)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938464)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read/write flag; setting it here does not call pbEnableRTM, which is a separate method.
        /// </summary>
        [DispId(1073938465)]
        bool mblnRTMEnabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938465)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938465)]
            [param: In]
            set;
        }

        [DispId(1073938466)]
        bool mblnRTMStart
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938466)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938466)]
            [param: In]
            set;
        }

        /// <summary>
        /// Typed as an XArrayDB interface from the XArrayDBObject library, so assigning it needs an
        /// object that implements that interface.
        /// </summary>
        [DispId(1073938468)]
        XArrayDB arrXDBConnectSet
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938468)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938468)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// BSTR property; its value can be read after packet calls, but this interface does not say
        /// which calls write it.
        /// </summary>
        [DispId(1073938479)]
        string mstrReceivedPacket
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938479)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938479)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1073938480)]
        string mstrModemResponse
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938480)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938480)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read/write flag, marshalled as VARIANT_BOOL.
        /// </summary>
        [DispId(1073938481)]
        bool mblnGotResponse
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938481)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938481)]
            [param: In]
            set;
        }

        [DispId(1073938482)]
        bool mblnManualDisconnect
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938482)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938482)]
            [param: In]
            set;
        }

        [DispId(1073938483)]
        string mFirmwareFromHandshake
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938483)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938483)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A 32-bit int, the same type as glngFID.
        /// </summary>
        [DispId(1073938485)]
        int mlngFIDFromDB
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938485)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938485)]
            [param: In]
            set;
        }

        [DispId(1073938487)]
        bool mblnFastTransaction
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938487)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938487)]
            [param: In]
            set;
        }

        /// <summary>
        /// A 16-bit short, so it holds -32768 to 32767; a value from a wider int has to be
        /// range-checked before it is cast and assigned.
        /// </summary>
        [DispId(1073938489)]
        short mintFastTransactionRecNo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938489)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938489)]
            [param: In]
            set;
        }

        [DispId(1073938490)]
        bool mblnBurstTenantPS
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938490)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938490)]
            [param: In]
            set;
        }

        /// <summary>
        /// Also a 16-bit short, limited to -32768 to 32767.
        /// </summary>
        [DispId(1073938491)]
        short mintTenantPSCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938491)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938491)]
            [param: In]
            set;
        }

        [DispId(1073938492)]
        bool mblnTenantPSTimeOut
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938492)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938492)]
            [param: In]
            set;
        }

        [DispId(1073938493)]
        bool blnMisMatch
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938493)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938493)]
            [param: In]
            set;
        }

        /// <summary>
        /// Held as an IDispatch pointer, so its members are reached only late-bound.
        /// </summary>
        [DispId(1073938494)]
        object tmrRTM
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938494)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938494)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// IDispatch-typed like tmrRTM, with no managed type information behind it.
        /// </summary>
        [DispId(1073938495)]
        object pbComSearchPort
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938495)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938495)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// Exposed as a get_/set_ method pair marked SpecialName instead of a C# property, so C#
        /// callers call get_ExtConnControl() and set_ExtConnControl(ref x) by name. Both methods
        /// share one DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027081)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        ExternalConnectionControl get_ExtConnControl();

        /// <summary>
        /// The argument is [In][Out] by reference, so the COM object may hand back a different
        /// reference in the caller's variable. Callers must pass a variable, not a property
        /// expression.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027081)]
        [SpecialName]
        void set_ExtConnControl(
          [In] [Out] [MarshalAs(UnmanagedType.Interface)] ref ExternalConnectionControl p0);

        /// <summary>
        /// Here unitKey is a BSTR string, whereas most other methods take the unit key as an int,
        /// so the caller has to format it. doorNumber is a 16-bit short.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809354)]
        bool SendControlPanelCommand(
          [In] [MarshalAs(UnmanagedType.BStr)] string connectionString,
          [In] [MarshalAs(UnmanagedType.BStr)] string unitKey,
          [In] bool latchDoor,
          [In] bool releaseDoor,
          [In] short doorNumber);

        /// <summary>
        /// All three parameters are by reference and may be changed by the callee. C# lets COM
        /// callers omit ref and pass literals, but then any change lands in a temporary and is
        /// lost. If PadChar is omitted, a single space is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809355)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string PadString(
          [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string strSource,
          [In] [Out] ref int lPadLen,
          [In] [Out] [Optional] [DefaultParameterValue(" ")] [MarshalAs(UnmanagedType.BStr)] ref string PadChar);

        /// <summary>
        /// Takes six bools in a row by position, so swapping two of them still compiles; named
        /// arguments in C# make calls harder to misorder.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        bool SendDataToUnit(
          [In] [MarshalAs(UnmanagedType.BStr)] string connectionString,
          [In] [MarshalAs(UnmanagedType.BStr)] string unitKey,
          [In] bool SendConfig,
          [In] bool SendTenantInfo,
          [In] bool getTransactions,
          [In] bool getTenantInfo,
          [In] bool getConfig,
          [In] bool ResetUnitBuffer);

        /// <summary>
        /// No arguments and no result, so a caller learns nothing back from this call itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        void Cancel();

        /// <summary>
        /// Takes an int error number and a BSTR message; the call returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809365)]
        void RaiseErrorMessageEvent([In] int errorNumber, [In] [MarshalAs(UnmanagedType.BStr)] string message);

        /// <summary>
        /// Read/write VARIANT_BOOL property in the same DispId range as the ExtConnControl
        /// accessors.
        /// </summary>
        [DispId(1745027080)]
        bool controlPanel
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            [param: In]
            set;
        }

        /// <summary>
        /// Read/write BSTR property, used here under the name it has.
        /// </summary>
        [DispId(1745027079)]
        string CarieerStatus
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read/write flag with its own DispId, separate from the mblnSetCommControl property
        /// above.
        /// </summary>
        [DispId(1745027078)]
        bool SetCommControlToPort
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            [param: In]
            set;
        }

        /// <summary>
        /// Has only a getter, so managed code can read this flag but cannot set it through this
        /// interface.
        /// </summary>
        [DispId(1745027077)]
        bool pbIsRetryRequired
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            get;
        }

        /// <summary>
        /// Returns an IDispatch object, so the result has to be used late-bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809366)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetConnectionSets();

        /// <summary>
        /// Returns a VBA Collection; blnForDisplay defaults to false when it is left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809367)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Collection pbFindAllPorts([In] bool blnForDisplay = false);

        /// <summary>
        /// The port is a 16-bit short; the init string and the message-box flag have defaults, so a
        /// call may pass only the port.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        bool pbTestAModem(
          [In] short intPortNumber,
          [In] [MarshalAs(UnmanagedType.BStr)] string strInitString = "",
          [In] bool blnDispMsgBox = true);

        /// <summary>
        /// The port number goes by reference, so after the call the caller's variable may hold a
        /// different value than it passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809369)]
        bool IsValidCommPort([In] [Out] ref short intPortNumber, [In] bool blnForDisplay = false);

        /// <summary>
        /// Returns a VBA Collection, the same type as pbFindAllPorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809370)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Collection pbAutoConfiguration();

        /// <summary>
        /// Takes a 16-bit byte count and returns one byte; pbGetByteCount returns the same short
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        byte pbCalcCheckSum1([In] short intByteCount);

        /// <summary>
        /// The byte parameter has the same type as pbCalcCheckSum1's result, and strPrgStep is by
        /// reference, so the callee may rewrite the caller's string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809373)]
        byte pbCalcCheckSum2(
          [In] short intByteCount,
          [In] byte bChecksum1,
          [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string strPrgStep);

        /// <summary>
        /// Reads a by-reference program step and returns a short, the type pbCalcCheckSum1 and
        /// pbCalcCheckSum2 accept as their byte count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809374)]
        short pbGetByteCount([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string strPrgStep);

        /// <summary>
        /// Returns a BSTR, the same type pbSendPacket accepts; the input goes by reference and may
        /// be altered too.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809375)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string pbFormatProgStep([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string strPrgStep);

        /// <summary>
        /// Takes no arguments and returns a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809376)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string pbGetUnitTime();

        /// <summary>
        /// Returns a 16-bit status code rather than a bool, so callers have to compare it against
        /// specific values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809377)]
        short pbSendPacket([In] [MarshalAs(UnmanagedType.BStr)] string strFormattedPrgStep);

        /// <summary>
        /// strResponse is by reference and is where the callee can leave the received text;
        /// intWaitSecs is a short, so at most 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809378)]
        short pbReceivePacket(
          [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string strResponse,
          [In] short intWaitSecs);

        /// <summary>
        /// Returns a VARIANT marshalled to object, so the runtime type of the result depends on
        /// what the COM side stored in it; test the type before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809379)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbPickTheCall();

        /// <summary>
        /// Takes the response by value, unlike pbVerifyCheckSum2, which takes it by reference and
        /// may rewrite it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809382)]
        bool pbVerifyCheckSum1([In] [MarshalAs(UnmanagedType.BStr)] string strResponse);

        /// <summary>
        /// By-reference response: the caller's string may differ after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809383)]
        bool pbVerifyCheckSum2([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string strResponse);

        /// <summary>
        /// Both arguments are 16-bit shorts, and the result is a short count or status rather than
        /// a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809384)]
        short pbWaitComInput([In] short intNumberofPipesExp, [In] short intWaitSecs);

        /// <summary>
        /// Returns a bool instead of the short returned by pbWaitComInput, though both take a short
        /// count and a short wait.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809385)]
        bool pbWaitComInpCount([In] short intNumBytes, [In] short intWaitSecs);

        /// <summary>
        /// Returns a VARIANT, so its type has to be checked before use, as with pbPickTheCall.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809386)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbDialTheUnit();

        /// <summary>
        /// Takes the password as a BSTR and returns a 16-bit status.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809388)]
        short pbHandshake([In] [MarshalAs(UnmanagedType.BStr)] string strPassword);

        /// <summary>
        /// objConn goes by reference and may be replaced by the callee. The unit key is an int, and
        /// the ring setting is a short. strUnitName and blnFirmareUpload are marked Optional with
        /// no stated default, so C# callers may leave them out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809389)]
        bool pbConnectToUnit(
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] int lngUnitKey,
          [In] [MarshalAs(UnmanagedType.BStr)] string strConnectSetName,
          [In] [MarshalAs(UnmanagedType.BStr)] string strTelephoneNo,
          [In] [MarshalAs(UnmanagedType.BStr)] string strPassword,
          [In] short intUnitRingSetting,
          [In] [Optional] [MarshalAs(UnmanagedType.BStr)] string strUnitName,
          [In] [Optional] bool blnFirmareUpload);

        /// <summary>
        /// Sends a BSTR in and returns a BSTR result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809390)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string pbSendResponse([In] [MarshalAs(UnmanagedType.BStr)] string strPrgStep);

        /// <summary>
        /// Both the match string and the wait time are by reference, so either can come back
        /// changed in the caller's variables.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809391)]
        short pbWaitForStr(
          [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string strMatchStr,
          [In] [Out] ref short intWaitSecs);

        /// <summary>
        /// Takes only a short wait and returns a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809392)]
        short pbReadResponse([In] short intWaitSecs);

        /// <summary>
        /// Takes no arguments; the bool result is the only outcome reported to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809393)]
        bool pbDisconnect();

        /// <summary>
        /// Follows the common objConn-by-reference plus int unit key shape and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809394)]
        void pbRefreshUnitSettings(
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] int lngUnitKey);

        /// <summary>
        /// Same shape as pbRefreshUnitSettings, plus a flag that defaults to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809395)]
        void pbRetrieveUnitSettings(
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] int lngUnitKey,
          [In] bool blnAlternatePrefixAlone = false);

        /// <summary>
        /// objConn by reference and an int unit key, with no return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809396)]
        void pbRetrieveUnitNumber(
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] int lngUnitKey);

        /// <summary>
        /// Unlike the other methods, objConn here is marshalled as a VARIANT rather than an
        /// IDispatch, and the result is also a VARIANT whose type must be checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809397)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbLoadAlternatePrefix(
          [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object objConn,
          [In] int lngUnitKey);

        /// <summary>
        /// The connection string goes by reference and may be rewritten by the callee.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809398)]
        void ExternalRetrieveConnectionSets(
          [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string connectionString);

        /// <summary>
        /// blnRefreshCombo defaults to true when it is left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809399)]
        void pbRetrieveConnectSets(
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] bool blnRefreshCombo = true);

        /// <summary>
        /// The connect set name goes in by value; the six other arguments are by reference, and
        /// their values after the call come from the callee. The bool result tells whether the call
        /// reported success.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809400)]
        bool pbConnectSetDetails(
          [In] [MarshalAs(UnmanagedType.BStr)] string strConnectSet,
          [In] [Out] ref short intConnectType,
          [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string strConnectSetType,
          [In] [Out] ref short intPortNumber,
          [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string strMdmSettings,
          [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string strModemUserInit,
          [In] [Out] ref short intSpeakerVolume);

        /// <summary>
        /// Returns a 16-bit index for the given connect set name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809401)]
        short pbConnectSetArrayIndex([In] [MarshalAs(UnmanagedType.BStr)] string strConnectSet);

        /// <summary>
        /// Takes no input and returns a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809402)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string pbGetExitModePrgStep();

        /// <summary>
        /// Returns a VARIANT, so the caller must inspect its type before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809403)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbRTMReceive([In] short intWaitSecs);

        /// <summary>
        /// strVersion defaults to an empty BSTR. The last two are optional VARIANTs with no
        /// default; when C# leaves them out, Type.Missing is passed, which COM sees as a missing
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809404)]
        bool pbUpdateFirmwareDetails(
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] int lngUnitKey,
          [In] [Optional] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string strVersion,
          [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object mstrCurrentFirmwareDate,
          [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object blnSendUpdate);

        /// <summary>
        /// Returns a VARIANT. blnSendP0 defaults to true, so only blnEnable has to be given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809405)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbEnableRTM([In] bool blnEnable, [In] bool blnSendP0 = true);

        /// <summary>
        /// Takes no arguments and returns a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809407)]
        bool pbWaitForSerialConnect();

        /// <summary>
        /// Combines a short wait with the objConn and unit key pair and returns a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809408)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbSerialRTMReceive(
          [In] short intWaitSecs,
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] int lngUnitKey);

        /// <summary>
        /// Takes no arguments and returns a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809409)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbPing();

        /// <summary>
        /// The short intReceiveOption is passed by value alongside the usual objConn and unit key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809410)]
        bool pbReceiveInfo(
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] int lngUnitKey,
          [In] short intReceiveOption);

        /// <summary>
        /// objConn by reference and an int unit key, with a bool result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809411)]
        bool pbRecHistoricalTrans(
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] int lngUnitKey);

        /// <summary>
        /// Same signature as pbRecHistoricalTrans.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809412)]
        bool pbUpdHistoricalTrans(
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] int lngUnitKey);

        /// <summary>
        /// Takes only the password; no phone number is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809417)]
        bool pbDialLocal([In] [MarshalAs(UnmanagedType.BStr)] string strPassword);

        /// <summary>
        /// Takes a phone number and a password, both as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809418)]
        bool pbDialRemoteAuto(
          [In] [MarshalAs(UnmanagedType.BStr)] string strPhoneNumber,
          [In] [MarshalAs(UnmanagedType.BStr)] string strPassword);

        /// <summary>
        /// Adds a short ring setting to the arguments of pbDialRemoteAuto.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809419)]
        bool pbDialRemoteManual(
          [In] [MarshalAs(UnmanagedType.BStr)] string strPhoneNumber,
          [In] [MarshalAs(UnmanagedType.BStr)] string strPassword,
          [In] short intUnitRingSetting);

        /// <summary>
        /// Takes the phone number and returns a 16-bit value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809420)]
        short pbCalculatePauseTime([In] [MarshalAs(UnmanagedType.BStr)] string strPhoneNumber);

        /// <summary>
        /// intWaitSecs is by reference, so the caller's variable may change; blnMsgBox defaults to
        /// true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809421)]
        bool pbWaitForConnect(
          [In] [Out] ref short intWaitSecs,
          [In] bool blnMsgBox = true);

        /// <summary>
        /// Here lngUnitKey and strResponse are both by reference as well as objConn, so any of the
        /// three may come back changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809422)]
        bool pbUpdateCountryCode(
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] [Out] ref int lngUnitKey,
          [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string strResponse);

        /// <summary>
        /// lngUnitKey is by reference here, unlike most unit-key methods, so the caller's variable
        /// may be changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809423)]
        bool pbSendFirmware(
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] [Out] ref int lngUnitKey);

        /// <summary>
        /// Takes a second int for comparison alongside the unit key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809424)]
        bool pbCompareTSite0(
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] int lngUnitKey,
          [In] int lngUnitTSite0);

        /// <summary>
        /// lngTSite0 defaults to 0 and blnIncrement to true, so a call with only objConn and the
        /// key uses both defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809425)]
        bool pbUpdateTSite0(
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] int lngUnitKey,
          [In] int lngTSite0 = 0,
          [In] bool blnIncrement = true);

        /// <summary>
        /// The unit key goes by reference and may come back changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809426)]
        bool pbUpdateTsite0AfterReceive(
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] [Out] ref int lngUnitKey);

        /// <summary>
        /// By-reference unit key, same as pbUpdateTsite0AfterReceive.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809427)]
        bool pbUpdateFID(
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] [Out] ref int lngUnitKey);

        /// <summary>
        /// The unit key is by value here, unlike pbUpdateFID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809428)]
        bool pbCompareFID(
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] int lngUnitKey);

        /// <summary>
        /// objConn by reference and an int unit key, with a bool result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809429)]
        bool pbGenerateProgSteps(
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] int lngUnitKey);

        /// <summary>
        /// Typed as a VARIANT, not a bool, so reading it returns whatever boxed type the COM side
        /// stored; check the type before casting it.
        /// </summary>
        [DispId(1745027076)]
        object UserCancelled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Read/write BSTR property.
        /// </summary>
        [DispId(1745027075)]
        string ConnectPrefix
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A 32-bit int property that can be read and written.
        /// </summary>
        [DispId(1745027074)]
        int SysError
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [param: In]
            set;
        }

        /// <summary>
        /// Takes no arguments and returns a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809430)]
        bool pbReadTraceLogOptions();

        /// <summary>
        /// Getter only, so this flag cannot be set through this interface.
        /// </summary>
        [DispId(1745027073)]
        bool gblnIsConnected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            get;
        }

        /// <summary>
        /// Read-only like gblnIsConnected.
        /// </summary>
        [DispId(1745027072)]
        bool gblnIsAwakened
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            get;
        }

        /// <summary>
        /// Takes no arguments; the bool result is the only outcome reported.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809431)]
        bool pbSwitchOffModemSpeakers();

        /// <summary>
        /// Takes no arguments and returns a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809433)]
        bool pbHangUpClosePort();

        /// <summary>
        /// Takes a BSTR message and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809435)]
        void pbShowProgress([In] [MarshalAs(UnmanagedType.BStr)] string strMsg);

        /// <summary>
        /// intBackColor defaults to 65535 when it is left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809436)]
        void pbSetCaption(
          [In] [MarshalAs(UnmanagedType.BStr)] string strMsg,
          [In] int intBackColor = 65535);

        /// <summary>
        /// intIcon and strCaption are VARIANTs and are not optional, so every call must pass a
        /// value for both even though their names suggest an int and a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809437)]
        void pbDisplayMessage(
          [In] [MarshalAs(UnmanagedType.BStr)] string strMsg,
          [In] [MarshalAs(UnmanagedType.Struct)] object intIcon,
          [In] [MarshalAs(UnmanagedType.Struct)] object strCaption);

        /// <summary>
        /// The last four arguments are required VARIANTs, even though their names match the typed
        /// string and short parameters of pbConnectToUnit.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809438)]
        bool pbRebootAfterResetUnit(
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] int lngUnitKey,
          [In] [MarshalAs(UnmanagedType.BStr)] string strAppPath,
          [In] [MarshalAs(UnmanagedType.Struct)] object strConnectSetName,
          [In] [MarshalAs(UnmanagedType.Struct)] object strTelephoneNo,
          [In] [MarshalAs(UnmanagedType.Struct)] object strPassword,
          [In] [MarshalAs(UnmanagedType.Struct)] object intUnitRingSetting);

        /// <summary>
        /// All three ints are by reference; hObj and nObj are optional and default to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809439)]
        int MsgWaitObj(
          [In] [Out] ref int Interval,
          [In] [Out] [Optional] [DefaultParameterValue(0)] ref int hObj,
          [In] [Out] [Optional] [DefaultParameterValue(0)] ref int nObj);

        /// <summary>
        /// intWait and blnNotProgStep are Optional with no stated default, and strPrgStep is by
        /// reference and may be rewritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809440)]
        short pbSendReceive(
          [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string strPrgStep,
          [In] [Optional] int intWait,
          [In] [Optional] bool blnNotProgStep);

        /// <summary>
        /// The Array is passed by reference as a SAFEARRAY, so the callee can hand back a different
        /// array in the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809441)]
        short pbSendReceiveBinary(
          [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string strResponse,
          [In] [Out] ref Array bytes,
          [In] [Optional] int intWait);

        /// <summary>
        /// Same signature as pbWaitForConnect, with a by-reference short wait and blnMsgBox
        /// defaulting to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809442)]
        bool pbWaitForConnectTAPIEx(
          [In] [Out] ref short intWaitSecs,
          [In] bool blnMsgBox = true);

        /// <summary>
        /// Takes the packet by reference and also returns a BSTR, so text can come back both ways.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809443)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string pbReceivePacketTAPIEx([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string strPacket);

        /// <summary>
        /// Takes the raw input as a BSTR plus the objConn and unit key pair, and returns a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809444)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbModemRTMReceiveTAPIEx(
          [In] [MarshalAs(UnmanagedType.BStr)] string strAllCommInput,
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] int lngUnitKey);

        /// <summary>
        /// Same argument shape as pbRebootAfterResetUnit, including four required VARIANT
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809452)]
        bool pbUploadMenu(
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] int lngUnitKey,
          [In] [MarshalAs(UnmanagedType.BStr)] string strAppPath,
          [In] [MarshalAs(UnmanagedType.Struct)] object strConnectSetName,
          [In] [MarshalAs(UnmanagedType.Struct)] object strTelephoneNo,
          [In] [MarshalAs(UnmanagedType.Struct)] object strPassword,
          [In] [MarshalAs(UnmanagedType.Struct)] object intUnitRingSetting);

        /// <summary>
        /// The file name is by reference; blnSkipSpaces is an optional VARIANT, passed as
        /// Type.Missing when C# leaves it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809453)]
        bool pbUploadFile(
          [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string strFileName,
          [In] [MarshalAs(UnmanagedType.BStr)] string strAppPath,
          [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object blnSkipSpaces);

        /// <summary>
        /// Both objConn and the unit key are by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809454)]
        bool pbCheckCapacity(
          [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn,
          [In] [Out] ref int lngUnitKey);

        /// <summary>
        /// The input string is by reference, so the caller's variable may be changed; the result
        /// comes back as a separate BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809455)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string pbBase64Dec([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string Base64String);
    }
}
