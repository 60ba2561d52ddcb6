/*
 * Downloads the selected users to the selected terminals, one user at a time and one terminal
 * after another. SendUserData builds a user record from the tUser table through MakeUserInfo and
 * MakeUserData. It sends that record with optional face-data chunks, or a skip marker, and starts
 * a per-terminal timer. UserDownload handles each terminal reply: it counts progress, updates the
 * terminal's list-view row, writes an audit entry and sends the next user from m_SelectList. After
 * the last user, or once the retry limit is reached, MultiSendUser moves m_TerminalCheckedIndex to
 * the next terminal and finally re-enables btnProcess. Per-terminal progress lives in
 * m_mapTerminalUserDownload, while the sends share instance buffers (ExtraData, FaceData and the
 * d_ fields) guarded by _multiSendSyncLock.
 */
#region

using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.converter;
using dravalix.common.crypto;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;
using DefColType = dravalix.socket.client.UDBClient.DefColType;

#endregion

namespace dravalix.presentation.view
{
    public partial class SyncTerminalFm : BasicStyle3Fm
    {
        /// <summary>
        /// Takes the header as object so it fits a callback with a single object parameter; the
        /// cast to PACKET_HEADER happens before UserDownload's try block, so a wrong argument type
        /// throws here instead of being logged.
        /// </summary>
        private void AsyncUserDownload(object ph)
        {
            UserDownload((PACKET_HEADER)ph);
        }

