using System;
using System.Net;
using System.Net.Sockets;
using dravalix.common;

namespace dravalix.socket.client
{
    ///<summary>
    ///TCP Socket 을 관리하는 Class 
    ///</summary>
    public class MySocket
    {
        #region Public : Event
        /// <summary>
        /// UDB Exception 이벤트 delegate
        /// </summary>
        /// <param name="ex">Exception</param>
        public delegate void UDBExceptionDelegate(Exception ex);
        /// <summary>
        /// UDB Exception 이벤트 핸들러
        /// </summary>
        public event UDBExceptionDelegate onUdbException;
        #endregion 
        
        #region Protected Members
        /// <summary>
        /// Socket
        /// </summary>
        protected Socket m_Socket;
        /// <summary>
        /// 로그 메니저
        /// </summary>
        private LogManager log;
        #endregion

        #region Constructor
        /// <summary>
        /// Thin blocking TCP wrapper that logs errors and returns 0 or false instead of throwing.
        /// </summary>
        public MySocket()
        {
            this.log = new LogManager(LogType.Socket);
        }
        #endregion
        #region Public
        #region Create
        /// <summary>
        /// TCP 소켓 생성
        /// </summary>
        public bool Create()
        {
            try
            {
                this.m_Socket = new System.Net.Sockets.Socket(
                    AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, ProtocolType.Tcp);
                // 소켓을 블로킹 모드로 설정
                m_Socket.Blocking = true;
                return true;
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }
        }
        #endregion Create
        #region Connect
        public bool Connect(string ip, int port)
        {
            IPAddress ipAddress = IPAddress.Parse(ip);
            IPEndPoint ipEnd = new IPEndPoint(ipAddress, port);

                
            try
            {
                if (m_Socket == null)
                {
                    m_Socket = new Socket(AddressFamily.InterNetwork, 
                        System.Net.Sockets.SocketType.Stream, ProtocolType.Tcp);
                }
                m_Socket.Connect(ipEnd);
                return true;
            }
            catch (InvalidOperationException r)
            {
                try
                {
                    // Replaces the socket with a new one and tries again once.
                    m_Socket = new Socket(AddressFamily.InterNetwork, 
                        System.Net.Sockets.SocketType.Stream, ProtocolType.Tcp);

                    // Connection refused 발생시 소켓 갱신 코드 추가
                    m_Socket.Connect(ipEnd);

                    return true;


                }
                catch
                {
                    return false;
                }

            }
            catch (Exception f)
            {
                log.Error(f);
                // Listeners are told only about errors other than InvalidOperationException.
                if (onUdbException != null)
                {
                    onUdbException(f);
                }

                return false;

            }

        }
        #endregion Connect

        #region Close
        public void Close()
        {
            if (m_Socket != null)
            {
                m_Socket.Close();
            }

        }
        #endregion Close

        #region Send & Receive
        /// <summary>
        /// TCP 소켓 패킷 전송
        /// </summary>
        /// <param name="SendBuf">전송 Byte 데이터</param>
        /// <param name="Offset">전송 Byte 데이터의 시작 Offset</param>
        /// <param name="SendLen">전송 Byte 길이</param>
        /// <param name="flags">SocketFlags 옵션</param>
        /// <returns></returns>
        public int Send(byte[] SendBuf, int Offset, int SendLen, SocketFlags flags)
        {
            int sendBufLen = 0;
            try
            {
                // Returns 0 on error, which the caller cannot tell apart from sending nothing.
                sendBufLen = m_Socket.Send(SendBuf, Offset, SendLen, flags);
            }catch(Exception e)
            {
                log.Error(e);
            }
            return sendBufLen;
        }
        /// <summary>
        /// TCP 소켓 패킷 수신
        /// </summary>
        /// <param name="RecvBuf">수신 Byte 데이터</param>
        /// <param name="Offset">수신 Byte 데이터의 시작 Offset</param>
        /// <param name="RecvLen">수신 Byte 길이</param>
        /// <param name="flags">SocketFlags 옵션</param>
        /// <returns></returns>
        public int Receive(ref byte[] RecvBuf, int Offset, int RecvLen, SocketFlags flags)
        {
            int recvBufLen = 0;
            try
            {
                // Returns 0 on error, which looks the same as the peer closing the connection.
                recvBufLen = m_Socket.Receive(RecvBuf, Offset, RecvLen, flags);
            }
            catch (Exception e)
            {
                log.Error(e);
            }
            return recvBufLen;
        }
        #endregion Send & Receive

        #region IsConnected 체크

        /// <summary>
        /// 네트워크 Connection이 Connect인지 orDisconnect인지 상태 체크
        /// </summary>
        public bool IsConnected
        {
            get
            {
                try
                {
                    if (m_Socket == null)
                    {
                        return false;
                    }
                    else
                    {
                        return m_Socket.Connected;
                    }
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
        } 
        #endregion IsConnected 체크
        #endregion Public
    }
}
