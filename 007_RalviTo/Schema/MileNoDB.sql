-- The local store (seed file MileNoDB). Column order matters: the code inserts into Facilities,
-- OfflineLogin and SystemSettings by position.
CREATE TABLE [Facilities] ([FacilityId] varchar(36) NOT NULL PRIMARY KEY, [FacilityName] text, [DatabasePath] text, [Offline] integer NOT NULL DEFAULT 0, [ManagerId] varchar(36));
CREATE TABLE [FacilityAddress] ([FacilityId] varchar(36) NOT NULL, [Address] text, [Address2] text, [City] text, [State] text, [PostalCode] text);
CREATE TABLE [FacilityPhone] ([FacilityId] varchar(36) NOT NULL, [PhoneNumber] text);
CREATE TABLE [ManagerFacilities] ([ManagerId] varchar(36) NOT NULL, [FacilityId] varchar(36) NOT NULL);
CREATE TABLE [OfflineLogin] ([Username] text, [Password] text);
CREATE TABLE [SystemSettings] ([Key] text, [Value] text);
CREATE TABLE [sessionInfo] ([UserName] text);
