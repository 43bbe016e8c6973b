/*
 * Exposes a COM control-panel object to managed code, so C# callers can reach its form, door check
 * boxes, labels, date pickers, action list and execute button, and can call its routines. Every
 * property is typed object and travels as an IDispatch pointer, so callers work with each returned
 * control through late binding rather than through a managed control type. No managed code
 * implements any member, and each call goes straight to the COM object. The door-detail and
 * default-loading routines take a connection object by reference, and pbLoadDefaults can also
 * write back the unit key it receives.
 */
namespace braneTia
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport with this GUID binds the interface to an existing COM interface identifier, so the
    /// runtime asks the COM object for it instead of expecting a managed implementation, and a
    /// wrong GUID makes the cast from the COM object fail. With no InterfaceType attribute the
    /// interface is dual, so early-bound calls use vtable slots taken from declaration order.
    /// FHidden only hides the type in type-library browsers.
    /// </summary>
    [ComImport()]
    [GuidAttribute("477605D1-00EA-4DDB-8B07-90E93C9B7EB0")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    public interface clsControlPanel
    {
        /// <summary>
        /// Both accessors repeat the property's DispId, so a getter and setter reached through late
        /// binding resolve to the same COM member.
        /// </summary>
        [DispId(1073938435)]
        object mobjForm
        {
            // InternalCall marks the body as supplied outside managed code, and the runtime
            // forwards the call through the COM interface.
            [DispId(1073938435)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            // The In flag sends the new control to the COM side without copying anything back to
            // the caller.
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1073938435)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The chkDoor properties are declared as 2, 3 and 4 here, with 1 near the end, and their
        /// DispIds are not in declaration order either. Keep this order, because moving one shifts
        /// the vtable slot of every later member for early-bound callers.
        /// </summary>
        [DispId(1073938440)]
        object chkDoor2
        {
            [DispId(1073938440)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1073938440)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(1073938441)]
        object chkDoor3
        {
            [DispId(1073938441)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1073938441)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(1073938442)]
        object chkDoor4
        {
            [DispId(1073938442)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1073938442)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Only the control object is exposed here, so invoking the button or wiring its events
        /// goes through the returned IDispatch.
        /// </summary>
        [DispId(1073938444)]
        object cmdExecute
        {
            [DispId(1073938444)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1073938444)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(1073938445)]
        object dtpUnitDateTime
        {
            [DispId(1073938445)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1073938445)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The DispIds of the label properties are interleaved with those of the other controls, so
        /// sorting members by DispId would reorder the vtable.
        /// </summary>
        [DispId(1073938443)]
        object lblConnectStatus
        {
            [DispId(1073938443)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1073938443)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(1073938447)]
        object lblDoorLatch1
        {
            [DispId(1073938447)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1073938447)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(1073938448)]
        object lblDoorLatch2
        {
            [DispId(1073938448)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1073938448)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// This property's DispId is higher than that of lblDoorLatch4, which is declared after it,
        /// which shows that declaration order, not DispId, fixes the slot.
        /// </summary>
        [DispId(1073938451)]
        object lblLatchStatus
        {
            [DispId(1073938451)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1073938451)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(1073938446)]
        object lblUnitDateTime
        {
            [DispId(1073938446)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1073938446)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(1073938449)]
        object lblDoorLatch3
        {
            [DispId(1073938449)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1073938449)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(1073938450)]
        object lblDoorLatch4
        {
            [DispId(1073938450)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1073938450)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(1073938436)]
        object lstUnitActions
        {
            [DispId(1073938436)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1073938436)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(1073938437)]
        object lblLatchEndTime
        {
            [DispId(1073938437)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1073938437)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// This date picker and lblLatchEndTime carry adjacent DispIds. As with the other
        /// properties, each access passes an IDispatch across the COM boundary.
        /// </summary>
        [DispId(1073938438)]
        object dtpLatchEndTime
        {
            [DispId(1073938438)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1073938438)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(1073938439)]
        object chkDoor1
        {
            [DispId(1073938439)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1073938439)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The methods use a DispId range separate from the properties. These three routines take
        /// no arguments and return nothing, so callers can observe any effect only by reading the
        /// COM object's properties afterwards.
        /// </summary>
        [DispId(1610809345)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void pvEnableDoors();
        
        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void pvEnableExecute();
        
        [DispId(1610809347)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void pvEnableLatchDoorDependents();
        
        /// <summary>
        /// objConn is passed by reference with In and Out, so the COM side may replace it. The
        /// caller's variable must be writable and may hold a different object after the call.
        /// lngUnitKey is passed by value, so the caller's copy is never changed.
        /// </summary>
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void pbRetrieveDoorDetails([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] int lngUnitKey);
        
        /// <summary>
        /// Both arguments are marshalled in and back out. A caller that passes a key of 5 reads
        /// afterwards whatever value the COM side leaves in the variable, which may or may not
        /// still be 5, so pass a local and not a value that must stay fixed.
        /// </summary>
        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void pbLoadDefaults([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In()] [Out()] ref int lngUnitKey);
        
        /// <summary>
        /// intDoorNum is a 16-bit short passed by reference, so door numbers above 32767 cannot be
        /// represented. The parameter carries the Optional flag in its COM signature, and the COM
        /// side may write a value back into it.
        /// </summary>
        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void pbSetLatchStatuses([In()] [Out()] [Optional()] ref short intDoorNum);
    }
}
