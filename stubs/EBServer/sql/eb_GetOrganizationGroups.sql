SELECT GroupSys, Name FROM Groups WHERE OrganizationSys = @OrganizationSys ORDER BY GroupSys;
