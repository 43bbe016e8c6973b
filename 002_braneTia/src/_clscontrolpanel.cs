/*
 * Declares a COM interface whose members the runtime forwards to an external object by vtable slot
 * in declaration order, so that order must not change. All six members return nothing and can
 * report back only through by-reference arguments.
 */
namespace braneTia
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("0C2FA9EA-6FEE-416B-99DC-E16669A2238E"), TypeLibType((short)0x10d0)]
    public interface _clsControlPanel
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        void pvEnableDoors();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        void pvEnableExecute();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)]
        void pvEnableLatchDoorDependents();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)]
        void pbRetrieveDoorDetails([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey);
        /// <summary>
        /// lngUnitKey is passed by reference, so the COM side can replace the caller's key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)]
        void pbLoadDefaults([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, Out] ref int lngUnitKey);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000d)]
        void pbSetLatchStatuses([In, Out, Optional] ref short intDoorNum);
    }
}
