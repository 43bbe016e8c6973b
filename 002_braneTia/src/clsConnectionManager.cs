/*
 * Gives .NET code a typed view of an existing COM object's properties and methods; no managed body
 * exists, and the runtime forwards each call to the COM object behind it. Every member has a
 * DispId, which late-bound calls are resolved by. Because a ComImport interface with no
 * InterfaceType attribute is treated as dual, the order of the declarations also fixes the vtable
 * slots that early-bound calls use. Strings cross as BSTRs, and object arguments cross as
 * IDispatch pointers or VARIANTs. Parameters marked ref with In and Out write the callee's value
 * back into the caller's variable. An instance comes from casting a COM object that answers to
 * this interface's GUID; the cast fails for any object that does not.
 */
namespace braneTia {
    /// <summary>
    /// ComImport means the runtime supplies no bodies here, so the list must mirror the COM type
    /// exactly. Inserting, removing or reordering a member shifts the vtable slot of every later
    /// member, and early-bound calls then reach the wrong COM method. The Guid must equal the
    /// interface id the COM object reports, or the QueryInterface behind a cast fails. FHidden only
    /// marks the interface hidden in type-library browsers and does not change how calls are made.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.Guid("EB481B6F-D5E6-4FBF-9A4F-770B1EBE45BA")]
    public interface clsConnectionManager {
        
