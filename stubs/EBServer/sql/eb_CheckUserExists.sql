SELECT UserSys, UserName FROM Users WHERE UserName = @UserName;
