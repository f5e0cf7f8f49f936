SELECT u.UserSys, u.UserName, u.FirstName, u.LastName, u.EmailAddress, u.Phone, o.SupportToEmail,
  o.OrganizationSys, o.PrimaryOrganizationSys, o.Name AS OrgName, o.Intranet, o.InStatusSys, o.OutStatusSys,
  o.UnavailableStatusSys, o.ServerTimeZoneOffset, o.TimeZoneOffset, o.AllowReceptionistCommentEdit, o.ChatDisabled
FROM Users u JOIN Organizations o ON o.OrganizationSys = u.OrganizationSys
WHERE u.UserName = @UserName AND u.Password = @Password;
