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
            MemoryStream memory;
            CryptoStream crypto;
            StreamWriter writer;
            string result;

            keyBytes = (byte[])EncodeString(GetUtf8Encoding(), key);
            ivBytes = (byte[])EncodeString(Encoding.UTF8, iv);
            des = new DESCryptoServiceProvider();
            memory = new MemoryStream();
            crypto = new CryptoStream((Stream)memory, (ICryptoTransform)CreateEncryptorFor(des, keyBytes, ivBytes), CryptoStreamMode.Write);
            writer = new StreamWriter((Stream)crypto);
            writer.Write((string)plainText);
            FlushWriter(writer);
            FinishCryptoStream(crypto);
            FlushWriter(writer);
            result = Convert.ToBase64String(memory.GetBuffer(), 0, (int)GetStreamLength(memory));
            return result;
        }

        public static string DecryptText(object cipherText, object key, object iv)
        {
            byte[] keyBytes;
            byte[] ivBytes;
            byte[] data;
            DESCryptoServiceProvider des;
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
            crypto = new CryptoStream((Stream)memory, (ICryptoTransform)CreateDecryptorFor(des, keyBytes, ivBytes), CryptoStreamMode.Read);
            reader = new StreamReader((Stream)crypto);
            result = (string)ReadAllText(reader);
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
