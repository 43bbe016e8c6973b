using System;
using System.Runtime.InteropServices;

namespace braneTia
{
	/// <summary>
	/// Interface ExternalConnection___v3
	/// </summary>
	[ComImport]
	[Guid("CA93B91D-E6DF-4B45-BE27-C35F81C91647")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ExternalConnection___v3
	{
		/// <summary>
		/// COM Class: ExternalConnection
		/// Property mBinaryFlag
		/// </summary>
		[DispId(1073938432)]
		bool mBinaryFlag { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property mobjForm
		/// </summary>
		[DispId(1073938435)]
		ExternalConnectionControl mobjForm { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property mblnSetCommControl
		/// </summary>
		[DispId(1073938436)]
		bool mblnSetCommControl { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property mblnReceiveAlreadyRunning
		/// </summary>
		[DispId(1073938437)]
		bool mblnReceiveAlreadyRunning { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property lngTLogRecordCount
		/// </summary>
		[DispId(1073938438)]
		int lngTLogRecordCount { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property gobjConn
		/// </summary>
		[DispId(1073938449)]
		object gobjConn { [return: MarshalAs(UnmanagedType.IDispatch)] get; [param: MarshalAs(UnmanagedType.IDispatch)] set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property glngUnitKey
		/// </summary>
		[DispId(1073938450)]
		int glngUnitKey { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property glngTsite0
		/// </summary>
		[DispId(1073938451)]
		int glngTsite0 { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property glngFID
		/// </summary>
		[DispId(1073938452)]
		int glngFID { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property gstrFPGA
		/// </summary>
		[DispId(1073938453)]
		string gstrFPGA { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property gblnConnecting
		/// </summary>
		[DispId(1073938454)]
		bool gblnConnecting { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property gblnAvoidTransactions
		/// </summary>
		[DispId(1073938455)]
		bool gblnAvoidTransactions { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property gblnSameSession
		/// </summary>
		[DispId(1073938456)]
		bool gblnSameSession { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property gblnAvoidOnCommEvent
		/// </summary>
		[DispId(1073938457)]
		bool gblnAvoidOnCommEvent { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property mobjRTMForm
		/// </summary>
		[DispId(1073938461)]
		object mobjRTMForm { [return: MarshalAs(UnmanagedType.IDispatch)] get; [param: MarshalAs(UnmanagedType.IDispatch)] set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property gblnSchedulerScreen
		/// </summary>
		[DispId(1073938462)]
		bool gblnSchedulerScreen { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property strMajorVersion
		/// </summary>
		[DispId(1073938463)]
		string strMajorVersion { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property strMinorVersion
		/// </summary>
		[DispId(1073938464)]
		string strMinorVersion { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property mblnRTMEnabled
		/// </summary>
		[DispId(1073938465)]
		bool mblnRTMEnabled { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property mblnRTMStart
		/// </summary>
		[DispId(1073938466)]
		bool mblnRTMStart { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property arrXDBConnectSet
		/// </summary>
		[DispId(1073938468)]
		XArrayDBObject.XArrayDB arrXDBConnectSet { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property mstrReceivedPacket
		/// </summary>
		[DispId(1073938479)]
		string mstrReceivedPacket { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property mstrModemResponse
		/// </summary>
		[DispId(1073938480)]
		string mstrModemResponse { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property mblnGotResponse
		/// </summary>
		[DispId(1073938481)]
		bool mblnGotResponse { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property mblnManualDisconnect
		/// </summary>
		[DispId(1073938482)]
		bool mblnManualDisconnect { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property mFirmwareFromHandshake
		/// </summary>
		[DispId(1073938483)]
		string mFirmwareFromHandshake { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property mlngFIDFromDB
		/// </summary>
		[DispId(1073938485)]
		int mlngFIDFromDB { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property mblnFastTransaction
		/// </summary>
		[DispId(1073938487)]
		bool mblnFastTransaction { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property mintFastTransactionRecNo
		/// </summary>
		[DispId(1073938489)]
		short mintFastTransactionRecNo { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property mblnBurstTenantPS
		/// </summary>
		[DispId(1073938490)]
		bool mblnBurstTenantPS { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property mintTenantPSCount
		/// </summary>
		[DispId(1073938491)]
		short mintTenantPSCount { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property mblnTenantPSTimeOut
		/// </summary>
		[DispId(1073938492)]
		bool mblnTenantPSTimeOut { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property blnMisMatch
		/// </summary>
		[DispId(1073938493)]
		bool blnMisMatch { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property tmrRTM
		/// </summary>
		[DispId(1073938494)]
		object tmrRTM { [return: MarshalAs(UnmanagedType.IDispatch)] get; [param: MarshalAs(UnmanagedType.IDispatch)] set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property pbComSearchPort
		/// </summary>
		[DispId(1073938495)]
		object pbComSearchPort { [return: MarshalAs(UnmanagedType.IDispatch)] get; [param: MarshalAs(UnmanagedType.IDispatch)] set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property ExtConnControl (get)
		/// </summary>
		[DispId(1745027081)]
		ExternalConnectionControl get_ExtConnControl();

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property ExtConnControl (set)
		/// </summary>
		[DispId(1745027081)]
		void set_ExtConnControl(ref ExternalConnectionControl p0);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function SendControlPanelCommand()
		/// Param: connectionString
		/// Param: unitKey
		/// Param: latchDoor
		/// Param: releaseDoor
		/// Param: doorNumber
		/// </summary>
		[DispId(1610809354)]
		bool SendControlPanelCommand(string connectionString, string unitKey, bool latchDoor, bool releaseDoor, short doorNumber);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function PadString()
		/// Param: strSource
		/// Param: lPadLen
		/// Optional Param: PadChar
		/// </summary>
		[DispId(1610809355)]
		string PadString(ref string strSource, ref int lPadLen, [Optional, DefaultParameterValue(" ")] ref string PadChar);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function SendDataToUnit()
		/// Param: connectionString
		/// Param: unitKey
		/// Param: SendConfig
		/// Param: SendTenantInfo
		/// Param: getTransactions
		/// Param: getTenantInfo
		/// Param: getConfig
		/// Param: ResetUnitBuffer
		/// </summary>
		[DispId(1610809356)]
		bool SendDataToUnit(string connectionString, string unitKey, bool SendConfig, bool SendTenantInfo, bool getTransactions, bool getTenantInfo, bool getConfig, bool ResetUnitBuffer);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Sub Cancel()
		/// </summary>
		[DispId(1610809358)]
		void Cancel();

		/// <summary>
		/// COM Class: ExternalConnection
		/// Sub RaiseErrorMessageEvent()
		/// Param: errorNumber
		/// Param: message
		/// </summary>
		[DispId(1610809365)]
		void RaiseErrorMessageEvent(int errorNumber, string message);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property controlPanel
		/// </summary>
		[DispId(1745027080)]
		bool controlPanel { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property CarieerStatus
		/// </summary>
		[DispId(1745027079)]
		string CarieerStatus { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property SetCommControlToPort
		/// </summary>
		[DispId(1745027078)]
		bool SetCommControlToPort { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property pbIsRetryRequired
		/// </summary>
		[DispId(1745027077)]
		bool pbIsRetryRequired { get; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function GetConnectionSets()
		/// </summary>
		[DispId(1610809366)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetConnectionSets();

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbFindAllPorts()
		/// OptParam blnForDisplay
		/// </summary>
		[DispId(1610809367)]
		VBA.Collection pbFindAllPorts(bool blnForDisplay = false);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbTestAModem()
		/// Param: intPortNumber
		/// Optional Param: strInitString
		/// OptParam blnDispMsgBox
		/// </summary>
		[DispId(1610809368)]
		bool pbTestAModem(short intPortNumber, string strInitString = "", bool blnDispMsgBox = true);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function IsValidCommPort()
		/// Param: intPortNumber
		/// OptParam blnForDisplay
		/// </summary>
		[DispId(1610809369)]
		bool IsValidCommPort(ref short intPortNumber, bool blnForDisplay = false);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbAutoConfiguration()
		/// </summary>
		[DispId(1610809370)]
		VBA.Collection pbAutoConfiguration();

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbCalcCheckSum1()
		/// Param: intByteCount
		/// </summary>
		[DispId(1610809372)]
		byte pbCalcCheckSum1(short intByteCount);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbCalcCheckSum2()
		/// Param: intByteCount
		/// Param: bChecksum1
		/// Param: strPrgStep
		/// </summary>
		[DispId(1610809373)]
		byte pbCalcCheckSum2(short intByteCount, byte bChecksum1, ref string strPrgStep);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbGetByteCount()
		/// Param: strPrgStep
		/// </summary>
		[DispId(1610809374)]
		short pbGetByteCount(ref string strPrgStep);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbFormatProgStep()
		/// Param: strPrgStep
		/// </summary>
		[DispId(1610809375)]
		string pbFormatProgStep(ref string strPrgStep);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbGetUnitTime()
		/// </summary>
		[DispId(1610809376)]
		string pbGetUnitTime();

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbSendPacket()
		/// Param: strFormattedPrgStep
		/// </summary>
		[DispId(1610809377)]
		short pbSendPacket(string strFormattedPrgStep);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbReceivePacket()
		/// Param: strResponse
		/// Param: intWaitSecs
		/// </summary>
		[DispId(1610809378)]
		short pbReceivePacket(ref string strResponse, short intWaitSecs);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbPickTheCall()
		/// </summary>
		[DispId(1610809379)]
		object pbPickTheCall();

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbVerifyCheckSum1()
		/// Param: strResponse
		/// </summary>
		[DispId(1610809382)]
		bool pbVerifyCheckSum1(string strResponse);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbVerifyCheckSum2()
		/// Param: strResponse
		/// </summary>
		[DispId(1610809383)]
		bool pbVerifyCheckSum2(ref string strResponse);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbWaitComInput()
		/// Param: intNumberofPipesExp
		/// Param: intWaitSecs
		/// </summary>
		[DispId(1610809384)]
		short pbWaitComInput(short intNumberofPipesExp, short intWaitSecs);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbWaitComInpCount()
		/// Param: intNumBytes
		/// Param: intWaitSecs
		/// </summary>
		[DispId(1610809385)]
		bool pbWaitComInpCount(short intNumBytes, short intWaitSecs);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbDialTheUnit()
		/// </summary>
		[DispId(1610809386)]
		object pbDialTheUnit();

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbHandshake()
		/// Param: strPassword
		/// </summary>
		[DispId(1610809388)]
		short pbHandshake(string strPassword);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbConnectToUnit()
		/// Param: objConn
		/// Param: lngUnitKey
		/// Param: strConnectSetName
		/// Param: strTelephoneNo
		/// Param: strPassword
		/// Param: intUnitRingSetting
		/// Optional Param: strUnitName
		/// Optional Param: blnFirmareUpload
		/// </summary>
		[DispId(1610809389)]
		bool pbConnectToUnit([MarshalAs(UnmanagedType.IDispatch)] ref object objConn, int lngUnitKey, string strConnectSetName, string strTelephoneNo, string strPassword, short intUnitRingSetting, [Optional] string strUnitName, [Optional] bool blnFirmareUpload);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbSendResponse()
		/// Param: strPrgStep
		/// </summary>
		[DispId(1610809390)]
		string pbSendResponse(string strPrgStep);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbWaitForStr()
		/// Param: strMatchStr
		/// Param: intWaitSecs
		/// </summary>
		[DispId(1610809391)]
		short pbWaitForStr(ref string strMatchStr, ref short intWaitSecs);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbReadResponse()
		/// Param: intWaitSecs
		/// </summary>
		[DispId(1610809392)]
		short pbReadResponse(short intWaitSecs);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbDisconnect()
		/// </summary>
		[DispId(1610809393)]
		bool pbDisconnect();

		/// <summary>
		/// COM Class: ExternalConnection
		/// Sub pbRefreshUnitSettings()
		/// Param: objConn
		/// Param: lngUnitKey
		/// </summary>
		[DispId(1610809394)]
		void pbRefreshUnitSettings([MarshalAs(UnmanagedType.IDispatch)] ref object objConn, int lngUnitKey);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Sub pbRetrieveUnitSettings()
		/// Param: objConn
		/// Param: lngUnitKey
		/// OptParam blnAlternatePrefixAlone
		/// </summary>
		[DispId(1610809395)]
		void pbRetrieveUnitSettings([MarshalAs(UnmanagedType.IDispatch)] ref object objConn, int lngUnitKey, bool blnAlternatePrefixAlone = false);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Sub pbRetrieveUnitNumber()
		/// Param: objConn
		/// Param: lngUnitKey
		/// </summary>
		[DispId(1610809396)]
		void pbRetrieveUnitNumber([MarshalAs(UnmanagedType.IDispatch)] ref object objConn, int lngUnitKey);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbLoadAlternatePrefix()
		/// Param: objConn
		/// Param: lngUnitKey
		/// </summary>
		[DispId(1610809397)]
		object pbLoadAlternatePrefix(ref object objConn, int lngUnitKey);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Sub ExternalRetrieveConnectionSets()
		/// Param: connectionString
		/// </summary>
		[DispId(1610809398)]
		void ExternalRetrieveConnectionSets(ref string connectionString);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Sub pbRetrieveConnectSets()
		/// Param: objConn
		/// OptParam blnRefreshCombo
		/// </summary>
		[DispId(1610809399)]
		void pbRetrieveConnectSets([MarshalAs(UnmanagedType.IDispatch)] ref object objConn, bool blnRefreshCombo = true);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbConnectSetDetails()
		/// Param: strConnectSet
		/// Param: intConnectType
		/// Param: strConnectSetType
		/// Param: intPortNumber
		/// Param: strMdmSettings
		/// Param: strModemUserInit
		/// Param: intSpeakerVolume
		/// </summary>
		[DispId(1610809400)]
		bool pbConnectSetDetails(string strConnectSet, ref short intConnectType, ref string strConnectSetType, ref short intPortNumber, ref string strMdmSettings, ref string strModemUserInit, ref short intSpeakerVolume);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbConnectSetArrayIndex()
		/// Param: strConnectSet
		/// </summary>
		[DispId(1610809401)]
		short pbConnectSetArrayIndex(string strConnectSet);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbGetExitModePrgStep()
		/// </summary>
		[DispId(1610809402)]
		string pbGetExitModePrgStep();

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbRTMReceive()
		/// Param: intWaitSecs
		/// </summary>
		[DispId(1610809403)]
		object pbRTMReceive(short intWaitSecs);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbUpdateFirmwareDetails()
		/// Param: objConn
		/// Param: lngUnitKey
		/// OptParam strVersion
		/// OptParam mstrCurrentFirmwareDate
		/// OptParam blnSendUpdate
		/// </summary>
		[DispId(1610809404)]
		bool pbUpdateFirmwareDetails([MarshalAs(UnmanagedType.IDispatch)] ref object objConn, int lngUnitKey, [Optional, DefaultParameterValue("")] string strVersion, [Optional] object mstrCurrentFirmwareDate, [Optional] object blnSendUpdate);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbEnableRTM()
		/// Param: blnEnable
		/// OptParam blnSendP0
		/// </summary>
		[DispId(1610809405)]
		object pbEnableRTM(bool blnEnable, bool blnSendP0 = true);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbWaitForSerialConnect()
		/// </summary>
		[DispId(1610809407)]
		bool pbWaitForSerialConnect();

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbSerialRTMReceive()
		/// Param: intWaitSecs
		/// Param: objConn
		/// Param: lngUnitKey
		/// </summary>
		[DispId(1610809408)]
		object pbSerialRTMReceive(short intWaitSecs, [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, int lngUnitKey);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbPing()
		/// </summary>
		[DispId(1610809409)]
		object pbPing();

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbReceiveInfo()
		/// Param: objConn
		/// Param: lngUnitKey
		/// Param: intReceiveOption
		/// </summary>
		[DispId(1610809410)]
		bool pbReceiveInfo([MarshalAs(UnmanagedType.IDispatch)] ref object objConn, int lngUnitKey, short intReceiveOption);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbRecHistoricalTrans()
		/// Param: objConn
		/// Param: lngUnitKey
		/// </summary>
		[DispId(1610809411)]
		bool pbRecHistoricalTrans([MarshalAs(UnmanagedType.IDispatch)] ref object objConn, int lngUnitKey);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbUpdHistoricalTrans()
		/// Param: objConn
		/// Param: lngUnitKey
		/// </summary>
		[DispId(1610809412)]
		bool pbUpdHistoricalTrans([MarshalAs(UnmanagedType.IDispatch)] ref object objConn, int lngUnitKey);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbDialLocal()
		/// Param: strPassword
		/// </summary>
		[DispId(1610809417)]
		bool pbDialLocal(string strPassword);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbDialRemoteAuto()
		/// Param: strPhoneNumber
		/// Param: strPassword
		/// </summary>
		[DispId(1610809418)]
		bool pbDialRemoteAuto(string strPhoneNumber, string strPassword);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbDialRemoteManual()
		/// Param: strPhoneNumber
		/// Param: strPassword
		/// Param: intUnitRingSetting
		/// </summary>
		[DispId(1610809419)]
		bool pbDialRemoteManual(string strPhoneNumber, string strPassword, short intUnitRingSetting);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbCalculatePauseTime()
		/// Param: strPhoneNumber
		/// </summary>
		[DispId(1610809420)]
		short pbCalculatePauseTime(string strPhoneNumber);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbWaitForConnect()
		/// Param: intWaitSecs
		/// OptParam blnMsgBox
		/// </summary>
		[DispId(1610809421)]
		bool pbWaitForConnect(ref short intWaitSecs, bool blnMsgBox = true);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbUpdateCountryCode()
		/// Param: objConn
		/// Param: lngUnitKey
		/// Param: strResponse
		/// </summary>
		[DispId(1610809422)]
		bool pbUpdateCountryCode([MarshalAs(UnmanagedType.IDispatch)] ref object objConn, ref int lngUnitKey, ref string strResponse);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbSendFirmware()
		/// Param: objConn
		/// Param: lngUnitKey
		/// </summary>
		[DispId(1610809423)]
		bool pbSendFirmware([MarshalAs(UnmanagedType.IDispatch)] ref object objConn, ref int lngUnitKey);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbCompareTSite0()
		/// Param: objConn
		/// Param: lngUnitKey
		/// Param: lngUnitTSite0
		/// </summary>
		[DispId(1610809424)]
		bool pbCompareTSite0([MarshalAs(UnmanagedType.IDispatch)] ref object objConn, int lngUnitKey, int lngUnitTSite0);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbUpdateTSite0()
		/// Param: objConn
		/// Param: lngUnitKey
		/// OptParam lngTSite0
		/// OptParam blnIncrement
		/// </summary>
		[DispId(1610809425)]
		bool pbUpdateTSite0([MarshalAs(UnmanagedType.IDispatch)] ref object objConn, int lngUnitKey, int lngTSite0 = 0, bool blnIncrement = true);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbUpdateTsite0AfterReceive()
		/// Param: objConn
		/// Param: lngUnitKey
		/// </summary>
		[DispId(1610809426)]
		bool pbUpdateTsite0AfterReceive([MarshalAs(UnmanagedType.IDispatch)] ref object objConn, ref int lngUnitKey);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbUpdateFID()
		/// Param: objConn
		/// Param: lngUnitKey
		/// </summary>
		[DispId(1610809427)]
		bool pbUpdateFID([MarshalAs(UnmanagedType.IDispatch)] ref object objConn, ref int lngUnitKey);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbCompareFID()
		/// Param: objConn
		/// Param: lngUnitKey
		/// </summary>
		[DispId(1610809428)]
		bool pbCompareFID([MarshalAs(UnmanagedType.IDispatch)] ref object objConn, int lngUnitKey);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbGenerateProgSteps()
		/// Param: objConn
		/// Param: lngUnitKey
		/// </summary>
		[DispId(1610809429)]
		bool pbGenerateProgSteps([MarshalAs(UnmanagedType.IDispatch)] ref object objConn, int lngUnitKey);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property UserCancelled
		/// </summary>
		[DispId(1745027076)]
		object UserCancelled { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property ConnectPrefix
		/// </summary>
		[DispId(1745027075)]
		string ConnectPrefix { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property SysError
		/// </summary>
		[DispId(1745027074)]
		int SysError { get; set; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbReadTraceLogOptions()
		/// </summary>
		[DispId(1610809430)]
		bool pbReadTraceLogOptions();

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property gblnIsConnected
		/// </summary>
		[DispId(1745027073)]
		bool gblnIsConnected { get; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Property gblnIsAwakened
		/// </summary>
		[DispId(1745027072)]
		bool gblnIsAwakened { get; }

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbSwitchOffModemSpeakers()
		/// </summary>
		[DispId(1610809431)]
		bool pbSwitchOffModemSpeakers();

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbHangUpClosePort()
		/// </summary>
		[DispId(1610809433)]
		bool pbHangUpClosePort();

		/// <summary>
		/// COM Class: ExternalConnection
		/// Sub pbShowProgress()
		/// Param: strMsg
		/// </summary>
		[DispId(1610809435)]
		void pbShowProgress(string strMsg);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Sub pbSetCaption()
		/// Param: strMsg
		/// OptParam intBackColor
		/// </summary>
		[DispId(1610809436)]
		void pbSetCaption(string strMsg, int intBackColor = 65535);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Sub pbDisplayMessage()
		/// Param: strMsg
		/// Param: intIcon
		/// Param: strCaption
		/// </summary>
		[DispId(1610809437)]
		void pbDisplayMessage(string strMsg, object intIcon, object strCaption);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbRebootAfterResetUnit()
		/// Param: objConn
		/// Param: lngUnitKey
		/// Param: strAppPath
		/// Param: strConnectSetName
		/// Param: strTelephoneNo
		/// Param: strPassword
		/// Param: intUnitRingSetting
		/// </summary>
		[DispId(1610809438)]
		bool pbRebootAfterResetUnit([MarshalAs(UnmanagedType.IDispatch)] ref object objConn, int lngUnitKey, string strAppPath, object strConnectSetName, object strTelephoneNo, object strPassword, object intUnitRingSetting);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function MsgWaitObj()
		/// Param: Interval
		/// OptParam hObj
		/// OptParam nObj
		/// </summary>
		[DispId(1610809439)]
		int MsgWaitObj(ref int Interval, [Optional, DefaultParameterValue(0)] ref int hObj, [Optional, DefaultParameterValue(0)] ref int nObj);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbSendReceive()
		/// Param: strPrgStep
		/// OptParam intWait
		/// OptParam blnNotProgStep
		/// </summary>
		[DispId(1610809440)]
		short pbSendReceive(ref string strPrgStep, [Optional] int intWait, [Optional] bool blnNotProgStep);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbSendReceiveBinary()
		/// Param: strResponse
		/// Param: bytes
		/// OptParam intWait
		/// </summary>
		[DispId(1610809441)]
		short pbSendReceiveBinary(ref string strResponse, ref System.Array bytes, [Optional] int intWait);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbWaitForConnectTAPIEx()
		/// Param: intWaitSecs
		/// OptParam blnMsgBox
		/// </summary>
		[DispId(1610809442)]
		bool pbWaitForConnectTAPIEx(ref short intWaitSecs, bool blnMsgBox = true);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbReceivePacketTAPIEx()
		/// Param: strPacket
		/// </summary>
		[DispId(1610809443)]
		string pbReceivePacketTAPIEx(ref string strPacket);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbModemRTMReceiveTAPIEx()
		/// Param: strAllCommInput
		/// Param: objConn
		/// Param: lngUnitKey
		/// </summary>
		[DispId(1610809444)]
		object pbModemRTMReceiveTAPIEx(string strAllCommInput, [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, int lngUnitKey);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbUploadMenu()
		/// Param: objConn
		/// Param: lngUnitKey
		/// Param: strAppPath
		/// Param: strConnectSetName
		/// Param: strTelephoneNo
		/// Param: strPassword
		/// Param: intUnitRingSetting
		/// </summary>
		[DispId(1610809452)]
		bool pbUploadMenu([MarshalAs(UnmanagedType.IDispatch)] ref object objConn, int lngUnitKey, string strAppPath, object strConnectSetName, object strTelephoneNo, object strPassword, object intUnitRingSetting);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbUploadFile()
		/// Param: strFileName
		/// Param: strAppPath
		/// Optional Param: blnSkipSpaces
		/// </summary>
		[DispId(1610809453)]
		bool pbUploadFile(ref string strFileName, string strAppPath, [Optional] object blnSkipSpaces);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbCheckCapacity()
		/// Param: objConn
		/// Param: lngUnitKey
		/// </summary>
		[DispId(1610809454)]
		bool pbCheckCapacity([MarshalAs(UnmanagedType.IDispatch)] ref object objConn, ref int lngUnitKey);

		/// <summary>
		/// COM Class: ExternalConnection
		/// Function pbBase64Dec()
		/// Param: Base64String
		/// </summary>
		[DispId(1610809455)]
		string pbBase64Dec(ref string Base64String);
	}
}
