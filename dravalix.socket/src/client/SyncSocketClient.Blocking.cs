/*
 * Implements a blocking TCP client over IPv4 that keeps one socket in m_clientSocket. Connect
 * parses the address and connects, then calls Receive, which notifies the client-info handler when
 * one is set. The string SendMessage overloads encode UTF-8 and reconnect first, using the stored
 * m_ip and m_port, when the socket is missing or not connected. Close and Disconnect clear the
 * socket, and IsConnected reports it. The byte-array SendMessage overloads send nothing and return
 * null.
 */
using System;
using System.Diagnostics;
using System.Text;
using dravalix.datamodel;
using System.Net;
using System.Net.Sockets;
using dravalix.common;
using dravalix.common.converter;

namespace dravalix.socket.client
{
    public class SyncSocketClient : AbstractClient
    {
        public SyncSocketClient()
            : base()
        {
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
            // The address and port are stored so that the SendMessage overloads can reconnect to
            // the same server later.
            base.Connect(ip, port);
            m_ip = ip;
            m_port = port;

            // IPAddress.Parse sits outside the try, so a malformed address throws FormatException
            // to the caller instead of returning false.
            IPAddress serverIP = IPAddress.Parse(Common.GetString(m_ip));
            
            try
            {

                // Create the socket object
                m_clientSocket = new Socket(AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, ProtocolType.Tcp);

                IPEndPoint serverEP = new IPEndPoint(serverIP, m_port);
                // Blocks until the TCP connection is made or fails.
                m_clientSocket.Connect(serverEP);
            }
            catch (InvalidOperationException r)
            {
                // After an InvalidOperationException, one fresh socket is tried: success returns
                // true straight away, and any failure returns false.
                try
                {
                    m_clientSocket = new Socket(AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, ProtocolType.Tcp);

                    IPEndPoint serverEP = new IPEndPoint(serverIP, m_port);

                    // Connection refused 발생시 소켓 갱신 코드 추가
                    m_clientSocket.Connect(serverEP);
                    return true;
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

            // Reached only after the first connect attempt succeeds.
            Receive();

            return true;

        }

        public override void Receive()
        {
            if (m_receivedClientInfo != null)
            {
                // Called with null sender and arguments, only when a client-info handler is
                // registered.
                OnClientInfo(null, null);                
            }
        }

        public override void Disconnect()
        {
            // Acts only on a connected socket; Disconnect(false) means the socket cannot be
            // reused, so the field is cleared.
            if (m_clientSocket != null && m_clientSocket.Connected)
            {
                m_clientSocket.Disconnect(false);
                m_clientSocket = null;
            }
        }

        public override void Close()
        {
            if (m_clientSocket != null)
            {
                // The field is cleared before shutting down, so the socket is released here even
                // when Shutdown throws. Shutdown on an unconnected socket raises SocketException,
                // which is ignored, and finally always closes it.
                System.Net.Sockets.Socket socket = m_clientSocket;
                m_clientSocket = null;
                try
                {
                    socket.Shutdown(SocketShutdown.Both);
                    socket.Disconnect(false);
                }
                catch (SocketException)
                {
                }
                finally
                {
                    socket.Close();
                }
            }
        }

        /// <summary>
        /// 메시지 보내기
        /// </summary>
        /// <param name="message">내용</param>
        public override void SendMessage(string message)
        {
            try
            {
                PACKET_HEADER ph = new PACKET_HEADER();
                ph.Initialize();
                byte[] bytes = new byte[message.Length];
                bytes = Encoding.UTF8.GetBytes(message);

                // Reconnects when Close or Disconnect cleared m_clientSocket or it is no longer
                // connected.
                if (m_clientSocket == null || !m_clientSocket.Connected)
                {
                    // If reconnecting fails, the socket is left unusable and the Send below
                    // throws, which the catch passes on to the caller.
                    Connect(m_ip, m_port);
                }
                m_clientSocket.Send(bytes);
                // The trace decodes the sent UTF-8 bytes with the system default encoding.
                string str = Encoding.Default.GetString(bytes);
                Trace.WriteLine(string.Format("데이터 송신 : {0}", str), this.ToString());
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// 클라이언트로 메시지 보내기
        /// </summary>
        /// <param name="message">메시지</param>
        /// <param name="exinfo">Extra데이터</param>
        public override void SendMessage(string message, byte[] exinfo)
        {
            try
            {
                byte[] bytes = new byte[message.Length];
                bytes = Encoding.UTF8.GetBytes(message);
                
                if (m_clientSocket == null || !m_clientSocket.Connected)
                {
                    Connect(m_ip, m_port);
                }

                // A local copy makes both sends go to the same socket. The message bytes and
                // exinfo go out back to back with no length between them.
                Socket worker = m_clientSocket;
                // Send the data to the client
                worker.Send(bytes);
                worker.Send(exinfo);
            }
            catch (Exception e)
            {
                throw;
            }
        }


        /// <summary>
        /// 클라이언트로 메시지 보내기 
        /// </summary>
        /// <param name="clientInfo"></param>
        /// <returns></returns>
        public override byte[] SendMessage(byte[] info, bool isExistRetValue)
        {
            try
            {
                return null;
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public override byte[] SendMessage(byte[] info, byte[] exinfo, int exLen, bool isExistRetValue)
        {
            try
            {
                return null;
            }
            catch (Exception e)
            {
                throw;
            }

        }

        public override byte[] SendMessage(byte[] info, byte[] exinfo, bool isExistRetValue)
        {
            try
            {
                return null;
            }
            catch (Exception e)
            {
                throw;
            }

        }

        #region "Counterpart or Open API transfer area"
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
                        // Socket.Connected reflects the state as of the last send or receive, not
                        // a live check of the link.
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
