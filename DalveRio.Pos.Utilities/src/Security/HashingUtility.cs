using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DalveRio.Pos.Utilities.Security
{
    /// <summary>
    /// Owns one algorithm instance, which is not thread-safe; do not share an instance across
    /// threads.
    /// </summary>
    public class HashingUtility : IDisposable
    {
        private readonly HashAlgorithm _hashAlgorithm;

        public HashingUtility(HashType hashType)
        {
            _hashAlgorithm = GetAlgorithm(hashType);
        }

        public void Dispose()
        {
            _hashAlgorithm?.Dispose();
        }

        /// <summary>
        /// Generates hash value from stream.
        /// </summary>
        /// <param name="fileStream">Stream to generate hash from.</param>
        /// <returns>Lower case Hash.</returns>
        public string GetStreamHash(Stream fileStream)
        {
            // Hashes from the stream's current position to its end and leaves the stream open.
            return GetHash(_hashAlgorithm, fileStream);
        }

        /// <summary>
        /// Generates hash value from a file.
        /// </summary>
        /// <param name="filePath">Path of the file to generate hash from.</param>
        /// <returns>Lower case Hash.</returns>
        public string GetFileHash(string filePath)
        {
            return GetHash(_hashAlgorithm, filePath);
        }

        /// <summary>
        /// Generate hash value from strings.
        /// </summary>
        /// <param name="input">Input to generate hash.</param>
        /// <returns>Uppercase Hash.</returns>
        public string GetStringHash(string input)
        {
            var hashCode = _hashAlgorithm.ComputeHash(Encoding.UTF8.GetBytes(input));
            var hashString = new StringBuilder();
            foreach (var singleCharacter in hashCode)
            {
                // Output is uppercase hex, unlike the file and stream hashes, which are lowercase;
                // comparisons must allow for this.
                hashString.Append(string.Format("{0:X2}", singleCharacter));
            }
            return hashString.ToString();
        }


        private static HashAlgorithm GetAlgorithm(HashType hashType)
        {
            switch (hashType)
            {
                case HashType.MD5:
                    return new MD5CryptoServiceProvider();
                case HashType.SHA1:
                    return new SHA1CryptoServiceProvider();
                case HashType.SHA256:
                    return new SHA256CryptoServiceProvider();
                default:
                    // Any HashType value not listed above, including an undefined one, ends up
                    // here.
                    throw new ArgumentOutOfRangeException(
                        $"Hash type [{hashType}] not supported for this DalveRio version.");
            }
        }

        /// <summary>
        /// Generates Hash of the file.
        /// </summary>
        /// <param name="hashType">Type of Hash to be computed.</param>
        /// <param name="filePath">File Path.</param>
        /// <returns></returns>
        public static string GetHash(HashType hashType, string filePath)
        {
            using (var algorithm = GetAlgorithm(hashType))
            {
                return GetHash(algorithm, filePath);
            }
        }

        public static string GetHash(HashAlgorithm algorithm, string filePath)
        {
            // FileShare.ReadWrite allows hashing a file that another process still has open for
            // writing.
            using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return GetHash(algorithm, fileStream);
            }
        }

        public static string GetHash(HashAlgorithm algorithm, Stream stream)
        {
            // For example, bytes 0xAB 0x01 give "AB-01", then "ab01".
            return BitConverter.ToString(algorithm.ComputeHash(stream)).Replace("-", "").ToLower();
        }
    }
}
