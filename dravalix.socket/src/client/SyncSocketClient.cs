/*
 * Talks to a server over a blocking TCP socket, with a background listener thread that reads
 * framed packets. Each packet is a header of SocketManager.PacketHeadSize bytes, parsed into
 * PACKET_HEADER, followed by ExtraDataLen bytes of extra data. Senders and the listener share
 * IsExistRetValue, waitHandle and m_receivedBuff. A send that wants a reply sets the flag, writes
 * every byte, then blocks on waitHandle until the listener stores the next whole packet and
 * signals. Packets that arrive while no reply is wanted are raised through OnClientInfo. Connect
 * must succeed first, since it starts the listener, and the sends write nothing on a disconnected
 * socket.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using dravalix.common;
using dravalix.datamodel;
using System.Xml;

namespace dravalix.socket.client
{
    public class SyncSocketClient : AbstractClient
    {
        /// <summary>
        /// Set by a send that wants a reply. The listener clears it when it takes one, and the send
        /// clears it on a timeout.
        /// </summary>
        public bool IsExistRetValue { get; set; }

        /// <summary>
        /// Static, so sends from every SyncSocketClient instance in the process take turns, not
        /// only sends on this connection.
        /// </summary>
        private static readonly object syncLock = new object();
        private LogManager log = new LogManager(LogType.Socket);
        private Thread receiveThread;
        /// <summary>
        /// Starts unsignalled. The listener sets it once per reply, and as an auto-reset event it
        /// releases one wait and then resets.
        /// </summary>
        private AutoResetEvent waitHandle = new AutoResetEvent(false);


        public SyncSocketClient()
        {
            // Created up front so the first Connect can use it. Disconnect and Close set the field
            // to null, after which Connect creates a new one.
            m_clientSocket = new Socket(AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, ProtocolType.Tcp);
        }

        public override bool Connect(string ip, int port)
        {
            base.Connect(ip,port);

            IPAddress ipaddress = IPAddress.Parse(ip);
            IPEndPoint ipEndPoint = new IPEndPoint(ipaddress, port);
            try
            {
                if(m_clientSocket == null)
                {
                    m_clientSocket = new Socket(AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, ProtocolType.Tcp);
                }
                // Blocks until the connection is made or throws.
                m_clientSocket.Connect(ipEndPoint);
                
                Start();
                
                return true;
            }
            catch(InvalidOperationException)
            {
                // ObjectDisposedException derives from InvalidOperationException, so a socket that
                // was already closed lands here. It is replaced with a fresh one before a second
                // attempt.
                try
                {
                    m_clientSocket = new Socket(AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, ProtocolType.Tcp);
                    m_clientSocket.Connect(ipEndPoint);

                    Start();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            catch(Exception)
            {
                // Any other failure, such as a refused connection, returns false without starting
                // a listener.
                return false;
            }
        }

        /// <summary>
        /// Each call starts a new listener running Receive. As a background thread it does not keep
        /// the process alive.
        /// </summary>
        private void Start()
        {
            receiveThread = new Thread(Receive);
            receiveThread.IsBackground = true;
            receiveThread.Start();
        }

        /// <summary>
        /// Errors, including a null receiveThread, are swallowed. The finally block always clears
        /// both fields, so sends then see no socket and a later Connect builds a new one.
        /// </summary>
        public override void Disconnect()
        {
            try
            {
                if (m_clientSocket != null)
                {
                    if (m_clientSocket.Connected)
                    {
                        m_clientSocket.Disconnect(false);
                    }
                    m_clientSocket.Close();
                }
                receiveThread.Abort();
            }
            catch
            {
            }
            finally
            {
                m_clientSocket = null;
                receiveThread = null;
            }
        }

        /// <summary>
        /// Same as Disconnect but closes without the Disconnect(false) step. The listener calls
        /// this itself when the peer closes.
        /// </summary>
        public override void Close()
        {
            try
            {
                if (m_clientSocket != null )
                {
                    m_clientSocket.Close();
                }
                receiveThread.Abort();
            }
            catch
            {
            }
            finally
            {
                m_clientSocket = null;
                receiveThread = null;
            }
        }

        /// <summary>
        /// Converts with Encoding.Default, not the UTF-8 that AsyncSocketClient uses, and never
        /// waits for a reply.
        /// </summary>
        public override void SendMessage(string message)
        {
            SendMessage(System.Text.Encoding.Default.GetBytes(message), false);
        }

        public override void SendMessage(string message, byte[] exSendBuffer)
        {
            SendMessage(System.Text.Encoding.Default.GetBytes(message), exSendBuffer, false);
        }

        public override byte[] SendMessage(byte[] buff, bool isExistRetValue)
        {
            lock (syncLock)
            {

                // Any earlier signal is cleared and the flag is set before sending, so a reply that
                // arrives as soon as the request is out is taken as the reply.
                waitHandle.Reset();
                IsExistRetValue = isExistRetValue;
                // When not connected, nothing is sent and there is no wait; the method returns
                // whatever m_receivedBuff already held.
                if (m_clientSocket != null && m_clientSocket.Connected)
                {
                    int currPos = 0;
                    int all = buff.Length;
                    int remain = all;
                    int realSend = 0;

                    // Send may write fewer bytes than asked, so the loop resumes from the next
                    // unsent byte. Example: for 100 bytes, a first Send of 60 leaves currPos 60
                    // and remain 40.
                    while (currPos < all)
                    {
                        realSend = m_clientSocket.Send(buff, currPos, remain, SocketFlags.None);
                        currPos += realSend;
                        remain -= realSend;
                    }

                    if (isExistRetValue)
                    {
                        // The wait lasts at most 20000 ms. On a timeout the flag is cleared, so a
                        // late reply is not taken, and the method returns whatever m_receivedBuff
                        // already holds.
                        if (!waitHandle.WaitOne(20000))
                        {
                            IsExistRetValue = false;
                        }
                    }

                }

                // Without a wait, or after a timeout, this is an older reply or null.
                return m_receivedBuff;
            }
        }
        public override byte[] SendMessage(byte[] buff, byte[] exSendBuffer, bool isExistRetValue)
        {
            lock (syncLock)
            {
                waitHandle.Reset();
                IsExistRetValue = isExistRetValue;
                if (m_clientSocket != null && m_clientSocket.Connected)
                {
                    int currPos = 0;
                    int all = buff.Length;
                    int remain = all;
                    int realSend = 0;
                    while (currPos < all)
                    {
                        realSend = m_clientSocket.Send(buff, currPos, remain, SocketFlags.None);
                        currPos += realSend;
                        remain -= realSend;
                    }
                    // exSendBuffer must not be null; an empty one means only buff is sent.
                    if (exSendBuffer.Length > 0)
                    {
                        currPos = 0;
                        all = exSendBuffer.Length;
                        remain = all;
                        realSend = 0;
                        while (currPos < all)
                        {
                            realSend = m_clientSocket.Send(exSendBuffer, currPos, remain, SocketFlags.None);
                            currPos += realSend;
                            remain -= realSend;
                        }
                    }

                    // The wait starts only after both buffers are written, so the reply answers
                    // the whole request.
                    if (isExistRetValue && !waitHandle.WaitOne(20000))
                    {
                        IsExistRetValue = false;
                    }

                }

                return m_receivedBuff;
            }
        }
        public override byte[] SendMessage(byte[] buff, byte[] exSendBuffer, int exLen, bool isExistRetValue)
        {
            lock (syncLock)
            {
                waitHandle.Reset();
                IsExistRetValue = isExistRetValue;
                if (m_clientSocket != null && m_clientSocket.Connected)
                {
                    int currPos = 0;
                    int all = buff.Length;
                    int remain = all;
                    int realSend = 0;

                    while (currPos < all)
                    {
                        realSend = m_clientSocket.Send(buff, currPos, remain, SocketFlags.None);
                        currPos += realSend;
                        remain -= realSend;
                    }
                    // A null or empty exSendBuffer skips the second loop. Otherwise exactly exLen
                    // bytes are sent, so exLen must not exceed the array's length or Send throws.
                    if (exSendBuffer != null && exSendBuffer.Length > 0)
                    {
                        currPos = 0;
                        all = exLen;
                        remain = all;
                        realSend = 0;
                        while (currPos < all)
                        {
                            realSend = m_clientSocket.Send(exSendBuffer, currPos, remain, SocketFlags.None);
                            currPos += realSend;
                            remain -= realSend;
                        }
                    }

                    if (isExistRetValue && !waitHandle.WaitOne(20000))
                    {
                        IsExistRetValue = false;
                    }

                }

                return m_receivedBuff;
            }
        }

        /// <summary>
        /// Runs on the listener thread started by Start and loops until a read returns zero.
        /// Exceptions are handled per packet, and the loop goes on.
        /// </summary>
        public override void Receive()
        {
            while (true)
            {
                try
                {
                    int currPos = 0;
                    int all = 0;
                    int remain = 0;
                    int bytesRead = 0;

                    byte[] buff = new byte[SocketManager.PacketHeadSize];
                    int headerRead = 0;
                    // Loops because one Receive can return only part of the header. A zero count
                    // means the peer closed, so the connection is closed and the thread returns.
                    while (headerRead < SocketManager.PacketHeadSize)
                    {
                        bytesRead = m_clientSocket.Receive(buff, headerRead, SocketManager.PacketHeadSize - headerRead, SocketFlags.None);
                        if (bytesRead == 0)
                        {
                            Close();
                            return;
                        }
                        headerRead += bytesRead;
                    }

                    PACKET_HEADER header = new PACKET_HEADER();
                    ByteToStruct(buff, header);

                    all = header.ExtraDataLen;
                    if (all < 0)
                    {
                        throw new InvalidOperationException("Invalid extra data length: " + header.ExtraDataLen);
                    }
                    remain = all;
                    byte[] extraData;

                    using (MemoryStream received = new MemoryStream())
                    {
                        // Example: ExtraDataLen 20000 uses an 8192-byte chunk and reads at most
                        // 8192, 8192, then 3616 bytes. With length 0 the chunk is empty, the loop
                        // is skipped and extraData is an empty array.
                        byte[] chunk = new byte[Math.Min(all, 8192)];
                        while (currPos < all)
                        {
                            bytesRead = m_clientSocket.Receive(chunk, 0, Math.Min(remain, chunk.Length), SocketFlags.None);
                            if (bytesRead == 0)
                            {
                                // If the peer closes mid-body, the packet is passed on with the
                                // bytes read so far, and the next header read sees zero and
                                // closes.
                                break;
                            }
                            received.Write(chunk, 0, bytesRead);
                            currPos += bytesRead;
                            remain -= bytesRead;
                        }
                        extraData = received.ToArray();
                    }

                    // The listener hands a packet to the waiting sender only while the sender has
                    // asked for a reply. Clearing the flag first makes only the first packet count
                    // as the reply. Later packets go to OnClientInfo until the next send asks
                    // again. The reply is handed on whole: the header, then its extra data.
                    if (IsExistRetValue)
                    {
                        IsExistRetValue = false;
                        m_receivedBuff = new byte[buff.Length + extraData.Length];
                        buff.CopyTo(m_receivedBuff, 0);
                        extraData.CopyTo(m_receivedBuff, buff.Length);
                        waitHandle.Set();
                    }
                    else
                    {
                        OnClientInfo(header, extraData);
                    }
                }
                catch (SocketException exc)
                {
                    // Only these three codes close the connection; any other socket error is
                    // dropped and the loop reads again.
                    if (exc.ErrorCode == 10035 // WSAEWOULDBLOCK
                        || exc.ErrorCode == 10060 //远程客户端在一段时间后没有响应，或连接的主机没有响应。
                        || exc.ErrorCode == 10054 //远程主机强迫关闭一个现有连接
                        )
                    {
                        Close();
                    }
                }
                catch (ObjectDisposedException exc)
                {
                    // Logged only; the loop goes on to read the next packet.
                    log.Error(exc.Message);
                }
                catch (InvalidOperationException exc)
                {
                    log.Error(exc.Message);
                }
                catch (XmlException exc)
                {
                    log.Error(exc.Message);
                }
                catch (ThreadAbortException)
                {
                }
                catch (Exception exc)
                {
                    log.Error(exc.Message);
                }
            }
        }

        /// <summary>
        /// Unlike AsyncSocketClient there is no try block: Connected is read straight from the
        /// socket field.
        /// </summary>
        public override bool IsConnected
        {
            get
            {
                if (m_clientSocket == null)
                {
                    return false;
                }
                else
                {
                    return m_clientSocket.Connected;
                }
            }
        }
    }
}
