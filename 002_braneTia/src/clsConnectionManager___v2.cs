/*
 * Declares a managed view of a COM interface so .NET code can drive an existing COM object through
 * a runtime-callable wrapper. Every accessor and method is marked InternalCall and has no body, so
 * each call crosses into the COM object, and each property read fetches a fresh value rather than
 * a cached field. The members expose shared state as read-write properties: flags, counters,
 * strings, form and connection objects, and received text. They also expose operations, many of
 * which take the same pair of a by-ref dispatch connection object and an integer unit key. No
 * interface-type attribute is given, so the runtime treats the interface as dual. Declaration
 * order fixes the vtable slots that early-bound calls use, while the DispId values serve
 * late-bound IDispatch calls.
 */
namespace braneTia
{
    /// <summary>
    /// Marks the interface as imported from COM. The runtime does not look for a managed
    /// implementation, and any call made through a reference of this type is dispatched to the COM
    /// object behind the wrapper.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("2396A936-53A2-4E21-B0C8-15176723E2DA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public interface clsConnectionManager___v2
    {
        /// <summary>
        /// A read-write Boolean. In COM interop a bool crosses as VARIANT_BOOL, where true travels
        /// as -1 and false as 0, and the wrapper turns any nonzero value back into true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938432)]
        bool mBinaryFlag
        {
            // The getter repeats the property's DispId, 1073938432. Late-bound reads and
            // early-bound reads therefore reach the same member; if the accessor's value were
            // changed alone, the two paths would diverge.
            [System.Runtime.InteropServices.DispIdAttribute(1073938432)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // On the setter, [param: In] applies to the implicit value parameter and makes it
            // one-way, so nothing the COM side does to it is copied back into the caller's
            // variable.
            [System.Runtime.InteropServices.DispIdAttribute(1073938432)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Typed as object but marshaled as IDispatch in both directions. The getter returns a
        /// wrapper around whatever dispatch object the COM side holds, and an assigned value is
        /// handed over as a dispatch pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938435)]
        object mobjForm
        {
            // The [return: MarshalAs(IDispatch)] attribute applies to the getter's result. A null
            // pointer from the COM side arrives as null, so code that reads this property has to
            // allow for null before using the object.
            [System.Runtime.InteropServices.DispIdAttribute(1073938435)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter carries two parameter attributes. In makes the assignment one-way, and
            // MarshalAs(IDispatch) wraps the value as a dispatch pointer, so assigning null passes
            // a null pointer.
            [System.Runtime.InteropServices.DispIdAttribute(1073938435)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// A Boolean with its own DispId, 1073938436. It is a different COM member from the
        /// SetCommControlToPort property declared further down, even though both are Boolean and
        /// read-write.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938436)]
        bool mblnSetCommControl
        {
            // Each read is a separate call into the COM object, so two reads in a row can return
            // different values if the COM side changes the flag in between.
            [System.Runtime.InteropServices.DispIdAttribute(1073938436)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938436)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Boolean flag, read and written through the wrapper like the others. Code that tests it
        /// and then sets it makes two separate COM calls, with nothing in this declaration holding
        /// the two together.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938437)]
        bool mblnReceiveAlreadyRunning
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938437)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938437)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Maps to a 32-bit signed integer, so it holds -2,147,483,648 through 2,147,483,647.
        /// Values cross by value in both directions, and the getter reports the COM object's
        /// current number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938438)]
        int lngTLogRecordCount
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938438)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938438)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Holds a dispatch object of the same marshaled kind as the objConn parameters that most
        /// methods below take by reference. Reading it returns a wrapper around the pointer the COM
        /// side stores.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938449)]
        object gobjConn
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938449)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938449)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// A 32-bit integer, the same type as the lngUnitKey parameters passed to many methods
        /// below. A value assigned here is not passed to those methods automatically; each call
        /// takes its own argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938450)]
        int glngUnitKey
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938450)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938450)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Spelled glngTsite0 with a lowercase s, while pbCompareTSite0 and pbUpdateTSite0 use
        /// TSite0. Late-bound IDispatch lookups by name ignore case, but C# code must use the exact
        /// casing shown.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938451)]
        int glngTsite0
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938451)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938451)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// A 32-bit integer, the same type as mlngFIDFromDB further down. Each has its own DispId,
        /// so writing one does not change the other through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938452)]
        int glngFID
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938452)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938452)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Strings cross as BSTR. The getter's BSTR is copied into a new managed string and
        /// released, and the setter builds a BSTR from the assigned string; a null string is passed
        /// as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938453)]
        string gstrFPGA
        {
            // The [return: MarshalAs(BStr)] attribute fixes the getter's result as a BSTR, so an
            // empty BSTR and a null BSTR both reach managed code as strings that carry no
            // characters; one arrives as empty and the other as null.
            [System.Runtime.InteropServices.DispIdAttribute(1073938453)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938453)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Boolean state flag on the COM object, exposed with both accessors. Reading it does not
        /// wait for any operation; it returns the value at the moment of the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938454)]
        bool gblnConnecting
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938454)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938454)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Read-write Boolean with DispId 1073938455. Like the other flags, its getter and setter
        /// each cost one call across the interop boundary.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938455)]
        bool gblnAvoidTransactions
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938455)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938455)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Read-write Boolean, marshaled as VARIANT_BOOL like the other flags in this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938456)]
        bool gblnSameSession
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938456)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938456)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Read-write Boolean with DispId 1073938457. Writing it only stores the value on the COM
        /// object; this declaration shows no event wiring of its own.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938457)]
        bool gblnAvoidOnCommEvent
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938457)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938457)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// A dispatch-typed object property, marshaled like mobjForm. A different DispId,
        /// 1073938461, keeps it a separate member on the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938461)]
        object mobjRTMForm
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938461)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938461)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// Another dispatch-typed slot. Assigning an object here hands the COM side a dispatch
        /// pointer to it, and the wrapper returned by the getter may be a different managed
        /// instance from the one assigned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938462)]
        object gobjConnectToUnitForm
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938462)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938462)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// Dispatch-typed property with both accessors. Null is accepted in both directions and
        /// travels as a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938463)]
        object gobjMdiForm
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938463)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938463)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// Read-write Boolean flag with DispId 1073938464.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938464)]
        bool gblnSchedulerScreen
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938464)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938464)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// A BSTR-marshaled string. Assigning a value copies it into a new BSTR, so later changes
        /// to the managed variable do not reach the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938465)]
        string strMajorVersion
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938465)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938465)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// String property paired in name with strMajorVersion. Each has its own DispId, so each
        /// must be read or written separately.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938466)]
        string strMinorVersion
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938466)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938466)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A Boolean property distinct from the pbEnableRTM method below. Setting this flag is a
        /// plain property write and does not call that method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938467)]
        bool mblnRTMEnabled
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938467)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938467)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Read-write Boolean with DispId 1073938468, next to mblnRTMEnabled but a separate member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938468)]
        bool mblnRTMStart
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938468)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938468)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Marshaled as Interface rather than IDispatch. The getter returns a wrapper typed as the
        /// declared interop interface, and the setter hands over that interface's pointer, so
        /// assigned values must be of that type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938470)]
        XArrayDBObject.XArrayDB arrXDBConnectSet
        {
            // The [return: MarshalAs(Interface)] attribute makes the runtime query the returned
            // object for the declared interface. A null pointer comes back as null.
            [System.Runtime.InteropServices.DispIdAttribute(1073938470)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938470)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// A BSTR string. Because strings are copied across the boundary, a caller that needs the
        /// latest text must read the property again after any call that may change it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938481)]
        string mstrReceivedPacket
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938481)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938481)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// String property with DispId 1073938482, marshaled as BSTR in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938482)]
        string mstrModemResponse
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938482)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938482)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Boolean flag whose value is whatever the COM object holds at the moment of the read.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938483)]
        bool mblnGotResponse
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938483)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938483)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Read-write Boolean with DispId 1073938484.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938484)]
        bool mblnManualDisconnect
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938484)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938484)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// A BSTR string, named alongside mlngFIDFromDB below. The two have different types: this
        /// one holds text, that one a 32-bit integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938485)]
        string mFirmwareFromHandshake
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938485)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938485)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A 32-bit signed integer, the same type as glngFID. The two are separate members with
        /// separate DispIds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938487)]
        int mlngFIDFromDB
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938487)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938487)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Read-write Boolean with DispId 1073938489.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938489)]
        bool mblnFastTransaction
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938489)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938489)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// A 16-bit signed short, so it only holds -32,768 through 32,767. For example, managed
        /// code that computes 32,767 + 1 in an unchecked context gets -32,768 before the value ever
        /// reaches the setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938491)]
        short mintFastTransactionRecNo
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938491)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938491)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Read-write Boolean with DispId 1073938492.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938492)]
        bool mblnBurstTenantPS
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938492)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938492)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Also a 16-bit short. A count above 32,767 cannot be represented on this side of the
        /// boundary.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938493)]
        short mintTenantPSCount
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938493)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938493)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Read-write Boolean with DispId 1073938494.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938494)]
        bool mblnTenantPSTimeOut
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938494)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938494)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Unlike most properties here, the name has no m or g prefix, but the marshaling is the
        /// same Boolean read-write pair.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938495)]
        bool blnMisMatch
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938495)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938495)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Its DispId, 1073938497, is higher than the 1073938496 of tmrRTM declared after it.
        /// Early-bound calls use declaration order for vtable slots, not DispId order, so moving
        /// either declaration would shift the slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938497)]
        object pbComSearchPort
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938497)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938497)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// A dispatch-typed object. It uses the same IDispatch marshaling as the form properties,
        /// so any COM object with IDispatch can be stored here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938496)]
        object tmrRTM
        {
            [System.Runtime.InteropServices.DispIdAttribute(1073938496)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938496)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// The DispIds in this later group run downward from 1745027080 here to 1745027072 at
        /// gblnIsAwakened, in declaration order. This is another case where DispId order and vtable
        /// order differ.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        bool controlPanel
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// The name is spelled CarieerStatus. Late-bound callers must match that spelling, apart
        /// from case, for name lookup to find it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        string CarieerStatus
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A read-write Boolean property, not a method. Assigning it performs a COM property put,
        /// and reading it performs a get.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        bool SetCommControlToPort
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// The only accessor is a getter, so C# code cannot assign this property through the
        /// interface; an assignment does not compile. Despite the pb prefix it is read without
        /// parentheses.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        bool pbIsRetryRequired
        {
            // The getter keeps the same DispId as the property, which is all a late-bound read
            // needs.
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        #region Methods

        /// <summary>
        /// Returns a VBA.Collection marshaled as an interface pointer. VBA collections index from
        /// 1, so a loop over the result runs from 1 through Count. If blnForDisplay is omitted, the
        /// callee receives false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        VBA.Collection pbFindAllPorts([System.Runtime.InteropServices.InAttribute()] bool blnForDisplay = default(bool));

        /// <summary>
        /// When the optional arguments are left out, the callee receives an empty init string and
        /// true. For example, pbTestAModem(3) sends the same arguments as pbTestAModem(3, "",
        /// true). The port number is a 16-bit short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbTestAModem(
                    [System.Runtime.InteropServices.InAttribute()] short intPortNumber,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strInitString = "",
                    [System.Runtime.InteropServices.InAttribute()] bool blnDispMsgBox = true);

        /// <summary>
        /// intPortNumber is passed by reference with In and Out. The caller's value goes in, and
        /// whatever the COM side writes back replaces the caller's variable when the call returns.
        /// blnForDisplay defaults to false when omitted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsValidCommPort(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short intPortNumber,
                    [System.Runtime.InteropServices.InAttribute()] bool blnForDisplay = default(bool));

        /// <summary>
        /// Takes no arguments and returns a VARIANT as object. Callers must check the runtime type:
        /// a VT_BSTR arrives as a string, VT_EMPTY as null and VT_NULL as DBNull.Value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object pbLoadInitString();

        /// <summary>
        /// objConn is a by-ref dispatch pointer, so the COM side may replace the caller's object.
        /// The result is a VBA.Collection indexed from 1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        VBA.Collection pbAutoConfiguration(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn);

        /// <summary>
        /// Takes a 16-bit count and returns an unsigned byte, so the result always lies between 0
        /// and 255.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809359)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        byte pbCalcCheckSum1([System.Runtime.InteropServices.InAttribute()] short intByteCount);

        /// <summary>
        /// Takes a count, a byte of the same type pbCalcCheckSum1 returns, and strPrgStep by
        /// reference. Any change the COM side makes to the string is copied back into the caller's
        /// variable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        byte pbCalcCheckSum2(
                    [System.Runtime.InteropServices.InAttribute()] short intByteCount,
                    [System.Runtime.InteropServices.InAttribute()] byte bChecksum1,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strPrgStep);

        /// <summary>
        /// Returns a 16-bit short and takes strPrgStep by reference, so the string the caller
        /// passes may come back altered.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809361)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short pbGetByteCount([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strPrgStep);

        /// <summary>
        /// Both the return value and the by-ref argument are BSTR strings. The call can therefore
        /// hand back two strings: the result and a possibly rewritten strPrgStep.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string pbFormatProgStep([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strPrgStep);

        /// <summary>
        /// Takes no arguments and returns a BSTR string, which the marshaler copies into a new
        /// managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string pbGetUnitTime();

        /// <summary>
        /// strFormattedPrgStep is passed by value and marked In only, so the caller's string is
        /// never overwritten. The result is a 16-bit short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short pbSendPacket([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strFormattedPrgStep);

        /// <summary>
        /// strResponse is In and Out by reference and intWaitSecs is a 16-bit short, so waits above
        /// 32,767 cannot be expressed. Any text the COM side stores into strResponse replaces the
        /// caller's string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809365)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short pbReceivePacket(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strResponse,
                    [System.Runtime.InteropServices.InAttribute()] short intWaitSecs);

        /// <summary>
        /// Returns a VARIANT boxed as object with no parameters. The caller learns the value's type
        /// only by inspecting what comes back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object pbPickTheCall();

        /// <summary>
        /// Takes its string by value, unlike pbVerifyCheckSum2 below. The caller's string cannot be
        /// changed by this call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbVerifyCheckSum1([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strResponse);

        /// <summary>
        /// Same shape as pbVerifyCheckSum1 except that strResponse is by reference with In and Out,
        /// so this version can rewrite the caller's string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbVerifyCheckSum2([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strResponse);

        /// <summary>
        /// Both arguments are 16-bit shorts passed by value, and the result is a short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short pbWaitComInput([System.Runtime.InteropServices.InAttribute()] short intNumberofPipesExp, [System.Runtime.InteropServices.InAttribute()] short intWaitSecs);

        /// <summary>
        /// Like pbWaitComInput it takes two 16-bit shorts, but it returns a Boolean (VARIANT_BOOL)
        /// instead of a short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbWaitComInpCount([System.Runtime.InteropServices.InAttribute()] short intNumBytes, [System.Runtime.InteropServices.InAttribute()] short intWaitSecs);

        /// <summary>
        /// Returns a VARIANT with no arguments. An empty VARIANT from the COM side reaches managed
        /// code as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809373)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object pbDialTheUnit();

        /// <summary>
        /// The password is passed by value as a BSTR, and the result is a 16-bit short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809375)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short pbHandshake([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPassword);

        /// <summary>
        /// Takes eight parameters. The last two are Optional with no stated default, so C# callers
        /// that omit them pass null for strUnitName, which travels as a null BSTR, and false for
        /// blnFirmareUpload. objConn may be replaced on return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbConnectToUnit(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] int lngUnitKey,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strConnectSetName,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTelephoneNo,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPassword,
                    [System.Runtime.InteropServices.InAttribute()] short intUnitRingSetting,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strUnitName,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] bool blnFirmareUpload);

        /// <summary>
        /// strPrgStep goes in by value and a new BSTR comes back as the result, so the caller's
        /// original string is left unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809377)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string pbSendResponse([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPrgStep);

        /// <summary>
        /// Both arguments are In and Out by reference. C# permits omitting ref when calling
        /// COM-imported interfaces; in that case the compiler passes a temporary, and whatever the
        /// callee writes back is discarded.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short pbWaitForStr(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strMatchStr,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short intWaitSecs);

        /// <summary>
        /// One 16-bit wait argument by value, with a short result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809379)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short pbReadResponse([System.Runtime.InteropServices.InAttribute()] short intWaitSecs);

        /// <summary>
        /// Takes no arguments and returns a Boolean marshaled from VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809380)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbDisconnect();

        /// <summary>
        /// Returns nothing. Its only output channel is the by-ref objConn, which the COM side may
        /// replace. lngUnitKey is passed by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809381)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void pbRefreshUnitSettings(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] int lngUnitKey);

        /// <summary>
        /// blnAlternatePrefixAlone defaults to false when omitted, so pbRetrieveUnitSettings(ref c,
        /// 7) passes (c, 7, false).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809382)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void pbRetrieveUnitSettings(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] int lngUnitKey,
                    [System.Runtime.InteropServices.InAttribute()] bool blnAlternatePrefixAlone = default(bool));

        /// <summary>
        /// Same parameter shape as pbRefreshUnitSettings: a by-ref dispatch connection and a
        /// by-value unit key, with no return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809383)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void pbRetrieveUnitNumber(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] int lngUnitKey);

        /// <summary>
        /// Unlike the other objConn parameters, this one is marshaled as a VARIANT rather than a
        /// bare dispatch pointer. The callee receives the connection wrapped in a VARIANT, and the
        /// result is a VARIANT too.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809384)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object pbLoadAlternatePrefix(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] int lngUnitKey);

        /// <summary>
        /// blnRefreshCombo defaults to true when omitted, so leaving it out is not the same as
        /// passing false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809385)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void pbRetrieveConnectSets(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] bool blnRefreshCombo = true);

        /// <summary>
        /// Takes one input string and returns six results through by-ref parameters, alongside a
        /// Boolean result. Each ref argument must be a variable, and its value after the call is
        /// whatever the COM side wrote.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809386)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbConnectSetDetails(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strConnectSet,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short intConnectType,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strConnectSetType,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short intPortNumber,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strMdmSettings,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strModemUserInit,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short intSpeakerVolume);

        /// <summary>
        /// The connect-set name goes in by value as a BSTR, and a 16-bit short comes back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809387)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short pbConnectSetArrayIndex([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strConnectSet);

        /// <summary>
        /// No arguments; returns a BSTR copied into a new managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809388)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string pbGetExitModePrgStep();

        /// <summary>
        /// A 16-bit wait argument and a VARIANT result, so callers must test the returned object's
        /// type before using it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809389)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object pbRTMReceive([System.Runtime.InteropServices.InAttribute()] short intWaitSecs);

        /// <summary>
        /// The last four parameters are VARIANTs and not Optional, so all must be supplied. Values
        /// are boxed as they are: a C# int 3 for intUnitRingSetting arrives as VT_I4, whereas
        /// pbConnectToUnit takes that setting as a 16-bit short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbUploadFirmware(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] int lngUnitKey,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strAppPath,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object strConnectSetName,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object strTelephoneNo,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object strPassword,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object intUnitRingSetting);

        /// <summary>
        /// strVersion defaults to an empty string. The last two object parameters are Optional
        /// without a default, so C# passes Type.Missing for them, which reaches COM as a VARIANT
        /// marking an absent argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809391)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbUpdateFirmwareDetails(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] int lngUnitKey,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strVersion,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object mstrCurrentFirmwareDate,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object blnSendUpdate);

        /// <summary>
        /// blnSendP0 defaults to true when omitted. The result is a VARIANT, so the caller receives
        /// a boxed value whose type is set by the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object pbEnableRTM([System.Runtime.InteropServices.InAttribute()] bool blnEnable, [System.Runtime.InteropServices.InAttribute()] bool blnSendP0 = true);

        /// <summary>
        /// No arguments; returns a Boolean marshaled as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809394)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbWaitForSerialConnect();

        /// <summary>
        /// Combines a 16-bit wait, a by-ref dispatch connection and a by-value unit key, and
        /// returns a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809395)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object pbSerialRTMReceive(
                    [System.Runtime.InteropServices.InAttribute()] short intWaitSecs,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] int lngUnitKey);

        /// <summary>
        /// Takes no arguments and returns a VARIANT boxed as object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809396)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object pbPing();

        /// <summary>
        /// intReceiveOption is a 16-bit short passed by value alongside the usual by-ref connection
        /// and unit key.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809397)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbReceiveInfo(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] int lngUnitKey,
                    [System.Runtime.InteropServices.InAttribute()] short intReceiveOption);

        /// <summary>
        /// The usual connection-and-unit-key pair with a Boolean result. objConn may be replaced on
        /// return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809398)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbRecHistoricalTrans(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] int lngUnitKey);

        /// <summary>
        /// Identical signature to pbRecHistoricalTrans but a separate COM member with its own
        /// DispId and vtable slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809399)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbUpdHistoricalTrans(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] int lngUnitKey);

        /// <summary>
        /// A single password string passed by value as a BSTR; Boolean result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809404)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbDialLocal([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPassword);

        /// <summary>
        /// Two BSTR strings by value, the phone number first. Swapping the arguments would still
        /// compile because both are strings.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809405)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbDialRemoteAuto(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPhoneNumber,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPassword);

        /// <summary>
        /// Like pbDialRemoteAuto with an added 16-bit ring setting, the same type pbConnectToUnit
        /// uses for its ring setting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809406)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbDialRemoteManual(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPhoneNumber,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPassword,
                    [System.Runtime.InteropServices.InAttribute()] short intUnitRingSetting);

        /// <summary>
        /// The phone number goes in by value, and a 16-bit short comes back, so the result cannot
        /// exceed 32,767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809407)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short pbCalculatePauseTime([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPhoneNumber);

        /// <summary>
        /// intWaitSecs is In and Out by reference, so the caller's variable may hold a different
        /// number after the call. blnMsgBox defaults to true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809408)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbWaitForConnect(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short intWaitSecs,
                    [System.Runtime.InteropServices.InAttribute()] bool blnMsgBox = true);

        /// <summary>
        /// Here lngUnitKey is passed by reference, unlike most methods, so the caller's key
        /// variable may be overwritten. strResponse is also returned by reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809409)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbUpdateCountryCode(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int lngUnitKey,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strResponse);

        /// <summary>
        /// Both the connection and the unit key are by reference, so either can be changed by the
        /// COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809410)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbSendFirmware(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int lngUnitKey);

        /// <summary>
        /// Takes the unit key and a second 32-bit integer by value; only objConn can be altered by
        /// the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809411)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbCompareTSite0(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] int lngUnitKey,
                    [System.Runtime.InteropServices.InAttribute()] int lngUnitTSite0);

        /// <summary>
        /// lngTSite0 defaults to 0 and blnIncrement to true when omitted. A call with just the
        /// connection and key therefore passes (conn, key, 0, true).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809412)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbUpdateTSite0(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] int lngUnitKey,
                    [System.Runtime.InteropServices.InAttribute()] int lngTSite0 = default(int),
                    [System.Runtime.InteropServices.InAttribute()] bool blnIncrement = true);

        /// <summary>
        /// The name uses Tsite0, while pbUpdateTSite0 uses TSite0. C# must use each exact spelling,
        /// and here the unit key is by reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809413)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbUpdateTsite0AfterReceive(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int lngUnitKey);

        /// <summary>
        /// Connection and unit key are both by reference, as in pbUpdateTsite0AfterReceive.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809414)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbUpdateFID(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int lngUnitKey);

        /// <summary>
        /// Unlike pbUpdateFID, the unit key is passed by value, so only objConn can come back
        /// changed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809415)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbCompareFID(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] int lngUnitKey);

        /// <summary>
        /// Standard by-ref connection and by-value unit key with a Boolean result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809416)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbGenerateProgSteps(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] int lngUnitKey);
        #endregion

        /// <summary>
        /// A VARIANT-typed property. Storing true sends a VT_BOOL, storing null sends VT_EMPTY, and
        /// reading returns whatever boxed value the COM side holds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        object UserCancelled
        {
            // The getter's VARIANT result is unboxed by type. A caller expecting a bool must
            // check, since VT_EMPTY arrives as null and casting null to bool throws.
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter wraps the assigned object in a VARIANT chosen from its runtime type; to
            // send VT_NULL rather than VT_EMPTY, assign DBNull.Value.
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Read-write BSTR string with DispId 1745027075.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        string ConnectPrefix
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A 32-bit signed integer exposed read-write. Managed code can both read the COM object's
        /// value and overwrite it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        int SysError
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Takes no arguments and returns a Boolean; it is declared here, outside the Methods
        /// region, but is called like any other member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809417)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbReadTraceLogOptions();

        /// <summary>
        /// Getter only, so managed code can read this flag but not assign it through this
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        bool gblnIsConnected
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Also read-only here. The value changes only by whatever the COM object itself does.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        bool gblnIsAwakened
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// No arguments; Boolean result marshaled from VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809418)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbSwitchOffModemSpeakers();

        /// <summary>
        /// No arguments; Boolean result. It is a separate member from pbDisconnect, with its own
        /// DispId and slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809420)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbHangUpClosePort();

        /// <summary>
        /// Returns nothing and takes one BSTR by value, so the call's only effect is on the COM
        /// side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809422)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void pbShowProgress([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strMsg);

        /// <summary>
        /// intBackColor defaults to 65,535 when omitted, so pbSetCaption("x") passes ("x", 65535).
        /// The parameter is a 32-bit int even though its name carries an int prefix.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809423)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void pbSetCaption(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strMsg,
                    [System.Runtime.InteropServices.InAttribute()] int intBackColor = 65535);

        /// <summary>
        /// intIcon and strCaption are VARIANTs and not Optional, so both must be passed. A null
        /// argument arrives as VT_EMPTY, and a C# short arrives as VT_I2 while an int arrives as
        /// VT_I4.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809424)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void pbDisplayMessage(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strMsg,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object intIcon,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object strCaption);

        /// <summary>
        /// Same seven-parameter shape as pbUploadFirmware and pbUploadMenu. All four VARIANT
        /// arguments are required, and objConn may be replaced on return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809425)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbRebootAfterResetUnit(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] int lngUnitKey,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strAppPath,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object strConnectSetName,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object strTelephoneNo,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object strPassword,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object intUnitRingSetting);

        /// <summary>
        /// All three integers are by reference with In and Out. hObj and nObj are Optional with a
        /// default of 0, and Interval must be supplied; the result is a 32-bit int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809426)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int MsgWaitObj(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Interval,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(0)] ref int hObj,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(0)] ref int nObj);

        /// <summary>
        /// strPrgStep is rewritten in place by reference. intWait is a 32-bit int here, unlike the
        /// 16-bit waits elsewhere. Omitted optional arguments pass 0 and false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809427)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short pbSendReceive(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strPrgStep,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] int intWait,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] bool blnNotProgStep);

        /// <summary>
        /// bytes is a by-ref System.Array, so the COM side may hand back a different array. The
        /// caller must read the variable after the call rather than keep the old reference. intWait
        /// defaults to 0 when omitted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809428)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short pbSendReceiveBinary(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strResponse,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Array bytes,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] int intWait);

        /// <summary>
        /// Same parameter shape and defaults as pbWaitForConnect but a separate COM member;
        /// intWaitSecs can come back changed and blnMsgBox defaults to true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809429)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbWaitForConnectTAPIEx(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short intWaitSecs,
                    [System.Runtime.InteropServices.InAttribute()] bool blnMsgBox = true);

        /// <summary>
        /// The packet string is both passed by reference and paired with a BSTR result, so the call
        /// can yield two strings: the result and a rewritten strPacket.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809430)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string pbReceivePacketTAPIEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strPacket);

        /// <summary>
        /// Like pbSerialRTMReceive it takes a by-ref connection and unit key and returns a VARIANT,
        /// but it takes a BSTR passed by value where that method takes a 16-bit wait.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809431)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object pbModemRTMReceiveTAPIEx(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strAllCommInput,
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn,
                    [System.Runtime.InteropServices.InAttribute()] int lngUnitKey);
        #region Method pbUploadMenu

        /// <summary>
        /// Shares the seven-parameter shape of pbUploadFirmware, with four required VARIANT
        /// arguments whose COM types follow the boxed values passed in.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809439)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbUploadMenu(
            [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OutAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]ref object objConn,
            [System.Runtime.InteropServices.InAttribute()]int lngUnitKey,
            [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]string strAppPath,
            [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]object strConnectSetName,
            [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]object strTelephoneNo,
            [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]object strPassword,
            [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]object intUnitRingSetting);


        #endregion

        #region Method pbUploadFile

        /// <summary>
        /// strFileName is In and Out by reference, so the name the caller passes may be replaced.
        /// blnSkipSpaces is an Optional object, so omitting it passes Type.Missing rather than
        /// false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809440)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbUploadFile(
            [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OutAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]ref string strFileName,
            [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]string strAppPath,
            [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.Optional()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]object blnSkipSpaces);


        #endregion

        #region Method pbCheckCapacity

        /// <summary>
        /// Both the connection and the unit key are by reference, so the caller's key variable may
        /// be rewritten along with the connection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809441)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool pbCheckCapacity(
            [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OutAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]ref object objConn,
            [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OutAttribute()]ref int lngUnitKey);


        #endregion

        #region Method pbBase64Dec

        /// <summary>
        /// The input string is passed by reference and a BSTR is also returned. The call can
        /// therefore alter the caller's variable while producing a separate result string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809442)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string pbBase64Dec([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OutAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]ref string Base64String);


        #endregion
    }
}
