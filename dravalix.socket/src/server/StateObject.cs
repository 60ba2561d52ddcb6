/*
 * Bundles a socket with a receive buffer and its recorded size, so one object can carry both
 * through an asynchronous receive. The socket-taking constructors allocate the buffer at once. The
 * parameterless one leaves the buffer null and the size zero until the properties are set.
 */
using System;
using System.Net.Sockets;

namespace dravalix.socket.server
{
    /// <summary>
    /// StateObject 构类用于存储用户异步接收到的数据。
    /// </summary>
    public class StateObject
    {
        /// <summary>
        /// 本地Soket对象
        /// </summary>
        private Socket _workSocket;
        /// <summary>
        /// 从网络接收到的数据的存储buffer大小。
        /// </summary>
        private int _bufferSize;
        /// <summary>
        /// 接收缓冲buffer
        /// </summary>
        private byte[] _buffer;
        /// <summary>
        /// 构造函数
        /// </summary>
        public StateObject()
        {
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public StateObject(Socket workSocket)
        {
            _bufferSize = 1024;
            _buffer = new byte[_bufferSize];
            _workSocket = workSocket;
        }
        /// <summary>
        /// A size of zero gives an empty buffer, and a negative size makes the array allocation
        /// throw OverflowException.
        /// </summary>
        public StateObject(Socket workSocket,int iBufferSize)
        {
            _bufferSize = iBufferSize;
            _buffer = new byte[_bufferSize];
            _workSocket = workSocket;
        }
        /// <summary>
        /// 异步数据接收缓冲区
        /// </summary>
        public byte[] Buffer
        {
            get { return _buffer; }
            set { _buffer = value; }
        }
        /// <summary>
        /// 异步数据接收缓冲区大小
        /// </summary>
        public int BufferSize
        {
            get { return _bufferSize; }
            // Assigning this does not reallocate Buffer, so BufferSize and Buffer.Length can
            // differ after either one is set.
            set { _bufferSize = value; }
        }
        /// <summary>
        /// 异步接收工作套接字
        /// </summary>
        public Socket Worker
        {
            get { return _workSocket; }
            set { _workSocket = value; }
        }
        
    }
}
