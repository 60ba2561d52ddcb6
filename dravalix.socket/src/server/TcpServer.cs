/*
 * Runs a blocking TCP server on the loopback address that reads one framed message per connection
 * and can raise onSocketReceivedInfoEventHandle for it. Start only records the port and launches
 * Accept on a background thread, so the listener is created on that thread and the process can
 * exit without calling Stop. Clients are served in turn: a 4-byte head, a 4-byte length, a body
 * read by ReceivePacketBody and a 5-byte tail. When the markers, the XML declaration and the
 * closing tag all match, the event fires on the accept thread, and then the socket is closed.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Xml.Serialization;
using System.Text;
using dravalix.datamodel;
using dravalix.common;

namespace dravalix.socket.server
{
    public class TcpServer : IServer
    {
        private LogManager log = new LogManager(LogType.Socket);

        private TcpListener listener;
        /// <summary>
        /// Default port, replaced in Start before the accept thread reads it.
        /// </summary>
        private int m_port = 9900;
        // Messages are read on the one accept thread, so a client that sends nothing is given
        // up after this many milliseconds and the next client is accepted.
        private const int receiveTimeout = 5000;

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
            serverThread = new Thread(new ThreadStart(Accept));
            // A background thread does not keep the process running once the foreground threads
            // end.
            serverThread.IsBackground = true;
            serverThread.Start();
            log.Info("Start socket server!");
        }
        /// <summary>
        /// Stop server
        /// </summary>
        public void Stop()
        {
            // listener is set only after the accept thread has started running, so it can still be
            // null here while serverThread exists; whichever of the two is present is stopped.
            if (listener != null || serverThread != null)
            {
                if (listener != null)
                {
                    listener.Stop();
                }
                if (serverThread != null)
                {
                    serverThread.Abort();
                }
                log.Info("Stop socket server!");
            }
        }

        private void Accept()
        {
            IPAddress ip = IPAddress.Parse("127.0.0.1");
            this.listener = new TcpListener(ip, m_port);
            listener.Start();

            while (true)
            {
                Socket socket = null;
                try
                {
                    socket = listener.AcceptSocket();
                    // A client that stays silent makes Receive throw a SocketException after 5
                    // seconds; that error is swallowed and the finally block closes the socket.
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

                        // The length is read in this machine's byte order, as in SyncSocket.
                        bufferSize = System.BitConverter.ToInt32(sendlen, 0);
                        // 收到包的内容

                        byte[] receivedBuffer = ReceivePacketBody(socket, bufferSize);
                        //收到包的尾部
                        byte[] tailMsg = new byte[5];
                        tempSize = socket.Receive(tailMsg, 0, 5, SocketFlags.None);

                        // Both markers must match their literals; any other frame is dropped
                        // without a reply.
                        if (Encoding.UTF8.GetString(headMsg, 0, 4) == "yong" && Encoding.UTF8.GetString(tailMsg, 0, 5) == "cheon")
                        {
                            string strreceive = Encoding.UTF8.GetString(receivedBuffer, 0, receivedBuffer.Length);
                            if (strreceive.Length >= m_startStr.Length && strreceive.Remove(m_startStr.Length) == m_startStr)
                            {
                                int index = strreceive.IndexOf(m_endStr);
                                // The check is index > 0 because the closing tag cannot sit at
                                // position 0 after the declaration.
                                if (index > 0)
                                {
                                    // receivedinfo stays null, so handlers get no parsed
                                    // ClientInfo, only the new event object.
                                    ClientInfo receivedinfo = null;
                                    // The handler runs synchronously on the accept thread before
                                    // the socket is closed, so a slow handler delays the next
                                    // client.
                                    this.ProcessClientinfo(socket, receivedinfo);
                                }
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
                    // Socket errors, including receive timeouts, go unlogged; the finally block
                    // still closes the socket.
                    continue;
                }
                catch
                {
                    continue;
                }
                finally
                {
                    if (socket != null)
                    {
                        // Runs on every path, so each connection gives at most one frame.
                        socket.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Fills the array until bufferSize bytes arrive or the peer closes, doubling its size as
        /// it fills and capping it at bufferSize. Example: bufferSize 1500 gives 1024, then 1500.
        /// If the peer closes early, the unfilled tail stays zero.
        /// </summary>
        private static byte[] ReceivePacketBody(Socket socket, int bufferSize)
        {
            byte[] buffer = new byte[Math.Min(bufferSize, 1024)];
            int writeSize = 0;
            while (writeSize < bufferSize)
            {
                if (writeSize == buffer.Length)
                {
                    // The long cast keeps the doubling from overflowing int before the cap is
                    // applied.
                    Array.Resize(ref buffer, (int)Math.Min((long)buffer.Length * 2, bufferSize));
                }
                int tempSize = socket.Receive(buffer, writeSize, buffer.Length - writeSize, SocketFlags.None);
                if (tempSize == 0)
                {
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
            // A null info is skipped; otherwise the handlers are invoked directly on the calling
            // thread.
            if (info != null)
            {
                this.onSocketReceivedInfoEventHandle(this, info);
            }
        }

        /// <summary>
        /// Unlike the versions in the other servers, this one returns null instead of rethrowing if
        /// building the text fails.
        /// </summary>
        private string ExtractExceptionMsg(Exception ex)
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
            catch
            {
                return null;
            }
        }
    }
}
