/*
 * Defines the creatable COM class. Constructing clsConnectSetClass makes the runtime create the
 * COM object whose class identifier is the Guid on this class, and every extern member forwards
 * through the interface it implements. The class implements both _clsConnectSet and clsConnectSet,
 * which share one GUID, so the single set of members declared here satisfies both interfaces.
 */
namespace braneTia
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterface None means no class interface is generated, so the implemented interfaces,
    /// not this class's member order, define the COM layout.
    /// </summary>
    [ComImport, Guid("BAE84F2A-1EFB-4351-8F3C-45EC74353C1E"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class clsConnectSetClass : _clsConnectSet, clsConnectSet
    {
        /// <summary>
        /// The Optional parameters let C# callers leave out the string and both flags; objConn may
        /// come back as a different object.
        /// </summary>
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object pbFetchConnectSet([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, Optional, MarshalAs(UnmanagedType.BStr)] string strConnectSet, [In, Optional] bool blnLoadCombo, [In, Optional] bool blnLoadDefault);
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object pbLoadFields();
        /// <summary>
        /// C# callers that omit blnManual pass true.
        /// </summary>
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool pbSave([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] bool blnManual = true);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object pbClearFields();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)]
        public virtual extern bool pvValidate([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        public virtual extern bool pbEnableModemFields([In] bool blnEnable);
        [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void pbClearModemFields();
        /// <summary>
        /// The name and lngRID are passed in by value; only objConn can be replaced by the callee.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)]
        public virtual extern bool pbDelete([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, MarshalAs(UnmanagedType.BStr)] string strConnectSetName, [In] int lngRID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000b)]
        public virtual extern bool pbGetConnectSetName([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strConnectSetName, [In, Out] ref short intConnectSetNumber);
        /// <summary>
        /// mobjForm comes last here but first in _clsConnectSet; this is harmless because the class
        /// matches interface members by name and signature, not by position.
        /// </summary>
        [DispId(0x40030007)]
        public virtual extern object mobjForm { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030007)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030007)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
    }
}
