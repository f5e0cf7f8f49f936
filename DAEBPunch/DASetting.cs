/*
 * Exposes the punch program's settings as typed properties, stored as values under one fixed
 * HKEY_LOCAL_MACHINE key plus one entry in the machine Run key. Each getter first checks its own
 * object field. When that field is null, it reads the value through GetValue, stores the raw
 * result, then converts it to bool, int, string or enum, with a literal default when nothing is
 * stored. Most setters compare against the getter, update the field and call SetValue, which
 * writes the value and then flushes the key. The login name and password pass through a
 * DAEncryption instance and are stored as binary. ClearCache empties most fields so that later
 * gets read the registry again.
 */
namespace DAEBPunch {
    using Microsoft.Win32;
    using System;

    /// <summary>Windows Registry settings</summary>
    public class DASetting {

        /// <summary>ApplicationKeyName Constant</summary>
        private const string ApplicationKeyName = @"HKEY_LOCAL_MACHINE\Software\Sytaria\EIOBoard Punch";

        // encryption/decryption object
        private DAEncryption TDes;

        /// <summary>
        /// Each cached field holds the raw object last read from or written to the registry. Null
        /// means "not loaded yet", so a value missing from the registry stays null and is read
        /// again on every get.
        /// </summary>
        private object ebUserName;

        /// <summary>
        /// Holds the password in its encrypted form, whether it came from the registry or from the
        /// setter. The plain text is never kept here.
        /// </summary>
        private object ebPassword;

        /// <summary>
        /// Holds whatever Registry.GetValue returned for EBServer, or the string last assigned.
        /// Both the web service and login addresses are built from this value.
        /// </summary>
        private object ebServer;

        /// <summary>
        /// After a registry read this holds a boxed Int32 from the DWORD. After a set it holds a
        /// boxed bool. The getter's Convert.ToInt32 accepts either.
        /// </summary>
        private object suppressMessages;

        /// <summary>
        /// Holds the stored day-count value, or the int last set. It stays null while the registry
        /// has no PurgeHistory value.
        /// </summary>
        private object purgeHistory;

        private object doorControl;

        private object doorOpenBeep;

        private object doorKeypadControl;

        /// <summary>
        /// Caches the Run key entry, not a value from the application key, so it reflects a
        /// different registry location from every other field.
        /// </summary>
        private object autoRun;

        /// <summary>
        /// FirstRun, StartInTray and UpdateKiosk share the true-when-null reading, so a null field
        /// here means the setting is on.
        /// </summary>
        private object firstRun;

        private object startInTray;

        private object removeLeadingDigit;

        /// <summary>
        /// The four comN fields cache port names as strings. A DWORD stored under the same name
        /// would still come back through ToString as digits.
        /// </summary>
        private object com1;

        private object statusSys1;

        /// <summary>
        /// After a read this holds an Int32. After a set it holds the boxed COMM_Option, which
        /// Convert.ToInt32 can still convert because enums implement IConvertible.
        /// </summary>
        private object com1Option;

        /// <summary>
        /// The baudN fields are not reset by ClearCache, so a baud value once loaded or set stays
        /// in memory for the life of the instance.
        /// </summary>
        private object baud1;

        private object com2;

        private object statusSys2;

        private object com2Option;

        private object baud2;

        private object com3;

        private object statusSys3;

        private object com3Option;

        private object baud3;

        private object com4;

        private object statusSys4;

        private object com4Option;

        private object baud4;

        /// <summary>
        /// Cached like the other flags, with no write-back. An absent value keeps the field null
        /// and reads as false.
        /// </summary>
        private object showSerialPortDebugInfo;

        private object defaultComment;

        private object updateKiosk;

        /// <summary>
        /// After the first get this field is never null, because a missing value is replaced by
        /// 8735 and written out. ClearCache does not reset it.
        /// </summary>
        private object remotingTCPPort;

        /// <summary>
        /// Like remotingTCPPort, this becomes non-null on the first get, holding either the stored
        /// DWORD or a boxed true written back as the default.
        /// </summary>
        private object rejectRemoteRequests;

        /// <summary>
        /// On the first get this is filled either from the registry or with the loopback text,
        /// which is also written to the key.
        /// </summary>
        private object remotingIPAddress;

        /// <summary>
        /// Backs IoTDoorCtlEnabled. The field name differs from both the property name and the
        /// registry value name.
        /// </summary>
        private object ethernetRelayDoorCtlEnabled;

        private object echoComPortAction;

        /// <summary>
        /// Backs GuestSignOut. Every assignment to that property overwrites this field and the
        /// registry value.
        /// </summary>
        private object guestSignOut;

        private object doorOpenTime;

        private object doorLimitAccessToGroup;

        private object doorLimitAccessToStatus;

        /// <summary>
        /// Backs IoTIpAddr. Like the other IoT address and port fields, it is never left null after
        /// a get, because a missing value is defaulted and persisted.
        /// </summary>
        private object ethernetRelayIpAddr;

        /// <summary>
        /// Backs IoTPortNumber and holds either the stored DWORD or the boxed default 2000.
        /// </summary>
        private object ethernetRelayPortNumber;

        /// <summary>
        /// Backs IoTRelayPort. It stays null while no value is stored, so each get reads the
        /// registry again until one exists.
        /// </summary>
        private object ethernetRelayEndpoint;

        /// <summary>
        /// Backs IoTDeviceTypeId. Because the setter writes String kind, a registry read returns a
        /// string here, not an Int32.
        /// </summary>
        private object ethernetRelayDeviceType;

        /// <summary>
        /// Backs IoTDeviceSys. This is the one IoT integer without a non-zero default.
        /// </summary>
        private object ethernetRelayDeviceSys;

        private object doorControlAllowGuests;

        private object doorControlOnlyPreregistered;

        /// <summary>
        /// The fields ending in 2 mirror the unsuffixed door fields one for one, each with its own
        /// registry value name ending in 2.
        /// </summary>
        private object doorOpenTime2;

        private object doorLimitAccessToGroup2;

        private object doorLimitAccessToStatus2;

        private object ethernetRelayIpAddr2;

        private object ethernetRelayPortNumber2;

        private object ethernetRelayEndpoint2;

        private object ethernetRelayDeviceType2;

        private object ethernetRelayDeviceSys2;

        private object doorControlAllowGuests2;

        private object doorControlOnlyPreregistered2;

        /// <summary>
        /// The fields ending in 3 follow the same layout, read and written under value names ending
        /// in 3.
        /// </summary>
        private object doorOpenTime3;

        private object doorLimitAccessToGroup3;

        private object doorLimitAccessToStatus3;

        private object ethernetRelayIpAddr3;

        private object ethernetRelayPortNumber3;

        private object ethernetRelayEndpoint3;

        private object ethernetRelayDeviceType3;

        private object ethernetRelayDeviceSys3;

        private object doorControlAllowGuests3;

        private object doorControlOnlyPreregistered3;

        /// <summary>
        /// The fields ending in 4 complete the set, using value names ending in 4.
        /// </summary>
        private object doorOpenTime4;

        private object doorLimitAccessToGroup4;
        private object doorLimitAccessToStatus4;
        private object ethernetRelayIpAddr4;
        private object ethernetRelayPortNumber4;
        private object ethernetRelayEndpoint4;
        private object ethernetRelayDeviceType4;
        private object ethernetRelayDeviceSys4;

        private object doorControlAllowGuests4;
        private object doorControlOnlyPreregistered4;
        /// <summary>
        /// The onlyIfStatusSysN fields are not reset by ClearCache, so they keep what was loaded or
        /// set.
        /// </summary>
        private object onlyIfStatusSys1;
        private object onlyIfStatusSys2;
        private object onlyIfStatusSys3;
        private object onlyIfStatusSys4;

        /// <summary>
        /// Once the AltComment getter has run, this is never null, because a missing value is
        /// replaced in memory by the default text.
        /// </summary>
        private object altComment;

        /// <summary>Initializes a new instance of the <see cref="DASetting" /> class.</summary>
        public DASetting()
        {
            // TDes is created once per instance and is used by the EBUserName and EBPassword
            // properties, for both encrypting and decrypting.
            this.TDes = new DAEncryption();
        }

