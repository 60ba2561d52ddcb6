/*
 * Handles replies that a terminal sends back while the form syncs data to it or downloads data
 * from it. Each reply is sorted by its header's Command byte. A typical branch stops timer_sync,
 * checks the error code, writes the result into column 3 of the lsvTerminal row at
 * m_TerminalCheckedIndex, saves an audit record, and then calls the next Send or Get method, so
 * each reply drives the next request. Access-log and audit-log downloads are paged: they use the
 * shared fields m_LogCount and m_LogBase, and they reuse the received header to ask for the next
 * batch of up to 64 records. Holiday downloads step through stages counted by m_ProcessingCount.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Timers;
using System.Text;
using dravalix.common;
using dravalix.common.converter;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.presentation.control;

namespace dravalix.presentation.view
{
    public partial class SyncTerminalFm : BasicStyle3Fm
    {

        /// <summary>
        /// Runs once for each received packet and reads only the header in e.PacketHeader. Most
        /// branches return after handling their command; a few commands are ignored outright.
        /// </summary>
        void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            DBFunction dbFunc;
            // In the log branches this same header object has its fields rewritten and is sent
            // back as the next request, instead of building a new one.
            PACKET_HEADER ph = e.PacketHeader;
            // Both user-send commands share one path: stop that terminal's resend timer, then
            // continue the user download.
            if (ph.Command == (byte)SocketManager.CMD.SEND_USER3 || ph.Command == (byte)SocketManager.CMD.SEND_USER3_FACE)
            {
                // _syncLock holds the timer lookup and UserDownload together, so two user replies
                // handled under this lock run one after the other, never interleaved.
                lock (_syncLock)
                {
                    // Only terminals that have an entry in m_multiSendTimer have a timer to stop;
                    // other terminal IDs go straight to UserDownload.
                    if (m_multiSendTimer.ContainsKey(ph.TerminalID))
                    {
                        SafeCallMethod.SafeInvoke(this, s =>
                            {
                                m_multiSendTimer[ph.TerminalID].Stop();
                            });
                    }
                    // UserDownload gets the reply header and runs while the lock is still held.
                    UserDownload(ph);
                }
                return;
            }

            // These notification commands are dropped here, and timer_sync is left running.
            if (ph.Command == (byte)SocketManager.CMD.NOTIFY_ACCESSLOG1)
            {
                return;
            }
            if (ph.Command == (byte)SocketManager.CMD.NOTIFY_STATUS)
            {
                return;
            }

            //卡机箱
            if (ph.Command == (byte)SocketManager.CMD.SEND_CARDLAYOUT)
            {

                // Stopping timer_sync first means the reply arrives before any later step runs, so
                // the rest of this branch is not raced by the timer.
                SafeCallMethod.SafeInvoke(this, l =>
                {
                    timer_sync.Stop();
                });

                // Success is judged by the first error-code character alone. For example, a code
                // of "0012" still counts as success here.
                if (ph.ErrorCode[0] == '0')
                {
                    SafeCallMethod.SafeInvoke(this, l =>
                    {
                        // Column 3 of the checked terminal's row is the status column that every
                        // branch in this handler writes to.
                        lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS);
                    });
                    dbFunc = new DBFunction();
                    // Param1 picks the card-type label for the audit record: 0 is "Standard Card",
                    // 1 is "FP Card", and any other value saves no record.
                    switch (ph.Param1)
                    {
                        case 0:
                            // The terminal label pads the ID with zeros to tidCipher digits. For
                            // example, terminal 7 with tidCipher 4 gives "AC0007".
                            dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL_CONTROL, LOG.DETAIL_SET_CARD_LAYOUT, LOG.PROC_SEND,
                                "AC" + ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "Standard Card"
                            );
                            break;
                        case 1:
                            dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL_CONTROL, LOG.DETAIL_SET_CARD_LAYOUT, LOG.PROC_SEND,
                                "AC" + ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "FP Card");
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Error text is the LAN_989 message followed by the raw code, for example
                    // "<message>(Error:0012)".
                    string strStatus = string.Format("{0}(Error:{1})", MultiLanguage.GetText(MultiLanUnique.LAN_989), Common.GetString(ph.ErrorCode));
                    SafeCallMethod.SafeInvoke(this, l =>
                    {
                        lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strStatus;
                    });
                }

                
                // SendCardLayoutData runs after success and after error alike. Unlike most
                // branches, this one has no return, so control goes on into the command checks
                // below.
                SafeCallMethod.SafeInvoke(this, l =>
                    {
                        SendCardLayoutData();
                       
                    }); 
            }
            //节假日下载
            if (ph.Command == (byte)SocketManager.CMD.SEND_ACCESSINFO)
            {
                // Holiday and access-info replies move through stages; each stage's reply triggers
                // the send for the next kind of data.
                SafeCallMethod.SafeInvoke(this, l =>
                    {
                        timer_sync.Stop();
                    }); 
                // On success, only Param3[0] == 1 leads to any work; Param3[0] of 0, or any other
                // value, leaves the status and timer as they are.
                if (ph.ErrorCode[0] == '0')
                {
                    string strState = "";

                    switch (ph.Param3[0])
                    {
                        case 0:
                            break;
                        case 1:
                            // Param3[1] is the stage just answered. Stage 0 starts
                            // SendHolidaysData, 1 starts SendAccessTimeData, 2 starts
                            // SendAccessGroupData, and 3 finishes with SendTimezoneData.
                            switch (ph.Param3[1])
                            {
                                case 0:
                                    SafeCallMethod.SafeInvoke(this, l =>
                                        {
                                            SendHolidaysData();
                                        }); 
                                    // The counter goes up once per stage. For example, with
                                    // m_ProcessCount at 3, stages 0, 1 and 2 show "1/3", "2/3" and
                                    // "3/3".
                                    m_ProcessingCount++;
                                    strState = string.Format("{0}/{1}", m_ProcessingCount, m_ProcessCount);

                                    SafeCallMethod.SafeInvoke(this, l =>
                                        {
                                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strState;
                                        }); 
                                    dbFunc = new DBFunction();
                                    dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL_CONTROL, LOG.DETAIL_HOLIDAY, LOG.PROC_SEND,
                                        "AC" + ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "");
                                    break;
                                case 1:
                                    SafeCallMethod.SafeInvoke(this, l =>
                                        {
                                            SendAccessTimeData();
                                        }); 
                                    m_ProcessingCount++;
                                    strState = string.Format("{0}/{1}", m_ProcessingCount, m_ProcessCount);

                                    SafeCallMethod.SafeInvoke(this, l =>
                                        {
                                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strState;
                                        }); 

                                    dbFunc = new DBFunction();
                                    dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL_CONTROL, LOG.DETAIL_ACCESSTIME, LOG.PROC_SEND,
                                        "AC" + ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "");
                                    break;
                                case 2:
                                    SafeCallMethod.SafeInvoke(this, l =>
                                        {
                                            SendAccessGroupData();
                                        }); 
                                    m_ProcessingCount++;
                                    strState = string.Format("{0}/{1}", m_ProcessingCount, m_ProcessCount);

                                    SafeCallMethod.SafeInvoke(this, l =>
                                        {
                                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strState;
                                        }); 

                                    dbFunc = new DBFunction();
                                    dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL_CONTROL, LOG.DETAIL_ACCESSGROUP, LOG.PROC_SEND,
                                        "AC" + ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "");
                                    break;
                                case 3:
                                    // The final stage shows success instead of a count, then calls
                                    // SendTimezoneData inside the same invoked block.
                                    SafeCallMethod.SafeInvoke(this, l =>
                                        {
                                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS);

                                            SendTimezoneData();

                                        });
                                    dbFunc = new DBFunction();
                                    dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL_CONTROL, LOG.DETAIL_TIMEZONE, LOG.PROC_SEND,
                                        "AC" + ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "");
                                    // The counter is reset only here, so the next terminal's
                                    // holiday sync starts again from "1/…".
                                    m_ProcessingCount = 0;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // On error the status shows the code, and SendTimezoneData is called just as
                    // at the end of stage 3. m_ProcessingCount is not reset on this path.
                    string strStatus = string.Format("{0}(Error:{1})", MultiLanguage.GetText(MultiLanUnique.LAN_989), Common.GetString(ph.ErrorCode));

                    SafeCallMethod.SafeInvoke(this, l =>
                        {
                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strStatus;

                            // Runs in the same invoked block as the status update, so the status
                            // is written before the next send starts.
                            SendTimezoneData();
                        });
                }
                return;
            }
            //记录下载
            if (ph.Command == (byte)SocketManager.CMD.SEND_ACCESSLOG)
            {

                // The access-log download uses timer_log as well as timer_sync. Both are stopped
                // here, and only the branch that asks for another batch starts timer_log again.
                SafeCallMethod.SafeInvoke(this, l =>
                    {
                        timer_log.Stop();
                    });

                SafeCallMethod.SafeInvoke(this, l =>
                {
                    timer_sync.Stop();
                });
                if (ph.ErrorCode[0] == '0')
                {
                    // Param3[0] is the phase of the download. 1 means the terminal replied with
                    // the record count, 2 means it replied with a batch, and 3 means it confirmed
                    // the end.
                    switch (ph.Param3[0])
                    {
                        case 0:
                            break;
                        case 1:
                            // Param2 of the count reply is the total number of records; all later
                            // progress is shown against it as "base/count".
                            m_LogCount = ph.Param2;

                            if (m_LogCount > 0)
                            {
                                string strStatus = string.Format("0/{0}", m_LogCount);

                                SafeCallMethod.SafeInvoke(this, l =>
                                    {
                                        lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strStatus;
                                        // GetTerminalAccessLogData runs only when there is at
                                        // least one record, and it runs after the "0/count" status
                                        // is shown.
                                        GetTerminalAccessLogData();
                                    });
                            }
                            else
                            {
                                // With no records, both counters are cleared and
                                // GetTerminalAccessLogCount is called again straight away, without
                                // asking for any batch.
                                string strStatus = "0/0";

                                SafeCallMethod.SafeInvoke(this, l =>
                                    {
                                        lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strStatus;

                                    });
                                m_LogCount = 0;
                                m_LogBase = 0;

                                SafeCallMethod.SafeInvoke(this, l =>
                                        {
                                            GetTerminalAccessLogCount();
                                        });
                            }
                            break;
                        case 2:
                            // A batch that ends at or before the current m_LogBase is a duplicate
                            // or late reply, unless it is an empty batch starting at m_LogBase.
                            // It is ignored so progress never moves backward and
                            // the same range is not requested twice.
                            if (m_LogBase >= ph.Param1 + ph.Param2 && !(ph.Param2 == 0 && ph.Param1 == m_LogBase))
                            {
                                break;
                            }

                            // The new base is the first record of the batch plus its size. For
                            // example, Param1 64 and Param2 64 give base 128.
                            m_LogBase = ph.Param1 + ph.Param2;
                            string strState = string.Format("{0}/{1}", m_LogBase, m_LogCount);

                            SafeCallMethod.SafeInvoke(this, l =>
                                {
                                    lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strState;

                                });

                            // Param3[2] of the next request comes from chkPicture: 0 when it is
                            // checked, 1 when it is not. It is set before the empty-batch check,
                            // but it is only sent when another request follows.
                            if (chkPicture.Checked)
                            {
                                ph.Param3[2] = 0;
                            }
                            else
                            {
                                ph.Param3[2] = 1;
                            }

                            // An empty batch that passed the check above stops the download here.
                            // The status shows "EmptyRecord", the retry button appears, and no
                            // further request or timer start follows.
                            if (ph.Param2 == 0)
                            {
                                string strStatus = string.Format("{0}/{1}(Error:{2})", m_LogBase, m_LogCount, "EmptyRecord");

                                SafeCallMethod.SafeInvoke(this, l =>
                                    {
                                        lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strStatus;
                                        btnReTry.Visible = true;

                                    });
                                break;
                            }

                            // With count 150, replies move the base 0→64→128→150. The request
                            // after base 128 asks for 22 records, and at base 150 the else branch
                            // sends the end marker.
                            if (m_LogCount > m_LogBase)
                            {
                                // Start mark, client ID and the form's m_TerminalID are written
                                // again so the outgoing header addresses the terminal this form is
                                // downloading from.
                                ph.Start = SocketManager.START_MARK;
                                ph.Command = (byte)SocketManager.CMD.SEND_ACCESSLOG;
                                ph.ClientID = SystemConfig.CID;
                                ph.TerminalID = m_TerminalID;
                                ph.Param1 = m_LogBase;
                                // The batch size is the smaller of 64 and the records still left.
                                // For example, count 150 at base 128 leaves 22, so Param2 becomes
                                // 22.
                                if ((m_LogCount - m_LogBase) > 64)
                                {
                                    ph.Param2 = 64;
                                }
                                else
                                {
                                    ph.Param2 = m_LogCount - m_LogBase;
                                }
                                // Phase 2 asks the terminal for the batch that starts at Param1
                                // with Param2 records.
                                ph.Param3[0] = 2;
                                byte[] p;
                                // With no m_accDate set, an empty extra block is used. Otherwise
                                // the date structure is serialized into p.
                                if (m_accDate == null)
                                {
                                    p = new byte[0];
                                }
                                else
                                {
                                    p = DataManager.StructToByte(m_accDate);
                                }

                                // Only log type 3 declares the date block in the header, with its
                                // marshalled size and checksum. For other types the header
                                // declares no extra data.
                                if (m_LogType == 3)
                                {
                                    ph.ExtraDataLen = (ushort)Marshal.SizeOf(new Access_Date());
                                    ph.ExtraCheckSum = DataManager.GetExtraCheckSum(p);
                                }
                                else
                                {
                                    ph.ExtraDataLen = 0;
                                    ph.ExtraCheckSum = 0;
                                }
                                // The header checksum is computed on the serialized header after
                                // the batch, extra-length and extra-checksum fields are set, so
                                // those values are in the bytes it is given.
                                ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));

                                // The header and p are passed together. For log types other than
                                // 3, the header still declares a zero-length extra block.
                                SocketManager.Client.SendMessage(DataManager.StructToByte(ph), p, false);

                                // Both timers start only after the request is sent, so each batch
                                // request starts its own wait.
                                SafeCallMethod.SafeInvoke(this, l =>
                                    {
                                        timer_sync.Start();
                                        timer_log.Start();

                                    });
                            }
                            else
                            {
                                // Once the base reaches the count, phase 3 tells the terminal the
                                // download is finished. No extra data is declared and Param1 and
                                // Param2 are left as the reply set them.
                                ph.Start = SocketManager.START_MARK;
                                ph.Command = (byte)SocketManager.CMD.SEND_ACCESSLOG;
                                ph.ClientID = SystemConfig.CID;
                                ph.TerminalID = m_TerminalID;
                                // The terminal answers this phase-3 request with a phase-3 reply,
                                // which the case 3 branch below handles.
                                ph.Param3[0] = 3;
                                ph.ExtraDataLen = 0;

                                ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
                                ph.ExtraCheckSum = 0;
                                SocketManager.Client.SendMessage(DataManager.StructToByte(ph), false);
                                SafeCallMethod.SafeInvoke(this, l =>
                                    {
                                        timer_sync.Start();
                                    });
                            }
                            break;
                        case 3:
                            // The end confirmation clears both counters before
                            // GetTerminalAccessLogCount, so a fresh download starts from
                            // "0/count".
                            m_LogCount = 0;
                            m_LogBase = 0;

                            SafeCallMethod.SafeInvoke(this, l =>
                                {
                                    GetTerminalAccessLogCount();
                                });
                            break;
                        default:
                            break;
                    }

                }
                else
                {
                    // The checked index is saved before the count call, because the status update
                    // and the count call both run later inside invoked blocks.
                    int CheckedIndex = m_TerminalCheckedIndex;
                    string strStatus = string.Format("{0}(Error:{1})", MultiLanguage.GetText(MultiLanUnique.LAN_989), Common.GetString(ph.ErrorCode));

                    SafeCallMethod.SafeInvoke(this, l =>
                        {
                            // This reads m_TerminalCheckedIndex when the block runs, not the saved
                            // CheckedIndex.
                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strStatus;
                        }); 

                    SafeCallMethod.SafeInvoke(this, l =>
                    {
                        // When the call returns 1, the saved index is written back and the retry
                        // button shown. The checked index then points at the failed row, whatever
                        // the call did to it.
                        int count = GetTerminalAccessLogCount();
                        if (count == 1)
                        {
                            btnReTry.Visible = true;
                            m_TerminalCheckedIndex = CheckedIndex;
                        }
                    });
                }
                return;
            }

            //审计下载
            if (ph.Command == (byte)SocketManager.CMD.NOTIFY_AUDITLOG)
            {
                // The audit-log download runs the same three phases as the access-log download. It
                // does not use timer_log, sends no extra data and has no duplicate-batch check.
                SafeCallMethod.SafeInvoke(this, l =>
                {
                    timer_sync.Stop();
                });

                if (ph.ErrorCode[0] == '0')
                {
                    switch (ph.Param3[0])
                    {
                        case 0:
                            break;
                        case 1:
                            // As with access logs, Param2 of the phase-1 reply is the total number
                            // of audit records; a count of 0 clears the counters and asks for the
                            // count again.
                            m_LogCount = ph.Param2;

                            if (m_LogCount > 0)
                            {
                                string strStatus = string.Format("0/{0}", m_LogCount);

                                SafeCallMethod.SafeInvoke(this, l =>
                                        {
                                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strStatus;
                                            GetTerminalAuditLogData();
                                        });
                                
                            }
                            else
                            {
                                string strStatus = "0/0";

                                SafeCallMethod.SafeInvoke(this, l =>
                                    {
                                        lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strStatus;

                                    });
                                m_LogCount = 0;
                                m_LogBase = 0;

                                SafeCallMethod.SafeInvoke(this, l =>
                                        {
                                            GetTerminalAuditLogCount();
                                        });
                                
                            }
                            break;
                        case 2:
                            // No stale-reply check here: a late or repeated batch reply moves
                            // m_LogBase to its own end, even if that is lower than the current
                            // value.
                            m_LogBase = ph.Param1 + ph.Param2;
                            string strState = string.Format("{0}/{1}", m_LogBase, m_LogCount);
                            SafeCallMethod.SafeInvoke(this, l =>
                                {
                                    lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strState;

                                });

                            // Batches are limited to 64 records as in the access-log path. For
                            // example, 100 records are fetched as 64 and then 36, and the end
                            // marker follows.
                            if (m_LogCount > m_LogBase)
                            {
                                ph.Start = SocketManager.START_MARK;
                                ph.Command = (byte)SocketManager.CMD.NOTIFY_AUDITLOG;
                                ph.ClientID = SystemConfig.CID;
                                ph.TerminalID = m_TerminalID;
                                ph.Param1 = m_LogBase;
                                if ((m_LogCount - m_LogBase) > 64)
                                {
                                    ph.Param2 = 64;
                                }
                                else
                                {
                                    ph.Param2 = m_LogCount - m_LogBase;
                                }
                                ph.Param3[0] = 2;
                                // Audit requests never carry extra data, so both extra fields are
                                // zero. ExtraCheckSum is cleared only after the header checksum is
                                // computed.
                                ph.ExtraDataLen = 0;
                                ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
                                ph.ExtraCheckSum = 0;
                                SocketManager.Client.SendMessage(DataManager.StructToByte(ph), false);

                                SafeCallMethod.SafeInvoke(this, l =>
                                    {
                                        timer_sync.Start();
                                    });
                            }
                            else
                            {
                                ph.Start = SocketManager.START_MARK;
                                ph.Command = (byte)SocketManager.CMD.NOTIFY_AUDITLOG;
                                ph.ClientID = SystemConfig.CID;
                                ph.TerminalID = m_TerminalID;
                                ph.Param3[0] = 3;
                                ph.ExtraDataLen = 0;

                                ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
                                ph.ExtraCheckSum = 0;
                                SocketManager.Client.SendMessage(DataManager.StructToByte(ph), false);
                                SafeCallMethod.SafeInvoke(this, l =>
                                   {
                                       timer_sync.Start();
                                   });
                            }
                            break;
                        case 3:
                            // The end confirmation resets the counters and asks for the audit
                            // count again, as in the access-log path.
                            m_LogCount = 0;
                            m_LogBase = 0;
                            SafeCallMethod.SafeInvoke(this, l =>
                                {
                                    GetTerminalAuditLogCount();
                                });
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    string strStatus = string.Format("{0}(Error:{1})", MultiLanguage.GetText(MultiLanUnique.LAN_989), Common.GetString(ph.ErrorCode));

                    SafeCallMethod.SafeInvoke(this, l =>
                        {
                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strStatus;
                        }); 

                    // On error the count is asked for again straight away. Unlike the other
                    // follow-up calls, this one is not passed through SafeInvoke.
                    GetTerminalAuditLogCount();
                }

                return;
            }
            //门禁参数下载
            if (ph.Command == (byte)SocketManager.CMD.SEND_CONFIG_EX || ph.Command == (byte)SocketManager.CMD.SEND_MEALCONFIG)
            {
                // Config and meal-config replies share one path. The status shows success or the
                // error, and SendOptionData runs either way; no audit record is saved.
                SafeCallMethod.SafeInvoke(this, l =>
                    {
                        timer_sync.Stop();
                    });
                if (ph.ErrorCode[0] == '0')
                {
                    SafeCallMethod.SafeInvoke(this, l =>
                        {
                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS);

                        });
                }
                else
                {
                    string strStatus = string.Format("{0}(Error:{1})", MultiLanguage.GetText(MultiLanUnique.LAN_989), Common.GetString(ph.ErrorCode));

                    SafeCallMethod.SafeInvoke(this, l =>
                        {
                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strStatus;
                        }); 
                }



                SafeCallMethod.SafeInvoke(this, l =>
                    {
                        // SendOptionData runs after both success and error.
                        SendOptionData(); 
                    }); 

                return;
            }
            //门禁参数下载
            if (ph.Command == (byte)SocketManager.CMD.SEND_SIREN || ph.Command == (byte)SocketManager.CMD.SEND_ALL_NOTICE)
            {

                // Siren and notice replies follow the same pattern, moving on to SendSirenData
                // whatever the error code is.
                SafeCallMethod.SafeInvoke(this, l =>
                    {
                        timer_sync.Stop();
                    }); 
                if (ph.ErrorCode[0] == '0')
                {
                    SafeCallMethod.SafeInvoke(this, l =>
                        {
                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS);

                        });
                }
                else
                {
                    string strStatus = string.Format("{0}(Error:{1})", MultiLanguage.GetText(MultiLanUnique.LAN_989), Common.GetString(ph.ErrorCode));

                    SafeCallMethod.SafeInvoke(this, l =>
                        {
                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strStatus;
                        });
                }



                SafeCallMethod.SafeInvoke(this, l =>
                    {
                        SendSirenData(); 
                    });
                return;
            }
            //软件版本号下载
            if (ph.Command == (byte)SocketManager.CMD.REQUEST_FWVERSION)
            {
                // Firmware-version replies are ignored here, and timer_sync keeps running.
                return;
            }

            // Wiegand-format replies save an audit record labelled by Param3[1]: 2 is "In", 1 is
            // "Out", and any other value saves no record.
            if (ph.Command == (byte)SocketManager.CMD.WIEGAND_FORMAT)
            {
                SafeCallMethod.SafeInvoke(this, l =>
                    {
                        timer_sync.Stop();
                    });
                if (ph.ErrorCode[0] == '0')
                {
                    SafeCallMethod.SafeInvoke(this, l =>
                        {
                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS);

                        });
                    dbFunc = new DBFunction();
                    if (ph.Param3[1] == 2)
                    {
                        dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL_CONTROL, LOG.DETAIL_SET_WIEGAND_FORMAT, LOG.PROC_SEND,
                            "AC" + ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "In");
                    }
                    else if (ph.Param3[1] == 1)
                    {
                        dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL_CONTROL, LOG.DETAIL_SET_WIEGAND_FORMAT, LOG.PROC_SEND,
                            "AC" + ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "Out");
                    }
                }
                else
                {
                    string strStatus = string.Format("{0}(Error:{1})", MultiLanguage.GetText(MultiLanUnique.LAN_989), Common.GetString(ph.ErrorCode));

                    SafeCallMethod.SafeInvoke(this, l =>
                        {
                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strStatus;
                        });
                }

                SafeCallMethod.SafeInvoke(this, l =>
                    {
                        // SendWiegandFormat runs after both success and error.
                        SendWiegandFormat();
                    });
                return;
            }
            // Group-shift replies stop timer_sync first, then handle only Param3[0] == 1.
            if (ph.Command == (byte)SocketManager.CMD.SEND_GROUPSHIFT)
            {
                SafeCallMethod.SafeInvoke(this, l =>
                {
                    timer_sync.Stop();
                });
                // For any other phase, the handler returns before updating the status or calling
                // SendAccessShiftSchedule, so the sequence waits for a later reply.
                if (ph.Param3[0] != 1)
                {
                    return;
                }
                if (ph.ErrorCode[0] == '0')
                {
                    SafeCallMethod.SafeInvoke(this, l =>
                        {
                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS);

                        });
                    dbFunc = new DBFunction();
                    dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL_CONTROL, LOG.DETAIL_ANTIPASSBACK, LOG.PROC_SEND,
                        "AC" + ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "");
                }
                else
                {
                    string strStatus = string.Format("{0}(Error:{1})", MultiLanguage.GetText(MultiLanUnique.LAN_989), Common.GetString(ph.ErrorCode));

                    SafeCallMethod.SafeInvoke(this, l =>
                        {
                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strStatus;
                        }); 
                }

                SafeCallMethod.SafeInvoke(this, l =>
                    {
                        SendAccessShiftSchedule();
                    });
                return;
            }
            // Lock-control replies show the result, save one audit record on success, and always
            // go on to SendTerminalLockControl.
            if (ph.Command == (byte)SocketManager.CMD.TERMINAL_LOCK_CONTROL)
            {
                SafeCallMethod.SafeInvoke(this, l =>
                    {
                        timer_sync.Stop();
                    });

                if (ph.ErrorCode[0] == '0')
                {
                    SafeCallMethod.SafeInvoke(this, l =>
                        {
                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS);

                        });
                    dbFunc = new DBFunction();
                    dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL_CONTROL, LOG.DETAIL_LOCKDOWN, LOG.PROC_SEND,
                        "AC" + ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "");
                }
                else
                {
                    string strStatus = string.Format("{0}(Error:{1})", MultiLanguage.GetText(MultiLanUnique.LAN_989), Common.GetString(ph.ErrorCode));

                    SafeCallMethod.SafeInvoke(this, l =>
                        {
                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strStatus;
                        }); 
                }

                SafeCallMethod.SafeInvoke(this, l =>
                    {
                        SendTerminalLockControl();
                    });
                return;
            }
            if (ph.Command == (byte)SocketManager.CMD.SET_EMERGENCY)
            {
                SafeCallMethod.SafeInvoke(this, l =>
                    {
                        timer_sync.Stop();
                    });
                if (ph.ErrorCode[0] == '0')
                {
                    SafeCallMethod.SafeInvoke(this, l =>
                        {
                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS);

                        });
                    dbFunc = new DBFunction();
                    // Param3[0] tells setting the emergency (1) from resetting it (0) in the audit
                    // record; other values save no record.
                    if (ph.Param3[0] == 1)
                    {
                        dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL_CONTROL, LOG.LOG_EMERGENCY, LOG.PROC_SEND,
                            "AC" + ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "");
                    }
                    else if (ph.Param3[0] == 0)
                    {
                        dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL_CONTROL, LOG.DETAIL_RESET_EMERGENCY, LOG.PROC_SEND,
                            "AC" + ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "");
                    }
                }
                else
                {
                    string strStatus = string.Format("{0}(Error:{1})", MultiLanguage.GetText(MultiLanUnique.LAN_989), Common.GetString(ph.ErrorCode));

                    SafeCallMethod.SafeInvoke(this, l =>
                        {
                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strStatus;
                        }); 
                }



                SafeCallMethod.SafeInvoke(this, l =>
                    {
                        SendSetEmergency();
                    });
                return;
            }
            
            // Door-open replies are the only ones here that need the whole error code to be
            // "0000". A code such as "0012", which counts as success in the other branches, is
            // treated as an error here.
            if (ph.Command == (byte)SocketManager.CMD.SEND_OPENDOOR)
            {
                SafeCallMethod.SafeInvoke(this, l =>
                    {
                        timer_sync.Stop();
                    });
                if (Common.GetString(ph.ErrorCode) == "0000")
                {
                    SafeCallMethod.SafeInvoke(this, l =>
                        {
                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS);
                        }); 

                    dbFunc = new DBFunction();
                    // Param2 picks the action recorded: 0 is open, 1 is unlock and 2 is lock; any
                    // other value saves no record.
                    if (ph.Param2 == 0)
                    {
                        dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL_CONTROL, LOG.DETAIL_OPEN, LOG.PROC_SEND,
                            "AC" + ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "");
                    }
                    else if (ph.Param2 == 1)
                    {
                        dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL_CONTROL, LOG.DETAIL_UNLOCK, LOG.PROC_SEND,
                            "AC" + ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "");
                    }
                    else if (ph.Param2 == 2)
                    {
                        dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL_CONTROL, LOG.DETAIL_LOCK, LOG.PROC_SEND,
                            "AC" + ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "");
                    }
                }
                else
                {
                    string strStatus = string.Format("{0}(Error:{1})", MultiLanguage.GetText(MultiLanUnique.LAN_989), Common.GetString(ph.ErrorCode));

                    SafeCallMethod.SafeInvoke(this, l =>
                        {
                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strStatus;
                        }); 
                }



                // SendDoorOpen runs after both success and error. This last branch ends the method
                // without a return statement.
                SafeCallMethod.SafeInvoke(this, l =>
                    {
                        SendDoorOpen();
                    });
            }
        }

    }
}
