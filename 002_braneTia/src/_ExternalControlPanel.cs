/*
 * Describes a dual COM interface, so callers can reach its six methods early-bound through the
 * vtable or late-bound through IDispatch by each fixed DispId.
 */
namespace braneTia
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("F8CA5FB7-00A7-4171-841D-DDDC99C6E59B"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _ExternalControlPanel
    {
        /// <summary>
        /// lngUnitKey is passed by ref, so the callee may overwrite the caller's variable, and
        /// objConn crosses as an IDispatch pointer.
        /// </summary>
        [DispId(0x60030004)]
        void pbLoadDefaults([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, ref int lngUnitKey);
        [DispId(0x60030003)]
        void pbRetrieveDoorDetails([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey);
        [DispId(0x60030006)]
        void pbSetLatchStatuses([In, Out, Optional] ref short intDoorNum);
        [DispId(0x60030000)]
        void pvEnableDoors();
        [DispId(0x60030001)]
        void pvEnableExecute();
        [DispId(0x60030002)]
        void pvEnableLatchDoorDependents();
    }
}
