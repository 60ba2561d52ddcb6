/*
 * Runs a blocking TCP server that reads at most one framed message from each connection and then
 * closes it. Start binds every IPv4 interface on the given port and runs Accept on a foreground
 * thread, which keeps the process alive until Stop aborts it and closes the listener. Accept
 * serves one client at a time. It reads a 4-byte head, a 4-byte length, a body of that length
 * through ReceivePacketBody and a 5-byte tail. It then checks the head, the tail and the XML
 * declaration before the socket is closed.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Text;
using dravalix.common;
using dravalix.datamodel;

namespace dravalix.socket.server
{
    public class SyncSocket : IServer
    {
        private LogManager log = new LogManager(LogType.Socket);

        /// <summary>
        /// Default port, replaced by the argument of Start.
        /// </summary>
        private int m_port = 9900;
        // Messages are read on the one accept thread, so a client that sends nothing is given
        // up after this many milliseconds and the next client is accepted.
        private const int receiveTimeout = 5000;
        private Socket m_socketListener;
        protected Thread serverThread;

        private readonly string m_startStr = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
        private readonly string m_endStr = "</ClientInfo>";
        public event EventHandler<SocketReceivedInfoEvent> onSocketReceivedInfoEventHandle;
        /// <summary>
        /// start server
        /// </summary>
        /// <param name="port">Listen port</param>
        public void Start(int port)
        {
            m_port = port;

            IPEndPoint endpoint = new IPEndPoint(IPAddress.Any, m_port);
            m_socketListener = new Socket(AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, ProtocolType.Tcp);
            m_socketListener.Bind(endpoint);
            // Up to 10 pending connections can queue while Accept is busy with the current client.
            m_socketListener.Listen(10);

            serverThread = new Thread(new ThreadStart(Accept));
            serverThread.Start();

            log.Info("Start socket server!");
        }

        /// <summary>
        /// Stop server
        /// </summary>
        public void Stop()
        {
            try
            {
                if (serverThread != null)
                {
                    // The thread is aborted before the listener is closed; any error during either
                    // step is ignored.
                    serverThread.Abort();
                }
                if (m_socketListener != null)
                {
                    m_socketListener.Close();
                    log.Info("Stop socket server!");
                }
            }
            catch { }
        }

        private  void Accept()
        {
            while (true)
            {
                Socket socket = null;
                try
                {
                    socket = m_socketListener.Accept();
                    socket.ReceiveTimeout = receiveTimeout;

                    if (socket.Connected)
                    {
                        int bufferSize = 0;
                        int writeSize = 0;
                        int remainingSize = 0;
                        int tempSize = 0;

                        byte[] headMsg = new byte[4];
                        tempSize = socket.Receive(headMsg, 0, 4, SocketFlags.None);

                        //收到包的长度
                        byte[] sendlen = new byte[4];
                        tempSize = socket.Receive(sendlen, 0, 4, SocketFlags.None);


                        // BitConverter reads the length in this machine's byte order, so the
                        // sender must write it in the same order.
                        bufferSize = BitConverter.ToInt32(sendlen, 0);
                        // 收到包的内容
                        byte[] receivedBuffer = ReceivePacketBody(socket, bufferSize);
                        //收到包的尾部
                        byte[] tailMsg = new byte[5];
                        tempSize = socket.Receive(tailMsg, 0, 5, SocketFlags.None);


                        // The head must decode to the 4-character literal and the tail to the
                        // 5-character literal; a frame that fails either check is dropped without
                        // a reply.
                        if (Encoding.UTF8.GetString(headMsg, 0, 4) == "yong" && Encoding.UTF8.GetString(tailMsg, 0, 5) == "cheon")
                        {
                            string strrec = Encoding.UTF8.GetString(receivedBuffer, 0, receivedBuffer.Length);
                            //新建xml头文件
                            if (strrec.Length >= m_startStr.Length && strrec.Remove(m_startStr.Length) == m_startStr)
                            {
                                int index = strrec.IndexOf(m_endStr);
                            }
                        }
                    }
                }
                catch (InvalidOperationException ex)
                {
                    log.Error(ExtractExceptionMsg(ex));
                }
                catch (SocketException ex)
                {
                    int iErrorCode = ex.ErrorCode;
                    // Timeouts and connection errors, like every exception other than
                    // InvalidOperationException, go unlogged; the finally block still closes the
                    // socket before the next Accept.
                    continue;
                }
                catch
                {
                    continue;
                }
                finally
                {
                    // Runs on every path, so each connection gives at most one frame.
                    if (socket != null)
                    {
                        socket.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Reads until bufferSize bytes arrive or the peer closes, growing the array only as it
        /// fills so a large announced length is not allocated up front. Example: bufferSize 3000
        /// grows the array to 1024, then 2048, then 3000 bytes. A bufferSize of 0 returns an empty
        /// array; a negative one throws from the allocation.
        /// </summary>
        private static byte[] ReceivePacketBody(Socket socket, int bufferSize)
        {
            byte[] buffer = new byte[Math.Min(bufferSize, 1024)];
            int writeSize = 0;
            while (writeSize < bufferSize)
            {
                if (writeSize == buffer.Length)
                {
                    // The long cast keeps the doubling from overflowing int before it is capped at
                    // bufferSize.
                    Array.Resize(ref buffer, (int)Math.Min((long)buffer.Length * 2, bufferSize));
                }
                int tempSize = socket.Receive(buffer, writeSize, buffer.Length - writeSize, SocketFlags.None);
                if (tempSize == 0)
                {
                    // The peer has closed; the array can be longer than the data received, with
                    // zero bytes at its end.
                    break;
                }
                writeSize += tempSize;
            }
            return buffer;
        }

        private void ProcessClientinfo(Socket socket, ClientInfo clientinfo)
        {
            SocketReceivedInfoEvent info_event = new SocketReceivedInfoEvent();
            OnUserinfoEvent(info_event);
        }

        protected void OnUserinfoEvent(SocketReceivedInfoEvent info)
        {
            if (info != null) {

                this.onSocketReceivedInfoEventHandle(this, info);
            }
        }

        /// <summary>
        /// Builds the same text as the other servers: the message, one line per inner exception,
        /// then the outer stack trace.
        /// </summary>
        public string ExtractExceptionMsg(Exception ex)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(ex.Message);
                sb.Append(Environment.NewLine);

                for (Exception innerEx = ex.InnerException; innerEx != null; innerEx = (innerEx.InnerException == null ? null : innerEx.InnerException))
                {
                    sb.Append("-> InnerException : ");
                    sb.Append(innerEx.Message);
                    sb.Append(Environment.NewLine);
                } // end for
                sb.Append("-> StackTrace : ");
                sb.Append(ex.StackTrace);

                return sb.ToString();
            } // end try
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
