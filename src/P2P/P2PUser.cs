/*
 * Holds a serializable user type whose static FromByte rebuilds any BinaryFormatter-serialized
 * object from a byte array and returns it untyped, for the caller to cast.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace P2P
{
    /// <summary>
    /// 登录用户
    /// </summary>
    [Serializable]
    public class P2PUser
    {
        /// <summary>
        /// byte转换为实例
        /// </summary>
        public static object FromByte(byte[] bts)
        {
            using (MemoryStream ms = new MemoryStream(bts))
            {
                return new BinaryFormatter().Deserialize(ms);
            }
        }
    }
}
