/*
 * Declares another COM interface that repeats the members of _clsConnectSet under a separate GUID.
 * Code reaches an object through it only if QueryInterface for this identifier succeeds, and a
 * failed cast throws InvalidCastException. Member order sets the vtable slots of this dual
 * interface, so it must not be changed.
 */
namespace braneTia
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("99ACD0C9-29FF-472D-9FF1-A809267571C2"), TypeLibType((short)0x10)]
    public interface clsConnectSet___v2
    {
        /// <summary>
        /// The get and set accessors share one DispId, and the value is marshaled as IDispatch both
        /// ways.
        /// </summary>
        [DispId(0x40030007)]
        object mobjForm { [DispId(0x40030007), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [DispId(0x40030007), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        /// <summary>
        /// The connection object can come back replaced, and the VARIANT return value is unboxed by
        /// the caller.
        /// </summary>
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbFetchConnectSet([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, Optional, MarshalAs(UnmanagedType.BStr)] string strConnectSet, [In, Optional] bool blnLoadCombo, [In, Optional] bool blnLoadDefault);
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbLoadFields();
        /// <summary>
        /// If blnManual is left out in C#, true is sent.
        /// </summary>
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbSave([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] bool blnManual = true);
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbClearFields();
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)]
        bool pvValidate([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn);
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbEnableModemFields([In] bool blnEnable);
        [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall)]
        void pbClearModemFields();
        [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbDelete([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, MarshalAs(UnmanagedType.BStr)] string strConnectSetName, [In] int lngRID);
        /// <summary>
        /// Both ref arguments may be rewritten by the COM object before the call returns.
        /// </summary>
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbGetConnectSetName([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strConnectSetName, [In, Out] ref short intConnectSetNumber);
    }
}
