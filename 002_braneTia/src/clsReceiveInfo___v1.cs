/*
 * Declares a second hidden COM interface with its own Guid whose members, DispIds, marshaling and
 * declaration order match clsReceiveInfo. Code can therefore hold the COM object through either
 * interface and reach the same members. Because the Guid differs, a cast to this type asks the
 * object for a separate interface and succeeds only if the object reports it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace braneTia
{
    [Guid("93CA5D59-B2D2-4826-96BF-06A92F237511")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComImport]
    public interface clsReceiveInfo___v1
    {
        [DispId(1073938433)]
        clsConnectionManager gobjConnManager
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938433)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938433)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1073938434)]
        object mobjForm
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938434)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938434)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// objConn goes by reference while the key and option go only in; intReceiveOption is a
        /// 16-bit short, so only values from -32768 to 32767 can be passed.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool pbReceiveInfo(
          [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn,
          [In] int lngUnitKey,
          [In] short intReceiveOption);

        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int pvGetMergeOption([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809400)]
        bool pbReceiveTest(
          [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn,
          [In] int lngUnitKey);

        [DispId(1610809401)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short pbGetTagIndex(
          [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn,
          [In] int lngUnitKey,
          [In] int lngTenantID);

        /// <summary>
        /// Unlike pbReceiveTest, this method takes the unit key by reference, so the callee can
        /// leave a different key in the caller's variable as well as returning a boolean.
        /// </summary>
        [DispId(1610809402)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool pbCheckCapacity(
          [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn,
          [In, Out] ref int lngUnitKey);

        [DispId(1610809403)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string pbBase64Dec([MarshalAs(UnmanagedType.BStr), In, Out] ref string Base64String);
    }
}
