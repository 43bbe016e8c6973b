/*
 * Declares, for .NET callers, the COM interface exposed under the name clsConnectionManager___v0,
 * so managed code can reach an unmanaged component through its runtime callable wrapper. The file
 * holds no logic. Each member is a slot that the runtime forwards to the COM object, and its
 * attributes fix the DISPID, the direction of each argument, and how strings, objects, VARIANTs
 * and arrays are marshaled. Many calls pass a connection object by ref together with an int key.
 * Much of the component's state is exposed as read/write properties on the same instance, so
 * callers exchange state through those properties as well as through method results.
 */
namespace braneTia
{
    #region Interface Interop.braneTia.clsConnectionManager___v0, Version 1.4.0.0
    /// <summary>
    /// Binds to the COM interface whose GUID is given below: casting the component's wrapper to
    /// this type makes the runtime call QueryInterface with that GUID, so it must match the type
    /// library exactly. ComImport means the runtime supplies no bodies. There is no
    /// InterfaceTypeAttribute, so the interface is treated as dual, and early-bound calls go
    /// through vtable slots that follow the IDispatch slots in declaration order. Inserting,
    /// removing or reordering any member, or any property accessor, shifts every later slot and
    /// sends calls to the wrong native method.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)16)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("E5A4D98C-48B6-4382-8651-BBCB4416F629")]
    public interface clsConnectionManager___v0
    {
        #region Methods
        /// <summary>
        /// The DispId on each member is what late-bound callers (dynamic, or IDispatch::Invoke) use
        /// to find it, so it must stay as the type library declares it. The result is a VBA
        /// Collection returned as a COM interface pointer, and its items come back as untyped
        /// objects that callers cast one by one. The C# default of false for blnForDisplay is
        /// written into each caller's compiled call, so changing any default in this interface only
        /// reaches callers once they are rebuilt.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        VBA.Collection pbFindAllPorts([global::System.Runtime.InteropServices.InAttribute()]
            bool blnForDisplay = false);
        /// <summary>
        /// The port number is a short, so values above 32767 cannot be passed. Callers that omit
        /// the last two arguments get the compile-time defaults: an empty string and true. Under
        /// COM interop a bool crosses the boundary as a VARIANT_BOOL and is converted back on
        /// return, so the managed result is an ordinary true or false.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        bool pbTestAModem([global::System.Runtime.InteropServices.InAttribute()]
            short intPortNumber, [global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strInitString = "", [global::System.Runtime.InteropServices.InAttribute()]
            bool blnDispMsgBox = true);
        /// <summary>
        /// Unlike pbTestAModem, the port number here is In/Out by ref. Callers must pass a
        /// variable, and its value after the call may differ from the value passed in, because the
        /// component's copy is written back. Callers who need the original port should keep their
        /// own copy before calling.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809355)]
        bool IsValidCommPort([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute()]
            ref short intPortNumber, [global::System.Runtime.InteropServices.InAttribute()]
            bool blnForDisplay = false);
        /// <summary>
        /// Takes no arguments and returns a VARIANT converted to object. VT_EMPTY arrives as null
        /// and VT_NULL as DBNull.Value, so callers should test the runtime type before casting; a
        /// string in the VARIANT arrives as System.String.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object pbLoadInitString();
        /// <summary>
        /// The connection argument is marshaled as an IDispatch pointer in both directions. After
        /// the call the caller's variable holds whatever object the component wrote back, which
        /// need not be the instance passed in. The result is a VBA Collection returned as an
        /// interface pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809357)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        VBA.Collection pbAutoConfiguration([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn);
        /// <summary>
        /// Returns a byte, so the result is always in 0 to 255. The count is a 16-bit short, which
        /// limits it to 32767.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809359)]
        byte pbCalcCheckSum1([global::System.Runtime.InteropServices.InAttribute()]
            short intByteCount);
        /// <summary>
        /// The middle argument has the same byte type as pbCalcCheckSum1's result. The string is
        /// In/Out by ref as a BSTR, so the caller's variable may be replaced when the call returns.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        byte pbCalcCheckSum2([global::System.Runtime.InteropServices.InAttribute()]
            short intByteCount, [global::System.Runtime.InteropServices.InAttribute()]
            byte bChecksum1, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref string strPrgStep);
        /// <summary>
        /// Returns a short computed from a string passed by ref as a BSTR. Like the strPrgStep
        /// parameters of the neighbouring calls, the caller's variable can be rewritten during the
        /// call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809361)]
        short pbGetByteCount([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref string strPrgStep);
        /// <summary>
        /// The caller gets two strings back: the BSTR return value and the possibly updated ref
        /// argument, and the two need not be equal. The return type matches the single BSTR
        /// argument that pbSendPacket takes.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string pbFormatProgStep([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref string strPrgStep);
        /// <summary>
        /// Takes no arguments and returns a BSTR. A null BSTR from the component arrives as a null
        /// string, not an empty one, so callers should check for null before using string members.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809363)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string pbGetUnitTime();
        /// <summary>
        /// The argument is In only and passed by value, so changes the component makes to its own
        /// copy are not copied back. The short result is the only value that returns.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809364)]
        short pbSendPacket([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strFormattedPrgStep);
        /// <summary>
        /// The response string comes back through the ref argument, not through the return value,
        /// which is a short. The wait is a 16-bit short, so the largest value that can be passed is
        /// 32767.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809365)]
        short pbReceivePacket([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref string strResponse, [global::System.Runtime.InteropServices.InAttribute()]
            short intWaitSecs);
        /// <summary>
        /// Returns a VARIANT converted to object, with the same null and DBNull cases as
        /// pbLoadInitString.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object pbPickTheCall();
        /// <summary>
        /// Takes the response by value, so nothing the component does to its copy reaches the
        /// caller. Only the bool result comes back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809369)]
        bool pbVerifyCheckSum1([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strResponse);
        /// <summary>
        /// Has the same shape as pbVerifyCheckSum1, except that the string is In/Out by ref, so the
        /// caller's variable may hold different text after the call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        bool pbVerifyCheckSum2([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref string strResponse);
        /// <summary>
        /// Both arguments and the result are 16-bit shorts, so each argument must be in -32768 to
        /// 32767. A C# int literal that fits is converted implicitly; an int variable needs an
        /// explicit cast.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809371)]
        short pbWaitComInput([global::System.Runtime.InteropServices.InAttribute()]
            short intNumberofPipesExp, [global::System.Runtime.InteropServices.InAttribute()]
            short intWaitSecs);
        /// <summary>
        /// Takes the same two shorts as pbWaitComInput but returns a bool instead of a short, so
        /// the two calls cannot be swapped without changing how the caller reads the result.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        bool pbWaitComInpCount([global::System.Runtime.InteropServices.InAttribute()]
            short intNumBytes, [global::System.Runtime.InteropServices.InAttribute()]
            short intWaitSecs);
        /// <summary>
        /// Takes no arguments and returns a VARIANT converted to object, so callers must inspect
        /// the runtime type of the result.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809373)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object pbDialTheUnit();
        /// <summary>
        /// The password is passed by value as a BSTR and is not returned. The result is a short.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809375)]
        short pbHandshake([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strPassword);
        /// <summary>
        /// Has the widest signature in the interface. The connection object is an In/Out IDispatch
        /// pointer, the key is a 32-bit int, the three strings are BSTRs passed by value, and the
        /// ring setting is a short. The last two parameters carry OptionalAttribute with no default
        /// value, so C# callers may omit them; an omitted bool is passed as false. The parameter
        /// name blnFirmareUpload is part of the metadata and matters to callers that use named
        /// arguments.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        bool pbConnectToUnit([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute()]
            int lngUnitKey, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strConnectSetName, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strTelephoneNo, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strPassword, [global::System.Runtime.InteropServices.InAttribute()]
            short intUnitRingSetting, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strUnitName, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute()]
            bool blnFirmareUpload);
        /// <summary>
        /// Takes a BSTR by value and returns a different BSTR. The input string is not written
        /// back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809377)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string pbSendResponse([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strPrgStep);
        /// <summary>
        /// Both arguments are In/Out by ref, so the match string and the wait count can both come
        /// back changed. Because this is a ComImport interface, C# lets callers leave out the ref
        /// keyword. The compiler then passes a hidden temporary, and any value the component writes
        /// back is silently dropped.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809378)]
        short pbWaitForStr([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref string strMatchStr, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute()]
            ref short intWaitSecs);
        /// <summary>
        /// The wait is passed by value as a short, unlike pbWaitForStr where it is by ref. The
        /// short result is the only value returned.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809379)]
        short pbReadResponse([global::System.Runtime.InteropServices.InAttribute()]
            short intWaitSecs);
        /// <summary>
        /// Takes no arguments and returns a bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809380)]
        bool pbDisconnect();
        /// <summary>
        /// Returns nothing. Any result reaches the caller only through the ref connection variable
        /// or through the component's properties.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809381)]
        void pbRefreshUnitSettings([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute()]
            int lngUnitKey);
        /// <summary>
        /// Has the same first two parameters as pbRefreshUnitSettings, plus a bool that defaults to
        /// false at the call site when omitted.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809382)]
        void pbRetrieveUnitSettings([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute()]
            int lngUnitKey, [global::System.Runtime.InteropServices.InAttribute()]
            bool blnAlternatePrefixAlone = false);
        /// <summary>
        /// Same parameter shape and void result as pbRefreshUnitSettings, so it returns nothing
        /// except through the ref object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809383)]
        void pbRetrieveUnitNumber([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute()]
            int lngUnitKey);
        /// <summary>
        /// Unlike its neighbours, this method marshals the connection argument as a VARIANT
        /// (Struct) rather than as IDispatch. Any value that converts to a VARIANT can therefore be
        /// passed, and whatever comes back in the variable is converted from a VARIANT. The result
        /// is a VARIANT converted to object as well.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809384)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object pbLoadAlternatePrefix([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute()]
            int lngUnitKey);
        /// <summary>
        /// The bool defaults to true when omitted, so a call with only the connection argument is
        /// compiled as if true were passed.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809385)]
        void pbRetrieveConnectSets([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute()]
            bool blnRefreshCombo = true);
        /// <summary>
        /// Takes one string by value and hands back six values through In/Out ref parameters: two
        /// strings and four shorts. A ref argument must be a variable of exactly the declared type,
        /// so callers holding an int port number need a short temporary. The bool result is
        /// separate from those outputs.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809386)]
        bool pbConnectSetDetails([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strConnectSet, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute()]
            ref short intConnectType, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref string strConnectSetType, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute()]
            ref short intPortNumber, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref string strMdmSettings, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref string strModemUserInit, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute()]
            ref short intSpeakerVolume);
        /// <summary>
        /// Returns a short from a string passed by value; the string is not written back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809387)]
        short pbConnectSetArrayIndex([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strConnectSet);
        /// <summary>
        /// Takes no arguments and returns a BSTR, which may arrive as null.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809388)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string pbGetExitModePrgStep();
        /// <summary>
        /// Takes a wait as a short and returns a VARIANT converted to object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809389)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object pbRTMReceive([global::System.Runtime.InteropServices.InAttribute()]
            short intWaitSecs);
        /// <summary>
        /// The last four parameters are typed object and marshaled as VARIANTs, even though their
        /// names carry string and int prefixes. The component receives whatever VARIANT type the
        /// boxed value maps to: a C# string becomes VT_BSTR, a short VT_I2 and an int VT_I4. None
        /// of the four is optional. pbRebootAfterResetUnit and pbUploadMenu take the same seven
        /// parameters in the same order.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        bool pbUploadFirmware([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute()]
            int lngUnitKey, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strAppPath, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object strConnectSetName, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object strTelephoneNo, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object strPassword, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object intUnitRingSetting);
        /// <summary>
        /// strVersion has a DefaultParameterValue of an empty string, which the compiler inserts
        /// when it is omitted. The two object parameters are optional with no default, so an
        /// omitted one is passed as Type.Missing, which COM receives as a VT_ERROR VARIANT carrying
        /// DISP_E_PARAMNOTFOUND.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809391)]
        bool pbUpdateFirmwareDetails([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute()]
            int lngUnitKey, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.DefaultParameterValueAttribute(""), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strVersion, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object mstrCurrentFirmwareDate, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object blnSendUpdate);
        /// <summary>
        /// blnEnable must always be supplied. blnSendP0 defaults to true at the call site, so
        /// passing only the first argument also sends true for the second.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object pbEnableRTM([global::System.Runtime.InteropServices.InAttribute()]
            bool blnEnable, [global::System.Runtime.InteropServices.InAttribute()]
            bool blnSendP0 = true);
        /// <summary>
        /// Takes no arguments and returns a bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809394)]
        bool pbWaitForSerialConnect();
        /// <summary>
        /// The parameter order is wait, then connection, then key. This differs from pbRTMReceive,
        /// which takes only the wait, and from the methods that put the connection first, so
        /// positional calls must follow this order exactly.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809395)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object pbSerialRTMReceive([global::System.Runtime.InteropServices.InAttribute()]
            short intWaitSecs, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute()]
            int lngUnitKey);
        /// <summary>
        /// Takes no arguments and returns a VARIANT converted to object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809396)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object pbPing();
        /// <summary>
        /// Adds a short option to the usual connection and key pair. The key is by value here, so
        /// the caller's key is never changed by this call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809397)]
        bool pbReceiveInfo([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute()]
            int lngUnitKey, [global::System.Runtime.InteropServices.InAttribute()]
            short intReceiveOption);
        /// <summary>
        /// Connection by ref and key by value, returning a bool; pbUpdHistoricalTrans has the
        /// identical signature.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809398)]
        bool pbRecHistoricalTrans([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute()]
            int lngUnitKey);
        /// <summary>
        /// Has a signature identical to pbRecHistoricalTrans. Only the DispId and the vtable slot
        /// tell the two apart, so swapping their declaration order would swap which native method
        /// each name calls.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809399)]
        bool pbUpdHistoricalTrans([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute()]
            int lngUnitKey);
        /// <summary>
        /// Takes only a password string by value and returns a bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809404)]
        bool pbDialLocal([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strPassword);
        /// <summary>
        /// Takes a phone number and a password, both BSTRs by value. pbDialRemoteManual adds a ring
        /// setting after these two.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809405)]
        bool pbDialRemoteAuto([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strPhoneNumber, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strPassword);
        /// <summary>
        /// Extends pbDialRemoteAuto's two strings with a short ring setting. This is the same short
        /// type used for intUnitRingSetting in pbConnectToUnit, where it is a typed parameter
        /// rather than the VARIANT used in the upload methods.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809406)]
        bool pbDialRemoteManual([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strPhoneNumber, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strPassword, [global::System.Runtime.InteropServices.InAttribute()]
            short intUnitRingSetting);
        /// <summary>
        /// Returns a short computed from a phone-number string passed by value, so the result is
        /// limited to the 16-bit range.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809407)]
        short pbCalculatePauseTime([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strPhoneNumber);
        /// <summary>
        /// The wait count is In/Out by ref, so the caller's variable may hold a different count
        /// afterwards. blnMsgBox defaults to true when omitted. pbWaitForConnectTAPIEx has exactly
        /// this signature.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809408)]
        bool pbWaitForConnect([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute()]
            ref short intWaitSecs, [global::System.Runtime.InteropServices.InAttribute()]
            bool blnMsgBox = true);
        /// <summary>
        /// Here the key is passed by ref, unlike most methods where it goes by value, so the
        /// caller's key variable can be changed along with the connection and the response string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809409)]
        bool pbUpdateCountryCode([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute()]
            ref int lngUnitKey, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref string strResponse);
        /// <summary>
        /// Both the connection and the key are In/Out by ref, so callers must pass variables for
        /// both and read them again after the call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809410)]
        bool pbSendFirmware([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute()]
            ref int lngUnitKey);
        /// <summary>
        /// Takes two 32-bit ints by value after the connection: the key and a second value of the
        /// same type. Neither int is written back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809411)]
        bool pbCompareTSite0([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute()]
            int lngUnitKey, [global::System.Runtime.InteropServices.InAttribute()]
            int lngUnitTSite0);
        /// <summary>
        /// Both trailing parameters have compile-time defaults. A call such as pbUpdateTSite0(ref
        /// conn, key) is compiled as pbUpdateTSite0(ref conn, key, 0, true), so omitting them
        /// always passes 0 and true.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809412)]
        bool pbUpdateTSite0([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute()]
            int lngUnitKey, [global::System.Runtime.InteropServices.InAttribute()]
            int lngTSite0 = 0, [global::System.Runtime.InteropServices.InAttribute()]
            bool blnIncrement = true);
        /// <summary>
        /// Connection and key are both by ref, matching pbUpdateFID, so the key variable may be
        /// rewritten.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809413)]
        bool pbUpdateTsite0AfterReceive([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute()]
            ref int lngUnitKey);
        /// <summary>
        /// Same signature as pbUpdateTsite0AfterReceive: the connection and the key are both
        /// In/Out.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809414)]
        bool pbUpdateFID([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute()]
            ref int lngUnitKey);
        /// <summary>
        /// Unlike pbUpdateFID, the key is passed by value here, so the caller's key is never
        /// changed by this call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809415)]
        bool pbCompareFID([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute()]
            int lngUnitKey);
        /// <summary>
        /// Connection by ref and key by value, returning a bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809416)]
        bool pbGenerateProgSteps([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute()]
            int lngUnitKey);
        /// <summary>
        /// This method and the two below take no arguments and return a bool; they are told apart
        /// only by DispId and slot.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809417)]
        bool pbReadTraceLogOptions();
        /// <summary>
        /// Parameterless bool method with its own DispId.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809418)]
        bool pbSwitchOffModemSpeakers();
        /// <summary>
        /// Parameterless bool method with its own DispId.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809420)]
        bool pbHangUpClosePort();
        /// <summary>
        /// Returns nothing and takes a single string by value.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809422)]
        void pbShowProgress([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strMsg);
        /// <summary>
        /// intBackColor is a 32-bit int despite its prefix. Its default of 65535 is compiled into
        /// each call that omits it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809423)]
        void pbSetCaption([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strMsg, [global::System.Runtime.InteropServices.InAttribute()]
            int intBackColor = 65535);
        /// <summary>
        /// intIcon and strCaption are VARIANTs and are not optional, so C# callers must supply
        /// both. Passing Type.Missing sends a VT_ERROR VARIANT carrying DISP_E_PARAMNOTFOUND, and
        /// passing null sends VT_EMPTY.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809424)]
        void pbDisplayMessage([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strMsg, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object intIcon, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object strCaption);
        /// <summary>
        /// Takes the same seven parameters, in the same order and with the same VARIANT marshaling,
        /// as pbUploadFirmware.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809425)]
        bool pbRebootAfterResetUnit([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute()]
            int lngUnitKey, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strAppPath, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object strConnectSetName, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object strTelephoneNo, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object strPassword, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object intUnitRingSetting);
        /// <summary>
        /// Interval is a required In/Out int. hObj and nObj are optional ref ints whose
        /// DefaultParameterValue is 0. Because the interface is ComImport, C# lets callers omit
        /// both and drop the ref keyword. The compiler then creates temporaries that start at 0, so
        /// values the component writes back into them are lost.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809426)]
        int MsgWaitObj([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute()]
            ref int Interval, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.DefaultParameterValueAttribute(0)]
            ref int hObj, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.DefaultParameterValueAttribute(0)]
            ref int nObj);
        /// <summary>
        /// The trailing int and bool carry OptionalAttribute without a DefaultParameterValue, so an
        /// omitted one is passed as its type's default: 0 for intWait and false for blnNotProgStep.
        /// The step string is In/Out by ref.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809427)]
        short pbSendReceive([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref string strPrgStep, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute()]
            int intWait, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute()]
            bool blnNotProgStep);
        /// <summary>
        /// The array parameter is typed System.Array, so any array type compiles. It is In/Out by
        /// ref, so the component may write back a different array object, and callers should read
        /// the variable after the call rather than keep the instance they passed. An omitted
        /// intWait is passed as 0.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809428)]
        short pbSendReceiveBinary([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref string strResponse, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute()]
            ref System.Array bytes, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute()]
            int intWait);
        /// <summary>
        /// Its signature is identical to pbWaitForConnect, including the default of true for
        /// blnMsgBox. Only the DispId and the vtable position distinguish the two.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809429)]
        bool pbWaitForConnectTAPIEx([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute()]
            ref short intWaitSecs, [global::System.Runtime.InteropServices.InAttribute()]
            bool blnMsgBox = true);
        /// <summary>
        /// Returns a BSTR and also takes the packet string by ref, so callers can get text back
        /// both ways and the two need not match.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809430)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string pbReceivePacketTAPIEx([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref string strPacket);
        /// <summary>
        /// The input string is passed by value, followed by the usual connection by ref and key by
        /// value. The result is a VARIANT converted to object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809431)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object pbModemRTMReceiveTAPIEx([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strAllCommInput, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute()]
            int lngUnitKey);
        /// <summary>
        /// Takes the same seven parameters as pbUploadFirmware and pbRebootAfterResetUnit, with the
        /// last four sent as VARIANTs.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809439)]
        bool pbUploadMenu([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute()]
            int lngUnitKey, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strAppPath, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object strConnectSetName, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object strTelephoneNo, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object strPassword, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object intUnitRingSetting);
        /// <summary>
        /// The file name is In/Out by ref, so the caller's string may be replaced. blnSkipSpaces is
        /// an optional VARIANT, passed as Type.Missing when omitted rather than as false.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809440)]
        bool pbUploadFile([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref string strFileName, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strAppPath, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OptionalAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object blnSkipSpaces);
        /// <summary>
        /// Both the connection and the key are In/Out by ref, as in pbSendFirmware.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809441)]
        bool pbCheckCapacity([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            ref object objConn, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute()]
            ref int lngUnitKey);
        /// <summary>
        /// The string argument is In/Out by ref and a separate BSTR is returned, so the caller can
        /// compare the returned text with whatever the component leaves in the argument.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809442)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string pbBase64Dec([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref string Base64String);
        #endregion
        #region Properties
        /// <summary>
        /// Each read/write property takes two vtable slots, get then set, in declaration order;
        /// read-only ones take one. Both accessors share the property's DispId, which IDispatch
        /// uses for both the get and the put. This group's DispIds rise from 1073938432 in
        /// declaration order.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938432)]
        bool mBinaryFlag
        {
            // The accessor repeats the property's DispId, so both directions map to the same
            // dispatch member.
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938432)]
            get;
            // The In attribute marks the value as flowing only into the component.
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938432)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// The value is marshaled as an IDispatch pointer. An object assigned here must expose
        /// IDispatch, and reading returns a runtime callable wrapper or null.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938435)]
        object mobjForm
        {
            // The getter hands back an IDispatch pointer wrapped for managed use.
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938435)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
            // The setter passes the assigned object to the component as IDispatch.
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938435)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }
        /// <summary>
        /// This bool is separate from SetCommControlToPort further down. The two have different
        /// DispIds, and nothing in this interface ties their values together.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938436)]
        bool mblnSetCommControl
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938436)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938436)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Read/write bool. This interface does not stop callers from setting it, so any value the
        /// component keeps here can be overwritten from outside.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938437)]
        bool mblnReceiveAlreadyRunning
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938437)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938437)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// A 32-bit int count, so it ranges up to 2147483647.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938438)]
        int lngTLogRecordCount
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938438)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938438)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Uses the same IDispatch marshaling as the objConn parameters of the methods. This
        /// interface does not say whether it holds the same object those calls receive.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938449)]
        object gobjConn
        {
            // The getter returns the stored object as an IDispatch wrapper.
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938449)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
            // The setter sends the assigned object as IDispatch.
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938449)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }
        /// <summary>
        /// A 32-bit int, the same type as the lngUnitKey parameters, so a key can move between the
        /// two without a cast.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938450)]
        int glngUnitKey
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938450)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938450)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// A 32-bit int, the same type as the lngTSite0 parameter of pbUpdateTSite0.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938451)]
        int glngTsite0
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938451)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938451)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// A 32-bit int, the same type as mlngFIDFromDB.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938452)]
        int glngFID
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938452)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938452)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// A BSTR property; reading it can return null.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938453)]
        string gstrFPGA
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938453)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938453)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// This bool and the three flags after it are plain read/write values with consecutive
        /// DispIds.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938454)]
        bool gblnConnecting
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938454)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938454)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// A read/write bool flag.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938455)]
        bool gblnAvoidTransactions
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938455)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938455)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// A read/write bool flag.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938456)]
        bool gblnSameSession
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938456)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938456)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// A read/write bool flag, the last of this group of four.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938457)]
        bool gblnAvoidOnCommEvent
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938457)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938457)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// This property and the two after it hold IDispatch objects. Assigning a managed object
        /// hands the component a COM callable wrapper for it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938461)]
        object mobjRTMForm
        {
            // The getter returns an IDispatch wrapper or null.
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938461)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
            // The setter passes the assigned object as IDispatch.
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938461)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }
        /// <summary>
        /// Another IDispatch object property.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938462)]
        object gobjConnectToUnitForm
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938462)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938462)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }
        /// <summary>
        /// Another IDispatch object property.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938463)]
        object gobjMdiForm
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938463)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938463)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }
        /// <summary>
        /// A read/write bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938464)]
        bool gblnSchedulerScreen
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938464)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938464)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// The version is held as a string, not a number, so comparing two versions as text is
        /// ordinal: "10" sorts before "9". Parse both parts before comparing numerically.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938465)]
        string strMajorVersion
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938465)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938465)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// A string like strMajorVersion, so the same rule applies: parse it before any numeric
        /// comparison.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938466)]
        string strMinorVersion
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938466)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938466)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// A read/write bool, separate from mblnRTMStart below.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938467)]
        bool mblnRTMEnabled
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938467)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938467)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// A read/write bool with its own DispId.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938468)]
        bool mblnRTMStart
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938468)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938468)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Typed with XArrayDB from a separate interop assembly and marshaled as an interface
        /// pointer, so that assembly must be referenced wherever this property is used.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938470)]
        XArrayDBObject.XArrayDB arrXDBConnectSet
        {
            // The getter returns the interface pointer wrapped for managed use.
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938470)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // The setter passes the assigned object as that interface.
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938470)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// A BSTR property, so callers should handle a null result.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938481)]
        string mstrReceivedPacket
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938481)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938481)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Another BSTR property, separate from mstrReceivedPacket.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938482)]
        string mstrModemResponse
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938482)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938482)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// A read/write bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938483)]
        bool mblnGotResponse
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938483)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938483)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// A read/write bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938484)]
        bool mblnManualDisconnect
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938484)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938484)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// A BSTR property.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938485)]
        string mFirmwareFromHandshake
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938485)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938485)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// A 32-bit int.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938487)]
        int mlngFIDFromDB
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938487)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938487)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// A read/write bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938489)]
        bool mblnFastTransaction
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938489)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938489)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// A 16-bit short, so values above 32767 cannot be stored.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938491)]
        short mintFastTransactionRecNo
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938491)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938491)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// A read/write bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938492)]
        bool mblnBurstTenantPS
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938492)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938492)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// A 16-bit short counter, limited to the range -32768 to 32767.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938493)]
        short mintTenantPSCount
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938493)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938493)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// A read/write bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938494)]
        bool mblnTenantPSTimeOut
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938494)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938494)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// A read/write bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938495)]
        bool blnMisMatch
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938495)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938495)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// An IDispatch object property. Reading it returns a wrapper or null, and assigned objects
        /// must expose IDispatch.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938496)]
        object tmrRTM
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938496)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938496)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }
        /// <summary>
        /// Despite the pb prefix used by the methods, this is a property holding an IDispatch
        /// object, not a call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1073938497)]
        object pbComSearchPort
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938497)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1073938497)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }
        /// <summary>
        /// Starts a second block of DispIds that run downward from 1745027080 to 1745027072 in
        /// declaration order. Those numbers belong to the type library and must not be renumbered.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        bool controlPanel
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// A BSTR property. The name CarieerStatus is used as written, because late-bound callers
        /// that look it up by name must match it exactly.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        string CarieerStatus
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// A read/write bool, separate from mblnSetCommControl.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        bool SetCommControlToPort
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Has a getter only, so C# code cannot assign it and it takes a single vtable slot.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        bool pbIsRetryRequired
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            get;
        }
        /// <summary>
        /// Typed as a VARIANT, so reading it may return a bool, null, DBNull.Value or another type.
        /// Callers should check the type before treating it as a flag.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        object UserCancelled
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// A BSTR property.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        string ConnectPrefix
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// A 32-bit int.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        int SysError
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Read-only: no setter is declared, so assignments fail to compile.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        bool gblnIsConnected
        {
            // The single accessor of a read-only property.
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            get;
        }
        /// <summary>
        /// Read-only like gblnIsConnected. As the last member, it occupies the final vtable slot.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        bool gblnIsAwakened
        {
            // The single accessor, declared last in the interface.
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            get;
        }
        #endregion
    }
    #endregion
}
