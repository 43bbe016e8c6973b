/*
 * Declares the managed face of a COM coclass so .NET code can create it and call it like an
 * ordinary class. No member has a managed body; each is extern and runtime-implemented, so every
 * call is marshalled into the registered COM component that the class GUID identifies. Strings
 * travel as BSTRs, most flags as VARIANT_BOOLs and objects as IDispatch pointers or VARIANTs, and
 * ref parameters are copied in and back out. The properties read and write the component's own
 * variables, so values set here persist inside the component between method calls. A failing
 * HRESULT from the component surfaces as an exception rather than as a return value.
 */
namespace braneTia
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// With ComImport, `new ExternalConnectionClass()` creates the COM object for this GUID. The
    /// component must be registered on the machine, or construction throws. ClassInterfaceType.None
    /// means no extra class interface is generated, so calls dispatch through the three listed
    /// interfaces. The ComSourceInterfaces string names the event interface as a list ending in a
    /// double null, and the runtime wires the events at the bottom of the class to it.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("973EF461-E14E-492F-B7DE-A4C3C18F88FC")]
    [ComSourceInterfaces("braneTia.__ExternalConnection\0\0")]
    public class ExternalConnectionClass : _ExternalConnection, ExternalConnection, __ExternalConnection_Event
    {
        
        /// <summary>
        /// Assigning through this property passes the control by value. Code that holds the object
        /// as _ExternalConnection or ExternalConnection reaches the same DispId through the by-ref
        /// set_ExtConnControl methods further down, so all three paths address one dispatch member.
        /// </summary>
        [DispId(1745027081)]
        public virtual extern ExternalConnectionControl ExtConnControl { [DispId(1745027081)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1745027081)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        /// <summary>
        /// The two door flags marshal as VARIANT_BOOL, so true crosses as -1 and false as 0.
        /// doorNumber is a 16-bit short: an int value above 32767 needs an explicit cast and will
        /// not fit. A false return is the component's own answer; a COM failure throws an exception
        /// instead.
        /// </summary>
        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SendControlPanelCommand([In()] [MarshalAs(UnmanagedType.BStr)] string connectionString, [In()] [MarshalAs(UnmanagedType.BStr)] string unitKey, [In()] [MarshalAs(UnmanagedType.VariantBool)] bool latchDoor, [In()] [MarshalAs(UnmanagedType.VariantBool)] bool releaseDoor, [In()] short doorNumber);
        
        /// <summary>
        /// All three arguments are in/out, so the component may rewrite strSource, lPadLen and
        /// PadChar, and the caller's variables receive those values. If PadChar is omitted, the
        /// compiler passes a temporary holding a single space, and any change to it is discarded.
        /// </summary>
        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string PadString([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string strSource, [In()] [Out()] ref int lPadLen, [In()] [Out()] [DefaultParameterValue(" ")] [Optional()] [MarshalAs(UnmanagedType.BStr)] ref string PadChar);
        
        /// <summary>
        /// Six VARIANT_BOOL flags follow the two strings in a fixed order. Every one is a bool, so
        /// swapping two of them compiles without complaint. Named arguments at the call site keep
        /// the positions straight.
        /// </summary>
        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SendDataToUnit([In()] [MarshalAs(UnmanagedType.BStr)] string connectionString, [In()] [MarshalAs(UnmanagedType.BStr)] string unitKey, [In()] [MarshalAs(UnmanagedType.VariantBool)] bool SendConfig, [In()] [MarshalAs(UnmanagedType.VariantBool)] bool SendTenantInfo, [In()] [MarshalAs(UnmanagedType.VariantBool)] bool getTransactions, [In()] [MarshalAs(UnmanagedType.VariantBool)] bool getTenantInfo, [In()] [MarshalAs(UnmanagedType.VariantBool)] bool getConfig, [In()] [MarshalAs(UnmanagedType.VariantBool)] bool ResetUnitBuffer);
        
        /// <summary>
        /// Cancel takes no arguments and returns nothing. The only way its failure can reach the
        /// caller is as an exception raised from the HRESULT.
        /// </summary>
        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Cancel();
        
        /// <summary>
        /// errorNumber crosses as a 32-bit integer and message as a BSTR. A null message marshals
        /// as a null BSTR rather than an empty string.
        /// </summary>
        [DispId(1610809365)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RaiseErrorMessageEvent([In()] int errorNumber, [In()] [MarshalAs(UnmanagedType.BStr)] string message);
        
        /// <summary>
        /// The result comes back typed as object but is an IDispatch pointer. The caller needs
        /// `dynamic`, reflection or a cast to a known interface to use it. A null pointer from the
        /// component arrives as null.
        /// </summary>
        [DispId(1610809366)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetConnectionSets();
        
        /// <summary>
        /// The result is the VBA library's Collection interface. When the caller omits
        /// blnForDisplay, false is passed.
        /// </summary>
        [DispId(1610809367)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VBA.Collection pbFindAllPorts([In()] [Optional()] [DefaultParameterValue(false)] [MarshalAs(UnmanagedType.VariantBool)] bool blnForDisplay);
        
        /// <summary>
        /// intPortNumber is a short. If the caller omits the last two arguments, strInitString
        /// arrives as an empty string and blnDispMsgBox as true.
        /// </summary>
        [DispId(1610809368)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbTestAModem([In()] short intPortNumber, [In()] [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string strInitString, [In()] [Optional()] [DefaultParameterValue(true)] [MarshalAs(UnmanagedType.VariantBool)] bool blnDispMsgBox);
        
        /// <summary>
        /// The port number is in/out, so the component can replace the caller's value. Read
        /// intPortNumber after the call, not only the bool result.
        /// </summary>
        [DispId(1610809369)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsValidCommPort([In()] [Out()] ref short intPortNumber, [In()] [Optional()] [DefaultParameterValue(false)] [MarshalAs(UnmanagedType.VariantBool)] bool blnForDisplay);
        
        /// <summary>
        /// Returns the same VBA Collection interface type as pbFindAllPorts and takes no arguments.
        /// </summary>
        [DispId(1610809370)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VBA.Collection pbAutoConfiguration();
        
        /// <summary>
        /// The result is a single byte, in the range 0–255, computed inside the component from a
        /// 16-bit count.
        /// </summary>
        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern byte pbCalcCheckSum1([In()] short intByteCount);
        
        /// <summary>
        /// bChecksum1 has the same byte type that pbCalcCheckSum1 returns. strPrgStep is in/out, so
        /// the caller's string may be replaced during the call.
        /// </summary>
        [DispId(1610809373)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern byte pbCalcCheckSum2([In()] short intByteCount, [In()] byte bChecksum1, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string strPrgStep);
        
        /// <summary>
        /// Returns a short, the same type as the intByteCount arguments of the checksum methods.
        /// strPrgStep is passed by reference and may change.
        /// </summary>
        [DispId(1610809374)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short pbGetByteCount([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string strPrgStep);
        
        /// <summary>
        /// Produces two outputs: the returned BSTR and the possibly rewritten strPrgStep. A caller
        /// that ignores either one may lose data.
        /// </summary>
        [DispId(1610809375)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string pbFormatProgStep([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string strPrgStep);
        
        /// <summary>
        /// No arguments; the component's BSTR result arrives as a managed string, or null for a
        /// null BSTR.
        /// </summary>
        [DispId(1610809376)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string pbGetUnitTime();
        
        /// <summary>
        /// strFormattedPrgStep is passed by value, so the component cannot change the caller's
        /// string. The outcome comes back only as the short return code.
        /// </summary>
        [DispId(1610809377)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short pbSendPacket([In()] [MarshalAs(UnmanagedType.BStr)] string strFormattedPrgStep);
        
        /// <summary>
        /// intWaitSecs is a short, which caps the value at 32767. strResponse is in/out, so any
        /// text the component writes there lands in the caller's variable.
        /// </summary>
        [DispId(1610809378)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short pbReceivePacket([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string strResponse, [In()] short intWaitSecs);
        
        /// <summary>
        /// The return is a VARIANT turned into a managed object. Its runtime type follows the
        /// VARIANT type: VT_BSTR gives a string, VT_I2 a short, VT_BOOL a bool, and VT_EMPTY gives
        /// null. Test the type before casting.
        /// </summary>
        [DispId(1610809379)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object pbPickTheCall();
        
        /// <summary>
        /// Takes the response by value, unlike pbVerifyCheckSum2 below, so the caller's string
        /// stays as it was.
        /// </summary>
        [DispId(1610809382)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbVerifyCheckSum1([In()] [MarshalAs(UnmanagedType.BStr)] string strResponse);
        
        /// <summary>
        /// Same shape as pbVerifyCheckSum1, except strResponse is by reference, so the component
        /// may hand back an altered string.
        /// </summary>
        [DispId(1610809383)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbVerifyCheckSum2([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string strResponse);
        
        /// <summary>
        /// Both arguments are 16-bit shorts, and the result is a short code, not a bool.
        /// </summary>
        [DispId(1610809384)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short pbWaitComInput([In()] short intNumberofPipesExp, [In()] short intWaitSecs);
        
        /// <summary>
        /// Same argument types as pbWaitComInput, but the result is a bool.
        /// </summary>
        [DispId(1610809385)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbWaitComInpCount([In()] short intNumBytes, [In()] short intWaitSecs);
        
        /// <summary>
        /// Returns a VARIANT in the same way as pbPickTheCall, so check for null and for the
        /// runtime type before use.
        /// </summary>
        [DispId(1610809386)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object pbDialTheUnit();
        
        /// <summary>
        /// The password crosses as a BSTR, and the result is a short code.
        /// </summary>
        [DispId(1610809388)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short pbHandshake([In()] [MarshalAs(UnmanagedType.BStr)] string strPassword);
        
        /// <summary>
        /// objConn must be a COM-visible object, since it marshals as IDispatch. Because it is by
        /// reference, the component may swap it. If the last two optional arguments are omitted,
        /// strUnitName arrives as null and blnFirmareUpload as false, because neither has a
        /// declared default.
        /// </summary>
        [DispId(1610809389)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbConnectToUnit([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] int lngUnitKey, [In()] [MarshalAs(UnmanagedType.BStr)] string strConnectSetName, [In()] [MarshalAs(UnmanagedType.BStr)] string strTelephoneNo, [In()] [MarshalAs(UnmanagedType.BStr)] string strPassword, [In()] short intUnitRingSetting, [In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string strUnitName, [In()] [Optional()] [MarshalAs(UnmanagedType.VariantBool)] bool blnFirmareUpload);
        
        /// <summary>
        /// strPrgStep goes in by value; the component's answer comes back as the returned BSTR.
        /// </summary>
        [DispId(1610809390)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string pbSendResponse([In()] [MarshalAs(UnmanagedType.BStr)] string strPrgStep);
        
        /// <summary>
        /// Both arguments are in/out, so the component can change the caller's match string and its
        /// wait count. Pass variables, not constants.
        /// </summary>
        [DispId(1610809391)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short pbWaitForStr([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string strMatchStr, [In()] [Out()] ref short intWaitSecs);
        
        /// <summary>
        /// Takes a 16-bit wait and returns a short code.
        /// </summary>
        [DispId(1610809392)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short pbReadResponse([In()] short intWaitSecs);
        
        /// <summary>
        /// Takes no arguments and returns a bool. The object stays alive, and its properties still
        /// readable, after the call.
        /// </summary>
        [DispId(1610809393)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbDisconnect();
        
        /// <summary>
        /// objConn is in/out as IDispatch, so after the call the caller's variable may point at a
        /// different object. lngUnitKey is by value.
        /// </summary>
        [DispId(1610809394)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void pbRefreshUnitSettings([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] int lngUnitKey);
        
        /// <summary>
        /// Same objConn and unit-key shape as pbRefreshUnitSettings, plus a flag that arrives as
        /// false when the caller omits it.
        /// </summary>
        [DispId(1610809395)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void pbRetrieveUnitSettings([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] int lngUnitKey, [In()] [Optional()] [DefaultParameterValue(false)] [MarshalAs(UnmanagedType.VariantBool)] bool blnAlternatePrefixAlone);
        
        /// <summary>
        /// Shares the objConn-by-reference and unit-key-by-value pattern with the two methods
        /// above.
        /// </summary>
        [DispId(1610809396)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void pbRetrieveUnitNumber([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] int lngUnitKey);
        
        /// <summary>
        /// Unlike the other objConn parameters, this one is a VARIANT rather than IDispatch. A COM
        /// object passed here travels inside a VARIANT, and whatever the component stores back is
        /// turned into a managed object again. The return is also a VARIANT.
        /// </summary>
        [DispId(1610809397)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object pbLoadAlternatePrefix([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object objConn, [In()] int lngUnitKey);
        
        /// <summary>
        /// The only argument is an in/out BSTR, so any result lands in the caller's string
        /// variable.
        /// </summary>
        [DispId(1610809398)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ExternalRetrieveConnectionSets([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string connectionString);
        
        /// <summary>
        /// If the flag is omitted, true is passed. objConn follows the usual IDispatch-by-reference
        /// rule.
        /// </summary>
        [DispId(1610809399)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void pbRetrieveConnectSets([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] [Optional()] [DefaultParameterValue(true)] [MarshalAs(UnmanagedType.VariantBool)] bool blnRefreshCombo);
        
        /// <summary>
        /// strConnectSet is the only input. The other six arguments are in/out, so the caller must
        /// supply initialized variables, and each may be overwritten with the component's values.
        /// </summary>
        [DispId(1610809400)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbConnectSetDetails([In()] [MarshalAs(UnmanagedType.BStr)] string strConnectSet, [In()] [Out()] ref short intConnectType, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string strConnectSetType, [In()] [Out()] ref short intPortNumber, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string strMdmSettings, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string strModemUserInit, [In()] [Out()] ref short intSpeakerVolume);
        
        /// <summary>
        /// Takes one BSTR and returns a 16-bit index value.
        /// </summary>
        [DispId(1610809401)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short pbConnectSetArrayIndex([In()] [MarshalAs(UnmanagedType.BStr)] string strConnectSet);
        
        /// <summary>
        /// Takes no arguments; the result is a BSTR, or null if the component returns a null BSTR.
        /// </summary>
        [DispId(1610809402)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string pbGetExitModePrgStep();
        
        /// <summary>
        /// Returns a VARIANT, so the managed result can be null or any type that VARIANT maps to.
        /// </summary>
        [DispId(1610809403)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object pbRTMReceive([In()] short intWaitSecs);
        
        /// <summary>
        /// strVersion defaults to an empty string. The last two parameters are optional VARIANTs
        /// with no default, so omitting them passes Type.Missing, which the component receives as a
        /// missing argument rather than as null.
        /// </summary>
        [DispId(1610809404)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbUpdateFirmwareDetails([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] int lngUnitKey, [In()] [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string strVersion, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object mstrCurrentFirmwareDate, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object blnSendUpdate);
        
        /// <summary>
        /// blnEnable has no MarshalAs, but bool still crosses as VARIANT_BOOL because that is the
        /// default for COM calls. blnSendP0 is true when the caller omits it.
        /// </summary>
        [DispId(1610809405)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object pbEnableRTM([In()] bool blnEnable, [In()] [Optional()] [DefaultParameterValue(true)] [MarshalAs(UnmanagedType.VariantBool)] bool blnSendP0);
        
        /// <summary>
        /// Takes no arguments and returns a bool.
        /// </summary>
        [DispId(1610809407)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbWaitForSerialConnect();
        
        /// <summary>
        /// The wait is a short and the unit key an int. objConn is IDispatch by reference, and the
        /// result is a VARIANT.
        /// </summary>
        [DispId(1610809408)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object pbSerialRTMReceive([In()] short intWaitSecs, [In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] int lngUnitKey);
        
        /// <summary>
        /// Returns a VARIANT, so compare the result's type before treating it as a bool or a
        /// number.
        /// </summary>
        [DispId(1610809409)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object pbPing();
        
        /// <summary>
        /// intReceiveOption is a 16-bit short. objConn and lngUnitKey follow the same rules as the
        /// other unit methods.
        /// </summary>
        [DispId(1610809410)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbReceiveInfo([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] int lngUnitKey, [In()] short intReceiveOption);
        
        /// <summary>
        /// Same signature as pbUpdHistoricalTrans: objConn in/out, unit key by value.
        /// </summary>
        [DispId(1610809411)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbRecHistoricalTrans([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] int lngUnitKey);
        
        /// <summary>
        /// Both arguments follow the shared rule: a replaced objConn flows back to the caller,
        /// while the key is copied in only.
        /// </summary>
        [DispId(1610809412)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbUpdHistoricalTrans([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] int lngUnitKey);
        
        /// <summary>
        /// The password alone goes in as a BSTR, and a bool comes back.
        /// </summary>
        [DispId(1610809417)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbDialLocal([In()] [MarshalAs(UnmanagedType.BStr)] string strPassword);
        
        /// <summary>
        /// The phone number and password both go in by value as BSTRs.
        /// </summary>
        [DispId(1610809418)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbDialRemoteAuto([In()] [MarshalAs(UnmanagedType.BStr)] string strPhoneNumber, [In()] [MarshalAs(UnmanagedType.BStr)] string strPassword);
        
        /// <summary>
        /// Adds a 16-bit intUnitRingSetting to the arguments of pbDialRemoteAuto.
        /// </summary>
        [DispId(1610809419)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbDialRemoteManual([In()] [MarshalAs(UnmanagedType.BStr)] string strPhoneNumber, [In()] [MarshalAs(UnmanagedType.BStr)] string strPassword, [In()] short intUnitRingSetting);
        
        /// <summary>
        /// Takes the phone number by value and returns a short.
        /// </summary>
        [DispId(1610809420)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short pbCalculatePauseTime([In()] [MarshalAs(UnmanagedType.BStr)] string strPhoneNumber);
        
        /// <summary>
        /// intWaitSecs is in/out, so the component may write back a changed count. blnMsgBox is
        /// true when omitted.
        /// </summary>
        [DispId(1610809421)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbWaitForConnect([In()] [Out()] ref short intWaitSecs, [In()] [Optional()] [DefaultParameterValue(true)] [MarshalAs(UnmanagedType.VariantBool)] bool blnMsgBox);
        
        /// <summary>
        /// Unlike most unit methods, lngUnitKey is passed by reference here, so the caller's key
        /// variable can change, as can strResponse.
        /// </summary>
        [DispId(1610809422)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbUpdateCountryCode([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] [Out()] ref int lngUnitKey, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string strResponse);
        
        /// <summary>
        /// lngUnitKey is by reference, as in pbUpdateCountryCode, so read it again after the call.
        /// </summary>
        [DispId(1610809423)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbSendFirmware([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] [Out()] ref int lngUnitKey);
        
        /// <summary>
        /// Both integers, the unit key and lngUnitTSite0, are 32-bit and passed by value.
        /// </summary>
        [DispId(1610809424)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbCompareTSite0([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] int lngUnitKey, [In()] int lngUnitTSite0);
        
        /// <summary>
        /// When the caller omits them, lngTSite0 is 0 and blnIncrement is true. blnIncrement, with
        /// no MarshalAs, still crosses as VARIANT_BOOL.
        /// </summary>
        [DispId(1610809425)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbUpdateTSite0([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] int lngUnitKey, [In()] [Optional()] [DefaultParameterValue(0)] int lngTSite0, [In()] [Optional()] [DefaultParameterValue(true)] bool blnIncrement);
        
        /// <summary>
        /// The unit key is by reference here, so it may come back changed.
        /// </summary>
        [DispId(1610809426)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbUpdateTsite0AfterReceive([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] [Out()] ref int lngUnitKey);
        
        /// <summary>
        /// The unit key is in/out, as in pbUpdateTsite0AfterReceive.
        /// </summary>
        [DispId(1610809427)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbUpdateFID([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] [Out()] ref int lngUnitKey);
        
        /// <summary>
        /// The unit key is by value; only objConn may be replaced.
        /// </summary>
        [DispId(1610809428)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbCompareFID([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] int lngUnitKey);
        
        /// <summary>
        /// Shares the objConn-by-reference, key-by-value pattern used throughout.
        /// </summary>
        [DispId(1610809429)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbGenerateProgSteps([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] int lngUnitKey);
        
        /// <summary>
        /// Takes no arguments; the bool result is the only direct output.
        /// </summary>
        [DispId(1610809430)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbReadTraceLogOptions();
        
        /// <summary>
        /// Takes no arguments and returns a bool.
        /// </summary>
        [DispId(1610809431)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbSwitchOffModemSpeakers();
        
        /// <summary>
        /// Takes no arguments and returns a bool; errors reach the caller as exceptions.
        /// </summary>
        [DispId(1610809433)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbHangUpClosePort();
        
        /// <summary>
        /// Sends one BSTR and returns nothing.
        /// </summary>
        [DispId(1610809435)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void pbShowProgress([In()] [MarshalAs(UnmanagedType.BStr)] string strMsg);
        
        /// <summary>
        /// If intBackColor is omitted, 65535 is passed, not 0.
        /// </summary>
        [DispId(1610809436)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void pbSetCaption([In()] [MarshalAs(UnmanagedType.BStr)] string strMsg, [In()] [Optional()] [DefaultParameterValue(65535)] int intBackColor);
        
        /// <summary>
        /// intIcon and strCaption are VARIANTs without Optional, so C# callers must always supply
        /// them. Passing Type.Missing sends a missing-argument VARIANT instead of a value.
        /// </summary>
        [DispId(1610809437)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void pbDisplayMessage([In()] [MarshalAs(UnmanagedType.BStr)] string strMsg, [In()] [MarshalAs(UnmanagedType.Struct)] object intIcon, [In()] [MarshalAs(UnmanagedType.Struct)] object strCaption);
        
        /// <summary>
        /// The last four parameters are VARIANTs, whatever their names suggest. The managed runtime
        /// type picks the VARIANT type: a string becomes VT_BSTR, an int VT_I4 and a short VT_I2.
        /// So 3 and (short)3 reach the component differently.
        /// </summary>
        [DispId(1610809438)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbRebootAfterResetUnit([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] int lngUnitKey, [In()] [MarshalAs(UnmanagedType.BStr)] string strAppPath, [In()] [MarshalAs(UnmanagedType.Struct)] object strConnectSetName, [In()] [MarshalAs(UnmanagedType.Struct)] object strTelephoneNo, [In()] [MarshalAs(UnmanagedType.Struct)] object strPassword, [In()] [MarshalAs(UnmanagedType.Struct)] object intUnitRingSetting);
        
        /// <summary>
        /// All three ints are in/out. The last two are 0 when omitted, and changes to the omitted
        /// temporaries are lost.
        /// </summary>
        [DispId(1610809439)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int MsgWaitObj([In()] [Out()] ref int Interval, [In()] [Out()] [Optional()] [DefaultParameterValue(0)] ref int hObj, [In()] [Out()] [Optional()] [DefaultParameterValue(0)] ref int nObj);
        
        /// <summary>
        /// If intWait is omitted it arrives as 0, and blnNotProgStep as false, since neither
        /// declares a default. strPrgStep may be rewritten.
        /// </summary>
        [DispId(1610809440)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short pbSendReceive([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string strPrgStep, [In()] [Optional()] int intWait, [In()] [Optional()] [MarshalAs(UnmanagedType.VariantBool)] bool blnNotProgStep);
        
        /// <summary>
        /// bytes is a SAFEARRAY in both directions. The element type comes from the managed array
        /// passed in, and the component may hand back a different array in the caller's variable.
        /// </summary>
        [DispId(1610809441)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short pbSendReceiveBinary([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string strResponse, [In()] [Out()] ref Array bytes, [In()] [Optional()] int intWait);
        
        /// <summary>
        /// Has the same shape as pbWaitForConnect: an in/out short wait, and a message flag that
        /// defaults to true.
        /// </summary>
        [DispId(1610809442)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbWaitForConnectTAPIEx([In()] [Out()] ref short intWaitSecs, [In()] [Optional()] [DefaultParameterValue(true)] [MarshalAs(UnmanagedType.VariantBool)] bool blnMsgBox);
        
        /// <summary>
        /// Returns a BSTR and may also rewrite strPacket, which gives two outputs.
        /// </summary>
        [DispId(1610809443)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string pbReceivePacketTAPIEx([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string strPacket);
        
        /// <summary>
        /// strAllCommInput goes in by value. objConn is IDispatch by reference, and the result is a
        /// VARIANT.
        /// </summary>
        [DispId(1610809444)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object pbModemRTMReceiveTAPIEx([In()] [MarshalAs(UnmanagedType.BStr)] string strAllCommInput, [In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] int lngUnitKey);
        
        /// <summary>
        /// Same parameter list as pbRebootAfterResetUnit. The four VARIANT arguments take their
        /// types from the managed values passed.
        /// </summary>
        [DispId(1610809452)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbUploadMenu([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] int lngUnitKey, [In()] [MarshalAs(UnmanagedType.BStr)] string strAppPath, [In()] [MarshalAs(UnmanagedType.Struct)] object strConnectSetName, [In()] [MarshalAs(UnmanagedType.Struct)] object strTelephoneNo, [In()] [MarshalAs(UnmanagedType.Struct)] object strPassword, [In()] [MarshalAs(UnmanagedType.Struct)] object intUnitRingSetting);
        
        /// <summary>
        /// strFileName is in/out. blnSkipSpaces is an optional VARIANT that passes Type.Missing
        /// when omitted, not false.
        /// </summary>
        [DispId(1610809453)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbUploadFile([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string strFileName, [In()] [MarshalAs(UnmanagedType.BStr)] string strAppPath, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object blnSkipSpaces);
        
        /// <summary>
        /// The unit key is by reference, so the caller's variable can change.
        /// </summary>
        [DispId(1610809454)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool pbCheckCapacity([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] [Out()] ref int lngUnitKey);
        
        /// <summary>
        /// The input is by reference and a separate BSTR is returned. The caller's Base64String
        /// variable may be altered by the call.
        /// </summary>
        [DispId(1610809455)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string pbBase64Dec([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string Base64String);
        
        /// <summary>
        /// Members of ExternalConnection beyond _ExternalConnection: the public variables and
        /// properties of the component's class.
        /// </summary>
        [DispId(1073938432)]
        public virtual extern bool mBinaryFlag { [DispId(1073938432)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938432)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// This property and ExtConnControl share the ExternalConnectionControl type but use
        /// different DispIds. They are separate members of the component, not aliases for one
        /// another.
        /// </summary>
        [DispId(1073938435)]
        public virtual extern ExternalConnectionControl mobjForm { [DispId(1073938435)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1073938435)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In(), MarshalAs(UnmanagedType.Interface)] set; }
        
        /// <summary>
        /// Each getter and setter pair carries one DispId, so reading and writing reach the same
        /// variable inside the component. The setter's [In] means the value only travels inward.
        /// </summary>
        [DispId(1073938436)]
        public virtual extern bool mblnSetCommControl { [DispId(1073938436)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938436)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// A plain bool variable of the component. The value set here stays until the component
        /// changes it or it is written again.
        /// </summary>
        [DispId(1073938437)]
        public virtual extern bool mblnReceiveAlreadyRunning { [DispId(1073938437)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938437)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// A 32-bit integer read and written directly on the component.
        /// </summary>
        [DispId(1073938438)]
        public virtual extern int lngTLogRecordCount { [DispId(1073938438)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938438)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// Typed as object but marshalled as IDispatch. Only COM-visible objects or null can be
        /// assigned, and reads return a COM wrapper or null.
        /// </summary>
        [DispId(1073938449)]
        public virtual extern object gobjConn { [DispId(1073938449)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; [DispId(1073938449)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In(), MarshalAs(UnmanagedType.IDispatch)] set; }
        
        /// <summary>
        /// A 32-bit int member of the component. Its name matches the lngUnitKey arguments, but the
        /// methods take the key separately.
        /// </summary>
        [DispId(1073938450)]
        public virtual extern int glngUnitKey { [DispId(1073938450)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938450)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// A 32-bit integer variable on the component.
        /// </summary>
        [DispId(1073938451)]
        public virtual extern int glngTsite0 { [DispId(1073938451)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938451)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// A 32-bit integer variable on the component.
        /// </summary>
        [DispId(1073938452)]
        public virtual extern int glngFID { [DispId(1073938452)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938452)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// A BSTR-marshalled string, so assigning null sends a null BSTR.
        /// </summary>
        [DispId(1073938453)]
        public virtual extern string gstrFPGA { [DispId(1073938453)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1073938453)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In(), MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// A bool stored on the component and marshalled as VARIANT_BOOL.
        /// </summary>
        [DispId(1073938454)]
        public virtual extern bool gblnConnecting { [DispId(1073938454)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938454)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// Like every plain bool property here, it is read and written through one DispId.
        /// </summary>
        [DispId(1073938455)]
        public virtual extern bool gblnAvoidTransactions { [DispId(1073938455)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938455)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// A bool variable; setting it is a cross-boundary call, not a local field write.
        /// </summary>
        [DispId(1073938456)]
        public virtual extern bool gblnSameSession { [DispId(1073938456)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938456)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// A bool variable of the component.
        /// </summary>
        [DispId(1073938457)]
        public virtual extern bool gblnAvoidOnCommEvent { [DispId(1073938457)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938457)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// Marshalled as IDispatch, with the same assignment rules as gobjConn.
        /// </summary>
        [DispId(1073938461)]
        public virtual extern object mobjRTMForm { [DispId(1073938461)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; [DispId(1073938461)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In(), MarshalAs(UnmanagedType.IDispatch)] set; }
        
        /// <summary>
        /// A bool variable on the component.
        /// </summary>
        [DispId(1073938462)]
        public virtual extern bool gblnSchedulerScreen { [DispId(1073938462)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938462)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// A BSTR string property that the caller can both read and write.
        /// </summary>
        [DispId(1073938463)]
        public virtual extern string strMajorVersion { [DispId(1073938463)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1073938463)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In(), MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// Same marshalling as strMajorVersion.
        /// </summary>
        [DispId(1073938464)]
        public virtual extern string strMinorVersion { [DispId(1073938464)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1073938464)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In(), MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// A bool on the component, read and written through its own DispId.
        /// </summary>
        [DispId(1073938465)]
        public virtual extern bool mblnRTMEnabled { [DispId(1073938465)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938465)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// A bool variable of the component.
        /// </summary>
        [DispId(1073938466)]
        public virtual extern bool mblnRTMStart { [DispId(1073938466)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938466)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// Typed as the XArrayDB interface from the XArrayDBObject library. Assigned objects must
        /// implement that interface.
        /// </summary>
        [DispId(1073938468)]
        public virtual extern XArrayDBObject.XArrayDB arrXDBConnectSet { [DispId(1073938468)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1073938468)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In(), MarshalAs(UnmanagedType.Interface)] set; }
        
        /// <summary>
        /// A BSTR string; reads return the component's current value at the time of the call.
        /// </summary>
        [DispId(1073938479)]
        public virtual extern string mstrReceivedPacket { [DispId(1073938479)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1073938479)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In(), MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// A BSTR string variable on the component.
        /// </summary>
        [DispId(1073938480)]
        public virtual extern string mstrModemResponse { [DispId(1073938480)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1073938480)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In(), MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// A bool; each read goes across to the component, so two reads can differ.
        /// </summary>
        [DispId(1073938481)]
        public virtual extern bool mblnGotResponse { [DispId(1073938481)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938481)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// A bool variable of the component.
        /// </summary>
        [DispId(1073938482)]
        public virtual extern bool mblnManualDisconnect { [DispId(1073938482)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938482)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// A BSTR string variable.
        /// </summary>
        [DispId(1073938483)]
        public virtual extern string mFirmwareFromHandshake { [DispId(1073938483)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1073938483)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In(), MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// A 32-bit integer variable.
        /// </summary>
        [DispId(1073938485)]
        public virtual extern int mlngFIDFromDB { [DispId(1073938485)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938485)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// A bool variable.
        /// </summary>
        [DispId(1073938487)]
        public virtual extern bool mblnFastTransaction { [DispId(1073938487)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938487)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// A 16-bit short, so values are limited to the range -32768 to 32767.
        /// </summary>
        [DispId(1073938489)]
        public virtual extern short mintFastTransactionRecNo { [DispId(1073938489)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938489)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// A bool variable.
        /// </summary>
        [DispId(1073938490)]
        public virtual extern bool mblnBurstTenantPS { [DispId(1073938490)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938490)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// A 16-bit short counter on the component.
        /// </summary>
        [DispId(1073938491)]
        public virtual extern short mintTenantPSCount { [DispId(1073938491)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938491)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// A bool variable.
        /// </summary>
        [DispId(1073938492)]
        public virtual extern bool mblnTenantPSTimeOut { [DispId(1073938492)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938492)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// A bool variable.
        /// </summary>
        [DispId(1073938493)]
        public virtual extern bool blnMisMatch { [DispId(1073938493)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1073938493)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// Typed as object but marshalled as IDispatch, so only COM-visible objects or null can be
        /// assigned.
        /// </summary>
        [DispId(1073938494)]
        public virtual extern object tmrRTM { [DispId(1073938494)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; [DispId(1073938494)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In(), MarshalAs(UnmanagedType.IDispatch)] set; }
        
        /// <summary>
        /// Marshalled as IDispatch, like tmrRTM.
        /// </summary>
        [DispId(1073938495)]
        public virtual extern object pbComSearchPort { [DispId(1073938495)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; [DispId(1073938495)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In(), MarshalAs(UnmanagedType.IDispatch)] set; }
        
        /// <summary>
        /// A bool property that can be both read and set.
        /// </summary>
        [DispId(1745027080)]
        public virtual extern bool controlPanel { [DispId(1745027080)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1745027080)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// A BSTR string property.
        /// </summary>
        [DispId(1745027079)]
        public virtual extern string CarieerStatus { [DispId(1745027079)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027079)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In(), MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// A bool property with both a getter and a setter.
        /// </summary>
        [DispId(1745027078)]
        public virtual extern bool SetCommControlToPort { [DispId(1745027078)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1745027078)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// Has only a getter, so assigning to it does not compile.
        /// </summary>
        [DispId(1745027077)]
        public virtual extern bool pbIsRetryRequired { [DispId(1745027077)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        
        /// <summary>
        /// A VARIANT property, so reads may return null or any VARIANT-mapped type. Writes wrap the
        /// managed value by its runtime type.
        /// </summary>
        [DispId(1745027076)]
        public virtual extern object UserCancelled { [DispId(1745027076)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)] get; [DispId(1745027076)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In(), MarshalAs(UnmanagedType.Struct)] set; }
        
        /// <summary>
        /// A BSTR string property.
        /// </summary>
        [DispId(1745027075)]
        public virtual extern string ConnectPrefix { [DispId(1745027075)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027075)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In(), MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// A 32-bit integer property.
        /// </summary>
        [DispId(1745027074)]
        public virtual extern int SysError { [DispId(1745027074)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1745027074)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In()] set; }
        
        /// <summary>
        /// Read-only: there is no setter.
        /// </summary>
        [DispId(1745027073)]
        public virtual extern bool gblnIsConnected { [DispId(1745027073)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        
        /// <summary>
        /// Read-only, like gblnIsConnected.
        /// </summary>
        [DispId(1745027072)]
        public virtual extern bool gblnIsAwakened { [DispId(1745027072)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        
        /// <summary>
        /// _ExternalConnection declares ExtConnControl as a get_/set_ pair with a by-ref setter,
        /// which the ExtConnControl property above cannot implement.
        /// </summary>
        [DispId(1745027081)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ExternalConnectionControl _ExternalConnection.get_ExtConnControl();
        
        /// <summary>
        /// The ref parameter lets the component replace the caller's control reference, which the
        /// public property setter cannot do.
        /// </summary>
        [DispId(1745027081)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void _ExternalConnection.set_ExtConnControl([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref ExternalConnectionControl p0);
        
        /// <summary>
        /// ExternalConnection declares ExtConnControl as a get_/set_ pair with a by-ref setter,
        /// which the ExtConnControl property above cannot implement.
        /// </summary>
        [DispId(1745027081)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ExternalConnectionControl ExternalConnection.get_ExtConnControl();
        
        /// <summary>
        /// Mirrors the _ExternalConnection setter above, with the same DispId and by-ref semantics.
        /// </summary>
        [DispId(1745027081)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ExternalConnection.set_ExtConnControl([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref ExternalConnectionControl p0);
        
        /// <summary>
        /// Events of __ExternalConnection; the runtime connects them through the event provider.
        /// </summary>
        public virtual extern event __ExternalConnection_ErrorMessageEventHandler ErrorMessage;
        /// <summary>
        /// Subscribing with += and removing with -= go through the runtime's event provider for the
        /// source interface named on the class.
        /// </summary>
        public virtual extern event __ExternalConnection_ProgressMessageEventHandler ProgressMessage;
        /// <summary>
        /// Delivered through the same source interface as ProgressMessage, using its own delegate
        /// type.
        /// </summary>
        public virtual extern event __ExternalConnection_StatusMessageEventHandler StatusMessage;
        /// <summary>
        /// Another source-interface event; its handler signature comes from the delegate type
        /// shown.
        /// </summary>
        public virtual extern event __ExternalConnection_DebugMessageEventHandler DebugMessage;
        /// <summary>
        /// The last event of the source interface; its handler shape is fixed by the delegate type.
        /// </summary>
        public virtual extern event __ExternalConnection_GetUserResponseEventHandler GetUserResponse;
    }
}
