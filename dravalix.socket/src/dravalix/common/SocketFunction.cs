/*
 * Builds command headers and sends them through the shared SocketManager.Client, so that property
 * must be assigned before any method here runs. Each method fills a new PACKET_HEADER with the
 * start mark, command byte, sender ID and parameter fields and sets ExtraDataLen. It then derives
 * HeaderCheckSum from the serialized header and ExtraCheckSum from any extra bytes, and sends with
 * isExistRetValue false without reading the returned bytes. The logoff and door commands also
 * write a database log record afterwards, and the door command copies its option and door number
 * into the static SocketManager.CmdInfo array.
 */
using System;
using System.Text;
using dravalix.datamodel;
using dravalix.option;
using System.Reflection;
using System.Runtime.InteropServices;
using dravalix.socket;
using dravalix.common.converter;
using dravalix.option.extraoption;
using dravalix.socket.client;

namespace dravalix.common
{
    public class SocketFunction
    {
        /// <summary>
        /// Param1 carries the logged-on user ID and Param3 bytes 2 and 3 carry the assembly's major
        /// and minor version, each cast to a byte. The extra data is the Global.Version string
        /// encoded with Encoding.Default.
        /// </summary>
        public void SendClientLogon()
        {
            PACKET_HEADER t = new PACKET_HEADER();
            t.Start = SocketManager.START_MARK;
            t.Command = (byte)SocketManager.CMD.REQUEST_CLIENTLOGON;
            t.Param1 = SystemConfig.LogonInfo.uid;
            t.Param3[2] = (byte)Assembly.GetExecutingAssembly().GetName().Version.Major;
            t.Param3[3] = (byte)Assembly.GetExecutingAssembly().GetName().Version.Minor;
            // The dotted local address is split into four bytes. A non-numeric part makes
            // Convert.ToByte throw FormatException, a value above 255 makes it throw
            // OverflowException, and fewer than four parts makes the indexing throw
            // IndexOutOfRangeException.
            byte[] ip = new byte[4] { Convert.ToByte(Global.LocalIpAddress.Split('.')[0]), Convert.ToByte(Global.LocalIpAddress.Split('.')[1]), Convert.ToByte(Global.LocalIpAddress.Split('.')[2]), Convert.ToByte(Global.LocalIpAddress.Split('.')[3]) };
            t.Param2 = BitConverter.ToInt32(ip, 0);
            // ExtraDataLen is the encoded byte count, not the character count. It is cast to
            // ushort, so a length above 65535 keeps only its low 16 bits.
            t.ExtraDataLen = (ushort)Encoding.Default.GetBytes(Global.Version).Length;
            // The header checksum is computed from the header as serialized at this point, so
            // every header field, ExtraDataLen included, has to be set before this line.
            t.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(t));
            t.ExtraCheckSum = DataManager.GetExtraCheckSum(Encoding.Default.GetBytes(Global.Version));
            SocketManager.Client.SendMessage(DataManager.StructToByte(t), Encoding.Default.GetBytes(Global.Version), false);
        }

        /// <summary>
        /// The logoff record is written after the send returns and does not depend on any reply. It
        /// stores the logged-on user ID, the log type codes and the local IP address.
        /// </summary>
        public void SendClientLogOff()
        {
            PACKET_HEADER m_hLogOff = new PACKET_HEADER();
            m_hLogOff.Start = SocketManager.START_MARK;
            m_hLogOff.Command = (byte)SocketManager.CMD.NOTIFY_CLIENTLOGOFF;
            m_hLogOff.ClientID = SystemConfig.CID;
            m_hLogOff.ExtraDataLen = 0;
            m_hLogOff.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(m_hLogOff));
            m_hLogOff.ExtraCheckSum = 0;
            SocketManager.Client.SendMessage(DataManager.StructToByte(m_hLogOff), false);

