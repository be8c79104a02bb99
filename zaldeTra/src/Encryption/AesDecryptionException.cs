/*
 * Exception carrying a caller-supplied message; Decrypt throws it when decryption yields no bytes.
 */
using System;

namespace zaldeTra.Encryption
{
    public class AesDecryptionException : Exception
    {
        public AesDecryptionException(string exceptionMessage) : base(exceptionMessage)
        {
        }
    }
}
