/*
 * Declares a managed COM interop view of an object implemented on the COM side. Every property
 * access and method call goes through a runtime-supplied stub to that object. Strings are
 * marshalled as BSTR, object-typed values as IDispatch pointers or VARIANTs, and the Collection
 * and XArrayDB types as COM interface pointers. Three properties are read-only and the rest are
 * read/write. Many methods share one calling shape: the caller's IDispatch object passed by
 * reference plus an int key, so the COM side can hand back a different object reference in the
 * caller's variable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using VBA;
using XArrayDBObject;

namespace braneTia
{
	/// <summary>
	/// TypeLibType(16) is the FHidden flag of TypeLibTypeFlags. ComImport with this Guid makes the
	/// runtime treat the interface as the COM interface with that IID. With no InterfaceType
	/// attribute it defaults to a dual interface, so early-bound calls use vtable slots in
	/// declaration order. Reordering, inserting or removing members shifts every later slot and
	/// sends calls to the wrong COM method; the DispIds only serve late-bound IDispatch calls.
	/// </summary>
	[TypeLibType(16)]
	[Guid("C27FAD11-F133-4906-BE7D-84AF29B6698D")]
	[ComImport]
	public interface clsConnectionManager___v3
	{
		/// <summary>
		/// The getter and setter share one DispId, as for every read/write property here; COM tells
		/// them apart by invoke kind (property get versus property put), so both accessors must
		/// keep the same number.
		/// </summary>
		[DispId(1073938432)]
		bool mBinaryFlag
		{
			// InternalCall with no body means the runtime provides the marshalling stub that
			// forwards to the COM object; no managed code runs here.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938432)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938432)]
			[param: In]
			set;
		}

		/// <summary>
		/// Crosses as an IDispatch pointer. Whatever is assigned must be exposable through
		/// IDispatch, and reading returns a runtime callable wrapper typed only as object.
		/// </summary>
		[DispId(1073938435)]
		object mobjForm
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938435)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938435)]
			[param: In]
			[param: MarshalAs(UnmanagedType.IDispatch)]
			set;
		}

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
		/// A C# int maps to the 32-bit COM long, so values from the COM side arrive unchanged
		/// within that range.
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
		/// Typed the same way as the objConn arguments that many methods below take by reference,
		/// an IDispatch held as object.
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
		/// A managed null string marshals as a null BSTR, so readers on either side may see null as
		/// well as an empty string.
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
		/// Like the other form-typed members, this holds only an IDispatch reference; assigning
		/// null releases the interface's hold on the previous object.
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
		object gobjConnectToUnitForm
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938462)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938462)]
			[param: In]
			[param: MarshalAs(UnmanagedType.IDispatch)]
			set;
		}

		[DispId(1073938463)]
		object gobjMdiForm
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938463)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938463)]
			[param: In]
			[param: MarshalAs(UnmanagedType.IDispatch)]
			set;
		}

		[DispId(1073938464)]
		bool gblnSchedulerScreen
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938464)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938464)]
			[param: In]
			set;
		}

		[DispId(1073938465)]
		string strMajorVersion
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938465)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938465)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1073938466)]
		string strMinorVersion
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938466)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938466)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1073938467)]
		bool mblnRTMEnabled
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938467)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938467)]
			[param: In]
			set;
		}

		[DispId(1073938468)]
		bool mblnRTMStart
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938468)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938468)]
			[param: In]
			set;
		}

		/// <summary>
		/// Marshalled as a COM interface pointer rather than IDispatch, so the caller and the COM
		/// object share one XArrayDB instance; nothing is copied across.
		/// </summary>
		[DispId(1073938470)]
		XArrayDB arrXDBConnectSet
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938470)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938470)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1073938481)]
		string mstrReceivedPacket
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938481)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938481)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1073938482)]
		string mstrModemResponse
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938482)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938482)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1073938483)]
		bool mblnGotResponse
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938483)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938483)]
			[param: In]
			set;
		}

		[DispId(1073938484)]
		bool mblnManualDisconnect
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938484)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938484)]
			[param: In]
			set;
		}

		[DispId(1073938485)]
		string mFirmwareFromHandshake
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938485)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938485)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1073938487)]
		int mlngFIDFromDB
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938487)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938487)]
			[param: In]
			set;
		}

		[DispId(1073938489)]
		bool mblnFastTransaction
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938489)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938489)]
			[param: In]
			set;
		}

		/// <summary>
		/// A 16-bit short, so it holds only -32768 to 32767; a checked cast from a wider value
		/// overflows there, while an unchecked one silently wraps.
		/// </summary>
		[DispId(1073938491)]
		short mintFastTransactionRecNo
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
		bool mblnBurstTenantPS
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938492)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938492)]
			[param: In]
			set;
		}

		/// <summary>
		/// Also a 16-bit short with the same range limit as mintFastTransactionRecNo.
		/// </summary>
		[DispId(1073938493)]
		short mintTenantPSCount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938493)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938493)]
			[param: In]
			set;
		}

		[DispId(1073938494)]
		bool mblnTenantPSTimeOut
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938494)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938494)]
			[param: In]
			set;
		}

		[DispId(1073938495)]
		bool blnMisMatch
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938495)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938495)]
			[param: In]
			set;
		}

		/// <summary>
		/// Another IDispatch-typed slot; the value read back is a wrapper around the COM object,
		/// not a managed control.
		/// </summary>
		[DispId(1073938497)]
		object pbComSearchPort
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938497)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938497)]
			[param: In]
			[param: MarshalAs(UnmanagedType.IDispatch)]
			set;
		}

		/// <summary>
		/// This DispId is lower than the one declared just above it. Slot position comes from
		/// declaration order, not from DispId order, so the two entries must stay where they are.
		/// </summary>
		[DispId(1073938496)]
		object tmrRTM
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938496)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938496)]
			[param: In]
			[param: MarshalAs(UnmanagedType.IDispatch)]
			set;
		}

		/// <summary>
		/// From here the DispIds fall in a separate, descending range. As before, their order in
		/// the file fixes the vtable slots and must not be sorted.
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
		/// Has only a getter, so C# code cannot assign it; the value is whatever the COM object
		/// reports at each read.
		/// </summary>
		[DispId(1745027077)]
		bool pbIsRetryRequired
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027077)]
			get;
		}

		/// <summary>
		/// Returns a VBA Collection whose items are VARIANTs and reach managed code as object.
		/// Omitting blnForDisplay passes false.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809353)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Collection pbFindAllPorts([In] bool blnForDisplay = false);

		/// <summary>
		/// intPortNumber is a 16-bit short. Omitted arguments pass an empty string for
		/// strInitString and true for blnDispMsgBox, so a caller must pass false explicitly to
		/// change that flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809354)]
		bool pbTestAModem([In] short intPortNumber, [In][MarshalAs(UnmanagedType.BStr)] string strInitString = "", [In] bool blnDispMsgBox = true);

		/// <summary>
		/// intPortNumber is marshalled in and out, so after the call the caller's variable holds
		/// whatever port number the COM side wrote back, which may differ from the one passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809355)]
		bool IsValidCommPort([In][Out] ref short intPortNumber, [In] bool blnForDisplay = false);

		/// <summary>
		/// Returns a VARIANT unboxed to object. The caller must test its runtime type, and an empty
		/// VARIANT arrives as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809356)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object pbLoadInitString();

		/// <summary>
		/// objConn is passed by reference as IDispatch, so the call can replace the caller's object
		/// reference as well as return the Collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809357)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Collection pbAutoConfiguration([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn);

		/// <summary>
		/// Returns a single byte, computed by the COM side from the short count given.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809359)]
		byte pbCalcCheckSum1([In] short intByteCount);

		/// <summary>
		/// The signature lets the byte returned by pbCalcCheckSum1 be passed as bChecksum1.
		/// strPrgStep is passed by reference, so the caller's string may be changed by the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809360)]
		byte pbCalcCheckSum2([In] short intByteCount, [In] byte bChecksum1, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string strPrgStep);

		/// <summary>
		/// strPrgStep goes in and out, so the caller's string may differ after the call even though
		/// the result is only a short.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809361)]
		short pbGetByteCount([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strPrgStep);

		/// <summary>
		/// Returns a string and also takes strPrgStep by reference. The caller's input string and
		/// the return value can both change, so keep whichever one is needed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809362)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string pbFormatProgStep([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strPrgStep);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809363)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string pbGetUnitTime();

		/// <summary>
		/// Takes its string by value and returns a 16-bit status, unlike the formatting calls
		/// above, which rewrite their argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809364)]
		short pbSendPacket([In][MarshalAs(UnmanagedType.BStr)] string strFormattedPrgStep);

		/// <summary>
		/// strResponse is written back into the caller's variable. intWaitSecs is a short, so waits
		/// are limited to 32767.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809365)]
		short pbReceivePacket([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strResponse, [In] short intWaitSecs);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809366)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object pbPickTheCall();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809369)]
		bool pbVerifyCheckSum1([In][MarshalAs(UnmanagedType.BStr)] string strResponse);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809370)]
		bool pbVerifyCheckSum2([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strResponse);

		/// <summary>
		/// Both counts are 16-bit shorts; larger values cannot be expressed through this signature.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809371)]
		short pbWaitComInput([In] short intNumberofPipesExp, [In] short intWaitSecs);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809372)]
		bool pbWaitComInpCount([In] short intNumBytes, [In] short intWaitSecs);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809373)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object pbDialTheUnit();

		/// <summary>
		/// The password is sent as a BSTR by value and the outcome comes back as a 16-bit short.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809375)]
		short pbHandshake([In][MarshalAs(UnmanagedType.BStr)] string strPassword);

		/// <summary>
		/// The last two parameters are Optional without a DefaultParameterValue, so C# callers may
		/// omit them and then pass null and false. Named arguments must use the parameter spelling
		/// exactly as declared.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809376)]
		bool pbConnectToUnit([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey, [In][MarshalAs(UnmanagedType.BStr)] string strConnectSetName, [In][MarshalAs(UnmanagedType.BStr)] string strTelephoneNo, [In][MarshalAs(UnmanagedType.BStr)] string strPassword, [In] short intUnitRingSetting, [Optional][In][MarshalAs(UnmanagedType.BStr)] string strUnitName, [Optional][In] bool blnFirmareUpload);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809377)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string pbSendResponse([In][MarshalAs(UnmanagedType.BStr)] string strPrgStep);

		/// <summary>
		/// Both arguments are marshalled in and out, so the match string and the wait count in the
		/// caller's variables may be changed by the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809378)]
		short pbWaitForStr([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strMatchStr, [In][Out] ref short intWaitSecs);

		/// <summary>
		/// Only a short wait is passed in; any data read is not returned through this signature,
		/// only a 16-bit result.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809379)]
		short pbReadResponse([In] short intWaitSecs);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809380)]
		bool pbDisconnect();

		/// <summary>
		/// Returns nothing. Its only effect visible to the caller is the possible replacement of
		/// the objConn reference passed by ref.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809381)]
		void pbRefreshUnitSettings([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809382)]
		void pbRetrieveUnitSettings([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey, [In] bool blnAlternatePrefixAlone = false);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809383)]
		void pbRetrieveUnitNumber([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey);

		/// <summary>
		/// Unlike its neighbours, objConn here is marshalled as a VARIANT rather than as an
		/// IDispatch pointer, and the result is also a VARIANT returned as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809384)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object pbLoadAlternatePrefix([In][Out][MarshalAs(UnmanagedType.Struct)] ref object objConn, [In] int lngUnitKey);

		/// <summary>
		/// Omitting blnRefreshCombo passes true.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809385)]
		void pbRetrieveConnectSets([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] bool blnRefreshCombo = true);

		/// <summary>
		/// Only strConnectSet is input. The six ref arguments are all written back, so the caller
		/// must supply variables of the exact types (short or string) for each.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809386)]
		bool pbConnectSetDetails([In][MarshalAs(UnmanagedType.BStr)] string strConnectSet, [In][Out] ref short intConnectType, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string strConnectSetType, [In][Out] ref short intPortNumber, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string strMdmSettings, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string strModemUserInit, [In][Out] ref short intSpeakerVolume);

		/// <summary>
		/// Returns a 16-bit index for the named set as computed by the COM side; the caller must
		/// check the value before using it as an index.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809387)]
		short pbConnectSetArrayIndex([In][MarshalAs(UnmanagedType.BStr)] string strConnectSet);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809388)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string pbGetExitModePrgStep();

		/// <summary>
		/// Returns a VARIANT whose runtime type the caller must test, with intWaitSecs limited to a
		/// short.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809389)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object pbRTMReceive([In] short intWaitSecs);

		/// <summary>
		/// The last four parameters are typed object and marshalled as VARIANTs despite their
		/// names. Any value type can be passed, and the names put no constraint on it. The same
		/// seven-parameter shape recurs in pbRebootAfterResetUnit and pbUploadMenu.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809390)]
		bool pbUploadFirmware([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey, [In][MarshalAs(UnmanagedType.BStr)] string strAppPath, [In][MarshalAs(UnmanagedType.Struct)] object strConnectSetName, [In][MarshalAs(UnmanagedType.Struct)] object strTelephoneNo, [In][MarshalAs(UnmanagedType.Struct)] object strPassword, [In][MarshalAs(UnmanagedType.Struct)] object intUnitRingSetting);

		/// <summary>
		/// Omitting strVersion passes an empty string. The two optional object parameters, when
		/// omitted, are passed as Type.Missing, which COM receives as a missing-argument VARIANT
		/// rather than as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809391)]
		bool pbUpdateFirmwareDetails([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey, [Optional][In][MarshalAs(UnmanagedType.BStr)][DefaultParameterValue("")] string strVersion, [Optional][In][MarshalAs(UnmanagedType.Struct)] object mstrCurrentFirmwareDate, [Optional][In][MarshalAs(UnmanagedType.Struct)] object blnSendUpdate);

		/// <summary>
		/// Omitting blnSendP0 passes true, so a caller that wants false must say so explicitly.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809392)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object pbEnableRTM([In] bool blnEnable, [In] bool blnSendP0 = true);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809394)]
		bool pbWaitForSerialConnect();

		/// <summary>
		/// Combines a short wait with the shared by-reference objConn and int key shape; the result
		/// is a VARIANT returned as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809395)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object pbSerialRTMReceive([In] short intWaitSecs, [In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey);

		/// <summary>
		/// Takes no arguments and returns a VARIANT whose runtime type the caller must test.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809396)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object pbPing();

		/// <summary>
		/// intReceiveOption is a 16-bit short passed by value alongside the shared objConn and key
		/// pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809397)]
		bool pbReceiveInfo([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey, [In] short intReceiveOption);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809398)]
		bool pbRecHistoricalTrans([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809399)]
		bool pbUpdHistoricalTrans([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey);

		/// <summary>
		/// Returns only success or failure; the password crosses as a BSTR by value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809404)]
		bool pbDialLocal([In][MarshalAs(UnmanagedType.BStr)] string strPassword);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809405)]
		bool pbDialRemoteAuto([In][MarshalAs(UnmanagedType.BStr)] string strPhoneNumber, [In][MarshalAs(UnmanagedType.BStr)] string strPassword);

		/// <summary>
		/// intUnitRingSetting is a short here, whereas pbUploadFirmware and its siblings take the
		/// same-named value as a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809406)]
		bool pbDialRemoteManual([In][MarshalAs(UnmanagedType.BStr)] string strPhoneNumber, [In][MarshalAs(UnmanagedType.BStr)] string strPassword, [In] short intUnitRingSetting);

		/// <summary>
		/// Returns a 16-bit short derived by the COM side from the phone number string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809407)]
		short pbCalculatePauseTime([In][MarshalAs(UnmanagedType.BStr)] string strPhoneNumber);

		/// <summary>
		/// intWaitSecs is passed by reference and may be changed by the call. Omitting blnMsgBox
		/// passes true.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809408)]
		bool pbWaitForConnect([In][Out] ref short intWaitSecs, [In] bool blnMsgBox = true);

		/// <summary>
		/// Unlike most methods here, lngUnitKey is passed by reference, so the call can change the
		/// caller's key together with objConn and strResponse.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809409)]
		bool pbUpdateCountryCode([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In][Out] ref int lngUnitKey, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string strResponse);

		/// <summary>
		/// lngUnitKey is again by reference, so the caller's key variable may be changed by the
		/// call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809410)]
		bool pbSendFirmware([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In][Out] ref int lngUnitKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809411)]
		bool pbCompareTSite0([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey, [In] int lngUnitTSite0);

		/// <summary>
		/// Omitted arguments pass 0 for lngTSite0 and true for blnIncrement.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809412)]
		bool pbUpdateTSite0([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey, [In] int lngTSite0 = 0, [In] bool blnIncrement = true);

		/// <summary>
		/// Shares the by-reference key shape of pbSendFirmware, so the caller's lngUnitKey may come
		/// back changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809413)]
		bool pbUpdateTsite0AfterReceive([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In][Out] ref int lngUnitKey);

		/// <summary>
		/// Also takes lngUnitKey by reference, unlike pbCompareFID just below, which takes it by
		/// value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809414)]
		bool pbUpdateFID([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In][Out] ref int lngUnitKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809415)]
		bool pbCompareFID([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey);

		/// <summary>
		/// Takes the shared objConn and key pair and reports the outcome only as a bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809416)]
		bool pbGenerateProgSteps([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey);

		/// <summary>
		/// Held as a VARIANT, so any type can be stored and readers must test the runtime type of
		/// what they get back.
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
		/// A 32-bit int that callers can both read and assign.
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

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809417)]
		bool pbReadTraceLogOptions();

		/// <summary>
		/// Read-only; the value reflects what the COM object reports at each read and cannot be
		/// assigned from C#.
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

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809418)]
		bool pbSwitchOffModemSpeakers();

		/// <summary>
		/// Takes no arguments and returns only a bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809420)]
		bool pbHangUpClosePort();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809422)]
		void pbShowProgress([In][MarshalAs(UnmanagedType.BStr)] string strMsg);

		/// <summary>
		/// Omitting intBackColor passes 65535; any other int is forwarded as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809423)]
		void pbSetCaption([In][MarshalAs(UnmanagedType.BStr)] string strMsg, [In] int intBackColor = 65535);

		/// <summary>
		/// intIcon and strCaption are required VARIANT parameters with no Optional attribute, so a
		/// value must always be supplied, Type.Missing included.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809424)]
		void pbDisplayMessage([In][MarshalAs(UnmanagedType.BStr)] string strMsg, [In][MarshalAs(UnmanagedType.Struct)] object intIcon, [In][MarshalAs(UnmanagedType.Struct)] object strCaption);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809425)]
		bool pbRebootAfterResetUnit([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey, [In][MarshalAs(UnmanagedType.BStr)] string strAppPath, [In][MarshalAs(UnmanagedType.Struct)] object strConnectSetName, [In][MarshalAs(UnmanagedType.Struct)] object strTelephoneNo, [In][MarshalAs(UnmanagedType.Struct)] object strPassword, [In][MarshalAs(UnmanagedType.Struct)] object intUnitRingSetting);

		/// <summary>
		/// Interval is by reference. hObj and nObj are optional and by reference; when omitted, C#
		/// passes 0 in a temporary, so no write-back reaches the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809426)]
		int MsgWaitObj([In][Out] ref int Interval, [Optional][In][Out][DefaultParameterValue(0)] ref int hObj, [Optional][In][Out][DefaultParameterValue(0)] ref int nObj);

		/// <summary>
		/// The two optional parameters have no default attribute, so omitting them passes 0 and
		/// false. strPrgStep is by reference and may be rewritten.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809427)]
		short pbSendReceive([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strPrgStep, [Optional][In] int intWait, [Optional][In] bool blnNotProgStep);

		/// <summary>
		/// bytes is a SAFEARRAY marshalled in and out, so the call may hand back a different array
		/// of another length in the caller's variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809428)]
		short pbSendReceiveBinary([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strResponse, [In][Out] ref Array bytes, [Optional][In] int intWait);

		/// <summary>
		/// Same shape as pbWaitForConnect: intWaitSecs may be changed, and omitting blnMsgBox
		/// passes true.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809429)]
		bool pbWaitForConnectTAPIEx([In][Out] ref short intWaitSecs, [In] bool blnMsgBox = true);

		/// <summary>
		/// Returns a string and also writes back strPacket, so the caller gets two string results
		/// from one call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809430)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string pbReceivePacketTAPIEx([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strPacket);

		/// <summary>
		/// The input string is passed by value; objConn and the key follow the shared pattern, and
		/// the result is a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809431)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object pbModemRTMReceiveTAPIEx([In][MarshalAs(UnmanagedType.BStr)] string strAllCommInput, [In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809439)]
		bool pbUploadMenu([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey, [In][MarshalAs(UnmanagedType.BStr)] string strAppPath, [In][MarshalAs(UnmanagedType.Struct)] object strConnectSetName, [In][MarshalAs(UnmanagedType.Struct)] object strTelephoneNo, [In][MarshalAs(UnmanagedType.Struct)] object strPassword, [In][MarshalAs(UnmanagedType.Struct)] object intUnitRingSetting);

		/// <summary>
		/// strFileName is by reference and may be rewritten. Omitting blnSkipSpaces passes
		/// Type.Missing, which arrives as a missing-argument VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809440)]
		bool pbUploadFile([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strFileName, [In][MarshalAs(UnmanagedType.BStr)] string strAppPath, [Optional][In][MarshalAs(UnmanagedType.Struct)] object blnSkipSpaces);

		/// <summary>
		/// lngUnitKey is by reference here, so the caller's key may change along with objConn.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809441)]
		bool pbCheckCapacity([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In][Out] ref int lngUnitKey);

		/// <summary>
		/// Returns a string and also takes Base64String by reference, so the caller's input
		/// variable may be altered by the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809442)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string pbBase64Dec([In][Out][MarshalAs(UnmanagedType.BStr)] ref string Base64String);
	}
}
