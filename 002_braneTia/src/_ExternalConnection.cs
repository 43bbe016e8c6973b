/*
 * Declares the managed view of a COM interface so .NET code can drive an external component that
 * talks to remote units. Its jobs include connection-set lookup, port and modem checks, dialing
 * and handshaking, packet exchange with checksum helpers, data and firmware transfer, and progress
 * display. Every member is a bodiless InternalCall stub, so each call goes through runtime COM
 * interop to whatever object implements the interface with this GUID; the interface itself holds
 * no state. Many operations take a connection object by ref as IDispatch together with an integer
 * unit key. Strings cross the boundary as BSTRs, bools as VARIANT_BOOL, and object parameters as
 * either IDispatch pointers or VARIANTs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace braneTia
{
    /// <summary>
    /// ComImport with this Guid makes the runtime obtain the interface from a COM object by
    /// QueryInterface. Calls bind by vtable slot in declaration order, so inserting, removing or
    /// reordering members would send every later call to the wrong native method.
    /// </summary>
    [ComImport]
    [Guid("2F36753A-0C32-44E6-B06F-2E0FD49D8C83")]
    [TypeLibType(4304)]
    public interface _ExternalConnection
    {
        /// <summary>
        /// get_ExtConnControl and set_ExtConnControl share one DispId, so over IDispatch they are
        /// the read and write halves of one property. SpecialName marks them as accessors, yet C#
        /// callers still invoke them as ordinary methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027081)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        ExternalConnectionControl get_ExtConnControl();
        /// <summary>
        /// The value is passed by ref, so the caller must pass a variable, and the component may
        /// replace the reference that variable holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027081)]
        [SpecialName]
        void set_ExtConnControl([MarshalAs(UnmanagedType.Interface), In, Out] ref ExternalConnectionControl p0);
        /// <summary>
        /// latchDoor and releaseDoor are independent flags with no rule between them in this
        /// signature. doorNumber is a 16-bit short, so it only holds values from -32768 to 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809354)]
        bool SendControlPanelCommand([MarshalAs(UnmanagedType.BStr), In] string connectionString, [MarshalAs(UnmanagedType.BStr), In] string unitKey, [In] bool latchDoor, [In] bool releaseDoor, [In] short doorNumber);
        /// <summary>
        /// All three parameters are by ref, so the component may change the caller's source string,
        /// length and pad character as well as returning the padded result. PadChar is a single
        /// space when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809355)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string PadString([MarshalAs(UnmanagedType.BStr), In, Out] ref string strSource, [In, Out] ref int lPadLen, [MarshalAs(UnmanagedType.BStr), In, Out, Optional, DefaultParameterValue(" ")] ref string PadChar);
        /// <summary>
        /// Eight same-typed bool flags are matched only by position, so swapping two arguments
        /// still compiles. Named arguments keep each flag tied to its meaning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        bool SendDataToUnit([MarshalAs(UnmanagedType.BStr), In] string connectionString, [MarshalAs(UnmanagedType.BStr), In] string unitKey, [In] bool SendConfig, [In] bool SendTenantInfo, [In] bool getTransactions, [In] bool getTenantInfo, [In] bool getConfig, [In] bool ResetUnitBuffer);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        void Cancel();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809365)]
        void RaiseErrorMessageEvent([In] int errorNumber, [MarshalAs(UnmanagedType.BStr), In] string message);
        /// <summary>
        /// Returns a late-bound IDispatch pointer typed as object. Callers need dynamic or a cast
        /// to reach its members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809366)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetConnectionSets();
        /// <summary>
        /// blnForDisplay is false when omitted. The result comes back as an interface pointer to a
        /// Collection from the VBA namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809367)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VBA.Collection pbFindAllPorts([In, Optional, DefaultParameterValue(false)] bool blnForDisplay);
        /// <summary>
        /// When omitted, strInitString is an empty BSTR and blnDispMsgBox is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        bool pbTestAModem([In] short intPortNumber, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string strInitString, [In, Optional, DefaultParameterValue(true)] bool blnDispMsgBox);
        /// <summary>
        /// intPortNumber is by ref, so a variable is required and its value may differ after the
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809369)]
        bool IsValidCommPort([In, Out] ref short intPortNumber, [In, Optional, DefaultParameterValue(false)] bool blnForDisplay);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809370)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VBA.Collection pbAutoConfiguration();
        /// <summary>
        /// The result is a single byte, so it is always in the range 0 to 255.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        byte pbCalcCheckSum1([In] short intByteCount);
        /// <summary>
        /// Takes a first checksum byte as bChecksum1, so a caller that gets it from pbCalcCheckSum1
        /// must make that call first with the same intByteCount. strPrgStep is by ref and may be
        /// altered.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809373)]
        byte pbCalcCheckSum2([In] short intByteCount, [In] byte bChecksum1, [MarshalAs(UnmanagedType.BStr), In, Out] ref string strPrgStep);
        /// <summary>
        /// Returns a short, which matches the short intByteCount expected by both checksum methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809374)]
        short pbGetByteCount([MarshalAs(UnmanagedType.BStr), In, Out] ref string strPrgStep);
        /// <summary>
        /// The step is by ref, so the caller's input string may change as well as the formatted
        /// string being returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809375)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string pbFormatProgStep([MarshalAs(UnmanagedType.BStr), In, Out] ref string strPrgStep);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809376)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string pbGetUnitTime();
        /// <summary>
        /// Takes the already formatted step by value and returns a short status.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809377)]
        short pbSendPacket([MarshalAs(UnmanagedType.BStr), In] string strFormattedPrgStep);
        /// <summary>
        /// The response arrives through the ref strResponse, not the return value, which is a short
        /// status. intWaitSecs is a 16-bit count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809378)]
        short pbReceivePacket([MarshalAs(UnmanagedType.BStr), In, Out] ref string strResponse, [In] short intWaitSecs);
        /// <summary>
        /// Returns a VARIANT, so the managed value is whatever the variant held, such as a boxed
        /// number or a string, or null for an empty variant.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809379)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbPickTheCall();
        /// <summary>
        /// Takes the response by value, while pbVerifyCheckSum2 takes it by ref and so may rewrite
        /// the caller's string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809382)]
        bool pbVerifyCheckSum1([MarshalAs(UnmanagedType.BStr), In] string strResponse);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809383)]
        bool pbVerifyCheckSum2([MarshalAs(UnmanagedType.BStr), In, Out] ref string strResponse);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809384)]
        short pbWaitComInput([In] short intNumberofPipesExp, [In] short intWaitSecs);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809385)]
        bool pbWaitComInpCount([In] short intNumBytes, [In] short intWaitSecs);
        /// <summary>
        /// The result is a VARIANT, so callers must check its runtime type before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809386)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbDialTheUnit();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809388)]
        short pbHandshake([MarshalAs(UnmanagedType.BStr), In] string strPassword);
        /// <summary>
        /// The last two parameters are Optional with no default. When omitted, C# passes a null
        /// string for strUnitName and false for blnFirmareUpload. objConn is by ref and may be
        /// replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809389)]
        bool pbConnectToUnit([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey, [MarshalAs(UnmanagedType.BStr), In] string strConnectSetName, [MarshalAs(UnmanagedType.BStr), In] string strTelephoneNo, [MarshalAs(UnmanagedType.BStr), In] string strPassword, [In] short intUnitRingSetting, [In, Optional, MarshalAs(UnmanagedType.BStr)] string strUnitName, [In, Optional] bool blnFirmareUpload);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809390)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string pbSendResponse([MarshalAs(UnmanagedType.BStr), In] string strPrgStep);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809391)]
        short pbWaitForStr([MarshalAs(UnmanagedType.BStr), In, Out] ref string strMatchStr, [In, Out] ref short intWaitSecs);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809392)]
        short pbReadResponse([In] short intWaitSecs);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809393)]
        bool pbDisconnect();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809394)]
        void pbRefreshUnitSettings([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey);
        /// <summary>
        /// blnAlternatePrefixAlone is false when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809395)]
        void pbRetrieveUnitSettings([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey, [In, Optional, DefaultParameterValue(false)] bool blnAlternatePrefixAlone);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809396)]
        void pbRetrieveUnitNumber([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey);
        /// <summary>
        /// Unlike its neighbours, objConn is marshaled as a VARIANT rather than IDispatch, so the
        /// ref value may come back holding a different type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809397)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbLoadAlternatePrefix([MarshalAs(UnmanagedType.Struct), In, Out] ref object objConn, [In] int lngUnitKey);
        /// <summary>
        /// The connection string is by ref here, whereas SendControlPanelCommand and SendDataToUnit
        /// take it by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809398)]
        void ExternalRetrieveConnectionSets([MarshalAs(UnmanagedType.BStr), In, Out] ref string connectionString);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809399)]
        void pbRetrieveConnectSets([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In, Optional, DefaultParameterValue(true)] bool blnRefreshCombo);
        /// <summary>
        /// Every detail comes back through six ref parameters, so the caller must supply a variable
        /// for each one. The bool result is the only status.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809400)]
        bool pbConnectSetDetails([MarshalAs(UnmanagedType.BStr), In] string strConnectSet, [In, Out] ref short intConnectType, [MarshalAs(UnmanagedType.BStr), In, Out] ref string strConnectSetType, [In, Out] ref short intPortNumber, [MarshalAs(UnmanagedType.BStr), In, Out] ref string strMdmSettings, [MarshalAs(UnmanagedType.BStr), In, Out] ref string strModemUserInit, [In, Out] ref short intSpeakerVolume);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809401)]
        short pbConnectSetArrayIndex([MarshalAs(UnmanagedType.BStr), In] string strConnectSet);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809402)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string pbGetExitModePrgStep();
        /// <summary>
        /// The VARIANT result carries no fixed type, so callers must inspect what comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809403)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbRTMReceive([In] short intWaitSecs);
        /// <summary>
        /// mstrCurrentFirmwareDate and blnSendUpdate are Optional VARIANTs without defaults. When
        /// omitted, C# passes Type.Missing, which marshals as a VT_ERROR variant holding
        /// DISP_E_PARAMNOTFOUND, the COM signal for an omitted argument. strVersion is empty when
        /// omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809404)]
        bool pbUpdateFirmwareDetails([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string strVersion, [In, Optional, MarshalAs(UnmanagedType.Struct)] object mstrCurrentFirmwareDate, [In, Optional, MarshalAs(UnmanagedType.Struct)] object blnSendUpdate);
        /// <summary>
        /// blnSendP0 is true when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809405)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbEnableRTM([In] bool blnEnable, [In, Optional, DefaultParameterValue(true)] bool blnSendP0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809407)]
        bool pbWaitForSerialConnect();
        /// <summary>
        /// Combines a wait time with the connection object and unit key. The result is a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809408)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbSerialRTMReceive([In] short intWaitSecs, [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809409)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbPing();
        /// <summary>
        /// intReceiveOption is a plain short whose values are interpreted by the component, not by
        /// this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809410)]
        bool pbReceiveInfo([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey, [In] short intReceiveOption);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809411)]
        bool pbRecHistoricalTrans([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809412)]
        bool pbUpdHistoricalTrans([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809417)]
        bool pbDialLocal([MarshalAs(UnmanagedType.BStr), In] string strPassword);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809418)]
        bool pbDialRemoteAuto([MarshalAs(UnmanagedType.BStr), In] string strPhoneNumber, [MarshalAs(UnmanagedType.BStr), In] string strPassword);
        /// <summary>
        /// Only the manual variant takes intUnitRingSetting. The local variant takes just the
        /// password.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809419)]
        bool pbDialRemoteManual([MarshalAs(UnmanagedType.BStr), In] string strPhoneNumber, [MarshalAs(UnmanagedType.BStr), In] string strPassword, [In] short intUnitRingSetting);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809420)]
        short pbCalculatePauseTime([MarshalAs(UnmanagedType.BStr), In] string strPhoneNumber);
        /// <summary>
        /// intWaitSecs is by ref, so the caller's value may differ afterwards. blnMsgBox is true
        /// when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809421)]
        bool pbWaitForConnect([In, Out] ref short intWaitSecs, [In, Optional, DefaultParameterValue(true)] bool blnMsgBox);
        /// <summary>
        /// The unit key and response are both by ref here, so both may be rewritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809422)]
        bool pbUpdateCountryCode([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In, Out] ref int lngUnitKey, [MarshalAs(UnmanagedType.BStr), In, Out] ref string strResponse);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809423)]
        bool pbSendFirmware([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In, Out] ref int lngUnitKey);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809424)]
        bool pbCompareTSite0([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey, [In] int lngUnitTSite0);
        /// <summary>
        /// When omitted, lngTSite0 is 0 and blnIncrement is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809425)]
        bool pbUpdateTSite0([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey, [In, Optional, DefaultParameterValue(0)] int lngTSite0, [In, Optional, DefaultParameterValue(true)] bool blnIncrement);
        /// <summary>
        /// lngUnitKey is by ref here, unlike the by-value key in pbUpdateTSite0, so it needs a
        /// variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809426)]
        bool pbUpdateTsite0AfterReceive([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In, Out] ref int lngUnitKey);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809427)]
        bool pbUpdateFID([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In, Out] ref int lngUnitKey);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809428)]
        bool pbCompareFID([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809429)]
        bool pbGenerateProgSteps([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809430)]
        bool pbReadTraceLogOptions();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809431)]
        bool pbSwitchOffModemSpeakers();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809433)]
        bool pbHangUpClosePort();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809435)]
        void pbShowProgress([MarshalAs(UnmanagedType.BStr), In] string strMsg);
        /// <summary>
        /// intBackColor is 0xffff, that is 65535, when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809436)]
        void pbSetCaption([MarshalAs(UnmanagedType.BStr), In] string strMsg, [In, Optional, DefaultParameterValue((int) 0xffff)] int intBackColor);
        /// <summary>
        /// Despite their names, intIcon and strCaption are typed object and marshaled as VARIANTs,
        /// so any boxed value crosses. They are not Optional, so both must be supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809437)]
        void pbDisplayMessage([MarshalAs(UnmanagedType.BStr), In] string strMsg, [MarshalAs(UnmanagedType.Struct), In] object intIcon, [MarshalAs(UnmanagedType.Struct), In] object strCaption);
        /// <summary>
        /// The connection details after strAppPath are VARIANTs, so each can be any boxed value or
        /// Type.Missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809438)]
        bool pbRebootAfterResetUnit([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey, [MarshalAs(UnmanagedType.BStr), In] string strAppPath, [MarshalAs(UnmanagedType.Struct), In] object strConnectSetName, [MarshalAs(UnmanagedType.Struct), In] object strTelephoneNo, [MarshalAs(UnmanagedType.Struct), In] object strPassword, [MarshalAs(UnmanagedType.Struct), In] object intUnitRingSetting);
        /// <summary>
        /// All three ints are by ref. hObj and nObj are 0 when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809439)]
        int MsgWaitObj([In, Out] ref int Interval, [In, Out, Optional, DefaultParameterValue((int) 0)] ref int hObj, [In, Out, Optional, DefaultParameterValue((int) 0)] ref int nObj);
        /// <summary>
        /// intWait and blnNotProgStep are Optional without defaults, so omitting them passes 0 and
        /// false. strPrgStep is by ref and may be rewritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809440)]
        short pbSendReceive([MarshalAs(UnmanagedType.BStr), In, Out] ref string strPrgStep, [In, Optional] int intWait, [In, Optional] bool blnNotProgStep);
        /// <summary>
        /// A System.Array on a COM interface marshals as a SAFEARRAY by default. Because it is by
        /// ref, the component may hand back a different array, possibly of another length.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809441)]
        short pbSendReceiveBinary([MarshalAs(UnmanagedType.BStr), In, Out] ref string strResponse, [In, Out] ref Array bytes, [In, Optional] int intWait);
        /// <summary>
        /// Same defaults as pbWaitForConnect: intWaitSecs is by ref and blnMsgBox is true when
        /// omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809442)]
        bool pbWaitForConnectTAPIEx([In, Out] ref short intWaitSecs, [In, Optional, DefaultParameterValue(true)] bool blnMsgBox);
        /// <summary>
        /// Returns a string while also taking strPacket by ref, so callers may need to read both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809443)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string pbReceivePacketTAPIEx([MarshalAs(UnmanagedType.BStr), In, Out] ref string strPacket);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809444)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbModemRTMReceiveTAPIEx([MarshalAs(UnmanagedType.BStr), In] string strAllCommInput, [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey);
        /// <summary>
        /// Takes the same argument shape as pbRebootAfterResetUnit, with the connection details
        /// passed as VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809452)]
        bool pbUploadMenu([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey, [MarshalAs(UnmanagedType.BStr), In] string strAppPath, [MarshalAs(UnmanagedType.Struct), In] object strConnectSetName, [MarshalAs(UnmanagedType.Struct), In] object strTelephoneNo, [MarshalAs(UnmanagedType.Struct), In] object strPassword, [MarshalAs(UnmanagedType.Struct), In] object intUnitRingSetting);
        /// <summary>
        /// blnSkipSpaces is an Optional VARIANT without a default, so omitting it passes
        /// Type.Missing. strFileName is by ref and may be changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809453)]
        bool pbUploadFile([MarshalAs(UnmanagedType.BStr), In, Out] ref string strFileName, [MarshalAs(UnmanagedType.BStr), In] string strAppPath, [MarshalAs(UnmanagedType.Struct), In, Optional] object blnSkipSpaces);
        /// <summary>
        /// The unit key is by ref, so a variable is required.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809454)]
        bool pbCheckCapacity([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In, Out] ref int lngUnitKey);
        /// <summary>
        /// The input is by ref, so the caller's Base64 string may change. The decoded result comes
        /// back as a BSTR, not a byte array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809455)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string pbBase64Dec([MarshalAs(UnmanagedType.BStr), In, Out] ref string Base64String);
    }
}
