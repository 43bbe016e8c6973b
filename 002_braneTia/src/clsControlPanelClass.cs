namespace braneTia
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Creatable coclass for the control panel. ClassInterfaceType.None means no class interface is
    /// generated; members are reached through the _clsControlPanel and clsControlPanel interfaces
    /// it implements.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("593F0F34-A834-4307-9F1E-2A14139B143B")]
    public class clsControlPanelClass : _clsControlPanel, clsControlPanel
    {
        /// <summary>
        /// The extern InternalCall methods have no managed body. Each call goes to the COM object
        /// under the DispId shown, and the class and interface declarations must keep matching ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60090001)]
        public virtual extern void pvEnableDoors();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60090002)]
        public virtual extern void pvEnableExecute();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60090003)]
        public virtual extern void pvEnableLatchDoorDependents();
        /// <summary>
        /// The connection is marshalled as IDispatch by reference. The component can replace the
        /// caller's connection object, so callers should use objConn after the call. lngUnitKey is
        /// input only here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60090004)]
        public virtual extern void pbRetrieveDoorDetails([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey);
        /// <summary>
        /// The unit key is passed by reference in both directions. After the call, the caller's
        /// lngUnitKey may hold a value set by the component, so read it again rather than relying
        /// on the value passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60090005)]
        public virtual extern void pbLoadDefaults([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, Out] ref int lngUnitKey);
        /// <summary>
        /// Its DispId is 0x6009000d, not the next id after 0x60090005. It must keep that value to
        /// match the same method on the interface, or calls through the class will dispatch to the
        /// wrong member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6009000d)]
        public virtual extern void pbSetLatchStatuses([In, Optional, Out] ref short intDoorNum);
        /// <summary>
        /// The control properties of clsControlPanel, with the DispIds it gives them.
        /// </summary>
        [DispId(0x40030003)]
        public virtual extern object mobjForm { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030003)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030003)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030008)]
        public virtual extern object chkDoor2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030008)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030008)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030009)]
        public virtual extern object chkDoor3 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030009)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030009)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x4003000a)]
        public virtual extern object chkDoor4 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000a)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000a)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x4003000c)]
        public virtual extern object cmdExecute { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000c)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000c)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x4003000d)]
        public virtual extern object dtpUnitDateTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000d)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000d)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x4003000b)]
        public virtual extern object lblConnectStatus { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000b)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000b)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x4003000f)]
        public virtual extern object lblDoorLatch1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000f)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000f)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030010)]
        public virtual extern object lblDoorLatch2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030010)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030010)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030013)]
        public virtual extern object lblLatchStatus { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030013)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030013)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x4003000e)]
        public virtual extern object lblUnitDateTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000e)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000e)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030011)]
        public virtual extern object lblDoorLatch3 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030011)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030011)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030012)]
        public virtual extern object lblDoorLatch4 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030012)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030012)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030004)]
        public virtual extern object lstUnitActions { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030004)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030004)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030005)]
        public virtual extern object lblLatchEndTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030005)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030005)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030006)]
        public virtual extern object dtpLatchEndTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030006)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030006)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030007)]
        public virtual extern object chkDoor1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030007)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030007)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
    }

#if false // other version: clsControlPanel.cs is built
    /// <summary>
    /// Hidden interface that describes the panel's form controls as dispatch properties. Every
    /// property and method is bound by its DispId, so changing an id breaks late-bound callers even
    /// when the name stays the same.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("D1F6E495-3751-4BB8-B843-BE4BA9E8B736")]
    public interface clsControlPanel___v0
    {
        /// <summary>
        /// The hosting form is exposed as an IDispatch property that can be read and written.
        /// Assigning it rebinds the object the component works against.
        /// </summary>
        [DispId(0x40030003)]
        object mobjForm { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030003)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030003)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        /// <summary>
        /// The control properties use the 0x4003xxxx id range, which is separate from the
        /// 0x6009xxxx range used by methods. They are listed out of id order, so look them up by
        /// DispId, not by position.
        /// </summary>
        [DispId(0x40030008)]
        object chkDoor2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030008)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030008)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030009)]
        object chkDoor3 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030009)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030009)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x4003000a)]
        object chkDoor4 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000a)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000a)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x4003000c)]
        object cmdExecute { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000c)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000c)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x4003000d)]
        object dtpUnitDateTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000d)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000d)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x4003000b)]
        object lblConnectStatus { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000b)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000b)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x4003000f)]
        object lblDoorLatch1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000f)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000f)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030010)]
        object lblDoorLatch2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030010)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030010)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030013)]
        object lblLatchStatus { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030013)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030013)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x4003000e)]
        object lblUnitDateTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000e)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003000e)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030011)]
        object lblDoorLatch3 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030011)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030011)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030012)]
        object lblDoorLatch4 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030012)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030012)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030004)]
        object lstUnitActions { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030004)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030004)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030005)]
        object lblLatchEndTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030005)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030005)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030006)]
        object dtpLatchEndTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030006)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030006)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030007)]
        object chkDoor1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030007)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030007)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        /// <summary>
        /// The method DispIds here mirror those on clsControlPanelClass. Keep both lists in step
        /// when adding or renumbering members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60090001)]
        void pvEnableDoors();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60090002)]
        void pvEnableExecute();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60090003)]
        void pvEnableLatchDoorDependents();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60090004)]
        void pbRetrieveDoorDetails([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey);
        [DispId(0x60090005), MethodImpl(MethodImplOptions.InternalCall)]
        void pbLoadDefaults([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, Out] ref int lngUnitKey);
        /// <summary>
        /// The door number is optional and passed by reference. A caller may omit it, and the
        /// component may write a value back into it.
        /// </summary>
        [DispId(0x6009000d), MethodImpl(MethodImplOptions.InternalCall)]
        void pbSetLatchStatuses([In, Out, Optional] ref short intDoorNum);
    }
#endif
}
