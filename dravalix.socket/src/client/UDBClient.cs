/*
 * Talks to a remote database service over a socket that this class inherits from MySocket. Each
 * public call writes a command and typed parameters into the shared request packet spi. It sends
 * that packet as one length-prefixed frame, reads the reply frame into rpi, and returns the
 * reply's status byte. svrConnect must succeed first, because every other call checks fConnSvr and
 * otherwise fails with ERR_SOCKCLOSED. Most calls wait on a manual-reset event and then hold
 * syncLock. Cursor work must run dbFetchRead or dbFetchWrite, then dbFetchGet or dbFetchPut, then
 * dbFetchEnd, since the column list and the event stay held across those calls. Local failures are
 * recorded in errType and errCode for GetErrorCode.
 */
using dravalix.common;
using dravalix.datamodel;
using System.Net.Sockets;
using System;
using System.Collections;
using System.Diagnostics;


namespace dravalix.socket.client
{
    /// <summary>
    /// Every request reuses the one spi and rpi pair and the one column list, so each command
    /// clears both parameter lists before it returns. Without that, stale parameters would be sent
    /// with, or parsed into, the next exchange. syncLock keeps two commands on the same instance
    /// from interleaving. _syncSend and _syncReceived guard the framing code on its own.
    /// </summary>
    public class UDBClient : MySocket
    {
        /// <summary>
        /// Time in milliseconds that each event-gated command waits on m_ManualRsEvt before going
        /// on: 300000 ms is five minutes.
        /// </summary>
        const int WAIT_TIMEOUT = 300000;
        public const string ERR_MUTEX = "MUTEX";

        /// <summary>
        /// Every message from this client goes to the Database log category, including connect and
        /// disconnect notices and caught exceptions with their stack traces.
        /// </summary>
        dravalix.common.LogManager log = new LogManager(dravalix.common.LogType.Database);

        private string UDB_Name;
        /// <summary>
        /// Set by the registration calls: dbGetsource puts 0 here before it sends, then 1 on
        /// success or 2 on any failure; dbSetEntry sets 1 only on success.
        /// </summary>
        public int regState;
        /// <summary>
        /// True only after svrConnect has completed a handshake exchange. svrDisconnect sets it
        /// false, and so does any send or receive failure in _SendPacket or _RecvPacket. Every
        /// command checks it first.
        /// </summary>
        public bool fConnSvr;
        /// <summary>
        /// Set true when dbConnect gets RSP_OK. Cleared by dbDisconnect, by svrDisconnect and by
        /// any socket failure.
        /// </summary>
        public bool fStateDB;
        /// <summary>
        /// Filled from the first 4-byte reply parameter of dbGetsource, and reset to 0 when that
        /// call fails. dbSetEntry does not change it, because its parameter of the same name
        /// shadows this field.
        /// </summary>
        public int dbType;
        /// <summary>
        /// errType holds a DefErrType value, either a socket fault or a check made by this class.
        /// errCode holds one of the five-letter codes below. Only local checks and socket failures
        /// set them; a reply with RSP_ERROR status leaves them untouched.
        /// </summary>
        public byte errType;
        public string odbcName;
        public string errCode;

        /// <summary>
        /// Reads and writes go through _csSyncLock. The backing field is static, however, so the
        /// flag is shared by every UDBClient instance. The commands below also write that field
        /// directly, without this lock.
        /// </summary>
        public bool IsProcessing
        {
            get {
                lock(_csSyncLock)
                {
                    return m_isProcessing;
                }
            }
            set {
                lock(_csSyncLock)
                {
                m_isProcessing = value;
                }
            }
        }
        /// <summary>
        /// Held for the whole of each command, from building spi to clearing rpi, so that one
        /// exchange's request and reply stay paired.
        /// </summary>
        private readonly object syncLock = new object();
        /// <summary>
        /// Separate locks for the framing code, so a send and a receive are each serialized even
        /// when entered outside syncLock, as dbFetchPut does.
        /// </summary>
        private readonly object _syncSend = new object();
        private readonly object _syncReceived = new object();


        /// <summary>
        /// Starts signaled. Event-gated commands wait on it, reset it while they run and set it
        /// again when they finish. dbFetchRead and dbFetchWrite leave it reset on success, so other
        /// event-gated calls on this instance wait until dbFetchEnd sets it, or until WAIT_TIMEOUT
        /// runs out.
        /// </summary>
        private System.Threading.ManualResetEvent m_ManualRsEvt = new System.Threading.ManualResetEvent(true);

		/// <summary>
		/// Static, so writes from any instance are seen by all instances. Commands set it true on
		/// entry and false on exit, alongside the event.
		/// </summary>
		private static bool m_isProcessing;
        private readonly object _csSyncLock = new object();

 	    /// <summary>
 	    /// spi is the outgoing request and rpi the parsed reply. Both are public structs whose
 	    /// paramList is an ArrayList, so copies of the struct still share the same list.
 	    /// </summary>
 	    public PacketItem spi;
        public PacketItem rpi;
        /// <summary>
        /// Column descriptors from the last read or write setup. The fetch methods depend on this
        /// list staying filled between dbFetchRead or dbFetchWrite and dbFetchEnd.
        /// </summary>
        private ArrayList m_colList;
 	    private string strMsgFold;

        /// <summary>
        /// Describes one column bound by the caller. type is a DefColType value. size is the buffer
        /// capacity sent to the server. pBuf is the caller's byte[] that receives or supplies data.
        /// pLen is a 4-byte buffer that holds the actual data length for that column.
        /// </summary>
        public struct ColumnInfo
        {
            public byte type;
            public int size;
            public object pBuf;
            public byte[] pLen;
        };

        #region ERROR_EXDB
        /// <summary>
        /// Five-letter error codes that this class stores in errCode. They are instance fields, not
        /// constants, so each client carries its own copy.
        /// </summary>
        public string ERR_REGKEY = "REGKY";
        public string ERR_THREAD = "THRED";
        public string ERR_TIMEOUT = "TMOUT";
        public string ERR_FORMAT = "ERFMT";
        public string ERR_SETENTRY = "ESENT";
        public string ERR_MEMORY = "OFMEM";
        public string ERR_RECONNECT = "RECON";
        public string ERR_SOCKFAIL = "SFAIL";
        public string ERR_SOCKCLOSED = "SCLSD";
        public string ERR_SENDFAIL = "SNDFL";
        public string ERR_SENDTIMEOUT = "SNDTO";
        public string ERR_RECVCLOSED = "RCVCL";
        public string ERR_RECVFAIL = "RCVFL";
        public string ERR_RECVTIMEOUT = "RCVTO";
        public string ERR_MISMATCHHEAD = "MISHD";
        public string ERR_ALLOCHENV = "AHENV";
        public string ERR_ALLOCHDBC = "AHDBC";
        public string ERR_ALLOCSTMT = "ASTMT";
        public string ERR_DBCONNECT = "DBCON";
        public string ERR_DBLHDBC = "DHDBC";
        public string ERR_DBLSTMT = "DSTMT";
        public string ERR_DBSTATE = "DBSTE";
        public string ERR_NONEHDBC = "NHDBC";
        public string ERR_NONESTMT = "NSTMT";
        public string ERR_COMMAND = "ERCMD";
        public string ERR_NOSOURCE = "NOSRC";
        public string ERR_UNKNOWNDB = "UNKDB";
        public string ERR_NOACCESSDB = "NOMDB";
        public string ERR_ERRORFILE = "ERRFL";
        public string ERR_ERRORCOMPACT = "ERRCP";
        public string ERR_COMPACTRECONN = "CPRCN";
        public string ERR_ISOLATETRANS = "ISTRS";
        public string ERR_DBTYPE = "ERTYP";
        public string ERR_CMDFETCH = "ERFET";
        public string ERR_CMDMISMATCH = "RSPMM";
        #endregion

        /// <summary>
        /// Applied as the socket's receive timeout in svrConnect, in milliseconds: 180000 ms is
        /// three minutes.
        /// </summary>
        private int RECV_TIMEOUT = 180000;	// 180 seconds (3 min)
        /// <summary>
        /// Smallest frame buffer allocated per send or receive. A frame larger than this gets a
        /// buffer of exactly its size.
        /// </summary>
        private int MAX_SOCKETBUFSIZE = 21000;

        #region DEFINE DBCLIENT
        /// <summary>
        /// Command byte placed in the frame right after the 4-byte size. Each public method sends
        /// exactly one of these values.
        /// </summary>
        public enum DefCmd
        {
            CMD_SVRCONNECT = 1,

            CMD_ODBCGETSOURCE = 17,
            CMD_ODBCSETENTRY = 18,

            CMD_CONNECTOPT = 32,
            CMD_DBCONNECT = 33,
            CMD_DISCONNECT = 34,

            CMD_SETTRANSACTMODE = 35,
            CMD_RECORDREAD = 49,
            CMD_RECORDWRITE = 50,
            CMD_RECORDUPDATE= 51,
            CMD_RECORDDELETE= 52,

