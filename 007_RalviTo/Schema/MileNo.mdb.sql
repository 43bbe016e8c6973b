-- The facility template (MileNo.mdb): each facility's own database starts as a copy of it.
-- Tables and columns are those the code's SQL and the models' Map methods use. AutoNumber columns
-- are "integer primary key autoincrement"; Yes/No columns are "bit"; dates are "datetime".
CREATE TABLE [Units] ([UNITKEY] integer PRIMARY KEY AUTOINCREMENT, [UNITNAME] text, [UNITPASSWORD] text, [UNITNUMBER] integer, [PHONENUMBER] text, [CITY] text, [STATE] text, [COUNTRY] text, [DESCRIPTION] text, [RID] integer, [LASTMODIFIEDDATE] datetime, [MODIFIED] integer, [UNITOLDPASSWORD] text,
  [TimestampModified] text, [TimestampLastReceive] text, [timestampLastSent] text, [TimestampLastTransactions] text, [Status] text, [TSite0] text, [LastDataReceived] text, [FID] text);
CREATE TABLE [UnitSettings] ([UNITKEY] integer, [ACCESSGRANTEDBEEPS] bit, [ANTIPASSBACK] text, [ANTIPASSBACKINTERVAL] integer, [ANTIPASSBACKRESET] integer, [AUTOUNLOCKENABLED] bit, [DAYLIGHTSAVINGS] bit, [DIRECTCOMMANDS] bit, [DISTINCTIVERING] integer,
  [MAXDIGITSDIRECTORYCODE] integer, [MAXDIGITSENTRYCODE] integer, [MAXKEYPADERRORS] integer, [MAXRINGCOUNT] integer, [OVERRIDEANSWERSERVICERINGS] integer, [PBXDIGIT] text, [RINGSBEFOREANSWER] integer, [SUPPORTCARDREADERS] bit, [SUPPORTRFRECEIVERS] bit,
  [TALKTIME] integer, [TELCOMODE] bit, [VOICEMAIL] bit, [VOLUMEMICROPHONE] integer, [VOLUMESPEAKER] integer, [TIMEZONEOFFSET] integer, [IGNOREFACILITYCODE] bit, [RECORDDEACTIVATION] integer, [DEACTIVATIONDATE] datetime, [DEACTIVATIONDAYS] integer,
  [CONNECTSET] text, [CONNECTSETRINGS] integer, [ALTERNATEPREFIX] integer, [VISITORCALLRESPONSEKEYS] text, [ONHOOK] integer, [OFFHOOK] integer, [CALLWAITING] bit, [RETRYDELAY] integer, [RID] integer, [CredentialTypes] text, [UNITTYPE] text,
  [SYSTEMBEEPLEVEL] integer, [SYSTEMSPEAKERLEVEL] integer, [ALLDOORACCESSMESSAGE] integer, [ModemSpeed] text, [MaxGroupID] integer DEFAULT 0, [MaxLinkID] integer DEFAULT 0,
  [CardDefaultFacilityCode] integer, [RFDefaultFacilityCode] integer, [CardType] integer, [RFType] integer, [Allow26bitCards] bit, [OldRingsBeforeAnswer] integer, [OldAlternatePrefix] integer, [OldOverrideAnswerServiceRings] integer,
  [LastModifiedDate] datetime, [MicSpeakerEcho] integer, [ResidentEcho] integer, [TelcoEcho] integer);
