/*
 * Wraps one IClient chosen at construction and adds block encryption keyed on each packet header's
 * Start value. Outgoing extra data passes through ProcessPendingWrite. For headers whose Start
 * equals JALROFEN_START_SEED256, it prefixes the length, pads to 16-byte blocks, encrypts each
 * block with Seed256, and rewrites the header's length and checksums before the header is
 * serialized. Incoming packets raised by the client pass through ProcessPendingRead, which
 * decrypts the same layout in place and rewrites the header to START_MARK before the event is
 * re-raised. Headers with any other Start value pass through unchanged.
 */
using System;
using System.Collections.Generic;
using dravalix.datamodel;
using dravalix.common.converter;
using dravalix.common.crypto;
using dravalix.common;

namespace dravalix.socket.client
{
    public class ClientManager : IClientManager
    {
        #region 주변장비(MCU)로 부터 데이터를 수신한 이벤트
        /// <summary>
        /// 주변장비(MCU)로 부터 데이터를 수신한 이벤트
        /// </summary>
        public event EventHandler<SocketReceivedInfoEvent> onSocketReceive;
        #endregion 주변장비(MCU)로 부터 데이터를 수신한 이벤트

        #region Members
        LogManager log = new LogManager(LogType.Socket);
        private IClient m_client;
        private static readonly object syncLock = new object();
		#endregion
	
        #region ClientMAnager
        public ClientManager(SocketType type)
        {
            // async Socket 설정
            switch (type)
            {
                // 비동기 SOCKET
                case SocketType.AsyncSocket:
                    m_client = new AsyncSocketClient();
                    log.Info("Initialize Asynchronous Socket!");
                    break;
                // 동기 SOCKET
                case SocketType.SyncSocket:
                    m_client = new SyncSocketClient();
                    log.Info("Initialize Synchronous Socket!");
                    break;
            }

            // Any SocketType other than the two cases leaves m_client null, and this line then
            // throws NullReferenceException.
            m_client.onSocketReceive += new EventHandler<SocketReceivedInfoEvent>(m_client_onClientInfo);
        } 
	    #endregion

        #region Public function
        ///<summary>
        ///Server 로 연결
        ///</summary>
        ///<param name="serverIP">서버 IP주소 </param>
        ///<param name="port">port No </param>
        ///<returns></returns>
        public bool Connect(string ip, int port)
        {
            // With AsyncSocketClient this is true once the attempt has started, so the log line
            // can come before any actual connection.
            if(m_client.Connect(ip,port))
            {
                log.Info(string.Format("Socket Connection! IP:{0}, Port:{1}",ip,port));
                return true;
            }
            else
            {

                return false;
            }
        }

        ///<summary>
        /// 접속 종료
        ///</summary>
        public void Disconnect()
        {
            if(m_client != null)
            {
                m_client.Disconnect();
                // IpAddress and Port are the values recorded by the last Connect on the client.
                log.Info(string.Format("Socket disconnect! IP:{0}, Port:{1}", 
                    m_client.IpAddress, m_client.Port));
            }
        }

        public void Close()
        {
            if (m_client != null)
            {
                m_client.Close();
                log.Info(string.Format("Socket Close! IP:{0}, Port:{1}",
                    m_client.IpAddress, m_client.Port));
            }
        }

        /// <summary>
        /// Passes info through unchanged. No encryption is applied here, whatever Start value the
        /// header in info carries.
        /// </summary>
        public byte[] SendMessage(byte[] info, bool isExistRetValue)
        {
            return m_client.SendMessage(info, isExistRetValue);
        }

        /// <summary>
        /// exinfo is sent as given; ProcessPendingWrite is not applied on this path.
        /// </summary>
        public byte[] SendMessage(byte[] info, byte[] exinfo, bool isExistRetValue)
        {
            return m_client.SendMessage(info, exinfo, isExistRetValue);
        }

