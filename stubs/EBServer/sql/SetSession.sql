INSERT INTO Sessions (UserSys, SessionDetails, ComputerName, IPAddress, StartedAt)
SELECT @UserSys, @SessionDetails, @ComputerName, @IPAddress, datetime('now') WHERE @SessionSys IS NULL;
SELECT last_insert_rowid() AS SessionSys WHERE @SessionSys IS NULL;
UPDATE Sessions SET EndedAt = datetime('now') WHERE SessionSys = @SessionSys;
