/*
 * Turns each packet from the server connection into local state changes and operator messages,
 * dispatching first on the header command and, for change broadcasts, on the JOB code carried in
 * Param1. A good logon stores the client ID and then asks for terminal info; later change
 * broadcasts compare their sender against that ID to skip this client's own edits. Most branches
 * update the shared SystemConfig caches on the calling thread first, then hand screen work to
 * SafeCallMethod.SafeInvoke: the search popup, the terminal panel, or an event line through
 * AddCustomFilter. The user and visitor branches share m_nSynchCount, which a SYNCH_BEGIN notice
 * resets and a SYNCH_END notice checks. Door results are matched against SocketManager.CmdInfo,
 * and database-info packets store the account that the reconnect broadcast later reads through
 * Global.
 */
using System;
using System.Text;
using System.Data;
using System.Threading;
using System.Media;
using System.Windows.Forms;
using dravalix.presentation.popup;
using dravalix.common.crypto;
using dravalix.common.converter;
using dravalix.common;
using dravalix.socket;
using dravalix.datamodel;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;

namespace dravalix.presentation
{
    public partial class MainFm : Form
    {
        /// <summary>
        /// Runs once per received packet and returns nothing; its results show only as changed
        /// SystemConfig caches, Global values, popups and event lines. A return inside a nested
        /// case leaves the whole method, so it also skips the AddCustomFilter call at the end of
        /// that JOB case. A break leaves only the innermost switch. Exceptions are caught only
        /// around the discovery formatting and network checker code, so an exception thrown
        /// anywhere else in the handler propagates to the caller that raised the event.
        /// </summary>
        void Server_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            // ph is read once from e.PacketHeader, and nothing in this method writes to the
            // header. The sync cases that use ph therefore see the same values as the code that
            // reads e.PacketHeader directly.
            PACKET_HEADER ph = e.PacketHeader;

