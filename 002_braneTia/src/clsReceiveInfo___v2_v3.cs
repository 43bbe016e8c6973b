#pragma warning disable 1591

namespace braneTia
{
    /// <summary>
    /// ComImport means the runtime looks up this GUID when casting a COM object to the interface,
    /// so the cast fails unless the object supports exactly this identifier. No ComInterfaceType is
    /// given, so the interface defaults to dual. Early-bound calls then use vtable slots in
    /// declaration order, and reordering or inserting members would send calls to the wrong method.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    [System.Runtime.InteropServices.GuidAttribute("F76A2D93-1462-40B5-B073-BC9F1043F696")]
    public interface clsReceiveInfo___v2
    {
        
        /// <summary>
        /// The getter and setter repeat the property's dispatch ID so late-bound property get and
        /// put calls resolve to the same member. The value is marshaled as a COM interface pointer
        /// of the clsConnectionManager type rather than as IDispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938433)]
        braneTia.clsConnectionManager gobjConnManager
        {
            // InternalCall marks the accessor as having no managed body; the runtime routes the
            // call through COM interop.
            [System.Runtime.InteropServices.DispIdAttribute(1073938433)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The In attribute marshals the assigned value only into the COM object, so nothing is
            // copied back to the caller after the put.
            [System.Runtime.InteropServices.DispIdAttribute(1073938433)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Typed as object but marshaled as IDispatch in both directions, so whatever is stored
        /// must be a COM dispatch object or null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938434)]
        object mobjForm
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938434)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938434)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }
        
        
        /// <summary>
        /// objConn is passed by reference with In and Out, so the COM method can replace the
        /// caller's reference and the caller's variable may hold a different object afterward.
        /// lngUnitKey is a 32-bit int and intReceiveOption a 16-bit short, so callers must narrow
        /// wider option values before passing them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbReceiveInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] int lngUnitKey, [System.Runtime.InteropServices.InAttribute()] short intReceiveOption);
        
        /// <summary>
        /// The only member here whose sole argument is the connection, again by reference and
        /// possibly replaced on return. The result comes back as a 32-bit int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int pvGetMergeOption([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn);
        
        /// <summary>
        /// Same connection and unit-key pattern as pbReceiveInfo but without the option argument.
        /// Its dispatch ID sits in a separate numeric block from the earlier methods, which matters
        /// only to late-bound callers that cache IDs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809400)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbReceiveTest([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] int lngUnitKey);
        
        /// <summary>
        /// Returns a 16-bit short, so any value outside -32768 to 32767 cannot be represented in
        /// the result. Both keys are input only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809401)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short pbGetTagIndex([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] int lngUnitKey, [System.Runtime.InteropServices.InAttribute()] int lngTenantID);
        
        /// <summary>
        /// Unlike the other methods, lngUnitKey is marked In and Out by reference here, so the COM
        /// side may write a new key into the caller's variable. Callers should read the variable
        /// again after the call rather than reuse the value they passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809402)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbCheckCapacity([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int lngUnitKey);
        
        /// <summary>
        /// Both the argument and the result are marshaled as BSTR. Because the argument is In and
        /// Out by reference, the caller's string may also be replaced when the call returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809403)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string pbBase64Dec([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Base64String);
    }
    
    /// <summary>
    /// Has a different GUID from clsReceiveInfo___v2, so a COM object may support one interface and
    /// not the other even though every member below matches. The same dual-interface ordering rule
    /// applies: member order fixes the vtable slots.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    [System.Runtime.InteropServices.GuidAttribute("4A5F5589-70FB-4D07-980F-DDBD66BDFD27")]
    public interface clsReceiveInfo___v3
    {
        
        /// <summary>
        /// Shares dispatch ID and marshaling with the v2 property, so late-bound code using this ID
        /// works against either interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938433)]
        braneTia.clsConnectionManager gobjConnManager
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938433)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938433)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Same IDispatch marshaling in both directions as in the v2 declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938434)]
        object mobjForm
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938434)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938434)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }
        
        
        /// <summary>
        /// Signature and dispatch ID match the v2 method exactly. Any change here must be made in
        /// both interfaces to keep callers interchangeable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbReceiveInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] int lngUnitKey, [System.Runtime.InteropServices.InAttribute()] short intReceiveOption);
        
        /// <summary>
        /// Returns a 32-bit int, and the connection argument may come back replaced.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int pvGetMergeOption([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn);
        
        /// <summary>
        /// Takes the connection by reference and the unit key as input only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809400)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbReceiveTest([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] int lngUnitKey);
        
        /// <summary>
        /// Result narrowed to a 16-bit short, as in v2.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809401)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short pbGetTagIndex([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] int lngUnitKey, [System.Runtime.InteropServices.InAttribute()] int lngTenantID);
        
        /// <summary>
        /// The unit key is In and Out here as well, so the caller's variable can be overwritten.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809402)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbCheckCapacity([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int lngUnitKey);
        
        /// <summary>
        /// BSTR in, BSTR out, with the argument itself also writable by the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809403)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string pbBase64Dec([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Base64String);
    }
}
#pragma warning restore 1591
