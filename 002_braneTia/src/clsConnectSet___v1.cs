/*
 * Declares a COM interface with the same members, DispIds and signatures as _clsConnectSet but its
 * own GUID. A cast to it succeeds only if the COM object answers QueryInterface for that
 * identifier; otherwise the cast throws InvalidCastException. As a dual interface, its members
 * bind to vtable slots in declaration order, so that order must match the COM side.
 */
namespace braneTia
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("A139F7D6-F7FC-456A-8071-9157697E7824"), TypeLibType((short)0x10)]
    public interface clsConnectSet___v1
    {
        /// <summary>
        /// The getter and setter share one DispId, so late-bound callers reach both through one
        /// dispatch member; the form object crosses as IDispatch.
        /// </summary>
        [DispId(0x40030007)]
        object mobjForm { [DispId(0x40030007), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [DispId(0x40030007), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        /// <summary>
        /// objConn is by reference, so the caller's connection variable can be replaced; the
        /// VARIANT result arrives as a boxed value or null.
        /// </summary>
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbFetchConnectSet([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, Optional, MarshalAs(UnmanagedType.BStr)] string strConnectSet, [In, Optional] bool blnLoadCombo, [In, Optional] bool blnLoadDefault);
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbLoadFields();
        /// <summary>
        /// Omitting blnManual from C# passes true.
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
        /// The name and number are in/out, so whatever the caller passes may be overwritten.
        /// </summary>
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbGetConnectSetName([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strConnectSetName, [In, Out] ref short intConnectSetNumber);
    }
}