        /// <summary>ClearCache</summary>
        public void ClearCache()
        {
            // This drops the cached values so the next get of each property listed here reads the
            // registry again. Fields not listed keep their cached value.
            this.ebUserName = null;
            // The fields left out of this method are baud1 to baud4, remotingTCPPort,
            // rejectRemoteRequests, remotingIPAddress, ethernetRelayDoorCtlEnabled,
            // echoComPortAction, guestSignOut, onlyIfStatusSys1 to onlyIfStatusSys4 and
            // altComment. Their properties keep returning earlier values after a call here.
            this.ebPassword = null;
            this.ebServer = null;
            this.suppressMessages = null;
            this.purgeHistory = null;
            this.autoRun = null;
            this.firstRun = null;
            this.startInTray = null;
            this.removeLeadingDigit = null;
            // After this reset, the next set of DoorControl also reads the registry first, because
            // the setter's compare goes through the getter.
            this.doorControl = null;
            this.doorKeypadControl = null;
            this.doorOpenBeep = null;
            this.doorOpenTime = null;
            this.com1 = null;
            this.statusSys1 = null;
            this.com1Option = null;
            this.com2 = null;
            this.statusSys2 = null;
            this.com2Option = null;
            this.com3 = null;
            this.statusSys3 = null;
            this.com3Option = null;
            this.com4 = null;
            this.statusSys4 = null;
            this.com4Option = null;
            this.showSerialPortDebugInfo = null;
            this.defaultComment = null;
            this.updateKiosk = null;
            this.doorLimitAccessToGroup = null;
            // Resetting the access limits puts them back to the -1 sentinel on the next get if the
            // registry holds no value.
            this.doorLimitAccessToStatus = null;
            // Clearing an IoT address or port does not remove its persisted default. The next get
            // finds the value written earlier and caches it again.
            this.ethernetRelayIpAddr = null;
            this.ethernetRelayPortNumber = null;
            this.ethernetRelayEndpoint = null;
            this.ethernetRelayDeviceType = null;
            this.ethernetRelayDeviceSys = null;

            // The guest and preregistration flags for each door are reset together with that
            // door's other settings.
            this.doorControlAllowGuests = null;
            this.doorControlOnlyPreregistered = null;


            this.doorOpenTime2 = null;
            this.doorLimitAccessToGroup2 = null;
            this.doorLimitAccessToStatus2 = null;
            this.ethernetRelayIpAddr2 = null;
            this.ethernetRelayPortNumber2 = null;
            this.ethernetRelayEndpoint2 = null;
            this.ethernetRelayDeviceType2 = null;
            this.ethernetRelayDeviceSys2 = null;

            this.doorControlAllowGuests2 = null;
            this.doorControlOnlyPreregistered2 = null;

            this.doorOpenTime3 = null;
            this.doorLimitAccessToGroup3 = null;
            this.doorLimitAccessToStatus3 = null;
            this.ethernetRelayIpAddr3 = null;
            this.ethernetRelayPortNumber3 = null;
            this.ethernetRelayEndpoint3 = null;
            this.ethernetRelayDeviceType3 = null;
            this.ethernetRelayDeviceSys3 = null;

            this.doorControlAllowGuests3 = null;
            this.doorControlOnlyPreregistered3 = null;

            this.doorOpenTime4 = null;
            this.doorLimitAccessToGroup4 = null;
            this.doorLimitAccessToStatus4 = null;
            this.ethernetRelayIpAddr4 = null;
            this.ethernetRelayPortNumber4 = null;
            this.ethernetRelayEndpoint4 = null;
            this.ethernetRelayDeviceType4 = null;
            this.ethernetRelayDeviceSys4 = null;

            this.doorControlAllowGuests4 = null;
            this.doorControlOnlyPreregistered4 = null;
        }

        /// <summary>Gets or sets the EBServer.</summary>
        public string EBServer
        {
            get
            {
                object cacheData;
                // This is the same lazy-load pattern used by most properties: read the registry
                // once, cache the object, and on later gets use the cache with no registry access.
                if (this.ebServer == null) {
                    // Registry.GetValue gives null both when the key is missing and when the value
                    // name is missing, because the default passed here is null. Both cases
                    // therefore end at the fallback address.
                    cacheData = GetValue(ApplicationKeyName, "EBServer", null);
                    this.ebServer = cacheData;
                } else {
                    cacheData = this.ebServer;
                }
                // When the value is absent the getter returns the local default without writing
                // it. The registry stays empty, and the same default comes back each time.
                if (cacheData != null) return cacheData.ToString();
                // The fallback is not cached, so the field stays null and every get repeats the
                // registry read until a value is stored.
                return "http://127.0.0.1";
            }
            set
            {
                // The getter runs first, so an unloaded value is read before the compare. An
                // unchanged value causes no registry write.
                if (this.EBServer == value) return;
                this.ebServer = value;
                // The cache is updated before the write. If SetValue throws, for example because
                // access is denied under HKEY_LOCAL_MACHINE, the in-memory value already differs
                // from the registry until ClearCache runs.
                SetValue(ApplicationKeyName, "EBServer", value, RegistryValueKind.String);
            }
        }

        /// <summary>Gets or sets the EBUserName.</summary>
        public string EBUserName
        {
            get
            {
                object cacheData;
                if (this.ebUserName == null) {
                    // The raw registry object is cached before decryption, so ClearCache is the
                    // only way to make this property pick up a value changed outside this
                    // instance.
                    cacheData = GetValue(ApplicationKeyName, "EBUserName", null);
                    this.ebUserName = cacheData;
                } else {
                    cacheData = this.ebUserName;
                }
                // The cache holds the encrypted byte array, the same shape the registry returns
                // for a Binary value. The text is therefore decrypted on every get, not only on
                // the first one. A value stored as another kind would fail the byte[] cast.
                if (cacheData != null) return this.TDes.Decrypt((byte[])cacheData);
                // An absent login yields an empty string, not null, so callers can compare it
                // without a null check.
                return "";
            }
            set
            {
                // On a fresh key the getter returns "", so assigning "" writes nothing, and the
                // registry still has no EBUserName value.
                if (this.EBUserName == value) return;
                // The encrypted form is cached rather than the plain text, which keeps the cache
                // consistent with what the getter expects to decrypt.
                this.ebUserName = this.TDes.Encrypt(value);
                // The Binary kind is what makes Registry.GetValue later return a byte array, which
                // the getter's byte[] cast depends on.
                SetValue(ApplicationKeyName, "EBUserName", this.TDes.Encrypt(value), RegistryValueKind.Binary);
            }
        }

        /// <summary>Gets or sets the EBPassword.</summary>
        public string EBPassword
        {
            get
            {
                object cacheData;
                if (this.ebPassword == null) {
                    // EBPassword is read from the same application key as the login name, under
                    // its own value name.
                    cacheData = GetValue(ApplicationKeyName, @"EBPassword", null);
                    this.ebPassword = cacheData;
                } else {
                    cacheData = this.ebPassword;
                }
                // The decrypt rules here match EBUserName: bytes are cached and decrypted on each
                // read.
                if (cacheData != null) return this.TDes.Decrypt((byte[])cacheData);
                return "";
            }
            set
            {
                // The compare decrypts the current password and matches it against the new plain
                // text. Assigning the same password again writes nothing.
                if (this.EBPassword == value) return;
                this.ebPassword = this.TDes.Encrypt(value);
                // As with the login name, the value is stored as Binary so the getter's byte[]
                // cast holds on the next registry read.
                SetValue(ApplicationKeyName, @"EBPassword", this.TDes.Encrypt(value), RegistryValueKind.Binary);
            }
        }

        /// <summary>Gets the EBWebServiceReference.</summary>
        public string EBWebServiceReference => this.EBServer + @"/WebService/Service.asmx";

        /// <summary>Gets the EBWebLoginReference.</summary>
        public string EBWebLoginReference => this.EBServer + @"/logincheck.asp";

