/*
 * Pairs one socket with a 1024-byte array, a growable byte list and a flag for server connections.
 */
using System.Collections.Generic;
using System.Net.Sockets;

namespace P2P.P2PTools
{
    public class ClsSocket
    {
        public const int BufferSize = 1024;
        public Socket workSocket
        {
            get => workSocketField;
            set => workSocketField = value;
        }
        Socket workSocketField = null;
        /// <summary>
        /// Sized from BufferSize when each instance is created.
        /// </summary>
        public byte[] buffer = new byte[BufferSize];
        public List<byte> buffers = new List<byte>();
        public bool IsServerCon = false;

    }
}
