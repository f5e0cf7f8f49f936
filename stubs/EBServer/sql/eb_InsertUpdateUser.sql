UPDATE Users SET FirstName = @FirstName, LastName = @LastName, EmailAddress = @EmailAddress, BadgeID = @BadgeID
WHERE UserName = @UserName AND OrganizationSys = @OrganizationSys;
INSERT INTO Users (OrganizationSys, UserName, FirstName, LastName, EmailAddress, BadgeID, UserTypeSys)
SELECT @OrganizationSys, @UserName, @FirstName, @LastName, @EmailAddress, @BadgeID, ifnull(@UserTypeSys, 1) WHERE changes() = 0;
INSERT INTO Contacts (UserSys) SELECT UserSys FROM Users
WHERE UserName = @UserName AND OrganizationSys = @OrganizationSys AND UserSys NOT IN (SELECT UserSys FROM Contacts);
SELECT UserSys FROM Users WHERE UserName = @UserName AND OrganizationSys = @OrganizationSys;
