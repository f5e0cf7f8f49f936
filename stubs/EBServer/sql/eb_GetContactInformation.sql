SELECT c.ContactSys, u.FirstName, u.LastName, u.EmailAddress, u.Phone, c.StatusSys, s.Status, c.Comment
FROM Contacts c JOIN Users u ON u.UserSys = c.UserSys LEFT JOIN Statuses s ON s.StatusSys = c.StatusSys
WHERE c.ContactSys = @ContactSys;
