/*
 * Checks InfoCrypt round trips for card-like data, once with a per-record seed returned by
 * EncryptWithSeed, and once with an instance built from a 16-byte key and a second 16-byte array.
 */
using System.Text;
using DalveRio.Common.Utilities.InfoCryptUtility;
using Xunit;

namespace DalveRio.Tests.Crypto
{
    public class InfoCryptTests
    {
        [Fact]
        public void CardDataRoundTripsWithAPerRecordSeed()
        {
            byte[] card = Encoding.ASCII.GetBytes("4111111111111111=2512");
            byte[] cipher = InfoCrypt.EncryptWithSeed(card, out uint seed);
            Assert.NotEqual(card, cipher);
            byte[] plain = InfoCrypt.DecryptWithSeed(cipher, seed);
            // Trailing NUL characters are trimmed, so zero bytes after the 21 input characters do
            // not fail the comparison.
            Assert.Equal("4111111111111111=2512", Encoding.ASCII.GetString(plain).TrimEnd('\0'));
            // A seed that differs by one must not give back the card bytes.
            Assert.NotEqual(card, InfoCrypt.DecryptWithSeed(cipher, seed + 1));
        }

        [Fact]
        public void CardDataRoundTripsWithAKey()
        {
            var crypt = new InfoCrypt(Encoding.ASCII.GetBytes("0123456789ABCDEF"), new byte[16]);
            byte[] cipher = crypt.Encrypt(Encoding.ASCII.GetBytes("secret track data"));
            Assert.Equal("secret track data", Encoding.ASCII.GetString(crypt.Decrypt(cipher)).TrimEnd('\0'));
        }
    }
}
