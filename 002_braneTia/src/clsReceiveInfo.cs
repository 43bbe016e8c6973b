/*
 * Declares a hidden COM interface for a receive-info object, with two read-write properties and
 * six methods. Each member is InternalCall, so the runtime forwards it to the COM object. In this
 * dual interface the declaration order fixes the vtable slots, so the members must not be
 * reordered. The DispIds are what late-bound callers use.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace braneTia
{
    [Guid("F81BF067-3E77-4E77-A62B-5A5931106B0D")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComImport]
    public interface clsReceiveInfo
    {
        /// <summary>
        /// Unlike mobjForm, this property marshals as the clsConnectionManager interface pointer
        /// instead of IDispatch, so any value assigned must implement that interface.
        /// </summary>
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

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        bool pbReceiveInfo(
          [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn,
          [In] int lngUnitKey,
          [In] short intReceiveOption);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        int pvGetMergeOption([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809400)]
        bool pbReceiveTest(
          [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn,
          [In] int lngUnitKey);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809401)]
        short pbGetTagIndex(
          [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn,
          [In] int lngUnitKey,
          [In] int lngTenantID);

        [DispId(1610809402)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool pbCheckCapacity(
          [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn,
          [In, Out] ref int lngUnitKey);

        /// <summary>
        /// The input goes in and out as a BSTR by reference and the result is a separate BSTR, so
        /// the callee may rewrite the caller's argument as well as return a string.
        /// </summary>
        [DispId(1610809403)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string pbBase64Dec([MarshalAs(UnmanagedType.BStr), In, Out] ref string Base64String);
    }
}
