using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace EBInstaller
{
    /// <summary>
    /// The products that are registered on their own. The desktop app and the service are one
    /// product with one registration.
    /// </summary>
    public enum EBInterfaces
    {
        EBPunch
    }

    /// <summary>
    /// What the registry holds of a registration: the device it was made for and its code.
    /// </summary>
    public class InstallationInfo
    {
        public string DeviceID { get; set; }

        public string ActivationCode { get; set; }

        public DateTime? ActivationDate { get; set; }
    }

    /// <summary>
    /// This machine's registration of a product: its device ID (the registration code the vendor
    /// makes an activation code for), the stored activation and the trial. Registration data
    /// lives in the product's registry key.
    /// </summary>
    public class InstallationSession
    {
        public const string KeyName = @"HKEY_LOCAL_MACHINE\Software\Sytaria\EIOBoard Punch";
        public const int TrialDays = 30;
        private const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        public InstallationSession(EBInterfaces product)
        {
            Product = product;
        }

        public EBInterfaces Product { get; private set; }

        /// <summary>
        /// Derived from the machine's name and the product, as four groups of hex digits.
        /// </summary>
        public string DeviceID
        {
            get
            {
                using (MD5 md5 = MD5.Create())
                {
                    byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName.ToUpperInvariant() + "|" + Product));
                    string hex = BitConverter.ToString(hash, 0, 8).Replace("-", "");
                    return String.Format("{0}-{1}-{2}-{3}", hex.Substring(0, 4), hex.Substring(4, 4), hex.Substring(8, 4), hex.Substring(12, 4));
                }
            }
        }

        /// <summary>
        /// The stored registration, or null when none is stored.
        /// </summary>
        public InstallationInfo GetRegistryInstallationInfo()
        {
            object deviceID = Registry.GetValue(KeyName, Product + "DeviceID", null);
            object code = Registry.GetValue(KeyName, Product + "ActivationCode", null);
            if (deviceID == null || code == null)
                return null;
            object date = Registry.GetValue(KeyName, Product + "ActivationDate", null);
            return new InstallationInfo
            {
                DeviceID = deviceID.ToString(),
                ActivationCode = code.ToString(),
                ActivationDate = date == null ? (DateTime?)null : DateTime.ParseExact(date.ToString(), DateFormat, CultureInfo.InvariantCulture)
            };
        }

        internal void StoreActivation(string activationCode)
        {
            Registry.SetValue(KeyName, Product + "DeviceID", DeviceID);
            Registry.SetValue(KeyName, Product + "ActivationCode", activationCode);
            Registry.SetValue(KeyName, Product + "ActivationDate", DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The days left of the trial, which starts the first time this is asked and lasts
        /// TrialDays; 0 once it is over, or when the recorded start cannot be read.
        /// </summary>
        public int? GetTrialDaysLeft()
        {
            object start = Registry.GetValue(KeyName, Product + "TrialStart", null);
            DateTime started = DateTime.Now;
            if (start == null)
                Registry.SetValue(KeyName, Product + "TrialStart", started.ToString(DateFormat, CultureInfo.InvariantCulture));
            else if (!DateTime.TryParseExact(start.ToString(), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out started))
                return 0;
            return Math.Max(0, TrialDays - (int)(DateTime.Now - started).TotalDays);
        }
    }
}
