using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
namespace TextCipher
{
    internal class DesStringCipher
    {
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

            keyBytes = (byte[])EncodeString(GetUtf8Encoding(), key);
            ivBytes = (byte[])EncodeString(Encoding.UTF8, iv);
            des = new DESCryptoServiceProvider();
            memory = new MemoryStream();
            transform = (ICryptoTransform)CreateEncryptorFor(des, keyBytes, ivBytes);
            crypto = new CryptoStream((Stream)memory, transform, CryptoStreamMode.Write);
            writer = new StreamWriter((Stream)crypto);
            writer.Write((string)plainText);
            FlushWriter(writer);
            FinishCryptoStream(crypto);
            FlushWriter(writer);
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

            keyBytes = (byte[])EncodeString(GetUtf8Encoding(), key);
            ivBytes = (byte[])EncodeString(GetUtf8Encoding(), iv);
            try
            {
                data = (byte[])DecodeBase64(cipherText);
            }
            catch
            {
                return null;
            }
            des = new DESCryptoServiceProvider();
            memory = new MemoryStream(data);
            transform = (ICryptoTransform)CreateDecryptorFor(des, keyBytes, ivBytes);
            crypto = new CryptoStream((Stream)memory, transform, CryptoStreamMode.Read);
            reader = new StreamReader((Stream)crypto);
            try
            {
                result = (string)ReadAllText(reader);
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

        internal static object GetUtf8Encoding()
        {
            return (Encoding)Encoding.UTF8;
        }
        internal static object EncodeString(object d, object e) => ((Encoding)d).GetBytes((string)e);
        internal static object CreateEncryptorFor(object d, object e, object m) => ((SymmetricAlgorithm)d).CreateEncryptor((byte[])e, (byte[])m);
        internal static void FlushWriter(object d) => ((TextWriter)d).Flush();
        internal static void FinishCryptoStream(object d) => ((CryptoStream)d).FlushFinalBlock();
        internal static long GetStreamLength(object d) => ((Stream)d).Length;
        internal static object DecodeBase64(object d)
        {
            return (byte[])Convert.FromBase64String((string)d);
        }
        internal static object CreateDecryptorFor(object d, object e, object m) => ((SymmetricAlgorithm)d).CreateDecryptor((byte[])e, (byte[])m);
        internal static object ReadAllText(object d) => ((TextReader)d).ReadToEnd();
    }
}
