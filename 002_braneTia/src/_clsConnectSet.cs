/*
 * Declares a COM interface that lets managed code call members of an external COM object. No
 * member has a managed body: each is marked InternalCall, so the runtime marshals every call to
 * the COM object. The GUID is the interface identifier used in QueryInterface, and clsConnectSet
 * and clsConnectSetClass both build on it.
 */
namespace braneTia
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// No InterfaceType attribute is given, so the runtime treats this as a dual interface and maps
    /// members to vtable slots in declaration order; reordering, inserting or removing members
    /// would call the wrong slots.
    /// </summary>
    [ComImport, Guid("5EC55776-1DE6-4133-B559-A745358046C7"), TypeLibType((short)0x10)]
    public interface _clsConnectSet
    {
        [DispId(0x40030007)]
        object mobjForm { [DispId(0x40030007), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [DispId(0x40030007), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        /// <summary>
        /// objConn crosses as IDispatch in both directions, so the COM side may put a different
        /// object in the caller's variable; the returned VARIANT becomes a boxed managed value or
        /// null.
        /// </summary>
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbFetchConnectSet([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, Optional, MarshalAs(UnmanagedType.BStr)] string strConnectSet, [In, Optional] bool blnLoadCombo, [In, Optional] bool blnLoadDefault);
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object pbLoadFields();
        /// <summary>
        /// C# callers that omit blnManual pass true.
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
        /// The name and the number are both by reference, so the values the caller supplies can be
        /// overwritten on return.
        /// </summary>
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbGetConnectSetName([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strConnectSetName, [In, Out] ref short intConnectSetNumber);
    }
}
