// DESEncrypt: the program's text encryption for stored texts (questions, answers, messages).
// UTF-8 -> DES (CBC, PKCS7, key "TvExam26", IV "Cl1entIV") -> Base64, as CONTRACT.md fixes it.
using System;
using System.Security.Cryptography;
using System.Text;

namespace TALVITOR.Utility
{
    public static class DESEncrypt
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("TvExam26");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("Cl1entIV");

        private static DES CreateDes()
        {
            DES des = DES.Create();
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.PKCS7;
            des.Key = Key;
            des.IV = IV;
            return des;
        }

        public static string Encrypt(string plain)
        {
            byte[] data = Encoding.UTF8.GetBytes(plain ?? string.Empty);
            using (DES des = CreateDes())
            using (ICryptoTransform t = des.CreateEncryptor())
            {
                return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// The decrypted text; "" for null/"". Text that is not Base64 or does not decrypt to
        /// valid UTF-8 is returned unchanged, so stored plain texts still show.
        /// </summary>
        public static string DecryptToString(string cipher)
        {
            if (string.IsNullOrEmpty(cipher))
            {
                return string.Empty;
            }
            try
            {
                byte[] data = Convert.FromBase64String(cipher.Trim());
                if (data.Length == 0 || data.Length % 8 != 0)
                {
                    return cipher;
                }
                using (DES des = CreateDes())
                using (ICryptoTransform t = des.CreateDecryptor())
                {
                    byte[] plain = t.TransformFinalBlock(data, 0, data.Length);
                    return new UTF8Encoding(false, true).GetString(plain);
                }
            }
            catch
            {
                return cipher;
            }
        }
    }
}