            CMD_FETCHREAD = 53,
            CMD_FETCHGET = 54,
            CMD_FETCHWRITE = 55,
            CMD_FETCHPUT = 56,
            CMD_FETCHEND = 57,

            CMD_GETRECORDCOUNT = 80,
            CMD_GETFIELDLENGTH = 81,
            CMD_FETCHBINDCOL = 82,

            CMD_CALLPROCDIRECT = 97,
            CMD_CALLPROCBINDING = 98,

            CMD_EXECUTEQUERY = 144,
            CMD_EXECUTETRANSACT = 145,
            CMD_BACKUPDB = 146,
            CMD_GETMDBPATH = 147,
            CMD_TESTFUNC = 153
        }

        /// <summary>
        /// Type byte that precedes each parameter on the wire. PMT_STRING parameters carry a
        /// trailing zero byte added by _AddParamList.
        /// </summary>
        public enum DefParamType
        {
            PMT_NORMAL = 0,

            PMT_STRING = 0x11,
            PMT_VALUE1 = 0x12,
            PMT_VALUE2 = 0x13,
            PMT_VALUE4 = 0x14,

            PMT_COLTYPE = 0x20,
            PMT_COLDATA = 0x21,
            PMT_COLITEM = 0x22,

            PMT_ERRORSYS = 0x91,
            PMT_ERRORSOCK = 0x92,
            PMT_ERRORDB = 0x93,
            PMT_ERRORETC = 0x94,
            PMT_ERRORCMD = 0x95,
        }

        /// <summary>
        /// Reply status byte read from the frame's fifth byte and returned by the commands.
        /// dbRecordRead also returns RSP_NODATA's value, 1, when a successful reply holds no
        /// parameters.
        /// </summary>
        public enum DefRsp : byte
        {
            RSP_OK = 0,
            RSP_NODATA = 1,
            RSP_ERROR = 0x99
        }

        /// <summary>
        /// Column type codes sent in the column descriptor blocks. Reads and fetches zero-terminate
        /// the data only for the three character types.
        /// </summary>
        public enum DefColType
        {
            COL_CHAR = 1,
            COL_VCHAR = 2,
            COL_LVCHAR = 3,
            COL_BINARY = 4,
            COL_VBINARY = 5,
            COL_LVBINARY = 6,
            COL_BYTE = 7,
            COL_SHORT = 8,
            COL_LONG = 9,
            COL_DOUBLE = 0x10,
            COL_TIMESTAMP = 0x11
        }

        /// <summary>
        /// Members share numeric values: SQL_AUTOCOMMIT_OFF and SQL_COMMIT are both 0, and
        /// SQL_AUTOCOMMIT_ON and SQL_ROLLBACK are both 1. A converted number cannot tell them
        /// apart.
        /// </summary>
        public enum TransacMode
        {
            SQL_AUTOCOMMIT_OFF = 0,
            SQL_AUTOCOMMIT_ON = 1,
            SQL_COMMIT = 0x00,
            SQL_ROLLBACK = 0x01
        }

        public enum DefAutoCommit
        {
            SQL_COMMIT = 0,
            SQL_ROLLBACK = 1
        }

        public enum DefEndTran
        {
            SQL_AUTOCOMMIT_OFF = 0,
            SQL_AUTOCOMMIT_ON = 1,
            SQL_AUTOCOMMIT_DEFAULT = 0
        }

        public enum DefErrType : byte
        {
            ERR_SOCKET = 1,
            ERR_MYSELF = 2
        }

        public enum DefDB
        {
            DB_UNKNOWN = 0,
            DB_ACCESS = 1,
            DB_MSSQL = 2,
            DB_ORACLE = 3,
            DB_MYSQL = 4,
            DB_POSTSQL = 5
        }
        #endregion

        #region DEFINE STRUCT PACKET
        /// <summary>
        /// One frame's content: the command or status byte, then the ordered parameters. Parameter
        /// order on the wire is the order in which entries were added to paramList.
        /// </summary>
        public struct PacketItem
        {
            public byte type;
            public ArrayList paramList;
        }

        /// <summary>
        /// One parameter: a type byte, a byte count, and a data array of exactly len bytes.
        /// </summary>
        public struct ParamData
        {
            public byte type;
            public int len;
            public byte[] data;
        }
        #endregion

        /// <summary>
        /// Creates empty parameter lists for both packets and for the column list. No socket is
        /// opened until svrConnect runs.
        /// </summary>
        public UDBClient(string name)
        {
            this.UDB_Name = name;
            this.strMsgFold = "C:\\";
            this.odbcName = "";
            this.regState = 0;
            this.fConnSvr = false;
            this.fStateDB = false;
            spi = new PacketItem();
            rpi = new PacketItem();
            this.m_colList = new ArrayList();
            spi.paramList = new ArrayList();
            rpi.paramList = new ArrayList();
        }

        /// <summary>
        /// Only resets odbcName; the socket is not closed here.
        /// </summary>
        ~UDBClient()
        {
            this.odbcName = "";
        }

        /// <summary>
        /// Returns errType and passes out errCode. Both hold the last locally recorded failure, so
        /// the values may come from an earlier call than the one that just failed.
        /// </summary>
        public byte GetErrorCode(ref string code)
        {
            code = errCode;
            return errType;
        }

        /// <summary>
        /// Opens the socket and performs the CMD_SVRCONNECT handshake under syncLock. It returns
        /// the reply status, or RSP_ERROR for a local failure, and writes the server's version text
        /// into version.
        /// </summary>
        public byte svrConnect(string ip, int port, ref string version)
        {
            byte ret = (byte)DefRsp.RSP_OK;
            int iTimeout = 0;

            lock (syncLock)
            {
                // A second connect while fConnSvr is set is refused with ERR_RECONNECT, so the
                // caller must call svrDisconnect before reconnecting.
                if (fConnSvr == true)
                {
                    errType = (byte)DefErrType.ERR_MYSELF;
                    errCode = this.ERR_RECONNECT;
                    return (byte)DefRsp.RSP_ERROR;
                }
                else fConnSvr = false;

                // Only errType is set on this path; errCode keeps whatever value it held before.
                if (Create() == false)
                {
                    errType = (byte)DefErrType.ERR_SOCKET;
                    return (byte)DefRsp.RSP_ERROR;
                }

                // The receive timeout is set before Connect, so the handshake reply is already
                // bound by the three-minute limit.
                iTimeout = RECV_TIMEOUT;
                m_Socket.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.ReceiveTimeout, iTimeout);

                if (Connect(ip, port) == false)
                {
                    errType = (byte)DefErrType.ERR_SOCKET;
                    Close();
                    return (byte)DefRsp.RSP_ERROR;
                }
                ret = (byte)DefRsp.RSP_OK;

                // The handshake request carries no parameters, so its frame is just the 4-byte
                // size plus the command byte, a Size of 5.
                spi.type = (byte)DefCmd.CMD_SVRCONNECT;		//  cmd

                if (!_SendPacket(ref spi))
                {
                    ret = (byte)DefRsp.RSP_ERROR;
                }
                else if (!_RecvPacket(spi.type, ref rpi))
                {
                    ret = (byte)DefRsp.RSP_ERROR;
                }
                if (ret == (byte)DefRsp.RSP_OK)
                {
                    
                    log.Info(string.Format("UDB Socket Connection! IP:{0}, Port:{1}", ip, port));
                    // fConnSvr becomes true as soon as send and receive succeed, before the reply
                    // status is looked at. A server error status still leaves the client marked
                    // connected.
                    fConnSvr = true;
                    ret = rpi.type;

                    // Each reply parameter overwrites version, so the last parameter's text is the
                    // one kept.
                    foreach (ParamData param in rpi.paramList)
                    {
                        version = Common.GetString(param.data, 0, param.len);
                    }
                }
                spi.paramList.Clear();
                rpi.paramList.Clear();
            }
            return ret;
        }

        /// <summary>
        /// Closes the socket and clears both connection flags without sending anything. It always
        /// returns RSP_OK.
        /// </summary>
        public byte svrDisconnect()
        {
            lock (syncLock)
            {
                Close();
                fConnSvr = false;
                fStateDB = false;

                log.Info(string.Format("Database Socket Close! - {0}", this.UDB_Name));
            }
            return (byte)DefRsp.RSP_OK;
        }

