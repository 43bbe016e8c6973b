/*
 * Creates and deletes a complete unit in a local database by building SQL text and running it
 * through transactional helpers inherited from BaseRepository. CreateNewEmptyAccessSystem opens
 * one transaction and inserts the UNITS row. It reads back the UNITKEY the database assigned, by
 * the RID it chose, then uses that key to seed settings, a default tenant group, a directory code,
 * a tenant, relay groups, accessory modules, doors, relays, two schedules, an alarm row, a
 * firmware row and, when the unit type has an LCD, messages. DeleteAccessSystem removes rows keyed
 * by UNITKEY in a fixed order, ending with UNITS, inside one transaction. Both methods roll back
 * and rethrow on any exception, and commit only when every statement has run.
 */
using System;
using System.Data;
using RalviTo.Repo.Access;
using RalviTo.Utilities;
using RalviTo.Model;

namespace RalviTo.LocalData.Access
{
    /// <summary>
    /// Repository for unit records whose SQL is built from the table and column name constants
    /// below. The transaction, select and update helpers that every method here calls come from
    /// BaseRepository&lt;Unit&gt;.
    /// </summary>
    public class AccessSystemRepository: BaseRepository<Unit>
    {
        // Units - AccessSystemDatabase
        public const int GINTADD = 2;
        /// <summary>
        /// Values for the MODIFIED column. New units, doors, relays and schedules created in this
        /// class are stamped with GINTADD, which is 2.
        /// </summary>
        public const int GINTUPDATE = 1;
        public const string gstrAppName = "Vectra";
        public const string GSTRINPUTFORDELETE = "101010";

        /// <summary>
        /// Default MODULETYPE for each accessory module ID, separated by pipes. Splitting it gives
        /// five entries: index 0 for the main keypad and 1 to 4 for the other devices. The entry
        /// count must stay at GINTNUMDEVICES + 1, because the module loop in
        /// CreateNewEmptyAccessSystem indexes it by module ID.
        /// </summary>
        public const string GSTRMODULETYPES = "Keypad|No Device|No Device|No Device|No Device";
        /// <summary>
        /// Highest accessory module ID. The creation loop runs from 0 through this value inclusive,
        /// so 4 here yields five module rows.
        /// </summary>
        public const int GINTNUMDEVICES = 4;
        /// <summary>
        /// Number of relays and relay groups seeded for each unit. It is also the width of the bit
        /// string from GetRelaysSelectedAsString; with 4, relay group 2 gets "0100".
        /// </summary>
        public const int GINTNUMRELAYS = 4;
        /// <summary>
        /// Number of doors seeded for each unit. Door i points at relay group i, and groups exist
        /// only for 1 through GINTNUMRELAYS. A larger value here would leave doors pointing at
        /// group IDs that were never created.
        /// </summary>
        public const int GINTNUMDOORS = 4;
        public const int GINTNUMRELAYTYPES = 5;
        public const int GINTDEFCOUNTRYINDEX = 0;
        /// <summary>
        /// A new unit's UNITNUMBER is set to GINTMINUNITNO; GINTMAXUNITNO marks the top of that
        /// range.
        /// </summary>
        public const int GINTMINUNITNO = 1;
        public const int GINTMAXUNITNO = 7;
        /// <summary>
        /// Initial UNITPASSWORD written for every new unit, inserted as a quoted literal.
        /// </summary>
        public const string GSTRDEFUNITPASSWORD = "000000";
        public const int GINTDEFCREDID1TAGTYPEINDEX = 0;
        public const int GINTDEFCREDID2TAGTYPEINDEX = 2;
        public const string GSTRVALIDPASSWORDCHARS = "0123456789";

        /// <summary>
        /// Written verbatim into VISITORCALLRESPONSEKEYS of each new UNITSETTINGS row.
        /// </summary>
        public const string GSTRRESPONSEKEYS = "953721*";
        /// <summary>
        /// Written into ALTERNATEPREFIX of each new UNITSETTINGS row.
        /// </summary>
        public const int GINTDEFPREFIXLISTINDEX = 0;

        /// <summary>
        /// Table names. Besides appearing in SQL text, they are passed to SelectNextMaxRecordId to
        /// pick the RID of the row about to be inserted.
        /// </summary>
        public const string GSTRUNITS = "UNITS";
        public const string GSTRUNITSETTINGS = "UNITSETTINGS";
        public const string GSTRUNITGROUPMEMBER = "UNITGROUPMEMBER";
        public const string GSTRSCHEDULES = "SCHEDULES";
        public const string GSTRRELAYS = "RELAYS";
        public const string GSTRRELAYGROUPS = "RELAYGROUPS";
        public const string GSTRHOLIDAYS = "HOLIDAYS";
        public const string GSTRDOORS = "DOORS";
        public const string GSTRALARM = "ALARM";
        public const string GSTRTENANTS = "TENANTS";
        /// <summary>
        /// Holds TENANTGROUP in the singular, the same table that the default group insert names as
        /// TenantGroup.
        /// </summary>
        public const string GSTRTENANTGROUPS = "TENANTGROUP";
        public const string GSTRTENANTGROUPMEMBERS = "TENANTGROUPMEMBERS";
        public const string GSTRTENANTACCESS = "TENANTACCESS";
        public const string GSTRSENDPROGSTEPS = "SENDPROGSTEPS";
        public const string GSTRCONNECTSETTABLE = "CONNECTSET";
        public const string GSTRDIRECTORYCODE = "DIRECTORYCODE";
        public const string GSTRACCESSORYMODULES = "ACCESSORYMODULES";
        public const string GSTRUNITMESSAGES = "UNITMESSAGES";
        public const string GSTRMESSAGETYPES = "MESSAGETYPES";

        //  UNITS Columns
        public const string GSTRUNITSUNITKEY = "UNITKEY";
        /// <summary>
        /// UNITS column names. The unit insert spells its columns out as literal text, and only the
        /// table, UNITKEY and RID constants are used when reading the new key back.
        /// </summary>
        public const string GSTRUNITNAME = "UNITNAME";
        public const string GSTRUNITPASSWORD = "UNITPASSWORD";
        public const string GSTRUNITNUMBER = "UNITNUMBER";
        public const string GSTRPHONENUMBER = "PHONENUMBER";
        public const string GSTRCITY = "CITY";
        public const string GSTRSTATE = "STATE";
        public const string GSTRCOUNTRY = "COUNTRY";
        public const string GSTRDESCRIPTION = "DESCRIPTION";
        /// <summary>
        /// The code sets RID on insert but never supplies UNITKEY. That is why
        /// CreateNewEmptyAccessSystem looks the new UNITKEY up by this column.
        /// </summary>
        public const string GSTRUNITSRID = "RID";
        public const string GSTRUNITSLMDATE = "LASTMODIFIEDDATE";
        public const string GSTRUNITSMODIFIED = "MODIFIED";
        public const string GSTRUNITOLDPASSWORD = "UNITOLDPASSWORD";

