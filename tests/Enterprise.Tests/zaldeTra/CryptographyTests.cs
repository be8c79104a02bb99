/*
 * Checks that a value encrypted with a key decrypts with the same key, and that another key makes
 * decryption throw a CryptographicException. The value is padded to 50 characters before
 * encryption and trimmed afterwards. The test also checks the hex helpers against each other.
 */
using System.Security.Cryptography;
using zaldeTra;
using zaldeTra.Services;
using Xunit;

namespace Enterprise.Tests.zaldeTra
{
    public class CryptographyTests
    {
        [Fact]
        public void EncryptedValueDecryptsWithTheSameKeyAndMatchesItsHexLiteral()
        {
            var stored = Cryptography.DsEncryptToByteArray("Müller".PadRight(50), "Schlüssel");

            Assert.Equal("Müller", Cryptography.DsDecryptFromByteArray(stored, "Schlüssel").Trim());
            // Both sides are the hex of the Base64 text's UTF-8 bytes, since the byte array is
            // that text encoded.
            Assert.Equal(Cryptography.ByteArrayToHexString(stored), Cryptography.StringToHexString(Cryptography.DsEncryptToString("Müller".PadRight(50), "Schlüssel", false)));
            Assert.Equal("Müller", ValueService.ConvertHexStringToString(Cryptography.StringToHexString("Müller")));
        }

        [Fact]
        public void AnotherKeyDoesNotDecrypt()
        {
            var stored = Cryptography.DsEncryptToByteArray("Kennwort", "eins");

            Assert.ThrowsAny<CryptographicException>(() => Cryptography.DsDecryptFromByteArray(stored, "zwei"));
        }
    }
}
