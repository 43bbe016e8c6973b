/*
 * Declares a creatable COM class bound through the runtime. Constructing it with new makes the
 * runtime create the COM object from the class Guid, and each extern member forwards its call
 * through COM. ClassInterface None stops the runtime from generating an extra class interface, so
 * the object is reached only through _clsReceiveInfo and clsReceiveInfo.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace braneTia
{
    [Guid("390A3D5C-1C6D-4172-A5DC-C357E881DE3A")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class clsReceiveInfoClass : _clsReceiveInfo, clsReceiveInfo
    {
        /// <summary>
        /// These members carry the same DispIds and parameter marshaling as in clsReceiveInfo, so a
        /// call made through the class, through that interface or by DispId reaches the same COM
        /// member; a DispId that differs here would reach a different member.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool pbReceiveInfo(
          [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn,
          [In] int lngUnitKey,
          [In] short intReceiveOption);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        public virtual extern int pvGetMergeOption(
          [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809400)]
        public virtual extern bool pbReceiveTest(
          [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn,
          [In] int lngUnitKey);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809401)]
        public virtual extern short pbGetTagIndex(
          [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn,
          [In] int lngUnitKey,
          [In] int lngTenantID);

        /// <summary>
        /// The unit key is passed by reference, so the caller's variable can come back changed
        /// alongside the boolean result.
        /// </summary>
        [DispId(1610809402)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool pbCheckCapacity(
          [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn,
          [In, Out] ref int lngUnitKey);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809403)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string pbBase64Dec(
          [MarshalAs(UnmanagedType.BStr), In, Out] ref string Base64String);

        /// <summary>
        /// The connection manager property marshals as an interface pointer, while mobjForm below
        /// marshals as IDispatch, so the two accept different kinds of COM object.
        /// </summary>
        [DispId(1073938433)]
        public virtual extern clsConnectionManager gobjConnManager
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938433)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938433)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1073938434)]
        public virtual extern object mobjForm
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938434)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938434)]
            [param: In, MarshalAs(UnmanagedType.IDispatch)]
            set;
        }
    }
}