        //  UNITSETTINGS Columns
        public const string GSTRUNITSETTINGSUNITKEY = "UNITKEY";
        /// <summary>
        /// UNITSETTINGS column names. The settings insert writes its column list literally, and
        /// DeleteAccessSystem uses only the UNITKEY constant of this group.
        /// </summary>
        public const string GSTRACCESSGRANTEDBEEPS = "ACCESSGRANTEDBEEPS";
        public const string GSTRANTIPASSBACK = "ANTIPASSBACK";
        public const string GSTRANTIPASSBACKINTERVAL = "ANTIPASSBACKINTERVAL";
        public const string GSTRANTIPASSBACKRESET = "ANTIPASSBACKRESET";
        public const string GSTRAUTOUNLOCKENABLED = "AUTOUNLOCKENABLED";
        public const string GSTRDAYLIGHTSAVINGS = "DAYLIGHTSAVINGS";
        public const string GSTRDIRECTCOMMANDS = "DIRECTCOMMANDS";
        public const string GSTRDISTINCTIVERING = "DISTINCTIVERING";
        public const string GSTRMAXDIGITSDIRECTORYCODE = "MAXDIGITSDIRECTORYCODE";
        public const string GSTRMAXDIGITSENTRYCODE = "MAXDIGITSENTRYCODE";
        public const string GSTRMAXKEYPADERRORS = "MAXKEYPADERRORS";
        public const string GSTRMAXRINGCOUNT = "MAXRINGCOUNT";
        public const string GSTROVERRIDE = "OVERRIDEANSWERSERVICERINGS";
        public const string GSTRPBXDIGIT = "PBXDIGIT";
        public const string GSTRRINGSBEFOREANSWER = "RINGSBEFOREANSWER";
        public const string GSTRSUPPORTCARDREADERS = "SUPPORTCARDREADERS";
        public const string GSTRSUPPORTRFRECEIVERS = "SUPPORTRFRECEIVERS";
        public const string GSTRTALKTIME = "TALKTIME";
        public const string GSTRTELCOMODE = "TELCOMODE";
        public const string GSTRVOICEMAIL = "VOICEMAIL";
        public const string GSTRVOLUMEMICROPHONE = "VOLUMEMICROPHONE";
        public const string GSTRVOLUMESPEAKER = "VOLUMESPEAKER";
        public const string GSTRALLDOOR = "ALLDOORACCESSMESSAGE";
        public const string GSTRMICSPEAKERECHO = "MICSPEAKERECHO";
        public const string GSTRRESIDENTECHO = "RESIDENTECHO";
        public const string GSTRTELCOECHO = "TELCOECHO";
        public const string GSTRSYSTEMBEEPLEVEL = "SYSTEMBEEPLEVEL";
        public const string GSTRSYSTEMSPEAKERLEVEL = "SYSTEMSPEAKERLEVEL";
        public const string GSTRTIMEZONEOFFSET = "TIMEZONEOFFSET";
        public const string GSTRIGNOREFACILITYCODE = "IGNOREFACILITYCODE";
        public const string GSTRCARDDEFAULTFACCODE = "CARDDEFAULTFACILITYCODE";
        public const string GSTRRFDEFAULTFACCODE = "RFDEFAULTFACILITYCODE";
        public const string GSTRCARDTYPE = "CARDTYPE";
        public const string GSTRRFTYPE = "RFTYPE";
        public const string GSTRRECORDDEACTIVATION = "RECORDDEACTIVATION";
        public const string GSTRDEACTIVATIONDATE = "DEACTIVATIONDATE";
        public const string GSTRDEACTIVATIONDAYS = "DEACTIVATIONDAYS";
        /// <summary>
        /// Same text as GSTRCONNECTSETTABLE: this one names a UNITSETTINGS column, the other names
        /// a table.
        /// </summary>
        public const string GSTRCONNECTSET = "CONNECTSET";
        public const string GSTRCONNECTSETRINGS = "CONNECTSETRINGS";
        public const string GSTRALTERNATEPREFIX = "ALTERNATEPREFIX";
        public const string GSTRVISITORCALLRESPONSEKEYS = "VISITORCALLRESPONSEKEYS";
        public const string GSTRONHOOK = "ONHOOK";
        public const string GSTROFFHOOK = "OFFHOOK";
        public const string GSTRCALLWAITING = "CALLWAITING";
        public const string GSTRALLOW26BITCARDS = "ALLOW26BITCARDS";
        public const string GSTRRETRYDELAY = "RETRYDELAY";
        public const string GSTRUNITSETTINGSRID = "RID";
        public const string GSTRUNITTYPE = "UNITTYPE";
        public const string GSTRMAXLINKID = "MAXLINKID";
        public const string GSTRMAXGROUPID = "MAXGROUPID";
        public const string GSTRMAXRID = "MAXRID";
        public const string GSTRUNITSETTINGSLMDATE = "LASTMODIFIEDDATE";

        //  UNITGROUPMEMBER Columns
        public const string GSTRUNITGROUPKEY = "UNITGROUPKEY";
        public const string GSTRUNITGROUPMEMBERUNITKEY = "UNITKEY";
        public const string GSTRUNITGROUPMEMBERRID = "RID";

        //  SCHEDULES Columns
        public const string GSTRSCHEDULESUNITKEY = "UNITKEY";
        /// <summary>
        /// These schedule constants are used to build both seeded schedule inserts column by
        /// column.
        /// </summary>
        public const string GSTRSCHEDULEID = "SCHEDULEID";
        public const string GSTRSCHEDULENAME = "SCHEDULENAME";
        public const string GSTRSCHEDULEDESCRIPTION = "DESCRIPTION";
        public const string GSTRSTARTTIME1 = "STARTTIME1";
        public const string GSTRSTARTTIME2 = "STARTTIME2";
        public const string GSTRSTARTTIME3 = "STARTTIME3";
        public const string GSTRENDTIME1 = "ENDTIME1";
        public const string GSTRENDTIME2 = "ENDTIME2";
        public const string GSTRENDTIME3 = "ENDTIME3";
        public const string GSTRDAYS1 = "DAYS1";
        public const string GSTRDAYS2 = "DAYS2";
        public const string GSTRDAYS3 = "DAYS3";
        public const string GSTRHOLIDAYS1 = "HOLIDAYS1";
        public const string GSTRHOLIDAYS2 = "HOLIDAYS2";
        public const string GSTRHOLIDAYS3 = "HOLIDAYS3";
        public const string GSTRSCHEDULESRID = "RID";
        public const string GSTRSCHEDULESLMDATE = "LASTMODIFIEDDATE";
        public const string GSTRSCHEDULESMODIFIED = "MODIFIED";

        //  RELAYS Columns
        public const string GSTRRELAYSUNITKEY = "UNITKEY";
        public const string GSTRRELAYID = "RELAYID";
        public const string GSTRRELAYNAME = "RELAYNAME";
        public const string GSTRACTIVATIONTIME = "ACTIVATIONTIME";
        public const string GSTRTYPE = "TYPE";
        public const string GSTRRELAYSRID = "RID";
        public const string GSTRRELAYSLMDATE = "LASTMODIFIEDDATE";
        public const string GSTRRELAYSMODIFIED = "MODIFIED";