        public byte[] SendMessage(byte[] info, byte[] exinfo, int exLen, bool isExistRetValue)
        {
            PACKET_HEADER ph = new PACKET_HEADER();
            // Parses the header from the leading bytes of info to decide whether to encrypt; the
            // header changes made by ProcessPendingWrite are copied into the info bytes that are
            // sent.
            DataManager.ByteToStruct(info, ph);
            exinfo = ProcessPendingWrite(ph, exinfo, ref exLen);
            // Only Seed256 packets need the header patched back into info, because only then has
            // ProcessPendingWrite changed its length and checksums.
            if (ph.Start == SocketManager.JALROFEN_START_SEED256)
            {
                byte[] hdr = DataManager.StructToByte(ph);
                // A clone is patched so the caller's info array keeps its original header. info
                // must be at least as long as the serialized header, or Array.Copy throws.
                byte[] newInfo = (byte[])info.Clone();
                Array.Copy(hdr, 0, newInfo, 0, hdr.Length);
                info = newInfo;
            }
            return m_client.SendMessage(info, exinfo, exLen, isExistRetValue);
        }

        /// <summary>
        /// Sends only the serialized header. There is no extra data, so nothing is encrypted.
        /// </summary>
        public byte[] SendMessage(PACKET_HEADER info, bool isExistRetValue)
        {
            return m_client.SendMessage(DataManager.StructToByte(info), isExistRetValue);
        }

        public byte[] SendMessage(PACKET_HEADER ph, byte[] exinfo, bool isExistRetValue)
        {
            // exLen starts as the whole array. The length ProcessPendingWrite returns is dropped,
            // because the overload called sends all of exinfo, and for Seed256 the returned array
            // is exactly that long.
            int exLen = exinfo.Length;
            exinfo = ProcessPendingWrite(ph, exinfo, ref exLen);
            return m_client.SendMessage(DataManager.StructToByte(ph), exinfo, isExistRetValue);
        }

        public byte[] SendMessage(PACKET_HEADER info, byte[] exinfo, int exLen, bool isExistRetValue)
        {
            // ProcessPendingWrite must run before StructToByte, so that the serialized header
            // carries the padded length and the new checksums.
            exinfo = ProcessPendingWrite(info, exinfo, ref exLen);
            return m_client.SendMessage(DataManager.StructToByte(info), exinfo, exLen, isExistRetValue);
        }

