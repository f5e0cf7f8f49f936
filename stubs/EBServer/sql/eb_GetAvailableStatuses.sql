SELECT StatusSys, Status, ColorCode, StatusTypeSys FROM Statuses WHERE OrganizationSys = @OrganizationSys ORDER BY StatusSys;