CREATE TABLE [UnitTypes] ([RID] integer, [Description] text, [LCD] bit, [Entry] text, [Directory] text, [Access] text, [Total] text, [Image] text, [Signature] text, [LastModifiedDate] datetime);
CREATE TABLE [MessageTypes] ([RID] integer, [DefaultMessage] text);
CREATE TABLE [UnitMessages] ([UnitKey] integer, [MessageTypeKey] integer, [Message] text, [DisplayOpt] integer, [UseDefaults] integer);
CREATE TABLE [UnitGroupMember] ([UNITGROUPKEY] integer, [UNITKEY] integer, [RID] integer);
CREATE TABLE [TenantGroup] ([UnitKey] integer, [RID] integer, [GroupID] integer, [GroupName] text, [Description] text, [DoorScheduleID1] integer, [DoorScheduleID2] integer, [DoorScheduleID3] integer, [DoorScheduleID4] integer, [IsGroupZero] bit, [LastModifiedDate] datetime, [Modified] integer);
CREATE TABLE [DirectoryCode] ([UnitKey] integer, [RID] integer, [DirectoryCode] integer, [PhoneNumber] text, [Extension] text, [TimeDelay] integer, [DNDScheduleID] integer, [IsDNDChecked] bit, [CFScheduleID] integer, [IsCFChecked] bit,
  [CFPhoneNumber] text, [CFExtension] text, [CFTimeDelay] integer, [LastModifiedDate] datetime, [Active] bit, [StartDate] datetime, [EndDate] datetime, [DisplayName] text, [OldDirectoryCode] integer, [Modified] integer,
  [ShowDisplayName] bit, [ShowDirectoryCode] bit, [DirectoryCodeDisplay] text);
CREATE TABLE [Tenants] ([UnitKey] integer, [TenantID] integer PRIMARY KEY AUTOINCREMENT, [LastName] text, [FirstName] text, [MiddleInitial] text, [NameAtUnit] text, [GroupID] integer, [ActiveTenant] integer, [Address] text, [State] text, [City] text,
  [ActiveStartTime] text, [ActiveEndTime] text, [Schedule] text, [EntryCode] text, [CredentialID1] integer, [CredentialID2] integer, [UserDefined1] text, [UserDefined2] text, [UserDefined3] text, [UserDefined4] text, [PicturePath] text,
  [DoorSchedule1] integer, [DoorSchedule2] integer, [DoorSchedule3] integer, [DoorSchedule4] integer, [RID] integer, [LastModifiedDate] datetime, [Modified] integer, [LinkCode] integer, [Resident] integer, [DirectoryCode] integer,
  [SuiteNo] text, [UtilityCodeCount] integer, [UtilityCodePeriod] integer, [ActionCode] integer, [DoorCode] text);
CREATE TABLE [CredentialBank] ([UnitKey] integer, [RID] integer, [CredentialType] integer, [PINNo] integer, [FacilityCode] integer, [IDCode] integer, [SequenceNumber] integer, [ButtonNumber] integer, [LastModifiedDate] datetime, [DoorCode] text);
CREATE TABLE [TenantSelectionField] ([GridType] text, [FieldName] text, [FieldNameDisplay] text, [Display] bit, [DisplaySeq] integer, [DisplayWidth] integer, [RID] integer, [LastModifiedDate] datetime);
CREATE TABLE [RelayGroups] ([UnitKey] integer, [RelayGroupID] integer, [RelayGroupName] text, [RelaysSelected] text, [RID] integer, [LastModifiedDate] datetime, [AutoSensor] bit, [Modified] integer);
CREATE TABLE [AccessoryModules] ([UNITKEY] integer, [MODULENAME] text, [MODULEID] integer, [MODULETYPE] text, [RID] integer, [LASTMODIFIEDDATE] datetime, [ANTIPASSBACKTYPE] integer, [Modified] integer);
CREATE TABLE [Doors] ([UNITKEY] integer, [DOORID] integer, [DOORNAME] text, [SCHEDULEID] integer, [EXITDEVICE] bit, [DOORCONTACT] bit, [RELAYGROUPID] integer, [RID] integer, [LASTMODIFIEDDATE] datetime, [MODIFIED] integer, [POSTALLOCK] bit,
  [UnlockScheduleId] integer, [AccModuleNames] text, [SharedDoorID] integer);
CREATE TABLE [Relays] ([UNITKEY] integer, [RELAYID] integer, [RELAYNAME] text, [RID] integer, [TYPE] integer, [ACTIVATIONTIME] integer, [LASTMODIFIEDDATE] datetime, [MODIFIED] integer);
CREATE TABLE [Schedules] ([UNITKEY] integer, [SCHEDULEID] integer, [SCHEDULENAME] text, [DESCRIPTION] text, [STARTTIME1] text, [STARTTIME2] text, [STARTTIME3] text, [ENDTIME1] text, [ENDTIME2] text, [ENDTIME3] text,
  [DAYS1] text, [DAYS2] text, [DAYS3] text, [HOLIDAYS1] integer, [HOLIDAYS2] integer, [HOLIDAYS3] integer, [RID] integer, [LASTMODIFIEDDATE] datetime, [MODIFIED] integer);
