using System;
using System.Text;

namespace HelperLibrary
{
    /// <summary>
    /// Hex text of raw data, two digits a byte, as the log keeps what a reader sent.
    /// </summary>
    public static class Hex
    {
        public static string EncodeHexString(byte[] data)
        {
            if (data == null)
                return "";
            StringBuilder sb = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        public static byte[] DecodeHexString(string hex)
        {
            if (String.IsNullOrEmpty(hex))
                return new byte[0];
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
                data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return data;
        }

        /// <summary>
        /// Puts the separator between the bytes: "3132" becomes "31 32".
        /// </summary>
        public static string FormatHexString(string hex, string separator)
        {
            if (String.IsNullOrEmpty(hex))
                return "";
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hex.Length; i += 2)
            {
                if (i > 0)
                    sb.Append(separator);
                sb.Append(hex, i, Math.Min(2, hex.Length - i));
            }
            return sb.ToString();
        }
    }
}