            DBFunction dBFunction = new DBFunction();
            dBFunction.DBSaveClientLog(SystemConfig.LogonInfo.uid, (byte)LOG.LOGOFF, (byte)LOG.LOG_SERVER, Global.LocalIpAddress);
        }

        /// <summary>
        /// 사용가능한 단말 목록을 요청함
        /// </summary>
        public void SendRequireTerminalInfo()
        {
            PACKET_HEADER m_hCmd = new PACKET_HEADER();
            m_hCmd.Start = SocketManager.START_MARK;
            m_hCmd.Command = (byte)SocketManager.CMD.REQUEST_TERMINALLIST_2;
            // The client-list request below sends SystemConfig.CID, but this request goes out with
            // ClientID 0.
            m_hCmd.ClientID = 0;
            m_hCmd.ExtraDataLen = 0;
            m_hCmd.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(m_hCmd));
            m_hCmd.ExtraCheckSum = 0;

            SocketManager.Client.SendMessage(DataManager.StructToByte(m_hCmd), false);
        }
        public void SendRequireClientInfo()
        {
            PACKET_HEADER m_hCmd = new PACKET_HEADER();
            m_hCmd.Start = SocketManager.START_MARK;
            m_hCmd.Command = (byte)SocketManager.CMD.REQUEST_CLIENTLIST_2;
            m_hCmd.ClientID = SystemConfig.CID;
            m_hCmd.ExtraDataLen = 0;
            m_hCmd.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(m_hCmd));
            m_hCmd.ExtraCheckSum = 0;

            SocketManager.Client.SendMessage(DataManager.StructToByte(m_hCmd), false);
        }

        /// <summary>
        /// Returns false without sending when the shared client is not connected, and otherwise
        /// returns true. Param1 and Param2 carry the job class and type, and Param3 bytes 0-3 carry
        /// the target; Marshal.SizeOf of a boxed int is 4. Bytes 4 and 5 carry the two
        /// changed-property flag bytes. A call with an int target and both flag sets binds here
        /// rather than to the object overload, because the int match is an identity conversion.
        /// </summary>
        public bool BroadcastClientModify(JOB jobClass, JOB jobType, int jobDest, CHANGED_USERDATA_PROPERTY_1 up1, CHANGED_USERDATA_PROPERTY_2 up2)
        {
            if (!SocketManager.Client.IsConnected)
                return false;

            PACKET_HEADER t = new PACKET_HEADER();
            t.Start = SocketManager.START_MARK;
            t.Command = (byte)SocketManager.CMD.BROADCAST_SYNCH_DATA;
            t.ClientID = SystemConfig.CID;
            t.Param1 = (int)jobClass;
            t.Param2 = (int)jobType;
            Common.memcpy(t.Param3, 0, jobDest, 0, Marshal.SizeOf(jobDest));
            if (up1.GetByte() > 0)
            {
                t.Param3[4] = up1.GetByte();
            }
            else
            {
                t.Param3[4] = 0;
            }
            if (up2.GetByte() > 0)
            {
                t.Param3[5] = up2.GetByte();
            }
            else
            {
                t.Param3[5] = 0;
            }
            t.ExtraDataLen = 0;
            t.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(t));
            t.ExtraCheckSum = 0;

            SocketManager.Client.SendMessage(DataManager.StructToByte(t), false);
            return true;
        }

        /// <summary>
        /// This variant does not check the connection and always returns true. It passes
        /// Common.memcpy a length of four bytes for jobDest at Param3 offset 0. A five-argument
        /// call with a target that is not an int lands here.
        /// </summary>
        public bool BroadcastClientModify(JOB jobClass, JOB jobType, object jobDest, CHANGED_USERDATA_PROPERTY_1 up1, CHANGED_USERDATA_PROPERTY_2 up2)
        {
            PACKET_HEADER t = new PACKET_HEADER();
            t.Start = SocketManager.START_MARK;
            t.Command = (byte)SocketManager.CMD.BROADCAST_SYNCH_DATA;
            t.ClientID = SystemConfig.CID;
            t.Param1 = (int)jobClass;
            t.Param2 = (int)jobType;
            Common.memcpy(t.Param3, 0, jobDest, 0, sizeof(int));
            if (up1.GetByte() > 0)
            {
                t.Param3[4] = up1.GetByte();
            }
            else
            {
                t.Param3[4] = 0;
            }
            if (up2.GetByte() > 0)
            {
                t.Param3[5] = up2.GetByte();
            }
            else
            {
                t.Param3[5] = 0;
            }
            t.ExtraDataLen = 0;
            t.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(t));
            t.ExtraCheckSum = 0;

            SocketManager.Client.SendMessage(DataManager.StructToByte(t), false);
            return true;
        }

        /// <summary>
        /// Broadcasts with no changed-property flags.
        /// </summary>
        public bool BroadcastClientModify(JOB jobClass, JOB jobType, object jobDest)
        {
            // This call binds to the five-parameter object overload, not the one with the optional
            // exinfo, because C# prefers the candidate that needs no default argument.
            return BroadcastClientModify(jobClass, jobType, jobDest, new CHANGED_USERDATA_PROPERTY_1(), new CHANGED_USERDATA_PROPERTY_2());
        }

        public bool BroadcastClientModify(JOB jobClass, JOB jobType, object jobDest, CHANGED_USERDATA_PROPERTY_1 up1)
        {
            // Binds to the five-parameter object overload in the same way, supplying only the
            // second flag set.
            return BroadcastClientModify(jobClass, jobType, jobDest, up1, new CHANGED_USERDATA_PROPERTY_2());
        }

        /// <summary>
        /// Server 쪽으로 DB 업데이트할 정보를 날림
        /// </summary>
        /// <param name="exinfo">ExtraByteData를 보낼필요가 있다면 void* 내용의 Byte[]을 Serialize 해서 넣어줌</param>
        public bool BroadcastClientModify(JOB jobClass, JOB jobType, object jobDest, CHANGED_USERDATA_PROPERTY_1 up1, CHANGED_USERDATA_PROPERTY_2 up2, byte[] exinfo = null)
        {
            PACKET_HEADER t = new PACKET_HEADER();
            t.Start = SocketManager.START_MARK;
            t.Command = (byte)SocketManager.CMD.BROADCAST_SYNCH_DATA;
            t.ClientID = SystemConfig.CID;
            t.Param1 = (int)jobClass;
            t.Param2 = (int)jobType;
            Common.memcpy(t.Param3, 0, jobDest, 0, sizeof(int));
            if (up1.GetByte() > 0)
            {
                t.Param3[4] = up1.GetByte();
            }
            else
            {
                t.Param3[4] = 0;
            }
            if (up2.GetByte() > 0)
            {
                t.Param3[5] = up2.GetByte();
            }
            else
            {
                t.Param3[5] = 0;
            }
            // Reached only when a caller passes exinfo explicitly, even as null. Without extra
            // data, both extra fields stay zero and only the header is sent. With extra data, they
            // describe exinfo and the whole array is sent after the header.
            if (exinfo == null)
            {
                t.ExtraDataLen = 0;
                t.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(t));
                t.ExtraCheckSum = 0;

                SocketManager.Client.SendMessage(DataManager.StructToByte(t), false);
            }
            else
            {
                // The cast to ushort means an exinfo longer than 65535 bytes records only the low
                // 16 bits of its length.
                t.ExtraDataLen = (ushort)exinfo.Length;
                t.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(t));
                t.ExtraCheckSum = DataManager.GetExtraCheckSum(exinfo);

                SocketManager.Client.SendMessage(DataManager.StructToByte(t), exinfo, exinfo.Length, false);
            }
            return true;
        }

        public void SendDoorOpenCommand(int tid, int uid, byte opt)
        {
            // Always sends door number 0.
            SendDoorOpenCommand(tid, uid, opt, 0);
        }

        /// <summary>
        /// Chooses the audit-log detail from opt: button mode, unlock and lock each get their own
        /// entry, and any other value is logged as an open.
        /// </summary>
        public void SendDoorOpenCommand(int tid, int uid, byte opt, int door)
        {
            LOG log;

            if (opt == (int)DOOR_CONTROL.DONT_OPEN_BUT_BUTTON_MODE)
            {
                log = LOG.TERMINAL_BUTTON_MODE_CONTROL;

            }
            else if (opt == (int)DOOR_CONTROL.UNLOCK_CONTROL)
            {
                log = LOG.DETAIL_UNLOCK;
            }
            else if (opt == (int)DOOR_CONTROL.LOCK_CONTROL)
            {
                log = LOG.DETAIL_LOCK;
            }
            else
            {
                log = LOG.DETAIL_OPEN;
            }

            PACKET_HEADER t = new PACKET_HEADER();
            t.Start = SocketManager.START_MARK;
            t.Command = (byte)SocketManager.CMD.SEND_OPENDOOR;
            t.ClientID = SystemConfig.CID;
            t.TerminalID = tid;
            t.Param1 = uid;
            // Param3 byte 0 carries the control option. Byte 7 carries the door number cast to a
            // byte, so door 256 would be sent as 0.
            t.Param3[0] = opt;
            t.Param3[7] = (byte)door;
            t.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(t));
            t.ExtraCheckSum = 0;

            // The shared CmdInfo bytes 0 and 7 are overwritten before each door send, so anything
            // reading them sees the most recent door command's option and door.
            SocketManager.CmdInfo[0] = opt;
            SocketManager.CmdInfo[7] = (byte)door;
            SocketManager.Client.SendMessage(DataManager.StructToByte(t), false);

            DBFunction dBFunction = new DBFunction();
            // The terminal ID is zero-padded to the configured tidCipher width, so tid 12 with
            // width 4 is logged as 0012. PadLeft never shortens a longer ID.
            dBFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                LOG.SECTION_TERMINAL_CONTROL, log,
                LOG.PROC_SEND, tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "");
        }

        /// <summary>
        /// 서버 업체 테스트 기능임
        /// </summary>
        public void ClientTestCommand()
        {
            // Carries only the command and this client's CID, with no parameters and no extra
            // data.
            PACKET_HEADER m_hCmd = new PACKET_HEADER();
            m_hCmd.Start = SocketManager.START_MARK;
            m_hCmd.Command = (byte)SocketManager.CMD.TEST_COMMAND;
            m_hCmd.ClientID = SystemConfig.CID;
            m_hCmd.ExtraDataLen = 0;
            m_hCmd.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(m_hCmd));
            m_hCmd.ExtraCheckSum = 0;

            SocketManager.Client.SendMessage(DataManager.StructToByte(m_hCmd), false);
        }

        /// <summary>
        /// 얼굴 등록 요청;
        /// </summary>
        public void SendRegFace(int tid, byte isReg, byte faceCount = 1)
        {
            // Param3 byte 0 names the biometric kind, byte 1 is the isReg flag and byte 3 is the
            // count (1 by default); byte 2 is not set. ErrorCode is four ASCII '0' characters.
            PACKET_HEADER m_hCmd = new PACKET_HEADER();
            m_hCmd.Start = SocketManager.START_MARK;
            m_hCmd.Command = (byte)SocketManager.CMD.SEND_FACE_REG;
            m_hCmd.ClientID = SystemConfig.CID;
            m_hCmd.TerminalID = tid;
            m_hCmd.Param3[0] = (byte)REQUESTUSER.USER_FACE;
            m_hCmd.Param3[1] = isReg;
            m_hCmd.Param3[3] = faceCount;
            m_hCmd.ErrorCode = new byte[4] { 0x30, 0x30, 0x30, 0x30 };
            m_hCmd.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(m_hCmd));
            m_hCmd.ExtraCheckSum = 0;

            SocketManager.Client.SendMessage(DataManager.StructToByte(m_hCmd), false);
        }

        /// <summary>
        /// 홍채 등록 요청;
        /// </summary>
        public void SendRegIris(int tid, byte isReg, byte irisCount = 1)
        {
            // Uses the same Param3 and ErrorCode layout as SendRegFace, with the iris kind and the
            // SEND_IRIS_REG command value.
            PACKET_HEADER m_hCmd = new PACKET_HEADER();
            m_hCmd.Start = SocketManager.START_MARK;
            m_hCmd.Command = (byte)SocketManager.CMD.SEND_IRIS_REG;
            m_hCmd.ClientID = SystemConfig.CID;
            m_hCmd.TerminalID = tid;
            m_hCmd.Param3[0] = (byte)REQUESTUSER.USER_IRIS;
            m_hCmd.Param3[1] = isReg;
            m_hCmd.Param3[3] = irisCount;
            m_hCmd.ErrorCode = new byte[4] { 0x30, 0x30, 0x30, 0x30 };
            m_hCmd.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(m_hCmd));
            m_hCmd.ExtraCheckSum = 0;

            SocketManager.Client.SendMessage(DataManager.StructToByte(m_hCmd), false);
        }

        /// <summary>
        /// 얼굴 중복 검사 요청
        /// </summary>
        public void SendRequestDuplicateFaceCheck(Byte[] buff, int buffSize)
        {
            // TerminalID and Param1 are zero, and ErrorCode comes from Common.GetBytes on a
            // four-character string. The header goes to the PACKET_HEADER overload of SendMessage
            // as a struct, together with buffSize bytes of buff as extra data.
            PACKET_HEADER m_hCmd = new PACKET_HEADER();
            m_hCmd.Start = SocketManager.START_MARK;
            m_hCmd.Command = (byte)SocketManager.CMD.REQUEST_DUPLICATE_FACE;
            m_hCmd.ClientID = SystemConfig.CID;
            m_hCmd.TerminalID = 0;
            m_hCmd.Param1 = 0;
            m_hCmd.ErrorCode = Common.GetBytes("1010");

            m_hCmd.ExtraDataLen = (ushort)buffSize;
            m_hCmd.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(m_hCmd));
            m_hCmd.ExtraCheckSum = DataManager.GetExtraCheckSum(buff);

            SocketManager.Client.SendMessage(m_hCmd, buff, buffSize, false);
        }
    }
}
