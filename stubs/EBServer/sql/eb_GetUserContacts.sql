SELECT c.ContactSys, u.UserSys, u.FirstName, u.LastName, c.StatusSys
FROM Contacts c JOIN Users u ON u.UserSys = c.UserSys
WHERE u.OrganizationSys = @OrganizationSys ORDER BY u.LastName, u.FirstName;
