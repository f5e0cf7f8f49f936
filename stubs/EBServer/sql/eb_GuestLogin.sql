INSERT INTO GuestLog (Kind, Action, OrganizationSys, UserSys, ContactSys, LoggedAt) VALUES ('Guest', @Action, @OrganizationSys, @UserSys, @ContactSys, datetime('now'));
