/*
 * Declares a hidden COM interface for a control-panel object, with seventeen read-write properties
 * that each hold a late-bound IDispatch object and six methods. Every member is marked
 * InternalCall, so the runtime forwards each call to the COM object instead of running managed
 * code. The interface uses the default dual layout, so the declaration order fixes each member's
 * vtable slot. Members must therefore stay in this order even where their DispIds are out of
 * sequence. Late-bound callers reach the same members through the DispIds instead.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace braneTia
{
    /// <summary>
    /// The Guid is the interface ID the runtime asks the COM object for when it is cast to this
    /// type, and ComImport marks the interface as defined in COM rather than in managed code;
    /// FHidden only hides it from type-library browsers and does not limit callers.
    /// </summary>
    [Guid("F09725B8-77FA-4A81-9F67-BC751C3DB067")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComImport]
    public interface clsControlPanel___v3
    {
        /// <summary>
        /// Each property pairs a getter and a setter under one DispId, as COM property get and put;
        /// both marshal the value as an IDispatch pointer, so the value is any object exposing
        /// IDispatch, or null, and the getter hands it back as a plain object with no typed
        /// members.
        /// </summary>
        [DispId(1073938435)]
        object mobjForm
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938435)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938435)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// chkDoor2 through chkDoor4 sit here while chkDoor1 is declared last, because position
        /// follows the vtable and not the door number; sorting these properties by name would send
        /// calls to the wrong slots.
        /// </summary>
        [DispId(1073938440)]
        object chkDoor2
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938440)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938440)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(1073938441)]
        object chkDoor3
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938441)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938441)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(1073938442)]
        object chkDoor4
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938442)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938442)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(1073938444)]
        object cmdExecute
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938444)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938444)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(1073938445)]
        object dtpUnitDateTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938445)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938445)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// lblConnectStatus has a lower DispId than dtpUnitDateTime declared before it, because the
        /// DispId and the vtable position are independent; late-bound IDispatch calls use only the
        /// DispId.
        /// </summary>
        [DispId(1073938443)]
        object lblConnectStatus
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938443)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938443)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(1073938447)]
        object lblDoorLatch1
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938447)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938447)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(1073938448)]
        object lblDoorLatch2
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938448)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938448)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(1073938451)]
        object lblLatchStatus
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938451)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938451)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(1073938446)]
        object lblUnitDateTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938446)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938446)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(1073938449)]
        object lblDoorLatch3
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938449)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938449)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(1073938450)]
        object lblDoorLatch4
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938450)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938450)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(1073938436)]
        object lstUnitActions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938436)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938436)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(1073938437)]
        object lblLatchEndTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938437)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938437)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(1073938438)]
        object dtpLatchEndTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938438)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938438)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(1073938439)]
        object chkDoor1
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938439)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1073938439)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// The three parameterless methods return nothing to the caller, so any effect they have
        /// stays inside the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        void pvEnableDoors();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        void pvEnableExecute();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        void pvEnableLatchDoorDependents();

        /// <summary>
        /// objConn goes by reference as an IDispatch pointer, so the callee may replace the
        /// caller's object and the caller sees the new reference after return; lngUnitKey is a
        /// 32-bit value passed only in, so any change the callee makes does not come back.
        /// </summary>
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void pbRetrieveDoorDetails(
          [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn,
          [In] int lngUnitKey);

        /// <summary>
        /// Here lngUnitKey is also passed by reference: after pbLoadDefaults(ref conn, ref key)
        /// with key = 42, key holds whatever the COM method wrote, which need not still be 42.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        void pbLoadDefaults(
          [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objConn,
          [In, Out] ref int lngUnitKey);

        /// <summary>
        /// intDoorNum is a 16-bit short passed by reference and marked Optional, and it is the only
        /// parameter in this interface that a caller may leave out; a supplied value can come back
        /// changed, as lngUnitKey can in pbLoadDefaults.
        /// </summary>
        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void pbSetLatchStatuses([In, Out, Optional] ref short intDoorNum);
    }
}
