/*
 * Keeps one TCP connection open using the socket's asynchronous Begin/End calls. Connect only
 * starts the connection. OnConnectCallback later stores the connected socket in m_clientSocket and
 * starts the receive chain, where Receive and CallBack_ReceiveMsg re-arm each other and each read
 * replaces m_receivedBuff. The SendMessage overloads run under syncLock, reconnect synchronously
 * through ReconnectForSend when the socket is missing or disconnected, and queue BeginSend calls
 * whose completion is checked in CallBack_SendMsg. The byte-array overloads return m_receivedBuff
 * at once without waiting for a reply, and this class never raises onSocketReceive.
 */
using System;
using System.Text;
using dravalix.datamodel;
using System.Net;
using System.Net.Sockets;
using dravalix.common.converter;
using dravalix.common;

namespace dravalix.socket.client
{
    public class AsyncSocketClient : AbstractClient
    {
        /// <summary>
        /// Serializes the SendMessage overloads on one instance. It covers only the reconnect and
        /// the start of each send, not the send's completion or the receive callbacks.
        /// </summary>
        private readonly object syncLock = new object();

        private delegate void ReceiveCallBackDelegate(ClientInfo clientInfo);

        public AsyncSocketClient()
            : base()
        {
            // Stays null until OnConnectCallback or ReconnectForSend stores a connected socket, so
            // IsConnected reads false until then.
            m_clientSocket = null;
            // 기본적으로 접속시간은 현재 시간을 가진다
            m_lastReceivedTime = DateTime.Now;
        }
        