        /// <summary>
        /// Handles one reply for a terminal's user download. A first error byte of 0x30 takes the
        /// normal path, and any other error code takes the second path, which still advances
        /// through the user list. In both paths Param3[0] picks the case: 1 for a sent user and 2
        /// for a skipped one, the same values SendUserData writes into Param3[0]. Exceptions are
        /// caught and logged, never rethrown.
        /// </summary>
        private void UserDownload(PACKET_HEADER ph)
        {
            try
            {
                if (ph.ErrorCode[0] == 0x30)
                {
                    switch (ph.Param3[0])
                    {
                        case 1://verify OK
                            // && binds tighter than ||. In the packets SendUserData builds,
                            // Param3[5] holds the face chunk count and face chunks carry Param2
                            // counting down to 0. With three chunks, a SEND_USER3 reply and the
                            // replies for Param2 2 and 1 return here. Only the Param2 0 reply, or
                            // a SEND_USER3 reply with no chunks, counts the user as done.
                            if (ph.Command == (byte)SocketManager.CMD.SEND_USER3 && ph.Param3[5] != 0 || ph.Command == (byte)SocketManager.CMD.SEND_USER3_FACE && ph.Param2 != 0)
                                return;
                            // A null entry means this terminal has no download state, so the reply
                            // is dropped.
                            var sus = m_mapTerminalUserDownload[ph.TerminalID];
                            if (sus == null)
                            {
                                return;
                            }
                            sus.nProcessingCount++;
                            // Status reads processed/total, then the processing label and the skip
                            // count; the 7th of 20 users with 2 skips gives "7/20 (<label>:2)".
                            var strStatus = string.Format("{0}/{1} ({2}:{3})", sus.nProcessingCount,
                                m_ProcessCount, MultiLanguage.GetText(MultiLanUnique.GetProcessing),
                                sus.nSkipCount);
                            // More replies than users means this terminal is past its list, so its
                            // row is left unchanged and the next terminal is started.
                            if (sus.nProcessingCount > m_ProcessCount)
                            {
                                MultiSendUser();
                                return;
                            }
                            // The map gives the terminal's row in lsvTerminal; a negative row ends
                            // handling before the audit entry and before the next user is sent.
                            var nRow = m_SelectTerminalList[ph.TerminalID];
                            if (nRow < 0)
                            {
                                return;
                            }
                            var dbc = new DBFunction();
                            // User and terminal IDs are zero-padded to the configured widths: with
                            // uidCipher 6 and tidCipher 4, user 42 on terminal 3 becomes "000042"
                            // and "AC0003".
                            dbc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL_CONTROL,
                                LOG.DETAIL_TERMINAL_USER,
                                LOG.PROC_SEND,
                                ph.Param1.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'),
                                "AC" + ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                            // The reply may arrive off the UI thread, so the status column
                            // (sub-item 3) is set through BeginInvoke when required and directly
                            // otherwise.
                            if (lsvTerminal.InvokeRequired)
                                lsvTerminal.BeginInvoke(new Action(() =>
                                {
                                    lsvTerminal.Items[nRow].SubItems[3].Text = strStatus;
                                }));
                            else
                                lsvTerminal.Items[nRow].SubItems[3].Text = strStatus;
                            // Moving the index and clearing nRetryCount together gives the next
                            // user a fresh retry budget for the default error case below.
                            sus.nUserCheckIndex++;
                            sus.nRetryCount = 0;
                            // Only one user is in flight per terminal: the next send happens when
                            // this reply arrives, so the reply chain is what walks m_SelectList.
                            if (sus.nUserCheckIndex < m_SelectList.Count)
                            {
                                var nUid = Convert.ToInt32(m_SelectList[sus.nUserCheckIndex]);
                                SendUserData(ph.TerminalID, nUid);
                            }
                            else
                            {
                                MultiSendUser();
                            }
                            // Repaints happen only at every 50th processed user (50, 100, 150…),
                            // not on every reply.
                            if (sus.nProcessingCount%50 == 0)
                            {
                                if (lsvTerminal.InvokeRequired)
                                    lsvTerminal.BeginInvoke(new Action(() => { lsvTerminal.Refresh(); }));
                                else lsvTerminal.Refresh();
                            }
                            // Processes the calling thread's pending window messages, letting
                            // queued row updates and repaints run during the download when that
                            // thread is the UI thread.
                            Application.DoEvents();
                            break;
                        // Same flow as case 1, but it also counts the skip, logs with PROC_DELETE
                        // instead of PROC_SEND, and records an error message for the user on this
                        // row.
                        case 2://skip
                            var sus1 = m_mapTerminalUserDownload[ph.TerminalID];
                            if (sus1 == null)
                            {
                                return;
                            }
                            sus1.nProcessingCount++;
                            sus1.nSkipCount++;
                            var strStatus1 = string.Format("{0}/{1} ({2}:{3})", sus1.nProcessingCount,
                                m_ProcessCount, MultiLanguage.GetText(MultiLanUnique.GetProcessing), sus1.nSkipCount);
                            if (sus1.nProcessingCount > m_ProcessCount)
                            {
                                MultiSendUser();
                                return;
                            }
                            var nRow1 = m_SelectTerminalList[ph.TerminalID];
                            if (nRow1 < 0)
                            {
                                return;
                            }
                            var dbc1 = new DBFunction();
                            dbc1.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL_CONTROL,
                                LOG.DETAIL_TERMINAL_USER,
                                LOG.PROC_DELETE,
                                ph.Param1.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'),
                                "AC" + ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                            if (lsvTerminal.InvokeRequired)
                                lsvTerminal.BeginInvoke(new Action(() =>
                                {
                                    lsvTerminal.Items[nRow1].SubItems[3].Text = strStatus1;
                                }));
                            else
                                lsvTerminal.Items[nRow1].SubItems[3].Text = strStatus1;
                            // AddErrorMsg runs through SafeInvoke with the processing label as
                            // text, recording the skipped user ID from Param1 against the row.
                            this.SafeInvoke<SyncTerminalFm>(s =>
                            {
                                AddErrorMsg(nRow1, ph.Param1, MultiLanguage.GetText(MultiLanUnique.GetProcessing));
                            });
                            sus1.nUserCheckIndex++;
                            sus1.nRetryCount = 0;
                            if (sus1.nUserCheckIndex < m_SelectList.Count)
                            {
                                var nUid = Convert.ToInt32(m_SelectList[sus1.nUserCheckIndex]);
                                SendUserData(ph.TerminalID, nUid);
                            }
                            else
                            {
                                MultiSendUser();
                            }
                            if (sus1.nProcessingCount%50 == 0)
                            {
                                if (lsvTerminal.InvokeRequired)
                                    lsvTerminal.BeginInvoke(new Action(() => { lsvTerminal.Refresh(); }));
                                else lsvTerminal.Refresh();
                            }
                            Application.DoEvents();
                            break;
                    }
                    // On the 0x30 path, Param3[0] values other than 1 and 2 are ignored, and this
                    // return keeps every such reply out of the error handling below.
                    return;
                }
                // Unlike the 0x30 path, this one writes no audit entry, does not compare
                // nProcessingCount with m_ProcessCount and does no periodic repaint.
                var sus2 = m_mapTerminalUserDownload[ph.TerminalID];
                if (sus2 != null)//F/W에러가 생겨도 진행은 해준다.
                {
                    switch (ph.Param3[0])
                    {
                        case 1:
                            sus2.nProcessingCount++;
                            // Same layout as the status above, with the error code appended: "7/20
                            // (<label>:2, Error:<code>)".
                            var strStatus = string.Format("{0}/{1} ({2}:{3}, Error:{4})",
                                sus2.nProcessingCount, m_ProcessCount,
                                MultiLanguage.GetText(MultiLanUnique.GetProcessing), sus2.nSkipCount,
                                Common.GetString(ph.ErrorCode));
                            var nRow = m_SelectTerminalList[ph.TerminalID];
                            if (nRow < 0)
                            {
                                return;
                            }
                            if (lsvTerminal.InvokeRequired)
                                lsvTerminal.BeginInvoke(new Action(() =>
                                {
                                    lsvTerminal.Items[nRow].SubItems[3].Text = strStatus;
                                }));
                            else
                                lsvTerminal.Items[nRow].SubItems[3].Text = strStatus;
                            // The error code text is recorded against the row and the user ID from
                            // Param1.
                            this.SafeInvoke<SyncTerminalFm>(s =>
                            {
                                AddErrorMsg(nRow, ph.Param1,
                                    string.Format("Error:{0}", Common.GetString(ph.ErrorCode)));
                            });
                            sus2.nUserCheckIndex++;
                            sus2.nRetryCount = 0;
                            if (sus2.nUserCheckIndex < m_SelectList.Count)
                            {
                                var nUid = Convert.ToInt32(m_SelectList[sus2.nUserCheckIndex]);
                                SendUserData(ph.TerminalID, nUid);
                            }
                            else
                            {
                                MultiSendUser();
                            }
                            break;
                        // Like case 1 of this path, except the skip is also counted.
                        case 2://skip
                            sus2.nProcessingCount++;
                            sus2.nSkipCount++;
                            strStatus = string.Format("{0}/{1} ({2}:{3}, Error:{4})",
                                sus2.nProcessingCount, m_ProcessCount,
                                MultiLanguage.GetText(MultiLanUnique.GetProcessing), sus2.nSkipCount,
                                Common.GetString(ph.ErrorCode));
                            nRow = m_SelectTerminalList[ph.TerminalID];
                            if (nRow < 0)
                            {
                                return;
                            }
                            if (lsvTerminal.InvokeRequired)
                                lsvTerminal.BeginInvoke(new Action(() =>
                                {
                                    lsvTerminal.Items[nRow].SubItems[3].Text = strStatus;
                                }));
                            else
                                lsvTerminal.Items[nRow].SubItems[3].Text = strStatus;
                            this.SafeInvoke<SyncTerminalFm>(s =>
                            {
                                AddErrorMsg(nRow, ph.Param1,
                                    string.Format("Error:{0}", Common.GetString(ph.ErrorCode)));
                            });
                            sus2.nUserCheckIndex++;
                            sus2.nRetryCount = 0;
                            if (sus2.nUserCheckIndex < m_SelectList.Count)
                            {
                                var nUid = Convert.ToInt32(m_SelectList[sus2.nUserCheckIndex]);
                                SendUserData(ph.TerminalID, nUid);
                            }
                            else
                            {
                                MultiSendUser();
                            }
                            break;
                        default:
                            // A failed user is resent the same way up to three times; the count
                            // starts again for each next user. After that
                            // the error is shown and logged for that row, the user is passed over,
                            // and the next terminal is started.
                            if (sus2.nRetryCount < 3)
                            {
                                sus2.nRetryCount++;
                                // nUserCheckIndex is not advanced, so the same user from
                                // m_SelectList is sent again.
                                var nUid = Convert.ToInt32(m_SelectList[sus2.nUserCheckIndex]);
                                SendUserData(ph.TerminalID, nUid);
                            }
                            else
                            {
                                // With retries used up, the status shows the error-users label,
                                // the error code and the user ID, e.g.
                                // "<label>(Error:<code>,ID:1005)".
                                var nUid = Convert.ToInt32(m_SelectList[sus2.nUserCheckIndex]);
                                strStatus = String.Format("{0}(Error:{1},ID:{2})",
                                    MultiLanguage.GetText(MultiLanUnique.GetErrorUsers),
                                    Common.GetString(ph.ErrorCode), nUid);
                                nRow = m_SelectTerminalList[ph.TerminalID];
                                if (lsvTerminal.InvokeRequired)
                                    lsvTerminal.BeginInvoke(new Action(() =>
                                    {
                                        lsvTerminal.Items[nRow].SubItems[3].Text = strStatus;
                                    }));
                                else
                                    lsvTerminal.Items[nRow].SubItems[3].Text = strStatus;
                                this.SafeInvoke<SyncTerminalFm>(s =>
                                {
                                    AddErrorMsg(nRow, ph.Param1,
                                        string.Format("Error:{0}", Common.GetString(ph.ErrorCode)));
                                });
                                sus2.nUserCheckIndex++;
                                // MultiSendUser does nothing while m_TerminalCheckedIndex is
                                // negative, so at -1 only the end-of-download check runs;
                                // otherwise the next terminal starts and this terminal's remaining
                                // users are not sent.
                                if (m_TerminalCheckedIndex == -1)
                                {
                                    EndProcessUserDownload();
                                }
                                else
                                {
                                    MultiSendUser();
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception ends the handling of this reply; it is logged and not rethrown.
                log.Error(e);
            }
        }

        /// <summary>
        /// Keys.ElementAt picks the terminal at the new position in m_SelectTerminalList's key
        /// order. With three terminals, index 0 becomes 1 and starts the second terminal, and 1
        /// becomes 2 and starts the third; 2 becomes 3, which fails the range check and re-enables
        /// btnProcess. A negative index leaves everything unchanged, and position 0 is never
        /// started from here because the index is raised before the &gt; 0 check.
        /// </summary>
        private void MultiSendUser()
        {
            if (m_TerminalCheckedIndex < 0)
                return;
            m_TerminalCheckedIndex++;
            if (m_TerminalCheckedIndex > 0 && m_TerminalCheckedIndex < m_SelectTerminalList.Count)
            {
                var nTerminalID = m_SelectTerminalList.Keys.ElementAt<int>(m_TerminalCheckedIndex);
                var sus = m_mapTerminalUserDownload[nTerminalID];
                if (sus != null)
                {
                    // Counters restart at zero for the new terminal, so the progress text begins
                    // again; m_SelectList must hold at least one user or the [0] read throws.
                    sus.nProcessingCount = 0;
                    sus.nSkipCount = 0;
                    sus.nUserCheckIndex = 0;
                    var nUid = Convert.ToInt32(m_SelectList[sus.nUserCheckIndex]);
                    this.SafeInvoke<SyncTerminalFm>((s) => UpdateTerminalStatus(nTerminalID, Global.strProcessing));
                    IAsyncResult ia;
                    // The delegate's BeginInvoke runs SendUserData on a thread-pool thread with no
                    // EndInvoke, so this returns at once and an exception thrown there does not
                    // reach this method.
                    UserMultiSendDelegate d = new UserMultiSendDelegate(this.SendUserData);
                    ia = d.BeginInvoke(nTerminalID, nUid, null, null);
                }
            }
            else
            {
                // Past the last terminal the process button is enabled again, through BeginInvoke
                // when off the UI thread.
                if (btnProcess.InvokeRequired)
                    btnProcess.BeginInvoke(new Action(() => { btnProcess.Enabled = true; }));
                else btnProcess.Enabled = true;
            }
        }

        /// <summary>
        /// Sends one user to one terminal as a full record, as a skip marker, or reports a read
        /// failure locally. The whole body holds _multiSendSyncLock because it refills shared
        /// buffers (ExtraData, FaceData and the d_ fields set by MakeUserInfo). It is called from
        /// thread-pool threads through MultiSendUser and from the reply handler.
        /// </summary>
        private void SendUserData(int nTid, int nUid)
        {
            lock (_multiSendSyncLock)
            {
                var pUserInfo = new PK_USER_INFO();
                var nExtraLen = 0;
                var nFaceExtraLen = 0;
                byte[] d_AuthType = new byte[4];
                byte[] l_AuthType = new byte[4];
                var terminalAuthType = new TERMINAL_AUTHTYPE();
                // A terminal's auth type is read once and cached. If the read fails nothing is
                // cached, the default TERMINAL_AUTHTYPE is used, and the read is tried again
                // on the next send.
                if (!m_SendTerminalAuthType.ContainsKey(nTid))
                {
                    string strQuery = string.Format("where L_ID={0}", nTid);
                    var nErr = SocketManager.UDBClient.dbRecordRead("tTerminal", 1, strQuery,
                        "L_AuthType", DefColType.COL_LONG, l_AuthType, l_AuthType.Length, d_AuthType);
                    if (nErr == 0)
                    {
                        // Only the first two bytes of the four-byte column buffer become the
                        // terminal's auth type flags.
                        var val = BitConverter.ToUInt16(l_AuthType, 0);
                        terminalAuthType.SetShort(val);
                        m_SendTerminalAuthType.Add(nTid, terminalAuthType);
                    }
                }
                else
                {
                    terminalAuthType = m_SendTerminalAuthType[nTid];
                }
                pUserInfo = new PK_USER_INFO();
                // MakeUserInfo must run first: it fills pUserInfo and the d_ buffers, including
                // d_AccessGroup read further down. It returns the PK_USER_INFO size, to which
                // MakeUserData's length is added, so nExtraLen covers the struct plus the extra
                // data.
                nExtraLen += MakeUserInfo(nUid, nTid, pUserInfo);
                ExtraData = new byte[65503];
                nExtraLen += MakeUserData(nUid, pUserInfo, ExtraData);
                var nTotalSplit = 0;
                // The terminal does not take face data. If face was the user's only method,
                // AuthTypeEx and the face flag are cleared, and the no-method check below then
                // turns the user into a skip. No face data is sent.
                if (!terminalAuthType.bFace)
                {
                    var pUser = new USER_PROPERTY();
                    var pUserEx = new USER_PROPERTY_EX();
                    pUser = pUserInfo.User_Property();
                    pUserEx = pUserInfo.User_PropertyEx();
                    if (pUserEx.face && !pUser.finger && !pUser.card && !pUser.password && !pUser.fpcard &&
                        !pUser.cardid)
                    {
                        pUserInfo.AuthTypeEx = 0;
                        pUserEx.face = false;
                        pUserInfo.User_PropertyEx(pUserEx);
                    }
                    FaceData = new byte[0];
                    nFaceExtraLen = 0;
                }
                else
                {
                    // On a face-capable terminal, the returned face data length decides the chunk
                    // count below.
                    FaceData = new byte[131006];
                    nFaceExtraLen = MakeFaceData(nUid, FaceData);
                }
                // Face data is cut into chunks of at most 42751 bytes, rounding up: 100000 bytes
                // gives 2 with remainder 14498, so 3 chunks of 42751, 42751 and 14498.
                var nSplitCount = 42751;
                if (nFaceExtraLen > 0)
                {
                    nTotalSplit = nFaceExtraLen/nSplitCount;
                    if (nFaceExtraLen%nSplitCount != 0)
                        nTotalSplit++;
                }
                var ph = new PACKET_HEADER();

                // Each terminal has one WinForms timer whose Tick goes to timer_multiSend_Tick
                // with the terminal ID in Tag. The first send creates it and registers it through
                // AddMultUserTimer; later sends start the existing one, with Start routed through
                // SafeInvoke.
                if (m_multiSendTimer.ContainsKey(nTid))
                    this.SafeInvoke<SyncTerminalFm>(s => m_multiSendTimer[nTid].Start());
                else
                {
                    var synctime = new System.Windows.Forms.Timer();
                    synctime.Interval = SYNCH_TIMEOUT;
                    synctime.Tick += timer_multiSend_Tick;
                    synctime.Tag = nTid;
                    this.SafeInvoke<SyncTerminalFm>(s => synctime.Start());
                    AddMultUserTimer(nTid, synctime);
                }
                // With defNotAccess at 1, a user whose access group is "****" is not sent; a
                // header-only packet with Param3[0] = 2, the value UserDownload handles as a skip,
                // goes out instead.
                if (SystemConfig.ServerConfig.Gerneral.defNotAccess == 1 &&
                    Common.GetString(pUserInfo.AccessGroup) == "****")
                {
                    ph.Start = SocketManager.START_MARK;
                    ph.Command = (byte)SocketManager.CMD.SEND_USER3;
                    ph.ClientID = SystemConfig.CID;
                    ph.TerminalID = nTid;
                    ph.Param1 = nUid;
                    ph.Param3[0] = 2;
                    ph.ExtraDataLen = 0;
                    ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
                    SocketManager.Client.SendMessage(DataManager.StructToByte(ph), false);
                    return;
                }
                // d_AccessGroup holds the raw column read by MakeUserInfo above, converted over
                // its full buffer length.
                string strAccessGroupName = Common.GetString(d_AccessGroup, 0, d_AccessGroup.Length);
                var nCheck = CheckValidUser(nUid, strAccessGroupName, nTid); //true : 다운로드에 포함 시킴
                // A zero from CheckValidUser is sent as the same header-only skip marker. So is a
                // user with a positive ID, no AuthTypeEx, and none of the card, finger, password,
                // fingerprint-card, face, iris or mobile-key flags.
                if (nCheck == 0 || pUserInfo.AuthTypeEx == 0 && pUserInfo.UserID > 0 &&
                    !pUserInfo.User_Property().card && !pUserInfo.User_Property().finger &&
                    !pUserInfo.User_Property().password && !pUserInfo.User_Property().fpcard &&
                    !pUserInfo.User_PropertyEx().face && !pUserInfo.User_PropertyEx().iris &&
                    !pUserInfo.User_PropertyEx().mobilekey)
                {
                    ph.Start = SocketManager.START_MARK;
                    ph.Command = (byte)SocketManager.CMD.SEND_USER3;
                    ph.ClientID = SystemConfig.CID;
                    ph.TerminalID = nTid;
                    ph.Param1 = nUid;
                    ph.Param3[0] = 2;
                    ph.ExtraDataLen = 0;
                    ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
                    SocketManager.Client.SendMessage(DataManager.StructToByte(ph), false);
                    return;
                }
                // A negative CheckValidUser result, or a UserID of zero left because the tUser
                // read failed, is treated as a database error. A SEND_USER3 header with error code
                // 2003 is passed straight to Client_onSocketReceive rather than sent, so it is
                // handled as an incoming error reply.
                if (nCheck < 0 || pUserInfo.UserID == 0)
                {
                    log.Debug("DB error");
                    ph.Start = SocketManager.START_MARK;
                    ph.Command = (byte)SocketManager.CMD.SEND_USER3;
                    ph.ClientID = SystemConfig.CID;
                    ph.TerminalID = nTid;
                    ph.ErrorCode = Common.ConvertErrorCode(2003);
                    ph.ExtraDataLen = 0;
                    Client_onSocketReceive(this, new SocketReceivedInfoEvent() {PacketHeader = ph});
                    return;
                }
                // Param3[0] = 1 marks a full user record, and Param3[5] tells how many face chunks
                // follow (0 for none), which UserDownload checks before counting the user as done.
                ph.Start = SocketManager.START_MARK;
                ph.Command = (byte)SocketManager.CMD.SEND_USER3;
                ph.ClientID = SystemConfig.CID;
                ph.TerminalID = nTid;
                ph.Param1 = nUid;
                ph.Param3[0] = 1;
                ph.Param3[1] = 1;
                ph.Param3[5] = (byte) nTotalSplit;
                ph.ExtraDataLen = (ushort) nExtraLen;
                // The header checksum is taken after every header field above is set. The extra
                // checksum is then summed, first over the struct bytes and then over the
                // MakeUserData bytes.
                ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
                ph.ExtraCheckSum += DataManager.GetExtraCheckSum(DataManager.StructToByte(pUserInfo),
                    Marshal.SizeOf(pUserInfo));
                ph.ExtraCheckSum += DataManager.GetExtraCheckSum(ExtraData, nExtraLen - Marshal.SizeOf(pUserInfo));
                // The payload is the PK_USER_INFO bytes followed by the extra data; seung ends as
                // their total, equal to nExtraLen, and is the length passed to SendMessage.
                var sendData = new byte[65535];
                var seung = 0;
                Common.memcpy(sendData, seung, DataManager.StructToByte(pUserInfo), 0, Marshal.SizeOf(pUserInfo));
                seung += Marshal.SizeOf(pUserInfo);
                Common.memcpy(sendData, seung, ExtraData, 0, nExtraLen - Marshal.SizeOf(pUserInfo));
                seung += nExtraLen - Marshal.SizeOf(pUserInfo);
                SocketManager.Client.SendMessage(DataManager.StructToByte(ph), sendData, seung, false);
                var nFinger = 0;
                // Chunks follow the user record counting down: with 3 chunks, Param2 is 2, 1, 0
                // and copying starts at offsets 0, 42751 and 85502. The last chunk takes whatever
                // remains. Other header fields, including Param3, carry over from the user packet.
                for (var i = nTotalSplit; i > 0; i--)
                {
                    ph.Command = (byte)SocketManager.CMD.SEND_USER3_FACE;
                    ph.Param2 = i - 1;
                    if (nFaceExtraLen > nSplitCount)
                    {
                        ph.ExtraDataLen = (ushort) nSplitCount;
                        nFaceExtraLen -= nSplitCount;
                    }
                    else
                    {
                        ph.ExtraDataLen = (ushort) nFaceExtraLen;
                    }
                    var newPayload = new byte[ph.ExtraDataLen];
                    Common.memcpy(newPayload, 0, FaceData, nFinger, ph.ExtraDataLen);
                    ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
                    // Each chunk's extra checksum is assigned over its own payload, not added to
                    // the previous value as for the user packet.
                    ph.ExtraCheckSum = DataManager.GetExtraCheckSum(newPayload, ph.ExtraDataLen);
                    SocketManager.Client.SendMessage(DataManager.StructToByte(ph), newPayload, false);
                    nFinger += ph.ExtraDataLen;
                }
            }
        }

        /// <summary>
        /// Logs the finger ID error at most once; fDisplayErrorForFingerID is set after the first
        /// report, and neither flag is cleared here.
        /// </summary>
        private void EndProcessUserDownload()
        {
            if (fOccurErrorForFingerID && !fDisplayErrorForFingerID)
            {
                log.Error("Finger ID Error.!!! Please check log file.!!!");
                fDisplayErrorForFingerID = true;
            }
        }

        /// <summary>
        /// Fills pUserInfo from the tUser row for UserID, and returns Marshal.SizeOf(pUserInfo)
        /// whether or not the read succeeds; on failure pUserInfo is not touched. The d_ buffers
        /// are instance fields reused for every user, so they are cleared first to keep the
        /// previous user's values out.
        /// </summary>
        private int MakeUserInfo(int UserID, int TerminalID, PK_USER_INFO pUserInfo)
        {
            string strQuery;
            var tmpShort = new byte[4];
            Array.Clear(d_Name, 0, d_Name.Length);
            Array.Clear(d_Unique, 0, d_Unique.Length);
            Array.Clear(d_OptDateLimit, 0, d_OptDateLimit.Length);
            Array.Clear(d_DateLimit, 0, d_DateLimit.Length);
            Array.Clear(d_AuthValue, 0, d_AuthValue.Length);
            Array.Clear(d_Password, 0, d_Password.Length);
            Array.Clear(d_Identify, 0, d_Identify.Length);
            Array.Clear(d_VerifyLevel, 0, d_VerifyLevel.Length);
            Array.Clear(d_AccessGroup, 0, d_AccessGroup.Length);
            Array.Clear(d_blacklist, 0, d_blacklist.Length);
            Array.Clear(d_exceptpassback, 0, d_exceptpassback.Length);
            Array.Clear(d_Partition, 0, d_Partition.Length);
            Array.Clear(d_Face1toN, 0, d_Face1toN.Length);
            Array.Clear(d_Iris1toN, 0, d_Iris1toN.Length);
            Array.Clear(d_DuressFinger, 0, d_DuressFinger.Length);
            byte u_Error = 0;
            strQuery = string.Format("where L_Id = {0}", UserID);
            // Reads 15 columns in one call. Variable-length columns report their lengths in
            // l_Name, l_Unique, l_Password, l_DateLimit and l_DuressFinger, while the four-byte
            // columns all write their length into tmpShort, which is not read.
            u_Error = SocketManager.UDBClient.dbRecordRead("tUser", 15, strQuery,
                "C_Name", DefColType.COL_VCHAR, d_Name, d_Name.Length, l_Name,
                "C_Unique", DefColType.COL_VCHAR, d_Unique, d_Unique.Length, l_Unique,
                "L_OptDateLimit", DefColType.COL_LONG, d_OptDateLimit, sizeof (UInt32), tmpShort,
                "C_DateLimit", DefColType.COL_CHAR, d_DateLimit, d_DateLimit.Length, l_DateLimit,
                "L_AuthValue", DefColType.COL_LONG, d_AuthValue, sizeof (UInt32), tmpShort,
                "C_Password", DefColType.COL_VCHAR, d_Password, d_Password.Length, l_Password,
                "L_Identify", DefColType.COL_LONG, d_Identify, sizeof (UInt32), tmpShort,
                "L_VerifyLevel", DefColType.COL_LONG, d_VerifyLevel, sizeof (UInt32), tmpShort,
                "C_AccessGroup", DefColType.COL_CHAR, d_AccessGroup, d_AccessGroup.Length, tmpShort,
                "L_Blacklist", DefColType.COL_LONG, d_blacklist, sizeof (UInt32), tmpShort,
                "L_ExceptPassback", DefColType.COL_LONG, d_exceptpassback, sizeof (UInt32), tmpShort,
                "L_Partition", DefColType.COL_LONG, d_Partition, sizeof (UInt32), tmpShort,
                "L_FaceIdentify", DefColType.COL_LONG, d_Face1toN, sizeof (UInt32), tmpShort,
                "B_DuressFinger", DefColType.COL_LVBINARY, d_DuressFinger, d_DuressFinger.Length, l_DuressFinger,
                "L_IrisIdentify", DefColType.COL_LONG, d_Iris1toN, sizeof (UInt32), tmpShort
                );
            if (u_Error == 0)
            {
                // Strings are cut to the lengths the read reported, not to the buffer sizes.
                string name = Common.GetString(d_Name, 0, BitConverter.ToInt32(l_Name, 0));
                string uniqueid = Common.GetString(d_Unique, 0, BitConverter.ToInt32(l_Unique, 0));
                string password = Common.GetString(d_Password, 0, BitConverter.ToInt32(l_Password, 0));
                var tempss = new byte[65];
                // With encryptedUserinfo at 1, name, unique ID and password are decrypted one at a
                // time through a 65-byte buffer cleared before each use, and NUL characters are
                // removed afterwards.
                if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                {
                    Array.Clear(tempss, 0, tempss.Length);
                    Seed256.RNativeAPI_DecrytoString(tempss, name);
                    name = Common.GetString(tempss);
                    name = name.Replace("\0", "");
                    Array.Clear(tempss, 0, tempss.Length);
                    Seed256.RNativeAPI_DecrytoString(tempss, uniqueid);
                    uniqueid = Common.GetString(tempss);
                    uniqueid = uniqueid.Replace("\0", "");
                    Array.Clear(tempss, 0, tempss.Length);
                    Seed256.RNativeAPI_DecrytoString(tempss, password);
                    password = Common.GetString(tempss);
                    password = password.Replace("\0", "");
                }

                pUserInfo.UserID = UserID;
                var pUser = new USER_PROPERTY();
                var pUserEx = new USER_PROPERTY_EX();
                var at = new byte[4];
                // Byte 0 of L_AuthValue sets the USER_PROPERTY flags and byte 1 the
                // USER_PROPERTY_EX flags; the admin flag comes from IsAdmin for this terminal and
                // user, not from the column.
                Common.memcpy(at, 0, d_AuthValue, 0, 4);
                pUser.SetByte(at[0]);
                pUserEx.SetByte(at[1]);
                pUser.admin = IsAdmin(TerminalID, UserID);

                var tempAuth = new byte[1];
                var tempAuth2 = new byte[1];
                Common.memcpy(tempAuth, 0, at[0], 0, 1);
                Common.memcpy(tempAuth2, 0, at[1], 0, 1);

                pUserInfo.User_Property(pUser);
                pUserInfo.User_PropertyEx(pUserEx);

                // Shifting left then right by 2 inside a byte clears the top two bits of byte 0,
                // and byte 1 becomes the high byte. With bytes 0xC5 and 0x01: 0xC5 becomes 0x05,
                // plus 0x01 << 8 gives 0x105 (261). GetUserPropertyFromAuthTypeEx2 turns that into
                // AuthTypeEx before GetUserPropertyFromAuthTypeEx adjusts pUserInfo.
                if (pUserEx.GetByte() == 1)
                {
                    tempAuth[0] = (byte) (tempAuth[0] << 2);
                    tempAuth[0] = (byte) (tempAuth[0] >> 2);

                    int iAuthType = tempAuth[0];
                    iAuthType += (tempAuth2[0] << 8);

                    pUserInfo.AuthTypeEx = GetUserPropertyFromAuthTypeEx2(iAuthType);

                    GetUserPropertyFromAuthTypeEx(pUserInfo);
                }
                else
                {
                    pUserInfo.AuthTypeEx = 0;
                }
                // Verify level and date-limit option are stored as bytes; Convert.ToByte throws
                // OverflowException for column values outside 0 to 255.
                pUserInfo.SecuLevel.SetVerify(Convert.ToByte(BitConverter.ToInt32(d_VerifyLevel, 0)));
                pUserInfo.OptDateLimit = Convert.ToByte(BitConverter.ToInt32(d_OptDateLimit, 0));
                // Flag groups are read, changed and written back through their setters; the
                // Access_Flag copy is written back only after the blacklist and passback flags are
                // set below.
                var tempUP = pUserInfo.User_Property();
                // Any nonzero value makes identify, Face1toN and Iris1toN true.
                tempUP.identify = Convert.ToBoolean(BitConverter.ToInt32(d_Identify, 0));
                pUserInfo.User_Property(tempUP);
                var tempAccessFlag = pUserInfo.Access_Flag();
                tempAccessFlag.Face1toN = Convert.ToBoolean(BitConverter.ToInt32(d_Face1toN, 0));
                tempAccessFlag.Iris1toN = Convert.ToBoolean(BitConverter.ToInt32(d_Iris1toN, 0));
                // C_DateLimit holds the start date at offset 0 and the end date at offset 8.
                pUserInfo.StartDate = Common.ConvertDateLimit(d_DateLimit, 0);
                pUserInfo.EndDate = Common.ConvertDateLimit(d_DateLimit, 8);
                // Fixed-size fields take truncated copies: at most 4 bytes of access group, 16 of
                // name, 20 of unique ID and 8 of password.
                Buffer.BlockCopy(d_AccessGroup, 0, pUserInfo.AccessGroup, 0, d_AccessGroup.Length > 4 ? 4 : d_AccessGroup.Length);
                byte[] tempB = Common.GetBytes(name);
                Buffer.BlockCopy(tempB, 0, pUserInfo.UserName, 0, tempB.Length >= 16 ? 16 : tempB.Length);
                tempB = Common.GetBytes(uniqueid);
                Buffer.BlockCopy(tempB, 0, pUserInfo.Unique, 0, tempB.Length >= 20 ? 20 : tempB.Length);
                tempB = Common.GetBytes(password);
                Buffer.BlockCopy(tempB, 0, pUserInfo.Password, 0, tempB.Length > 8 ? 8 : tempB.Length);
                // Blacklisting needs both the server-wide blacklist option at 1 and a column value
                // of exactly 1; otherwise the flag is cleared.
                if (SystemConfig.ServerConfig.Gerneral.blacklist == 1 && BitConverter.ToInt32(d_blacklist, 0) == 1)
                {
                    tempAccessFlag.blacklist = true;
                }
                else
                {
                    tempAccessFlag.blacklist = false;
                }
                // Only a column value of exactly 1 sets the passback exemption; every other value
                // clears it.
                if (BitConverter.ToInt32(d_exceptpassback, 0) == 1)
                {
                    tempAccessFlag.exceptpassback = true;
                }
                else
                {
                    tempAccessFlag.exceptpassback = false;
                }
                pUserInfo.Access_Flag(tempAccessFlag);
                // Partition is stored as a byte, with the same 0 to 255 limit as the verify level.
                pUserInfo.Partition = Convert.ToByte(BitConverter.ToInt32(d_Partition, 0));
            }
            return Marshal.SizeOf(pUserInfo);
        }
    }
}
