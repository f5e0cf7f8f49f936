INSERT INTO GuestLog (Kind, Action, OrganizationSys, UserSys, ContactSys, LoggedAt) VALUES ('Patient', @Action, @OrganizationSys, @UserSys, @ContactSys, datetime('now'));
