INSERT INTO Outbox (EmailAddress, Subject, EmailBody, FromName, FromAddress, BCCAddress, CCAddress, ToName, UserSys, CreatedAt)
VALUES (@EmailAddress, @Subject, @EmailBody, @FromName, @FromAddress, @BCCAddress, @CCAddress, @ToName, @UserSys, datetime('now'));
