namespace braneTia
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Hidden, dual, non-extensible, dispatchable interface (type library flags 4304 = 0x10D0).
    /// Because it is ComImport, members bind by vtable position, so declaration order here must
    /// match the type library exactly. Reordering, inserting or removing a member shifts every
    /// later slot and calls the wrong method.
    /// </summary>
    [Guid("05F5D033-065B-40F0-85ED-A7E8190D13AC")]
    [ComImport]
    [TypeLibType((short)4304)]
    public interface _ExternalConnectionControl
    {
        /// <summary>
        /// DispIds matter only for late-bound IDispatch callers. Early-bound calls go through the
        /// vtable slot order given by the declarations.
        /// </summary>
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InitTimerForm();
        [DispId(1610809363)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InitTapiEx();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809364)]
        void LoadControlPanel([In, MarshalAs(UnmanagedType.BStr)] string strUnitKey, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ExternalControlPanel extCtlPanel);
        [DispId(1610809365)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ConnectControlPanel();
        [DispId(1610809366)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CallSendReceiveDoor([In, Out] ref short doorNumber);

        [DispId(1610809368)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool pbTransferData([In, Optional, MarshalAs(UnmanagedType.BStr)] string strUnitKey);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809370)]
        void pbClrProgressArea();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809371)]
        void pbShowProgress([In, MarshalAs(UnmanagedType.BStr)] string strMsg);
        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void pbSetCaption([In, MarshalAs(UnmanagedType.BStr)] string strMsg, [In] int intBackColor = 65535);
        [DispId(1610809373)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void pbSetAttemptCaption([In, MarshalAs(UnmanagedType.BStr)] string strMsg);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809374)]
        bool pbValidate();
        [DispId(1610809375)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool pbFormLoad([In, MarshalAs(UnmanagedType.BStr)] string strUnitKey);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809377)]
        void pbEventLog([In, MarshalAs(UnmanagedType.BStr)] string strInpString, [In] bool blnInput = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809378)]
        void pbKillEventLog();
        [DispId(1610809379)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool pbDisconnect();

        [DispId(1610809382)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void pbControlPanelConnect();
        [DispId(1610809383)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void pbEnableConnectivityDependents();
        [DispId(1610809384)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short pbControlPanelSendReceive([In, Out, MarshalAs(UnmanagedType.BStr)] ref string strProgStep);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809385)]
        bool pbRetrieveConnectSets([In] bool blnRefreshCombo = true);
        [DispId(1610809386)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbSerialRTMReceive();
        [DispId(1610809387)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbPing();

        [DispId(1610809400)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool pbCancel();
        [DispId(1610809401)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool pbIsCancelled();
        [DispId(1610809402)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool pbIsConnected();
        [DispId(1610809403)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool pbIsConnecting();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809405)]
        bool pbReadTraceLogOptions();
        [DispId(1610809406)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool pbEnableDisableControls([In] bool blnEnable, [In] bool blnParentAlone = false);
        [DispId(1610809407)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool pbCloseAllFormsForTransferData();
        [DispId(1610809408)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool pbIsRetryRequired();

        [DispId(1610809409)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void pbDisplayMessage([In, MarshalAs(UnmanagedType.BStr)] string strMsg, [In, Optional] short intIcon, [In, Optional, MarshalAs(UnmanagedType.BStr)] string strCaption);
        [DispId(1610809410)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void pbSameSession([In] bool blnSameSession);
        [DispId(1610809411)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void pbAvoidTransactions([In] bool blnAvoidTransactions);

        [DispId(1610809412)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void pbDisconnectControlPanel();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809413)]
        void pbExitTransferData();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809414)]
        void pbRefreshScreen();

        [DispId(1610809417)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool pbIncrementMaxGroupIDOrLinkIDByOne([In] int lngUnitKey, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object conData, [In] bool blnIsLinkID = false, [In] int lngMaxGrpLnkId = 1);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809419)]
        void SetPrefixFromIndex([In, Out] ref short index);

        /// <summary>
        /// Each property is a getter/setter pair that shares one DispId. Setters take their value
        /// by reference, as by-reference property arguments require, so the callee can write back
        /// into the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        [DispId(1745027088)]
        string get_PrefixText();
        [DispId(1745027088)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_PrefixText([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027087)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_UnitName();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027087)]
        void set_UnitName([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [SpecialName]
        [DispId(1745027086)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_UnitPassword();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027086)]
        void set_UnitPassword([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        [DispId(1745027085)]
        string get_UnitPhoneNumber();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027085)]
        [SpecialName]
        void set_UnitPhoneNumber([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [SpecialName]
        [DispId(1745027084)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_UnitRingSetting();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027084)]
        [SpecialName]
        void set_UnitRingSetting([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027083)]
        string get_ConnectionSetText();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027083)]
        [SpecialName]
        void set_ConnectionSetText([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027081)]
        [SpecialName]
        string get_SendConfig();
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027081)]
        void set_SendConfig([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027080)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ReceiveConfig();
        [DispId(1745027080)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_ReceiveConfig([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [SpecialName]
        [DispId(1745027079)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SendTenantInfo();
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027079)]
        void set_SendTenantInfo([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027078)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ReceiveTenantInfo();

        [DispId(1745027078)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_ReceiveTenantInfo([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027077)]
        string get_HistoricalTransactions();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027077)]
        void set_HistoricalTransactions([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027076)]
        string get_ResetUnitBuffer();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027076)]
        [SpecialName]
        void set_ResetUnitBuffer([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// The TAPIEx control is exposed as an interface pointer, so get and set hand over the same
        /// object rather than a copy.
        /// </summary>
        [DispId(1745027075)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TAPIEXLib.TAPIExCtl get_TAPIEX();
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027075)]
        void set_TAPIEX([In, Out, MarshalAs(UnmanagedType.Interface)] ref TAPIEXLib.TAPIExCtl p0);
        /// <summary>
        /// The colour is an int in the same BGR layout as the intBackColor argument of
        /// pbSetCaption.
        /// </summary>
        [DispId(1745027074)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_TransferStatusColor();
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027074)]
        void set_TransferStatusColor([In, Out] ref int p0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027073)]
        bool get_AllTransactions();
        [SpecialName]
        [DispId(1745027073)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_AllTransactions([In, Out] ref bool p0);
        /// <summary>
        /// For UserCanceled the setter is declared before the getter. This is unlike the other
        /// properties, and it must stay this way because the vtable slot order follows declaration
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027072)]
        [SpecialName]
        void set_UserCanceled([In, Out] ref bool p0);
        [DispId(1745027072)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        bool get_UserCanceled();
    }
#if false // other copies: _ExternalControlPanel.cs and _ExternalReceiveInfo.cs are built
    /// <summary>
    /// Hidden, dual, non-extensible interface bound by vtable order. Keep the declaration order
    /// unchanged.
    /// </summary>
    [Guid("22762F9C-FC2E-4E2F-85D2-8D5082B92AC6")]
    [TypeLibType((short)4304)]
    [ComImport]
    public interface _ExternalControlPanel
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        void pvEnableDoors();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        void pvEnableExecute();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        void pvEnableLatchDoorDependents();

        /// <summary>
        /// The connection object is passed as IDispatch by reference, so the callee may swap it.
        /// </summary>
        [DispId(1610809347)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void pbRetrieveDoorDetails([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        void pbLoadDefaults([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, Out] ref int lngUnitKey);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        void pbSetLatchStatuses([In, Out, Optional] ref short intDoorNum);
    }
    /// <summary>
    /// Hidden, dual, non-extensible interface bound by vtable order. Keep the declaration order
    /// unchanged.
    /// </summary>
    [ComImport]
    [Guid("2E242B61-AFC2-44E1-88E4-93D28C31A7A9")]
    [TypeLibType((short)4304)]
    public interface _ExternalReceiveInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        bool pbReceiveInfo([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey, [In] short intReceiveOption);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        int pvGetMergeOption([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn);
        [DispId(1610809400)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool pbReceiveTest([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809401)]
        short pbGetTagIndex([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey, [In] int lngTenantID);
        [DispId(1610809402)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool pbCheckCapacity([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, Out] ref int lngUnitKey);
        [DispId(1610809403)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string pbBase64Dec([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Base64String);
    }
#endif
}