        //  RELAYGROUPS Columns
        public const string GSTRRELAYGROUPSUNITKEY = "UNITKEY";
        public const string GSTRRELAYGROUPID = "RELAYGROUPID";
        public const string GSTRRELAYGROUPNAME = "RELAYGROUPNAME";
        public const string GSTRRELAYSSELECTED = "RELAYSSELECTED";
        public const string GSTRRELAYGROUPSRID = "RID";
        public const string GSTRRELAYGROUPSLMDATE = "LASTMODIFIEDDATE";
        public const string GSTRRELAYGROUPSMODIFIED = "MODIFIED";
        public const string GSTRAUTOSENSOR = "AUTOSENSOR";

        //  Holidays Columns
        public const string GSTRHOLIDAYSUNITKEY = "UNITKEY";
        public const string GSTRHOLIDAYNO = "HOLIDAYNO";
        public const string GSTRHOLIDAYNAME = "HOLIDAYNAME";
        public const string GSTRHOLIDAY = "HOLIDAY";
        public const string GSTRHOLIDAYDESCRIPTION = "DESCRIPTION";
        public const string GSTRHOLIDAYSRID = "RID";
        public const string GSTRHOLIDAYSLMDATE = "LASTMODIFIEDDATE";
        public const string GSTRHOLIDAYSMODIFIED = "MODIFIED";

        //  Doors Columns
        public const string GSTRDOORSUNITKEY = "UNITKEY";
        public const string GSTRDOORID = "DOORID";
        public const string GSTRDOORNAME = "DOORNAME";
        public const string GSTRDOORSRELAYGROUPID = "RELAYGROUPID";
        public const string GSTRDOORSSCHEDULEID = "SCHEDULEID";
        public const string GSTRUNLOCKSCHEDULEID = "UNLOCKSCHEDULEID";
        public const string GSTRACCMODULENAMES = "ACCMODULENAMES";
        /// <summary>
        /// New doors get -1 in both the exit device column and the door contact column.
        /// </summary>
        public const string GSTREXITDEVICEDOORS = "EXITDEVICE";
        public const string GSTRDOORCONTACTDOORS = "DOORCONTACT";
        public const string GSTRDOORSRID = "RID";
        public const string GSTRDOORSLMDATE = "LASTMODIFIEDDATE";
        public const string GSTRDOORSMODIFIED = "MODIFIED";
        public const string GSTRPOSTALLOCK = "POSTALLOCK";

        //  ALARMS Columns
        public const string GSTRALARMUNITKEY = "UNITKEY";
        public const string GSTRENABLEALARM1 = "ENABLEALARM1";
        public const string GSTRDOORHELDOPEN = "DOORHELDOPEN";
        public const string GSTRFORCEDOOROPEN = "FORCEDOOROPEN";
        public const string GSTRSTRIKESANDOUTALARM = "STRIKESANDOUTALARM";
        public const string GSTRALARMRID = "RID";
        public const string GSTRALARMLMDATE = "LASTMODIFIEDDATE";
        public const string GSTRALARMMODIFIED = "MODIFIED";
        public const string GSTRENABLEALARM2 = "ENABLEALARM2";
        public const string GSTRENABLEALARM3 = "ENABLEALARM3";
        public const string GSTRFULL1 = "FULL1";
        public const string GSTRFULL2 = "FULL2";
        public const string GSTRFULL3 = "FULL3";

        //  Tenants Columns
        public const string GSTRTENANTSUNITKEY = "UNITKEY";
        public const string GSTRTENANTID = "TENANTID";
        public const string GSTRLASTNAME = "LASTNAME";
        public const string GSTRFIRSTNAME = "FIRSTNAME";
        /// <summary>
        /// The constant name differs from its value; it maps to MIDDLEINITIAL, the column the
        /// tenant insert also writes.
        /// </summary>
        public const string GSTRMIDDLENAME = "MIDDLEINITIAL";
        public const string GSTRNAMEATUNIT = "NAMEATUNIT";
        /// <summary>
        /// The seeded tenant stores the default tenant group's RID in this column.
        /// </summary>
        public const string GSTRTENANTSGROUPID = "GROUPID";
        public const string GSTRADDRESS = "ADDRESS";
        public const string GSTRSUITENO = "SUITENO";
        public const string GSTRPHONENO = "PHONENO";
        public const string GSTREXTN = "EXTN";
        public const string GSTRTIMEDELAY = "TIMEDELAY";
        public const string GSTRACTIVETENANT = "ACTIVETENANT";
        public const string GSTRACTIVESTARTTIME = "ACTIVESTARTTIME";
        public const string GSTRACTIVEENDTIME = "ACTIVEENDTIME";
        public const string GSTRSCHEDULE = "SCHEDULE";
        public const string GSTRENTRYCODE = "ENTRYCODE";
        public const string GSTRCREDID1 = "CREDENTIALID1";
        public const string GSTRCREDID2 = "CREDENTIALID2";
        public const string GSTRUSERDEFINED1 = "USERDEFINED1";
        public const string GSTRUSERDEFINED2 = "USERDEFINED2";
        public const string GSTRUSERDEFINED3 = "USERDEFINED3";
        public const string GSTRUSERDEFINED4 = "USERDEFINED4";
        /// <summary>
        /// A column named DOORS, the same text as the DOORS table constant GSTRDOORS.
        /// </summary>
        public const string GSTRTENANTDOORS = "DOORS";
        public const string GSTRPICTUREPATH = "PICTUREPATH";
        public const string GSTRTENANTSRID = "RID";
        public const string GSTRTENANTSLMDATE = "LASTMODIFIEDDATE";
        public const string GSTRTENANTSMODIFIED = "MODIFIED";
        public const string GSTRLINKCODE = "LINKCODE";
        public const string GSTRRESIDENT = "RESIDENT";

        //  TENANTGROUP Columns
        public const string GSTRTENANTGROUPSUNITKEY = "UNITKEY";
        public const string GSTRGROUPID = "GROUPID";
        public const string GSTRTENANTGROUPNAME = "TENANTGROUPNAME";
        public const string GSTRTENANTGROUPSRID = "RID";
        public const string GSTRTENANTGROUPSLMDATE = "LASTMODIFIEDDATE";

        //  TENANTGROUPMEMBERS Columns
        public const string GSTRTENANTGROUPMEMBERSUNITKEY = "UNITKEY";
        public const string GSTRTENANTGROUPMEMBERSGROUPID = "GROUPID";
        public const string GSTRTENANTGROUPMEMBERSTENANTID = "TENANTID";
        public const string GSTRTENANTGROUPMEMBERSRID = "RID";
        public const string GSTRTENANTGROUPMEMBERSLMDATE = "LASTMODIFIEDDATE";

