-- The badge's user, one of the caller's organization first.
SELECT u.UserSys, u.UserTypeSys, u.UserName, c.ContactSys, u.OrganizationSys, o.Active AS ActiveOrganization,
  u.IsPreRegistration, u.PreRegistrationStartDate, u.PreRegistrationEndDate
FROM Users u JOIN Contacts c ON c.UserSys = u.UserSys JOIN Organizations o ON o.OrganizationSys = u.OrganizationSys
WHERE u.BadgeID = @UserID
ORDER BY u.OrganizationSys = @OrganizationSys DESC LIMIT 1;
SELECT c.StatusSys, u.UserTypeSys,
  (SELECT group_concat(g.GroupSys, '|') FROM ContactGroups g WHERE g.ContactSys = c.ContactSys) AS GroupSysList
FROM Users u JOIN Contacts c ON c.UserSys = u.UserSys
WHERE u.BadgeID = @UserID AND @LoadContactInfo = 1
ORDER BY u.OrganizationSys = @OrganizationSys DESC LIMIT 1;
