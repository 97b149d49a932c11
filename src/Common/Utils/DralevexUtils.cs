using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;

namespace Dralevex.Common.Utils
{
    /// <summary>
    /// The wire format shared by the client and the data service: BinaryFormatter, then GZip when
    /// compressed, then AES (CBC, PKCS7) when encrypted; and the IV and access token that both
    /// sides derive from the user's key.
    /// </summary>
    public static class DralevexUtils
    {
        /// <summary>
        /// Length of the time step that a one-time password is valid for.
        /// </summary>
        public static readonly TimeSpan OneTimePasswordStep = TimeSpan.FromSeconds(30);

        public static byte[] SerializerBytes(object obj)
        {
            return SerializerBytes(obj, false, false, null, null);
        }

        public static byte[] SerializerBytes(object obj, bool compress, bool encrypt, byte[] key, byte[] iv)
        {
            byte[] bytes;
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, obj);
                bytes = stream.ToArray();
            }
            if (compress)
            {
                using (var stream = new MemoryStream())
                {
                    using (var gzip = new GZipStream(stream, CompressionMode.Compress))
                    {
                        gzip.Write(bytes, 0, bytes.Length);
                    }
                    bytes = stream.ToArray();
                }
            }
            if (encrypt)
            {
                using (var aes = CreateAes(key, iv))
                using (var encryptor = aes.CreateEncryptor())
                {
                    bytes = encryptor.TransformFinalBlock(bytes, 0, bytes.Length);
                }
            }
            return bytes;
        }

        public static T DeserializerBytes<T>(byte[] bytes, bool compress, bool encrypt, byte[] key, byte[] iv)
        {
            if (encrypt)
            {
                using (var aes = CreateAes(key, iv))
                using (var decryptor = aes.CreateDecryptor())
                {
                    bytes = decryptor.TransformFinalBlock(bytes, 0, bytes.Length);
                }
            }
            if (compress)
            {
                using (var gzip = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress))
                using (var stream = new MemoryStream())
                {
                    gzip.CopyTo(stream);
                    bytes = stream.ToArray();
                }
            }
            using (var stream = new MemoryStream(bytes))
            {
                return (T)new BinaryFormatter().Deserialize(stream);
            }
        }

        public static T DeserializerException<T>(byte[] bytes, bool compress, bool encrypt, byte[] key, byte[] iv) where T : Exception
        {
            return DeserializerBytes<T>(bytes, compress, encrypt, key, iv);
        }

        /// <summary>
        /// 16 bytes from the key and the seed, the same for the same pair.
        /// </summary>
        public static byte[] CreateIV(byte[] key, string seed)
        {
            using (var hmac = new HMACSHA256(key))
            {
                byte[] hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(seed));
                byte[] iv = new byte[16];
                Array.Copy(hash, iv, iv.Length);
                return iv;
            }
        }

        /// <summary>
        /// A token from the key and the time step that serverUtcNow falls in; the service computes it
        /// again from the user's key to check a request.
        /// </summary>
        public static string CreateOneTimePassword(byte[] key, DateTime serverUtcNow)
        {
            long step = serverUtcNow.Ticks / OneTimePasswordStep.Ticks;
            using (var hmac = new HMACSHA256(key))
            {
                return Convert.ToBase64String(hmac.ComputeHash(BitConverter.GetBytes(step)));
            }
        }

        public static string GetDllCurrentVersion(string path)
        {
            return FileVersionInfo.GetVersionInfo(path).FileVersion;
        }

        /// <summary>
        /// Replaces target's tables with copies of source's.
        /// </summary>
        public static void CopyDataSet(DataSet source, DataSet target)
        {
            target.Relations.Clear();
            target.Tables.Clear();
            foreach (DataTable table in source.Tables)
            {
                target.Tables.Add(table.Copy());
            }
        }

        private static Aes CreateAes(byte[] key, byte[] iv)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = key;
            aes.IV = iv;
            return aes;
        }
    }
}