        ///<summary>
        ///Server 로 연결
        ///</summary>
        ///<param name="serverIP">서버 IP주소 </param>
        ///<param name="port">port No </param>
        ///<returns></returns>
        public override bool Connect(string ip, int port)
        {
            // Only records IpAddress and Port, and its false result is ignored; the m_ip and
            // m_port below are the values ReconnectForSend reuses.
            base.Connect(ip, port);
            m_ip = ip;
            m_port = port;

            // Parse sits outside the try, so a string that is not an IP address throws
            // FormatException to the caller instead of returning false.
            IPAddress serverIP = IPAddress.Parse(m_ip);
            
            //서버 연결
            try
            {

                // Create the socket object
                Socket clientSocket = new Socket(AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, ProtocolType.Tcp);
                IPEndPoint serverEP = new IPEndPoint(serverIP, m_port);

                // True is returned as soon as the attempt has started, before any connection
                // exists. A refused or failed connection shows up only in OnConnectCallback, where
                // it is dropped.
                clientSocket.BeginConnect(serverEP, new AsyncCallback(OnConnectCallback), clientSocket);

            }
            catch (InvalidOperationException r)
            {
                // The retry builds a fresh socket and endpoint and starts the attempt again; a
                // second failure returns false.
                try
                {
                    IPEndPoint serverEP = new IPEndPoint(serverIP, m_port);

                    Socket clientSocket = new Socket(AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, ProtocolType.Tcp);
                    clientSocket.BeginConnect(serverEP, new AsyncCallback(OnConnectCallback), clientSocket);
                    
                }
                catch
                {
                    return false;
                }

            }
            catch (Exception f)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Completes the attempt started by Connect. EndConnect throws if the connection failed;
        /// m_clientSocket then keeps its previous value and no receive starts.
        /// </summary>
        private void OnConnectCallback(IAsyncResult ar)
        {
            try
            {
                Socket worker = (Socket)ar.AsyncState;
                worker.EndConnect(ar);
                this.m_clientSocket = worker;
                Receive();
            }
            catch 
            {}
        }

        /// <summary>
        /// Starts one asynchronous read into a new StateObject. CallBack_ReceiveMsg calls this
        /// again after each read, so one read is pending at a time. Nothing happens without a
        /// connected socket, and an error while starting the read is dropped, which ends the chain.
        /// </summary>
        public override void Receive()
        {
            if (m_clientSocket != null && m_clientSocket.Connected)
            {
                try
                {
                    StateObject state = new StateObject(m_clientSocket);
                    state.Worker.BeginReceive(state.Buffer, 0, state.BufferSize, SocketFlags.None,
                        new AsyncCallback(CallBack_ReceiveMsg), state);
                }
                catch { }
            }
        }

        private void CallBack_ReceiveMsg(IAsyncResult ar)
        {
            
            try
            {

                StateObject so = (StateObject)ar.AsyncState;
                
                System.Net.Sockets.Socket worker = so.Worker;

                //Client Socket 이 Null 이 아니고 Connect 되었을 때~ 
                if (m_clientSocket == null || m_clientSocket.Connected == false)
                {
                    // Leaving here without EndReceive or a new Receive ends the chain once
                    // Disconnect or Close has cleared or disconnected the socket.
                    return;
                }

                int bytesRead = worker.EndReceive(ar);
                // A zero count means the peer closed its side. Close starts the shutdown, and the
                // Receive call below re-arms only if the socket still reports Connected.
                if (bytesRead <= 0)
                {
                    Close();
                    
                }
                else
                {
                    // Example: a 30-byte read leaves m_receivedBuff as a new 30-byte array. Reads
                    // are never joined, so when a packet spans several reads only its last piece
                    // remains.
                    byte[] received = new byte[bytesRead];
                    Array.Copy(so.Buffer, received, bytesRead);
                    m_receivedBuff = received;
                }
                // 다시 비동기 서버 수신으로 들어간다.
                Receive();

            }
            catch (SocketException sockEx)
            {
                // The test passes only for error code 10054, so only that code disconnects. Any
                // SocketException ends the receive chain, because Receive is not called again.
                if (sockEx.ErrorCode != 995 && sockEx.ErrorCode != 10048 && sockEx.ErrorCode == 10054)
                {
                    Disconnect();
                }
            }
            catch (ObjectDisposedException e_dispose)
            {
                SendErrorMessage(e_dispose.Message);
            }
            catch (InvalidOperationException) { }
            catch (System.Xml.XmlException) { }
            catch (Exception exc)
            {
                SendErrorMessage(exc.Message);
            }     
        }

        /// <summary>
        /// Acts only on a connected socket. The field is nulled after Disconnect(false), so the
        /// next send reconnects through ReconnectForSend.
        /// </summary>
        public override void Disconnect()
        {
            if (m_clientSocket != null && m_clientSocket.Connected)
            {
                m_clientSocket.Disconnect(false);
                m_clientSocket = null;
            }
        }

        /// <summary>
        /// Shuts down both directions, then finishes disconnecting and closing in OnCloseCallBack.
        /// m_clientSocket stays set, so IsConnected afterwards reports whatever the socket's
        /// Connected flag says.
        /// </summary>
        public override void Close()
        {
            if (m_clientSocket != null)
            {
                System.Net.Sockets.Socket socket = m_clientSocket;
                socket.Shutdown(SocketShutdown.Both);
                socket.BeginDisconnect(false, new AsyncCallback(OnCloseCallBack), socket);
            }
        }

        private void OnCloseCallBack(IAsyncResult ar)
        {
            try
            {
                System.Net.Sockets.Socket worker = (System.Net.Sockets.Socket)ar.AsyncState;
                worker.EndDisconnect(ar);
                worker.Close();
            }
            catch { }

        }

        /// <summary>
        /// 메시지 보내기
        /// </summary>
        /// <param name="message">내용</param>
        public override void SendMessage(string message)
        {
            // Failures in the reconnect or in starting the send are rethrown to the caller. The
            // ClientInfo overloads in AbstractClient turn them into a null result.
            lock (syncLock)
            {
                try
                {
                    byte[] bytes = new byte[message.Length];
                    // The sent length comes from GetBytes, not message.Length. Example: a
                    // 3-character Hangul string encodes to 9 UTF-8 bytes, and all 9 are sent.
                    bytes = Encoding.UTF8.GetBytes(message);

                    // client가 연결이 끊어졌을 때 재시도 수행
                    if (m_clientSocket == null || !m_clientSocket.Connected)
                    {
                        // Reconnects synchronously so the send below uses the new socket.
                        ReconnectForSend();
                    }
                    // BeginSend returns before the data is written; completion and a zero byte
                    // count are handled in CallBack_SendMsg.
                    Socket worker = m_clientSocket;
                    // Send the data to the client
                    worker.BeginSend(bytes, 0, bytes.Length,
                        SocketFlags.None, new AsyncCallback(CallBack_SendMsg), worker);
                }
                catch (Exception e)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// 클라이언트로 메시지 보내기
        /// </summary>
        /// <param name="message">메시지</param>
        /// <param name="exinfo">Extra데이터</param>
        public override void SendMessage(string message, byte[] exinfo)
        {
            lock (syncLock)
            {
                try
                {
                    byte[] bytes = new byte[message.Length];
                    bytes = Encoding.UTF8.GetBytes(message);

                    if (m_clientSocket == null || !m_clientSocket.Connected)
                    {
                        ReconnectForSend();
                    }

                    Socket worker = m_clientSocket;
                    // Send the data to the client
                    worker.BeginSend(bytes, 0, bytes.Length,
                        SocketFlags.None, new AsyncCallback(CallBack_SendMsg), worker);
                    // The two sends are queued back to back under the lock. A null exinfo makes
                    // BeginSend throw, and that exception is rethrown.
                    worker.BeginSend(exinfo, 0, exinfo.Length,
                        SocketFlags.None, new AsyncCallback(CallBack_SendMsg), worker);
                }
                catch (Exception e)
                {
                    throw;
                }

            }
        }

        /// <summary>
        /// isExistRetValue is never read. The method returns m_receivedBuff at once, which holds
        /// whatever the receive chain last stored (null before any read), not a reply to this send.
        /// </summary>
        public override byte[] SendMessage(byte[] info, bool isExistRetValue)
        {
            lock (syncLock)
            {
                // ReconnectForSend can throw here, and with no try block the exception reaches the
                // caller.
                if (m_clientSocket == null || !m_clientSocket.Connected)
                {
                    ReconnectForSend();
                }

                Socket worker = m_clientSocket;
                // Send the data to the client
                 worker.BeginSend(info, 0, info.Length,
                     SocketFlags.None, new AsyncCallback(CallBack_SendMsg), worker);

                return m_receivedBuff;
            }
        }

        public override byte[] SendMessage(byte[] info, byte[] exinfo, bool isExistRetValue)
        {
            lock (syncLock)
            {
                if (m_clientSocket == null || !m_clientSocket.Connected)
                {
                    ReconnectForSend();
                }

                Socket worker = m_clientSocket;
                // Send the data to the client
                worker.BeginSend(info, 0, info.Length,
                    SocketFlags.None, new AsyncCallback(CallBack_SendMsg), worker);
                worker.BeginSend(exinfo, 0, exinfo.Length,
                    SocketFlags.None, new AsyncCallback(CallBack_SendMsg), worker);

                return m_receivedBuff;
            }
        }

        public override byte[] SendMessage(byte[] info, byte[] exinfo, int exLen, bool isExistRetValue)
        {
            lock (syncLock)
            {
                if (m_clientSocket == null || !m_clientSocket.Connected)
                {
                    ReconnectForSend();
                }

                Socket worker = m_clientSocket;
                // Send the data to the client
                worker.BeginSend(info, 0, info.Length,
                    SocketFlags.None, new AsyncCallback(CallBack_SendMsg), worker);
                // Only the first exLen bytes of exinfo are sent. An exLen larger than
                // exinfo.Length makes BeginSend throw ArgumentOutOfRangeException.
                worker.BeginSend(exinfo, 0, exLen,
                    SocketFlags.None, new AsyncCallback(CallBack_SendMsg), worker);

                return m_receivedBuff;
            }
        }

        /// <summary>
        /// Connects to the address saved by Connect, or to the base defaults if Connect was never
        /// called. It blocks until connected or throws SocketException, then starts the receive
        /// chain on the new socket.
        /// </summary>
        private void ReconnectForSend()
        {
            Socket clientSocket = new Socket(AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, ProtocolType.Tcp);
            clientSocket.Connect(new IPEndPoint(IPAddress.Parse(m_ip), m_port));
            this.m_clientSocket = clientSocket;
            Receive();
        }

        /// <summary>
        /// Any failure to finish a send, or a send that wrote zero bytes, closes the connection
        /// through Close.
        /// </summary>
        private void CallBack_SendMsg(IAsyncResult ar)
        {
            try
            {
                Socket worker = (Socket)ar.AsyncState;
                int numBytes = worker.EndSend(ar);
                if (numBytes == 0)
                {
                    Close();
                }
            }
            catch
            {
                Close();
            }
        }

        #region "Counterpart or Open API transfer area"
        /// <summary>
        /// Socket.Connected reflects the state at the last I/O call. It can read true after the
        /// peer has dropped the connection, until a send or receive fails.
        /// </summary>
        public override bool IsConnected
        {
            get
            {
                try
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
                catch (Exception ex)
                {
                    return false;
                }
            }
        }
        #endregion   
    }
}