        /// <summary>
        /// Socket Connected Status
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return m_client.IsConnected;
            }
        }

        public DateTime LastReceivedTime
        {
            get
            {
                return m_client.LastReceivedTime;
            }
        }
        #endregion

        #region ClientInfo Process 
        ///<summary>
        /// Client에서 Server로 데이터를 수신했을 경우
        /// Client를 이용하는 UI 에게 Event를 전송해준다.
        ///</summary>
        ///<param name="sender">Client 객체</param>
        ///<param name="e">Client 정보</param>
        void m_client_onClientInfo(object sender, SocketReceivedInfoEvent e)
        {
            // With no subscriber nothing is decrypted. Of the clients here, only SyncSocketClient
            // raises the event this handler is attached to.
            if (onSocketReceive != null)
            {
                // e.PacketHeader is the same object DecrypAndSend rewrites, so subscribers see
                // Start set to START_MARK and the plain length.
                e.ExtraData = ProcessPendingRead(e.PacketHeader, e.ExtraData);
                onSocketReceive(sender, e);
            }
        }

        private void client_onPooling(object sender, SocketReceivedInfoEvent e)
        {
            
        }
        #endregion

        #region encytpt and decrypt
        private byte[] ProcessPendingWrite(PACKET_HEADER ph, byte[] exData, ref int exLen)
        {
            if (ph.Start == SocketManager.START_MARK)
            {
                return exData;
            }
            else if (ph.Start == SocketManager.JALROFEN_START_SEED256)
            {
                // Example: ExtraDataLen 30 gives temp 34 and cnt 3, so the output is 48 bytes: 4
                // length bytes, 30 data bytes and 14 zero bytes of padding.
                int temp = 4+ph.ExtraDataLen;
                int cnt = temp / 16;
                if (temp % 16 > 0)
                {
                    cnt += 1;
                }

                byte[] retBytes = new byte[16 * cnt];
                // The plain length goes into the first 4 bytes and the data follows at offset 4;
                // DecrypAndSend reads them back from the same offsets. exData must hold at least
                // ExtraDataLen bytes.
                Common.memcpy(retBytes, 0, ph.ExtraDataLen);
                Common.memcpy(retBytes, 4, exData, 0, ph.ExtraDataLen);
                // Each 16-byte block is encrypted in its own temporary array and written back at
                // the same offset.
                for (int i = 0; i < cnt; i++)
                {
                    byte[] tmpBytes = new byte[16];
                    Common.memcpy(tmpBytes, 0, retBytes, i * 16, 16);
                    Seed256.RNativeAPI_SeedEncrypt(tmpBytes);
                    Common.memcpy(retBytes, i * 16, tmpBytes, 0, 16);
                }

                // update header and extra check sum
                ph.ExtraDataLen = (ushort)(cnt * 16);
                // ExtraDataLen is set first so the extra checksum spans all padded blocks. The
                // header checksum is computed last, over a header that already holds both new
                // values.
                ph.ExtraCheckSum = DataManager.GetExtraCheckSum(retBytes, ph.ExtraDataLen);
                ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));

                // Covers the 4-byte prefix and the padding, so a caller sending exLen bytes
                // sends every block.
                exLen = retBytes.Length;

                return retBytes;
            }
            else
            {
                return exData;
            }
        }

        /// <summary>
        /// Returns recvData in every case. For Seed256 headers the array is decrypted in place and
        /// the header rewritten, so the same reference carries the plain data.
        /// </summary>
        private byte[] ProcessPendingRead(PACKET_HEADER ph, byte[] recvData)
        {
            if (ph.Start == SocketManager.START_MARK)
            {
                return recvData;
            }
            else if (ph.Start == SocketManager.JALROFEN_START_SEED256)
            {
                DecrypAndSend(ph, recvData);
                return recvData;
            }
            else
            {
                return recvData;
            }
        }

        private void DecrypAndSend(PACKET_HEADER ph, byte[] pData)
        {
            // Scratch space for the plain data; a decrypted length above 40000 is rejected below.
            byte[] tempData = new byte[40000];
            if (ph.ExtraDataLen > 0)
            {
                if (ph.Start == SocketManager.JALROFEN_START_SEED256) 
                {
                    int n = 0;
                    // Example: ExtraDataLen 48 gives cnt 3, so the first 48 bytes of pData are
                    // decrypted block by block. A pData shorter than 48 bytes returns with nothing
                    // changed.
                    int cnt = ph.ExtraDataLen / 16;
                    if (pData == null || pData.Length < 4 || cnt * 16 > pData.Length)
                    {
                        return;
                    }
                    for (int i = 0; i < cnt; i++)
                    {
                        byte[] tmpBytes = new byte[16];
                        Common.memcpy(tmpBytes, 0, pData, n, 16);
                        Seed256.RNativeAPI_SeedDecrypt(tmpBytes);
                        Common.memcpy(pData, n, tmpBytes, 0, 16);
                        n += 16;
                    }

                    // Origianl Header가 일을 수 있도록 패치
                    ph.Start = SocketManager.START_MARK;
                    // Encypted Packet에서 Extra 길이값과 Extra 내용을 Original 헤더 의 Extra Check 파일에 반영
                    Common.memcpy(ref ph.ExtraDataLen, pData, 0);
                    // Returning here leaves pData decrypted but not shifted, with the header
                    // already marked START_MARK and carrying the decrypted length.
                    if (ph.ExtraDataLen > pData.Length - 4 || ph.ExtraDataLen > tempData.Length)
                    {
                        return;
                    }
                    // Continuing the example, a plain length of 30 moves bytes 4 to 33 to the
                    // front. The rest of pData is zeroed, so the array keeps its length with zeros
                    // after the data.
                    Common.memcpy(tempData, 0, pData, 4, ph.ExtraDataLen);
                    ph.ExtraCheckSum = DataManager.GetExtraCheckSum(tempData, ph.ExtraDataLen);
                    Array.Clear(pData, 0, pData.Length);
                    Common.memcpy(pData, 0, tempData, 0, ph.ExtraDataLen);

                    return;
                }
            }
            else
            {
                // A Seed256 header with no extra data is only re-marked as START_MARK.
                ph.Start = SocketManager.START_MARK;
            }

            
        }
        #endregion
    }
}
