/*
 * Encrypts a string with DES into Base64 text and turns such text back into the string. The key
 * and IV strings are UTF-8 encoded into bytes. Encryption writes the text through a StreamWriter
 * into a CryptoStream over a MemoryStream, then Base64-encodes the written bytes. Decryption
 * decodes the Base64 and reads the text back through a CryptoStream. Small static helpers wrap
 * each single library call.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
namespace TextCipher
{
    internal class DesStringCipher
    {
        /// <summary>
        /// Arguments are cast to string, so other types throw InvalidCastException. The key and IV
        /// must each encode to 8 bytes for DES, or creating the encryptor throws.
        /// </summary>
        public static string EncryptText(object plainText, object key, object iv)
        {
            byte[] keyBytes;
            byte[] ivBytes;
            DESCryptoServiceProvider des;
            ICryptoTransform transform;
            MemoryStream memory;
            CryptoStream crypto;
            StreamWriter writer;
            string result;

            keyBytes = EncodeString(GetUtf8Encoding(), (string)key);
            ivBytes = EncodeString(Encoding.UTF8, (string)iv);
            des = new DESCryptoServiceProvider();
            memory = new MemoryStream();
            transform = CreateEncryptorFor(des, keyBytes, ivBytes);
            crypto = new CryptoStream(memory, transform, CryptoStreamMode.Write);
            writer = new StreamWriter(crypto);
            writer.Write((string)plainText);
            // The writer must be flushed first so all buffered text reaches the crypto stream
            // before the final block is padded and written; text left in the writer would be lost.
            FlushWriter(writer);
            FinishCryptoStream(crypto);
            FlushWriter(writer);
            // GetBuffer can be longer than the data written, so the stream length bounds it. For
            // example, "hello" is 5 bytes, padded to one 8-byte block, which gives 12 Base64
            // characters.
            result = Convert.ToBase64String(memory.GetBuffer(), 0, (int)GetStreamLength(memory));
            // Closing the writer closes the crypto stream and memory; neither disposes the transform.
            writer.Dispose();
            transform.Dispose();
            des.Dispose();
            return result;
        }

        public static string DecryptText(object cipherText, object key, object iv)
        {
            byte[] keyBytes;
            byte[] ivBytes;
            byte[] data;
            DESCryptoServiceProvider des;
            ICryptoTransform transform;
            MemoryStream memory;
            CryptoStream crypto;
            StreamReader reader;
            string result;

            keyBytes = EncodeString(GetUtf8Encoding(), (string)key);
            ivBytes = EncodeString(GetUtf8Encoding(), (string)iv);
            // Null or malformed Base64 makes FromBase64String throw, which the catch turns into a
            // null result.
            try
            {
                data = DecodeBase64((string)cipherText);
            }
            catch
            {
                return null;
            }
            des = new DESCryptoServiceProvider();
            memory = new MemoryStream(data);
            transform = CreateDecryptorFor(des, keyBytes, ivBytes);
            crypto = new CryptoStream(memory, transform, CryptoStreamMode.Read);
            reader = new StreamReader(crypto);
            try
            {
                // A wrong key or corrupted data can throw here, and the finally still disposes the
                // transform and algorithm.
                result = ReadAllText(reader);
                // Not in finally: after a failed read, disposing the stream throws over the first error.
                reader.Dispose();
            }
            finally
            {
                transform.Dispose();
                des.Dispose();
            }
            return result;
        }

        internal static Encoding GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }
        /// <summary>
        /// Each helper forwards to exactly one library call.
        /// </summary>
        internal static byte[] EncodeString(Encoding encoding, string text) => encoding.GetBytes(text);
        internal static ICryptoTransform CreateEncryptorFor(SymmetricAlgorithm algorithm, byte[] key, byte[] iv) => algorithm.CreateEncryptor(key, iv);
        internal static void FlushWriter(TextWriter writer) => writer.Flush();
        internal static void FinishCryptoStream(CryptoStream stream) => stream.FlushFinalBlock();
        /// <summary>
        /// For a MemoryStream this is the count of bytes written, not the buffer capacity.
        /// </summary>
        internal static long GetStreamLength(Stream stream) => stream.Length;
        internal static byte[] DecodeBase64(string text)
        {
            return Convert.FromBase64String(text);
        }
        internal static ICryptoTransform CreateDecryptorFor(SymmetricAlgorithm algorithm, byte[] key, byte[] iv) => algorithm.CreateDecryptor(key, iv);
        internal static string ReadAllText(TextReader reader) => reader.ReadToEnd();
    }
}
