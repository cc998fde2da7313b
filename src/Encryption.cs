/*
 * Turns strings into Base64 AES ciphertext and back, using UTF-8 for text and a static key and
 * vector shared by every instance. Encrypt passes null or empty input through unchanged.
 * TryDecrypt hands back its input when that input is not Base64, fails to decrypt, or is null, so
 * values stored as plain text still read back.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using log4net;

// ReSharper disable once CheckNamespace
namespace AgentTranslate
{
    public class Encryption
    {
        private readonly UTF8Encoding _encoder;

        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// A 32-byte key selects AES-256. Because the key and vector never change, equal plaintexts
        /// always give equal ciphertexts.
        /// </summary>
        private static readonly byte[] Key =
        {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
        };
        /// <summary>
        /// Sixteen bytes, matching the AES block size that the vector must have.
        /// </summary>
        private static readonly byte[] Vector =
        {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
        };

        public Encryption()
        {
            _encoder = new UTF8Encoding();
        }

        public string Encrypt(string unencrypted)
        {
            return string.IsNullOrEmpty(unencrypted) ? unencrypted : Convert.ToBase64String(Encrypt(_encoder.GetBytes(unencrypted)));
        }

        private string Decrypt(string encrypted)
        {
            return _encoder.GetString(Decrypt(Convert.FromBase64String(encrypted)));
        }

        /// <summary>
        /// Only these three exception types are absorbed; any other propagates. For example,
        /// "hello" is not valid Base64 (its length is not a multiple of four), so it is returned as
        /// is.
        /// </summary>
        public string TryDecrypt(string encrypted)
        {
            try
            {
                return Decrypt(encrypted);
            }
            catch (FormatException)
            {
                Log.Warn("encrypted value is either unencrypted or has been tampered with");
                return encrypted;
            }
            catch (CryptographicException)
            {
                Log.Warn("encrypted value is either unencrypted or has been tampered with");
                return encrypted;
            }
            catch (ArgumentNullException)
            {
                Log.WarnFormat("encrypted is null");
                return encrypted;
            }
        }

        private static byte[] Encrypt(byte[] buffer)
        {
            using (var provider = new AesCryptoServiceProvider())
            using (var transform = provider.CreateEncryptor(Key, Vector))
            {
                return Transform(buffer, transform);
            }
        }
    
        private static byte[] Decrypt(byte[] buffer)
        {
            using (var provider = new AesCryptoServiceProvider())
            using (var transform = provider.CreateDecryptor(Key, Vector))
            {
                return Transform(buffer, transform);
            }
        }
    
        /// <summary>
        /// The provider's default CBC mode with PKCS7 padding rounds output up to whole 16-byte
        /// blocks. For example, "hello" (5 bytes) becomes 16 bytes, which is 24 Base64 characters.
        /// </summary>
        private static byte[] Transform(byte[] buffer, ICryptoTransform transform)
        {
            using (var memory = new MemoryStream())
            {
                // The CryptoStream must be disposed before ToArray, since disposal writes the
                // final padded block.
                using (var stream = new CryptoStream(memory, transform, CryptoStreamMode.Write))
                {
                    stream.Write(buffer, 0, buffer.Length);
                }
                return memory.ToArray();
            }
        }
    }
}