        //  TENANTACCESS Columns
        public const string GSTRTENANTACCESSUNITKEY = "UNITKEY";
        public const string GSTRTENANTACCESSTENANTID = "TENANTID";
        public const string GSTRTENANTACCESSTAGTYPE = "TAGTYPE";
        public const string GSTRTENANTACCESSCARDTYPE = "CARDTYPE";
        public const string GSTRIDCODE = "IDCODE";
        public const string GSTRSEQUENCECODE = "SEQUENCECODE";
        public const string GSTRFACILITYCODE = "FACILITYCODE";
        public const string GSTRPINNO = "PINNO";
        public const string GSTRBUTTONNO = "BUTTONNO";
        public const string GSTRTENANTACCESSRID = "RID";
        public const string GSTRTENANTACCESSLMDATE = "LASTMODIFIEDDATE";

        /// <summary>
        /// Name and description of schedule ID 1, which every seeded door uses as its SCHEDULEID.
        /// </summary>
        public const string GSTRNORESTRICTION = "Full Access";
        public const string GSTRNORESTRICTIONDESC = "This Time Zone allows 24*7 access.";

        /// <summary>
        /// Name and description of schedule ID 0, which is seeded with no time windows.
        /// </summary>
        public const string GSTRFULLRESTRICTION = "No Access";
        public const string GSTRFULLRESTRICTIONDESC = "This Time Zone allows no access.";

        //  SENDPROGSTEPS Columns
        public const string GSTRSENDPROGSTEPSUNITKEY = "UNITKEY";
        public const string GSTRSENDPROGSTEPSRID = "RID";
        public const string GSTRTABLENO = "TABLENO";
        public const string GSTRRECORDNO = "RECORDNO";
        public const string GSTRSTEPID = "STEPID";
        public const string GSTRSTEP = "STEP";
        public const string GSTRADDFLAG = "ADDFLAG";
        public const string GSTRRESPONSE = "RESPONSE";

        //  DIRECTORYCODE Columns
        public const string GSTRDIRECTORYCODEUNITKEY = "UNITKEY";
        public const string GSTRDIRECTORYCODETENANTID = "TENANTID";
        public const string GSTRDIRECTORYCODEDIRECTORYCODE = "DIRECTORYCODE";
        public const string GSTREXTNDIALINGDELAY = "EXTENSIONDIALINGDELAY";
        public const string GSTRDONOTDISTURB = "DONOTDISTURB";
        public const string GSTRDONOTDISTURBSCHEDULE = "DONOTDISTURBSCHEDULE";
        public const string GSTRCF = "CALLFORWARDING";
        public const string GSTRCFPHONENO = "CALLFORWARDINGPHONENUMBER";
        public const string GSTRCFPHONEEXTENSION = "CALLFORWARDINGPHONEEXTENSION";
        public const string GSTRCFEXTNDIALINGDELAY = "CALLFORWARDINGEXTENSIONDIALINGDELAY";
        public const string GSTRCFSCHEDULE = "CALLFORWARDINGSCHEDULE";
        public const string GSTRDIRECTORYCODERID = "RID";
        public const string GSTRDIRECTORYCODELMDATE = "LASTMODIFIEDDATE";
        public const string GSTRDIRECTORYCODEMODIFIED = "MODIFIED";

        //  ACCESSORYMODULES Columns
        public const string GSTRACCMODUNITKEY = "UNITKEY";
        public const string GSTRMODULESNAME = "MODULENAME";
        public const string GSTRMODULEID = "MODULEID";
        public const string GSTRMODULETYPE = "MODULETYPE";
        public const string GSTRACCMODANTIPASSBACKTYPE = "ANTIPASSBACKTYPE";
        public const string GSTRACCMODRID = "RID";
        public const string GSTRACCMODLMDATE = "LASTMODIFIEDDATE";

        //  UNITMESSAGES Columns
        public const string GSTRUNITMESSAGESUNITKEY = "UNITKEY";
        /// <summary>
        /// Holds the RID of the MESSAGETYPES row that each seeded message belongs to.
        /// </summary>
        public const string GSTRMESSAGETYPEKEY = "MESSAGETYPEKEY";
        public const string GSTRMESSAGE = "MESSAGE";
        public const string GSTRDISPLAYOPT = "DISPLAYOPT";
        public const string GSTRUSEDEFAULTS = "USEDEFAULTS";

        //  MESSAGETYPES Columns
        public const string GSTRMESSAGETYPESRID = "RID";
        public const string GSTRMESSAGETYPESDEFAULTMSG = "DEFAULTMESSAGE";

        /// <summary>
        /// Passes the connection string to the base repository unchanged; no connection or
        /// transaction is opened here.
        /// </summary>
        public AccessSystemRepository(string connection)
            : base(connection)
        {
        }

