/*
 * Declares a COM interface for an external object. Every member is an InternalCall stub, so each
 * call is marshaled to the COM object, and most take the connection object as IDispatch by
 * reference. Because the interface is dual, declaration order fixes the vtable slots.
 */
namespace braneTia
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short)0x10d0), Guid("13D9D24F-A54E-444E-B3EB-97F1293D1CD7")]
    public interface _clsReceiveInfo
    {
        [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbReceiveInfo([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey, [In] short intReceiveOption);
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)]
        int pvGetMergeOption([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn);
        [DispId(0x60030038), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbReceiveTest([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey);
        [DispId(0x60030039), MethodImpl(MethodImplOptions.InternalCall)]
        short pbGetTagIndex([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey, [In] int lngTenantID);
        /// <summary>
        /// The unit key is by reference, so the caller's value may differ after the call.
        /// </summary>
        [DispId(0x6003003a), MethodImpl(MethodImplOptions.InternalCall)]
        bool pbCheckCapacity([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, Out] ref int lngUnitKey);
        /// <summary>
        /// Base64String goes across as a BSTR by reference, so the caller's variable can be
        /// rewritten as well as a new string being returned.
        /// </summary>
        [DispId(0x6003003b), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string pbBase64Dec([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Base64String);
    }
}
