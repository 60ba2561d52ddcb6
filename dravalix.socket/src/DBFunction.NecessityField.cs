/*
 * Two database queries run through the shared SocketManager.UDBClient connection.
 * GetNecessityField builds fixed lists of selectable fields for employees, visitors and terminals
 * with localized titles, then reads iNecessityField rows and marks each listed (type, index) pair
 * as necessary. DBCheckConnectServer counts the rows in tConnectServer and, when more than one
 * server is connected, logs each server's address and name and reports false. Both multi-row reads
 * follow the same sequence: dbFetchRead binds caller-owned buffers to columns, each dbFetchGet
 * overwrites those buffers with the next row and returns nonzero when it stops, and dbFetchEnd in
 * a finally block closes the fetch.
 */
#region Using directives

using System;
using System.Net;
using System.Text;
using dravalix.datamodel;
using dravalix.common;
using dravalix.socket.client;
#endregion


namespace dravalix.socket
{
    public partial class DBFunction
    {
        #region public methods
        /// <summary>
        /// Each array has room for 100 entries, but only the first nfCnt* entries are filled.
        /// Callers must iterate by those counts, because every slot past them is null.
        /// </summary>
        public NecessityFieldConfig GetNecessityField()
        {
            NecessityFieldConfig nFieldConfig = new NecessityFieldConfig();
            NeedsField[] nfEmploye = new NeedsField[100];
            NeedsField[] nfVisitor = new NeedsField[100];
            NeedsField[] nfTerminal = new NeedsField[100];
            int tmpCount = 0;

            nFieldConfig.Employee = nfEmploye;
            nFieldConfig.Visitor = nfVisitor;
            nFieldConfig.Terminal = nfTerminal;

            // A field's array position is the index that iNecessityField stores in L_Index.
            // Inserting or reordering entries here would change which field an existing database
            // row marks. For example, employee index 2 is the unique-id entry.
            tmpCount = 0;
            nfEmploye[tmpCount] = new NeedsField();
            // Only the ID and Name entries start with Default and Necessify set to true. Every
            // other entry starts false and becomes necessary only through a database row.
            nfEmploye[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_ID);
            nfEmploye[tmpCount].Default = true;
            nfEmploye[tmpCount].Necessify = true;
            tmpCount++;
            nfEmploye[tmpCount] = new NeedsField();
            nfEmploye[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_NAME);
            nfEmploye[tmpCount].Default = true;
            nfEmploye[tmpCount].Necessify = true;
            tmpCount++;
            nfEmploye[tmpCount] = new NeedsField();
            nfEmploye[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_UNIQUEID);
            nfEmploye[tmpCount].Default = false;
            nfEmploye[tmpCount].Necessify = false;
            tmpCount++;
            nfEmploye[tmpCount] = new NeedsField();
            nfEmploye[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_BRANCH);
            nfEmploye[tmpCount].Default = false;
            nfEmploye[tmpCount].Necessify = false;
            tmpCount++;
            nfEmploye[tmpCount] = new NeedsField();
            nfEmploye[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_DEPARTMENT);
            nfEmploye[tmpCount].Default = false;
            nfEmploye[tmpCount].Necessify = false;
            tmpCount++;
            nfEmploye[tmpCount] = new NeedsField();
            nfEmploye[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_TITLE);
            nfEmploye[tmpCount].Default = false;
            nfEmploye[tmpCount].Necessify = false;
            tmpCount++;
            nfEmploye[tmpCount] = new NeedsField();
            nfEmploye[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_AUTHORITY);
            nfEmploye[tmpCount].Default = false;
            nfEmploye[tmpCount].Necessify = false;
            tmpCount++;
            nfEmploye[tmpCount] = new NeedsField();
            nfEmploye[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_ACCESSGROUP);
            nfEmploye[tmpCount].Default = false;
            nfEmploye[tmpCount].Necessify = false;
            tmpCount++;
            nfEmploye[tmpCount] = new NeedsField();
            nfEmploye[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_CODE_TA);
            nfEmploye[tmpCount].Default = false;
            nfEmploye[tmpCount].Necessify = false;
            tmpCount++;
            nfEmploye[tmpCount] = new NeedsField();
            nfEmploye[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_CODE_MEAL);
            nfEmploye[tmpCount].Default = false;
            nfEmploye[tmpCount].Necessify = false;
            tmpCount++;
            nfEmploye[tmpCount] = new NeedsField();
            nfEmploye[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_CODE_PAYROLL);
            nfEmploye[tmpCount].Default = false;
            nfEmploye[tmpCount].Necessify = false;
            tmpCount++;
            nfEmploye[tmpCount] = new NeedsField();
            nfEmploye[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_PHONE);
            nfEmploye[tmpCount].Default = false;
            nfEmploye[tmpCount].Necessify = false;
            tmpCount++;
            nfEmploye[tmpCount] = new NeedsField();
            nfEmploye[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_EMAIL);
            nfEmploye[tmpCount].Default = false;
            nfEmploye[tmpCount].Necessify = false;
            tmpCount++;
            nfEmploye[tmpCount] = new NeedsField();
            nfEmploye[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_ADDRESS);
            nfEmploye[tmpCount].Default = false;
            nfEmploye[tmpCount].Necessify = false;
            tmpCount++;
            // The employee list has 14 entries, so nfCntEmploye is 14 and valid employee indexes
            // are 0 to 13.
            nFieldConfig.nfCntEmploye = tmpCount;

            // Visitor indexes follow their own order. Phone is visitor index 5 but employee index
            // 11, so the same number means a different field for each type.
            tmpCount = 0;
            nfVisitor[tmpCount] = new NeedsField();
            nfVisitor[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_ID);
            nfVisitor[tmpCount].Default = true;
            nfVisitor[tmpCount].Necessify = true;
            tmpCount++;
            nfVisitor[tmpCount] = new NeedsField();
            nfVisitor[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_NAME);
            nfVisitor[tmpCount].Default = true;
            nfVisitor[tmpCount].Necessify = true;
            tmpCount++;
            nfVisitor[tmpCount] = new NeedsField();
            nfVisitor[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_SOCIALID);
            nfVisitor[tmpCount].Default = false;
            nfVisitor[tmpCount].Necessify = false;
            tmpCount++;
            nfVisitor[tmpCount] = new NeedsField();
            nfVisitor[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_VISITOR_COMPANY);
            nfVisitor[tmpCount].Default = false;
            nfVisitor[tmpCount].Necessify = false;
            tmpCount++;
            nfVisitor[tmpCount] = new NeedsField();
            nfVisitor[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_VISITOR_INFO);
            nfVisitor[tmpCount].Default = false;
            nfVisitor[tmpCount].Necessify = false;
            tmpCount++;
            nfVisitor[tmpCount] = new NeedsField();
            nfVisitor[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_PHONE);
            nfVisitor[tmpCount].Default = false;
            nfVisitor[tmpCount].Necessify = false;
            tmpCount++;
            nfVisitor[tmpCount] = new NeedsField();
            nfVisitor[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_EMAIL);
            nfVisitor[tmpCount].Default = false;
            nfVisitor[tmpCount].Necessify = false;
            tmpCount++;
            nfVisitor[tmpCount] = new NeedsField();
            nfVisitor[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_ADDRESS);
            nfVisitor[tmpCount].Default = false;
            nfVisitor[tmpCount].Necessify = false;
            tmpCount++;
            nfVisitor[tmpCount] = new NeedsField();
            nfVisitor[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_VISIT_BRANCH);
            nfVisitor[tmpCount].Default = false;
            nfVisitor[tmpCount].Necessify = false;
            tmpCount++;
            nfVisitor[tmpCount] = new NeedsField();
            nfVisitor[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_VISIT_DEPARTMENT);
            nfVisitor[tmpCount].Default = false;
            nfVisitor[tmpCount].Necessify = false;
            tmpCount++;
            nfVisitor[tmpCount] = new NeedsField();
            nfVisitor[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_VISIT_PERSON);
            nfVisitor[tmpCount].Default = false;
            nfVisitor[tmpCount].Necessify = false;
            tmpCount++;
            nfVisitor[tmpCount] = new NeedsField();
            nfVisitor[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_VISIT_PURPOSE);
            nfVisitor[tmpCount].Default = false;
            nfVisitor[tmpCount].Necessify = false;
            tmpCount++;
            nfVisitor[tmpCount] = new NeedsField();
            nfVisitor[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_ACCESSGROUP);
            nfVisitor[tmpCount].Default = false;
            nfVisitor[tmpCount].Necessify = false;
            tmpCount++;
            // The visitor list has 13 entries, so valid visitor indexes are 0 to 12.
            nFieldConfig.nfCntVisitor = tmpCount;

            tmpCount = 0;
            nfTerminal[tmpCount] = new NeedsField();
            nfTerminal[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_ID);
            nfTerminal[tmpCount].Default = true;
            nfTerminal[tmpCount].Necessify = true;
            tmpCount++;
            nfTerminal[tmpCount] = new NeedsField();
            nfTerminal[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_NAME);
            nfTerminal[tmpCount].Default = true;
            nfTerminal[tmpCount].Necessify = true;
            tmpCount++;
            nfTerminal[tmpCount] = new NeedsField();
            nfTerminal[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_BRANCH);
            nfTerminal[tmpCount].Default = false;
            nfTerminal[tmpCount].Necessify = false;
            tmpCount++;
            nfTerminal[tmpCount] = new NeedsField();
            nfTerminal[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_LOCATION);
            nfTerminal[tmpCount].Default = false;
            nfTerminal[tmpCount].Necessify = false;
            tmpCount++;
            nfTerminal[tmpCount] = new NeedsField();
            nfTerminal[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_ZONE_ENTER);
            nfTerminal[tmpCount].Default = false;
            nfTerminal[tmpCount].Necessify = false;
            tmpCount++;
            nfTerminal[tmpCount] = new NeedsField();
            nfTerminal[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_ZONE_EXIT);
            nfTerminal[tmpCount].Default = false;
            nfTerminal[tmpCount].Necessify = false;
            tmpCount++;
            nfTerminal[tmpCount] = new NeedsField();
            nfTerminal[tmpCount].Title = MultiLanguage.GetText(MultiLanUnique.TDS_ASSIGNED_ADMIN);
            nfTerminal[tmpCount].Default = false;
            nfTerminal[tmpCount].Necessify = false;
            tmpCount++;
            // The terminal list has 7 entries, so valid terminal indexes are 0 to 6.
            nFieldConfig.nfCntTerminal = tmpCount;

            byte errno;
            int nType = 0;
            int nIndex = 0;

            // These 4-byte buffers receive the two COL_LONG columns. The same buffers are reused
            // for every row, so each row must be decoded before the next dbFetchGet overwrites it.
            byte[] packetType = new byte[4];
            byte[] packetIndex = new byte[4];
            byte[] endbyte = new byte[4];

            try
            {
                // Each column is described by its name, type, target buffer, buffer size and
                // length-output buffer. Both columns share endbyte as their length output, and no
                // length is read back for these fixed-size values.
                errno = SocketManager.UDBClient.dbFetchRead("iNecessityField", 2, "",
                    "L_Type", UDBClient.DefColType.COL_LONG, packetType, 4, endbyte,
                    "L_Index", UDBClient.DefColType.COL_LONG, packetIndex, 4, endbyte);

                // If dbFetchRead returns nonzero, the loop is skipped and only the error check
                // below runs. In that case the defaults built above are returned unchanged.
                while (errno == 0)
                {
                    errno = SocketManager.UDBClient.dbFetchGet();

                    if (errno == 0)
                    {
                        // BitConverter decodes in the host machine's byte order, so the server
                        // must send L_Type and L_Index in that same order.
                        nType = BitConverter.ToInt32(packetType, 0); //O:Employee, 1:Visitor, 2:Terminal 
                        nIndex = BitConverter.ToInt32(packetIndex, 0);

                        if (nType == 0) //Employee Necessity Field
                        {
                            // A row whose index is at or beyond the list count is ignored. For
                            // example, an employee row with index 14 changes nothing because
                            // nfCntEmploye is 14.
                            if (nIndex < nFieldConfig.nfCntEmploye)
                            {
                                // Database rows can only set Necessify to true and never clear it.
                                // ID and Name therefore stay necessary whatever the table holds.
                                nfEmploye[nIndex].Necessify = true;
                            }
                        }
                        else if (nType == 1) //Visitor Necessity Field
                        {
                            if (nIndex < nFieldConfig.nfCntVisitor)
                            {
                                nfVisitor[nIndex].Necessify = true;
                            }
                        }
                        else if (nType == 2) //Terminal Necessity Field
                        {
                            if (nIndex < nFieldConfig.nfCntTerminal)
                            {
                                nfTerminal[nIndex].Necessify = true;
                            }
                        }
                    }
                }

                // Only RSP_ERROR is logged. Any other nonzero code ends the loop as a normal end
                // of data. Either way the partially marked configuration is still returned.
                if (errno == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("Fail to get Necessitry Field.!!!");
                }
            }
            finally
            {
                // The fetch is closed even if an exception occurs inside the try block, and the
                // exception still propagates to the caller.
                SocketManager.UDBClient.dbFetchEnd();
            }

            return nFieldConfig;
        }

