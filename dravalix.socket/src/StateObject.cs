/*
 * Pairs a socket with a receive buffer that the constructor allocates once. The buffer is 65503
 * bytes, which equals SocketManager's SocketBuffSize (65535) minus PacketHeadSize (32).
 */
using System;
using System.Net.Sockets;

namespace dravalix.socket
{
    // State object for receiving data from remote device.
    public class StateObject
    {
        // Client socket.
        private Socket worker = null;
        // Size of receive buffer.
        private const int BUFFER_SIZE = 65503;
        // Receive buffer.
        private byte[] buffer = null;


        public StateObject(Socket worker)
        {
            this.worker = worker;
            buffer = new byte[BUFFER_SIZE];        // 버퍼 할당
        }

        #region Property Region
        public Socket Worker
        {
            get
            {
                return worker;
            }
            set
            {
                worker = value;
            }
        }

        public byte[] Buffer
        {
            get
            {
                return buffer;
            }
            set
            {
                buffer = value;
            }
        }

        /// <summary>
        /// Always returns the constant, even after Buffer has been replaced with an array of
        /// another length.
        /// </summary>
        public int BufferSize
        {
            get
            {
                return BUFFER_SIZE;
            }
        }
        #endregion
    }
}
