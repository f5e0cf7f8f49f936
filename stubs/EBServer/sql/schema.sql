-- Tables and seed data of the EIOBoard server stand-in.
CREATE TABLE Organizations (OrganizationSys INTEGER PRIMARY KEY, Name TEXT, Intranet INTEGER, Active INTEGER,
  PrimaryOrganizationSys INTEGER, InStatusSys INTEGER, OutStatusSys INTEGER, UnavailableStatusSys INTEGER,
  ServerTimeZoneOffset INTEGER, TimeZoneOffset INTEGER, SupportToEmail TEXT,
  AllowReceptionistCommentEdit INTEGER, ChatDisabled INTEGER);
CREATE TABLE Statuses (StatusSys INTEGER PRIMARY KEY, OrganizationSys INTEGER, Status TEXT, ColorCode TEXT, StatusTypeSys INTEGER);
CREATE TABLE Groups (GroupSys INTEGER PRIMARY KEY, OrganizationSys INTEGER, Name TEXT);
CREATE TABLE Users (UserSys INTEGER PRIMARY KEY, OrganizationSys INTEGER, UserName TEXT, Password TEXT,
  FirstName TEXT, LastName TEXT, EmailAddress TEXT, Phone TEXT, UserTypeSys INTEGER, BadgeID TEXT,
  IsPreRegistration INTEGER DEFAULT 0, PreRegistrationStartDate DATETIME, PreRegistrationEndDate DATETIME);
CREATE TABLE Contacts (ContactSys INTEGER PRIMARY KEY, UserSys INTEGER, StatusSys INTEGER, Comment TEXT, StatusDate DATETIME);
CREATE TABLE ContactGroups (ContactSys INTEGER, GroupSys INTEGER);
CREATE TABLE StatusHistory (HistorySys INTEGER PRIMARY KEY, ContactSys INTEGER, StatusSys INTEGER, Comment TEXT,
  UserSys INTEGER, SessionSys INTEGER, ChangedAt DATETIME);
CREATE TABLE Sessions (SessionSys INTEGER PRIMARY KEY, UserSys INTEGER, SessionDetails TEXT, ComputerName TEXT,
  IPAddress TEXT, StartedAt DATETIME, EndedAt DATETIME);
CREATE TABLE IOTDevices (IOTDeviceSys INTEGER PRIMARY KEY, IOTDeviceName TEXT, IPAddress TEXT, Port TEXT,
  DeviceTypeId INTEGER, CurrentValue INTEGER, OrganizationSys INTEGER, CreatedByUserSys INTEGER);
CREATE TABLE GuestLog (GuestLogSys INTEGER PRIMARY KEY, Kind TEXT, Action TEXT, OrganizationSys INTEGER,
  UserSys INTEGER, ContactSys INTEGER, LoggedAt DATETIME);
CREATE TABLE Settings (SettingName TEXT, DefaultValue TEXT, GroupName TEXT, Visible INTEGER, VisibleOnWeb INTEGER);
CREATE TABLE Outbox (MailSys INTEGER PRIMARY KEY, EmailAddress TEXT, Subject TEXT, EmailBody TEXT, FromName TEXT,
  FromAddress TEXT, BCCAddress TEXT, CCAddress TEXT, ToName TEXT, UserSys INTEGER, CreatedAt DATETIME);
CREATE TABLE ServerVersion (VersionString TEXT);

INSERT INTO Organizations VALUES (1, 'Test Org', 0, 1, 1, 1, 2, 3, 300, 300, 'support@testorg.example', 1, 0);
INSERT INTO Organizations VALUES (2, 'Other Org', 0, 1, 2, 1, 2, 3, 300, 300, 'support@otherorg.example', 1, 0);
INSERT INTO Statuses VALUES (1, 1, 'In', '00FF00', 1);
INSERT INTO Statuses VALUES (2, 1, 'Out', 'FF0000', 2);
INSERT INTO Statuses VALUES (3, 1, 'Lunch', 'FFFF00', 2);
INSERT INTO Groups VALUES (3, 1, 'Staff');
INSERT INTO Groups VALUES (7, 1, 'Visitors');
INSERT INTO Users VALUES (1, 1, 'admin', 'admin123', 'Site', 'Admin', 'admin@testorg.example', '555-0100', 1, NULL, 0, NULL, NULL);
INSERT INTO Users VALUES (2, 1, 'jsmith', NULL, 'John', 'Smith', 'jsmith@testorg.example', '555-0101', 1, '12345', 0, NULL, NULL);
INSERT INTO Users VALUES (3, 1, 'guest1', NULL, 'Gail', 'Guest', NULL, NULL, 2, '55555', 1, datetime('now', 'localtime', '-1 day'), datetime('now', 'localtime', '+1 day'));
INSERT INTO Users VALUES (4, 1, 'patient1', NULL, 'Pat', 'Patient', NULL, NULL, 3, '77777', 0, NULL, NULL);
INSERT INTO Users VALUES (5, 2, 'other1', NULL, 'Otto', 'Other', NULL, NULL, 1, '99999', 0, NULL, NULL);
INSERT INTO Contacts VALUES (10, 1, 1, NULL, NULL);
INSERT INTO Contacts VALUES (11, 2, 1, NULL, NULL);
INSERT INTO Contacts VALUES (12, 3, NULL, NULL, NULL);
INSERT INTO Contacts VALUES (13, 4, 1, NULL, NULL);
INSERT INTO Contacts VALUES (14, 5, 1, NULL, NULL);
INSERT INTO ContactGroups VALUES (11, 3);
INSERT INTO ContactGroups VALUES (11, 7);
INSERT INTO ContactGroups VALUES (12, 7);
INSERT INTO IOTDevices VALUES (1, 'Front Door', '127.0.0.1', '2000', 1, 1, 1, 1);
INSERT INTO Settings VALUES ('ValidationService', 'http://127.0.0.1/validation', 'ServiceReference', 0, 0);
INSERT INTO Settings VALUES ('ValidationServiceRefreshInSeconds', '3600', 'ServiceReference', 0, 0);
INSERT INTO ServerVersion VALUES ('EIOBoard Server 5.0');
