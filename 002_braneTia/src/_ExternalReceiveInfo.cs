/*
 * Describes a dual COM interface with six methods, each tied to a DispId. Most of them take a
 * connection object marshaled as IDispatch plus an integer key, and they return a bool, short, int
 * or string result.
 */
namespace braneTia
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("A71E7A99-8126-44BE-9907-ACC2C0599F08"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _ExternalReceiveInfo
    {
        /// <summary>
        /// Because the argument is ref and In/Out, the string is converted to a BSTR on the way in
        /// and converted back on the way out.
        /// </summary>
        [DispId(0x6003003B)]
        string pbBase64Dec([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Base64String);
        /// <summary>
        /// lngUnitKey is ref here, so its value may differ after the call returns.
        /// </summary>
        [DispId(0x6003003A)]
        bool pbCheckCapacity([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, Out] ref int lngUnitKey);
        [DispId(0x60030039)]
        short pbGetTagIndex([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, int lngUnitKey, int lngTenantID);
        [DispId(0x60030000)]
        bool pbReceiveInfo([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, int lngUnitKey, short intReceiveOption);
        [DispId(0x60030038)]
        bool pbReceiveTest([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, int lngUnitKey);
        [DispId(0x60030006)]
        int pvGetMergeOption([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn);
    }
}
