/*
 * Encrypts Unicode text to Base64 and back with Rijndael in CBC mode, using a 256-bit key derived
 * from the password and salt by Rfc2898DeriveBytes. Encrypt and Decrypt each build their own
 * cipher through CreateRijndaelManaged and share the fixed IV from CreateInitialVector, so Decrypt
 * reverses Encrypt when given the same password and salt.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace zaldeTra.Encryption
{
    public class AesEncryption
    {   
        public string Encrypt(string password, string saltValue, string plainText)
        {
            var plainTextBytes = Encoding.Unicode.GetBytes(plainText);
            
            using (var rijndaelManaged = CreateRijndaelManaged(password, saltValue))
            using (var memoryStream = new MemoryStream())
            using (var cryptoStream = new CryptoStream(memoryStream, rijndaelManaged.CreateEncryptor(rijndaelManaged.Key, rijndaelManaged.IV), CryptoStreamMode.Write))
            {
                cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                // Writes the padded final block; without it ToArray would miss the last block. For
                // "abc", 6 UTF-16 bytes pad to one 16-byte block, which Base64 turns into 24
                // characters.
                cryptoStream.FlushFinalBlock();

                var cipherTextBytes = memoryStream.ToArray();

                return Convert.ToBase64String(cipherTextBytes);
            } 
        }

        public string Decrypt(string password, string saltValue, string cipherText)
        {
            var initialVector = CreateInitialVector();
            var encryptedValueBytes = Convert.FromBase64String(cipherText);
            // Plaintext is never longer than its padded ciphertext, so this buffer is large
            // enough; the loop keeps reading because Read may return fewer bytes than asked, and
            // it stops when Read returns 0.
            var decryptedValueBytes = new byte[encryptedValueBytes.Length];
            
            using (var rijndaelManaged = CreateRijndaelManaged(password, saltValue)) 
            using (var memoryStream = new MemoryStream(encryptedValueBytes))
            using (var cryptoStream = new CryptoStream(memoryStream, rijndaelManaged.CreateDecryptor(rijndaelManaged.Key, initialVector), CryptoStreamMode.Read)) 
            {
                var decryptedByteCount = 0;
                int bytesRead;
                while ((bytesRead = cryptoStream.Read(decryptedValueBytes, decryptedByteCount, decryptedValueBytes.Length - decryptedByteCount)) > 0)
                {
                    decryptedByteCount += bytesRead;
                }
                
                // Zero decrypted bytes, as from encrypting an empty string, raise
                // AesDecryptionException instead of returning an empty string.
                if(decryptedByteCount <= 0) {
                    throw new AesDecryptionException("Decrypted value is null.");
                }

                return Encoding.Unicode.GetString(decryptedValueBytes, 0, decryptedByteCount);
            }      
        }

        private RijndaelManaged CreateRijndaelManaged(string password, string saltValue)
        {
            var initialVector = CreateInitialVector();
            // The salt must encode to at least 8 bytes or Rfc2898DeriveBytes throws; 32 derived
            // bytes give the 256-bit key.
            var saltValueBytes = Encoding.ASCII.GetBytes(saltValue); 
            var passwordDerivativeBytes = new Rfc2898DeriveBytes(password, saltValueBytes);
            var keyBytes = passwordDerivativeBytes.GetBytes(32);

            return new RijndaelManaged()
            {
                Mode = CipherMode.CBC,
                Key = keyBytes,
                IV = initialVector
            };
        }

        private byte[] CreateInitialVector()
        {
            var initialVector = new byte[16];

            for (int i = 0; i < initialVector.Length; i++)
            {
                initialVector[i] = 0x0;
            }

            return initialVector;
        }
    }
}
