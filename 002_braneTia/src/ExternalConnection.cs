/*
 * Declares the managed interop view of a COM automation object, so no logic runs here: every
 * accessor and method is an InternalCall stub that the runtime forwards to the server. The member
 * names and signatures cover port discovery and modem tests, dialing and handshake, packet send
 * and receive with checksums, real-time receive, firmware and file upload, and updates of unit
 * records. Many of these calls take the caller's connection object as objConn together with an int
 * unit key. The interface also exposes many read-write state properties, such as receive buffers,
 * flags and counters, so managed callers and the server share that state between calls.
 */
namespace braneTia
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Security;

    /// <summary>
    /// ComImport with this Guid ties the interface to the server's interface identifier, so casting
    /// a COM object to this type succeeds only if the object answers QueryInterface for that
    /// identifier. No InterfaceType attribute is given, so the runtime treats the interface as
    /// dual, and early-bound calls go through vtable slots in declaration order. Members must
    /// therefore stay in exactly this order and count. Inserting, removing or reordering one shifts
    /// every later slot, and calls would reach the wrong server member.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10), Guid("257B8D42-9EE3-4AF4-81B0-86EFD0F28C6E")]
    public interface ExternalConnection
    {
        /// <summary>
        /// Each property repeats its DispId on the property and on both accessors, and the getter
        /// and setter share one id, as automation properties do. The id must match the server's
        /// type library so that late-bound IDispatch calls reach the same member. A bool on a COM
        /// interface is marshaled by default as a VARIANT_BOOL, so the server's true and false map
        /// to C# true and false.
        /// </summary>
        [DispId(0x40030000)]
        bool mBinaryFlag { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030000)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030000)][param: In] set; }
        /// <summary>
        /// Marshaled as an ExternalConnectionControl interface pointer rather than IDispatch, so
        /// any value assigned must be a COM object that implements that interface. The
        /// ExtConnControl accessors further down use the same type.
        /// </summary>
        [DispId(0x40030003)]
        ExternalConnectionControl mobjForm { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030003)][return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030003)][param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x40030004)]
        bool mblnSetCommControl { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030004)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030004)][param: In] set; }
        [DispId(0x40030005)]
        bool mblnReceiveAlreadyRunning { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030005)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030005)][param: In] set; }
        /// <summary>
        /// Here and throughout, int maps the server's 32-bit integers and short maps 16-bit ones.
        /// Callers narrowing a value for a short member must range-check it first, because an
        /// unchecked C# cast wraps: for example, (short)40000 becomes -25536.
        /// </summary>
        [DispId(0x40030006)]
        int lngTLogRecordCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030006)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030006)][param: In] set; }
        /// <summary>
        /// Typed as object and marshaled as IDispatch, so any automation object can be stored or
        /// read back. The methods below take their connection object the same way, as a ref
        /// IDispatch objConn.
        /// </summary>
        [DispId(0x40030011)]
        object gobjConn { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030011)][return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030011)][param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030012)]
        int glngUnitKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030012)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030012)][param: In] set; }
        [DispId(0x40030013)]
        int glngTsite0 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030013)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030013)][param: In] set; }
        [DispId(0x40030014)]
        int glngFID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030014)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030014)][param: In] set; }
        /// <summary>
        /// Strings cross the boundary as BSTRs. The marshaler builds a native copy on each set and
        /// a new managed string on each get, so a value read back is never the same instance that
        /// was assigned.
        /// </summary>
        [DispId(0x40030015)]
        string gstrFPGA { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030015)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030015)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x40030016)]
        bool gblnConnecting { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030016)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030016)][param: In] set; }
        [DispId(0x40030017)]
        bool gblnAvoidTransactions { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030017)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030017)][param: In] set; }
        [DispId(0x40030018)]
        bool gblnSameSession { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030018)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030018)][param: In] set; }
        [DispId(0x40030019)]
        bool gblnAvoidOnCommEvent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030019)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030019)][param: In] set; }
        /// <summary>
        /// Typed as object and marshaled as IDispatch, like gobjConn: the managed side gets
        /// late-bound access only, and any member calls on the result go through IDispatch.
        /// </summary>
        [DispId(0x4003001d)]
        object mobjRTMForm { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003001d)][return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003001d)][param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x4003001e)]
        bool gblnSchedulerScreen { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003001e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003001e)][param: In] set; }
        /// <summary>
        /// The version strings are plain read-write BSTR properties. Nothing in this declaration
        /// ties them to the firmware members further down.
        /// </summary>
        [DispId(0x4003001f)]
        string strMajorVersion { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003001f)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003001f)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x40030020)]
        string strMinorVersion { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030020)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030020)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x40030021)]
        bool mblnRTMEnabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030021)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030021)][param: In] set; }
        [DispId(0x40030022)]
        bool mblnRTMStart { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030022)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030022)][param: In] set; }
        /// <summary>
        /// The type comes from another interop assembly, so that assembly must be referenced and
        /// its COM server registered for the get or set to succeed. The value crosses as an
        /// interface pointer, not as a copied table.
        /// </summary>
        [DispId(0x40030024)]
        XArrayDBObject.XArrayDB arrXDBConnectSet { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030024)][return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030024)][param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// These buffer and flag properties are writable from managed code as well as readable.
        /// Nothing in the declaration enforces an order between setting them and calling the send
        /// or receive methods.
        /// </summary>
        [DispId(0x4003002f)]
        string mstrReceivedPacket { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003002f)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003002f)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x40030030)]
        string mstrModemResponse { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030030)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030030)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x40030031)]
        bool mblnGotResponse { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030031)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030031)][param: In] set; }
        [DispId(0x40030032)]
        bool mblnManualDisconnect { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030032)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030032)][param: In] set; }
        /// <summary>
        /// Like the other BSTR members, this value can come back as null when the server holds a
        /// null BSTR, so callers should not assume an empty string.
        /// </summary>
        [DispId(0x40030033)]
        string mFirmwareFromHandshake { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030033)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030033)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x40030035)]
        int mlngFIDFromDB { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030035)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030035)][param: In] set; }
        [DispId(0x40030037)]
        bool mblnFastTransaction { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030037)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030037)][param: In] set; }
        /// <summary>
        /// A short counter, so its range is -32768 to 32767. Values set from an int need a range
        /// check before narrowing.
        /// </summary>
        [DispId(0x40030039)]
        short mintFastTransactionRecNo { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030039)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030039)][param: In] set; }
        [DispId(0x4003003a)]
        bool mblnBurstTenantPS { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003003a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003003a)][param: In] set; }
        [DispId(0x4003003b)]
        short mintTenantPSCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003003b)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003003b)][param: In] set; }
        [DispId(0x4003003c)]
        bool mblnTenantPSTimeOut { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003003c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003003c)][param: In] set; }
        [DispId(0x4003003d)]
        bool blnMisMatch { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003003d)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003003d)][param: In] set; }
        [DispId(0x4003003e)]
        object tmrRTM { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003003e)][return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003003e)][param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x4003003f)]
        object pbComSearchPort { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003003f)][return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003003f)][param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        /// <summary>
        /// ExtConnControl is declared as an explicit get_/set_ method pair rather than a C#
        /// property, because its setter takes the value by reference and C# setters cannot.
        /// SpecialName marks the pair as accessors, and both methods carry the same DispId.
        /// </summary>
        [DispId(0x68030009), MethodImpl(MethodImplOptions.InternalCall), SpecialName][return: MarshalAs(UnmanagedType.Interface)]
        ExternalConnectionControl get_ExtConnControl();
        /// <summary>
        /// The argument is passed by reference, in and out, so the caller's variable may hold a
        /// different object, or null, after the call returns.
        /// </summary>
        [DispId(0x68030009), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_ExtConnControl([MarshalAs(UnmanagedType.Interface), In, Out] ref ExternalConnectionControl p0);
        /// <summary>
        /// No member uses PreserveSig. A failing HRESULT from the server therefore surfaces as an
        /// exception, usually a COMException, and the declared bool or other return is the server's
        /// retval, not a status code. The short doorNumber must fit in 16 bits.
        /// </summary>
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)]
        bool SendControlPanelCommand([MarshalAs(UnmanagedType.BStr), In] string connectionString, [MarshalAs(UnmanagedType.BStr), In] string unitKey, [In] bool latchDoor, [In] bool releaseDoor, [In] short doorNumber);
        /// <summary>
        /// All three arguments are ref, so the server may overwrite the caller's strSource, lPadLen
        /// and PadChar variables. The resulting string comes back as the return value. When PadChar
        /// is omitted, a one-space string is passed.
        /// </summary>
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string PadString([MarshalAs(UnmanagedType.BStr), In, Out] ref string strSource, [In, Out] ref int lPadLen, [MarshalAs(UnmanagedType.BStr), In, Out, Optional, DefaultParameterValue(" ")] ref string PadChar);
        /// <summary>
        /// Six of the eight parameters are bool flags passed by value. Each is marshaled as a
        /// VARIANT_BOOL, and any combination can be passed in one call.
        /// </summary>
        [DispId(0x6003000c), MethodImpl(MethodImplOptions.InternalCall)]
        bool SendDataToUnit([MarshalAs(UnmanagedType.BStr), In] string connectionString, [MarshalAs(UnmanagedType.BStr), In] string unitKey, [In] bool SendConfig, [In] bool SendTenantInfo, [In] bool getTransactions, [In] bool getTenantInfo, [In] bool getConfig, [In] bool ResetUnitBuffer);
        /// <summary>
        /// Takes no arguments and returns nothing, so a caller learns nothing from the call itself.
        /// A failure reaches the caller only as an exception.
        /// </summary>
        [DispId(0x6003000e), MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();
        [DispId(0x60030015), MethodImpl(MethodImplOptions.InternalCall)]
        void RaiseErrorMessageEvent([In] int errorNumber, [MarshalAs(UnmanagedType.BStr), In] string message);
        /// <summary>
        /// These properties carry DispIds from a different range than the fields above. A
        /// maintainer must copy each id exactly from the type library and never renumber them.
        /// </summary>
        [DispId(0x68030008)]
        bool controlPanel { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)][param: In] set; }
        [DispId(0x68030007)]
        string CarieerStatus { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030006)]
        bool SetCommControlToPort { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006)][param: In] set; }
        /// <summary>
        /// Get-only in this declaration, so managed code can read this value but has no way to set
        /// it.
        /// </summary>
        [DispId(0x68030005)]
        bool pbIsRetryRequired { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005)] get; }
        [DispId(0x60030016), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)]
        object GetConnectionSets();
        /// <summary>
        /// The result is a VBA.Collection from its own interop assembly, so its items are read
        /// through that collection's members. When blnForDisplay is omitted, false is passed.
        /// </summary>
        [DispId(0x60030017), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        VBA.Collection pbFindAllPorts([In] bool blnForDisplay = false);
        /// <summary>
        /// The port number is a 16-bit short. When omitted, strInitString is passed as an empty
        /// string and blnDispMsgBox as true.
        /// </summary>
        [DispId(0x60030018), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbTestAModem([In] short intPortNumber, [MarshalAs(UnmanagedType.BStr), In] string strInitString = "", [In] bool blnDispMsgBox = true);
        /// <summary>
        /// intPortNumber is ref, so the server may change the caller's port variable during
        /// validation. When blnForDisplay is omitted, false is passed.
        /// </summary>
        [DispId(0x60030019), MethodImpl(MethodImplOptions.InternalCall)]
        bool IsValidCommPort([In, Out] ref short intPortNumber, [In] bool blnForDisplay = false);
        [DispId(0x6003001a), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        VBA.Collection pbAutoConfiguration();
        /// <summary>
        /// Returns a byte, so the value always lies in 0 to 255. The byte count is a short.
        /// </summary>
        [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall)]
        byte pbCalcCheckSum1([In] short intByteCount);
        /// <summary>
        /// Takes a first checksum byte, such as one from pbCalcCheckSum1, plus the step string by
        /// ref. The server may therefore rewrite strPrgStep while producing the second byte.
        /// </summary>
        [DispId(0x6003001d), MethodImpl(MethodImplOptions.InternalCall)]
        byte pbCalcCheckSum2([In] short intByteCount, [In] byte bChecksum1, [MarshalAs(UnmanagedType.BStr), In, Out] ref string strPrgStep);
        /// <summary>
        /// The step string is ref here and in pbFormatProgStep, so either call may change the
        /// caller's copy as well as return a result.
        /// </summary>
        [DispId(0x6003001e), MethodImpl(MethodImplOptions.InternalCall)]
        short pbGetByteCount([MarshalAs(UnmanagedType.BStr), In, Out] ref string strPrgStep);
        [DispId(0x6003001f), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string pbFormatProgStep([MarshalAs(UnmanagedType.BStr), In, Out] ref string strPrgStep);
        [DispId(0x60030020), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string pbGetUnitTime();
        /// <summary>
        /// Returns a short and not a bool. The meaning of each returned value is defined by the
        /// server, not by this declaration.
        /// </summary>
        [DispId(0x60030021), MethodImpl(MethodImplOptions.InternalCall)]
        short pbSendPacket([MarshalAs(UnmanagedType.BStr), In] string strFormattedPrgStep);
        /// <summary>
        /// strResponse is ref, so the received text comes back in the caller's variable while the
        /// short return carries the server's result code. intWaitSecs is a 16-bit value.
        /// </summary>
        [DispId(0x60030022), MethodImpl(MethodImplOptions.InternalCall)]
        short pbReceivePacket([MarshalAs(UnmanagedType.BStr), In, Out] ref string strResponse, [In] short intWaitSecs);
        /// <summary>
        /// A Struct return is a VARIANT converted to whatever CLR type it holds: bool, int, string,
        /// or null when the VARIANT is empty. Callers must test the runtime type before casting.
        /// </summary>
        [DispId(0x60030023), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)]
        object pbPickTheCall();
        [DispId(0x60030026), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbVerifyCheckSum1([MarshalAs(UnmanagedType.BStr), In] string strResponse);
        [DispId(0x60030027), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbVerifyCheckSum2([MarshalAs(UnmanagedType.BStr), In, Out] ref string strResponse);
        /// <summary>
        /// Both arguments are shorts passed by value. Wait times above 32767 cannot be expressed.
        /// </summary>
        [DispId(0x60030028), MethodImpl(MethodImplOptions.InternalCall)]
        short pbWaitComInput([In] short intNumberofPipesExp, [In] short intWaitSecs);
        [DispId(0x60030029), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbWaitComInpCount([In] short intNumBytes, [In] short intWaitSecs);
        [DispId(0x6003002a), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)]
        object pbDialTheUnit();
        [DispId(0x6003002c), MethodImpl(MethodImplOptions.InternalCall)]
        short pbHandshake([MarshalAs(UnmanagedType.BStr), In] string strPassword);
        /// <summary>
        /// objConn is ref IDispatch, so the server may replace the caller's connection object. When
        /// the trailing optionals are omitted, C# supplies their type defaults: null for
        /// strUnitName, which crosses as a null BSTR, and false for blnFirmareUpload.
        /// </summary>
        [DispId(0x6003002d), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbConnectToUnit([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey, [MarshalAs(UnmanagedType.BStr), In] string strConnectSetName, [MarshalAs(UnmanagedType.BStr), In] string strTelephoneNo, [MarshalAs(UnmanagedType.BStr), In] string strPassword, [In] short intUnitRingSetting, [MarshalAs(UnmanagedType.BStr), In, Optional] string strUnitName, [In, Optional] bool blnFirmareUpload);
        [DispId(0x6003002e), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string pbSendResponse([MarshalAs(UnmanagedType.BStr), In] string strPrgStep);
        /// <summary>
        /// Both arguments are ref, so the server may change the caller's match string and wait
        /// seconds as well as return a short code.
        /// </summary>
        [DispId(0x6003002f), MethodImpl(MethodImplOptions.InternalCall)]
        short pbWaitForStr([MarshalAs(UnmanagedType.BStr), In, Out] ref string strMatchStr, [In, Out] ref short intWaitSecs);
        [DispId(0x60030030), MethodImpl(MethodImplOptions.InternalCall)]
        short pbReadResponse([In] short intWaitSecs);
        /// <summary>
        /// Returns only a bool. The read-only gblnIsConnected further down is a separate member and
        /// is not set by anything in this declaration.
        /// </summary>
        [DispId(0x60030031), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbDisconnect();
        [DispId(0x60030032), MethodImpl(MethodImplOptions.InternalCall)]
        void pbRefreshUnitSettings([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey);
        /// <summary>
        /// When blnAlternatePrefixAlone is omitted, false is passed. Like pbRefreshUnitSettings and
        /// pbRetrieveUnitNumber, this method returns nothing, so failure shows only as an
        /// exception.
        /// </summary>
        [DispId(0x60030033), MethodImpl(MethodImplOptions.InternalCall)]
        void pbRetrieveUnitSettings([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey, [In] bool blnAlternatePrefixAlone = false);
        [DispId(0x60030034), MethodImpl(MethodImplOptions.InternalCall)]
        void pbRetrieveUnitNumber([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey);
        /// <summary>
        /// Unlike the other objConn parameters, this one travels as a VARIANT rather than an
        /// IDispatch pointer. On return, the caller's variable receives whatever that VARIANT
        /// holds, and the result is another VARIANT.
        /// </summary>
        [DispId(0x60030035), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)]
        object pbLoadAlternatePrefix([MarshalAs(UnmanagedType.Struct), In, Out] ref object objConn, [In] int lngUnitKey);
        /// <summary>
        /// The connection string is ref, so the server may rewrite the caller's variable. Nothing
        /// is returned.
        /// </summary>
        [DispId(0x60030036), MethodImpl(MethodImplOptions.InternalCall)]
        void ExternalRetrieveConnectionSets([MarshalAs(UnmanagedType.BStr), In, Out] ref string connectionString);
        /// <summary>
        /// When blnRefreshCombo is omitted, true is passed.
        /// </summary>
        [DispId(0x60030037), MethodImpl(MethodImplOptions.InternalCall)]
        void pbRetrieveConnectSets([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] bool blnRefreshCombo = true);
        /// <summary>
        /// Apart from the set name, every parameter is ref, so callers pass variables that the
        /// server fills or changes. The bool result should be checked before those variables are
        /// trusted.
        /// </summary>
        [DispId(0x60030038), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbConnectSetDetails([MarshalAs(UnmanagedType.BStr), In] string strConnectSet, [In, Out] ref short intConnectType, [MarshalAs(UnmanagedType.BStr), In, Out] ref string strConnectSetType, [In, Out] ref short intPortNumber, [MarshalAs(UnmanagedType.BStr), In, Out] ref string strMdmSettings, [MarshalAs(UnmanagedType.BStr), In, Out] ref string strModemUserInit, [In, Out] ref short intSpeakerVolume);
        [DispId(0x60030039), MethodImpl(MethodImplOptions.InternalCall)]
        short pbConnectSetArrayIndex([MarshalAs(UnmanagedType.BStr), In] string strConnectSet);
        [DispId(0x6003003a), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string pbGetExitModePrgStep();
        /// <summary>
        /// The result is a VARIANT whose CLR type can vary between calls. Callers must type-check
        /// it before use, as with pbPickTheCall.
        /// </summary>
        [DispId(0x6003003b), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)]
        object pbRTMReceive([In] short intWaitSecs);
        /// <summary>
        /// strVersion defaults to an empty string. The two trailing VARIANT parameters are Optional
        /// without a default; omitted object arguments are passed as a missing value, which COM
        /// sees as an absent parameter.
        /// </summary>
        [DispId(0x6003003c), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbUpdateFirmwareDetails([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string strVersion, [MarshalAs(UnmanagedType.Struct), In, Optional] object mstrCurrentFirmwareDate, [MarshalAs(UnmanagedType.Struct), In, Optional] object blnSendUpdate);
        /// <summary>
        /// When omitted, blnSendP0 is passed as true. The blnEnable argument has no default and
        /// must always be given.
        /// </summary>
        [DispId(0x6003003d), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)]
        object pbEnableRTM([In] bool blnEnable, [In] bool blnSendP0 = true);
        [DispId(0x6003003f), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbWaitForSerialConnect();
        /// <summary>
        /// Combines a 16-bit wait with the connection object and unit key. The VARIANT result needs
        /// the same type checks as pbRTMReceive.
        /// </summary>
        [DispId(0x60030040), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)]
        object pbSerialRTMReceive([In] short intWaitSecs, [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey);
        [DispId(0x60030041), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)]
        object pbPing();
        /// <summary>
        /// intReceiveOption is a short chosen by the caller. Its accepted values are defined by the
        /// server and are not visible here.
        /// </summary>
        [DispId(0x60030042), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbReceiveInfo([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey, [In] short intReceiveOption);
        [DispId(0x60030043), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbRecHistoricalTrans([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey);
        [DispId(0x60030044), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbUpdHistoricalTrans([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey);
        [DispId(0x60030049), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbDialLocal([MarshalAs(UnmanagedType.BStr), In] string strPassword);
        [DispId(0x6003004a), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbDialRemoteAuto([MarshalAs(UnmanagedType.BStr), In] string strPhoneNumber, [MarshalAs(UnmanagedType.BStr), In] string strPassword);
        [DispId(0x6003004b), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbDialRemoteManual([MarshalAs(UnmanagedType.BStr), In] string strPhoneNumber, [MarshalAs(UnmanagedType.BStr), In] string strPassword, [In] short intUnitRingSetting);
        /// <summary>
        /// Returns a short computed by the server from the phone number string. The value cannot
        /// exceed 32767.
        /// </summary>
        [DispId(0x6003004c), MethodImpl(MethodImplOptions.InternalCall)]
        short pbCalculatePauseTime([MarshalAs(UnmanagedType.BStr), In] string strPhoneNumber);
        /// <summary>
        /// intWaitSecs is ref, so the caller's wait value may be changed by the server. When
        /// blnMsgBox is omitted, true is passed.
        /// </summary>
        [DispId(0x6003004d), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbWaitForConnect([In, Out] ref short intWaitSecs, [In] bool blnMsgBox = true);
        /// <summary>
        /// All three parameters are ref, including the unit key, so the server may change the
        /// caller's key and response variables.
        /// </summary>
        [DispId(0x6003004e), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbUpdateCountryCode([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In, Out] ref int lngUnitKey, [MarshalAs(UnmanagedType.BStr), In, Out] ref string strResponse);
        [DispId(0x6003004f), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbSendFirmware([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In, Out] ref int lngUnitKey);
        [DispId(0x60030050), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbCompareTSite0([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey, [In] int lngUnitTSite0);
        /// <summary>
        /// When the optionals are omitted, lngTSite0 is passed as 0 and blnIncrement as true.
        /// </summary>
        [DispId(0x60030051), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbUpdateTSite0([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey, [In] int lngTSite0 = 0, [In] bool blnIncrement = true);
        /// <summary>
        /// Unlike pbUpdateTSite0, the unit key here is ref, so the server may alter the caller's
        /// key variable.
        /// </summary>
        [DispId(0x60030052), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbUpdateTsite0AfterReceive([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In, Out] ref int lngUnitKey);
        [DispId(0x60030053), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbUpdateFID([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In, Out] ref int lngUnitKey);
        [DispId(0x60030054), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbCompareFID([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey);
        [DispId(0x60030055), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbGenerateProgSteps([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey);
        /// <summary>
        /// Typed as a VARIANT rather than bool, so reading it can yield any CLR type, including
        /// null. Assigning a managed value wraps it in the matching VARIANT type.
        /// </summary>
        [DispId(0x68030004)]
        object UserCancelled { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)][return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)][param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Assigning a string stores a BSTR copy. Reading it back always gives a fresh managed
        /// string.
        /// </summary>
        [DispId(0x68030003)]
        string ConnectPrefix { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030002)]
        int SysError { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)][param: In] set; }
        [DispId(0x60030056), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbReadTraceLogOptions();
        /// <summary>
        /// Both connection flags are get-only here, so managed code can read them but cannot reset
        /// them directly.
        /// </summary>
        [DispId(0x68030001)]
        bool gblnIsConnected { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] get; }
        [DispId(0x68030000)]
        bool gblnIsAwakened { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] get; }
        [DispId(0x60030057), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbSwitchOffModemSpeakers();
        [DispId(0x60030059), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbHangUpClosePort();
        [DispId(0x6003005b), MethodImpl(MethodImplOptions.InternalCall)]
        void pbShowProgress([MarshalAs(UnmanagedType.BStr), In] string strMsg);
        /// <summary>
        /// When intBackColor is omitted, 0xffff is passed.
        /// </summary>
        [DispId(0x6003005c), MethodImpl(MethodImplOptions.InternalCall)]
        void pbSetCaption([MarshalAs(UnmanagedType.BStr), In] string strMsg, [In] int intBackColor = 0xffff);
        /// <summary>
        /// intIcon and strCaption are VARIANT parameters that are not marked Optional. A value must
        /// always be supplied, and Type.Missing can be passed to signal an absent argument.
        /// </summary>
        [DispId(0x6003005d), MethodImpl(MethodImplOptions.InternalCall)]
        void pbDisplayMessage([MarshalAs(UnmanagedType.BStr), In] string strMsg, [MarshalAs(UnmanagedType.Struct), In] object intIcon, [MarshalAs(UnmanagedType.Struct), In] object strCaption);
        /// <summary>
        /// The connection set, telephone, password and ring setting are passed here as VARIANTs,
        /// whereas pbConnectToUnit takes them as a string and a short. Callers may pass strings and
        /// shorts boxed as object, and the VARIANT type follows the boxed value.
        /// </summary>
        [DispId(0x6003005e), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbRebootAfterResetUnit([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey, [MarshalAs(UnmanagedType.BStr), In] string strAppPath, [MarshalAs(UnmanagedType.Struct), In] object strConnectSetName, [MarshalAs(UnmanagedType.Struct), In] object strTelephoneNo, [MarshalAs(UnmanagedType.Struct), In] object strPassword, [MarshalAs(UnmanagedType.Struct), In] object intUnitRingSetting);
        /// <summary>
        /// All three arguments are ref. When omitted, hObj and nObj are passed as 0.
        /// </summary>
        [DispId(0x6003005f), MethodImpl(MethodImplOptions.InternalCall)]
        int MsgWaitObj([In, Out] ref int Interval, [In, Out, Optional, DefaultParameterValue(0)] ref int hObj, [In, Out, Optional, DefaultParameterValue(0)] ref int nObj);
        /// <summary>
        /// strPrgStep is ref, so the reply can come back in the caller's variable. When omitted,
        /// intWait is passed as 0 and blnNotProgStep as false.
        /// </summary>
        [DispId(0x60030060), MethodImpl(MethodImplOptions.InternalCall)]
        short pbSendReceive([MarshalAs(UnmanagedType.BStr), In, Out] ref string strPrgStep, [In, Optional] int intWait, [In, Optional] bool blnNotProgStep);
        /// <summary>
        /// The byte data travels as a ref Array, marshaled as a SAFEARRAY, so the server may hand
        /// back a different array. When intWait is omitted, it is passed as 0.
        /// </summary>
        [DispId(0x60030061), MethodImpl(MethodImplOptions.InternalCall)]
        short pbSendReceiveBinary([MarshalAs(UnmanagedType.BStr), In, Out] ref string strResponse, [In, Out] ref Array bytes, [In, Optional] int intWait);
        [DispId(0x60030062), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbWaitForConnectTAPIEx([In, Out] ref short intWaitSecs, [In] bool blnMsgBox = true);
        [DispId(0x60030063), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string pbReceivePacketTAPIEx([MarshalAs(UnmanagedType.BStr), In, Out] ref string strPacket);
        /// <summary>
        /// Takes all collected input as one BSTR along with the connection object and key. The
        /// VARIANT result has the same open type as the other real-time receive methods.
        /// </summary>
        [DispId(0x60030064), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)]
        object pbModemRTMReceiveTAPIEx([MarshalAs(UnmanagedType.BStr), In] string strAllCommInput, [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey);
        /// <summary>
        /// Has the same parameter shape as pbRebootAfterResetUnit: the connection details are
        /// VARIANTs and strAppPath is a plain string.
        /// </summary>
        [DispId(0x6003006c), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbUploadMenu([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In] int lngUnitKey, [MarshalAs(UnmanagedType.BStr), In] string strAppPath, [MarshalAs(UnmanagedType.Struct), In] object strConnectSetName, [MarshalAs(UnmanagedType.Struct), In] object strTelephoneNo, [MarshalAs(UnmanagedType.Struct), In] object strPassword, [MarshalAs(UnmanagedType.Struct), In] object intUnitRingSetting);
        /// <summary>
        /// strFileName is ref and may be changed by the server. When blnSkipSpaces is omitted, a
        /// missing value is passed.
        /// </summary>
        [DispId(0x6003006d), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbUploadFile([MarshalAs(UnmanagedType.BStr), In, Out] ref string strFileName, [MarshalAs(UnmanagedType.BStr), In] string strAppPath, [MarshalAs(UnmanagedType.Struct), In, Optional] object blnSkipSpaces);
        [DispId(0x6003006e), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbCheckCapacity([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn, [In, Out] ref int lngUnitKey);
        /// <summary>
        /// The input is ref, so the server may modify the caller's Base64 string as well as
        /// returning the result as a new BSTR.
        /// </summary>
        [DispId(0x6003006f), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string pbBase64Dec([MarshalAs(UnmanagedType.BStr), In, Out] ref string Base64String);
    }
}
