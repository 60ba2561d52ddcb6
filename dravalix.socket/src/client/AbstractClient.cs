using System;
using System.Collections.Generic;
using System.Net;
using dravalix.datamodel;

namespace dravalix.socket.client
{
    /// <summary>
    /// Base for the blocking and async clients: holds the socket, endpoint and last received data,
    /// and raises onSocketReceive to listeners through OnClientInfo.
    /// </summary>
    public abstract class AbstractClient:IClient
    {
        #region OnReceive 이벤트

        public event EventHandler<SocketReceivedInfoEvent> onSocketReceive;
        #endregion OnReceive 이벤트

        #region Members
        /// <summary>
        /// Defaults used until Connect stores the caller's endpoint; the derived clients reconnect
        /// with these values.
        /// </summary>
        protected string m_ip = "127.0.0.1";
        protected int m_port = 9871;
        /// <summary>
        /// 시스템의 Socket 객체
        /// </summary>
        protected System.Net.Sockets.Socket m_clientSocket;
        /// <summary>
        /// Client 에게 받은 상대방 Client 정보 객체
        /// </summary>
        protected ClientInfo m_receivedClientInfo;
        /// <summary>
        /// Client 에게 받은 상대방 Client 정보 Extra 버퍼
        /// </summary>
        protected byte[] m_receivedBuff;
        protected DateTime m_lastReceivedTime;
        protected int m_retrySendCount = 0;
        #endregion
        /// <summary>
        /// Socket Disconnect
        /// </summary>
        public abstract void Disconnect();
        /// <summary>
        /// Socket 종료
        /// </summary>
        public abstract void Close();
        public abstract void Receive();
        public abstract void SendMessage(string message);
        public abstract void SendMessage(string message, byte[] exinfo);
        public abstract byte[] SendMessage(byte[] buff, bool isExistRetValue);
        public abstract byte[] SendMessage(byte[] buff, byte[] exbuff, bool isExistRetValue);
        public abstract byte[] SendMessage(byte[] buff, byte[] exbuff, int exLen, bool isExistRetValue);

        public abstract bool IsConnected
        {
            get;
        }

        /// <summary>
        /// Server로 연결
        /// </summary>
        /// <param name="ip">Server Ip</param>
        /// <param name="port">Port</param>
        /// <returns></returns>
        public virtual bool Connect(string ip, int port)
        {
            // Records the endpoint for logging and reconnects; always returns false, so overrides
            // must do the real connect and return their own result.
            IpAddress = ip;
            Port = port;
            return false;
        }

        public DateTime LastReceivedTime
        {
            get { return m_lastReceivedTime; }
        }

        #region Public Properties
        public string IpAddress
        {
            get;set;
        }

        public int Port
        {
            get;set;
        }
        #endregion Public Properties

        #region Protected Methods
        protected string GetLocalHost()
        {
            // Takes the first resolved address, which may be IPv6 or loopback depending on the
            // host; throws if the list is empty.
            IPHostEntry IPHost = Dns.Resolve(Dns.GetHostName());
            string localhost = IPHost.AddressList[0].ToString();
            return localhost;
        }
        #endregion

        #region exchange info
        /// <summary>
        /// 클라이언트로 메시지 보내기 
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public ClientInfo SendMessage(ClientInfo info)
        {
            // Returns null when not connected, so callers cannot tell that from a send that
            // produced no reply.
            if(!this.IsConnected)
            {
                return null;
            }
            // The info goes out as its XML text, the form the socket servers read.
            string message = dravalix.common.converter.XmlManager.XMLSerialize(info, typeof(ClientInfo));
            try
            {
                SendMessage(message);
                // Returns whatever m_receivedClientInfo holds at this moment; a failed send
                // returns null.
                return m_receivedClientInfo;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 클라이언트로 메시지 보내기
        /// </summary>
        /// <param name="info">메시지</param>
        /// <param name="exinfo">Extra데이터</param>
        /// <returns>확장 데이터를 포함한 클라이언트 객체</returns>
        public ClientInfo SendMessage(ClientInfo info, byte[] exinfo)
        {
            if (!this.IsConnected)
            {
                return null;
            }
            string message = dravalix.common.converter.XmlManager.XMLSerialize(info, typeof(ClientInfo));
            try
            {
                SendMessage(message, exinfo);
                return m_receivedClientInfo;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        #endregion exchange info
        public void SendErrorMessage(string msg)
        {
        }

        #region Event Handler
        protected void OnClientInfo(PACKET_HEADER ph, byte[] extraData)
        {
            // Skips building the event object when nobody listens.
            if(onSocketReceive == null)
            {
                return;
            }
            SocketReceivedInfoEvent e = new SocketReceivedInfoEvent();
            e.PacketHeader = ph;
            e.ExtraData = extraData;
            // Checked again because a handler can be removed between the first check and the call.
            if (onSocketReceive != null)
            {
                onSocketReceive(this, e);
            }
        }
        #endregion

        #region ByteToObject, Classes
        /// <summary>
        /// 바이트[] 데이터를 객체타입으로 반환
        /// </summary>
        /// <param name="by"></param>
        /// <param name="ob"></param>
        /// <returns></returns>
        public object ByteToStruct(byte[] by, object ob)
        {
            // Pins the array so its address stays fixed while the structure is copied out; Free
            // must run after PtrToStructure, and ob must be a class instance for the copy to fill
            // it.
            System.Runtime.InteropServices.GCHandle gch =
                System.Runtime.InteropServices.GCHandle.Alloc(by, System.Runtime.InteropServices.GCHandleType.Pinned);
            
            IntPtr stptr = gch.AddrOfPinnedObject();
            System.Runtime.InteropServices.Marshal.PtrToStructure(stptr, ob);
            gch.Free();
            return ob;
        }
        #endregion
    }
}
