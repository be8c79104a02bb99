using System;
using System.Text;
using zaldeTra.Encryption;

namespace zaldeTra
{
    /// <summary>
    /// Encrypts the values the ERP keeps encrypted in its tables and job files, with AesEncryption
    /// and the caller's key, and turns strings and bytes into hex for SQL literals.
    /// </summary>
    public static class Cryptography
    {
        private const string SaltValue = "zaldeTra.Cryptography";

        /// <summary>
        /// The encrypted text as Base64, or with asHex as the hex digits of DsEncryptToByteArray's
        /// bytes. The same text and key always give the same result, so it can be compared in SQL.
        /// </summary>
        public static string DsEncryptToString(string text, string key = "", bool asHex = false)
        {
            var encrypted = new AesEncryption().Encrypt(key, SaltValue, text ?? string.Empty);
            return asHex ? StringToHexString(encrypted) : encrypted;
        }

        public static byte[] DsEncryptToByteArray(string text, string key = "")
        {
            return StringToByteArray(DsEncryptToString(text, key));
        }

        /// <summary>
        /// An empty or missing value, as an empty password column holds, gives an empty string.
        /// </summary>
        public static string DsDecryptFromByteArray(byte[] encrypted, string key = "")
        {
            if (encrypted == null || encrypted.Length == 0)
            {
                return string.Empty;
            }
            return new AesEncryption().Decrypt(key, SaltValue, Encoding.UTF8.GetString(encrypted));
        }

        public static byte[] StringToByteArray(string text)
        {
            return Encoding.UTF8.GetBytes(text ?? string.Empty);
        }

        /// <summary>
        /// Two hex digits for each UTF-8 byte, for example "AB" gives "4142";
        /// ValueService.ConvertHexStringToString turns it back.
        /// </summary>
        public static string StringToHexString(string text)
        {
            return ByteArrayToHexString(StringToByteArray(text));
        }

        public static string ByteArrayToHexString(byte[] bytes)
        {
            var hex = new StringBuilder(bytes.Length * 2);
            foreach (var value in bytes)
            {
                hex.Append(value.ToString("X2"));
            }
            return hex.ToString();
        }
    }
}
