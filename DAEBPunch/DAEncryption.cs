using System.Security.Cryptography;
using System.Text;

namespace DAEBPunch
{
    /// <summary>
    /// TripleDES of the login and password that DASetting keeps in the registry.
    /// </summary>
    public class DAEncryption
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("EBPunch-Settings-TDes-24");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("EBPunchV");

        /// <summary>
        /// Null text encrypts as an empty string. The fixed Key and IV make equal text always give
        /// equal bytes, and Decrypt needs the same pair.
        /// </summary>
        public byte[] Encrypt(string text)
        {
            using (TripleDES des = TripleDES.Create())
            using (ICryptoTransform t = des.CreateEncryptor(Key, IV))
            {
                byte[] data = Encoding.UTF8.GetBytes(text ?? "");
                return t.TransformFinalBlock(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Throws CryptographicException when data was not produced with this Key and IV.
        /// </summary>
        public string Decrypt(byte[] data)
        {
            using (TripleDES des = TripleDES.Create())
            using (ICryptoTransform t = des.CreateDecryptor(Key, IV))
                return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
        }
    }
}