        /// <summary>
        /// Asks the server for the data source named on with credentials ou and op. On success it
        /// stores the reported database type in dbType and writes the description text into Desp.
        /// regState reports the outcome.
        /// </summary>
        public byte dbGetsource(string on, string ou, string op, ref string Desp)
        {
            byte ret = (byte)DefRsp.RSP_OK;
            int iRtRsvCnt = 0;

            lock (syncLock)
            {
                // odbcName is recorded before the connection check, so it changes even when the
                // call fails at once.
                odbcName = on;

                if (fConnSvr == false)
                {
                    errType = (byte)DefErrType.ERR_MYSELF;
                    errCode = this.ERR_SOCKCLOSED;
                    return (byte)DefRsp.RSP_ERROR;
                }

                this.regState = 0;

                // The three strings go as separate PMT_STRING parameters, in the order on, ou, op.
                _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_STRING,
                              Common.GetLength(on), on);
                _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_STRING,
                              Common.GetLength(ou), ou);
                _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_STRING,
                              Common.GetLength(op), op);

                ret = (byte)DefRsp.RSP_OK;
                spi.type = (byte)DefCmd.CMD_ODBCGETSOURCE;

                if (!_SendPacket(ref spi))
                {
                    ret = (byte)DefRsp.RSP_ERROR;
                }
                else if (!_RecvPacket(spi.type, ref rpi))
                {
                    ret = (byte)DefRsp.RSP_ERROR;
                }
                if (ret == (byte)DefRsp.RSP_OK)
                {
                    ret = rpi.type;
                }
                if (ret == (byte)DefRsp.RSP_OK)
                {
                    this.regState = 1;
                    iRtRsvCnt = 0;

                    // The first reply parameter is read as the database type only when it is
                    // exactly 4 bytes long. The second becomes Desp, and the loop stops there, so
                    // any further parameters are ignored.
                    foreach (ParamData param in rpi.paramList)
                    {
                        if (iRtRsvCnt == 0)
                        {
                            if (param.len == 4) Common.memcpy(ref this.dbType, param.data, 0);
                        }
                        else
                        {
                            // Uses the whole data array, including the terminating byte if the
                            // server sends one.
                            Desp = Common.GetString(param.data, 0, param.data.Length);
                            break;
                        }
                        iRtRsvCnt++;
                    }
                }
                else
                {
                    // This branch also runs when the socket exchange itself failed, not only when
                    // the server reports an error.
                    this.regState = 2;
                    this.dbType = 0;
                }

                spi.paramList.Clear();
                rpi.paramList.Clear();
            }
            return ret;
        }

        /// <summary>
        /// Registers a data source entry on the server from dsn, a numeric database type, a path
        /// and a file name. regState is set to 1 on success and is left unchanged otherwise.
        /// </summary>
        public byte dbSetEntry(string dsn, int dbType, string path, string file)
        {
            byte ret;
            lock (syncLock)
            {
                if (fConnSvr == false)
                {
                    errType = (byte)DefErrType.ERR_MYSELF;
                    errCode = this.ERR_SOCKCLOSED;
                    return (byte)DefRsp.RSP_ERROR;
                }
                _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_STRING,
                              Common.GetLength(dsn), dsn);
                // Sent as a 4-byte PMT_VALUE4 between the dsn and the path strings; the server
                // reads parameters in this order.
                _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_VALUE4, 4, dbType);
                _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_STRING,
                              Common.GetLength(path), path);
                _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_STRING,
                              Common.GetLength(file), file);

                ret = (byte)DefRsp.RSP_OK;
                spi.type = (byte)DefCmd.CMD_ODBCSETENTRY;

                if (!_SendPacket(ref spi))
                {
                    ret = (byte)DefRsp.RSP_ERROR;
                }
                else if (!_RecvPacket(spi.type, ref rpi))
                {
                    ret = (byte)DefRsp.RSP_ERROR;
                }
                if (ret == (byte)DefRsp.RSP_OK)
                {
                    ret = rpi.type;
                }
                if (ret == (byte)DefRsp.RSP_OK)
                {
                    this.regState = 1;
                }
            	spi.paramList.Clear();
            	rpi.paramList.Clear();
            }
            return ret;
        }

        /// <summary>
        /// Sends three 4-byte option values. It returns RSP_OK whenever the send and receive
        /// succeed, because the reply status in rpi.type is not copied into ret here.
        /// </summary>
        public byte dbConnectOption(int fIsolate, int param2, int param3)
        {
            byte ret;
            lock (syncLock)
            {
                if (fConnSvr == false)
                {
                    errType = (byte)DefErrType.ERR_MYSELF;
                    errCode = this.ERR_SOCKCLOSED;
                    return (byte)DefRsp.RSP_ERROR;
                }
                _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_VALUE4, 4, fIsolate);
                _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_VALUE4, 4, param2);
                _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_VALUE4, 4, param3);

                ret = (byte)DefRsp.RSP_OK;
                spi.type = (byte)DefCmd.CMD_CONNECTOPT;

                if (!_SendPacket(ref spi))
                {
                    ret = (byte)DefRsp.RSP_ERROR;
                }
                else if (!_RecvPacket(spi.type, ref rpi))
                {
                    ret = (byte)DefRsp.RSP_ERROR;
                }

                spi.paramList.Clear();
                rpi.paramList.Clear();
            }
            return ret;
        }

        /// <summary>
        /// Opens the database session named on with credentials ou and op on the already connected
        /// server. fStateDB becomes true only when the reply status is RSP_OK.
        /// </summary>
        public byte dbConnect(string on, string ou, string op)
        {
            byte ret;
            lock (syncLock)
            {
                if (fConnSvr == false)
                {
                    errType = (byte)DefErrType.ERR_MYSELF;
                    errCode = this.ERR_SOCKCLOSED;
                    return (byte)DefRsp.RSP_ERROR;
                }
                _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_STRING,
                              Common.GetLength(on), on);
                _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_STRING,
                              Common.GetLength(ou), ou);
                _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_STRING,
                              Common.GetLength(op), op);

                ret = (byte)DefRsp.RSP_OK;
                spi.type = (byte)DefCmd.CMD_DBCONNECT;

                if (!_SendPacket(ref spi))
                {
                    ret = (byte)DefRsp.RSP_ERROR;
                }
                else if (!_RecvPacket(spi.type, ref rpi))
                {
                    ret = (byte)DefRsp.RSP_ERROR;
                }
                if (ret == (byte)DefRsp.RSP_OK)
                {
                    ret = rpi.type;
                }
                if (ret == (byte)DefRsp.RSP_OK)
                {
                    this.fStateDB = true;

                    log.Info(string.Format("Database Connection! UDB:{0} Database:{1}", this.UDB_Name, on));
                }

                spi.paramList.Clear();
                rpi.paramList.Clear();
            }
            return ret;
        }

        /// <summary>
        /// Ends the database session while keeping the socket open. svrDisconnect closes the socket
        /// itself.
        /// </summary>
        public byte dbDisconnect()
        {
            byte ret;
            lock (syncLock)
            {
                if (fConnSvr == false)
                {
                    errType = (byte)DefErrType.ERR_MYSELF;
                    errCode = this.ERR_SOCKCLOSED;
                    return (byte)DefRsp.RSP_ERROR;
                }
                // fStateDB is cleared before the request is sent, so it reads false even if the
                // exchange then fails.
                this.fStateDB = false;
                ret = (byte)DefRsp.RSP_OK;
                spi.type = (byte)DefCmd.CMD_DISCONNECT;

                if (!_SendPacket(ref spi))
                {
                    ret = (byte)DefRsp.RSP_ERROR;
                }
                else if (!_RecvPacket(spi.type, ref rpi))
                {
                    ret = (byte)DefRsp.RSP_ERROR;
                }
                if (ret == (byte)DefRsp.RSP_OK)
                {
                    ret = rpi.type;
                }
                spi.paramList.Clear();
                rpi.paramList.Clear();
            }
            return ret;
        }

        /// <summary>
        /// Same as the string overload below, with the table name taken from the value's ToString.
        /// </summary>
        public byte dbRecordRead(DBTable tName, int count, string wq, params object[] args)
        {
            return dbRecordRead(tName.ToString(), count, wq, args);
        }

        /// <summary>
        /// SELECT 쿼리문 실행을 담당. 최초 1행에 대한 결과를 가져온다.
        /// </summary>
        /// <param name="tName">SELECT 할 테이블명</param>
        /// <param name="count">선택한 컬럼 수</param>
        /// <param name="wq">WHERE 조건문</param>
        /// <param name="args">5개씩 파라미터 조합 (colName, colType, buffer, size, lenBuffer)</param>
        public byte dbRecordRead(string tName, int count, string wq, params object[] args)
        {
            // Waits for any other event-gated command on this instance to finish, then claims the
            // event. The finally block sets it again, and that block also runs on the return of 1
            // further down.
            m_ManualRsEvt.WaitOne(WAIT_TIMEOUT);
            m_ManualRsEvt.Reset();
            m_isProcessing = true;

            byte ret = (byte)DefRsp.RSP_OK;

            if (fConnSvr == false)
            {
                errType = (byte)DefErrType.ERR_MYSELF;
                errCode = this.ERR_SOCKCLOSED;
                m_ManualRsEvt.Set();
                m_isProcessing = false;
                return (byte)DefRsp.RSP_ERROR;
            }

            // These checks run before the try block, so they release the event themselves before
            // returning.
            if (count <= 0)
            {
                errType = (byte)DefErrType.ERR_MYSELF;
                errCode = this.ERR_FORMAT;
                m_ManualRsEvt.Set();
                m_isProcessing = false;
                return (byte)DefRsp.RSP_ERROR;
            }

            try
            {
                lock (syncLock)
                {
                    string querystr = "select ";
                    int i = 0;
                    int j = 0;
                    int iColCnt = 0;
                    object obj;

                    // Holds 5 bytes per column: the type byte and the 4-byte buffer size. That
                    // fits 819 columns in 4096 bytes.
                    byte[] sendCol = new byte[4096];
                    int iSaveCol = 0;

                    for (i = 0; i < count; i++)
                    {
                        ColumnInfo ci = new ColumnInfo();
                        ci.pLen = new byte[4];

                        // Five arguments are used per column: name, type, buffer, size and length
                        // buffer. The type and size must be boxed int values, because unboxing a
                        // boxed byte as int throws. A throw, or an args array that is too short,
                        // is caught below and returned as RSP_ERROR.
                        obj = args[j++];
                        string col = obj.ToString();
                        ci.type = (byte)(int)args[j++];
                        ci.pBuf = args[j++];
                        ci.size = (int)args[j++];
                        ci.pLen = (byte[])args[j++];

                        querystr += col;

                        // Per-column descriptor: the type byte at iSaveCol, then the caller's
                        // buffer size as a 4-byte integer. Two columns fill bytes 0 to 9, so
                        // iSaveCol ends at 10.
                        sendCol[iSaveCol] = ci.type;
                        iSaveCol++;
                        Common.memcpy(sendCol, iSaveCol, ci.size);
                        iSaveCol += 4;
                        m_colList.Add(ci);

                        iColCnt++;
                        // Stops before adding ", " after the last column, so the list has no
                        // trailing separator.
                        if (iColCnt >= count)
                        {
                            break;
                        }
                        querystr += ", ";
                    }

                    // wq is appended as given after a space. For columns id and name, table T and
                    // wq "where k=1", the query becomes "select id, name from T where k=1".
                    string fromClause = " from " + tName + " " + wq;
                    querystr += fromClause;

                    _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_STRING,
                                  Common.GetLength(querystr), querystr);
                    _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_COLTYPE,
                                  iSaveCol, sendCol);

                    ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK;
                    spi.type = (byte)dravalix.socket.client.UDBClient.DefCmd.CMD_RECORDREAD;

                    if (!_SendPacket(ref spi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    else if (!_RecvPacket(spi.type, ref rpi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        ret = rpi.type;

                        if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                        {
                            // A successful status with no parameters means no row. The method
                            // returns 1, the RSP_NODATA value, and the finally block still clears
                            // the lists and sets the event.
                            if (rpi.paramList == null || rpi.paramList.Count == 0)
                            {
                                return 1;
                            }

                            ParamData param = (ParamData)rpi.paramList[0];
                            j = 0;
                            dravalix.socket.client.UDBClient.ColumnInfo rci;
                            byte[] dataC;
                            int dataS;
                            for (i = 0; i < m_colList.Count; i++)
                            {
                                rci = (dravalix.socket.client.UDBClient.ColumnInfo)m_colList[i];
                                dataC = (byte[])rci.pBuf;

                                // The first reply parameter holds, for each column in m_colList
                                // order, a 4-byte length followed by that many data bytes. The
                                // length is copied into the caller's pLen, then read back as
                                // dataS. For an int id and the text abc the layout is [4][4
                                // bytes][3][a b c], so j moves 0, 4, 8, 12, 15.
                                Common.memcpy(rci.pLen, 0, param.data, j, 4);
                                j += 4;

                                dataS = 0;
                                Common.memcpy(ref dataS, rci.pLen, 0);
                                Common.memcpy(dataC, 0, param.data, j, dataS);
                                j += dataS;
                                if ((rci.type == (byte)DefColType.COL_CHAR) ||
                                    (rci.type == (byte)DefColType.COL_VCHAR) ||
                                    (rci.type == (byte)DefColType.COL_LVCHAR))
                                {
                                    // Character data is zero-terminated only when the buffer has
                                    // room, that is when size is larger than the returned length.
                                    // With size 10 and 3 bytes returned, byte 3 is set to 0.
                                    if (rci.size > dataS)
                                    {
                                        dataC[dataS] = 0;
                                    } //if
                                }//if
                            } //for()
                        } //if(ret == 0)
                    } //if(ret == 0)
                } //lock(syncLock)
            }//try
            catch (Exception ex)
            {
                StackTrace st = new StackTrace();
                log.Error(ex, st);

                ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
            }
            finally
            {
                // Clears the column list and both parameter lists, then releases the event, on
                // every exit from the try block.
                m_colList.Clear();
                spi.paramList.Clear();
                rpi.paramList.Clear();

                m_ManualRsEvt.Set();
                m_isProcessing = false;
            }
            return ret;
        }

        /// <summary>
        /// Same as the string overload below, with the table name taken from the value's ToString.
        /// </summary>
        public byte dbFetchRead(DBTable tName, int count, string wq, params object[] args)
        {
            return dbFetchRead(tName.ToString(), count, wq, args);
        }

        /// <summary>
        /// Opens a server-side cursor with the same select text and column descriptors as
        /// dbRecordRead, but reads no rows. m_colList is kept and, except on the early returns, the
        /// event is left reset. dbFetchGet reads rows into the bound buffers, and dbFetchEnd
        /// releases both.
        /// </summary>
        public byte dbFetchRead(string tName, int count, string wq, params object[] args)
        {
            m_ManualRsEvt.WaitOne(WAIT_TIMEOUT);
            m_ManualRsEvt.Reset();
            m_isProcessing = true;

            byte ret = (byte)DefRsp.RSP_OK;

            if (fConnSvr == false)
            {
                errType = (byte)DefErrType.ERR_MYSELF;
                errCode = this.ERR_SOCKCLOSED;
                m_ManualRsEvt.Set();
                m_isProcessing = false;
                return (byte)DefRsp.RSP_ERROR;
            }

            if (count <= 0)
            {
                errType = (byte)DefErrType.ERR_MYSELF;
                errCode = this.ERR_FORMAT;
                m_ManualRsEvt.Set();
                m_isProcessing = false;
                return (byte)DefRsp.RSP_ERROR;
            }

            try
            {
                lock (syncLock)
                {
                    string querystr = "select ";
                    int i = 0, j = 0;
                    int iColCnt = 0;
                    object obj;

                    byte[] sendCol = new byte[4096];
                    int iSaveCol = 0;

                    for (i = 0; i < count; i++)
                    {
                        ColumnInfo ci = new ColumnInfo();
                        ci.pLen = new byte[4];

                        obj = args[j++];
                        string col = obj.ToString();
                        ci.type = (byte)(int)args[j++];
                        ci.pBuf = args[j++];
                        ci.size = (int)args[j++];
                        ci.pLen = (byte[])args[j++];

                        querystr += col;

                        sendCol[iSaveCol] = ci.type;
                        iSaveCol++;
                        Common.memcpy(sendCol, iSaveCol, ci.size);
                        iSaveCol += 4;
                        m_colList.Add(ci);

                        iColCnt++;
                        if (iColCnt >= count)
                        {
                            break;
                        }
                        querystr += ", ";
                    }

                    string fromClause = " from " + tName + " " + wq;
                    querystr += fromClause;

                    _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_STRING,
                                  Common.GetLength(querystr), querystr);
                    _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_COLTYPE,
                                  iSaveCol, sendCol);

                    ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK;
                    spi.type = (byte)dravalix.socket.client.UDBClient.DefCmd.CMD_FETCHREAD;

                    if (!_SendPacket(ref spi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    else if (!_RecvPacket(spi.type, ref rpi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    // Only the reply status is taken here; row data arrives through dbFetchGet.
                    if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        ret = rpi.type;
                    }

                }//lock(syncLock)
            }//try
            catch (Exception ex)
            {
                StackTrace st = new StackTrace();
                log.Error(ex, st);

                ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
            }
            finally
            {
                // Only the parameter lists are cleared here. The column list and the reset event
                // deliberately stay in place for the fetch calls.
                spi.paramList.Clear();
                rpi.paramList.Clear();
            }
            return ret;
        }

        /// <summary>
        /// Fetches the next row of the cursor opened by dbFetchRead into the buffers held in
        /// m_colList. It takes syncLock but does not wait on the event, which dbFetchRead left
        /// reset.
        /// </summary>
        public byte dbFetchGet()
        {
            byte ret = (byte)DefRsp.RSP_OK;

            try
            {
                lock (syncLock)
                {
                    if (fConnSvr == false)
                    {
                        errType = (byte)DefErrType.ERR_MYSELF;
                        errCode = this.ERR_SOCKCLOSED;
                        // A lost connection ends the fetch sequence here: the event is set and the
                        // flag cleared, but m_colList is left for dbFetchEnd to clear.
                        m_ManualRsEvt.Set();
                        m_isProcessing = false;
                        return (byte)DefRsp.RSP_ERROR;
                    }

                    ret = (byte)DefRsp.RSP_OK;
                    spi.type = (byte)DefCmd.CMD_FETCHGET;

                    if (!_SendPacket(ref spi))
                    {
                        ret = (byte)DefRsp.RSP_ERROR;
                    }
                    else if (!_RecvPacket(spi.type, ref rpi))
                    {
                        ret = (byte)DefRsp.RSP_ERROR;
                    }
                    if (ret == (byte)DefRsp.RSP_OK)
                    {
                        ret = rpi.type;

                        if (ret == (byte)DefRsp.RSP_OK)
                        {
                            // Reads the first reply parameter. A successful status with an empty
                            // list throws here, and the throw is caught and returned as RSP_ERROR.
                            ParamData pValue = (ParamData)rpi.paramList[0];
                            int j = 0;
                            ColumnInfo rci;
                            byte[] data;
                            int dataS;
                            for (int i = 0; i < m_colList.Count; i++)
                            {
                                rci = (ColumnInfo)m_colList[i];
                                data = (byte[])rci.pBuf;

                                // Stops at the first column that has no room for its 4-byte
                                // length. The buffers of the remaining columns keep their earlier
                                // contents.
                                if (pValue.data.Length < (j + 4)) break;
                                Common.memcpy(rci.pLen, 0, pValue.data, j, 4);
                                j += 4;

                                dataS = 0;
                                Common.memcpy(ref dataS, rci.pLen, 0);
                                Common.memcpy(data, 0, pValue.data, j, dataS);
                                j += dataS;
                                if ((rci.type == (byte)DefColType.COL_CHAR) ||
                                    (rci.type == (byte)DefColType.COL_VCHAR) ||
                                    (rci.type == (byte)DefColType.COL_LVCHAR))
                                {
                                    // Same termination rule as in dbRecordRead: a zero is written
                                    // only when the buffer size is larger than the received
                                    // length.
                                    if (rci.size > dataS)
                                    {
                                        data[dataS] = 0;
                                    } //if
                                }//if
                            } //for()
                        } //if(ret == 0)
                    } //if(ret == 0);
                } //lock(syncLock)
            }//try
            catch (Exception ex)
            {
                StackTrace st = new StackTrace();
                log.Error(ex, st);

                ret = (byte)DefRsp.RSP_ERROR;
            }
            finally
            {
                spi.paramList.Clear();
                rpi.paramList.Clear();
            }
            return ret;
        }

        /// <summary>
        /// Closes the cursor begun by dbFetchRead or dbFetchWrite. Its finally block clears
        /// m_colList and sets the event, so this is the call that lets other event-gated commands
        /// on this instance proceed.
        /// </summary>
        public byte dbFetchEnd()
        {
            byte ret = (byte)DefRsp.RSP_OK;

            try
            {
                lock (syncLock)
                {
                    if (fConnSvr == false)
                    {
                        errType = (byte)DefErrType.ERR_MYSELF;
                        errCode = this.ERR_SOCKCLOSED;
                        // The cleanup is done by hand here as well; the finally block then repeats
                        // it, and repeating it has no further effect.
                        spi.paramList.Clear();
                        rpi.paramList.Clear();
                        m_colList.Clear();

                        m_ManualRsEvt.Set();
                        m_isProcessing = false;
                        return (byte)DefRsp.RSP_ERROR;
                    }

                    ret = (byte)DefRsp.RSP_OK;
                    spi.type = (byte)DefCmd.CMD_FETCHEND;

                    if (!_SendPacket(ref spi))
                    {
                        ret = (byte)DefRsp.RSP_ERROR;
                    }
                    else if (!_RecvPacket(spi.type, ref rpi))
                    {
                        ret = (byte)DefRsp.RSP_ERROR;
                    }
                    if (ret == (byte)DefRsp.RSP_OK)
                    {
                        ret = rpi.type;
                    }
                } //lock(syncLock)
            }//try
            catch (Exception ex)
            {
                StackTrace st = new StackTrace();
                log.Error(ex, st);

                ret = (byte)DefRsp.RSP_ERROR;
            }
            finally
            {
                spi.paramList.Clear();
                rpi.paramList.Clear();
                m_colList.Clear();

                m_ManualRsEvt.Set();
                m_isProcessing = false;
            }
            return ret;
        }

        /// <summary>
        /// Same as the string overload below, with the table name taken from the value's ToString.
        /// </summary>
        public byte dbRecordWrite(DBTable tName, int count, params object[] args)
        {
            return dbRecordWrite(tName.ToString(), count, args);
        }

        /// <summary>
        /// Inserts one row. Unlike the read calls, each column uses four arguments (name, type,
        /// buffer, size), and the data travels inside the column block instead of through length
        /// buffers.
        /// </summary>
        public byte dbRecordWrite(string tName, int count, params object[] args)
        {
            m_ManualRsEvt.WaitOne(WAIT_TIMEOUT);
            m_ManualRsEvt.Reset();
            m_isProcessing = true;
			
            byte ret = (byte)DefRsp.RSP_OK;

            try
            {
                lock (syncLock)
                {
                    if (fConnSvr == false)
                    {
                        errType = (byte)DefErrType.ERR_MYSELF;
                        errCode = this.ERR_SOCKCLOSED;
                        m_ManualRsEvt.Set();
                        m_isProcessing = false;
                        return (byte)DefRsp.RSP_ERROR;
                    }

                    if (count <= 0)
                    {
                        errType = (byte)DefErrType.ERR_MYSELF;
                        errCode = this.ERR_FORMAT;
                        m_ManualRsEvt.Set();
                        m_isProcessing = false;
                        return (byte)DefRsp.RSP_ERROR;
                    }

                    string querystr = "insert into " + tName + "(";
                    int i = 0, j = 0;
                    int iColCnt = 0;
                    object obj;

                    // Grows per column to hold a 5-byte descriptor plus the data, so the total is
                    // the sum of (5 + size) over all columns. An int column of size 4 and a text
                    // column of size 3 give 9 + 8 = 17 bytes.
                    byte[] sendCol = new byte[0];
                    int sendColSize = 0;

                    for (i = 0; i < count; i++)
                    {
                        ColumnInfo ci = new ColumnInfo();
                        ci.pLen = new byte[4];
                        
                        obj = args[j++];
                        string col = obj.ToString();
                        ci.type = (byte)(int)args[j++];
                        ci.pBuf = args[j++];
                        ci.size = (int)args[j++];

                        querystr += col;
						// The first column allocates the array and later columns resize it. Each
						// time, the new length is the bytes written so far plus this column's 5 +
						// size.
						if (sendCol.Length == 0)
                        {
                            sendCol = new byte[5 + ci.size];
                        }
                        else
                        {
                            Array.Resize<byte>(ref sendCol, sendColSize + 5 + ci.size);
                        }

                        // Per column the layout is the type byte, the 4-byte size, then exactly
                        // size bytes copied from the caller's buffer.
                        sendCol[sendColSize] = ci.type;
                        sendColSize += 1;
                        Common.memcpy(sendCol, sendColSize, ci.size);
                        sendColSize += 4;
                        Common.memcpy(sendCol, sendColSize, ci.pBuf, 0, ci.size);
                        sendColSize += ci.size;

                        m_colList.Add(ci);

                        iColCnt++;
                        if (iColCnt >= count)
                        {
                            break;
                        }
                        querystr += ", ";
                    }
                    querystr += ") values (";

                    // Adds one placeholder per column. The loop writes count - 1 copies of "?, "
                    // and the line after it closes with "?)". For count 3 that gives "values (?,
                    // ?, ?)".
                    for (i = 1; i < count; i++)
                    {
                        querystr += "?, ";
                    }
                    querystr += "?)";

                    _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_STRING,
                                  Common.GetLength(querystr), querystr);
                    _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_COLTYPE,
                                  sendColSize, sendCol);

                    ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK;
                    spi.type = (byte)dravalix.socket.client.UDBClient.DefCmd.CMD_RECORDWRITE;

                    if (!_SendPacket(ref spi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    else if (!_RecvPacket(spi.type, ref rpi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        ret = rpi.type;
                    }
                } //lock(syncLock)
            }//try
            catch (Exception ex)
            {
                StackTrace st = new StackTrace();
                log.Error(ex, st);

                ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
            }
            finally
            {
                m_colList.Clear();
                spi.paramList.Clear();
                rpi.paramList.Clear();

                m_ManualRsEvt.Set();
                m_isProcessing = false;
            }
            return ret;
        }

        /// <summary>
        /// Opens a server-side insert cursor. The column block carries only the type and size, 5
        /// bytes per column, and five arguments are used per column as in the reads. Data is sent
        /// later row by row through dbFetchPut, and dbFetchEnd clears m_colList and sets the event.
        /// </summary>
        public byte dbFetchWrite(string tName, int count, params object[] args)
        {
            m_ManualRsEvt.WaitOne(WAIT_TIMEOUT);
            m_ManualRsEvt.Reset();
            m_isProcessing = true;

            byte ret = (byte)DefRsp.RSP_OK;

            try
            {
                lock (syncLock)
                {
                    if (fConnSvr == false)
                    {
                        errType = (byte)DefErrType.ERR_MYSELF;
                        errCode = this.ERR_SOCKCLOSED;
                        m_ManualRsEvt.Set();
                        m_isProcessing = false;
                        return (byte)DefRsp.RSP_ERROR;
                    }

                    if (count <= 0)
                    {
                        errType = (byte)DefErrType.ERR_MYSELF;
                        errCode = this.ERR_FORMAT;
                        m_ManualRsEvt.Set();
                        m_isProcessing = false;
                        return (byte)DefRsp.RSP_ERROR;
                    }

                    string querystr = "insert into " + tName + "(";
                    int i = 0, j = 0;
                    int iColCnt = 0;
                    object obj;

                    // Fixed at 4096 bytes, which is room for 819 five-byte descriptors.
                    byte[] sendCol = new byte[4096];
                    int iSaveCol = 0;

                    for (i = 0; i < count; i++)
                    {
                        ColumnInfo ci = new ColumnInfo();
                        ci.pLen = new byte[4];

                        obj = args[j++];
                        string col = obj.ToString();
                        ci.type = (byte)(int)args[j++];
                        ci.pBuf = args[j++];
                        ci.size = (int)args[j++];
                        // The length buffer is kept in m_colList. dbFetchPut later reads each
                        // column's data length from it, so the caller must fill it before every
                        // put.
                        ci.pLen = (byte[])args[j++];

                        querystr += col;

                        sendCol[iSaveCol] = ci.type;
                        iSaveCol++;
                        Common.memcpy(sendCol, iSaveCol, ci.size);
                        iSaveCol += 4;
                        m_colList.Add(ci);

                        iColCnt++;
                        if (iColCnt >= count)
                        {
                            break;
                        }
                        querystr += ", ";
                    }
                    querystr += ") values (";

                    for (i = 1; i < count; i++)
                    {
                        querystr += "?, ";
                    }
                    querystr += "?)";

                    _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_STRING,
                                  Common.GetLength(querystr), querystr);
                    _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_COLTYPE,
                                  iSaveCol, sendCol);

                    ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK;
                    spi.type = (byte)dravalix.socket.client.UDBClient.DefCmd.CMD_FETCHWRITE;

                    if (!_SendPacket(ref spi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    else if (!_RecvPacket(spi.type, ref rpi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        ret = rpi.type;
                    }
                } //lock(syncLock)
            }//try
            catch (Exception ex)
            {
                StackTrace st = new StackTrace();
                log.Error(ex, st);

                ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
            }
            finally
            {
                // The event and m_colList are left as they are so the following dbFetchPut calls
                // can use them.
                spi.paramList.Clear();
                rpi.paramList.Clear();
            }
            return ret;
        }

        /// <summary>
        /// Sends one row for the cursor opened by dbFetchWrite. The row is built from the current
        /// contents of every bound buffer and its length buffer. It takes neither syncLock nor the
        /// event and has no try block, so any exception reaches the caller.
        /// </summary>
        public byte dbFetchPut()
        {
            byte ret = (byte)DefRsp.RSP_OK;

            // Unlike the other fetch methods, this check leaves the event and m_colList alone.
            if (fConnSvr == false)
            {
                errType = (byte)DefErrType.ERR_MYSELF;
                errCode = this.ERR_SOCKCLOSED;
                return (byte)DefRsp.RSP_ERROR;
            }

            int j = 0;

            byte[] sendCol = new byte[4096];

            // For each column, the 4-byte length in pLen decides how many bytes of pBuf are sent.
            // Lengths 4 and 3 give a 4-byte length, 4 data bytes, a 4-byte length and 3 data
            // bytes, so j ends at 15.
            for (int i = 0; i < m_colList.Count; i++)
            {
                ColumnInfo ci = (ColumnInfo)m_colList[i];

                int size = 0;
                Common.memcpy(ref size, ci.pLen, 0);
                // The 4096-byte start buffer grows to exactly the needed size when a row does not
                // fit.
                if (sendCol.Length < j + 4 + size) Array.Resize<byte>(ref sendCol, j + 4 + size);
                Common.memcpy(sendCol, j, size);
                j += 4;
                Common.memcpy(sendCol, j, ci.pBuf, 0, size);
                j += size;
            }

            // Only the first j bytes are copied into the parameter, so the unused tail of sendCol
            // is never sent.
            _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_COLDATA,
                          j, sendCol);

            ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK;
            spi.type = (byte)dravalix.socket.client.UDBClient.DefCmd.CMD_FETCHPUT;

            if (!_SendPacket(ref spi))
            {
                ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
            }
            else if (!_RecvPacket(spi.type, ref rpi))
            {
                ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
            }
            if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                ret = rpi.type;
            }
            spi.paramList.Clear();
            rpi.paramList.Clear();

            return ret;
        }

        /// <summary>
        /// Updates rows with placeholders, packing column data the same way as dbRecordWrite. The
        /// column block goes out as PMT_COLITEM rather than PMT_COLTYPE.
        /// </summary>
        public byte dbRecordUpdate(string tName, int count, string wq, params object[] args)
        {
            m_ManualRsEvt.WaitOne(WAIT_TIMEOUT);
            m_ManualRsEvt.Reset();
            m_isProcessing = true;

            byte ret = (byte)DefRsp.RSP_OK;

            try
            {
                lock (syncLock)
                {
                    if (fConnSvr == false)
                    {
                        errType = (byte)DefErrType.ERR_MYSELF;
                        errCode = this.ERR_SOCKCLOSED;
                        m_ManualRsEvt.Set();
                        m_isProcessing = false;
                        return (byte)DefRsp.RSP_ERROR;
                    }

                    if (count <= 0)
                    {
                        errType = (byte)DefErrType.ERR_MYSELF;
                        errCode = this.ERR_FORMAT;
                        m_ManualRsEvt.Set();
                        m_isProcessing = false;
                        return (byte)DefRsp.RSP_ERROR;
                    }

                    string querystr = "update " + tName + " set ";
                    int i = 0, j = 0;
                    int iColCnt = 0;
                    object obj;

                    byte[] sendCol = new byte[0];
					int sendColSize = 0;

                    for (i = 0; i < count; i++)
                    {
                        ColumnInfo ci = new ColumnInfo();
                        ci.pLen = new byte[4];

                        obj = args[j++];
                        string col = obj.ToString();
                        ci.type = (byte)(int)args[j++];
                        ci.pBuf = args[j++];
                        ci.size = (int)args[j++];

                        querystr += col;

                        if (sendCol.Length == 0)
                        {
                            sendCol = new byte[5 + ci.size];
                        }
                        else
                        {
                            Array.Resize<byte>(ref sendCol, sendColSize + 5 + ci.size);
                        }
                        sendCol[sendColSize] = ci.type;
                        sendColSize += 1;
                        Common.memcpy(sendCol, sendColSize, ci.size);
                        sendColSize += 4;
                        Common.memcpy(sendCol, sendColSize, ci.pBuf, 0, ci.size);
                        sendColSize += ci.size;
                        m_colList.Add(ci);

                        iColCnt++;
                        if (iColCnt >= count)
                        {
                            break;
                        }
                        querystr += "=?, ";
                    }

                    // The last column gets "=? " and then wq. For columns a and b, table T and wq
                    // "where k=1", the query becomes "update T set a=?, b=? where k=1".
                    string myTail = "=? " + wq;
                    querystr += myTail;

                    _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_STRING,
                                  Common.GetLength(querystr), querystr);
                    _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_COLITEM,
                                  sendColSize, sendCol);

                    ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK;
                    spi.type = (byte)dravalix.socket.client.UDBClient.DefCmd.CMD_RECORDUPDATE;

                    if (!_SendPacket(ref spi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    else if (!_RecvPacket(spi.type, ref rpi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        ret = rpi.type;
                    }
                }//lock(syncLock)
            }//try
            catch (Exception ex)
            {
                StackTrace st = new StackTrace();
                log.Error(ex, st);

                ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
            }
            finally
            {
                m_colList.Clear();
                spi.paramList.Clear();
                rpi.paramList.Clear();

                m_ManualRsEvt.Set();
                m_isProcessing = false;
            }
            return ret;
        }

        /// <summary>
        /// Builds "delete from " + tName + " " + wq and sends it as a plain query. The command used
        /// is CMD_EXECUTEQUERY, the same one dbExecuteQuery uses.
        /// </summary>
        public byte dbRecordDelete(string tName, string wq)
        {
            m_ManualRsEvt.WaitOne(WAIT_TIMEOUT);
            m_ManualRsEvt.Reset();
            m_isProcessing = true;

            byte ret = (byte)DefRsp.RSP_OK;

            try
            {
                lock (syncLock)
                {
                    if (fConnSvr == false)
                    {
                        errType = (byte)DefErrType.ERR_MYSELF;
                        errCode = this.ERR_SOCKCLOSED;
                        m_ManualRsEvt.Set();
                        m_isProcessing = false;
                        return (byte)DefRsp.RSP_ERROR;
                    }

                    string querystr = "delete from " + tName + " " + wq;
                    _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_STRING,
                                  Common.GetLength(querystr), querystr);

                    ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK;
                    spi.type = (byte)dravalix.socket.client.UDBClient.DefCmd.CMD_EXECUTEQUERY;

                    if (!_SendPacket(ref spi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    else if (!_RecvPacket(spi.type, ref rpi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        ret = rpi.type;
                    }
                }//lock(syncLock)
            }//try
            catch (Exception ex)
            {
                StackTrace st = new StackTrace();
                log.Error(ex, st);

                ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
            }
            finally
            {
                m_colList.Clear();
                spi.paramList.Clear();
                rpi.paramList.Clear();

                m_ManualRsEvt.Set();
                m_isProcessing = false;
            }
            return ret;
        }

        /// <summary>
        /// Sends a 4-byte transaction mode value. It resets the event like other commands but does
        /// not set m_isProcessing on entry; the finally block still clears it.
        /// </summary>
        public byte dbSetTransactMode(int mode)
        {
            m_ManualRsEvt.WaitOne(WAIT_TIMEOUT);
            m_ManualRsEvt.Reset();
            
            byte ret = (byte)DefRsp.RSP_OK;

            try
            {
                lock (syncLock)
                {
                    if (fConnSvr == false)
                    {
                        errType = (byte)DefErrType.ERR_MYSELF;
                        errCode = this.ERR_SOCKCLOSED;
                        // Returning here still runs the finally block, which sets the event again.
                        return (byte)DefRsp.RSP_ERROR;
                    }

                    _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_VALUE4, 4, mode);

                    ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK;
                    spi.type = (byte)dravalix.socket.client.UDBClient.DefCmd.CMD_SETTRANSACTMODE;

                    if (!_SendPacket(ref spi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    else if (!_RecvPacket(spi.type, ref rpi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        ret = rpi.type;
                    }
                } //lock(syncLock)
            }//try
            catch (Exception ex)
            {
                StackTrace st = new StackTrace();
                log.Error(ex, st);

                ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
            }
            finally
            {
                m_colList.Clear();
                spi.paramList.Clear();
                rpi.paramList.Clear();

                m_ManualRsEvt.Set();
                m_isProcessing = false;
            }
            return ret;
        }

        /// <summary>
        /// Asks the server for the row count of tName filtered by wq. The count goes into pRet,
        /// which is -1 when the reply's first parameter is not a 4-byte PMT_VALUE4.
        /// </summary>
        public byte dbGetRecordCount(string tName, string wq, ref int pRet)
        {
            m_ManualRsEvt.WaitOne(WAIT_TIMEOUT);
            m_ManualRsEvt.Reset();
            m_isProcessing = true;

            byte ret = (byte)DefRsp.RSP_OK;

            try
            {
                lock (syncLock)
                {
                    if (fConnSvr == false)
                    {
                        errType = (byte)DefErrType.ERR_MYSELF;
                        errCode = this.ERR_SOCKCLOSED;
                        m_ManualRsEvt.Set();
                        m_isProcessing = false;
                        return (byte)DefRsp.RSP_ERROR;
                    }

                    // The table name and the condition are sent as two separate strings rather
                    // than one query.
                    _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_STRING,
                                  Common.GetLength(tName), tName);
                    _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_STRING,
                                  Common.GetLength(wq), wq);

                    ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK;
                    spi.type = (byte)dravalix.socket.client.UDBClient.DefCmd.CMD_GETRECORDCOUNT;

                    if (!_SendPacket(ref spi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    else if (!_RecvPacket(spi.type, ref rpi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        ret = rpi.type;
                        if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                        {
                            ParamData para = (ParamData)rpi.paramList[0];
                            // pRet is written only on a successful status. On any failure it keeps
                            // the caller's value.
                            if((para.type == (byte)DefParamType.PMT_VALUE4)&&(para.len == 4))
                            {
                                Common.memcpy(ref pRet, para.data, 0);
                            }
                            else
                            {
                                pRet = -1;
                            }
                        }
                    }
                } //lock(syncLock)
            }//try
            catch (Exception ex)
            {
                StackTrace st = new StackTrace();
                log.Error(ex, st);
                
                ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
            }
            finally
            {
                spi.paramList.Clear();
                rpi.paramList.Clear();
                m_ManualRsEvt.Set();
                m_isProcessing = false;
            }
            return ret;
        }

        /// <summary>
        /// Sends the given SQL text unchanged as one PMT_STRING and returns the server's status; no
        /// result data is read.
        /// </summary>
        public byte dbExecuteQuery(string query)
        {
            m_ManualRsEvt.WaitOne(WAIT_TIMEOUT);
            m_ManualRsEvt.Reset();
            m_isProcessing = true;
            
            byte ret = (byte)DefRsp.RSP_OK;

            try
            {
                lock (syncLock)
                {
                    if (fConnSvr == false)
                    {
                        errType = (byte)DefErrType.ERR_MYSELF;
                        errCode = this.ERR_SOCKCLOSED;
                        m_ManualRsEvt.Set();
                        m_isProcessing = false;
                        return (byte)DefRsp.RSP_ERROR;
                    }

                    _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_STRING,
                                  Common.GetLength(query), query);

                    ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK;
                    spi.type = (byte)dravalix.socket.client.UDBClient.DefCmd.CMD_EXECUTEQUERY;

                    if (!_SendPacket(ref spi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    else if (!_RecvPacket(spi.type, ref rpi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        ret = rpi.type;
                    }
                } //lock(syncLock)
            }//try
            catch (Exception ex)
            {
                StackTrace st = new StackTrace();
                log.Error(ex, st);

                ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
            }
            finally
            {
                m_colList.Clear();
                spi.paramList.Clear();
                rpi.paramList.Clear();

                m_ManualRsEvt.Set();
                m_isProcessing = false;
            }
            return ret;
        }

        /// <summary>
        /// Sends a 4-byte value that ends the current transaction. As with dbSetTransactMode, an
        /// early return still sets the event through the finally block.
        /// </summary>
        public byte dbExecuteTransact(int endTran)
        {
            m_ManualRsEvt.WaitOne(WAIT_TIMEOUT);
            m_ManualRsEvt.Reset();
 			
            byte ret = (byte)DefRsp.RSP_OK;

            try
            {
                lock (syncLock)
                {
                    if (fConnSvr == false)
                    {
                        errType = (byte)DefErrType.ERR_MYSELF;
                        errCode = this.ERR_SOCKCLOSED;
                        return (byte)DefRsp.RSP_ERROR;
                    }

                    _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_VALUE4, 4, endTran);

                    ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK;
                    spi.type = (byte)dravalix.socket.client.UDBClient.DefCmd.CMD_EXECUTETRANSACT;

                    if (!_SendPacket(ref spi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    else if (!_RecvPacket(spi.type, ref rpi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        ret = rpi.type;
                    }
                } //lock(syncLock)
            }//try
            catch (Exception ex)
            {
                StackTrace st = new StackTrace();
                log.Error(ex, st);

                ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
            }
            finally
            {
                m_colList.Clear();
                spi.paramList.Clear();
                rpi.paramList.Clear();

                m_ManualRsEvt.Set();
                m_isProcessing = false;
            }
            return ret;
        }

        /// <summary>
        /// Sends a file name for a server-side backup and returns the reply status.
        /// </summary>
        public byte dbBackup(string strFileName)
        {
            m_ManualRsEvt.WaitOne(WAIT_TIMEOUT);
            m_ManualRsEvt.Reset();
            m_isProcessing = true;

            byte ret = (byte)DefRsp.RSP_OK;

            try
            {
                lock (syncLock)
                {
                if (fConnSvr == false)
                {
                    errType = (byte)DefErrType.ERR_MYSELF;
                    errCode = this.ERR_SOCKCLOSED;
                    m_ManualRsEvt.Set();
                    m_isProcessing = false;
                    return (byte)DefRsp.RSP_ERROR;
                }

                _AddParamList(spi, (byte)dravalix.socket.client.UDBClient.DefParamType.PMT_STRING,
                              Common.GetLength(strFileName), strFileName);

                ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK;
                spi.type = (byte)dravalix.socket.client.UDBClient.DefCmd.CMD_BACKUPDB;

                if (!_SendPacket(ref spi))
                {
                    ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                }
                else if (!_RecvPacket(spi.type, ref rpi))
                {
                    ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                }
                if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                {
                    ret = rpi.type;
                }
                } //lock(syncLock)
            } //try
            catch (Exception ex)
            {
                StackTrace st = new StackTrace();
                log.Error(ex, st);

                ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
            }
            finally
            {
                m_colList.Clear();
                spi.paramList.Clear();
                rpi.paramList.Clear();

                m_ManualRsEvt.Set();
                m_isProcessing = false;
            }
            return ret;
        }

        /// <summary>
        /// Sends CMD_TESTFUNC with no parameters and returns only the reply status.
        /// </summary>
        public byte dbTestFun()
        {
            m_ManualRsEvt.WaitOne(WAIT_TIMEOUT);
            m_ManualRsEvt.Reset();
            m_isProcessing = true;
   			
            byte ret = (byte)DefRsp.RSP_OK;

            try
            {
                lock (syncLock)
                {
                    if (fConnSvr == false)
                    {
                        errType = (byte)DefErrType.ERR_MYSELF;
                        errCode = this.ERR_SOCKCLOSED;
                        m_ManualRsEvt.Set();
                        m_isProcessing = false;
                        return (byte)DefRsp.RSP_ERROR;
                    }

                    ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK;
                    spi.type = (byte)dravalix.socket.client.UDBClient.DefCmd.CMD_TESTFUNC;

                    if (!_SendPacket(ref spi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    else if (!_RecvPacket(spi.type, ref rpi))
                    {
                        ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
                    }
                    if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        ret = rpi.type;
                    }
                }
            }//try
            catch (Exception ex)
            {
                StackTrace st = new StackTrace();
                log.Error(ex, st);

                ret = (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR;
            }
            finally
            {
                m_colList.Clear();
                spi.paramList.Clear();
                rpi.paramList.Clear();

                m_ManualRsEvt.Set();
                m_isProcessing = false;
            }
            return ret;
        }

        /// <summary>
        /// Writes the frame as follows: a 4-byte total size, the command byte, then for each
        /// parameter its type byte, its 4-byte length and its data. It returns false after a failed
        /// Send or after more than ten Send calls.
        /// </summary>
        protected bool _SendPacket(ref PacketItem ppi)
        {
            lock (_syncSend)
            {
                // Size counts the whole frame, including the size field itself. Parameters of 17
                // and 10 bytes give 5 + (5 + 17) + (5 + 10) = 42.
                int Size = 5;
                foreach (ParamData param in ppi.paramList)
                {
                    Size += 5 + param.len;
                }

                byte[] pBuf;
                byte[] pBufTmp;

                // A 21000-byte buffer is always allocated. Frames up to that size use it, and
                // larger frames get a buffer of exactly Size bytes.
                pBufTmp = new byte[this.MAX_SOCKETBUFSIZE];

                if (Size > this.MAX_SOCKETBUFSIZE)
                {
                    pBuf = new byte[Size];
                }
                else
                {
                    pBuf = pBufTmp;
                }

                int j = 0;

                // The size goes first so the receiver can read 4 bytes and then know how much to
                // read.
                Common.memcpy(pBuf, j, Size);
                j += 4;

                pBuf[j] = ppi.type;
                j++;

                foreach (ParamData pri in ppi.paramList)
                {
                    pBuf[j] = pri.type;
                    j++;

                    Common.memcpy(pBuf, j, pri.len);
                    j += 4;

                    Common.memcpy(pBuf, j, pri.data, 0, pri.len);
                    j += pri.len;
                }

                // A partial send is continued from offset j. This code treats a Send result of -1
                // as failure and clears both connection flags.
                int sendfailcnt = 0;
                int n = 0;

                j = 0;
                while (j < Size)
                {
                    n = this.Send(pBuf, j, Size - j, System.Net.Sockets.SocketFlags.None);
                    if (n == -1)
                    {
                        errType = (byte)DefErrType.ERR_SOCKET;
                        errCode = this.ERR_SENDFAIL;
                        fConnSvr = false;
                        fStateDB = false;
                        return false;
                    }

                    j = j + n;

                    // Counts every Send call, including successful ones. A frame not finished
                    // within ten calls is reported as ERR_SENDTIMEOUT and marks the connection
                    // lost.
                    sendfailcnt++;
                    if (sendfailcnt > 10)
                    {
                        errType = (byte)DefErrType.ERR_SOCKET;
                        errCode = this.ERR_SENDTIMEOUT;
                        fConnSvr = false;
                        fStateDB = false;
                        return false;
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Reads one frame: 4 bytes for the total size, then the rest. The byte at offset 4 becomes
        /// ppi.type, and the remaining bytes are split into parameters that are appended to
        /// ppi.paramList. The callers clear that list after each exchange, so it starts empty.
        /// </summary>
        protected bool _RecvPacket(byte sendType, ref PacketItem ppi)
        {
            lock (_syncReceived)
            {
                int Size = 0;
                byte[] pBuf;
                byte[] pBufTmp;

                pBufTmp = new byte[this.MAX_SOCKETBUFSIZE];
                pBuf = pBufTmp;		// Default is using temp buffer

                int j = 0;
                int n = 0;

                j = 0;
                // Loops until all 4 size bytes arrive. A result of 0 is taken as the peer closing
                // (ERR_RECVCLOSED) and -1 as failure (ERR_RECVFAIL); both clear the connection
                // flags.
                while (j < 4)
                {
                    n = this.Receive(ref pBuf, j, 4 - j, System.Net.Sockets.SocketFlags.None);
                    if (n == 0)
                    {
                        errType = (byte)DefErrType.ERR_SOCKET;
                        errCode = this.ERR_RECVCLOSED;
                        fConnSvr = false;
                        fStateDB = false;
                        return false;
                    }
                    if (n == -1)
                    {
                        errType = (byte)DefErrType.ERR_SOCKET;
                        errCode = this.ERR_RECVFAIL;
                        fConnSvr = false;
                        fStateDB = false;
                        return false;
                    }

                    j = j + n;
                }
                // Size is the full frame length, header included, so the body read below continues
                // from j = 4 instead of starting over.
                Common.memcpy(ref Size, pBuf, 0);

                // Frames larger than 21000 bytes get their own buffer, with the 4 header bytes
                // carried into it.
                if (Size > this.MAX_SOCKETBUFSIZE)
                {
                    Common.memcpy(pBufTmp, 0, pBuf, 0, 4);
                    pBuf = new byte[Size];
                    Common.memcpy(pBuf, 0, pBufTmp, 0, 4);
                }

                // Reads the rest of the frame with the same close and failure handling as the
                // header loop.
                while (j < Size)
                {
                    n = this.Receive(ref pBuf, j, Size - j, System.Net.Sockets.SocketFlags.None);
                    if (n == 0)
                    {
                        errType = (byte)DefErrType.ERR_SOCKET;
                        errCode = this.ERR_RECVCLOSED;
                        fConnSvr = false;
                        fStateDB = false;
                        return false;
                    }
                    if (n == -1)
                    {
                        errType = (byte)DefErrType.ERR_SOCKET;
                        errCode = this.ERR_RECVFAIL;
                        fConnSvr = false;
                        fStateDB = false;
                        return false;
                    }

                    j = j + n;
                }

                // For a Size of 14, byte 4 is the status, byte 5 the parameter type, bytes 6 to 9
                // its length 4, and bytes 10 to 13 its data.
                j = 4;

                ppi.type = pBuf[j];
                j++;

                // Each parameter gets its own array of exactly its declared length. Parsing goes
                // on until j reaches Size.
                while (j < Size)
                {
                    ParamData pri = new ParamData();

                    pri.type = pBuf[j];
                    j++;

                    Common.memcpy(ref pri.len, pBuf, j);
                    j += 4;

                    pri.data = new byte[pri.len];
                    Common.memcpy(pri.data, 0, pBuf, j, pri.len);
                    j += pri.len;

                    ppi.paramList.Add(pri);
                }
            }
            return true;
        }
        #region _AddParamList()
        /// <summary>
        /// Copies the first len bytes of data into a new array. ppi is passed by value, but
        /// paramList is a shared ArrayList, so the caller's packet still receives the entry.
        /// </summary>
        protected bool _AddParamList(PacketItem ppi, byte type, int len, byte[] data)
        {
            ParamData pr = new ParamData();

            pr.type = type;
            pr.len = len;
            pr.data = new byte[pr.len];
            Common.memcpy(pr.data, 0, data, 0, pr.len);

            ppi.paramList.Add(pr);
            return true;
        }

        /// <summary>
        /// Converts a string into a parameter. len is expected to be the byte count that
        /// Common.GetLength gives for the same string; the callers pass exactly that.
        /// </summary>
        protected bool _AddParamList(PacketItem ppi, byte type, int len, String data)
        {
            //data 인자를 len 길이만큼의 바이트배열로 변환색표히는 함수
            int size = 0;
            ParamData p = new ParamData();

            p.type = type;
            size = len;

            // String parameters get one extra byte. The new array is zero-filled, so with a byte
            // length of 3 the parameter is 4 bytes and its last byte is 0.
            if (type == (byte)DefParamType.PMT_STRING) p.len = len+1;
            else p.len = len;
            p.data = new byte[p.len];
            byte[] newp = new byte[p.len];

            // Only the first len bytes of the converted string are copied, leaving the extra byte
            // as the zero terminator.
            Common.memcpy(newp, 0, Common.GetBytes(data), 0, size);
            Common.memcpy(p.data, 0, newp, 0, p.len);
            ppi.paramList.Add(p);
            return true;
        }

        /// <summary>
        /// Writes an integer into a new array of len bytes. The callers pass 4 so the value fills
        /// one PMT_VALUE4 field.
        /// </summary>
        protected bool _AddParamList(PacketItem ppi, byte type, int len, int data)
        {
            ParamData pr = new ParamData();

            pr.type = type;
            pr.len = len;
            pr.data = new byte[pr.len];
            Common.memcpy(pr.data, 0, data);

            ppi.paramList.Add(pr);
            return true;
        }
        #endregion
    }
}
