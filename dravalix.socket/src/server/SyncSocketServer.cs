/*
 * Serves one connected client over a blocking socket. The constructor starts a background thread
 * that loops in Receive, while callers on other threads send messages. Each outgoing text is UTF-8
 * encoded and wrapped by CreatePacket in a header, a four-byte length, the payload and a trailer.
 * Receive reads the same layout back. Sends are serialised through one lock. Close disconnects,
 * clears the socket and aborts the receive thread, and Receive also calls it when the peer goes
 * away.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using dravalix.datamodel;
using System.Threading;
using dravalix.common;

namespace dravalix.socket.server

{
    public class SyncSocketServer : ISocketServer
    {
        private LogManager log = new LogManager(LogType.Socket);

        private readonly string m_startStr = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
        private readonly string m_endStr = "</ClientInfo>";
        public event EventHandler<SocketReceivedInfoEvent> onClientInfo;
        protected Thread serverThread;

        private ClientInfo m_receivedinfo;

        /// <summary>
        /// These are static, so one wait handle and one pending guid are shared by every instance
        /// in the process rather than kept per connection.
        /// </summary>
        private static AutoResetEvent m_waitHandle = new AutoResetEvent(false);
        private static string m_srGuid = null;

        public string ID { get; set; }
        public string IPAddress { get; set; }
        public Socket clientSocket { get; set; }
        public ClientInfo m_clientinfo { get; set; }
        public DateTime ConnectionTime { get; set; }
        public DateTime LastReceivedTime { get; set; }
        /// <summary>
        /// Held for the whole of each send so the bytes of one packet go out contiguously even when
        /// several threads send at once.
        /// </summary>
        private readonly object _syncLock = new object();

        public SyncSocketServer(Socket soc, ClientInfo info)
        {
            this.clientSocket = soc;
            this.m_clientinfo = info;

            this.ConnectionTime = DateTime.Now;
            this.LastReceivedTime = DateTime.Now;

            // The receive thread starts inside the constructor, so Receive may already be blocking
            // on the socket before the caller gets the object back.
            this.Start();
        }

        public void Start()
        {
            serverThread = new Thread(new ThreadStart(Receive));
            serverThread.IsBackground = true;
            serverThread.Start();
        }

        delegate void ReceivedEventDelegate(ClientInfo info);

        public bool SendMessage(string msg)
        {
            try
            {
                lock (_syncLock)
                {
                    // GetBytes replaces the preallocated array, and the packet length is the UTF-8
                    // byte count, which can exceed msg.Length: one accented character encodes to
                    // two bytes. A null msg throws here, and the method then returns false.
                    byte[] byteMsg = new byte[msg.Length];
                    byteMsg = Encoding.UTF8.GetBytes(msg);
                    if (this.clientSocket != null && this.clientSocket.Connected)
                    {
                        byte[] sendByte = CreatePacket(byteMsg);

                        int writeSize = 0;
                        int remainingSize = sendByte.Length;
                        int bufferSize = remainingSize;
                        int tempSize = 0;

                        // Socket.Send may accept fewer bytes than offered, so the offset advances
                        // by each returned count until the whole packet is written.
                        while (writeSize < bufferSize)
                        {
                            tempSize = clientSocket.Send(sendByte, writeSize, remainingSize, SocketFlags.None);
                            writeSize += tempSize;
                            remainingSize -= tempSize;
                        }

                        return true;
                    }
                }
            }
            catch
            {

            }
            // Reached when the socket is null or disconnected, or after any exception, which is
            // swallowed.
            return false;
        }

        public bool SendMessage(string message, byte[] exSendBuffer)
        {

            try
            {
                lock (_syncLock)
                {
                    byte[] msg = new byte[message.Length];
                    msg = Encoding.UTF8.GetBytes(message);
                    if (this.clientSocket != null && this.clientSocket.Connected)
                    {
                        byte[] sendByte = CreatePacket(msg);

                        int writeSize = 0;
                        int remainingSize = sendByte.Length;
                        int bufferSize = remainingSize;
                        int tempSize = 0;
                        while (writeSize < bufferSize)
                        {
                            tempSize = clientSocket.Send(sendByte, writeSize, remainingSize, SocketFlags.None);
                            writeSize += tempSize;
                            remainingSize -= tempSize;
                        }
                        // The extra buffer goes out raw after the framed packet, with no length or
                        // markers of its own. A null exSendBuffer throws here after the packet was
                        // already sent, and the method returns false.
                        if (exSendBuffer.Length > 0)
                        {
                            writeSize = 0;
                            bufferSize = exSendBuffer.Length;
                            remainingSize = bufferSize;
                            tempSize = 0;
                            while (writeSize < bufferSize)
                            {
                                tempSize = clientSocket.Send(exSendBuffer, writeSize, remainingSize, SocketFlags.None);
                                writeSize += tempSize;
                                remainingSize -= tempSize;
                            }
                        }

                        return true;
                    }
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public ClientInfo SendAndReceiveMessage(string msg, string guid)
        {
            ClientInfo retinfo = null;
            try
            {
                lock (_syncLock)
                {
                    // Recorded inside the lock, before sending, in the static field shared by all
                    // instances.
                    m_srGuid = guid;
                    byte[] byteMsg = new byte[msg.Length];
                    byteMsg = Encoding.UTF8.GetBytes(msg);
                    if (this.clientSocket != null && this.clientSocket.Connected)
                    {
                        byte[] sendByte = CreatePacket(byteMsg);

                        int writeSize = 0;
                        int remainingSize = sendByte.Length;
                        int bufferSize = remainingSize;
                        int tempSize = 0;

                        while (writeSize < bufferSize)
                        {
                            tempSize = clientSocket.Send(sendByte, writeSize, remainingSize, SocketFlags.None);
                            writeSize += tempSize;
                            remainingSize -= tempSize;
                        }

                        // Waits at most 20000 milliseconds on the shared handle while still
                        // holding the lock, so other sends on this connection wait too. After a
                        // timeout, the method returns whatever m_receivedinfo holds at that
                        // moment.
                        m_waitHandle.WaitOne(20000);
                        retinfo = this.m_receivedinfo;
                        return retinfo;
                    }
                    return null;
                }
            }
            catch
            {
            }
            return retinfo;
        }

        /// <summary>
        /// 添加标志:　Head,bufferSize,buffer,tail
        /// </summary>
        private static byte[] CreatePacket(byte[] byteSendMsg)
        {
            // A packet is 8 + n + 5 bytes: four header bytes, a four-byte length, n payload bytes
            // and five trailer bytes. For example, a 10-byte payload gives a 23-byte packet.
            int idx = 0;
            //局地文件包
            byte[] sendBuffer = new byte[8 + byteSendMsg.Length + 5];

            //　添加包头:　yong
            sendBuffer[idx++] = 121;
            sendBuffer[idx++] = 111;
            sendBuffer[idx++] = 110;
            sendBuffer[idx++] = 103;

            //　添加内容长度
            //　byteSendMsg.Length:　占用4个字符
            byte[] sendLenBuffer = BitConverter.GetBytes(byteSendMsg.Length);
            // BitConverter uses the machine's byte order, and Receive decodes the length with
            // BitConverter.ToInt32, so both ends must share that order.
            sendBuffer[idx++] = sendLenBuffer[0];
            sendBuffer[idx++] = sendLenBuffer[1];
            sendBuffer[idx++] = sendLenBuffer[2];
            sendBuffer[idx++] = sendLenBuffer[3];

            //　添加包的内容
            for (int i = 0; i < byteSendMsg.Length; i++)
            {
                sendBuffer[idx++] = byteSendMsg[i];
            }

            //　添加结尾包
            sendBuffer[idx++] = 99;
            sendBuffer[idx++] = 104;
            sendBuffer[idx++] = 101;
            sendBuffer[idx++] = 111;
            sendBuffer[idx++] = 110;

            return sendBuffer;
        }

        private void Receive()
        {
            while (true)
            {
                try
                {
                    int bufferSize = 0;
                    int writeSize = 0;
                    int remainingSize = 0;
                    int tempSize = 0;

                    byte[] headMsg = new byte[4];
                    tempSize = clientSocket.Receive(headMsg, 0, 4, SocketFlags.None);
                    // A zero-byte read means the peer closed the connection, so the session is
                    // logged off and closed, and the thread leaves the loop.
                    if (tempSize == 0)
                    {
                        this.ProcessLogoff();
                        this.Close();
                        return;
                    }

                    //收到包的长度
                    byte[] sendlen = new byte[4];

                    tempSize = clientSocket.Receive(sendlen, 0, 4, SocketFlags.None);

                    // A zero length yields an empty body. A negative length makes
                    // ReceivePacketBody throw, and the general catch logs that before the next
                    // header is read.
                    bufferSize = BitConverter.ToInt32(sendlen, 0);
                    // 收到包的内容

                    byte[] receivedBuffer = ReceivePacketBody(clientSocket, bufferSize);

                    //　收到包的尾部
                    byte[] tailMsg = new byte[5];
                    tempSize = clientSocket.Receive(tailMsg, 0, 5, SocketFlags.None);

                    // Header and trailer are checked only after body and trailer have been read,
                    // so a frame with wrong markers is simply discarded and the loop reads on.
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
                catch (NullReferenceException)
                {
                }
                catch (SocketException ex)
                {
                    // Only these three socket error codes end the session. Other socket errors are
                    // logged and the loop tries to read again.
                    if (ex.ErrorCode == 10053 || ex.ErrorCode == 10054 || ex.ErrorCode == 10057)
                    {
                        this.ProcessLogoff();
                        this.Close();
                    }
                    else
                    {
                        log.Error(ExtractExceptionMsg(ex));
                    }
                }
                catch (ThreadAbortException)
                {
                }
                catch (Exception ex)
                {
                    log.Error(ExtractExceptionMsg(ex));
                }
            }
        }

        private static byte[] ReceivePacketBody(Socket socket, int bufferSize)
        {
            // Starts at no more than 1024 bytes and doubles as needed, capped at bufferSize: for
            // 3000 the buffer grows 1024, then 2048, then 3000.
            byte[] buffer = new byte[Math.Min(bufferSize, 1024)];
            int writeSize = 0;
            while (writeSize < bufferSize)
            {
                if (writeSize == buffer.Length)
                {
                    Array.Resize(ref buffer, (int)Math.Min((long)buffer.Length * 2, bufferSize));
                }
                int tempSize = socket.Receive(buffer, writeSize, buffer.Length - writeSize, SocketFlags.None);
                if (tempSize == 0)
                {
                    // If the peer closes mid-body, the loop stops and the buffer is returned with
                    // its unfilled tail left as zeros.
                    break;
                }
                writeSize += tempSize;
            }
            return buffer;
        }

        private void ProcessClientinfo(ClientInfo info)
        {
            // Stamps the time of the latest processed message, then notifies any subscribers with
            // a newly constructed event object.
            LastReceivedTime = DateTime.Now;
            SocketReceivedInfoEvent receivedinfo_event = new SocketReceivedInfoEvent();

            if (onClientInfo != null)
            {
                this.onClientInfo(this, receivedinfo_event);
            }
        }

        private void ProcessLogoff()
        {
        }

        public bool Connected
        {
            get
            {
                // Copied to a local so the null check and the Connected read see the same socket
                // even if Close clears the property on another thread.
                Socket soc = this.clientSocket;
                return soc != null && soc.Connected;
            }
        }

        public void Close()
        {
            try
            {
                if (this.clientSocket != null)
                {
                    if (this.clientSocket.Connected)
                    {
                        this.clientSocket.Disconnect(true);
                    }
                    this.clientSocket = null;
                    // When Close runs on the receive thread itself, as it does from Receive, Abort
                    // raises ThreadAbortException there. The runtime rethrows that exception past
                    // each catch, so the thread ends.
                    serverThread.Abort();
                }
            }
            catch (ThreadAbortException)
            { }
            catch (Exception ex)
            {
                log.Error(ExtractExceptionMsg(ex));
            }
            finally
            {
                // Runs even after the abort, so both fields end up null on every path. A second
                // Close then finds no socket and only clears the fields again.
                clientSocket = null;
                serverThread = null;
            }
        }

        private string ExtractExceptionMsg(Exception ex)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(ex.Message);
                sb.Append(Environment.NewLine);

                // Walks the inner-exception chain from outer to inner, one line per message, then
                // appends only the outermost stack trace.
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