        /// <summary>
        /// Returns true when tConnectServer holds zero or one row. Returns false when the count
        /// cannot be read or when more than one server is listed.
        /// </summary>
        public bool DBCheckConnectServer()
        {
            bool result = true;
            byte[] packetCount = new byte[4];
            byte[] endbyte = new byte[4];
            byte errno;


            // This single-value read of COUNT(*) needs no fetch loop, so no dbFetchEnd call
            // follows it.
            errno = SocketManager.UDBClient.dbRecordRead("tConnectServer", 1, "",
            "COUNT(*)", UDBClient.DefColType.COL_LONG, packetCount, 4, endbyte);

            if (errno == 0)
            {
                int nCount = BitConverter.ToInt32(packetCount, 0);

                // A count of 2 or more takes this branch. A count of 0 or 1 leaves result true.
                if (nCount > 1)
                {
                    string msg = MultiLanguage.GetText(MultiLanUnique.TDS_MSG_OVERCONNECT_SERVER);
                    msg += "\r\n===== Server Info(IPAddress : System Name) =====\r\n";

                    // The address buffer holds up to 30 bytes and the name buffer up to 128. The
                    // actual byte length of each value is written into the matching len buffer.
                    byte[] strSystemAddr = new byte[30];
                    byte[] lenSystemAddr = new byte[4];

                    byte[] strSystemName = new byte[128];
                    byte[] lenSystemName = new byte[4];

                    string strServerInfo;

                    try
                    {
                        errno = SocketManager.UDBClient.dbFetchRead("tConnectServer", 2, "",
                            "C_SystemAddr", UDBClient.DefColType.COL_VCHAR, strSystemAddr, strSystemAddr.Length, lenSystemAddr,
                            "C_SystemName", UDBClient.DefColType.COL_VCHAR, strSystemName, strSystemName.Length, lenSystemName);

                        while (errno == 0)
                        {
                            errno = SocketManager.UDBClient.dbFetchGet();

                            if (errno == 0)
                            {
                                // Only as many bytes as the returned length are decoded, so
                                // leftover bytes from a longer earlier row in the reused buffer
                                // are excluded. For example, a length of 11 takes the first 11
                                // bytes of the address buffer.
                                strServerInfo = string.Format("{0} : {1} \r\n", Common.GetString(strSystemAddr, 0, BitConverter.ToInt32(lenSystemAddr, 0)), Common.GetString(strSystemName, 0, BitConverter.ToInt32(lenSystemName, 0)));

                                msg += strServerInfo;
                            }
                        }

                        if (errno == (byte)UDBClient.DefRsp.RSP_ERROR)
                        {
                            log.Error("[FR:tConnectServer] Fail to read Connected Server.!!!");
                            result = false;
                        }
                    }
                    finally
                    {
                        SocketManager.UDBClient.dbFetchEnd();
                    }

                    // The message is logged even after a fetch failure, listing whichever rows
                    // were read before it stopped.
                    log.Info(msg);
                    result = false;
                }
            }
            else
            {
                // A failed count read is reported as a failed check rather than treated as zero
                // servers.
                log.Error("[R:tConnectServer] Fail to get Connected Server Count.!!!");
                result = false;
            }

            return result;
        }
        #endregion
    }
}