        /// <summary>
        /// Each property repeats one DispId on the property and on both accessors, because COM
        /// pairs the propget and propput under a single id. A change to the id must touch all three
        /// attributes together, or the getter and setter end up dispatched to different members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938432)]
        System.Boolean mBinaryFlag {
            // A Boolean in a COM interface is marshalled as VARIANT_BOOL, where true is -1 and
            // false is 0. The runtime converts in both directions, so managed code sees only true
            // and false, and any nonzero value from the COM side reads as true.
            [System.Runtime.InteropServices.DispIdAttribute(1073938432)]
            get;
            // With In on the value, the assigned value goes to the COM object only and nothing is
            // copied back into the caller's variable.
            [System.Runtime.InteropServices.DispIdAttribute(1073938432)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// The value crosses as a raw IDispatch pointer in both directions, so whatever is assigned
        /// must be able to expose IDispatch. Reading it back gives a runtime-callable wrapper typed
        /// only as object, whose members are reached by late binding.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938435)]
        object mobjForm {
            // The COM object returned here is wrapped in a runtime-callable wrapper. Reading the
            // same COM object again in the same context gives back the same cached wrapper, so
            // reference equality holds between reads.
            [System.Runtime.InteropServices.DispIdAttribute(1073938435)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938435)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// Same VARIANT_BOOL marshalling as mBinaryFlag. Only the stored flag crosses here; the
        /// property declaration carries no other side effect.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938436)]
        System.Boolean mblnSetCommControl {
            [System.Runtime.InteropServices.DispIdAttribute(1073938436)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938436)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Like the other Boolean properties, this holds just true or false after conversion from
        /// VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938437)]
        System.Boolean mblnReceiveAlreadyRunning {
            [System.Runtime.InteropServices.DispIdAttribute(1073938437)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938437)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// A 32-bit signed value, range -2147483648 to 2147483647. The managed width must match the
        /// COM type exactly: declaring Int64 here would read a wider value than the COM side
        /// writes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938438)]
        System.Int32 lngTLogRecordCount {
            [System.Runtime.InteropServices.DispIdAttribute(1073938438)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938438)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Crosses as an IDispatch pointer, like mobjForm. Many methods below also take a ref
        /// objConn parameter marshalled the same way; that argument is passed separately on each
        /// call and is not this property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938449)]
        object gobjConn {
            [System.Runtime.InteropServices.DispIdAttribute(1073938449)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938449)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// A 32-bit key. The methods below that take lngUnitKey use the same Int32 width, so values
        /// move between this property and those parameters without narrowing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938450)]
        System.Int32 glngUnitKey {
            [System.Runtime.InteropServices.DispIdAttribute(1073938450)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938450)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Int32 like glngUnitKey. pbCompareTSite0 and pbUpdateTSite0 take Int32 arguments of the
        /// same width.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938451)]
        System.Int32 glngTsite0 {
            [System.Runtime.InteropServices.DispIdAttribute(1073938451)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938451)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Int32 property. mlngFIDFromDB further down has the same type, so the two can be compared
        /// directly without conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938452)]
        System.Int32 glngFID {
            [System.Runtime.InteropServices.DispIdAttribute(1073938452)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938452)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// A BSTR-marshalled string. Setting it copies the managed string into a new BSTR, and
        /// reading it builds a new managed string, so the two sides never share a buffer. A null
        /// string crosses as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938453)]
        string gstrFPGA {
            [System.Runtime.InteropServices.DispIdAttribute(1073938453)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938453)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// One of several Boolean flags exposed read-write. Nothing in the declaration stops a
        /// caller from setting it directly, so its value is only as consistent as the callers keep
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938454)]
        System.Boolean gblnConnecting {
            [System.Runtime.InteropServices.DispIdAttribute(1073938454)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938454)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// VARIANT_BOOL-marshalled flag, read and written independently of the other flags.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938455)]
        System.Boolean gblnAvoidTransactions {
            [System.Runtime.InteropServices.DispIdAttribute(1073938455)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938455)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Another independent read-write Boolean. No ordering between it and the other flags is
        /// enforced by this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938456)]
        System.Boolean gblnSameSession {
            [System.Runtime.InteropServices.DispIdAttribute(1073938456)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938456)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// VARIANT_BOOL flag exposed for both reading and writing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938457)]
        System.Boolean gblnAvoidOnCommEvent {
            [System.Runtime.InteropServices.DispIdAttribute(1073938457)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938457)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Another IDispatch-typed slot. As with the other form-named properties, the COM side
        /// receives a raw dispatch pointer, so a managed object assigned here must be visible to
        /// COM.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938461)]
        object mobjRTMForm {
            [System.Runtime.InteropServices.DispIdAttribute(1073938461)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938461)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// IDispatch-typed property; the reference is held by the COM object for as long as that
        /// object keeps it, independent of the caller's own variable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938462)]
        object gobjConnectToUnitForm {
            [System.Runtime.InteropServices.DispIdAttribute(1073938462)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938462)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// IDispatch-typed property, marshalled in both directions like mobjForm.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938463)]
        object gobjMdiForm {
            [System.Runtime.InteropServices.DispIdAttribute(1073938463)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938463)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// Read-write VARIANT_BOOL flag.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938464)]
        System.Boolean gblnSchedulerScreen {
            [System.Runtime.InteropServices.DispIdAttribute(1073938464)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938464)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// The version parts are strings, not numbers. Comparing them as text gives wrong order:
        /// "10" sorts before "9". Parse them before any numeric comparison.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938465)]
        string strMajorVersion {
            [System.Runtime.InteropServices.DispIdAttribute(1073938465)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938465)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Same BSTR marshalling and the same text-versus-number caution as strMajorVersion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938466)]
        string strMinorVersion {
            [System.Runtime.InteropServices.DispIdAttribute(1073938466)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938466)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-write Boolean. mblnRTMStart below is a separate id, so setting one does not set the
        /// other through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938467)]
        System.Boolean mblnRTMEnabled {
            [System.Runtime.InteropServices.DispIdAttribute(1073938467)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938467)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Independent VARIANT_BOOL flag with its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938468)]
        System.Boolean mblnRTMStart {
            [System.Runtime.InteropServices.DispIdAttribute(1073938468)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938468)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Marshalled as UnmanagedType.Interface, meaning the imported XArrayDB interface pointer
        /// rather than IDispatch. Any object assigned must implement that imported interface, and
        /// reading gives back an object already typed to it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938470)]
        XArrayDBObject.XArrayDB arrXDBConnectSet {
            [System.Runtime.InteropServices.DispIdAttribute(1073938470)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938470)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// A BSTR carries an explicit length, so embedded zero characters survive the trip in both
        /// directions. Content that looks binary is kept as UTF-16 code units and is not cut at the
        /// first zero.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938481)]
        string mstrReceivedPacket {
            [System.Runtime.InteropServices.DispIdAttribute(1073938481)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938481)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// BSTR string property, copied on each get and set like the other string properties.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938482)]
        string mstrModemResponse {
            [System.Runtime.InteropServices.DispIdAttribute(1073938482)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938482)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-write Boolean. Its value persists on the COM object between calls until something
        /// sets it again.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938483)]
        System.Boolean mblnGotResponse {
            [System.Runtime.InteropServices.DispIdAttribute(1073938483)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938483)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Read-write VARIANT_BOOL flag with its own id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938484)]
        System.Boolean mblnManualDisconnect {
            [System.Runtime.InteropServices.DispIdAttribute(1073938484)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938484)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// BSTR-marshalled string. Each read returns a fresh managed copy, so later changes on the
        /// COM side do not alter a string already read.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938485)]
        string mFirmwareFromHandshake {
            [System.Runtime.InteropServices.DispIdAttribute(1073938485)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938485)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Int32, the same width as glngFID, so the two compare without any cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938487)]
        System.Int32 mlngFIDFromDB {
            [System.Runtime.InteropServices.DispIdAttribute(1073938487)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938487)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Read-write Boolean paired by name with mintFastTransactionRecNo. The interface itself
        /// does not link the two values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938489)]
        System.Boolean mblnFastTransaction {
            [System.Runtime.InteropServices.DispIdAttribute(1073938489)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938489)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Int16 caps at 32767. Storing a larger int needs a cast: unchecked, 32768 wraps to
        /// -32768; checked, it throws OverflowException before the COM call is ever made.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938491)]
        System.Int16 mintFastTransactionRecNo {
            [System.Runtime.InteropServices.DispIdAttribute(1073938491)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938491)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Read-write VARIANT_BOOL flag.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938492)]
        System.Boolean mblnBurstTenantPS {
            [System.Runtime.InteropServices.DispIdAttribute(1073938492)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938492)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Also Int16, with the same 32767 ceiling and the same cast rules as
        /// mintFastTransactionRecNo.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938493)]
        System.Int16 mintTenantPSCount {
            [System.Runtime.InteropServices.DispIdAttribute(1073938493)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938493)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Read-write Boolean with its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938494)]
        System.Boolean mblnTenantPSTimeOut {
            [System.Runtime.InteropServices.DispIdAttribute(1073938494)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938494)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// VARIANT_BOOL property, exposed read-write.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938495)]
        System.Boolean blnMisMatch {
            [System.Runtime.InteropServices.DispIdAttribute(1073938495)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938495)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// DispIds need not follow declaration order. This id is one above the next member's, yet
        /// late-bound calls find each member by id. Early-bound calls use the declared position, so
        /// this ordering must stay as it is even though the ids look out of sequence.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938497)]
        object pbComSearchPort {
            [System.Runtime.InteropServices.DispIdAttribute(1073938497)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938497)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// IDispatch-typed property. Its lower id comes after pbComSearchPort, and swapping the two
        /// declarations would swap their vtable slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073938496)]
        object tmrRTM {
            [System.Runtime.InteropServices.DispIdAttribute(1073938496)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073938496)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// From here, a group of properties takes descending ids interleaved with the methods. No
        /// id may be reused by another member, or late-bound calls would reach the wrong one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        System.Boolean controlPanel {
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// The misspelled property name is the member name as declared, and it must stay spelled
        /// this way for late-bound lookups by name to match.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        string CarieerStatus {
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A read-write Boolean property with an id from the descending group, separate from the
        /// mblnSetCommControl field-style property above.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        System.Boolean SetCommControlToPort {
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Get-only: no propput is declared under this id, so assigning it from C# is a compile
        /// error.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        System.Boolean pbIsRetryRequired {
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            get;
        }

        /// <summary>
        /// Returns the imported VBA Collection interface. Its items are indexed from 1, so the
        /// first entry is Item(1), not Item(0). C# writes the default false into each call site at
        /// compile time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VBA.Collection pbFindAllPorts([System.Runtime.InteropServices.InAttribute()] System.Boolean blnForDisplay = false);

        /// <summary>
        /// The defaults "" and true are baked into each C# caller when it is compiled, so changing
        /// them here affects a caller only after it is rebuilt. intPortNumber is Int16 and passed
        /// by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        System.Boolean pbTestAModem([System.Runtime.InteropServices.InAttribute()] System.Int16 intPortNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strInitString = "", [System.Runtime.InteropServices.InAttribute()] System.Boolean blnDispMsgBox = true);

        /// <summary>
        /// intPortNumber is ref with In and Out, so the caller must pass a variable, and whatever
        /// value the COM method leaves there replaces the caller's. Pass a copy if the original
        /// number must be kept.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
        System.Boolean IsValidCommPort([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Int16 intPortNumber, [System.Runtime.InteropServices.InAttribute()] System.Boolean blnForDisplay = false);

        /// <summary>
        /// Returns a VARIANT converted to object. Its runtime type depends on what the COM side
        /// stored: a string, a boxed short, null for VT_EMPTY, DBNull.Value for VT_NULL, and so on.
        /// Test the type before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object pbLoadInitString();

        /// <summary>
        /// objConn is an IDispatch passed by reference, so the COM method can replace the caller's
        /// reference with a different object. The result comes back as a VBA Collection indexed
        /// from 1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VBA.Collection pbAutoConfiguration([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn);

        /// <summary>
        /// The Byte return is a single unsigned byte with range 0 to 255, and the count parameter
        /// is Int16. The only input is that count.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809359)]
        System.Byte pbCalcCheckSum1([System.Runtime.InteropServices.InAttribute()] System.Int16 intByteCount);

        /// <summary>
        /// The byte argument must already be known before this call. strPrgStep is ref In and Out,
        /// so the string the caller passes can come back altered.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        System.Byte pbCalcCheckSum2([System.Runtime.InteropServices.InAttribute()] System.Int16 intByteCount, [System.Runtime.InteropServices.InAttribute()] System.Byte bChecksum1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strPrgStep);

        /// <summary>
        /// Returns an Int16 count, and also takes strPrgStep by ref, so the call can change the
        /// caller's string as well as return the count.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809361)]
        System.Int16 pbGetByteCount([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strPrgStep);

        /// <summary>
        /// Text can come back two ways here: the returned BSTR and the ref argument. They are
        /// separate values, and the caller receives both.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string pbFormatProgStep([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strPrgStep);

        /// <summary>
        /// No parameters; the BSTR result is copied into a new managed string on return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string pbGetUnitTime();

        /// <summary>
        /// The string is passed by value as a BSTR, so the callee works on its own copy and the
        /// caller's string is unchanged. The outcome is an Int16 return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
        System.Int16 pbSendPacket([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strFormattedPrgStep);

        /// <summary>
        /// intWaitSecs is Int16, so the longest wait that can be requested is 32767. The response
        /// arrives through the ref string, separately from the Int16 return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809365)]
        System.Int16 pbReceivePacket([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strResponse, [System.Runtime.InteropServices.InAttribute()] System.Int16 intWaitSecs);

        /// <summary>
        /// Returns a VARIANT as object, so the caller must inspect the runtime type, as with
        /// pbLoadInitString.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object pbPickTheCall();

        /// <summary>
        /// Takes the response by value, so this check cannot change the caller's string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
        System.Boolean pbVerifyCheckSum1([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strResponse);

        /// <summary>
        /// Unlike pbVerifyCheckSum1, this takes the response by ref, so the caller's string may
        /// come back changed after the check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        System.Boolean pbVerifyCheckSum2([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strResponse);

        /// <summary>
        /// Both arguments are Int16 and passed by value; the result is another Int16.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
        System.Int16 pbWaitComInput([System.Runtime.InteropServices.InAttribute()] System.Int16 intNumberofPipesExp, [System.Runtime.InteropServices.InAttribute()] System.Int16 intWaitSecs);

        /// <summary>
        /// Same two Int16 inputs as pbWaitComInput, but the result is reduced to a Boolean.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        System.Boolean pbWaitComInpCount([System.Runtime.InteropServices.InAttribute()] System.Int16 intNumBytes, [System.Runtime.InteropServices.InAttribute()] System.Int16 intWaitSecs);

        /// <summary>
        /// VARIANT return, so the caller must check the type before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809373)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object pbDialTheUnit();

        /// <summary>
        /// The string goes in by value as a BSTR and the result is an Int16, so the callee cannot
        /// alter the caller's string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809375)]
        System.Int16 pbHandshake([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPassword);

        /// <summary>
        /// objConn is ref, so the COM side may swap the caller's reference. strUnitName and
        /// blnFirmareUpload are marked Optional with no default recorded; a C# caller that leaves
        /// them out passes null and false. The ring setting is Int16 and the unit key Int32.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        System.Boolean pbConnectToUnit([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] System.Int32 lngUnitKey, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strConnectSetName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTelephoneNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPassword, [System.Runtime.InteropServices.InAttribute()] System.Int16 intUnitRingSetting, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strUnitName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] System.Boolean blnFirmareUpload);

        /// <summary>
        /// The string goes in by value and a separate BSTR comes back as the result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809377)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string pbSendResponse([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPrgStep);

        /// <summary>
        /// Both parameters are ref here, including the wait count, so the call may change the
        /// caller's intWaitSecs as well as its match string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
        System.Int16 pbWaitForStr([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strMatchStr, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Int16 intWaitSecs);

        /// <summary>
        /// The wait count is passed by value here, so the caller's value stays as it was. The Int16
        /// result is the only output.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809379)]
        System.Int16 pbReadResponse([System.Runtime.InteropServices.InAttribute()] System.Int16 intWaitSecs);

        /// <summary>
        /// No arguments. The Boolean result is converted from VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809380)]
        System.Boolean pbDisconnect();

        /// <summary>
        /// void with a ref IDispatch objConn, so the only thing the caller can see change is that
        /// reference, plus any state read back through properties afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809381)]
        void pbRefreshUnitSettings([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] System.Int32 lngUnitKey);

        /// <summary>
        /// Same shape as pbRefreshUnitSettings with an extra flag. C# supplies false when the flag
        /// is left out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809382)]
        void pbRetrieveUnitSettings([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] System.Int32 lngUnitKey, [System.Runtime.InteropServices.InAttribute()] bool blnAlternatePrefixAlone = false);

        /// <summary>
        /// void, taking the same ref objConn and Int32 key pair used by the other unit-level calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809383)]
        void pbRetrieveUnitNumber([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] System.Int32 lngUnitKey);

        /// <summary>
        /// Here objConn is marshalled as a VARIANT by reference, not as an IDispatch pointer as in
        /// the neighbouring methods, so the COM side receives a VARIANT holding the reference. The
        /// result is also a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809384)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object pbLoadAlternatePrefix([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] System.Int32 lngUnitKey);

        /// <summary>
        /// C# fills in true when blnRefreshCombo is left out, and that default is fixed into the
        /// caller at compile time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809385)]
        void pbRetrieveConnectSets([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] bool blnRefreshCombo = true);

        /// <summary>
        /// Every parameter after the name is ref with In and Out, so the caller must supply six
        /// assigned variables and read the results from them. The Boolean return is separate from
        /// those outputs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809386)]
        System.Boolean pbConnectSetDetails([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strConnectSet, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Int16 intConnectType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strConnectSetType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Int16 intPortNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strMdmSettings, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strModemUserInit, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Int16 intSpeakerVolume);

        /// <summary>
        /// Takes the name by value and returns an Int16, range -32768 to 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809387)]
        System.Int16 pbConnectSetArrayIndex([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strConnectSet);

        /// <summary>
        /// No arguments; a new managed string is built from the returned BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809388)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string pbGetExitModePrgStep();

        /// <summary>
        /// The wait is Int16 and the result is a VARIANT whose type the caller must check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809389)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object pbRTMReceive([System.Runtime.InteropServices.InAttribute()] System.Int16 intWaitSecs);

        /// <summary>
        /// Despite their prefixes, the last four parameters are VARIANTs typed object, so a string,
        /// a number or Type.Missing can be passed. None is marked Optional, so each must be
        /// supplied.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        System.Boolean pbUploadFirmware([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] System.Int32 lngUnitKey, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strAppPath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object strConnectSetName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object strTelephoneNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object strPassword, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object intUnitRingSetting);

        /// <summary>
        /// strVersion defaults to "" when omitted. The two trailing object parameters have no
        /// recorded default, so a C# caller that omits them passes Type.Missing, which reaches COM
        /// as a missing-argument VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809391)]
        System.Boolean pbUpdateFirmwareDetails([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] System.Int32 lngUnitKey, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strVersion, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object mstrCurrentFirmwareDate, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object blnSendUpdate);

        /// <summary>
        /// blnSendP0 defaults to true; blnEnable has no default and must be given. The result is a
        /// VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object pbEnableRTM([System.Runtime.InteropServices.InAttribute()] bool blnEnable, [System.Runtime.InteropServices.InAttribute()] bool blnSendP0 = true);

        /// <summary>
        /// No arguments; the result is converted from VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809394)]
        System.Boolean pbWaitForSerialConnect();

        /// <summary>
        /// Combines an Int16 wait with the ref objConn and key pair, and returns a VARIANT the
        /// caller must type-check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809395)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object pbSerialRTMReceive([System.Runtime.InteropServices.InAttribute()] System.Int16 intWaitSecs, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] System.Int32 lngUnitKey);

        /// <summary>
        /// No arguments; VARIANT result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809396)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object pbPing();

        /// <summary>
        /// intReceiveOption is Int16, passed by value alongside the ref objConn and the Int32 key.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809397)]
        System.Boolean pbReceiveInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] System.Int32 lngUnitKey, [System.Runtime.InteropServices.InAttribute()] System.Int16 intReceiveOption);

        /// <summary>
        /// Same signature as pbUpdHistoricalTrans below: ref IDispatch objConn plus an Int32 key.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809398)]
        System.Boolean pbRecHistoricalTrans([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] System.Int32 lngUnitKey);

        /// <summary>
        /// Identical parameter list to pbRecHistoricalTrans, so the two can be swapped at a call
        /// site without a compile error. Check the method name at each call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809399)]
        System.Boolean pbUpdHistoricalTrans([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] System.Int32 lngUnitKey);

        /// <summary>
        /// Takes one string by value and returns a Boolean.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809404)]
        System.Boolean pbDialLocal([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPassword);

        /// <summary>
        /// Both strings are passed by value, in the order phone number then password. They have the
        /// same type, so swapping them still compiles.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809405)]
        System.Boolean pbDialRemoteAuto([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPhoneNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPassword);

        /// <summary>
        /// Adds an Int16 ring setting after the same two strings as pbDialRemoteAuto.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809406)]
        System.Boolean pbDialRemoteManual([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPhoneNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPassword, [System.Runtime.InteropServices.InAttribute()] System.Int16 intUnitRingSetting);

        /// <summary>
        /// Takes the string by value and returns an Int16, so its results are limited to 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809407)]
        System.Int16 pbCalculatePauseTime([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPhoneNumber);

        /// <summary>
        /// The wait count is ref, so the caller's value may be changed by the call. blnMsgBox
        /// defaults to true when omitted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809408)]
        System.Boolean pbWaitForConnect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Int16 intWaitSecs, [System.Runtime.InteropServices.InAttribute()] System.Boolean blnMsgBox = true);

        /// <summary>
        /// Here the key itself is ref, unlike most unit-level methods, so the callee can change the
        /// caller's lngUnitKey. strResponse is ref too.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809409)]
        System.Boolean pbUpdateCountryCode([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Int32 lngUnitKey, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strResponse);

        /// <summary>
        /// lngUnitKey is ref with In and Out here, so the caller must pass a variable, not a
        /// literal.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809410)]
        System.Boolean pbSendFirmware([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Int32 lngUnitKey);

        /// <summary>
        /// Takes two Int32 values by value, the key and the value to compare, alongside the ref
        /// objConn.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809411)]
        System.Boolean pbCompareTSite0([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] System.Int32 lngUnitKey, [System.Runtime.InteropServices.InAttribute()] System.Int32 lngUnitTSite0);

        /// <summary>
        /// The defaults 0 and true apply when the last two arguments are left out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809412)]
        System.Boolean pbUpdateTSite0([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] System.Int32 lngUnitKey, [System.Runtime.InteropServices.InAttribute()] System.Int32 lngTSite0 = 0, [System.Runtime.InteropServices.InAttribute()] bool blnIncrement = true);

        /// <summary>
        /// The key is passed by ref, as in pbUpdateFID and pbCheckCapacity, so a literal cannot be
        /// passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809413)]
        System.Boolean pbUpdateTsite0AfterReceive([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Int32 lngUnitKey);

        /// <summary>
        /// Same ref objConn and ref key shape as pbUpdateTsite0AfterReceive.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809414)]
        System.Boolean pbUpdateFID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Int32 lngUnitKey);

        /// <summary>
        /// Unlike pbUpdateFID, the key here goes by value, so the caller's key cannot change.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809415)]
        System.Boolean pbCompareFID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] System.Int32 lngUnitKey);

        /// <summary>
        /// ref objConn and Int32 key by value; Boolean result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809416)]
        System.Boolean pbGenerateProgSteps([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] System.Int32 lngUnitKey);

        /// <summary>
        /// A VARIANT-typed property, so it may hold any type. Reading gives whatever the COM side
        /// stored, for example a boxed bool or null for an empty VARIANT, so test before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        object UserCancelled {
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Read-write BSTR string with an id from the descending group.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        string ConnectPrefix {
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A 32-bit signed property that can be both read and set from managed code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        System.Int32 SysError {
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// No arguments; VARIANT_BOOL result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809417)]
        System.Boolean pbReadTraceLogOptions();

        /// <summary>
        /// Get-only, so the connected state cannot be assigned through this interface; it is only
        /// read.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        System.Boolean gblnIsConnected {
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            get;
        }

        /// <summary>
        /// Also get-only, with the next id below gblnIsConnected.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        System.Boolean gblnIsAwakened {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            get;
        }

        /// <summary>
        /// No arguments; Boolean result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809418)]
        System.Boolean pbSwitchOffModemSpeakers();

        /// <summary>
        /// No arguments; Boolean result converted from VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809420)]
        System.Boolean pbHangUpClosePort();

        /// <summary>
        /// void with a single string passed by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809422)]
        void pbShowProgress([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strMsg);

        /// <summary>
        /// intBackColor is a 32-bit int, unlike the Int16 int-prefixed parameters elsewhere. Its
        /// default 65535 would not fit an Int16, whose maximum is 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809423)]
        void pbSetCaption([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strMsg, [System.Runtime.InteropServices.InAttribute()] int intBackColor = 65535);

        /// <summary>
        /// intIcon and strCaption are VARIANTs and neither is marked Optional, so both must be
        /// passed on every call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809424)]
        void pbDisplayMessage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strMsg, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object intIcon, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object strCaption);

        /// <summary>
        /// Same parameter shape as pbUploadFirmware, ending in four required VARIANTs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809425)]
        System.Boolean pbRebootAfterResetUnit([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] System.Int32 lngUnitKey, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strAppPath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object strConnectSetName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object strTelephoneNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object strPassword, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object intUnitRingSetting);

        /// <summary>
        /// Interval is ref, so the caller's value may change. hObj and nObj are ref with a recorded
        /// default of 0, which is the value a COM-aware caller that omits them passes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809426)]
        System.Int32 MsgWaitObj([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Int32 Interval, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref System.Int32 hObj, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref System.Int32 nObj);

        /// <summary>
        /// intWait and blnNotProgStep are Optional without recorded defaults, so omitted arguments
        /// arrive as 0 and false. strPrgStep is ref and can come back changed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809427)]
        System.Int16 pbSendReceive([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strPrgStep, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int intWait, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] bool blnNotProgStep);

        /// <summary>
        /// bytes is passed by reference, so the callee can hand back a different array, of another
        /// length or element type. Read its Length and element type after the call rather than
        /// assuming the one passed in. intWait arrives as 0 when omitted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809428)]
        System.Int16 pbSendReceiveBinary([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strResponse, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Array bytes, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int intWait);

        /// <summary>
        /// Same signature as pbWaitForConnect: ref wait count and a message-box flag defaulting to
        /// true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809429)]
        System.Boolean pbWaitForConnectTAPIEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Int16 intWaitSecs, [System.Runtime.InteropServices.InAttribute()] bool blnMsgBox = true);

        /// <summary>
        /// Returns a BSTR and also updates the caller's packet string through the ref, so there are
        /// two separate outputs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809430)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string pbReceivePacketTAPIEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strPacket);

        /// <summary>
        /// strAllCommInput goes in by value, so the caller's string is not changed. objConn is ref
        /// and the result is a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809431)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object pbModemRTMReceiveTAPIEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strAllCommInput, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] System.Int32 lngUnitKey);

        /// <summary>
        /// Same seven-parameter shape as pbUploadFirmware and pbRebootAfterResetUnit, with four
        /// required VARIANTs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809439)]
        System.Boolean pbUploadMenu([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] System.Int32 lngUnitKey, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strAppPath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object strConnectSetName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object strTelephoneNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object strPassword, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object intUnitRingSetting);

        /// <summary>
        /// strFileName is ref and may come back changed. blnSkipSpaces is an Optional VARIANT, so
        /// leaving it out passes Type.Missing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809440)]
        System.Boolean pbUploadFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strFileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strAppPath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object blnSkipSpaces);

        /// <summary>
        /// Both objConn and the key are ref, so the caller must pass variables for both.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809441)]
        System.Boolean pbCheckCapacity([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object objConn, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Int32 lngUnitKey);

        /// <summary>
        /// The input is ref and the result is a separate BSTR. Because a BSTR keeps its length, a
        /// result containing zero characters is returned whole.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809442)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string pbBase64Dec([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Base64String);
    }
}
