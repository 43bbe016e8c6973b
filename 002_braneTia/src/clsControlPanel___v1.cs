/*
 * Declares a COM interface through which .NET code reaches an existing COM object that exposes
 * seventeen IDispatch-typed properties and six methods. Callers get an instance from COM and cast
 * it to this interface. The runtime then forwards every property access and method call to that
 * object. No state or logic lives here; all of it stays on the COM side.
 */
namespace braneTia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes the cast query the COM object for this interface ID, and the
    /// cast throws InvalidCastException if the object lacks it. Without an InterfaceType attribute
    /// the interface is treated as dual. Declaration order therefore fixes the vtable slots, and
    /// reordering, adding or removing members would call the wrong slots. FHidden only marks the
    /// interface as hidden in the type library.
    /// </summary>
    [ComImport, Guid("D7AC3A8B-3D56-4AE4-957A-5CFDE9EF1494"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface clsControlPanel___v1
    {
        /// <summary>
        /// Late-bound IDispatch callers find members by DispId, so changing these values breaks
        /// those calls even when the vtable order stays the same.
        /// </summary>
        [DispId(0x40030003)]
        object mobjForm
        {
            // The getter hands back the COM object's IDispatch pointer wrapped in a runtime
            // callable wrapper.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            // A value passed to the setter must be marshallable as IDispatch.
            [param: In, MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(0x40030008)]
        object chkDoor2
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In, MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(0x40030009)]
        object chkDoor3
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In, MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(0x4003000a)]
        object chkDoor4
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In, MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(0x4003000c)]
        object cmdExecute
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In, MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(0x4003000d)]
        object dtpUnitDateTime
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In, MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(0x4003000b)]
        object lblConnectStatus
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In, MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(0x4003000f)]
        object lblDoorLatch1
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In, MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(0x40030010)]
        object lblDoorLatch2
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In, MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(0x40030013)]
        object lblLatchStatus
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In, MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(0x4003000e)]
        object lblUnitDateTime
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In, MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(0x40030011)]
        object lblDoorLatch3
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In, MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(0x40030012)]
        object lblDoorLatch4
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In, MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(0x40030004)]
        object lstUnitActions
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In, MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(0x40030005)]
        object lblLatchEndTime
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In, MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(0x40030006)]
        object dtpLatchEndTime
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In, MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(0x40030007)]
        object chkDoor1
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In, MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// These three take no arguments and return nothing, so their effect shows only through
        /// later reads of the properties above.
        /// </summary>
        [DispId(0x60030001)]
        void pvEnableDoors();

        [DispId(0x60030002)]
        void pvEnableExecute();

        [DispId(0x60030003)]
        void pvEnableLatchDoorDependents();

        /// <summary>
        /// objConn is passed by reference in both directions, so the callee may replace the
        /// caller's object, while lngUnitKey goes in by value only.
        /// </summary>
        [DispId(0x60030004)]
        void pbRetrieveDoorDetails([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey);

        /// <summary>
        /// Unlike pbRetrieveDoorDetails, lngUnitKey is also in/out here, so the caller's variable
        /// may hold a different key after the call.
        /// </summary>
        [DispId(0x60030005)]
        void pbLoadDefaults([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, Out] ref int lngUnitKey);

        /// <summary>
        /// The argument is passed by reference and flagged Optional in the metadata.
        /// </summary>
        [DispId(0x6003000d)]
        void pbSetLatchStatuses([In, Out, Optional] ref short intDoorNum);
    }
}