CREATE TABLE [Alarm] ([UNITKEY] integer, [DOORHELDOPEN] integer, [FORCEDOOROPEN] integer, [STRIKESANDOUTALARM] integer, [ENABLEALARM1] bit, [ENABLEALARM2] bit, [ENABLEALARM3] bit, [FULL1] bit, [FULL2] bit, [FULL3] bit, [RID] integer, [LASTMODIFIEDDATE] datetime, [MODIFIED] integer);
CREATE TABLE [Firmware] ([unitkey] integer, [sendupdate] bit, [currentversion] text, [applyversion] text, [RID] integer, [DateUpdatedInUnit] datetime, [CurrentVersionDate] datetime);
CREATE TABLE [ConnectSet] ([ConnectSet] text, [ConnectType] integer, [PortNumber] integer, [ModemModelName] text, [ModemSpeed] integer, [ModemInit] text, [ModemPostInit] text, [ModemSpeakerVolume] integer, [RID] integer, [LastModifiedDate] datetime, [ConnectSetType] text);
CREATE TABLE [UnitTransaction] ([UnitKey] integer, [TransDate] datetime, [TransTime] text, [TransSource] text, [TransDevice] text, [TransDoor] text, [TransCode] text, [TransName] text, [TransResult] text, [RID] integer);
CREATE TABLE [Holidays] ([UnitKey] integer, [HolidayName] text, [Holiday] text, [Description] text, [RID] integer, [LastModifiedDate] datetime, [Modified] integer, [OldHoliday] text);
CREATE TABLE [UserDefinedFields] ([UnitGroupKey] integer, [Type] text, [Field1] text, [Field2] text, [Field3] text, [Field4] text, [RID] integer, [LastModifiedDate] datetime);
CREATE TABLE [SendProgSteps] ([UNITKEY] integer, [RID] integer PRIMARY KEY AUTOINCREMENT, [TABLENO] integer, [RECORDNO] integer, [STEPID] integer, [STEP] text, [ADDFLAG] integer, [RESPONSE] text);

-- The unit type the code names (UnitSettingsRepository.EnsureLCDMessages), with a display.
INSERT INTO [UnitTypes] ([RID], [Description], [LCD]) VALUES (1, 'RUwyMDAw', 1);
-- One row per RalviTo.Enums.MessageTypes member; a unit with a display gets a message of each.
INSERT INTO [MessageTypes] ([RID], [DefaultMessage]) VALUES (1, 'Welcome Message'), (2, 'Instruction Message');
-- The tenant report's columns and filter fields (grid type 0); the directory code report takes
-- the DirectoryCode ones.
INSERT INTO [TenantSelectionField] ([GridType], [FieldName], [FieldNameDisplay], [Display], [DisplaySeq], [DisplayWidth], [RID]) VALUES
  ('0', 'Tenants.LastName', 'Last Name', 1, 1, 100, 1),
  ('0', 'Tenants.FirstName', 'First Name', 1, 2, 100, 2),
  ('0', 'Tenants.MiddleInitial', 'Middle Initial', 0, 3, 40, 3),
  ('0', 'Tenants.EntryCode', 'Entry Code', 1, 4, 60, 4),
  ('0', 'DirectoryCode.DirectoryCode', 'Directory Code', 1, 5, 60, 5),
  ('0', 'DirectoryCode.PhoneNumber', 'Phone Number', 1, 6, 100, 6),
  ('0', 'DirectoryCode.DisplayName', 'Display Name', 0, 7, 100, 7),
  ('0', 'Tenants.UserDefined1', 'User Defined Field 1', 0, 8, 80, 8),
  ('0', 'Tenants.UserDefined2', 'User Defined Field 2', 0, 9, 80, 9),
  ('0', 'Tenants.UserDefined3', 'User Defined Field 3', 0, 10, 80, 10),
  ('0', 'Tenants.UserDefined4', 'User Defined Field 4', 0, 11, 80, 11);