        /// <summary>Gets or sets the SuppressMessages.</summary>
        public bool SuppressMessages
        {
            get
            {
                object cacheData;
                if (this.suppressMessages == null) {
                    cacheData = GetValue(ApplicationKeyName, "SuppressMessages", null);
                    this.suppressMessages = cacheData;
                } else {
                    cacheData = this.suppressMessages;
                }
                // Any positive DWORD counts as true. Zero, negative values and an absent value
                // count as false. After a set the cache holds a bool, and Convert.ToInt32(true) is
                // 1, so the same test still works.
                return cacheData != null && Convert.ToInt32(cacheData) > 0;
            }
            set
            {
                // On a fresh key the getter gives false, so assigning false is a no-op and the
                // value stays absent.
                if (this.SuppressMessages == value) return;
                this.suppressMessages = value;
                // The bool is passed with DWord kind, so the registry stores it as an integer, and
                // the getter reads it back as such.
                SetValue(ApplicationKeyName, "SuppressMessages", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the PurgeHistory.</summary>
        public int PurgeHistory
        {
            get
            {
                object cacheData;
                if (this.purgeHistory == null) {
                    cacheData = GetValue(ApplicationKeyName, "PurgeHistory", null);
                    this.purgeHistory = cacheData;
                } else {
                    cacheData = this.purgeHistory;
                }
                // Convert.ToInt32 also parses a REG_SZ value. Text such as 30 gives 30, while
                // non-numeric text throws FormatException.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                // When no value is stored, 365 is returned.
                return 365;
            }
            set
            {
                // Assigning 365 when nothing is stored matches the default, so no registry value
                // is created.
                if (this.PurgeHistory == value) return;
                this.purgeHistory = value;
                SetValue(ApplicationKeyName, "PurgeHistory", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value indicating whether DoorControl.</summary>
        public bool DoorControl
        {
            get
            {
                object cacheData;
                if (this.doorControl == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorControl", null);
                    this.doorControl = cacheData;
                } else {
                    cacheData = this.doorControl;
                }
                // Registry.GetValue returns a REG_DWORD as a signed Int32, so a stored 0xFFFFFFFF
                // arrives as -1 and this flag reads as false.
                return cacheData != null && Convert.ToInt32(cacheData) > 0;
            }
            set
            {
                if (this.DoorControl == value) return;
                this.doorControl = value;
                // After this write the cache holds the bool, not the integer, until ClearCache or
                // a new instance causes a fresh read.
                SetValue(ApplicationKeyName, "DoorControl", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value indicating whether DoorKeypadControl.</summary>
        public bool DoorKeypadControl
        {
            get
            {
                object cacheData;
                if (this.doorKeypadControl == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorKeypadControl", null);
                    this.doorKeypadControl = cacheData;
                } else {
                    cacheData = this.doorKeypadControl;
                }
                // Uses the same positive-means-on test, so a stored 2 reads as true just like 1.
                return cacheData != null && Convert.ToInt32(cacheData) > 0;
            }
            set
            {
                if (this.DoorKeypadControl == value) return;
                this.doorKeypadControl = value;
                // The write happens only when the new flag differs from what the getter reports,
                // which may be the false default.
                SetValue(ApplicationKeyName, "DoorKeypadControl", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value indicating whether DoorOpenBeep.</summary>
        public bool DoorOpenBeep
        {
            get
            {
                object cacheData;
                if (this.doorOpenBeep == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorOpenBeep", null);
                    this.doorOpenBeep = cacheData;
                } else {
                    cacheData = this.doorOpenBeep;
                }
                // An absent value reads as false, so the beep is off until something stores a
                // positive number.
                return cacheData != null && Convert.ToInt32(cacheData) > 0;
            }
            set
            {
                if (this.DoorOpenBeep == value) return;
                this.doorOpenBeep = value;
                // Like the other flag setters, this stores the bool under DWord kind in the
                // application key.
                SetValue(ApplicationKeyName, "DoorOpenBeep", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value indicating whether EchoComPortAction.</summary>
        public bool EchoComPortAction
        {
            get
            {
                object cacheData;
                if (this.echoComPortAction == null) {
                    cacheData = GetValue(ApplicationKeyName, "EchoComPortAction", null);
                    this.echoComPortAction = cacheData;
                } else {
                    cacheData = this.echoComPortAction;
                }
                // This flag is not reset by ClearCache, so once loaded it keeps its first value
                // for the life of the instance.
                return cacheData != null && Convert.ToInt32(cacheData) > 0;
            }
            set
            {
                if (this.EchoComPortAction == value) return;
                this.echoComPortAction = value;
                // A write here updates both the cache and the registry. Since ClearCache skips
                // this field, the cache is what later gets return.
                SetValue(ApplicationKeyName, "EchoComPortAction", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the AutoRun.</summary>
        public string AutoRun
        {
            get
            {
                object cacheData;
                if (this.autoRun == null) {
                    // This value lives in the machine-wide Windows Run key, not the application
                    // key, under the value name EIOBoardPunch. Writing to HKEY_LOCAL_MACHINE
                    // requires sufficient rights.
                    cacheData = GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Run", "EIOBoardPunch", null);
                    this.autoRun = cacheData;
                } else {
                    cacheData = this.autoRun;
                }
                // The stored command text is returned as is. No quoting or path check is applied.
                if (cacheData != null) return cacheData.ToString();
                // An absent Run entry reads as an empty string.
                return "";
            }
            set
            {
                // Assigning "" when no entry exists matches the getter's empty result, so nothing
                // is written. Assigning "" when an entry exists writes an empty string value and
                // does not delete the entry.
                if (this.AutoRun == value) return;
                this.autoRun = value;
                // SetValue flushes the key path taken from this name, so the Run key itself is
                // flushed after the write.
                SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Run", "EIOBoardPunch", value, RegistryValueKind.String);
            }
        }

        /// <summary>Gets or sets a value indicating whether FirstRun.</summary>
        public bool FirstRun
        {
            get
            {
                object cacheData;
                if (this.firstRun == null) {
                    cacheData = GetValue(ApplicationKeyName, "FirstRun", null);
                    this.firstRun = cacheData;
                } else {
                    cacheData = this.firstRun;
                }
                // This defaults to true when absent, the reverse of most flags here. Only an
                // explicit 0 or negative stored value makes it false.
                return cacheData == null || Convert.ToInt32(cacheData) > 0;
            }
            set
            {
                // On a fresh key the getter reports true, so assigning true writes nothing. Only
                // assigning false creates the FirstRun value.
                if (this.FirstRun == value) return;
                this.firstRun = value;
                SetValue(ApplicationKeyName, "FirstRun", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value indicating whether StartInTray.</summary>
        public bool StartInTray
        {
            get
            {
                object cacheData;
                if (this.startInTray == null) {
                    cacheData = GetValue(ApplicationKeyName, "StartInTray", null);
                    this.startInTray = cacheData;
                } else {
                    cacheData = this.startInTray;
                }
                // Like FirstRun, this is true unless a value of 0 or less is stored.
                return cacheData == null || Convert.ToInt32(cacheData) > 0;
            }
            set
            {
                // Because absent means true, setting StartInTray to true on a fresh key leaves the
                // registry without a value.
                if (this.StartInTray == value) return;
                this.startInTray = value;
                SetValue(ApplicationKeyName, "StartInTray", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value indicating whether RemoveLeadingDigit.</summary>
        public bool RemoveLeadingDigit
        {
            get
            {
                object cacheData;
                if (this.removeLeadingDigit == null) {
                    cacheData = GetValue(ApplicationKeyName, "RemoveLeadingDigit", null);
                    this.removeLeadingDigit = cacheData;
                } else {
                    cacheData = this.removeLeadingDigit;
                }
                // Absent or zero means off. Any positive DWORD turns this setting on.
                return cacheData != null && Convert.ToInt32(cacheData) > 0;
            }
            set
            {
                if (this.RemoveLeadingDigit == value) return;
                this.removeLeadingDigit = value;
                // The bool goes into the cache, so later gets test Convert.ToInt32(true) or
                // Convert.ToInt32(false), that is 1 or 0.
                SetValue(ApplicationKeyName, "RemoveLeadingDigit", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the Com1.</summary>
        public string Com1
        {
            get
            {
                object cacheData;
                if (this.com1 == null) {
                    cacheData = GetValue(ApplicationKeyName, "Com1", null);
                    this.com1 = cacheData;
                } else {
                    cacheData = this.com1;
                }
                // Whatever kind is stored, ToString makes it text. A string value is returned
                // unchanged.
                if (cacheData != null) return cacheData.ToString();
                // Each reader slot defaults to the port name matching its number, COM1 through
                // COM4.
                return "COM1";
            }
            set
            {
                // String equality is by content, so assigning COM1 on a fresh key matches the
                // default and the registry stays empty.
                if (this.Com1 == value) return;
                this.com1 = value;
                // The port name is written as a plain string, so the next fresh read returns
                // exactly this text.
                SetValue(ApplicationKeyName, "Com1", value, RegistryValueKind.String);
            }
        }

        /// <summary>Gets or sets the DoorOpenTime.</summary>
        public int DoorOpenTime
        {
            get
            {
                object cacheData;
                if (this.doorOpenTime == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorOpenTime", null);
                    this.doorOpenTime = cacheData;
                } else {
                    cacheData = this.doorOpenTime;
                }
                // A stored 0 is returned as 0. Only an absent value yields the default.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                // When absent, the default is 10 for each of the four doors.
                return 10;
            }
            set
            {
                // Assigning 10 when no value exists writes nothing, because the getter already
                // reports 10.
                if (this.DoorOpenTime == value) return;
                this.doorOpenTime = value;
                SetValue(ApplicationKeyName, "DoorOpenTime", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the StatusSys1.</summary>
        public int StatusSys1
        {
            get
            {
                object cacheData;
                if (this.statusSys1 == null) {
                    cacheData = GetValue(ApplicationKeyName, "StatusSys1", null);
                    this.statusSys1 = cacheData;
                } else {
                    cacheData = this.statusSys1;
                }
                // A stored negative number other than -1 passes through unchanged.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                // When absent, -1 is returned. The same sentinel is used by the StatusSys, Baud,
                // OnlyIfStatusSys and DoorLimitAccessTo values.
                return -1;
            }
            set
            {
                // Assigning -1 on a fresh key matches the sentinel and creates no registry value.
                if (this.StatusSys1 == value) return;
                this.statusSys1 = value;
                SetValue(ApplicationKeyName, "StatusSys1", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the Com1Option.</summary>
        public COMM_Option Com1Option
        {
            get
            {
                object cacheData;
                if (this.com1Option == null) {
                    cacheData = GetValue(ApplicationKeyName, "Com1Option", null);
                    this.com1Option = cacheData;
                } else {
                    cacheData = this.com1Option;
                }
                // The stored integer is cast to the enum without a range check, so a number with
                // no named member passes through unchanged.
                if (cacheData != null) return ((COMM_Option)Convert.ToInt32(cacheData));
                return COMM_Option.COMM_OPT_NONE;
            }
            set
            {
                // Enum equality compares the underlying numbers, so a stored number that matches
                // the assigned member counts as unchanged.
                if (this.Com1Option == value) return;
                this.com1Option = value;
                // The enum is stored as its integer value so that the getter's Convert.ToInt32 can
                // read it back.
                SetValue(ApplicationKeyName, "Com1Option", (int)value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the Baud1.</summary>
        public int Baud1
        {
            get
            {
                object cacheData;
                if (this.baud1 == null) {
                    cacheData = GetValue(ApplicationKeyName, "Baud1", null);
                    this.baud1 = cacheData;
                } else {
                    cacheData = this.baud1;
                }
                // This getter uses the shared -1 sentinel. Because ClearCache skips the baud
                // fields, a value set here stays cached after a cache reset.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return -1;
            }
            set
            {
                if (this.Baud1 == value) return;
                this.baud1 = value;
                // The baud rate is written as a DWORD and read back through Convert.ToInt32.
                SetValue(ApplicationKeyName, "Baud1", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value indicating whether DoorControlAllowGuests.</summary>
        public bool DoorControlAllowGuests
        {
            get
            {
                object cacheData;
                if (this.doorControlAllowGuests == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorControlAllowGuests", null);
                    this.doorControlAllowGuests = cacheData;
                } else {
                    cacheData = this.doorControlAllowGuests;
                }
                // Off when absent, like most flags in this class.
                return cacheData != null && Convert.ToInt32(cacheData) > 0;
            }
            set
            {
                if (this.DoorControlAllowGuests == value) return;
                this.doorControlAllowGuests = value;
                // Setting false on a fresh key writes nothing, because the getter already reports
                // false.
                SetValue(ApplicationKeyName, "DoorControlAllowGuests", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value indicating whether DoorControlOnlyPreregistered.</summary>
        public bool DoorControlOnlyPreregistered
        {
            get
            {
                object cacheData;
                if (this.doorControlOnlyPreregistered == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorControlOnlyPreregistered", null);
                    this.doorControlOnlyPreregistered = cacheData;
                } else {
                    cacheData = this.doorControlOnlyPreregistered;
                }
                // Any positive stored number turns on the preregistered-only check for this first
                // set of door settings.
                return cacheData != null && Convert.ToInt32(cacheData) > 0;
            }
            set
            {
                if (this.DoorControlOnlyPreregistered == value) return;
                this.doorControlOnlyPreregistered = value;
                // Written as DWord like the other door flags.
                SetValue(ApplicationKeyName, "DoorControlOnlyPreregistered", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the OnlyIfStatusSys1.</summary>
        public int OnlyIfStatusSys1
        {
            get
            {
                object cacheData;
                if (this.onlyIfStatusSys1 == null) {
                    cacheData = GetValue(ApplicationKeyName, "OnlyIfStatusSys1", null);
                    this.onlyIfStatusSys1 = cacheData;
                } else {
                    cacheData = this.onlyIfStatusSys1;
                }
                // ClearCache does not touch this field, so the cached number survives a reset.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return -1;
            }
            set
            {
                if (this.OnlyIfStatusSys1 == value) return;
                this.onlyIfStatusSys1 = value;
                // Assigning -1 on a fresh key matches the sentinel, so nothing is stored.
                SetValue(ApplicationKeyName, "OnlyIfStatusSys1", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the Com2.</summary>
        public string Com2
        {
            get
            {
                object cacheData;
                if (this.com2 == null) {
                    cacheData = GetValue(ApplicationKeyName, "Com2", null);
                    this.com2 = cacheData;
                } else {
                    cacheData = this.com2;
                }
                // The second port name follows the same read and default rules as Com1.
                if (cacheData != null) return cacheData.ToString();
                return "COM2";
            }
            set
            {
                // Assigning COM2 on a fresh key is a no-op, because it equals the default.
                if (this.Com2 == value) return;
                this.com2 = value;
                SetValue(ApplicationKeyName, "Com2", value, RegistryValueKind.String);
            }
        }

        /// <summary>Gets or sets the DoorOpenTime2.</summary>
        public int DoorOpenTime2
        {
            get
            {
                object cacheData;
                if (this.doorOpenTime2 == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorOpenTime2", null);
                    this.doorOpenTime2 = cacheData;
                } else {
                    cacheData = this.doorOpenTime2;
                }
                // Same rule as the first door: a stored value wins, and absence gives 10.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return 10;
            }
            set
            {
                if (this.DoorOpenTime2 == value) return;
                this.doorOpenTime2 = value;
                SetValue(ApplicationKeyName, "DoorOpenTime2", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the StatusSys2.</summary>
        public int StatusSys2
        {
            get
            {
                object cacheData;
                if (this.statusSys2 == null) {
                    cacheData = GetValue(ApplicationKeyName, "StatusSys2", null);
                    this.statusSys2 = cacheData;
                } else {
                    cacheData = this.statusSys2;
                }
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return -1;
            }
            set
            {
                // The compare uses the getter, so an absent value counts as -1 here.
                if (this.StatusSys2 == value) return;
                this.statusSys2 = value;
                SetValue(ApplicationKeyName, "StatusSys2", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the Com2Option.</summary>
        public COMM_Option Com2Option
        {
            get
            {
                object cacheData;
                if (this.com2Option == null) {
                    cacheData = GetValue(ApplicationKeyName, "Com2Option", null);
                    this.com2Option = cacheData;
                } else {
                    cacheData = this.com2Option;
                }
                // No range check is applied. A stored 99 becomes (COMM_Option)99 if no member has
                // that value.
                if (cacheData != null) return (COMM_Option)Convert.ToInt32(cacheData);
                return COMM_Option.COMM_OPT_NONE;
            }
            set
            {
                if (this.Com2Option == value) return;
                this.com2Option = value;
                // The cast to int means the registry holds the enum's number, not its name.
                SetValue(ApplicationKeyName, "Com2Option", (int)value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the Baud2.</summary>
        public int Baud2
        {
            get
            {
                object cacheData;
                if (this.baud2 == null) {
                    cacheData = GetValue(ApplicationKeyName, "Baud2", null);
                    this.baud2 = cacheData;
                } else {
                    cacheData = this.baud2;
                }
                // Baud2 is not reset by ClearCache.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return -1;
            }
            set
            {
                if (this.Baud2 == value) return;
                this.baud2 = value;
                SetValue(ApplicationKeyName, "Baud2", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value indicating whether DoorControlAllowGuests2.</summary>
        public bool DoorControlAllowGuests2
        {
            get
            {
                object cacheData;
                if (this.doorControlAllowGuests2 == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorControlAllowGuests2", null);
                    this.doorControlAllowGuests2 = cacheData;
                } else {
                    cacheData = this.doorControlAllowGuests2;
                }
                // Off unless a positive value is stored under DoorControlAllowGuests2.
                return cacheData != null && Convert.ToInt32(cacheData) > 0;
            }
            set
            {
                if (this.DoorControlAllowGuests2 == value) return;
                this.doorControlAllowGuests2 = value;
                SetValue(ApplicationKeyName, "DoorControlAllowGuests2", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value indicating whether DoorControlOnlyPreregistered2.</summary>
        public bool DoorControlOnlyPreregistered2
        {
            get
            {
                object cacheData;
                if (this.doorControlOnlyPreregistered2 == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorControlOnlyPreregistered2", null);
                    this.doorControlOnlyPreregistered2 = cacheData;
                } else {
                    cacheData = this.doorControlOnlyPreregistered2;
                }
                // Off unless a positive value is stored under DoorControlOnlyPreregistered2.
                return cacheData != null && Convert.ToInt32(cacheData) > 0;
            }
            set
            {
                if (this.DoorControlOnlyPreregistered2 == value) return;
                this.doorControlOnlyPreregistered2 = value;
                SetValue(ApplicationKeyName, "DoorControlOnlyPreregistered2", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the OnlyIfStatusSys2.</summary>
        public int OnlyIfStatusSys2
        {
            get
            {
                object cacheData;
                if (this.onlyIfStatusSys2 == null) {
                    cacheData = GetValue(ApplicationKeyName, "OnlyIfStatusSys2", null);
                    this.onlyIfStatusSys2 = cacheData;
                } else {
                    cacheData = this.onlyIfStatusSys2;
                }
                // Not reset by ClearCache, like the other OnlyIfStatusSys fields.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return -1;
            }
            set
            {
                if (this.OnlyIfStatusSys2 == value) return;
                this.onlyIfStatusSys2 = value;
                SetValue(ApplicationKeyName, "OnlyIfStatusSys2", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the Com3.</summary>
        public string Com3
        {
            get
            {
                object cacheData;
                if (this.com3 == null) {
                    cacheData = GetValue(ApplicationKeyName, "Com3", null);
                    this.com3 = cacheData;
                } else {
                    cacheData = this.com3;
                }
                // The third port name is read and defaulted like the first two.
                if (cacheData != null) return cacheData.ToString();
                return "COM3";
            }
            set
            {
                if (this.Com3 == value) return;
                this.com3 = value;
                SetValue(ApplicationKeyName, "Com3", value, RegistryValueKind.String);
            }
        }

        /// <summary>Gets or sets the DoorOpenTime3.</summary>
        public int DoorOpenTime3
        {
            get
            {
                object cacheData;
                if (this.doorOpenTime3 == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorOpenTime3", null);
                    this.doorOpenTime3 = cacheData;
                } else {
                    cacheData = this.doorOpenTime3;
                }
                // DoorOpenTime3 defaults to 10 when absent, and the default is not written back.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return 10;
            }
            set
            {
                if (this.DoorOpenTime3 == value) return;
                this.doorOpenTime3 = value;
                SetValue(ApplicationKeyName, "DoorOpenTime3", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the StatusSys3.</summary>
        public int StatusSys3
        {
            get
            {
                object cacheData;
                if (this.statusSys3 == null) {
                    cacheData = GetValue(ApplicationKeyName, "StatusSys3", null);
                    this.statusSys3 = cacheData;
                } else {
                    cacheData = this.statusSys3;
                }
                // The third status value follows the same -1 rule.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return -1;
            }
            set
            {
                if (this.StatusSys3 == value) return;
                this.statusSys3 = value;
                SetValue(ApplicationKeyName, "StatusSys3", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the Com3Option.</summary>
        public COMM_Option Com3Option
        {
            get
            {
                object cacheData;
                if (this.com3Option == null) {
                    cacheData = GetValue(ApplicationKeyName, "Com3Option", null);
                    this.com3Option = cacheData;
                } else {
                    cacheData = this.com3Option;
                }
                // The stored number is cast without a check, as for the other port options.
                if (cacheData != null) return (COMM_Option)Convert.ToInt32(cacheData);
                return COMM_Option.COMM_OPT_NONE;
            }
            set
            {
                if (this.Com3Option == value) return;
                this.com3Option = value;
                SetValue(ApplicationKeyName, "Com3Option", (int)value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the Baud3.</summary>
        public int Baud3
        {
            get
            {
                object cacheData;
                if (this.baud3 == null) {
                    cacheData = GetValue(ApplicationKeyName, "Baud3", null);
                    this.baud3 = cacheData;
                } else {
                    cacheData = this.baud3;
                }
                // Baud3 stays cached across ClearCache calls.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return -1;
            }
            set
            {
                if (this.Baud3 == value) return;
                this.baud3 = value;
                SetValue(ApplicationKeyName, "Baud3", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value indicating whether DoorControlAllowGuests3.</summary>
        public bool DoorControlAllowGuests3
        {
            get
            {
                object cacheData;
                if (this.doorControlAllowGuests3 == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorControlAllowGuests3", null);
                    this.doorControlAllowGuests3 = cacheData;
                } else {
                    cacheData = this.doorControlAllowGuests3;
                }
                // Off unless a positive value is stored for the third door.
                return cacheData != null && Convert.ToInt32(cacheData) > 0;
            }
            set
            {
                if (this.DoorControlAllowGuests3 == value) return;
                this.doorControlAllowGuests3 = value;
                SetValue(ApplicationKeyName, "DoorControlAllowGuests3", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value indicating whether DoorControlOnlyPreregistered3.</summary>
        public bool DoorControlOnlyPreregistered3
        {
            get
            {
                object cacheData;
                if (this.doorControlOnlyPreregistered3 == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorControlOnlyPreregistered3", null);
                    this.doorControlOnlyPreregistered3 = cacheData;
                } else {
                    cacheData = this.doorControlOnlyPreregistered3;
                }
                // Off unless a positive value is stored for the third door.
                return cacheData != null && Convert.ToInt32(cacheData) > 0;
            }
            set
            {
                if (this.DoorControlOnlyPreregistered3 == value) return;
                this.doorControlOnlyPreregistered3 = value;
                SetValue(ApplicationKeyName, "DoorControlOnlyPreregistered3", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the OnlyIfStatusSys3.</summary>
        public int OnlyIfStatusSys3
        {
            get
            {
                object cacheData;
                if (this.onlyIfStatusSys3 == null) {
                    cacheData = GetValue(ApplicationKeyName, "OnlyIfStatusSys3", null);
                    this.onlyIfStatusSys3 = cacheData;
                } else {
                    cacheData = this.onlyIfStatusSys3;
                }
                // A cached OnlyIfStatusSys3 is kept across ClearCache.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return -1;
            }
            set
            {
                if (this.OnlyIfStatusSys3 == value) return;
                this.onlyIfStatusSys3 = value;
                SetValue(ApplicationKeyName, "OnlyIfStatusSys3", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the Com4.</summary>
        public string Com4
        {
            get
            {
                object cacheData;
                if (this.com4 == null) {
                    cacheData = GetValue(ApplicationKeyName, "Com4", null);
                    this.com4 = cacheData;
                } else {
                    cacheData = this.com4;
                }
                // The fourth port name is read and defaulted like the others.
                if (cacheData != null) return cacheData.ToString();
                return "COM4";
            }
            set
            {
                if (this.Com4 == value) return;
                this.com4 = value;
                SetValue(ApplicationKeyName, "Com4", value, RegistryValueKind.String);
            }
        }

        /// <summary>Gets or sets the DoorOpenTime4.</summary>
        public int DoorOpenTime4
        {
            get
            {
                object cacheData;
                if (this.doorOpenTime4 == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorOpenTime4", null);
                    this.doorOpenTime4 = cacheData;
                } else {
                    cacheData = this.doorOpenTime4;
                }
                // DoorOpenTime4 defaults to 10, and the default is not stored.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return 10;
            }
            set
            {
                if (this.DoorOpenTime4 == value) return;
                this.doorOpenTime4 = value;
                SetValue(ApplicationKeyName, "DoorOpenTime4", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the StatusSys4.</summary>
        public int StatusSys4
        {
            get
            {
                object cacheData;
                if (this.statusSys4 == null) {
                    cacheData = GetValue(ApplicationKeyName, "StatusSys4", null);
                    this.statusSys4 = cacheData;
                } else {
                    cacheData = this.statusSys4;
                }
                // The fourth status value follows the same -1 rule.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return -1;
            }
            set
            {
                if (this.StatusSys4 == value) return;
                this.statusSys4 = value;
                SetValue(ApplicationKeyName, "StatusSys4", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the Com4Option.</summary>
        public COMM_Option Com4Option
        {
            get
            {
                object cacheData;
                if (this.com4Option == null) {
                    cacheData = GetValue(ApplicationKeyName, "Com4Option", null);
                    this.com4Option = cacheData;
                } else {
                    cacheData = this.com4Option;
                }
                // The stored number is cast without a check, as for the other port options.
                if (cacheData != null) return (COMM_Option)Convert.ToInt32(cacheData);
                return COMM_Option.COMM_OPT_NONE;
            }
            set
            {
                if (this.Com4Option == value) return;
                this.com4Option = value;
                SetValue(ApplicationKeyName, "Com4Option", (int)value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the Baud4.</summary>
        public int Baud4
        {
            get
            {
                object cacheData;
                if (this.baud4 == null) {
                    cacheData = GetValue(ApplicationKeyName, "Baud4", null);
                    this.baud4 = cacheData;
                } else {
                    cacheData = this.baud4;
                }
                // Baud4 stays cached across ClearCache calls.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return -1;
            }
            set
            {
                if (this.Baud4 == value) return;
                this.baud4 = value;
                SetValue(ApplicationKeyName, "Baud4", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value indicating whether DoorControlAllowGuests4.</summary>
        public bool DoorControlAllowGuests4
        {
            get
            {
                object cacheData;
                if (this.doorControlAllowGuests4 == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorControlAllowGuests4", null);
                    this.doorControlAllowGuests4 = cacheData;
                } else {
                    cacheData = this.doorControlAllowGuests4;
                }
                // Off unless a positive value is stored for the fourth door.
                return cacheData != null && Convert.ToInt32(cacheData) > 0;
            }
            set
            {
                if (this.DoorControlAllowGuests4 == value) return;
                this.doorControlAllowGuests4 = value;
                SetValue(ApplicationKeyName, "DoorControlAllowGuests4", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value indicating whether DoorControlOnlyPreregistered4.</summary>
        public bool DoorControlOnlyPreregistered4
        {
            get
            {
                object cacheData;
                if (this.doorControlOnlyPreregistered4 == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorControlOnlyPreregistered4", null);
                    this.doorControlOnlyPreregistered4 = cacheData;
                } else {
                    cacheData = this.doorControlOnlyPreregistered4;
                }
                // Off unless a positive value is stored for the fourth door.
                return cacheData != null && Convert.ToInt32(cacheData) > 0;
            }
            set
            {
                if (this.DoorControlOnlyPreregistered4 == value) return;
                this.doorControlOnlyPreregistered4 = value;
                SetValue(ApplicationKeyName, "DoorControlOnlyPreregistered4", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the OnlyIfStatusSys4.</summary>
        public int OnlyIfStatusSys4
        {
            get
            {
                object cacheData;
                if (this.onlyIfStatusSys4 == null) {
                    cacheData = GetValue(ApplicationKeyName, "OnlyIfStatusSys4", null);
                    this.onlyIfStatusSys4 = cacheData;
                } else {
                    cacheData = this.onlyIfStatusSys4;
                }
                // A cached OnlyIfStatusSys4 is kept across ClearCache.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return -1;
            }
            set
            {
                if (this.OnlyIfStatusSys4 == value) return;
                this.onlyIfStatusSys4 = value;
                SetValue(ApplicationKeyName, "OnlyIfStatusSys4", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value indicating whether ShowSerialPortDebugInfo.</summary>
        public bool ShowSerialPortDebugInfo
        {
            get
            {
                object cacheData;
                if (this.showSerialPortDebugInfo == null) {
                    cacheData = GetValue(ApplicationKeyName, "ShowSerialPortDebugInfo", null);
                    this.showSerialPortDebugInfo = cacheData;
                } else {
                    cacheData = this.showSerialPortDebugInfo;
                }
                // Off unless a positive value is stored.
                return cacheData != null && Convert.ToInt32(cacheData) > 0;
            }
            set
            {
                if (this.ShowSerialPortDebugInfo == value) return;
                this.showSerialPortDebugInfo = value;
                SetValue(ApplicationKeyName, "ShowSerialPortDebugInfo", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the DefaultComment.</summary>
        public string DefaultComment
        {
            get
            {
                object cacheData;
                if (this.defaultComment == null) {
                    cacheData = GetValue(ApplicationKeyName, "DefaultComment", null);
                    this.defaultComment = cacheData;
                } else {
                    cacheData = this.defaultComment;
                }
                // The stored text is used as is, so an empty string stored in the registry is
                // returned as empty, not replaced by the default.
                if (cacheData != null) return cacheData.ToString();
                return "Status Changed by EB Punch";
            }
            set
            {
                // Assigning the default text on a fresh key matches the getter and writes nothing.
                if (this.DefaultComment == value) return;
                this.defaultComment = value;
                SetValue(ApplicationKeyName, "DefaultComment", value, RegistryValueKind.String);
            }
        }

        /// <summary>Gets or sets the AltComment.</summary>
        public string AltComment
        {
            get
            {
                object cacheData;
                if (this.altComment == null) {
                    cacheData = GetValue(ApplicationKeyName, "AltComment", null);
                    this.altComment = cacheData;

                    // When the registry has no value, this fills the cache with the default text
                    // but leaves cacheData null. The first get then returns the default from the
                    // fallback line, and later gets return it from the cache without touching the
                    // registry again.
                    if (this.altComment == null) this.altComment = @"Status NOT Changed by Punch due to settings";

                } else {
                    cacheData = this.altComment;
                }
                // On the first get with no stored value, cacheData is still null, so this test
                // fails and the literal on the next line is returned.
                if (cacheData != null) return cacheData.ToString();
                return "Status NOT Changed by Punch due to settings";
            }
            set
            {
                // The compare sees the default text from the cache, so assigning that same text
                // never creates the registry value.
                if (this.AltComment == value) return;
                this.altComment = value;
                SetValue(ApplicationKeyName, "AltComment", value, RegistryValueKind.String);
            }
        }

        /// <summary>Gets or sets a value indicating whether UpdateKiosk.</summary>
        public bool UpdateKiosk
        {
            get
            {
                object cacheData;
                if (this.updateKiosk == null) {
                    cacheData = GetValue(ApplicationKeyName, "UpdateKiosk", null);
                    this.updateKiosk = cacheData;
                } else {
                    cacheData = this.updateKiosk;
                }
                // Like FirstRun, this is true unless a value of 0 or less is stored.
                return cacheData == null || Convert.ToInt32(cacheData) > 0;
            }
            set
            {
                // As with FirstRun, setting true on a fresh key writes nothing.
                if (this.UpdateKiosk == value) return;
                this.updateKiosk = value;
                SetValue(ApplicationKeyName, "UpdateKiosk", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets RemotingTCPPort.</summary>
        public int RemotingTCPPort
        {
            get
            {
                // A non-null cache skips this block, so the registry is touched at most once per
                // instance until the field is cleared by other code.
                if (this.remotingTCPPort == null) {
                        // The raw registry object goes straight into the field with no local copy,
                        // unlike the getters that use cacheData.
                        this.remotingTCPPort = GetValue(ApplicationKeyName, "RemotingTCPPort", null);
                        if (this.remotingTCPPort == null) {
                        // The field is set before the write. If the write throws, the field
                        // already holds 8735, and later gets return it without retrying the write.
                        this.remotingTCPPort = 8735;
                        SetValue(ApplicationKeyName, "RemotingTCPPort", this.remotingTCPPort, RegistryValueKind.DWord);
                        }
                }
                // Convert.ToInt32 reads either the stored DWORD or the boxed default.
                if (this.remotingTCPPort != null) return Convert.ToInt32(this.remotingTCPPort);
                return 8735;
            }
            set
            {
                // On a fresh key, assigning 9000 first makes the getter write 8735, then writes
                // 9000, which is two registry writes and two flushes.
                if (this.RemotingTCPPort == value) return;
                this.remotingTCPPort = value;
                SetValue(ApplicationKeyName, "RemotingTCPPort", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets RejectRemoteRequests.</summary>
        public bool RejectRemoteRequests {
            get
            {
                // The registry is consulted only when the cache is empty. Once it is filled, later
                // gets use the cached value.
                if (this.rejectRemoteRequests == null) {
                    // This getter can write to HKEY_LOCAL_MACHINE on first use, so the first get
                    // needs write access when the value is missing.
                    this.rejectRemoteRequests = GetValue(ApplicationKeyName, "RejectRemoteRequests", null);
                    if (this.rejectRemoteRequests == null) {
                    this.rejectRemoteRequests = true;
                    // The boxed bool true is written under DWord kind, so the registry stores 1.
                    SetValue(ApplicationKeyName, "RejectRemoteRequests", rejectRemoteRequests, RegistryValueKind.DWord);
                    }
                }
                // An absent value counts as true, and so does any positive stored value.
                return ( this.rejectRemoteRequests == null || Convert.ToInt32(this.rejectRemoteRequests) > 0);
            }
                    set
            {
                // On a fresh key, assigning false first causes the getter to persist true and then
                // overwrites it with false.
                if (this.RejectRemoteRequests == value) return;
                this.rejectRemoteRequests = value;
                SetValue(ApplicationKeyName, "RejectRemoteRequests", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets RemotingIPAddress.</summary>
        public string RemotingIPAddress
        {
            get
            {
                // The cache is filled here on the first get. Later gets return the cached text.
                if (this.remotingIPAddress == null) {
                    // A stored REG_SZ comes back as a string. Any other kind is later turned into
                    // text by ToString.
                    this.remotingIPAddress = GetValue(ApplicationKeyName, "RemotingIPAddress", null);
                    if (this.remotingIPAddress == null) {
                    this.remotingIPAddress = @"127.0.0.1";
                    // The loopback default is written to the key during the get, before any caller
                    // has set an address.
                    SetValue(ApplicationKeyName, "RemotingIPAddress", this.remotingIPAddress, RegistryValueKind.String);
                    }
                }

                // The cached object is converted with ToString, so a number stored under this name
                // would be returned as digits.
                if (this.remotingIPAddress != null) return this.remotingIPAddress.ToString();
                return @"127.0.0.1";
            }
            set
            {
                if (this.RemotingIPAddress == value) return;
                this.remotingIPAddress = value;
                SetValue(ApplicationKeyName, "RemotingIPAddress", value, RegistryValueKind.String);
            }
        }

        /// <summary>Gets or sets Ethernet Relay Enable.</summary>
        public bool IoTDoorCtlEnabled
        {
            get
            {
                object cacheData;
                if (this.ethernetRelayDoorCtlEnabled == null) {
                    cacheData = GetValue(ApplicationKeyName, "IoTDoorCtlEnabled", null);
                    this.ethernetRelayDoorCtlEnabled = cacheData;
                } else {
                    cacheData = this.ethernetRelayDoorCtlEnabled;
                }
                // This reads the registry value IoTDoorCtlEnabled, which is not the name of the
                // backing field.
                return cacheData != null && Convert.ToInt32(cacheData) > 0;
            }
            set
            {
                // The setter compares through the property and writes under the IoTDoorCtlEnabled
                // name, keeping the read and write names consistent.
                if (this.IoTDoorCtlEnabled == value) return;
                this.ethernetRelayDoorCtlEnabled = value;
                SetValue(ApplicationKeyName, "IoTDoorCtlEnabled", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value denoting the group number.</summary>
        public int DoorLimitAccessToGroup
        {
            get
            {
                object cacheData;
                if (this.doorLimitAccessToGroup == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorLimitAccessToGroup", null);
                    this.doorLimitAccessToGroup = cacheData;
                } else {
                    cacheData = this.doorLimitAccessToGroup;
                }
                // The stored group number is returned as is, and any number other than the
                // sentinel passes through unchanged.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return -1;
            }
            set
            {
                if (this.DoorLimitAccessToGroup == value) return;
                this.doorLimitAccessToGroup = value;
                // Assigning -1 on a fresh key matches the sentinel, so nothing is written.
                SetValue(ApplicationKeyName, "DoorLimitAccessToGroup", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value denoting the status number.</summary>
        public int DoorLimitAccessToStatus
        {
            get
            {
                object cacheData;
                if (this.doorLimitAccessToStatus == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorLimitAccessToStatus", null);
                    this.doorLimitAccessToStatus = cacheData;
                } else {
                    cacheData = this.doorLimitAccessToStatus;
                }
                // The stored status number is returned as is. Absence gives the sentinel.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return -1;
            }
            set
            {
                if (this.DoorLimitAccessToStatus == value) return;
                this.doorLimitAccessToStatus = value;
                // Assigning -1 on a fresh key matches the sentinel, so nothing is written.
                SetValue(ApplicationKeyName, "DoorLimitAccessToStatus", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the IoT server's IP Address.</summary>
        public string IoTIpAddr {
            get {
                object cacheData;
                if (this.ethernetRelayIpAddr == null) {
                    // A missing value and a missing key both come back as null here, so either
                    // case leads to the default write below.
                    cacheData = GetValue(ApplicationKeyName, "IoTIpAddr", null);
                    if (cacheData == null) {
                        cacheData = @"127.0.0.1";
                        // Here the field is assigned after the write. If SetValue throws, the
                        // field stays null and the next get tries the default write again.
                        SetValue(ApplicationKeyName, "IoTIpAddr", cacheData, RegistryValueKind.String);
                    }
                    // The field is filled whether the text came from the registry or from the
                    // default, so later gets skip the registry.
                    this.ethernetRelayIpAddr = cacheData;
                } else {
                    cacheData = this.ethernetRelayIpAddr;
                }
                // This returns the field, not the local variable. Both hold the same object at
                // this point.
                if (cacheData != null) return this.ethernetRelayIpAddr.ToString();
                return @"127.0.0.1";
            }
                    set {
                // On a fresh key the getter persists the loopback address first, so assigning it
                // again writes nothing.
                if (this.IoTIpAddr == value) return;
                this.ethernetRelayIpAddr = value;
                SetValue(ApplicationKeyName, "IoTIpAddr", value, RegistryValueKind.String);
            }
        }

        /// <summary>Gets or sets the IoT server port number.</summary>
        public int IoTPortNumber {
            get {
                object cacheData;
                if (this.ethernetRelayPortNumber == null) {
                    cacheData = GetValue(ApplicationKeyName, @"IoTPortNumber", null);
                    // A missing port is likewise persisted with its default, 2000, before it is
                    // cached.
                    if (cacheData == null) {
                        cacheData = 2000;
                        SetValue(ApplicationKeyName, "IoTPortNumber", cacheData, RegistryValueKind.DWord);
                    }
                    // As with the address, the field is set after the write, so a failed write
                    // leaves it null for a later retry.
                    this.ethernetRelayPortNumber = cacheData;
                } else {
                    cacheData = this.ethernetRelayPortNumber;
                }
                // The cached object is the stored DWORD or the boxed 2000. Convert.ToInt32 handles
                // both.
                if (cacheData != null) return Convert.ToInt32(this.ethernetRelayPortNumber);
                return 2000;
            }
                    set {
                // On a fresh key, assigning 3000 writes 2000 through the getter first, then 3000.
                if (this.IoTPortNumber == value) return;
                this.ethernetRelayPortNumber = value;
                SetValue(ApplicationKeyName, "IoTPortNumber", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the IoT Relay Port.</summary>
        public int IoTRelayPort {
            get {
                object cacheData;
                if (this.ethernetRelayEndpoint == null) {
                    // No default is written for the relay port, so it stays absent until set.
                    cacheData = GetValue(ApplicationKeyName, "IoTRelayPort", null);
                    this.ethernetRelayEndpoint = cacheData;
                } else {
                    cacheData = this.ethernetRelayEndpoint;
                }
                if (cacheData != null) return Convert.ToInt32(cacheData);
                // When absent, the relay endpoint is 1 and nothing is written.
                return 1;
            }
                    set {
                if (this.IoTRelayPort == value) return;
                // Assigning 1 on a fresh key equals the default and creates no value.
                this.ethernetRelayEndpoint = value;
                SetValue(ApplicationKeyName, "IoTRelayPort", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the IoT Device Type Id.</summary>
        public int IoTDeviceTypeId {
            get {
                object cacheData;
                if (this.ethernetRelayDeviceType == null) {
                    // Because the setter stores String kind, a value saved by this class reads
                    // back as text. For example, a stored "3" is cached as a string and
                    // Convert.ToInt32 gives 3.
                    cacheData = GetValue(ApplicationKeyName, "IoTDeviceTypeId", null);
                    this.ethernetRelayDeviceType = cacheData;
                } else {
                    cacheData = this.ethernetRelayDeviceType;
                }
                if (cacheData != null) return Convert.ToInt32(cacheData);
                // When absent, the device type is 1.
                return 1;
            }
                    set {
                // The compare sees 1 on a fresh key, so assigning 1 writes nothing.
                if (this.IoTDeviceTypeId == value) return;
                this.ethernetRelayDeviceType = value;
                // This value is written with String kind while the other integer settings here use
                // DWord. The getter parses it back through Convert.ToInt32, so stored text that is
                // not numeric throws on read.
                SetValue(ApplicationKeyName, "IoTDeviceTypeId", value, RegistryValueKind.String);
            }
        }

        /// <summary>Gets or sets the IoT Device Setting.</summary>
        public int IoTDeviceSys {
            get {
                object cacheData;
                if (this.ethernetRelayDeviceSys == null) {
                    // No default is written back, so an absent value keeps being read on each get.
                    cacheData = GetValue(ApplicationKeyName, "IoTDeviceSys", null);
                    this.ethernetRelayDeviceSys = cacheData;
                } else {
                    cacheData = this.ethernetRelayDeviceSys;
                }
                if (cacheData != null) return Convert.ToInt32(cacheData);
                // When absent, the device setting is 0.
                return 0;
            }
                    set {
                // Assigning 0 on a fresh key equals the default, so no value is created.
                if (this.IoTDeviceSys == value) return;
                this.ethernetRelayDeviceSys = value;
                SetValue(ApplicationKeyName, "IoTDeviceSys", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value denoting the group number.</summary>
        public int DoorLimitAccessToGroup2
        {
            get
            {
                object cacheData;
                if (this.doorLimitAccessToGroup2 == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorLimitAccessToGroup2", null);
                    this.doorLimitAccessToGroup2 = cacheData;
                } else {
                    cacheData = this.doorLimitAccessToGroup2;
                }
                // The second door's group limit follows the same rules as the first.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return -1;
            }
            set
            {
                if (this.DoorLimitAccessToGroup2 == value) return;
                this.doorLimitAccessToGroup2 = value;
                SetValue(ApplicationKeyName, "DoorLimitAccessToGroup2", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value denoting the status number.</summary>
        public int DoorLimitAccessToStatus2
        {
            get
            {
                object cacheData;
                if (this.doorLimitAccessToStatus2 == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorLimitAccessToStatus2", null);
                    this.doorLimitAccessToStatus2 = cacheData;
                } else {
                    cacheData = this.doorLimitAccessToStatus2;
                }
                if (cacheData != null) return Convert.ToInt32(cacheData);
                // The second door's status limit defaults to the sentinel.
                return -1;
            }
            set
            {
                if (this.DoorLimitAccessToStatus2 == value) return;
                this.doorLimitAccessToStatus2 = value;
                SetValue(ApplicationKeyName, "DoorLimitAccessToStatus2", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the IoT server's IP Address.</summary>
        public string IoTIpAddr2 {
            get {
                object cacheData;
                if (this.ethernetRelayIpAddr2 == null) {
                    cacheData = GetValue(ApplicationKeyName, "IoTIpAddr2", null);
                    // This repeats the write-back-on-missing rule of IoTIpAddr, for door 2.
                    if (cacheData == null) {
                        cacheData = @"127.0.0.1";
                        SetValue(ApplicationKeyName, "IoTIpAddr2", cacheData, RegistryValueKind.String);
                    }
                    // After this line the field holds either the stored address or the persisted
                    // default.
                    this.ethernetRelayIpAddr2 = cacheData;
                } else {
                    cacheData = this.ethernetRelayIpAddr2;
                }
                if (cacheData != null) return this.ethernetRelayIpAddr2.ToString();
                return @"127.0.0.1";
            }
                    set {
                if (this.IoTIpAddr2 == value) return;
                this.ethernetRelayIpAddr2 = value;
                SetValue(ApplicationKeyName, "IoTIpAddr2", value, RegistryValueKind.String);
            }
        }

        /// <summary>Gets or sets the IoT server port number.</summary>
        public int IoTPortNumber2 {
            get {
                object cacheData;
                if (this.ethernetRelayPortNumber2 == null) {
                    cacheData = GetValue(ApplicationKeyName, "IoTPortNumber2", null);
                    // The 2000 default is persisted the same way as for the first door.
                    if (cacheData == null) {
                        cacheData = 2000;
                        SetValue(ApplicationKeyName, "IoTPortNumber2", cacheData, RegistryValueKind.DWord);
                    }
                    // The field is set after the default write, so a failed write leaves it null.
                    this.ethernetRelayPortNumber2 = cacheData;
                } else {
                    cacheData = this.ethernetRelayPortNumber2;
                }
                if (cacheData != null) return Convert.ToInt32(this.ethernetRelayPortNumber2);
                return 2000;

            }
            set
            {
                if (this.IoTPortNumber2 == value) return;
                this.ethernetRelayPortNumber2 = value;
                SetValue(ApplicationKeyName, "IoTPortNumber2", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the IoT Relay Port.</summary>
        public int IoTRelayPort2 {
            get {
                object cacheData;
                if (this.ethernetRelayEndpoint2 == null) {
                    cacheData = GetValue(ApplicationKeyName, "IoTRelayPort2", null);
                    this.ethernetRelayEndpoint2 = cacheData;
                } else {
                    cacheData = this.ethernetRelayEndpoint2;
                }
                if (cacheData != null) return Convert.ToInt32(cacheData);
                // The second relay port defaults to 1 without a write.
                return 1;
            }
                    set {
                if (this.IoTRelayPort2 == value) return;
                this.ethernetRelayEndpoint2 = value;
                SetValue(ApplicationKeyName, "IoTRelayPort2", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the IoT Device Type Id.</summary>
        public int IoTDeviceTypeId2 {
            get {
                object cacheData;
                if (this.ethernetRelayDeviceType2 == null) {
                    cacheData = GetValue(ApplicationKeyName, "IoTDeviceTypeId2", null);
                    this.ethernetRelayDeviceType2 = cacheData;
                } else {
                    cacheData = this.ethernetRelayDeviceType2;
                }
                // After a read of a value this class wrote, cacheData is a string, parsed here
                // into an int.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return 1;
            }
                    set {
                if (this.IoTDeviceTypeId2 == value) return;
                this.ethernetRelayDeviceType2 = value;
                // As with IoTDeviceTypeId, this is stored as a string and parsed on read.
                SetValue(ApplicationKeyName, "IoTDeviceTypeId2", value, RegistryValueKind.String);
            }
        }

        /// <summary>Gets or sets the IoT Device Setting.</summary>
        public int IoTDeviceSys2 {
            get {
                object cacheData;
                if (this.ethernetRelayDeviceSys2 == null) {
                    cacheData = GetValue(ApplicationKeyName, "IoTDeviceSys2", null);
                    this.ethernetRelayDeviceSys2 = cacheData;
                } else {
                    cacheData = this.ethernetRelayDeviceSys2;
                }
                if (cacheData != null) return Convert.ToInt32(cacheData);
                // The second device setting defaults to 0 without a write.
                return 0;
            }
                    set {
                if (this.IoTDeviceSys2 == value) return;
                this.ethernetRelayDeviceSys2 = value;
                SetValue(ApplicationKeyName, "IoTDeviceSys2", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value denoting the group number.</summary>
        public int DoorLimitAccessToGroup3
        {
            get
            {
                object cacheData;
                if (this.doorLimitAccessToGroup3 == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorLimitAccessToGroup3", null);
                    this.doorLimitAccessToGroup3 = cacheData;
                } else {
                    cacheData = this.doorLimitAccessToGroup3;
                }
                // The third door's group limit follows the same rules as the first.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return -1;
            }
            set
            {
                if (this.DoorLimitAccessToGroup3 == value) return;
                this.doorLimitAccessToGroup3 = value;
                SetValue(ApplicationKeyName, "DoorLimitAccessToGroup3", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value denoting the status number.</summary>
        public int DoorLimitAccessToStatus3
        {
            get
            {
                object cacheData;
                if (this.doorLimitAccessToStatus3 == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorLimitAccessToStatus3", null);
                    this.doorLimitAccessToStatus3 = cacheData;
                } else {
                    cacheData = this.doorLimitAccessToStatus3;
                }
                // The third door's status limit defaults to the sentinel.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return -1;
            }
            set
            {
                if (this.DoorLimitAccessToStatus3 == value) return;
                this.doorLimitAccessToStatus3 = value;
                SetValue(ApplicationKeyName, "DoorLimitAccessToStatus3", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the IoT server's IP Address.</summary>
        public string IoTIpAddr3 {
            get {
                object cacheData;
                if (this.ethernetRelayIpAddr3 == null) {
                    cacheData = GetValue(ApplicationKeyName, "IoTIpAddr3", null);
                    // The door 3 address default is written back when missing.
                    if (cacheData == null) {
                        cacheData = @"127.0.0.1";
                        SetValue(ApplicationKeyName, "IoTIpAddr3", cacheData, RegistryValueKind.String);
                    }
                    // After this line the field holds either the stored address or the persisted
                    // default.
                    this.ethernetRelayIpAddr3 = cacheData;
                } else {
                    cacheData = this.ethernetRelayIpAddr3;
                }
                if (cacheData != null) return this.ethernetRelayIpAddr3.ToString();
                return @"127.0.0.1";
            }
                    set {
                if (this.IoTIpAddr3 == value) return;
                this.ethernetRelayIpAddr3 = value;
                SetValue(ApplicationKeyName, "IoTIpAddr3", value, RegistryValueKind.String);
            }
        }

        /// <summary>Gets or sets the IoT server port number.</summary>
        public int IoTPortNumber3 {
            get {
                object cacheData;
                if (this.ethernetRelayPortNumber3 == null) {
                    cacheData = GetValue(ApplicationKeyName, "IoTPortNumber3", null);
                    // A missing third-door port is written as 2000 before it is cached.
                    if (cacheData == null) {
                        cacheData = 2000;
                        SetValue(ApplicationKeyName, "IoTPortNumber3", cacheData, RegistryValueKind.DWord);
                    }
                    this.ethernetRelayPortNumber3 = cacheData;
                } else {
                    cacheData = this.ethernetRelayPortNumber3;
                }
                if (cacheData != null) return Convert.ToInt32(this.ethernetRelayPortNumber3);
                return 2000;

            }
            set
            {
                if (this.IoTPortNumber3 == value) return;
                this.ethernetRelayPortNumber3 = value;
                SetValue(ApplicationKeyName, "IoTPortNumber3", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the IoT Relay Port.</summary>
        public int IoTRelayPort3 {
            get {
                object cacheData;
                if (this.ethernetRelayEndpoint3 == null) {
                    cacheData = GetValue(ApplicationKeyName, "IoTRelayPort3", null);
                    this.ethernetRelayEndpoint3 = cacheData;
                } else {
                    cacheData = this.ethernetRelayEndpoint3;
                }
                if (cacheData != null) return Convert.ToInt32(cacheData);
                // The third relay port defaults to 1 without a write.
                return 1;
            }
                    set {
                if (this.IoTRelayPort3 == value) return;
                this.ethernetRelayEndpoint3 = value;
                SetValue(ApplicationKeyName, "IoTRelayPort3", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the IoT Device Type Id.</summary>
        public int IoTDeviceTypeId3 {
            get {
                object cacheData;
                if (this.ethernetRelayDeviceType3 == null) {
                    cacheData = GetValue(ApplicationKeyName, "IoTDeviceTypeId3", null);
                    this.ethernetRelayDeviceType3 = cacheData;
                } else {
                    cacheData = this.ethernetRelayDeviceType3;
                }
                // A string written by the setter is parsed back here through Convert.ToInt32.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return 1;
            }
                    set {
                if (this.IoTDeviceTypeId3 == value) return;
                this.ethernetRelayDeviceType3 = value;
                // As with the other device type ids, this is stored as a string and parsed on
                // read.
                SetValue(ApplicationKeyName, "IoTDeviceTypeId3", value, RegistryValueKind.String);
            }
        }

        /// <summary>Gets or sets the IoT Device Setting.</summary>
        public int IoTDeviceSys3 {
            get {
                object cacheData;
                if (this.ethernetRelayDeviceSys3 == null) {
                    cacheData = GetValue(ApplicationKeyName, "IoTDeviceSys3", null);
                    this.ethernetRelayDeviceSys3 = cacheData;
                } else {
                    cacheData = this.ethernetRelayDeviceSys3;
                }
                if (cacheData != null) return Convert.ToInt32(cacheData);
                // The third device setting defaults to 0 without a write.
                return 0;
            }
                    set {
                if (this.IoTDeviceSys3 == value) return;
                this.ethernetRelayDeviceSys3 = value;
                SetValue(ApplicationKeyName, "IoTDeviceSys3", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value denoting the group number.</summary>
        public int DoorLimitAccessToGroup4
        {
            get
            {
                object cacheData;
                if (this.doorLimitAccessToGroup4 == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorLimitAccessToGroup4", null);
                    this.doorLimitAccessToGroup4 = cacheData;
                } else {
                    cacheData = this.doorLimitAccessToGroup4;
                }
                // The fourth door's group limit follows the same rules as the first.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return -1;
            }
            set
            {
                if (this.DoorLimitAccessToGroup4 == value) return;
                this.doorLimitAccessToGroup4 = value;
                SetValue(ApplicationKeyName, "DoorLimitAccessToGroup4", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value denoting the status number.</summary>
        public int DoorLimitAccessToStatus4
        {
            get
            {
                object cacheData;
                if (this.doorLimitAccessToStatus4 == null) {
                    cacheData = GetValue(ApplicationKeyName, "DoorLimitAccessToStatus4", null);
                    this.doorLimitAccessToStatus4 = cacheData;
                } else {
                    cacheData = this.doorLimitAccessToStatus4;
                }
                // The fourth door's status limit defaults to the sentinel.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return -1;
            }
            set
            {
                if (this.DoorLimitAccessToStatus4 == value) return;
                this.doorLimitAccessToStatus4 = value;
                SetValue(ApplicationKeyName, "DoorLimitAccessToStatus4", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the IoT server's IP Address.</summary>
        public string IoTIpAddr4 {
            get {
                object cacheData;
                if (this.ethernetRelayIpAddr4 == null) {
                    cacheData = GetValue(ApplicationKeyName, "IoTIpAddr4", null);
                    // The door 4 address default is written back when missing.
                    if (cacheData == null) {
                        cacheData = @"127.0.0.1";
                        SetValue(ApplicationKeyName, "IoTIpAddr4", cacheData, RegistryValueKind.String);
                    }
                    // After this line the field holds either the stored address or the persisted
                    // default.
                    this.ethernetRelayIpAddr4 = cacheData;
                } else {
                    cacheData = this.ethernetRelayIpAddr4;
                }
                if (cacheData != null) return this.ethernetRelayIpAddr4.ToString();
                return @"127.0.0.1";
            }
                    set {
                if (this.IoTIpAddr4 == value) return;
                this.ethernetRelayIpAddr4 = value;
                SetValue(ApplicationKeyName, "IoTIpAddr4", value, RegistryValueKind.String);
            }
        }

        /// <summary>Gets or sets the IoT server port number.</summary>
        public int IoTPortNumber4 {
            get {
                object cacheData;
                if (this.ethernetRelayPortNumber4 == null) {
                    cacheData = GetValue(ApplicationKeyName, "IoTPortNumber4", null);
                    // A missing fourth-door port is written as 2000 before it is cached.
                    if (cacheData == null) {
                        cacheData = 2000;
                        SetValue(ApplicationKeyName, "IoTPortNumber4", cacheData, RegistryValueKind.DWord);
                    }
                    this.ethernetRelayPortNumber4 = cacheData;
                } else {
                    cacheData = this.ethernetRelayPortNumber4;
                }
                if (cacheData != null) return Convert.ToInt32(this.ethernetRelayPortNumber4);
                return 2000;

            }
            set
            {
                if (this.IoTPortNumber4 == value) return;
                this.ethernetRelayPortNumber4 = value;
                SetValue(ApplicationKeyName, "IoTPortNumber4", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the IoT Relay Port.</summary>
        public int IoTRelayPort4 {
            get {
                object cacheData;
                if (this.ethernetRelayEndpoint4 == null) {
                    cacheData = GetValue(ApplicationKeyName, "IoTRelayPort4", null);
                    this.ethernetRelayEndpoint4 = cacheData;
                } else {
                    cacheData = this.ethernetRelayEndpoint4;
                }
                // The fourth relay port defaults to 1 without a write.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return 1;
            }
                    set {
                if (this.IoTRelayPort4 == value) return;
                this.ethernetRelayEndpoint4 = value;
                SetValue(ApplicationKeyName, "IoTRelayPort4", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets the IoT Device Type Id.</summary>
        public int IoTDeviceTypeId4 {
            get {
                object cacheData;
                if (this.ethernetRelayDeviceType4 == null) {
                    cacheData = GetValue(ApplicationKeyName, "IoTDeviceTypeId4", null);
                    this.ethernetRelayDeviceType4 = cacheData;
                } else {
                    cacheData = this.ethernetRelayDeviceType4;
                }
                // A string written by the setter is parsed back here through Convert.ToInt32.
                if (cacheData != null) return Convert.ToInt32(cacheData);
                return 1;
            }
                    set {
                if (this.IoTDeviceTypeId4 == value) return;
                this.ethernetRelayDeviceType4 = value;
                // As with the other device type ids, this is stored as a string and parsed on
                // read.
                SetValue(ApplicationKeyName, "IoTDeviceTypeId4", value, RegistryValueKind.String);
            }
        }

        /// <summary>Gets or sets the IoT Device Setting.</summary>
        public int IoTDeviceSys4 {
            get {
                object cacheData;
                if (this.ethernetRelayDeviceSys4 == null) {
                    cacheData = GetValue(ApplicationKeyName, "IoTDeviceSys4", null);
                    this.ethernetRelayDeviceSys4 = cacheData;
                } else {
                    cacheData = this.ethernetRelayDeviceSys4;
                }
                if (cacheData != null) return Convert.ToInt32(cacheData);
                // The fourth device setting defaults to 0 without a write.
                return 0;
            }
                        set {
                if (this.IoTDeviceSys4 == value) return;
                this.ethernetRelayDeviceSys4 = value;
                SetValue(ApplicationKeyName, "IoTDeviceSys4", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>Gets or sets a value indicating whether GuestSignOut.</summary>
        public bool GuestSignOut {
            get {
                object cacheData;
                if (this.guestSignOut == null) {
                    cacheData = GetValue(ApplicationKeyName, "GuestSignOut", null);
                    this.guestSignOut = cacheData;
                } else {
                    cacheData = this.guestSignOut;
                }
                // ClearCache does not reset this field, so a stored change made outside this
                // instance is not seen until a new instance reads it.
                return cacheData != null && Convert.ToInt32(cacheData) > 0;
            }

                    // This setter has no equality check, so every assignment writes to the
                    // registry, even when the value is unchanged.
                    set {
                this.guestSignOut = value;
                // Because each assignment reaches SetValue, each one also triggers the key flush.
                SetValue(ApplicationKeyName, "GuestSignOut", value, RegistryValueKind.DWord);
            }
        }

        /// <summary>GetValue</summary>
        private Object GetValue(string keyName, string valueName, object defaultValue)
        {
            // A thin wrapper over Registry.GetValue. The key name must begin with a hive name such
            // as HKEY_LOCAL_MACHINE, which the static method uses to pick the root.
            return Registry.GetValue(keyName, valueName, defaultValue);
        }

        /// <summary>SetValue</summary>
        private void SetValue(string keyName, string valueName, object value, RegistryValueKind valueKind)
        {
            // Registry.SetValue creates the key path when it does not exist, and it throws if the
            // process lacks write rights to it.
            Registry.SetValue(keyName, valueName, value, valueKind);
            // Mono writes a changed key to disk some seconds later; it is written now, so that
            // the service started right after a Save reads the new value.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName.Substring(keyName.IndexOf('\\') + 1))) {
                // The subkey path is the text after the first backslash. For example,
                // HKEY_LOCAL_MACHINE\Software\Sytaria\EIOBoard Punch gives
                // Software\Sytaria\EIOBoard Punch, which is opened read-only under
                // Registry.LocalMachine whatever hive the name starts with. The using block closes
                // the handle after the flush.
                key.Flush();
            }
        }

    }
}
