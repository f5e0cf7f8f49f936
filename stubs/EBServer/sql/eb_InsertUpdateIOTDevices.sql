UPDATE IOTDevices SET IOTDeviceName = @IOTDeviceName, IPAddress = @IPAddress, Port = @Port, CurrentValue = @CurrentValue
WHERE IOTDeviceSys = @IOTDeviceSys AND OrganizationSys = @OrganizationSys;
INSERT INTO IOTDevices (IOTDeviceName, IPAddress, Port, DeviceTypeId, CurrentValue, OrganizationSys, CreatedByUserSys)
SELECT @IOTDeviceName, @IPAddress, @Port, 1, @CurrentValue, @OrganizationSys, @CreatedByUserSys WHERE changes() = 0;