            // The raw Command number is cast to SocketManager.CMD. A number with no matching case
            // falls to default and has no effect, and SEND_TIMESET and SEND_TIMEREQUIRE at the end
            // are handled the same way.
            switch( (SocketManager.CMD)e.PacketHeader.Command )
            {
                // Logon reply. The fields read here are ErrorCode[0] for the result, Param2 for
                // the warning check, ClientID for this client's ID and the extra data for the
                // server version.
                case SocketManager.CMD.REQUEST_CLIENTLOGON:
                {
                    // A logon result of '0' in the first error byte means success; anything else
                    // clears the client ID and closes the socket.
                    if (e.PacketHeader.ErrorCode[0] == (byte)'0')
                    {
                        // Param2 of zero is shown to the operator as a warning; the two-second
                        // pause blocks this handler thread before logon goes on.
                        if (e.PacketHeader.Param2 == 0)
                        {
                            // Like the failure text below, this message is fixed English rather
                            // than a MultiLanguage lookup, so it is not translated with the rest
                            // of the screen.
                            AlarmMsgPopup.Show("DRAVALIX_Temp is not working... Check please...");
                            System.Threading.Thread.Sleep(2000);
                        }
                        // The client ID is stored before other requests, since change notices
                        // later compare their sender against it.
                        SystemConfig.CID = e.PacketHeader.ClientID;
                        // ExtraDataLen gates the read, so a reply with no payload leaves
                        // Global.ServerVersion at whatever value it held before.
                        if( e.PacketHeader.ExtraDataLen > 0 )
                        {
                            // The server version is at most the first 64 extra bytes.
                            Global.ServerVersion = Common.GetString(e.ExtraData, 0, 64);
                        }
                        
                        // A new SocketFunction is made for this single send. Nothing from it is
                        // kept once the request has been issued.
                        SocketFunction SocketFunc = new SocketFunction();
                        // Terminal info is asked for only after a good logon, so the terminal list
                        // starts filling once the ID is set.
                        SocketFunc.SendRequireTerminalInfo();
                    }
                    else
                    {
                        // With CID back at 0, a later change broadcast whose ClientID is 0 would
                        // match it in the echo test of BROADCAST_SYNCH_DATA and be skipped.
                        SystemConfig.CID = 0;
                        AlarmMsgPopup.Show("Server Logon Fail !!!");
                        // Closing SocketManager.Client ends the logon attempt. No terminal info is
                        // requested on this path, so the terminal list is not filled.
                        SocketManager.Client.Close();
                    }
                }
                break;
                // Discovery reply for one terminal. Param1 holds its IPv4 address. Param3 holds
                // the type byte at index 3, the pair tested at 4..5, serial bytes at 6..7 and the
                // labeled pairs. The extra data may hold the MAC and a replacement serial.
                case SocketManager.CMD.REQUEST_DEVICE_DISCOVERY:
                {
                    // The whole ErrorCode array is decoded with Common.GetString and compared as
                    // text, unlike the logon case, which looks only at the first byte.
                    string strError = Common.GetString(e.PacketHeader.ErrorCode);

                    // Only a "0000" error code is handled; other discovery replies are dropped.
                    if (strError == "0000")
                    {
                        // strTerminalIP is set on every path below, while strMacAddr is set only
                        // when the payload is long enough to hold a MAC. Both the checker call and
                        // the search list receive the empty string otherwise.
                        var strTerminalIP = "";
                        var strMacAddr = "";
                        var ipAddress = e.PacketHeader.Param1;
                        var bIP = BitConverter.GetBytes(ipAddress);//IP

                        // Param1 carries the IPv4 address with its first octet in the high byte;
                        // GetBytes returns the bytes low-first on little-endian machines, so
                        // indexes 3..0 give the dotted form. For example 0xC0A80105 becomes
                        // 192.168.1.5.
                        strTerminalIP = string.Format("{0}.{1}.{2}.{3}", bIP[3], bIP[2], bIP[1], bIP[0]);

                        // Each pair is printed as two decimal bytes. With Param3[2..7] equal to 1,
                        // 2, 3, 4, 5 and 6 the text is "(F)1.2(P)3.4(C)5.6". The text goes to the
                        // search list unchanged.
                        string strMessage = string.Format("(F){0}.{1}(P){2}.{3}(C){4}.{5}"
                                                    , e.PacketHeader.Param3[2], e.PacketHeader.Param3[3]
                                                    , e.PacketHeader.Param3[4], e.PacketHeader.Param3[5]
                                                    , e.PacketHeader.Param3[6], e.PacketHeader.Param3[7]);
                        
                        // A MAC needs six bytes; with five or fewer the MAC stays empty and is
                        // still passed on below.
                        if (e.PacketHeader.ExtraDataLen > 5) //Mac
                        {
                            // Each byte is printed as two lowercase hex digits with no separators,
                            // so 00 1a 2b 3c 4d 5e becomes "001a2b3c4d5e". Only the first six
                            // extra bytes are used, even when more are present.
                            strMacAddr = string.Format("{0:x2}{1:x2}{2:x2}{3:x2}{4:x2}{5:x2}", e.ExtraData[0], e.ExtraData[1], e.ExtraData[2], e.ExtraData[3], e.ExtraData[4], e.ExtraData[5]);
                        }

                        // The delegate captures e and the strings built above. Because the header
                        // is not changed anywhere in this method, the fields it reads match the
                        // ones used before the call.
                        SafeCallMethod.SafeInvoke(this, delegate {

                            // Built inside the UI delegate, so the serial is read from the packet
                            // on the UI thread together with the overrides below.
                            string strSerialNum = e.PacketHeader.Param3[6].ToString("x2") + e.PacketHeader.Param3[7].ToString("x2");

                            // The outer try covers the date formatting, the serial overrides and
                            // the checker write. If any of them throws, the error is logged, and
                            // the search list still gets the terminal with whatever serial had
                            // been set by that point.
                            try
                            {
                                // Local time is read once per discovery reply. The formatted stamp
                                // is used only as the first argument of the checker call.
                                DateTime localDate = DateTime.Now;
                                // Minutes and hours have no padding, so 9:05 shows as "9:5".
                                string lblTime_NetworkPage = string.Format("{0}/{1} {2}:{3}", localDate.Month, localDate.Day, localDate.Hour, localDate.Minute);

                                // string.Format with no arguments returns its literal. Both tags
                                // are fixed strings passed unchanged to the extended checker call.
                                string strSQLDB = string.Format("UDB");
                                string strTemplate = "V4.8.0";

                                // HF and B terminals get a decimal serial with Param3[6] as the
                                // low byte. With 0x34 and 0x12 the value is 0x34 + 0x12 * 256 =
                                // 4660, shown as "4660" instead of the hex "3412".
                                if (e.PacketHeader.Param3[3] == (byte)TerminalType.TERMINAL_ACU_HF ||
                                    e.PacketHeader.Param3[3] == (byte)TerminalType.TERMINAL_ACU_B)
                                    strSerialNum = (e.PacketHeader.Param3[6] + e.PacketHeader.Param3[7] * 256).ToString();

                                // The value is kept before any override so the extended checker
                                // call gets both forms; the two branches below set both to the
                                // same value.
                                var strSerialNum_Old = strSerialNum;

                                // These ACU terminals with this Param3[4..5] pair send their
                                // serial in the first two extra bytes, and that replaces the
                                // header value.
                                if (e.PacketHeader.Param3[3] == (byte)TerminalType.TERMINAL_ACU
                                    && (e.PacketHeader.Param3[4] == 0x11 && e.PacketHeader.Param3[5] == 0x20) 
                                    && e.PacketHeader.ExtraDataLen > 2)
                                {
                                    // The same first two extra bytes also begin the MAC built
                                    // above, so for these terminals the serial and the MAC prefix
                                    // come from the same bytes. With 0x0a and 0x0b the serial is
                                    // "0a0b". ExtraDataLen must be at least 3 for this branch.
                                    strSerialNum = string.Format("{0:x2}{1:x2}", e.ExtraData[0], e.ExtraData[1]);
                                    strSerialNum_Old = strSerialNum;
                                }
                                else if (e.PacketHeader.Param3[3] >= (byte)TerminalType.TERMINAL_ACU_B_MINI
                                    && e.ExtraData != null && e.PacketHeader.ExtraDataLen > 2)
                                {
                                    // This is a numeric comparison against the enum value, so
                                    // every type code at or above ACU_B_MINI's code qualifies. It
                                    // is reached only when the ACU test above fails, and unlike
                                    // that test it also requires ExtraData to be non-null.
                                    strSerialNum = string.Format("{0:x2}{1:x2}", e.ExtraData[0], e.ExtraData[1]);
                                    strSerialNum_Old = strSerialNum;
                                }


                                // The checker write runs only while that page is collecting; its
                                // failure is logged and does not stop the search list update
                                // below.
                                if (dravalix.presentation.Setting.NetworkChecker.IsCheck)
                                {  
                                    // The inner try keeps checker database errors apart from the
                                    // outer catch, so they are logged with their own prefix and
                                    // never reach the outer handler.
                                    try
                                    {
                                        // dst starts as an empty DataSet and is replaced by the
                                        // result of whichever GetNetworkChecker_1 overload runs.
                                        DataSet dst = new DataSet();
                                        // The DBFunction is made per reply, and nothing from it is
                                        // kept once this block ends.
                                        DBFunction DBFunc = new DBFunction();

                                        // These types have extended records, so the longer call
                                        // also sends the database tag, the old serial, the
                                        // template tag and the extra-data length.
                                        if ((e.PacketHeader.Param3[3] == (byte)TerminalType.TERMINAL_ACU_B) ||
                                            (e.PacketHeader.Param3[3] == (byte)TerminalType.TERMINAL_ACU_B_MINI) ||
                                            (e.PacketHeader.Param3[3] == (byte)TerminalType.TERMINAL_ACU_B_MED) ||
                                            (e.PacketHeader.Param3[3] == (byte)TerminalType.TERMINAL_ACU_B2) ||
                                            (e.PacketHeader.Param3[3] == (byte)TerminalType.TERMINAL_ACU_BT) ||
                                            (e.PacketHeader.Param3[3] == (byte)TerminalType.TERMINAL_ACU_C) ||
                                            (e.PacketHeader.Param3[3] == (byte)TerminalType.TERMINAL_ACU_HF) ||

                                            (e.PacketHeader.Param3[3] == (byte)TerminalType.TERMINAL_ACU_A_NEXT) ||
                                            (e.PacketHeader.Param3[3] == (byte)TerminalType.TERMINAL_ACU_B_NEXT) ||
                                            (e.PacketHeader.Param3[3] == (byte)TerminalType.TERMINAL_ACU_C_NEXT) ||
                                            (e.PacketHeader.Param3[3] == (byte)TerminalType.TERMINAL_ACU_H_NEXT) ||
                                            (e.PacketHeader.Param3[3] == (byte)TerminalType.TERMINAL_ACU_P_NEXT)
                                            )
                                        {
                                            // Argument order matters. The call takes the time
                                            // text, terminal ID, IP, MAC and current serial, then
                                            // the fixed database tag, the serial from before the
                                            // overrides, the fixed template tag and the payload
                                            // length.
                                            dst = DBFunc.GetNetworkChecker_1(lblTime_NetworkPage,
                                                                                    e.PacketHeader.TerminalID,
                                                                                    strTerminalIP,
                                                                                    strMacAddr,
                                                                                    strSerialNum,
                                                                                    strSQLDB,
                                                                                    strSerialNum_Old,
                                                                                    strTemplate,
                                                                                    e.PacketHeader.ExtraDataLen);
                                        }
                                        else
                                        {
                                            // Any other type uses the five-argument overload, so
                                            // no tags, old serial or payload length are sent for
                                            // it.
                                            dst = DBFunc.GetNetworkChecker_1(lblTime_NetworkPage,
                                                                                    e.PacketHeader.TerminalID,
                                                                                    strTerminalIP,
                                                                                    strMacAddr,
                                                                                    strSerialNum);
                                        }
                                    }
                                    catch (Exception err)
                                    {
                                        // Only the exception message is logged, at Info level, and
                                        // the stack trace is not recorded.
                                        this.log.Info("Network Checker DISP GetNetworkChecker_1 : " + err.Message);
                                    }
                                }
                            }
                            catch (Exception Err)
                            {
                                // The outer catch also logs at Info level, but with no prefix,
                                // which sets its lines apart from the checker failure line above.
                                this.log.Info(Err.Message);
                            }
                            

                            // Runs after both try blocks, so the terminal still shows in the
                            // search popup even when the checker or formatting code throws.
                            popupTerminalSearch.TerminalSearch_Add(e.PacketHeader.TerminalID, e.PacketHeader.Param3[3], e.PacketHeader.Param3[4], e.PacketHeader.Param3[5], strSerialNum, strTerminalIP, strMacAddr, strMessage, e.PacketHeader.ExtraDataLen);
                        });
                    }
                }
                break;

                // Firmware version reply. The version text is in the extra data, and the terminal
                // is found by the header's TerminalID.
                case SocketManager.CMD.REQUEST_FWVERSION:
                {
                    // A version notice with no payload leaves the stored version unchanged.
                    if( e.ExtraData.Length == 0 ) break;

                    // Only ExtraDataLen bytes are read and NUL padding is removed.
                    string strVer = Common.GetString(e.ExtraData, 0, e.PacketHeader.ExtraDataLen).Replace("\0", "");

                    // GetTerminal looks only in the cached list, so a version for a terminal not
                    // loaded into SystemConfig.TerminalInfo is dropped without a database read.
                    Terminal terminal = SystemConfig.TerminalInfo.GetTerminal(e.PacketHeader.TerminalID);
                    if (terminal == null)
                    {
                        break;
                    }
                    // With extra data "V1.2\0\0" and ExtraDataLen 6, the stored version is "V1.2".
                    // Update then passes the changed object back to the cache.
                    terminal.Version = strVer;
                    SystemConfig.TerminalInfo.Update(terminal);
                }
                break;

                // Change broadcast from the server, sent when another client changed a table. This
                // client refreshes the matching cache and, for most jobs, posts an event line
                // naming the sender.
                case SocketManager.CMD.BROADCAST_SYNCH_DATA:
                {
                    // filter is shared by every JOB case below. A case that sets no text still
                    // posts it, with an empty str and only the client label.
                    FilterData filter = new FilterData();
                    filter.str = "";

                    // A change this client made is ignored, so the operator does not see an echo
                    // of their own edit.
                    if (e.PacketHeader.ClientID == SystemConfig.CID)
                    {
                        break;
                    }

                    // The label reads "By <client text>:0007" for ClientID 7. PadLeft only widens
                    // the text, so an ID with more than four digits is shown in full.
                    filter.strClientID = string.Format("By {0}:{1}", MultiLanguage.GetText(MultiLanUnique.LANG__4310), e.PacketHeader.ClientID.ToString().PadLeft(4, '0'));

                    // Param1 says which table changed, Param2 holds the JOB action and
                    // Param3 or the extra data holds the key.
                    JOB job = (JOB)e.PacketHeader.Param1;

                    // A JOB value with no matching case reaches default, changes nothing and posts
                    // no event line.
                    switch (job)
                    {
                        // The three preference jobs report the change through
                        // ShowUserToChangeConfig and post no event line through AddCustomFilter.
                        case JOB.JOB_PREF_BASE:
                            {
                                // The operator is told of the change before the config is reloaded
                                // and the search engine rebuilt.
                                ShowUserToChangeConfig(ph);

                                DBFunction DBFunc = new DBFunction();
                                // Anything held on the previous config object is dropped here when
                                // the new object replaces it.
                                SystemConfig.ServerConfig = DBFunc.GetServerConfig();
                                // NecessityField is loaded after ServerConfig is replaced, since
                                // it is stored on that new object.
                                SystemConfig.ServerConfig.NecessityField = DBFunc.GetNecessityField();
                                // The fast search engine is rebuilt last, so any config it reads
                                // is already the newly loaded one.
                                this.InitializeFastSearchEngine();

                                break;
                            }

                        // Password settings change. Only SystemConfig.PwdConfig is replaced, after
                        // the operator notice.
                        case JOB.JOB_PREF_BASE_ACCESS:
                            {
                                ShowUserToChangeConfig(ph);

                                DBFunction DBFunc = new DBFunction();
                                SystemConfig.PwdConfig = DBFunc.GetPasswordConfig();

                                break;
                            }

                        // Process settings change. The operator notice comes first, then the TNA
                        // section is reloaded.
                        case JOB.JOB_PREF_PROCESS:
                            {
                                ShowUserToChangeConfig(ph);

                                DBFunction DBFunc = new DBFunction();
                                // Only the TNA part is replaced, so the rest of ServerConfig stays
                                // as loaded.
                                SystemConfig.ServerConfig.TNA = DBFunc.GetWorkConfig();
                                break;
                            }

                        // The reconnect uses Global.DRAVALIX_Name, DRAVALIX_User and DRAVALIX_Pwd,
                        // which the DATABASE_CONFIG case below sets from the main database record.
                        // It therefore reconnects with the last main account this client received.
                        case JOB.JOB_UDB_RECONNECT:
                            {
                                // The database link is dropped and opened again so later reads use
                                // the server's new settings.
                                SocketManager.UDBClient.dbDisconnect();
                                // dbConnect runs on the handler's thread before the event line is
                                // queued, so the line is posted only after the connect call
                                // returns.
                                SocketManager.UDBClient.dbConnect(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd);

                                SafeCallMethod.SafeInvoke(this, delegate
                                {
                                    AddCustomFilter(new FilterData[] { filter });
                                });
                                break;
                            }

                        // Antipassback change. The code-name list is reloaded from
                        // DBTable.cPassback with an empty second argument, the same call shape
                        // used for the other list reloads here, and the line is posted whatever
                        // Param2 holds.
                        case JOB.JOB_ANTIPASSBACK:
                            {
                                DBFunction DBFunc = new DBFunction();
                                SystemConfig.AntiPassbackInfo = DBFunc.GetCodeNameList(DBTable.cPassback, "");

                                SafeCallMethod.SafeInvoke(this, delegate
                                {
                                    AddCustomFilter(new FilterData[] { filter });
                                });
                                break;
                            }

                        case JOB.JOB_ACCESSGROUP:
                            {
                                string strCode = Common.GetString(ph.Param3);

                                DBFunction DBFunc = new DBFunction();
                                // The whole access group list is rebuilt; the code from Param3 is
                                // not used to limit it.
                                SystemConfig.AccessInfo = DBFunc.CreateRestrictAccessGroupList();

                                SafeCallMethod.SafeInvoke(this, delegate
                                {
                                    AddCustomFilter(new FilterData[] { filter });
                                });

                                break;
                            }

                        // Branch change, with BranchInfo loaded from DBTable.cOffice. A Param2
                        // other than ADD, MODIFY or DELETE changes nothing and posts no event
                        // line, because every AddCustomFilter call here sits inside one of those
                        // branches.
                        case JOB.JOB_BRANCH:
                            {
                                // The code is read from the extra data first and from Param3 only
                                // when that is empty; it is used only for removal, while add and
                                // modify reload the whole list from the database.
                                var strCode = Common.GetString(e.ExtraData);
                                // A null or empty result from the extra data falls back to the
                                // text of Param3.
                                if (string.IsNullOrEmpty(strCode))
                                {
                                    strCode = Common.GetString(ph.Param3);
                                }

                                DBFunction DBFunc = new DBFunction();

                                // ADD and MODIFY run the same reload and the same post. They
                                // differ only in which Param2 value selects them.
                                if (ph.Param2 == (int)JOB.ADD)
                                {
                                    SystemConfig.BranchInfo = DBFunc.GetCodeNameList(DBTable.cOffice, "");

                                    SafeCallMethod.SafeInvoke(this, delegate
                                    {
                                        AddCustomFilter(new FilterData[] { filter });
                                    });
                                }
                                else if (ph.Param2 == (int)JOB.MODIFY)
                                {
                                    SystemConfig.BranchInfo = DBFunc.GetCodeNameList(DBTable.cOffice, "");

                                    SafeCallMethod.SafeInvoke(this, delegate
                                    {
                                        AddCustomFilter(new FilterData[] { filter });
                                    });
                                }
                                else if (ph.Param2 == (int)JOB.DELETE)
                                {
                                    // Removal takes the key out of the cache without a database
                                    // read; add and modify reload the full list.
                                    SystemConfig.BranchInfo.Remove(strCode);

                                    SafeCallMethod.SafeInvoke(this, delegate
                                    {
                                        AddCustomFilter(new FilterData[] { filter });
                                    });
                                }

                                break;
                            }

                        // Office change, with DepartmentInfo loaded from DBTable.cPost. As with
                        // branches, an unknown Param2 leaves the cache alone and posts nothing.
                        case JOB.JOB_OFFICE:
                            {
                                // Same key rule as branches: extra data first, Param3 as the
                                // fallback, used only when removing.
                                var strCode = Common.GetString(e.ExtraData);
                                if (string.IsNullOrEmpty(strCode))
                                {
                                    strCode = Common.GetString(ph.Param3);
                                }

                                DBFunction DBFunc = new DBFunction();

                                if (ph.Param2 == (int)JOB.ADD)
                                {
                                    SystemConfig.DepartmentInfo = DBFunc.GetCodeNameList(DBTable.cPost, "");

                                    SafeCallMethod.SafeInvoke(this, delegate
                                    {
                                        AddCustomFilter(new FilterData[] { filter });
                                    });
                                }
                                else if (ph.Param2 == (int)JOB.MODIFY)
                                {
                                    SystemConfig.DepartmentInfo = DBFunc.GetCodeNameList(DBTable.cPost, "");

                                    SafeCallMethod.SafeInvoke(this, delegate
                                    {
                                        AddCustomFilter(new FilterData[] { filter });
                                    });
                                }
                                else if (ph.Param2 == (int)JOB.DELETE)
                                {
                                    SystemConfig.DepartmentInfo.Remove(strCode);

                                    SafeCallMethod.SafeInvoke(this, delegate
                                    {
                                        AddCustomFilter(new FilterData[] { filter });
                                    });
                                }

                                break;
                            }

                        // Post change, with StaffInfo loaded from DBTable.cStaff. It follows the
                        // same three-way split on Param2, with no event line for other values.
                        case JOB.JOB_POST:
                            {
                                // Same key rule as branches and offices: extra data first, Param3
                                // as the fallback.
                                var strCode = Common.GetString(e.ExtraData);
                                if (string.IsNullOrEmpty(strCode))
                                {
                                    strCode = Common.GetString(ph.Param3);
                                }

                                DBFunction DBFunc = new DBFunction();

                                if (ph.Param2 == (int)JOB.ADD)
                                {
                                    SystemConfig.StaffInfo = DBFunc.GetCodeNameList(DBTable.cStaff, "");

                                    SafeCallMethod.SafeInvoke(this, delegate
                                    {
                                        AddCustomFilter(new FilterData[] { filter });
                                    });
                                }
                                else if (ph.Param2 == (int)JOB.MODIFY)
                                {
                                    SystemConfig.StaffInfo = DBFunc.GetCodeNameList(DBTable.cStaff, "");

                                    SafeCallMethod.SafeInvoke(this, delegate
                                    {
                                        AddCustomFilter(new FilterData[] { filter });
                                    });
                                }
                                else if (ph.Param2 == (int)JOB.DELETE)
                                {
                                    SystemConfig.StaffInfo.Remove(strCode);

                                    SafeCallMethod.SafeInvoke(this, delegate
                                    {
                                        AddCustomFilter(new FilterData[] { filter });
                                    });
                                }

                                break;
                            }

                        // Holiday change. The list is reloaded whatever Param2 holds, and the
                        // event line is posted every time.
                        case JOB.JOB_HOLIDAY:
                            {
                                DBFunction dbFunc = new DBFunction();
                                SystemConfig.HolidayInfo = dbFunc.GetCodeNameList(DBTable.cHoliday, "");

                                SafeCallMethod.SafeInvoke(this, delegate
                                {
                                    AddCustomFilter(new FilterData[] { filter });
                                });

                                break;
                            }

                        // Authority group change. The list is reloaded from DBTable.cAuthority
                        // before either UI step, so the Get call in the first delegate reads the
                        // new list.
                        case JOB.JOB_AUTHORITY_GROUP:
                            {
                                // strCode is the whole of Param3 decoded as text. It is compared
                                // on the UI thread against the value of the operator's current
                                // group.
                                var strCode = Common.GetString(ph.Param3);

                                DBFunction DBFunc = new DBFunction();
                                SystemConfig.AuthorityInfo = DBFunc.GetCodeNameList(DBTable.cAuthority, "");

                                // Both delegates go to the UI thread in this order, so the
                                // authority object is replaced before the event line is posted.
                                SafeCallMethod.SafeInvoke(this, delegate
                                {
                                    // The logged-on operator's cached authority is swapped only
                                    // when that group is the one that changed, so their rights
                                    // follow the edit without a new logon.
                                    if (strCode == SystemConfig.LogonInfo.auth.GetValue())
                                    {
                                        SystemConfig.LogonInfo.auth = SystemConfig.AuthorityInfo.Get(strCode);
                                    }
                                });

                                // The event line is posted whether or not the changed group was
                                // the operator's own.
                                SafeCallMethod.SafeInvoke(this, delegate
                                {
                                    AddCustomFilter(new FilterData[] { filter });
                                });

                                break;
                            }

                        // Work shift change. The record is read by code, then the action in Param2
                        // picks Add, Update or Remove on WorkShiftInfo and sets the event text.
                        case JOB.JOB_TNAWORKSHIFT:
                            {
                                // Time-attendance tables are cached only when bDravalixWork is set;
                                // without it the change is dropped and no event line is posted.
                                if (SystemConfig.bDravalixWork == false)
                                {
                                    break;
                                }

                                // Work shift codes are two bytes long; work type, payment and meal
                                // codes below use four bytes.
                                string strCode = Common.GetString(ph.Param3, 0, 2);
                                DBFunction DBFunc = new DBFunction();
                                CodeName shift = DBFunc.GetWorkShift(strCode);

                                if (ph.Param2 == (int)JOB.ADD)
                                {
                                    // The record is read from the database before the action test,
                                    // so add and modify store the current row.
                                    SystemConfig.WorkShiftInfo.Add(shift);

                                    // The action text comes first inside the brackets, then the
                                    // code, followed by the table text and a trailing space. For
                                    // code "01" the line reads "[<action>:01] <table> ".
                                    filter.str = string.Format("[{1}:{2}] {0} "
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__14083)
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__125)
                                        , strCode);
                                }
                                else if (ph.Param2 == (int)JOB.MODIFY)
                                {
                                    SystemConfig.WorkShiftInfo.Update(shift);

                                    filter.str = string.Format("[{1}:{2}] {0} "
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__14083)
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__5220)
                                        , strCode);
                                }
                                else if (ph.Param2 == (int)JOB.DELETE)
                                {
                                    SystemConfig.WorkShiftInfo.Remove(strCode);

                                    filter.str = string.Format("[{1}:{2}] {0} "
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__14083)
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__3065)
                                        , strCode);
                                }

                                // The post sits after the action branches, so an unknown Param2
                                // still posts a line, with empty text since filter.str was not
                                // set.
                                SafeCallMethod.SafeInvoke(this, delegate
                                {
                                    AddCustomFilter(new FilterData[] { filter });
                                });
                                break;
                            }

                        // Work type change. It follows the same flow as work shifts, with
                        // four-byte codes, GetWorkType and WorkTypeInfo.
                        case JOB.JOB_TNAWORKTYPE:
                            {
                                if (SystemConfig.bDravalixWork == false)
                                {
                                    break;
                                }

                                var strCode = Common.GetString(ph.Param3, 0, 4);
                                DBFunction DBFunc = new DBFunction();
                                CodeName type = DBFunc.GetWorkType(strCode);

                                if (ph.Param2 == (int)JOB.ADD)
                                {
                                    SystemConfig.WorkTypeInfo.Add(type);

                                    filter.str = string.Format("[{1}:{2}] {0} "
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__14084)
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__125)
                                        , strCode);
                                }
                                else if (ph.Param2 == (int)JOB.MODIFY)
                                {
                                    SystemConfig.WorkTypeInfo.Update(type);

                                    filter.str = string.Format("[{1}:{2}] {0} "
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__14084)
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__5220)
                                        , strCode);
                                }
                                else if (ph.Param2 == (int)JOB.DELETE)
                                {
                                    SystemConfig.WorkTypeInfo.Remove(strCode);

                                    filter.str = string.Format("[{1}:{2}] {0} "
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__14084)
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__3065)
                                        , strCode);
                                }

                                SafeCallMethod.SafeInvoke(this, delegate
                                {
                                    AddCustomFilter(new FilterData[] { filter });
                                });
                                break;
                            }

                        // Payment change. It follows the same flow, with GetWorkMoney and
                        // WorkMoneyInfo.
                        case JOB.JOB_TNAPAYMENT:
                            {
                                if (SystemConfig.bDravalixWork == false)
                                {
                                    break;
                                }

                                var strCode = Common.GetString(ph.Param3, 0, 4);
                                DBFunction DBFunc = new DBFunction();
                                CodeName money = DBFunc.GetWorkMoney(strCode);

                                if (ph.Param2 == (int)JOB.ADD)
                                {
                                    SystemConfig.WorkMoneyInfo.Add(money);

                                    filter.str = string.Format("[{1}:{2}] {0} "
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__14085)
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__125)
                                        , strCode);
                                }
                                else if (ph.Param2 == (int)JOB.MODIFY)
                                {
                                    SystemConfig.WorkMoneyInfo.Update(money);

                                    filter.str = string.Format("[{1}:{2}] {0} "
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__14085)
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__5220)
                                        , strCode);
                                }
                                else if (ph.Param2 == (int)JOB.DELETE)
                                {
                                    SystemConfig.WorkMoneyInfo.Remove(strCode);

                                    filter.str = string.Format("[{1}:{2}] {0} "
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__14085)
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__3065)
                                        , strCode);
                                }

                                SafeCallMethod.SafeInvoke(this, delegate
                                {
                                    AddCustomFilter(new FilterData[] { filter });
                                });
                                break;
                            }

                        // Meal payment change. It follows the same flow with GetMealType and
                        // MealTypeInfo, storing MealType records rather than CodeName records.
                        case JOB.JOB_TNAMEAL_PAYMENT:
                            {
                                if (SystemConfig.bDravalixWork == false)
                                {
                                    break;
                                }

                                var strCode = Common.GetString(ph.Param3, 0, 4);
                                DBFunction DBFunc = new DBFunction();
                                MealType meal = DBFunc.GetMealType(strCode);

                                if (ph.Param2 == (int)JOB.ADD)
                                {
                                    SystemConfig.MealTypeInfo.Add(meal);

                                    filter.str = string.Format("[{1}:{2}] {0} "
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__14084)
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__125)
                                        , strCode);
                                }
                                else if (ph.Param2 == (int)JOB.MODIFY)
                                {
                                    SystemConfig.MealTypeInfo.Update(meal);

                                    filter.str = string.Format("[{1}:{2}] {0} "
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__14084)
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__5220)
                                        , strCode);
                                }
                                else if (ph.Param2 == (int)JOB.DELETE)
                                {
                                    SystemConfig.MealTypeInfo.Remove(strCode);

                                    filter.str = string.Format("[{1}:{2}] {0} "
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__14084)
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__3065)
                                        , strCode);
                                }

                                SafeCallMethod.SafeInvoke(this, delegate
                                {
                                    AddCustomFilter(new FilterData[] { filter });
                                });
                                break;
                            }

                        // Finger pull request. Nothing is cached here; a worker is started and the
                        // event line is posted straight after.
                        case JOB.JOB_TERMINAL_FINGER_PULL_FORM:
                            {
                                // The pull runs on its own thread with the user finger list read
                                // up front, so this handler does not wait for it.
                                fingerPullFormThread = new FingerPullFormThread();
                                // The list is read on the handler thread before the worker starts,
                                // so Run gets the list object fetched at this point.
                                fingerPullFormThread.usrFinger = new DBFunction().GetUserFingerList();
                                // The field is overwritten on each notice. A worker started by an
                                // earlier notice keeps its own FingerPullFormThread object and
                                // thread.
                                fingerPullFormThread.thr = new Thread(new ThreadStart(fingerPullFormThread.Run));
                                fingerPullFormThread.thr.Start();

                                SafeCallMethod.SafeInvoke(this, delegate
                                {
                                    AddCustomFilter(new FilterData[] { filter });
                                });
                                break;
                            }
                        // Terminal change. DELETE acts on the cache directly. Every other action
                        // reads the terminal from the database and must pass the scope checks
                        // before the cache is touched.
                        case JOB.JOB_LOG_TERMINAL:
                            {
                                // The terminal ID is the first four bytes of Param3, read as a
                                // little-endian Int32.
                                var nTID = BitConverter.ToInt32(ph.Param3, 0);

                                if (ph.Param2 == (int)JOB.DELETE)
                                {
                                    // Removal needs no database read and is not scope-checked, so
                                    // a deleted terminal leaves the cache whatever the operator's
                                    // scope.
                                    SystemConfig.TerminalInfo.Remove(nTID);

                                    filter.str = string.Format("[{1}:{2}] {0} "
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__14088)
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__3065)
                                        , nTID);
                                }
                                else
                                {
                                    ////////////////////////////////////////////////////////////////////////////////////
                                    // 권한 그룹이 불일치된 단말기인지 점검 후 패싱한다.
                                    DBFunction DBFunc = new DBFunction();
                                    // The database row is read before the scope test, because the
                                    // office to compare comes from that row.
                                    Terminal terminal = DBFunc.GetTerminal(nTID);
                                    // A terminal already gone from the database leaves the whole
                                    // handler with no event line, because return also skips the
                                    // final post.
                                    if (terminal == null)
                                        return;

                                    // mgrScope 1 limits the operator to terminals of their own
                                    // office; scope 0 shows no terminal changes at all; other
                                    // values pass every terminal.
                                    if (SystemConfig.LogonInfo.auth.mgrScope == 1)
                                    {
                                        // There is no "****" wildcard here, unlike the employee
                                        // check in the user case, so the offices must be equal.
                                        if (SystemConfig.LogonInfo.cOffice != terminal.Office)          // 사이트 불일치 
                                            return;
                                    }
                                    else if (SystemConfig.LogonInfo.auth.mgrScope == 0) // 제한
                                    {
                                        return;
                                    }
                                    //////////////////////////////////////////////////////////////////////
                                    if (ph.Param2 == (int)JOB.ADD)
                                    {
                                        // ADD falls back to Update when the ID is already cached,
                                        // so a repeated add notice updates the entry instead of
                                        // adding it again.
                                        if (SystemConfig.TerminalInfo.GetTerminal(nTID) == null)
                                            SystemConfig.TerminalInfo.Add(terminal);
                                        else
                                            SystemConfig.TerminalInfo.Update(terminal);
                                        // The list is sorted after each add so the terminal panel
                                        // keeps its order.
                                        SystemConfig.TerminalInfo.Sort();

                                        // A fresh DVR record holds the DVR ID and the first two
                                        // channels from the terminal row. Only chnl indexes 0 and
                                        // 1 are written.
                                        Terminal_DvrInfo DVR_INFO = new Terminal_DvrInfo();
                                        DVR_INFO.dvrID = terminal.DVRID;
                                        DVR_INFO.chnl[0] = terminal.DVRChannel1;
                                        DVR_INFO.chnl[1] = terminal.DVRChannel2;
                                        // The indexer replaces any entry already stored for the
                                        // same terminal ID.
                                        SystemConfig.m_mapTerminalDVRInfo[terminal.ID] = DVR_INFO;

                                        SafeCallMethod.SafeInvoke(this, delegate
                                        {
                                            // Only ADD refreshes the terminal panel. MODIFY
                                            // updates the cache without calling
                                            // UI_TerminalPanel_Update.
                                            this.UI_TerminalPanel_Update();
                                        });

                                        filter.str = string.Format("[{1}:{2}] {0} "
                                            , MultiLanguage.GetText(MultiLanUnique.LANG__14088)
                                            , MultiLanguage.GetText(MultiLanUnique.LANG__125)
                                            , nTID);
                                    }
                                    else if (ph.Param2 == (int)JOB.MODIFY)
                                    {
                                        // Update here has no add fallback, and the DVR map is not
                                        // touched on MODIFY.
                                        SystemConfig.TerminalInfo.Update(terminal);

                                        filter.str = string.Format("[{1}:{2}] {0} "
                                            , MultiLanguage.GetText(MultiLanUnique.LANG__14088)
                                            , MultiLanguage.GetText(MultiLanUnique.LANG__5220)
                                            , nTID);
                                    }
                                }

                                // Reached for DELETE, ADD and MODIFY. Other Param2 values that
                                // pass the scope checks also reach it and post an empty text.
                                SafeCallMethod.SafeInvoke(this, delegate
                                {
                                    AddCustomFilter(new FilterData[] { filter });
                                });
                                break;
                            }

                        // User change. PASSBACK edits only the cached status, DELETE drops the
                        // user, the SYNCH notices bracket a batch and AUTO_MGN adds to the auto
                        // list. The other actions read the user and employee rows and apply the
                        // scope rules first.
                        case JOB.JOB_USER:
                            {
                                // The user ID is the first four bytes of Param3, read as a
                                // little-endian Int32.
                                var nUid = BitConverter.ToInt32(ph.Param3, 0);

                                // A passback change touches only the cached user's status text,
                                // with no database read and no event line.
                                if (ph.Param2 == (int)JOB.PASSBACK)
                                {
                                    // An empty passback notice is ignored so a status is never
                                    // cleared by a zero-length packet.
                                    if (ph.ExtraDataLen <= 0)
                                        break;

                                    // Only ExtraDataLen bytes are decoded and every NUL is
                                    // removed, so "IN\0\0" becomes "IN".
                                    string strPassback = Common.GetString(e.ExtraData, 0, ph.ExtraDataLen).Replace("\0", "");
                                    // A user who is not in the cache is not loaded from the
                                    // database; the notice is dropped.
                                    User passbackUser = SystemConfig.UserInfo.GetUser(nUid);
                                    if (passbackUser == null)
                                        break;
                                    // GetUser returns the cached user, which is changed and
                                    // written back.
                                    passbackUser.PassbackStatus = strPassback;
                                    SystemConfig.UserInfo.Update(passbackUser);
                                    break;
                                }

                                // DELETE removes the user and the employee with no scope test, so
                                // a deletion leaves the cache even for users outside the
                                // operator's scope.
                                if (ph.Param2 == (int)JOB.DELETE)
                                {
                                    SystemConfig.UserInfo.Remove(nUid);
                                    SystemConfig.EmployeeInfo.Remove(nUid);

                                    // The counter counts every user or visitor change between
                                    // SYNCH_BEGIN and SYNCH_END, and the end notice checks it.
                                    m_nSynchCount++;
                                    filter.str = string.Format("[{1}:{2}] {0} "
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__14089)
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__3065)
                                        , nUid);
                                }
                                else
                                {
                                    // Both rows are read before the action is known, including for
                                    // SYNCH_END, where nUid holds the expected count rather than a
                                    // user ID.
                                    DBFunction DBFunc = new DBFunction();
                                    User user = DBFunc.GetUser(nUid);
                                    Employee employee = DBFunc.GetEmployee(nUid);
                                    // Begin and end notices skip both scope tests, so the counter
                                    // reset and the end check run whatever the operator's scope
                                    // is.
                                    bool bSynchNotice = ph.Param2 == (int)JOB.USER_SYNCH_BEGIN
                                        || ph.Param2 == (int)JOB.USER_SYNCH_END;

                                    if (!bSynchNotice && SystemConfig.LogonInfo.auth.mgrScope == 1)
                                    {
                                        // "****" on an employee acts as a wildcard that matches
                                        // any office; other offices must equal the operator's.
                                        if (employee.Office != "****" && SystemConfig.LogonInfo.cOffice != employee.Office)
                                        {
                                            // A user who moves out of this operator's scope is
                                            // dropped from the cache, and return skips the event
                                            // line.
                                            SystemConfig.UserInfo.Remove(nUid);
                                            SystemConfig.EmployeeInfo.Remove(nUid);
                                            // Returning before the counter increment means a
                                            // change that takes a user out of this operator's
                                            // scope is not counted between SYNCH_BEGIN and
                                            // SYNCH_END.
                                            return;
                                        }
                                    }
                                    else if (!bSynchNotice && SystemConfig.LogonInfo.auth.mgrScope == 0) // 제한
                                    {
                                        // Scope 0 needs both office and post to match, each with
                                        // "****" as a wildcard; failing either one removes the
                                        // user.
                                        bool bOutOfScope = false;
                                        if (employee.Office != "****" && SystemConfig.LogonInfo.cOffice != employee.Office)
                                            bOutOfScope = true;
                                        if (employee.Post != "****" && SystemConfig.LogonInfo.cPost != employee.Post)
                                            bOutOfScope = true;

                                        if (bOutOfScope)
                                        {
                                            SystemConfig.UserInfo.Remove(nUid);
                                            SystemConfig.EmployeeInfo.Remove(nUid);
                                            return;
                                        }
                                    }

                                    // ADD, MODIFY and BLACKLIST each add one to m_nSynchCount, as
                                    // DELETE does above; the SYNCH notices and AUTO_MGN do not.
                                    if (ph.Param2 == (int)JOB.ADD)
                                    {
                                        SystemConfig.UserInfo.Add(user);
                                        SystemConfig.EmployeeInfo.Add(employee);

                                        m_nSynchCount++;
                                        filter.str = string.Format("[{1}:{2}] {0} "
                                            , MultiLanguage.GetText(MultiLanUnique.LANG__14089)
                                            , MultiLanguage.GetText(MultiLanUnique.LANG__125)
                                            , nUid);
                                    }
                                    else if (ph.Param2 == (int)JOB.MODIFY)
                                    {
                                        SystemConfig.UserInfo.Update(user);
                                        SystemConfig.EmployeeInfo.Update(employee);

                                        m_nSynchCount++;
                                        filter.str = string.Format("[{1}:{2}] {0} "
                                            , MultiLanguage.GetText(MultiLanUnique.LANG__14089)
                                            , MultiLanguage.GetText(MultiLanUnique.LANG__5220)
                                            , nUid);
                                    }
                                    else if (ph.Param2 == (int)JOB.BLACKLIST)
                                    {
                                        // Only the user cache is marked; the employee record is
                                        // left as it is.
                                        user.Blacklist = 1;

                                        // BLACKLIST marks the user row read from the database
                                        // rather than the cached object, and passes that row to
                                        // Update.
                                        SystemConfig.UserInfo.Update(user);

                                        m_nSynchCount++;
                                        filter.str = string.Format("[{1}:{2}] {0} "
                                            , MultiLanguage.GetText(MultiLanUnique.LANG__14089)
                                            , MultiLanguage.GetText(MultiLanUnique.LANG__13390)
                                            , nUid);
                                    }
                                    else if (ph.Param2 == (int)JOB.USER_SYNCH_BEGIN)
                                    {
                                        // Starting a batch zeroes the counter, so changes before
                                        // it do not count toward the end check.
                                        m_nSynchCount = 0; // reset
                                    }
                                    else if (ph.Param2 == (int)JOB.USER_SYNCH_END)
                                    {
                                        // At SYNCH_END the server puts the expected count in the
                                        // user-ID field, so a match means every change in the
                                        // batch arrived; 5 changes seen and 5 sent shows the
                                        // success text.
                                        if (m_nSynchCount == nUid)
                                        {
                                            // For example, BEGIN sets the counter to 0, three
                                            // MODIFY notices and one DELETE bring it to 4, and an
                                            // END with nUid 5 then logs and shows the LANG__11009
                                            // text instead of this one.
                                            log.Info(MultiLanguage.GetText(MultiLanUnique.LANG__14092));
                                            filter.str = MultiLanguage.GetText(MultiLanUnique.LANG__14092);
                                        }
                                        else
                                        {
                                            log.Info(MultiLanguage.GetText(MultiLanUnique.LANG__11009));
                                            filter.str = MultiLanguage.GetText(MultiLanUnique.LANG__11009);
                                        }
                                    }
                                    else if (ph.Param2 == (int)JOB.AUTO_MGN)
                                    {
                                        // The auto list entry uses the employee's office; the
                                        // visitor branch passes the visitor's office.
                                        DBFunc.InsertAutoDownList(JOB.JOB_USER, JOB.JOB_VISITOR, nUid, user.AccessGroup, employee.Office);

                                        // Only the first four error bytes are used, read as a
                                        // little-endian Int32; zero is success and other values
                                        // map to a text through GetMkeyErrorCode.
                                        byte[] ErrCode = new byte[4];
                                        // Common.memcpy copies bytes 0..3 of ErrorCode into
                                        // ErrCode. Bytes 05 00 00 00 give errCode 5, which
                                        // GetMkeyErrorCode turns into text.
                                        Common.memcpy(ErrCode, 0, ph.ErrorCode, 0, 4);
                                        int errCode = BitConverter.ToInt32(ErrCode, 0);
                                        if (errCode == 0)
                                        {
                                            // The log line puts filter.strClientID in the UID slot
                                            // and passes the whole formatted text through
                                            // MultiLanguage.GetText.
                                            log.Info(MultiLanguage.GetText((string.Format("[UID:{0}] {1}", filter.strClientID, MultiLanUnique.LANG__14120))));
                                            filter.str = MultiLanguage.GetText(MultiLanUnique.LANG__14120);
                                        }
                                        else
                                        {
                                            log.Info(MultiLanguage.GetText((string.Format("[UID:{0}] {1}", filter.strClientID, Common.GetMkeyErrorCode(errCode)))));
                                            // GetMkeyErrorCode is called twice, once for the log
                                            // line and once for the event text.
                                            filter.str = Common.GetMkeyErrorCode(errCode);
                                        }
                                    }
                                }

                                // Reached after DELETE, the scoped actions, the SYNCH notices and
                                // AUTO_MGN. PASSBACK breaks out before it, and scope removals
                                // return before it.
                                SafeCallMethod.SafeInvoke(this, delegate
                                {
                                    AddCustomFilter(new FilterData[] { filter });
                                });
                                break;
                            }

                        // Visitor change. It has the same shape as the user case, but a visitor
                        // row takes the place of the employee row and DELETE runs only after the
                        // scope test.
                        case JOB.JOB_VISITOR:
                            {
                                var nUid = BitConverter.ToInt32(ph.Param3, 0);

                                if (ph.Param2 == (int)JOB.PASSBACK)
                                {
                                    if (ph.ExtraDataLen <= 0)
                                        break;

                                    string strPassback = Common.GetString(e.ExtraData, 0, ph.ExtraDataLen).Replace("\0", "");
                                    User passbackUser = SystemConfig.UserInfo.GetUser(nUid);
                                    if (passbackUser == null)
                                        break;
                                    passbackUser.PassbackStatus = strPassback;
                                    SystemConfig.UserInfo.Update(passbackUser);
                                    break;
                                }

                                // Unlike the user case, the rows are read even for DELETE, because
                                // the scope test below needs visitor.Office or visitor.Post.
                                DBFunction DBFunc = new DBFunction();
                                User user = DBFunc.GetUser(nUid);
                                Visitor visitor = DBFunc.GetVisitor(nUid);

                                // Visitors under scope 1 must match the office; under scope 0 they
                                // must match the post only, unlike employees, and there is no
                                // "****" wildcard.
                                if (SystemConfig.LogonInfo.auth.mgrScope == 1)
                                {
                                    if (SystemConfig.LogonInfo.cOffice != visitor.Office)
                                        return;
                                }
                                else if (SystemConfig.LogonInfo.auth.mgrScope == 0) // 제한
                                {
                                    if (SystemConfig.LogonInfo.cPost != visitor.Post)
                                        return;
                                }

                                // Visitor notices have no SYNCH_BEGIN or SYNCH_END branch, but
                                // ADD, MODIFY, DELETE and BLACKLIST each add one to the same
                                // m_nSynchCount the user case checks.
                                if (ph.Param2 == (int)JOB.ADD)
                                {
                                    SystemConfig.UserInfo.Add(user);
                                    SystemConfig.VisitorInfo.Add(visitor);

                                    m_nSynchCount++;
                                    filter.str = string.Format("[{1}:{2}] {0} "
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__14090)
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__125)
                                        , nUid);
                                }
                                else if (ph.Param2 == (int)JOB.MODIFY)
                                {
                                    SystemConfig.UserInfo.Update(user);
                                    SystemConfig.VisitorInfo.Update(visitor);

                                    m_nSynchCount++;
                                    filter.str = string.Format("[{1}:{2}] {0} "
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__14090)
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__5220)
                                        , nUid);
                                }
                                else if (ph.Param2 == (int)JOB.DELETE)
                                {
                                    // The delete runs only after the scope test has passed, so a
                                    // visitor outside the operator's scope stays in the cache.
                                    SystemConfig.UserInfo.Remove(nUid);
                                    SystemConfig.VisitorInfo.Remove(nUid);

                                    m_nSynchCount++;
                                    filter.str = string.Format("[{1}:{2}] {0} "
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__14090)
                                        , MultiLanguage.GetText(MultiLanUnique.LANG__3065)
                                        , nUid);
                                }
                                else if (ph.Param2 == (int)JOB.BLACKLIST)
                                {
                                    // As for users, the database row is marked and passed to
                                    // Update, and VisitorInfo is left unchanged.
                                    user.Blacklist = 1;

                                    SystemConfig.UserInfo.Update(user);

                                    m_nSynchCount++;
                                    // The visitor blacklist line is plain text, not localized like
                                    // the other lines.
                                    filter.str = string.Format("Blacklist visitor:{0}", nUid);
                                }
                                else if (ph.Param2 == (int)JOB.AUTO_MGN)
                                {
                                    // The call passes the same two JOB values as the user case;
                                    // only the office comes from the visitor row.
                                    DBFunc.InsertAutoDownList(JOB.JOB_USER, JOB.JOB_VISITOR, nUid, user.AccessGroup, visitor.Office);

                                    // The error is decoded the same way as in the user case: four
                                    // bytes read as an Int32, where zero means success.
                                    byte[] ErrCode = new byte[4];
                                    Common.memcpy(ErrCode, 0, ph.ErrorCode, 0, 4);
                                    int errCode = BitConverter.ToInt32(ErrCode, 0);
                                    if (errCode == 0)
                                    {
                                        log.Info(MultiLanguage.GetText((string.Format("[UID:{0}] {1}", filter.strClientID, MultiLanUnique.LANG__14120))));
                                        filter.str = MultiLanguage.GetText(MultiLanUnique.LANG__14120);
                                    }
                                    else
                                    {
                                        log.Info(MultiLanguage.GetText((string.Format("[UID:{0}] {1}", filter.strClientID, Common.GetMkeyErrorCode(errCode)))));
                                        filter.str = Common.GetMkeyErrorCode(errCode);
                                    }
                                }

                                // Reached for every action that passed the scope test. An unknown
                                // Param2 posts an empty text.
                                SafeCallMethod.SafeInvoke(this, delegate
                                {
                                    AddCustomFilter(new FilterData[] { filter });
                                });
                                break;
                            }

                        default:
                            break;
                    }
                }
                break;

                // Door command result. A message is built only for a cached terminal with a
                // command on record in SocketManager.CmdInfo, and it is posted as a door-state
                // line.
                case SocketManager.CMD.SEND_OPENDOOR:
                {
                    FilterData filter = new FilterData();
                    filter.str = "";
                    // The sender label is built the same way as in the change broadcast case.
                    filter.strClientID = string.Format("By {0}:{1}", MultiLanguage.GetText(MultiLanUnique.LANG__4310), e.PacketHeader.ClientID.ToString().PadLeft(4, '0'));

                    // A result for a terminal not in the cache is dropped, since the message needs
                    // the terminal name.
                    Terminal terminal = SystemConfig.TerminalInfo.GetTerminal(e.PacketHeader.TerminalID);
                    if (terminal == null)
                    {
                        break;
                    }
                    // The name is read once here, and every message builder below uses this copy.
                    string sTersminalName = terminal.Name;
                    // A zero in CmdInfo[0] means no door command is on record, so there is nothing
                    // to match the result against and no message is posted.
                    if (SocketManager.CmdInfo[0] == 0)
                    {
                        break;
                    }

                    // Extra data holds a full ACU_STATUS block with one lock state per door; with
                    // none the older layout is read from Param3.
                    if (e.PacketHeader.ExtraDataLen > 0)
                    {
                        ACU_STATUS acuStatus = new ACU_STATUS();
                        // ByteToStruct fills the fields of acuStatus, including the aclock array,
                        // from the extra data bytes.
                        DataManager.ByteToStruct(e.ExtraData, acuStatus);
                        // CmdInfo[7] holds the 1-based door number of the last command, so
                        // subtracting one gives the index into acuStatus.aclock; for door 1 the
                        // index is 0 and for door 4 it is 3.
                        byte nDoor = (byte)(SocketManager.CmdInfo[7] - 1);
                        // strMsg stays empty for any lock state that has no message, and the
                        // IsNullOrEmpty test below then posts nothing.
                        string strMsg = "";
                        // The state is read only for the door of the last command; the other doors
                        // in the status block are not looked at. Door 3 in CmdInfo[7] reads
                        // aclock[2].
                        switch (acuStatus.aclock[nDoor])
                        {
                            case (byte)ACUDoorMode.AC_UNLOCK:
                                {
                                    // An unlock is reported only when the last command was type 2
                                    // and aimed at this same door, so an unlock state seen after
                                    // some other command posts no message.
                                    if (SocketManager.CmdInfo[0] == 2 && SocketManager.CmdInfo[7] == nDoor + 1)
                                    {
                                        // Terminal -> open door
                                        strMsg = string.Format("{0} ({1} {2} : {3} acLock:{4})"
                                                                , MultiLanguage.GetText(MultiLanUnique.LANG__7522)
                                                                , MultiLanguage.GetText(MultiLanUnique.LANG__1165)
                                                                , e.PacketHeader.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0')
                                                                , sTersminalName
                                                                , nDoor + 1);
                                    }
                                }
                                break;
    
                            // Auto-unlock, free-open and free-lock states are reported whatever
                            // command type CmdInfo[0] holds, as long as it is not zero.
                            case (byte)ACUDoorMode.AC_AUTOUNLOCK:
                                {
                                    // The door is shown as nDoor + 1, back to the 1-based number.
                                    // With tidCipher 4 and terminal 12 the text holds "0012".
                                    strMsg = string.Format("{0} ({1} {2} : {3} acLock:{4})"
                                                                , MultiLanguage.GetText(MultiLanUnique.LANG__7521)
                                                                , MultiLanguage.GetText(MultiLanUnique.LANG__1165)
                                                                , e.PacketHeader.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0')
                                                                , sTersminalName
                                                                , nDoor + 1);
                                    break;
                                }

                            case (byte)ACUDoorMode.AC_FREEOPEN:
                                {
                                    strMsg = string.Format("{0} ({1} {2} : {3} acLock:{4})"
                                                            , MultiLanguage.GetText(MultiLanUnique.LANG__7525)
                                                            , MultiLanguage.GetText(MultiLanUnique.LANG__1165)
                                                            , e.PacketHeader.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0')
                                                            , sTersminalName
                                                            , nDoor + 1);
                                    break;
                                }

                            case (byte)ACUDoorMode.AC_FREELOCK:
                                {
                                    strMsg = string.Format("{0} ({1} {2} : {3} acLock:{4})"
                                                            , MultiLanguage.GetText(MultiLanUnique.LANG__7526)
                                                            , MultiLanguage.GetText(MultiLanUnique.LANG__1165)
                                                            , e.PacketHeader.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0')
                                                            , sTersminalName
                                                            , nDoor + 1);
                                    break;
                                }

                            // Any other lock state builds no message.
                            default:
                                break;
                        }

                        if (string.IsNullOrEmpty(strMsg) == false)
                        {
                            SafeCallMethod.SafeInvoke(this, delegate
                            {
                                // filter.str is set inside the delegate, so the text is assigned
                                // on the UI thread just before the post.
                                filter.str = strMsg;
                                // The true argument marks these as door-state lines when added to
                                // the event list.
                                AddCustomFilter(new FilterData[] { filter }, true);
                            });
                        }
                    }
                    else // old protocol
                    {
                        string strMsg = "";
                        // Older servers send no status block, so the door mode comes from
                        // Param3[1] and the message carries no door number.
                        switch (e.PacketHeader.Param3[1]) // nDoor
                        {
                            // The old-protocol unlock checks only the command type, because this
                            // layout gives no door number to compare.
                            case (byte)ACUDoorMode.AC_UNLOCK:
                                {
                                    if (SocketManager.CmdInfo[0] == 2)
                                    {
                                        // Terminal -> open door
                                        strMsg = string.Format("{0} ({1} {2} : {3})"
                                            , MultiLanguage.GetText(MultiLanUnique.LANG__7522)
                                            , MultiLanguage.GetText(MultiLanUnique.LANG__1165)
                                            , e.PacketHeader.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0')
                                            , sTersminalName);
                                    }
                                    break;
                                }

                            case (byte)ACUDoorMode.AC_AUTOUNLOCK:
                                {
                                    strMsg = string.Format("{0} ({1} {2} : {3})"
                                            , MultiLanguage.GetText(MultiLanUnique.LANG__7521)
                                            , MultiLanguage.GetText(MultiLanUnique.LANG__1165)
                                            , e.PacketHeader.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0')
                                            , sTersminalName);
                                    break;
                                }

                            case (byte)ACUDoorMode.AC_FREEOPEN:
                                {
                                    strMsg = string.Format("{0} ({1} {2} : {3})"
                                            , MultiLanguage.GetText(MultiLanUnique.LANG__7525)
                                            , MultiLanguage.GetText(MultiLanUnique.LANG__1165)
                                            , e.PacketHeader.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0')
                                            , sTersminalName);
                                    break;
                                }

                            case (byte)ACUDoorMode.AC_FREELOCK:
                                {
                                    strMsg = string.Format("{0} ({1} {2} : {3})"
                                            , MultiLanguage.GetText(MultiLanUnique.LANG__7526)
                                            , MultiLanguage.GetText(MultiLanUnique.LANG__1165)
                                            , e.PacketHeader.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0')
                                            , sTersminalName);
                                    break;
                                }

                            default:
                                break;
                        }

                        // When Param3[3] is 1 this message replaces any door-mode message built
                        // above, so only one line is posted per result.
                        if (e.PacketHeader.Param3[3] == 1) // nVoice
                        {
                            // This message is built even when the door mode gave none, so a
                            // Param3[3] of 1 posts a line for any mode value.
                            strMsg = string.Format("{0} ({1} {2} : {3})"
                                                    , MultiLanguage.GetText(MultiLanUnique.LANG__7528)
                                                    , MultiLanguage.GetText(MultiLanUnique.LANG__1165)
                                                    , e.PacketHeader.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0')
                                                    , sTersminalName);
                        }

                        if (string.IsNullOrEmpty(strMsg) == false)
                        {
                            SafeCallMethod.SafeInvoke(this, delegate
                            {
                                filter.str = strMsg;
                                this.AddCustomFilter(new FilterData[] { filter }, true);
                            });
                        }
                    }
                }
                break;
                // Database configuration packet. Only Param3[0] equal to 1 is handled; any other
                // value skips both the record parsing and the connection check.
                case SocketManager.CMD.DATABASE_CONFIG:
                    {
                        // Param3[0] equal to 1 means database info; Param3[1] picks which database
                        // the payload describes.
                        if (e.PacketHeader.Param3[0] == 1) // Read Database Info
                        {
                            if (e.PacketHeader.Param3[1] == 0)
                            {
                                // The record size is the marshalled size of DATABASE_INFO, so the
                                // payload layout must match that struct field for field.
                                int nInter = Marshal.SizeOf(typeof(DATABASE_INFO));
                                // The payload is an array of DATABASE_INFO records of fixed size;
                                // a trailing partial record is skipped by the integer division.
                                int dbNum = e.ExtraData.Length / nInter;
                                int nDB_Info;
                                // Records are read in order. If more than one carries the main
                                // site name, the last one decides the stored account and the
                                // Global values.
                                for (nDB_Info = 0; nDB_Info < dbNum; nDB_Info++)
                                {
                                    DATABASE_INFO dbInfo = new DATABASE_INFO();
                                    // A fresh buffer for each record keeps bytes of an earlier
                                    // record out of the struct.
                                    byte[] rbuf = new byte[nInter];

                                    // Record i starts at i times the record size, so the second
                                    // record begins at offset nInter.
                                    Common.memcpy(rbuf, 0, e.ExtraData, nDB_Info * nInter, nInter);
                                    DataManager.ByteToStruct(rbuf, dbInfo);

                                    var siteName = Common.GetString(dbInfo.SiteName);
                                    // Strings come from fixed-size buffers, so the NUL padding is
                                    // removed before comparing or storing them.
                                    siteName = siteName.Trim('\0');
                                    // The other three strings have every NUL removed, not just
                                    // those at the ends as Trim does for the site name.
                                    var odbcName = Common.GetString(dbInfo.OdbcName);
                                    odbcName = odbcName.Replace("\0", "");
                                    var strUserID = Common.GetString(dbInfo.LogonID);
                                    strUserID = strUserID.Replace("\0", "");
                                    var strUserPwd = Common.GetString(dbInfo.LogonPW);
                                    strUserPwd = strUserPwd.Replace("\0", "");
                                    // A record with neither user ID nor password is skipped, so an
                                    // empty slot never overwrites the stored account.
                                    if (!string.IsNullOrEmpty(strUserID) || !string.IsNullOrEmpty(strUserPwd))
                                    {
                                        // Only the record with this exact site name sets the main
                                        // connection account; other records in the array are read
                                        // and ignored.
                                        if (siteName == "Main Database Info")
                                        {
                                            dbInfo.IsUsed = true;
                                            if (dbInfo.IsEncrypt == true)
                                            {
                                                // The encrypt flag is copied from the record, so the
                                                // format of the stored account follows the flag the
                                                // server sent.
                                                SystemConfig.RemoteConfig.Connection.UdbAccount.IsEncrypt = true;

                                                // One 256-byte buffer is reused for the three values
                                                // and cleared between them so a shorter result keeps
                                                // no bytes of the previous one.
                                                byte[] enc = new byte[256];
                                                // RNativeAPI_EncrytoString writes its output into
                                                // enc. The stored text is that buffer decoded with
                                                // its NULs removed.
                                                Seed256.RNativeAPI_EncrytoString(enc, odbcName);
                                                SystemConfig.RemoteConfig.Connection.UdbAccount.OdbcName = Common.GetString(enc).Replace("\0", "");
                                                Array.Clear(enc, 0, enc.Length);

                                                Seed256.RNativeAPI_EncrytoString(enc, strUserID);
                                                SystemConfig.RemoteConfig.Connection.UdbAccount.UDBAccId = Common.GetString(enc).Replace("\0", "");
                                                Array.Clear(enc, 0, enc.Length);

                                                Seed256.RNativeAPI_EncrytoString(enc, strUserPwd);
                                                SystemConfig.RemoteConfig.Connection.UdbAccount.UDBAccPwd = Common.GetString(enc).Replace("\0", "");
                                            }
                                            else
                                            {
                                                // Without the flag, the three decoded values are
                                                // stored as they are.
                                                SystemConfig.RemoteConfig.Connection.UdbAccount.IsEncrypt = false;

                                                SystemConfig.RemoteConfig.Connection.UdbAccount.OdbcName = odbcName;
                                                SystemConfig.RemoteConfig.Connection.UdbAccount.UDBAccId = strUserID;
                                                SystemConfig.RemoteConfig.Connection.UdbAccount.UDBAccPwd = strUserPwd;
                                            }

                                            // Global keeps the plain values even when the stored
                                            // account is encrypted.
                                            Global.DRAVALIX_Name = odbcName;
                                            Global.DRAVALIX_User = strUserID;
                                            Global.DRAVALIX_Pwd = strUserPwd;
                                        }
                                    }
                                }
                            }
                            else if (e.PacketHeader.Param3[1] == 1) // serviceTB
                            {
                                // The serviceTB record is a single record read from the start of
                                // the extra data, without the size loop.
                                DATABASE_INFO dbInfo = new DATABASE_INFO();
                                DataManager.ByteToStruct(e.ExtraData, dbInfo);

                                dbInfo.IsUsed = true;

                                // Unlike the main branch, no NUL removal is applied to these three
                                // strings before they are stored or passed on.
                                var odbcName = Common.GetString(dbInfo.OdbcName);
                                var strUserID = Common.GetString(dbInfo.LogonID);
                                var strUserPwd = Common.GetString(dbInfo.LogonPW);

                                // This branch has no site-name test and no empty-account test, so
                                // any record here replaces the stored account. Global is not
                                // updated on this path.
                                if (dbInfo.IsEncrypt == true)
                                {
                                    SystemConfig.RemoteConfig.Connection.UdbAccount.IsEncrypt = true;

                                    byte[] enc = new byte[256];
                                    Seed256.RNativeAPI_EncrytoString(enc, odbcName);
                                    // Here the encrypted strings keep their NUL padding, unlike
                                    // the main database branch above.
                                    SystemConfig.RemoteConfig.Connection.UdbAccount.OdbcName = Common.GetString(enc);
                                    Array.Clear(enc, 0, enc.Length);

                                    Seed256.RNativeAPI_EncrytoString(enc, strUserID);
                                    SystemConfig.RemoteConfig.Connection.UdbAccount.UDBAccId = Common.GetString(enc);
                                    Array.Clear(enc, 0, enc.Length);

                                    Seed256.RNativeAPI_EncrytoString(enc, strUserPwd);
                                    SystemConfig.RemoteConfig.Connection.UdbAccount.UDBAccPwd = Common.GetString(enc);
                                }
                                else
                                {
                                    SystemConfig.RemoteConfig.Connection.UdbAccount.IsEncrypt = false;

                                    SystemConfig.RemoteConfig.Connection.UdbAccount.OdbcName = odbcName;
                                    SystemConfig.RemoteConfig.Connection.UdbAccount.UDBAccId = strUserID;
                                    SystemConfig.RemoteConfig.Connection.UdbAccount.UDBAccPwd = strUserPwd;
                                }

                            }
                            else if (e.PacketHeader.Param3[1] == 2) // exportTB
                            {
                                int nInter = Marshal.SizeOf(typeof(DATABASE_INFO));
                                int dbNum = e.ExtraData.Length / nInter;
                                int nDB_Info;
                                for (nDB_Info = 0; nDB_Info < dbNum; nDB_Info++)
                                {
                                    DATABASE_INFO dbInfo = new DATABASE_INFO();
                                    byte[] rbuf = new byte[nInter];

                                    Common.memcpy(rbuf, 0, e.ExtraData, nDB_Info * nInter, nInter);
                                    DataManager.ByteToStruct(rbuf, dbInfo);

                                    var msg = string.Format("Export Database {0}", (nDB_Info + 1));

                                    var odbcName = Common.GetString(dbInfo.OdbcName);
                                    var strUserID = Common.GetString(dbInfo.LogonID);
                                    var strUserPwd = Common.GetString(dbInfo.LogonPW);
                                }
                            }
                            else if (e.PacketHeader.Param3[1] == 3) // NOT USE
                            {
                                DATABASE_INFO dbInfo = new DATABASE_INFO();
                                DataManager.ByteToStruct(e.ExtraData, dbInfo);

                                var siteName = Common.GetString(dbInfo.OdbcName);
                                var strUserID = Common.GetString(dbInfo.LogonID);
                                var strUserPwd = Common.GetString(dbInfo.LogonPW);
                                if (!string.IsNullOrEmpty(strUserID) && !string.IsNullOrEmpty(strUserPwd))
                                    dbInfo.IsUsed = true;
                            }
                            else if (e.PacketHeader.Param3[1] == 4) // locker DB
                            {
                                DATABASE_INFO dbInfo = new DATABASE_INFO();
                                DataManager.ByteToStruct(e.ExtraData, dbInfo);

                                var siteName = Common.GetString(dbInfo.OdbcName);
                                var strUserID = Common.GetString(dbInfo.LogonID);
                                var strUserPwd = Common.GetString(dbInfo.LogonPW);
                                if (!string.IsNullOrEmpty(strUserID) && !string.IsNullOrEmpty(strUserPwd))
                                    dbInfo.IsUsed = true;
                            }
                            else if (e.PacketHeader.Param3[1] == 5) // timeAttendance DB
                            {
                                DATABASE_INFO dbInfo = new DATABASE_INFO();
                                DataManager.ByteToStruct(e.ExtraData, dbInfo);

                                var siteName = Common.GetString(dbInfo.OdbcName);
                                var strUserID = Common.GetString(dbInfo.LogonID);
                                var strUserPwd = Common.GetString(dbInfo.LogonPW);
                                if (!string.IsNullOrEmpty(strUserID) && !string.IsNullOrEmpty(strUserPwd))
                                    dbInfo.IsUsed = true;
                            }
                            else if (e.PacketHeader.Param3[1] == 6) // autoElevator DB
                            {
                                DATABASE_INFO dbInfo = new DATABASE_INFO();
                                DataManager.ByteToStruct(e.ExtraData, dbInfo);

                                var siteName = Common.GetString(dbInfo.OdbcName);
                                var strUserID = Common.GetString(dbInfo.LogonID);
                                var strUserPwd = Common.GetString(dbInfo.LogonPW);
                                if (!string.IsNullOrEmpty(strUserID) && !string.IsNullOrEmpty(strUserPwd))
                                    dbInfo.IsUsed = true;
                            }
                            // The connection check runs on the UI thread after any database-info
                            // packet, whatever Param3[1] was.
                            SafeCallMethod.SafeInvoke(this, delegate
                            {
                                this.Connection_Checker();
                            });
                        }
                    }
                    break;
                // Time set and time require replies are accepted and change nothing.
                case SocketManager.CMD.SEND_TIMESET:
                    break;
                case SocketManager.CMD.SEND_TIMEREQUIRE:
                    break;
                default:
                    break;
            }
        }
    }
}
