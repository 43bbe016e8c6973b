/*
 * Exposes a COM object to managed code through late-bound dispatch: it fetches, loads, clears,
 * validates, saves and deletes connection-set data and enables or clears modem fields. Several
 * methods take the connection object by reference as IDispatch, so whatever the COM side assigns
 * to it comes back to the caller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace braneTia
{
    /// <summary>
    /// Member order has no effect here; each call is routed by its DispId, which must match the COM
    /// object's dispatch IDs.
    /// </summary>
    [ComImport, Guid("236BCC9A-D5B6-435A-8CB9-07FC5E67D069"), TypeLibType((short) 0x10), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface clsConnectSet___v3
    {
        /// <summary>
        /// The getter and setter share one DispId and marshal the value as an IDispatch pointer, so
        /// only COM-visible objects can be assigned.
        /// </summary>
        [DispId(0x40030007)]
        object mobjForm { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x40030007)] get; [param: In, MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x40030007)] set; }

        /// <summary>
        /// Struct marshaling returns a VARIANT, surfaced as object; callers must check its runtime
        /// type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030001)]
        object pbFetchConnectSet([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, Optional, MarshalAs(UnmanagedType.BStr)] string strConnectSet, [In, Optional] bool blnLoadCombo, [In, Optional] bool blnLoadDefault);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object pbLoadFields();
        /// <summary>
        /// blnManual is true when the caller omits it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030003)]
        bool pbSave([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] bool blnManual = true);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object pbClearFields();
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool pvValidate([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn);
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool pbEnableModemFields([In] bool blnEnable);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030007)]
        void pbClearModemFields();
        [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool pbDelete([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, MarshalAs(UnmanagedType.BStr)] string strConnectSetName, [In] int lngRID);
        /// <summary>
        /// Results come back through both ref arguments, and their incoming values are also passed
        /// to the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000b)]
        bool pbGetConnectSetName([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strConnectSetName, [In, Out] ref short intConnectSetNumber);
    }
}
