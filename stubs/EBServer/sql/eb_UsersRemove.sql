DELETE FROM ContactGroups WHERE ContactSys IN (SELECT ContactSys FROM Contacts WHERE UserSys = @UserSys);
DELETE FROM Contacts WHERE UserSys = @UserSys;
DELETE FROM Users WHERE UserSys = @UserSys;
