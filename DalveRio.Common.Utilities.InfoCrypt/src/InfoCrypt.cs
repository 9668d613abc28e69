/*
 * Encrypts and decrypts byte arrays with Rijndael and zero padding, along two paths. The static
 * pair uses one shared ECB transform whose 128-bit key is built from a 32-bit seed.
 * EncryptWithSeed draws a random seed and returns it masked with the first four ciphertext bytes,
 * and DecryptWithSeed unmasks it with those same bytes, so seed and ciphertext must travel
 * together. Instances hold their own transform, keyed by SetKey or, if Encrypt or Decrypt runs
 * first, by the ASCII bytes of DefaultKey.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

namespace DalveRio.Common.Utilities.InfoCryptUtility
{
    public class InfoCrypt
    {
        /// <summary>
        /// Shared by both static methods; its settings are fixed once by the static constructor.
        /// </summary>
        private static RijndaelManaged CISP_Crypt = new RijndaelManaged();
        const string DefaultKey = "DEFAULT_KEY_HERE";

        RijndaelManaged LegacyCrypt;
        /// <summary>
        /// Stays false until SetKey runs, which makes Encrypt and Decrypt fall back to DefaultKey.
        /// </summary>
        bool KeyIsSet;

        static InfoCrypt()
        {
            CISP_Crypt.KeySize = 128;
            CISP_Crypt.Mode = CipherMode.ECB;
            CISP_Crypt.Padding = PaddingMode.Zeros;
        }

        /// <summary>
        /// Builds the key from four 32-bit words Seed+23, Seed-17, Seed+42 and Seed-60, each
        /// wrapping instead of throwing and written in machine byte order; for Seed 0 the words are
        /// 23, -17, 42 and -60.
        /// </summary>
        private static byte[] SeedTheKey(uint Seed)
        {
            byte[] SeededKey = new byte[16/*4 * 4*/];
            BitConverter.GetBytes(unchecked((int)Seed + 23)).CopyTo(SeededKey, 0 * 4);
            BitConverter.GetBytes(unchecked((int)Seed - 17)).CopyTo(SeededKey, 1 * 4);
            BitConverter.GetBytes(unchecked((int)Seed + 42)).CopyTo(SeededKey, 2 * 4);
            BitConverter.GetBytes(unchecked((int)Seed - 60)).CopyTo(SeededKey, 3 * 4);
            return SeededKey;
        }

        /// <summary>
        /// The seed comes from four bytes of the cryptographic random generator, then goes through
        /// the same derivation as a caller-given seed.
        /// </summary>
        private static byte[] SeedTheKey(out uint Seed)
        {
            byte[] SeedBytes = new byte[4];
            using (RandomNumberGenerator Rng = RandomNumberGenerator.Create())
            {
                Rng.GetBytes(SeedBytes);
            }
            Seed = BitConverter.ToUInt32(SeedBytes, 0);
            return SeedTheKey(Seed);
        }

        public static byte[] EncryptWithSeed(byte[] PlainText, out uint Seed)
        {
            if (PlainText == null || PlainText.Length == 0)
            {
                Seed = 0;
                return null;
            }

            // The IV is all zeros, but ECB mode does not use it.
            ICryptoTransform Encryptor = CISP_Crypt.CreateEncryptor(SeedTheKey(out Seed), new byte[16/*4 * 4*/]);
            // For example, 20 bytes give a capacity of 32, the length the zero-padded ciphertext
            // reaches.
            MemoryStream msOut = new MemoryStream((PlainText.Length + 15) & ~15);//round to 128-bit boundary
            CryptoStream csEncrypt = new CryptoStream(msOut, Encryptor, CryptoStreamMode.Write);

            csEncrypt.Write(PlainText, 0, PlainText.Length);
            csEncrypt.Flush();
            // Closing writes the final padded block, so the buffer is read only after this.
            csEncrypt.Close();

            byte[] buf = msOut.GetBuffer();
            // DecryptWithSeed undoes this by XOR with the same first four bytes, so the ciphertext
            // must reach it unaltered.
            Seed ^= BitConverter.ToUInt32(buf, 0);
            msOut.Close();
            Encryptor.Dispose();

            return buf;
        }
        /// <summary>
        /// Gives the instance the same key the static path derives from this seed, in ECB mode; the
        /// seed must be the unmasked one.
        /// </summary>
        public void SetKey(uint Seed)
        {
            SetKey(SeedTheKey(Seed), null);
        }
        public static byte[] DecryptWithSeed(byte[] CypherText, uint Seed)
        {
            if (CypherText == null || CypherText.Length == 0)
            {
                return null;
            }

            Seed ^= BitConverter.ToUInt32(CypherText, 0);
            ICryptoTransform Decryptor = CISP_Crypt.CreateDecryptor(SeedTheKey(Seed), new byte[16/*4 * 4*/]);
            MemoryStream msIn = new MemoryStream(CypherText);
            CryptoStream csDecrypt = new CryptoStream(msIn, Decryptor, CryptoStreamMode.Read);
            // The output has the ciphertext's length, so zero padding bytes remain at its end for
            // callers to trim.
            byte[] buf = new byte[CypherText.Length];
            csDecrypt.Read(buf, 0, buf.Length);

            csDecrypt.Close();
            msIn.Close();
            Decryptor.Dispose();

            return buf;
        }

        public InfoCrypt()
        {
            LegacyCrypt = new RijndaelManaged();
            LegacyCrypt.Padding = PaddingMode.Zeros;//prevent exceptions!
        }

        public InfoCrypt(byte[] Key, byte[] CBC_IV)
            : this()
        {
            SetKey(Key, CBC_IV);
        }

        /// <summary>
        /// The key must be 16, 24 or 32 bytes or the setter throws. A null or empty IV selects ECB
        /// with a zero IV; otherwise CBC uses the given IV, which must be 16 bytes.
        /// </summary>
        public void SetKey(byte[] Key, byte[] CBC_IV)
        {
            LegacyCrypt.Key = Key;
            KeyIsSet = true;

            if (CBC_IV == null || CBC_IV.Length == 0)
            {
                LegacyCrypt.IV = new byte[16/*4 * 4*/];
                LegacyCrypt.Mode = CipherMode.ECB;
            }
            else
            {
                LegacyCrypt.IV = CBC_IV;
                LegacyCrypt.Mode = CipherMode.CBC;
            }
        }

        public byte[] Encrypt(byte[] PlainText)
        {
            if (PlainText == null || PlainText.Length == 0)
            {
                return null;
            }
            if (!KeyIsSet)
            {
                SetKey(Encoding.ASCII.GetBytes(DefaultKey), null);
            }

            ICryptoTransform Encryptor = LegacyCrypt.CreateEncryptor();
            MemoryStream msOut = new MemoryStream((PlainText.Length + 15) & ~15);//round to 128-bit boundary
            CryptoStream csEncrypt = new CryptoStream(msOut, Encryptor, CryptoStreamMode.Write);

            csEncrypt.Write(PlainText, 0, PlainText.Length);
            csEncrypt.Flush();
            csEncrypt.Close();

            byte[] buf = msOut.GetBuffer();
            msOut.Close();
            Encryptor.Dispose();

            return buf;
        }

        public byte[] Decrypt(byte[] CypherText)
        {
            if (CypherText == null || CypherText.Length == 0)
            {
                return null;
            }
            if (!KeyIsSet)
            {
                SetKey(Encoding.ASCII.GetBytes(DefaultKey), null);
            }

            ICryptoTransform Decryptor = LegacyCrypt.CreateDecryptor();
            MemoryStream msIn = new MemoryStream(CypherText);
            CryptoStream csDecrypt = new CryptoStream(msIn, Decryptor, CryptoStreamMode.Read);
            // As in DecryptWithSeed, trailing zero padding is returned along with the plaintext.
            byte[] buf = new byte[CypherText.Length];
            csDecrypt.Read(buf, 0, buf.Length);

            csDecrypt.Close();
            msIn.Close();
            Decryptor.Dispose();

            return buf;
        }
    }
}
