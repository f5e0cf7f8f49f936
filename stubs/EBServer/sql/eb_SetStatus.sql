UPDATE Contacts SET StatusSys = @StatusSys, Comment = @Comment, StatusDate = datetime('now') WHERE ContactSys = @ContactSys;
INSERT INTO StatusHistory (ContactSys, StatusSys, Comment, UserSys, SessionSys, ChangedAt)
SELECT @ContactSys, @StatusSys, @Comment, @UserSys, @SessionSys, datetime('now') WHERE changes() > 0;