        /// <summary>
        /// Creates a unit and all its default child rows in one transaction and returns the new
        /// UNITKEY as text. Every insert after the first depends on that key, so the UNITS row must
        /// be written and read back first. Any exception, including ApplicationException from a
        /// zero-row insert, is logged, rolled back and rethrown. CommitTransaction runs only after
        /// the whole try body completes.
        /// </summary>
        public string CreateNewEmptyAccessSystem(string unitName, string unitType)
        {
            // Stays null until the key is read back; it is returned only when the method succeeds.
            string unitKey = null;
            try
            {
                // The inserts and the lookups marked transaction: true below run in this
                // transaction, so each lookup can see rows written earlier in it.
                BeginTransaction();
                // The RID for the new UNITS row is chosen before the insert and reused afterwards
                // to find the row again.
                int unitsRid = SelectNextMaxRecordId(AccessSystemRepository.GSTRUNITS, true);
                // Only unitName is escaped. A name like O'Neil becomes O''Neil inside the quoted
                // literal, and a null name yields '' because null concatenates as empty text.
                // UNITNUMBER gets GINTMINUNITNO (1) and MODIFIED gets GINTADD (2); UNITKEY is left
                // for the database to assign.
                string sqlInsertUnitsTable = "Insert into UNITS(UNITNAME, UNITPASSWORD, UNITNUMBER, PHONENUMBER, CITY, STATE, COUNTRY, DESCRIPTION, RID, LASTMODIFIEDDATE, MODIFIED) " +
                    "values('" + EscapeSqlString(unitName) + "', '" + AccessSystemRepository.GSTRDEFUNITPASSWORD +
                    "', " + AccessSystemRepository.GINTMINUNITNO +
                    ", '', '', 'Minnesota', 'USA', '', " + unitsRid + ", Now(), " + AccessSystemRepository.GINTADD + ")";
                // iRetVal is the affected row count; it is checked together with the key that is
                // read back below.
                int iRetVal = ExecuteTransactionalUpdate(sqlInsertUnitsTable);

                // Reads back the key the database assigned by matching the RID used in the insert.
                string SqlForMaxId = "Select " + GSTRUNITSUNITKEY + " from " + GSTRUNITS +
                                     " where " + GSTRUNITSRID + " = " + unitsRid;
                unitKey = SelectSingleItem(SqlForMaxId, transaction: true);

                // If either check fails there is no usable unit row, so nothing else may be
                // inserted. The thrown exception then passes through the catch block below, which
                // logs it and rolls back.
                if (string.IsNullOrEmpty(unitKey) || iRetVal == 0)
                {
                    RollbackTransaction();
                    throw new ApplicationException("Failed inserting new unit.");
                }

                // The settings row takes its own RID from UNITSETTINGS. unitKey is concatenated
                // unquoted, as a numeric value.
                int unitSRid = SelectNextMaxRecordId(AccessSystemRepository.GSTRUNITSETTINGS, true);

                // Values are positional and must line up one for one with the column list. Only
                // unitType comes from the caller and is escaped; every other value is a fixed
                // default, including GINTDEFPREFIXLISTINDEX and GSTRRESPONSEKEYS. The UNITTYPE
                // stored here is what the LCD lookup later joins on.
                string SqlInsertUnitSettings = "Insert into UNITSETTINGS(UNITKEY, ACCESSGRANTEDBEEPS, ANTIPASSBACK, " +
                                              "ANTIPASSBACKINTERVAL, ANTIPASSBACKRESET, AUTOUNLOCKENABLED, DAYLIGHTSAVINGS, " +
                                              "DIRECTCOMMANDS, DISTINCTIVERING, MAXDIGITSDIRECTORYCODE, MAXDIGITSENTRYCODE, " +
                                              "MAXKEYPADERRORS, MAXRINGCOUNT, OVERRIDEANSWERSERVICERINGS, PBXDIGIT, RINGSBEFOREANSWER, " +
                                              "SUPPORTCARDREADERS, SUPPORTRFRECEIVERS, TALKTIME, TELCOMODE, VOICEMAIL, VOLUMEMICROPHONE, VOLUMESPEAKER, " +
                                              "TIMEZONEOFFSET, IGNOREFACILITYCODE, RECORDDEACTIVATION, DEACTIVATIONDATE, " +
                                              "DEACTIVATIONDAYS, CONNECTSET, CONNECTSETRINGS, ALTERNATEPREFIX, VISITORCALLRESPONSEKEYS, " +
                                              "ONHOOK, OFFHOOK, CALLWAITING, RETRYDELAY, RID, CredentialTypes,UNITTYPE,SYSTEMBEEPLEVEL,SYSTEMSPEAKERLEVEL,ALLDOORACCESSMESSAGE,ModemSpeed) values (" +
                                              unitKey + ", True, '00', 3, 1, True, True, True, 1, 3, 4, 3, 5, 0, '', 5, NULL, NULL, 60, True, False, 5, 5, NULL, True, 0, Now(), " +
                                              "30, '', 2, " + AccessSystemRepository.GINTDEFPREFIXLISTINDEX + ", '" + AccessSystemRepository.GSTRRESPONSEKEYS + "', 30, 30, True, 10, " +
                                              unitSRid + ", '','" + EscapeSqlString(unitType) + "', 2, 2, 0, 'MAX')";

                iRetVal = ExecuteTransactionalUpdate(SqlInsertUnitSettings);
                // A zero row count rolls back and throws through AssertSuccessfulInsert. The same
                // check follows every insert below except the message inserts.
                AssertSuccessfulInsert(iRetVal, "Failure creating Unit Settings");

                int iRID;

                // iRID is kept after this insert because the seeded tenant stores it as its
                // GroupID.
                iRID = SelectNextMaxRecordId(AccessSystemRepository.GSTRTENANTGROUPS, true);
                // The default group is named Everyone, with GroupID 0, IsGroupZero 1 and all four
                // door schedule IDs set to 0.
                string sqlInsTenantGroup = "INSERT INTO TenantGroup (UnitKey, RID, GroupName, Description, " +
                    "DoorScheduleID1, DoorScheduleID2, DoorScheduleID3, DoorScheduleID4, " +
                    "IsGroupZero, LastModifiedDate, GroupID)" +
                    "VALUES (" + unitKey + "," + iRID + ", " +
                    "'Everyone', 'Default Group', " +
                    "0,0,0,0,1,Now(), 0) ";
                iRetVal = ExecuteTransactionalUpdate(sqlInsTenantGroup);
                AssertSuccessfulInsert(iRetVal, "Failure creating Tenant Group");


                // This RID is kept too, because the tenant row links to the directory code through
                // it.
                int iRIDDirCode = SelectNextMaxRecordId(AccessSystemRepository.GSTRDIRECTORYCODE, true);
                // DirectoryCode is -1, with do-not-disturb and call forwarding both off (No) and
                // both time delays set to 2.
                string insertDefaultDirCode = "INSERT INTO DirectoryCode (" +
                    "UnitKey, RID, DirectoryCode, " +
                    "LastModifiedDate, " +
                    "IsDNDChecked, IsCFChecked, CFTimeDelay, TimeDelay, " +
                    "DNDScheduleID, CFScheduleID)" +
                    "VALUES (" + unitKey + "," + iRIDDirCode + ", -1, Now()" +
                    ",No, No, 2, 2, 0, 0) ";

                iRetVal = ExecuteTransactionalUpdate(insertDefaultDirCode);
                AssertSuccessfulInsert(iRetVal, "Failure creating Directory Code");

                // Create Tenant
                int iRIDTenant = SelectNextMaxRecordId(AccessSystemRepository.GSTRTENANTS, true);
                // A single active resident tenant named Resident. GroupID is the default group's
                // RID (iRID) and DirectoryCode is the directory code's RID (iRIDDirCode). Its four
                // door schedules are 0 and most personal fields are NULL.
                string SqlInsertTenant1 = "INSERT INTO TENANTS ( " +
                    "UnitKey, LastName, FirstName, MiddleInitial, NameAtUnit, GroupID, " +
                    "ActiveTenant, Address, State, City, ActiveStartTime, ActiveEndTime, " +
                    " EntryCode, CredentialID1, CredentialID2, UserDefined1, UserDefined2, UserDefined3, " +
                    "UserDefined4, PicturePath, DoorSchedule1, DoorSchedule2, DoorSchedule3, " +
                    " DoorSchedule4, RID, LastModifiedDate, LinkCode, Resident, DirectoryCode) " +
                    "VALUES ( " + unitKey + ", 'Resident', " +
                    " NULL, " +
                    " NULL, " +
                    " NULL, " + iRID +
                    " , 1, NULL, NULL, NULL, NULL, NULL, " +
                    "NULL, NULL, NULL, NULL, NULL, NULL, " +
                    "NULL, NULL, 0, 0, 0, " +
                    "0, " + iRIDTenant + ", Now(), NULL,1, " + iRIDDirCode + ")";
                iRetVal = ExecuteTransactionalUpdate(SqlInsertTenant1);
                AssertSuccessfulInsert(iRetVal, "Failure creating Tenant");

                // One relay group per relay, where group i selects only relay i. With four relays,
                // RELAYSSELECTED is 1000, 0100, 0010 and 0001 for groups 1 to 4.
                for (int i = 1; i <= AccessSystemRepository.GINTNUMRELAYS; i++)
                {
                    string relaysSelected = GetRelaysSelectedAsString(i);

                    // A RID is fetched on each pass, after the previous group has been inserted,
                    // rather than once for the whole loop.
                    int iRIDRelayGroup = SelectNextMaxRecordId(AccessSystemRepository.GSTRRELAYGROUPS, true);

                    // RelayGroupID is the loop index, so IDs run from 1 through GINTNUMRELAYS; the
                    // doors created below refer to these IDs.
                    var sqlInsRelayGroups = "Insert into RelayGroups(UnitKey,RelayGroupID,RelayGroupName,RelaysSelected, RID,LastModifiedDate,AutoSensor) values(" +
                                            unitKey + "," + i + ",'Relay Group " + i + "','" + relaysSelected + "','" + iRIDRelayGroup + "', Now(), False)";

                    iRetVal = ExecuteTransactionalUpdate(sqlInsRelayGroups);
                    AssertSuccessfulInsert(iRetVal, $"Failure creating relay group {i}");
                }

                // Five entries from GSTRMODULETYPES, indexed by module ID in the loop below.
                string[] moduleTypes = GSTRMODULETYPES.Split(new char[] { '|' });
                // Inclusive bound: with GINTNUMDEVICES = 4 this makes module IDs 0 to 4. ID 0 is
                // named Main Keypad with type Keypad; IDs 1 to 4 are Device 1 to Device 4 with
                // type No Device.
                for (int i = 0; i <= AccessSystemRepository.GINTNUMDEVICES; i++)
                {
                    int iRIDAccMod = SelectNextMaxRecordId(AccessSystemRepository.GSTRACCESSORYMODULES, true);
                    string sqlInsAccMods = "Insert into ACCESSORYMODULES(UNITKEY, MODULENAME, MODULEID, MODULETYPE, RID, LASTMODIFIEDDATE, ANTIPASSBACKTYPE) Values (" + unitKey + ", '" +
                                           (i == 0 ? "Main Keypad" : "Device " + i) + "', " + i + ", '" + moduleTypes[i] + "', " + iRIDAccMod + ", Now(), " + 0 + ")";

                    iRetVal = ExecuteTransactionalUpdate(sqlInsAccMods);
                    AssertSuccessfulInsert(iRetVal, $"Failure creating accessory module {i}");
                }

                // Doors run from 1 to GINTNUMDOORS, and only door 1 gets POSTALLOCK True.
                for (int i = 1; i <= AccessSystemRepository.GINTNUMDOORS; i++)
                {
                    string sqlPostAlarm;
                    if (i == 1)
                    {
                        sqlPostAlarm = "True";
                    }
                    else
                    {
                        sqlPostAlarm = "False";
                    }
                    int iRIDDoor = SelectNextMaxRecordId(AccessSystemRepository.GSTRDOORS, true);
                    // Each door uses schedule ID 1, the Full Access schedule inserted later in
                    // this same transaction. It also gets relay group i, -1 for exit device and
                    // door contact, and MODIFIED set to GINTADD.
                    string sqlInsDoors = "Insert into " + AccessSystemRepository.GSTRDOORS + "(UNITKEY, " + AccessSystemRepository.GSTRDOORID + ", " +
                                         AccessSystemRepository.GSTRDOORNAME + ", " + AccessSystemRepository.GSTRDOORSSCHEDULEID + ", " + AccessSystemRepository.GSTREXITDEVICEDOORS + ", " +
                                         AccessSystemRepository.GSTRDOORCONTACTDOORS + ", " + AccessSystemRepository.GSTRDOORSRELAYGROUPID + ", " + AccessSystemRepository.GSTRDOORSRID + ", " +
                                         AccessSystemRepository.GSTRDOORSLMDATE + ", " + AccessSystemRepository.GSTRDOORSMODIFIED + ", " + AccessSystemRepository.GSTRPOSTALLOCK + ") Values (" +
                                         unitKey + ", " + i + ", 'Door " + i + "', 1, -1, -1, " + i + ", " + iRIDDoor + ", Now(), " +
                                         AccessSystemRepository.GINTADD + ", " + sqlPostAlarm + ")";

                    iRetVal = ExecuteTransactionalUpdate(sqlInsDoors);
                    AssertSuccessfulInsert(iRetVal, $"Failure creating door {i}");
                }

                // Relays run from 1 to GINTNUMRELAYS. Each is named Relay i, with TYPE 1,
                // ACTIVATIONTIME 10 and MODIFIED set to GINTADD.
                for (int i = 1; i <= AccessSystemRepository.GINTNUMRELAYS; i++)
                {
                    int iRIDRelay = SelectNextMaxRecordId(AccessSystemRepository.GSTRRELAYS, true);
                    string sqlInsRelay = "Insert into " + AccessSystemRepository.GSTRRELAYS + "(" + AccessSystemRepository.GSTRRELAYSUNITKEY + ", " + AccessSystemRepository.GSTRRELAYID + ", " +
                                         AccessSystemRepository.GSTRRELAYNAME + ", " + AccessSystemRepository.GSTRRELAYSRID + ", " + AccessSystemRepository.GSTRTYPE + "," +
                                         AccessSystemRepository.GSTRACTIVATIONTIME + "," + AccessSystemRepository.GSTRRELAYSLMDATE + ", " + AccessSystemRepository.GSTRRELAYSMODIFIED + ") values(" + unitKey + ", " + i + ", 'Relay " + i +
                                         "', " + iRIDRelay + ",1,10, Now(), " + AccessSystemRepository.GINTADD + ")";

                    iRetVal = ExecuteTransactionalUpdate(sqlInsRelay);
                    AssertSuccessfulInsert(iRetVal, $"Failure creating relay {i}");
                }

                // Two schedules follow for this unit. ID 0, No Access, has NULL start and end
                // times, days '0' and holiday flags 0. ID 1, Full Access, is inserted next.
                int iRIDSched = SelectNextMaxRecordId(AccessSystemRepository.GSTRSCHEDULES, true);
                string sqlInsertNoAccessSched = "Insert into " + AccessSystemRepository.GSTRSCHEDULES + " (" + AccessSystemRepository.GSTRSCHEDULESUNITKEY + ", " + AccessSystemRepository.GSTRSCHEDULEID + ", "
                                                + AccessSystemRepository.GSTRSCHEDULENAME + ", " + AccessSystemRepository.GSTRSCHEDULEDESCRIPTION + ", " + AccessSystemRepository.GSTRSTARTTIME1 + ", "
                                                + AccessSystemRepository.GSTRSTARTTIME2 + ", " + AccessSystemRepository.GSTRSTARTTIME3 + ", " + AccessSystemRepository.GSTRENDTIME1 + ", "
                                                + AccessSystemRepository.GSTRENDTIME2 + ", " + AccessSystemRepository.GSTRENDTIME3 + ", " + AccessSystemRepository.GSTRDAYS1 + ", " + AccessSystemRepository.GSTRDAYS2 + ", "
                                                + AccessSystemRepository.GSTRDAYS3 + ", " + AccessSystemRepository.GSTRHOLIDAYS1 + ", " + AccessSystemRepository.GSTRHOLIDAYS2 + ", " + AccessSystemRepository.GSTRHOLIDAYS3 + ", "
                                                + AccessSystemRepository.GSTRSCHEDULESRID + ", " + AccessSystemRepository.GSTRSCHEDULESLMDATE + ", " + AccessSystemRepository.GSTRSCHEDULESMODIFIED + ") " + "Values(" + unitKey + ", 0, '" + AccessSystemRepository.GSTRFULLRESTRICTION
                                                + "', '" + AccessSystemRepository.GSTRFULLRESTRICTIONDESC + "', Null, Null, Null, Null, Null, Null, '0', '0', '0', 0, 0, 0, "
                                                + iRIDSched + ", Now(), " + AccessSystemRepository.GINTADD + ")";
                iRetVal = ExecuteTransactionalUpdate(sqlInsertNoAccessSched);
                AssertSuccessfulInsert(iRetVal, "Failure creating Schedule 1");

                int iRIDSched1 = SelectNextMaxRecordId(AccessSystemRepository.GSTRSCHEDULES, true);
                // Full Access fills all three windows with 00:00 to 23:59, days '1234567' and
                // holiday flags 1, matching its 24*7 description.
                string sqlInsertFullAccessSched = "Insert into " + AccessSystemRepository.GSTRSCHEDULES + " (" + AccessSystemRepository.GSTRSCHEDULESUNITKEY + ", " + AccessSystemRepository.GSTRSCHEDULEID + ", "
                                                  + AccessSystemRepository.GSTRSCHEDULENAME + ", " + AccessSystemRepository.GSTRSCHEDULEDESCRIPTION + ", " + AccessSystemRepository.GSTRSTARTTIME1 + ", "
                                                  + AccessSystemRepository.GSTRSTARTTIME2 + ", " + AccessSystemRepository.GSTRSTARTTIME3 + ", " + AccessSystemRepository.GSTRENDTIME1 + ", "
                                                  + AccessSystemRepository.GSTRENDTIME2 + ", " + AccessSystemRepository.GSTRENDTIME3 + ", " + AccessSystemRepository.GSTRDAYS1 + ", " + AccessSystemRepository.GSTRDAYS2 + ", "
                                                  + AccessSystemRepository.GSTRDAYS3 + ", " + AccessSystemRepository.GSTRHOLIDAYS1 + ", " + AccessSystemRepository.GSTRHOLIDAYS2 + ", " + AccessSystemRepository.GSTRHOLIDAYS3 + ", "
                                                  + AccessSystemRepository.GSTRSCHEDULESRID + ", " + AccessSystemRepository.GSTRSCHEDULESLMDATE + ", " + AccessSystemRepository.GSTRSCHEDULESMODIFIED + ") " + "Values(" + unitKey + ", 1, '" + AccessSystemRepository.GSTRNORESTRICTION
                                                  + "', '" + AccessSystemRepository.GSTRNORESTRICTIONDESC + "', '00:00', '00:00', '00:00'"
                                                  + ", '23:59', '23:59', '23:59', '1234567'"
                                                  + ", '1234567', '1234567', 1, 1"
                                                  + ", 1, " + iRIDSched1 + ", Now(), " + AccessSystemRepository.GINTADD + ")";
                iRetVal = ExecuteTransactionalUpdate(sqlInsertFullAccessSched);
                AssertSuccessfulInsert(iRetVal, "Failure creating Schedule 2");

                //Insert into alarm table
                int iRIDAlarm = SelectNextMaxRecordId(AccessSystemRepository.GSTRALARM, true);
                // One alarm row per unit. The three door alarm fields are NULL, ENABLEALARM1 to 3
                // are False, FULL1 to 3 are True, and MODIFIED is set to the literal 1.
                string sqlInsAlarm = "INSERT INTO " + GSTRALARM + "(" + GSTRALARMUNITKEY + ", " +
                    GSTRDOORHELDOPEN + ", " + GSTRFORCEDOOROPEN + ", " + GSTRSTRIKESANDOUTALARM + ", " +
                    GSTRENABLEALARM1 + ", " + GSTRENABLEALARM2 + ", " + GSTRENABLEALARM3 + ", " +
                    GSTRFULL1 + ", " + GSTRFULL2 + ", " + GSTRFULL3 + ", " +
                    GSTRALARMRID + ", " + GSTRALARMLMDATE + ", " + GSTRALARMMODIFIED + ")" +
                    " VALUES (" + unitKey + ", " +
                    "Null, Null, Null, False, False, False, True, True, True, " +
                    iRIDAlarm + ", Now(), 1)";

                iRetVal = ExecuteTransactionalUpdate(sqlInsAlarm);
                AssertSuccessfulInsert(iRetVal, "Failure creating Alarm");

                //Insert default firmware record in Firmware Table
                int iRIDFirmware = SelectNextMaxRecordId("Firmware", true);
                // Firmware row with sendupdate false and empty current and apply versions. The
                // table name is written as a literal here rather than taken from a constant.
                string SqlInsFirmware = "Insert into Firmware (unitkey, sendupdate, currentversion, applyversion, RID) " +
                    $"values ({unitKey}, false, '', '', {iRIDFirmware})";

                iRetVal = ExecuteTransactionalUpdate(SqlInsFirmware);
                AssertSuccessfulInsert(iRetVal, "Failure creating firmware");

                // Finds out whether this unit's type has an LCD by joining the settings row
                // inserted above to UnitTypes on the type description. It must run after the
                // settings insert, and inside the transaction, to see that row.
                var SqlForLCD = "SELECT LCD FROM UnitSettings, UnitTypes WHERE UnitType = Description AND UnitKey=" + unitKey;
                string hasLCD = SelectSingleItem(SqlForLCD, transaction: true);
                // Messages are seeded only when the LCD value's text reads true, in any letter
                // case.
                if (hasLCD.ToLowerInvariant() == "true")
                {
                    var SqlMessageTypes = string.Format("Select {0} from {1}", AccessSystemRepository.GSTRMESSAGETYPESRID, AccessSystemRepository.GSTRMESSAGETYPES);
                    // Reads every message type; an empty result skips seeding.
                    DataTable messageTypes = ExecuteSelect(SqlMessageTypes);
                    if (messageTypes.Rows.Count > 0)
                    {
                        foreach (DataRow messageType in messageTypes.Rows)
                        {
                            // The first column of each row, the message type RID, converted to int
                            // with ToValueOrDefault.
                            int messageTypesRid = messageType[0].ToValueOrDefault<int>();
                            // Creates one UNITMESSAGES row per message type with an empty message.
                            // string.Format renders the two true arguments as True for DISPLAYOPT
                            // and USEDEFAULTS.
                            var InsertUnitMessage = string.Format(
                                "Insert into {0} ({1}, {2}, {3}, {4}, {5}) Values ({6}, {7}, '', {8}, {9})",
                                AccessSystemRepository.GSTRUNITMESSAGES,
                                AccessSystemRepository.GSTRUNITMESSAGESUNITKEY,
                                AccessSystemRepository.GSTRMESSAGETYPEKEY,
                                AccessSystemRepository.GSTRMESSAGE,
                                AccessSystemRepository.GSTRDISPLAYOPT,
                                AccessSystemRepository.GSTRUSEDEFAULTS,
                                unitKey, messageTypesRid, true, true);
                            // These row counts are not passed to AssertSuccessfulInsert, so a
                            // zero-row message insert does not stop the creation.
                            ExecuteTransactionalUpdate(InsertUnitMessage);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged before rolling back; throw; then rethrows the
                // original exception with its stack trace.
                LogHelper.AddLog(ex.Message);
                RollbackTransaction();
                throw;
            }
            // Reached only when the try block finishes, so all inserts above are committed
            // together.
            CommitTransaction();

            return unitKey;
        }

        /// <summary>
        /// Deletes rows keyed by the given UNITKEY from firmware, alarm, schedules, relays, doors,
        /// accessory modules, relay groups, tenants, directory codes, tenant groups, unit settings
        /// and finally units, all in one transaction.
        /// </summary>
        public void DeleteAccessSystem(string unitKey)
        {
            long unitKeyValue;
            // The key is spliced into every WHERE clause below, so it must parse as a long. Text
            // such as "12a" or an empty string is rejected before any transaction starts.
            if (!long.TryParse(unitKey, out unitKeyValue))
            {
                throw new ArgumentException("Invalid unit key.", nameof(unitKey));
            }

            try
            {
                BeginTransaction();

                //Delete from Firmware Table
                string SqlDeleteFirmWare = "Delete from Firmware" +
                                      " WHERE UnitKey = " + unitKey;

                //Delete from alarm table
                string SqlDeleteAlarm = "Delete from " + GSTRALARM +
                                      " WHERE " + GSTRALARMUNITKEY + " = " + unitKey;

                //Delete from Schedules
                string SqlDeleteSched = "Delete from " + GSTRSCHEDULES +
                                      " WHERE " + GSTRSCHEDULESUNITKEY + " = " + unitKey;

                //Delete from Relays
                string SqlDeleteRelay = "Delete from " + GSTRRELAYS +
                                      " WHERE " + GSTRRELAYSUNITKEY + " = " + unitKey;

                //Delete from Doors
                string SqlDeleteDoors = "Delete from " + GSTRDOORS +
                                      " WHERE " + GSTRDOORSUNITKEY + " = " + unitKey;

                //Delete from AccessoryModules
                string SqlDeleteAccMod = "Delete from " + GSTRACCESSORYMODULES +
                                      " WHERE " + GSTRACCMODUNITKEY + " = " + unitKey;

                //Delete from RelayGroups
                string SqlDeleteRelayGroup = "Delete from " + GSTRRELAYGROUPS +
                                      " WHERE " + GSTRRELAYGROUPSUNITKEY + " = " + unitKey;

                //Delete from Tenants
                string SqlDeleteTenants = "Delete from " + GSTRTENANTS +
                                      " WHERE " + GSTRTENANTSUNITKEY + " = " + unitKey;

                //Delete from DirectoryCode
                string SqlDeleteDirCode = "Delete from " + GSTRDIRECTORYCODE +
                                      " WHERE " + GSTRDIRECTORYCODEUNITKEY + " = " + unitKey;

                //Delete from TenantGroup
                string SqlDeleteTenantGroup = "Delete from " + GSTRTENANTGROUPS +
                                      " WHERE " + GSTRTENANTGROUPSUNITKEY + " = " + unitKey;

                //Delete from UnitSettings
                string SqlDeleteUnitSetting = "Delete from " + GSTRUNITSETTINGS +
                                      " WHERE " + GSTRUNITSETTINGSUNITKEY + " = " + unitKey;

                // UNITS is deleted after every other table keyed by UNITKEY, so the parent row
                // goes last.
                string SqlDeleteUnits = "Delete from " + GSTRUNITS +
                                      " WHERE " + GSTRUNITSUNITKEY + " = " + unitKey;

                // The twelve statements run in the order listed and their row counts are ignored,
                // so a table with no rows for this unit simply deletes nothing.
                int results;
                results = ExecuteTransactionalUpdate(SqlDeleteFirmWare);
                results = ExecuteTransactionalUpdate(SqlDeleteAlarm);
                results = ExecuteTransactionalUpdate(SqlDeleteSched);
                results = ExecuteTransactionalUpdate(SqlDeleteRelay);
                results = ExecuteTransactionalUpdate(SqlDeleteDoors);
                results = ExecuteTransactionalUpdate(SqlDeleteAccMod);
                results = ExecuteTransactionalUpdate(SqlDeleteRelayGroup);
                results = ExecuteTransactionalUpdate(SqlDeleteTenants);
                results = ExecuteTransactionalUpdate(SqlDeleteDirCode);
                results = ExecuteTransactionalUpdate(SqlDeleteTenantGroup);
                results = ExecuteTransactionalUpdate(SqlDeleteUnitSetting);
                results = ExecuteTransactionalUpdate(SqlDeleteUnits);
            }
            catch (Exception)
            {
                // A failing statement undoes all earlier deletes in this call before the exception
                // is rethrown.
                RollbackTransaction();
                throw;
            }
            // Reached only when all twelve deletes have run.
            CommitTransaction();
        }
        /// <summary>
        /// Any nonzero count passes. Zero rolls back the current transaction and throws
        /// ApplicationException with failureMessage, or Insert failed when no message is given. In
        /// CreateNewEmptyAccessSystem that exception then reaches the method's catch block.
        /// </summary>
        private void AssertSuccessfulInsert(int recordsUpdated, string failureMessage = null)
        {
            if (recordsUpdated == 0)
            {
                RollbackTransaction();
                throw new ApplicationException(failureMessage ?? "Insert failed");
            }
        }
        /// <summary>
        /// Builds a binary string GINTNUMRELAYS characters wide with only the bit for relayNumber
        /// set; the leftmost character stands for relay 1.
        /// </summary>
        private string GetRelaysSelectedAsString(int relayNumber)
        {
            int relaySelected = 0;

            // Relay 1 maps to the highest bit: with 4 relays, relay 1 gives offset 3 and relay 4
            // gives offset 0.
            int bitOffset = GINTNUMRELAYS - relayNumber;
            // relaySelected starts at 0, so the result has exactly one bit set: relay 2 gives 1 <<
            // 2 = 4.
            relaySelected = relaySelected | (1 << bitOffset);

            // The binary text of 4 is 100, padded on the left to 0100 so every string has
            // GINTNUMRELAYS characters.
            string returnedString = Convert.ToString(relaySelected, 2).PadLeft(GINTNUMRELAYS, '0');

            return (returnedString);
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: O'Brien
        /// becomes O''Brien. A null input returns null.
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}
