/*
 * Binds the two COM interfaces to creatable COM classes. CoClass on ExternalControlPanel lets C#
 * write new ExternalControlPanel(), which creates an ExternalControlPanelClass instance.
 * ExternalReceiveInfoClass has no such interface and is created directly. Each extern method is
 * marked InternalCall, so the runtime forwards the call to the underlying COM object instead of
 * running a .NET body.
 */
namespace braneTia
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Adds no members of its own, and CoClass names the class that the runtime instantiates when
    /// this interface is used with new.
    /// </summary>
    [Guid("F8CA5FB7-00A7-4171-841D-DDDC99C6E59B")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
    [ComImport, CoClass(typeof(ExternalControlPanelClass))]
    public interface ExternalControlPanel : _ExternalControlPanel
    {
    }

    /// <summary>
    /// ClassInterfaceType.None generates no extra class interface, so callers see only the
    /// implemented interfaces.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3DA612C9-5D77-4105-B452-4653F4520800")]
    public class ExternalControlPanelClass : _ExternalControlPanel, ExternalControlPanel
    {
        /// <summary>
        /// These DispIds must equal the ones on _ExternalControlPanel, because late-bound calls
        /// pick the method by this number rather than by its name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
        public virtual extern void pvEnableDoors();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        public virtual extern void pvEnableExecute();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        public virtual extern void pvEnableLatchDoorDependents();
        /// <summary>
        /// The interface omits In/Out on lngUnitKey, but a ref int is marshaled both ways anyway,
        /// so the two declarations agree.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)]
        public virtual extern void pbLoadDefaults([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, Out] ref int lngUnitKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)]
        public virtual extern void pbRetrieveDoorDetails([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey);
        /// <summary>
        /// Optional is kept here, so late-bound callers may leave intDoorNum out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        public virtual extern void pbSetLatchStatuses([In, Out, Optional] ref short intDoorNum);
    }

    /// <summary>
    /// No interface names this class as its CoClass, so code creates it with new
    /// ExternalReceiveInfoClass().
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("E67E67DA-CEF9-4625-82E5-4D706DD5058D"), ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    public class ExternalReceiveInfoClass : _ExternalReceiveInfo, ExternalReceiveInfo
    {
        /// <summary>
        /// The return value is also marshaled as a BSTR, matching the by-ref argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003B)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string pbBase64Dec([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Base64String);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003A)]
        public virtual extern bool pbCheckCapacity([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In, Out] ref int lngUnitKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030039)]
        public virtual extern short pbGetTagIndex([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey, [In] int lngTenantID);
        /// <summary>
        /// intReceiveOption crosses as a 16-bit short, so a caller holding an int must narrow it
        /// before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
        public virtual extern bool pbReceiveInfo([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey, [In] short intReceiveOption);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030038)]
        public virtual extern bool pbReceiveTest([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn, [In] int lngUnitKey);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        public virtual extern int pvGetMergeOption([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objConn);
    }
}
