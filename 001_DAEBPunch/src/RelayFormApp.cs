namespace RelayFormApp
{
    /// <summary>
    /// An Ethernet (IoT) relay of the organization: where it listens and which terminal it
    /// switches.
    /// </summary>
    public class IOTDevice
    {
        public int IOTDeviceSys { get; set; }
        public string IOTDeviceName { get; set; }
        public string IpAddress { get; set; }
        public string Port { get; set; }
        public string Terminal { get; set; }
        public string DeviceTypeId { get; set; }
        public string CurrentValue { get; set; }
    }
}
