/*
 * Event handlers of the visitor detail form. They take a visitor photo, either through a webcam
 * option dialog or through the embedded capture control with a one-second countdown timer. They
 * end or blacklist a visit by updating the database and the in-memory caches, then notifying the
 * owner through onUpdate. They edit the fingerprint, card and mobile-key credentials and check
 * which combinations of authentication types are allowed. Mobile-key discard and status requests
 * go to the server as PACKET_HEADER messages, and Client_onClientInfo handles the replies. The
 * change flags m_ChangedFinger and m_ChangedRFID are set by the credential handlers and read when
 * a modify broadcast is sent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.IO;

using static UNIONCOMM.SDK.UCBioBSP.UCBioAPI;
using static UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Export;
using static UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type;

using dravalix.common;
using dravalix.common.converter;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.datamodel;
using dravalix.presentation.view.employee;
using System.Threading;

namespace dravalix.presentation.view.visitor
{
    public partial class InfoVisitorFm : BasicStyle3Fm
    {
        /// <summary>
        /// Picks one of two capture paths depending on whether DirectShowLib-2005.dll sits in the
        /// startup folder: a modal webcam dialog that returns an encoded image, or the embedded
        /// webcam control driven by a countdown timer.
        /// </summary>
        private void btnCamInput_Click(object sender, EventArgs e)
        {
            string str = string.Format("{0}\\DirectShowLib-2005.dll", Global.StartupPath);
            if (File.Exists(str))
            {
                WebCamOptionFm fm = new WebCamOptionFm();
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    // A dialog that returns OK without an image leaves the current picture
                    // untouched.
                    if (fm.ImageBuffer == null) return;

                    MemoryStream ms = new MemoryStream(fm.ImageBuffer);
                    Bitmap originalImage = new Bitmap(ms);

                    // The captured frame is scaled into a fixed 160x120 bitmap with bicubic
                    // filtering, whatever the source size; only this thumbnail is put on the
                    // picture box.
                    Bitmap thumbnail = new Bitmap(160, 120);
                    using (Graphics graphics = Graphics.FromImage(thumbnail))
                    {
                        graphics.SmoothingMode = SmoothingMode.HighQuality;
                        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        graphics.DrawImage(originalImage, new Rectangle(0, 0, 160, 120));
                    }

                    picVisitorPicture.Image = thumbnail;
                }
            }
            else //using .Net
            {
                // Stops any countdown still running from an earlier click before a new one starts.
                timerCapCapture.Stop();

                // The capture size follows the picture box, so frames delivered through
                // webCamCapture1_ImageCaptured fill it without scaling.
                webCamCapture1.CaptureHeight = picVisitorPicture.Height;
                webCamCapture1.CaptureWidth = picVisitorPicture.Width;

                // With no camera attached Start throws; the message is shown and no countdown runs.
                try
                {
                    webCamCapture1.Start(0);
                }
                catch (InvalidOperationException ex)
                {
                    log.Error(ex.Message);
                    MessageBoxEx.Show(ex.Message);
                    return;
                }

                // Each click builds a fresh one-second timer. With the counter at 6, the ticks
                // show 5, 4, 3, 2, 1 and 0, and the capture stops on the sixth tick.
                timerCapCapture = new System.Windows.Forms.Timer();
                timerCapCapture.Interval = 1000;
                timerCapCapture.Tick += new EventHandler(timerCapCapture_Tick);
                nCapCaputeTick = 6;
                timerCapCapture.Start();
            }
        }

        /// <summary>
        /// Each frame from the capture control replaces the picture, so the frame shown when the
        /// countdown stops is the one that stays.
        /// </summary>
        private void webCamCapture1_ImageCaptured(object source, dravalix.controls.WebcamEventArgs e)
        {
            picVisitorPicture.Image = e.WebCamImage;
        }

        /// <summary>
        /// Draws the remaining seconds straight onto the picture box. When the counter reaches
        /// zero, it stops both the timer and the capture.
        /// </summary>
        private void timerCapCapture_Tick(object sender, EventArgs e)
        {
            nCapCaputeTick--;
            using (SolidBrush fontBrush = new SolidBrush(Color.BlueViolet))
            {
                string str = string.Format("{0}", nCapCaputeTick);
                Font font = new Font("Arial", 32);
                StringFormat format = new StringFormat();
                format.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                Graphics g;

                // Text drawn through CreateGraphics is not kept by the control, so the next frame
                // or repaint erases it.
                g = picVisitorPicture.CreateGraphics();
                g.DrawString(str,
                            font,
                            fontBrush,
                            new PointF((picVisitorPicture.Width / 2) + 20, (picVisitorPicture.Height / 2) - 20),
                            format);
                font.Dispose();
                g.Dispose();
            }

            if (nCapCaputeTick == 0)
            {
                timerCapCapture.Stop();

                webCamCapture1.Stop();
                // The refresh repaints the box from its Image, which clears the last drawn digit
                // and leaves only the final frame.
                picVisitorPicture.Refresh();
            }
        }

        /// <summary>
        /// Ends a visit. The visitor is deleted from the database and both caches, and then a row
        /// is written to the tVisited history table.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            // CheckValidInput is run in DELETE mode; if it fails, nothing is changed.
            if (!CheckValidInput(JOB.DELETE)) return;

            d_id = Convert.ToInt32(txtID.Text);
            // Both cached records are fetched before they are removed below, because the history
            // row is built from their fields afterwards.
            User user = SystemConfig.UserInfo.GetUser(d_id);
            Visitor visitor = SystemConfig.VisitorInfo.GetVisitor(d_id);
            if (user == null || visitor == null)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LID_TEXT_NO_DATA_PROCESS));
                return;
            }

            DBFunction dbfunc = new DBFunction();
            if (dbfunc.DBDeleteVisitor(d_id))
            {
                // The caches are only cleared after DBDeleteVisitor succeeds, so a failed delete
                // leaves the list and the database in agreement.
                SystemConfig.UserInfo.Remove(d_id);
                SystemConfig.VisitorInfo.Remove(d_id);
                if (onUpdate != null)
                {
                    onUpdate(JOB.DELETE, d_id);
                }

                // C_LastDate gets today's date as an eight-digit year, month and day string.
                DateTime dtToday = System.DateTime.Now;
                string dt_curdate = dtToday.ToString("yyyyMMdd");

                // Writes ten columns, each given as a name, type, value and byte length. The count
                // argument must match the number of column groups that follow.
                byte rv = SocketManager.UDBClient.dbRecordWrite("tVisited", 10,
                                                "C_Name", UDBClient.DefColType.COL_VCHAR, user.Name, Common.GetLength(user.Name),
                                                "C_Unique", UDBClient.DefColType.COL_VCHAR, user.Unique, Common.GetLength(user.Unique),
                                                "C_Regdate", UDBClient.DefColType.COL_CHAR, user.RegDate, Common.GetLength(user.RegDate),
                                                "C_LastDate", UDBClient.DefColType.COL_CHAR, dt_curdate, Common.GetLength(dt_curdate),
                                                "C_Company", UDBClient.DefColType.COL_CHAR, visitor.Company, Common.GetLength(visitor.Company),
                                                "C_Info", UDBClient.DefColType.COL_CHAR, visitor.Info, Common.GetLength(visitor.Info),
                                                "C_Phone", UDBClient.DefColType.COL_CHAR, visitor.Phone, Common.GetLength(visitor.Phone),
                                                "C_Email", UDBClient.DefColType.COL_CHAR, visitor.Email, Common.GetLength(visitor.Email),
                                                "C_Address", UDBClient.DefColType.COL_CHAR, visitor.Address, Common.GetLength(visitor.Address),
                                                "C_Remark", UDBClient.DefColType.COL_CHAR, visitor.Remark, Common.GetLength(visitor.Remark)
                                );
                // A failed history write is only logged. The visitor is already deleted, so the
                // success message and Close still follow.
                if (rv != 0)
                {
                    log.Error("[W:tVisited] Fail to Finish Visitor");
                }
            }
            else
            {
                // The visitor was not removed, so the form stays open.
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MID_COMMON_FailProcess));
                return;
            }
            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LID_TEXT_COMPLETE_PROCESS));
            Close();
        }

        private void cbRegLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty combo text maps to security level 0. Otherwise the selected index is
            // shifted by one, so index 2 gives level 3.
            Global.BioAPI_initInfo0.SecurityLevelForEnroll = string.IsNullOrEmpty(cbRegLevel.Text) ? 0 : (uint)(cbRegLevel.SelectedIndex + 1);

            // The new level only takes effect once the whole init-info structure is pushed back
            // through SetInitInfo.
            uint ret = Global.ucBioAPI.SetInitInfo(Global.BioAPI_initInfo0);
            if (ret != 0)
            {
                BSPErrorMsg("Failed to set init information!", ret);
            }
        }

        private void BSPErrorMsg(string szMsg, uint err)
        {
            // The error code is shown in lowercase hex, so err 261 reads "(Error : 0x105)".
            string msg = string.Format("{0} (Error : 0x{1:x})", szMsg, err);
            MessageBoxEx.Show(msg);
        }
        /// <summary>
        /// Packs the seven USER_PROPERTY flags into bits 6 down to 0 of the first of four bytes;
        /// the other three bytes stay zero.
        /// </summary>
        private int GetAuthValue(USER_PROPERTY up)
        {
            byte[] temp = new byte[4];

            temp[0] |= (byte)((up.identify ? 1 : 0) << 6);
            temp[0] |= (byte)((up.operation ? 1 : 0) << 5);
            temp[0] |= (byte)((up.cardid ? 1 : 0) << 4);
            temp[0] |= (byte)((up.card ? 1 : 0) << 3);
            temp[0] |= (byte)((up.password ? 1 : 0) << 2);
            temp[0] |= (byte)((up.fpcard ? 1 : 0) << 1);
            temp[0] |= (byte)((up.finger ? 1 : 0) << 0);

            // On a little-endian machine the first byte is the least significant, so identify plus
            // finger gives 64 + 1 = 65.
            return BitConverter.ToInt32(temp, 0);
        }

        /// <summary>
        /// Copies the clicked card into the number box so it can be seen or removed.
        /// </summary>
        private void lsbCard_Click(object sender, EventArgs e)
        {
            if (lsbCard.SelectedItem == null) return;
            txtCardNumber.Text = lsbCard.SelectedItem.ToString();
        }

        /// <summary>
        /// When a section is expanded, the task pane scrolls to show it. The password, card and
        /// mobile-key handlers below do the same for their own sections.
        /// </summary>
        private void expando_finger_SizeChanged(object sender, EventArgs e)
        {
            if (!expando_finger.Collapsed)
            {
                taskPane1.ScrollControlIntoView(expando_finger);
            }
        }

        private void expando_pwd_SizeChanged(object sender, EventArgs e)
        {
            if (!expando_pwd.Collapsed)
            {
                taskPane1.ScrollControlIntoView(expando_pwd);
            }
        }

        private void expando_card_SizeChanged(object sender, EventArgs e)
        {
            if (!expando_card.Collapsed)
            {
                taskPane1.ScrollControlIntoView(expando_card);
            }
        }

        private void expando_mobileKey_SizeChanged(object sender, EventArgs e)
        {
            if (!expando_mobileKey.Collapsed)
            {
                taskPane1.ScrollControlIntoView(expando_mobileKey);
            }
        }

        /// <summary>
        /// Handles three server replies: a blank-ID answer, a mobile-key discard result and a
        /// mobile-key status. Every control change goes through SafeCallMethod.SafeInvoke.
        /// </summary>
        private void Client_onClientInfo(object sender, SocketReceivedInfoEvent e)
        {
            if (e.PacketHeader.Command == (byte)SocketManager.CMD.REQUEST_BLANKID)
            {
                // Blank-ID replies meant for another client are ignored.
                if (e.PacketHeader.ClientID != SystemConfig.CID) return;

                // The ID is only filled in while adding, and only when Param1 is 2. Param2 is
                // zero-padded to uidCipher digits, so 37 with six digits becomes "000037".
                if (m_procType == JOB.ADD && e.PacketHeader.Param1 == 2)
                {
                    SafeCallMethod.SafeInvoke<InfoVisitorFm>(this, (l) => txtID.Text = e.PacketHeader.Param2.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
                }
            }
            else if (e.PacketHeader.Command == (byte)SocketManager.CMD.MOBILEKEY_DISCARD)
            {
                // A Param2 of 0 means the discard succeeded. The start date and phone fields are
                // re-enabled for a new key, the end date is locked, and the key data for the uid
                // in Param1 is cleared.
                if (e.PacketHeader.Param2 == 0)
                {
                    SafeCallMethod.SafeInvoke<InfoVisitorFm, bool>(this, (l) => dtpMobile_Start.Enabled = true);
                    SafeCallMethod.SafeInvoke<InfoVisitorFm, bool>(this, (l) => dtpMobile_End.Enabled = false);
                    SafeCallMethod.SafeInvoke<InfoVisitorFm, bool>(this, (l) => txtMobile_CountryCode.Enabled = true);
                    SafeCallMethod.SafeInvoke<InfoVisitorFm, bool>(this, (l) => txtMobile_PhoneNumber.Enabled = true);

                    SafeCallMethod.SafeInvoke<InfoVisitorFm>(this, (l) => RemoveMobileKeyInfo(e.PacketHeader.Param1));
                }
                else
                {
                    // Any other code is turned into text by Common.GetMkeyErrorCode, and the form
                    // is left as it was.
                    string strMsg = Common.GetMkeyErrorCode(e.PacketHeader.Param2);
                    SafeCallMethod.SafeInvoke<InfoVisitorFm, DialogResult>(this, (I) => MessageBoxEx.Show(strMsg));
                }
            }
            else if (e.PacketHeader.Command == (byte)SocketManager.CMD.MOBILEKEY_STATUS)
            {
                // Only these three status codes reset the mobile-key fields and clear the stored
                // key; every other status is ignored.
                switch (e.PacketHeader.Param2)
                {
                    case (int)MkeyErrorCode.ERR_MKEYWEBSERVICE_SUCCESS_BLOCK:           // 액세스 차단
                    case (int)MkeyErrorCode.ERR_MKEYWEBSERVICE_ALREADY_BLOCK:           // 'Private Key is already blocked.'
                    case (int)MkeyErrorCode.ERR_MKEYWEBSERVICE_PRIVATEKEY_EXPIRED:      // 'PrivateKey is expired ...'
                        {
                            SafeCallMethod.SafeInvoke<InfoVisitorFm, bool>(this, (l) => dtpMobile_Start.Enabled = true);
                            SafeCallMethod.SafeInvoke<InfoVisitorFm, bool>(this, (l) => dtpMobile_End.Enabled = false);
                            SafeCallMethod.SafeInvoke<InfoVisitorFm, bool>(this, (l) => txtMobile_CountryCode.Enabled = true);
                            SafeCallMethod.SafeInvoke<InfoVisitorFm, bool>(this, (l) => txtMobile_PhoneNumber.Enabled = true);

                            SafeCallMethod.SafeInvoke<InfoVisitorFm>(this, (l) => RemoveMobileKeyInfo(e.PacketHeader.Param1));
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Removes the stored mobile key for uid and resets the mobile-key controls.
        /// </summary>
        private void RemoveMobileKeyInfo(int uid)
        {
            byte[] alGroup = new byte[5];
            byte[] tUid = new byte[4];
            byte[] office = new byte[5];
            byte[] validity = new byte[4];

            string qry;
            qry = "";
            // The join ties the tUser row to its tVisitor row through L_ID = L_UID. The result is
            // only used as a check that the pair exists.
            qry += string.Format("where u.L_ID = e.L_UID and u.L_ID = {0}", uid);

            byte rv = SocketManager.UDBClient.dbRecordRead("tUser u, tVisitor e", 2, qry
                , "u.C_AccessGroup", UDBClient.DefColType.COL_CHAR, alGroup, alGroup.Length, tUid
                , "e.C_Office", UDBClient.DefColType.COL_VCHAR, office, office.Length, validity);
            // The iUserMobileKey row is deleted, and the change broadcast, only when the read
            // returns 0.
            if (rv == 0)
            {
                qry = string.Format("where L_UID = {0}", uid);
                rv = SocketManager.UDBClient.dbRecordDelete("iUserMobileKey", qry);
                if (rv == 0)
                {
                    // The broadcast carries the pending finger and card change flags. They are
                    // reset right after, so the next save does not report the same changes again.
                    CHANGED_USERDATA_PROPERTY_1 up1 = new CHANGED_USERDATA_PROPERTY_1();
                    up1.finger = this.m_ChangedFinger;
                    up1.rfid = this.m_ChangedRFID;

                    m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.ADD, uid, up1, new CHANGED_USERDATA_PROPERTY_2());
                    m_ChangedFinger = false;
                    m_ChangedRFID = false;

                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LID_TEXT_ACCESS_BLOCK_COMMAND_COMPLETED));
                }
            }

            // The controls below are reset whatever the database calls returned. The end date
            // defaults to 365 days after now.
            chkImkeyIssue.Checked = false;
            chkImkeyIssue.Enabled = true;

            txtMobile_CountryCode.Text = "";
            txtMobile_PhoneNumber.Text = "";
            d_keyno = "";
            dtpMobile_Start.Value = System.DateTime.Now;
            dtpMobile_End.Value = System.DateTime.Now.AddDays(365);
        }

        /// <summary>
        /// After a confirmation, asks the server to discard the visitor's mobile key, identified by
        /// d_uuid. The server's reply comes back through Client_onClientInfo.
        /// </summary>
        private void btnDiscard_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(MultiLanguage.GetText(MultiLanUnique.LID_TEXT_CONFIRM_ACCESS_BLOCK), "", MessageBoxButtons.OKCancel) != DialogResult.OK) return;

            // If d_uuid is empty, no key has been issued, and a message is shown instead of a
            // request.
            if (!string.IsNullOrEmpty(Common.GetString(d_uuid)))
            {
                string qry = "";
                byte[] newJsonBuff = new byte[32];
                // Common.HexToStr turns the 16 bytes of d_uuid into 32 hex characters, which
                // become the packet's extra data.
                Common.HexToStr(newJsonBuff, d_uuid, 16);
                qry = Common.GetString(newJsonBuff, 0, newJsonBuff.Length);

                PACKET_HEADER packet = new PACKET_HEADER();
                packet.Start = SocketManager.START_MARK;
                packet.Command = (byte)SocketManager.CMD.MOBILEKEY_DISCARD;
                packet.ClientID = SystemConfig.CID;
                packet.TerminalID = 0;
                packet.Param1 = UserID;
                packet.Param2 = 0;
                // The error code field is four ASCII '0' characters.
                packet.ErrorCode = new byte[4] { 0x30, 0x30, 0x30, 0x30 };
                packet.ExtraDataLen = (UInt16)Common.GetLength(qry);
                // The header checksum is taken over the struct while both checksum fields still
                // hold their defaults, so these two lines must stay in this order and after all
                // other fields are set.
                packet.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(packet));
                packet.ExtraCheckSum = DataManager.GetExtraCheckSum(Common.GetBytes(qry), packet.ExtraDataLen);

                SocketManager.Client.SendMessage(DataManager.StructToByte(packet), Common.GetBytes(qry), false);
            }
            else
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LID_TEXT_MK_ACTIVATION_REQUIRED_WH_USE));
            }
        }
        /// <summary>
        /// Turns the mobile-key section on or off. The end date is not enabled here, and the
        /// discard and status handlers keep it disabled as well.
        /// </summary>
        private void EnableMobileKey(bool bFlag)
        {
            expando_mobileKey.Collapsed = !bFlag;
            dtpMobile_Start.Enabled = bFlag;
            txtMobile_CountryCode.Enabled = bFlag;
            txtMobile_PhoneNumber.Enabled = bFlag;
        }
        
        /// <summary>
        /// Runs when any of the four authentication-type boxes changes. A change that breaks a
        /// combination rule is undone; otherwise the matching section is shown or hidden.
        /// </summary>
        private void chkAuthType_CheckedChanged(object sender, EventArgs e)
        {
            dravalix.controls.CheckBoxEx cb = (dravalix.controls.CheckBoxEx)sender;

            int chkCount = 0;
            if (chkFp.Checked) chkCount++;
            if (chkPw.Checked) chkCount++;
            if (chkCard.Checked) chkCount++;
            if (chkMobileKey.Checked) chkCount++;
            // With cbAndor at index 0, password may not be one of three or more types. For
            // example, fingerprint plus password plus card is refused.
            if (chkCount >= 3 && chkPw.Checked && cbAndor.SelectedIndex == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LID_TEXT_NOT_ALLOW_COMBINATION));
                // Undoing cb.Checked raises CheckedChanged again, so this handler runs once more
                // with the restored state.
                cb.Checked = !cb.Checked;
                return;
            }
            if (chkCount >= 4)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LID_TEXT_NOT_MORE_THREE));
                cb.Checked = !cb.Checked;
                return;
            }
            
            // The box is identified by comparing its caption with the localized label text, so the
            // captions must match those MultiLanguage entries.
            if (cb.Text == MultiLanguage.GetText(MultiLanUnique.User_Name_Fingerprint))
            {
                expando_finger.Collapsed = !chkFp.Checked;
                EnableFP(chkFp.Checked);
            }
            else if(cb.Text == MultiLanguage.GetText(MultiLanUnique.User_Name_pwd))
            {
                expando_pwd.Collapsed = !chkPw.Checked;
                EnablePW(chkPw.Checked);
            }
            else if (cb.Text == MultiLanguage.GetText(MultiLanUnique.User_Name_cardType))
            {
                expando_card.Collapsed = !chkCard.Checked;
                EnableCard(chkCard.Checked);
            }
            else if (cb.Text == MultiLanguage.GetText(MultiLanUnique.User_Name_TLKCredential))
            {
                expando_mobileKey.Collapsed = !chkMobileKey.Checked;
                EnableMobileKey(chkMobileKey.Checked);
            }
            // Runs after every accepted change so the identify box keeps up with the new
            // selection.
            CheckAuthMode();
        }

        /// <summary>
        /// A save-time check of the enrolled fingerprint. It passes at once when fingerprint
        /// enrollment is not required by the server or the fingerprint box is unchecked.
        /// </summary>
        private bool CheckFillFingerPrint()
        {
            if (SystemConfig.ServerConfig.FingerPrint.fillFingerEmploye == 0) return true;
            if (!chkFp.Checked) return true;

            bool bRet = true;

            // When no fingerprint has been captured, the check fails right away.
            if (m_curFIR.TextFIR == null)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LID_TEXT_ENROLL_FINGERPRINT_INFO));
                bRet = false;
            }
            else
            {
                INPUT_FIR inputFIR = new INPUT_FIR();
                inputFIR.Form = INPUT_FIR_FORM.TEXTENCODE;
                inputFIR.InputFIR.TextFIR = m_curFIR;

                EXPORT_DATA ExportData;
                TEMPLATE_TYPE templateType;

                // TemplateFormat 0, 1 and 2 select the 400, 500 and 600 template types; any other
                // value falls back to the 400 type.
                if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 0)
                {
                    templateType = TEMPLATE_TYPE.SIZE400;
                }
                else if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 1)
                {
                    templateType = TEMPLATE_TYPE.SIZE500;
                }
                else if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 2)
                {
                    templateType = TEMPLATE_TYPE.SIZE600;
                }
                else
                {
                    templateType = TEMPLATE_TYPE.SIZE400;
                }

                Export export = new Export(Global.ucBioAPI);
                // The text FIR in m_curFIR, filled in by btnFingerEnroll_Click, is exported so the
                // fingers in it can be counted and compared one by one.
                export.FIRToTemplate(inputFIR, out ExportData, templateType);
                
                // Fewer fingers than regFpNum fails the check, using the same enrollment message
                // as when no fingerprint was captured.
                if (ExportData.FingerNum < SystemConfig.ServerConfig.FingerPrint.regFpNum)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LID_TEXT_ENROLL_FINGERPRINT_INFO));
                    bRet = false;
                }
                else
                {
                    // The duplicate check shows its own message, so this branch only has to set
                    // the result.
                    if (IsSameFingerInFIR(ExportData, templateType))
                    {
                        bRet = false;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// 1개의 User FIR 내에 지문 중복 확인 
        /// 필요한 경우 설정 값에 의해서 enroll 시 같은 지문을 중복되어 등록되지 못 하도록 하는 기능 제공
        /// </summary>
        /// <param name="ExportData"></param>
        /// <param name="templateType"></param>
        /// <returns></returns>
        private bool IsSameFingerInFIR(EXPORT_DATA ExportData, TEMPLATE_TYPE templateType)
        {
            // The result starts as false and turns true on the first match, which also ends both
            // loops.
            bool ret = false;


            // The buffer holds one finger's two templates back to back. msk ends each copy at
            // twice (int)templateType, and that total is the length given to TemplateToFIREx.
            byte[] TemplateBuffer = new byte[20000+1];
            uint msk = 0;

            INPUT_FIR inFir0 = new INPUT_FIR();
            HFIR hFIR0 = null; // for identify

            INPUT_FIR inFir1 = new INPUT_FIR();
            HFIR hFIR1 = null; // for verify

            // Compares every pair of fingers once. With FingerNum 3, the pairs are (0,1), (0,2)
            // and (1,2).
            for (int m = 0; !ret && m < ExportData.FingerNum - 1; m++)
            {
                msk = 0;
                Common.memcpy(TemplateBuffer, (int)msk, ExportData.FingerInfo[m].Template[0].Data, 0, (int)templateType);
                msk += (uint)templateType;
                Common.memcpy(TemplateBuffer, (int)msk, ExportData.FingerInfo[m].Template[1].Data, 0, (int)templateType);
                msk += (uint)templateType;

                Export export = new Export(Global.ucBioAPI);

                // Finger m is rebuilt into a FIR handle once per outer pass. hFIR0 is the first
                // input of every comparison in the inner loop.
                export.TemplateToFIREx(TemplateBuffer, msk, templateType, FIR_PURPOSE.VERIFY, out hFIR0);

                inFir0.Form = INPUT_FIR_FORM.FIR_HANDLE;
                inFir0.InputFIR.FIRinBSP = hFIR0;

                // The same buffer is reused for finger k. This is possible because hFIR0 has
                // already been built from the earlier contents.
                for (int k = m + 1; !ret && k < ExportData.FingerNum; k++)
                {
                    msk = 0;
                    Common.memcpy(TemplateBuffer, (int)msk, ExportData.FingerInfo[k].Template[0].Data, 0, (int)templateType);
                    msk += (uint)templateType;
                    Common.memcpy(TemplateBuffer, (int)msk, ExportData.FingerInfo[k].Template[1].Data, 0, (int)templateType);
                    msk += (uint)templateType;

                    export.TemplateToFIREx(TemplateBuffer, msk, templateType, FIR_PURPOSE.VERIFY, out hFIR1);

                    inFir1.Form = INPUT_FIR_FORM.FIR_HANDLE;
                    inFir1.InputFIR.FIRinBSP = hFIR1;

                    bool matched;
                    // A match names both fingers through Common.GetFingerName in the message shown
                    // to the user.
                    Global.ucBioAPI.VerifyMatch(inFir0, inFir1, out matched, null);

                    if (matched)
                    {
                        ret = true;

                        string strMsg = MultiLanguage.GetText(MultiLanUnique.LID_TEXT_SAME_FINGERPRINT);
                        strMsg += "\r\n";
                        strMsg += "[";
                        strMsg += Common.GetFingerName(ExportData.FingerInfo[m].FingerID);
                        strMsg += " , ";
                        strMsg += Common.GetFingerName(ExportData.FingerInfo[k].FingerID);
                        strMsg += "]";

                        MessageBoxEx.Show(strMsg);
                    }
                }
            }
            return ret;
        }
        
        /// <summary>
        /// The save-time form of the rules in chkAuthType_CheckedChanged. It adds the checks that
        /// cannot be judged one box at a time, and each failure shows its own message.
        /// </summary>
        private bool CheckSelectedAuthType()
        {
            int chkCount = 0;
            if (chkFp.Checked) chkCount++;
            if (chkPw.Checked) chkCount++;
            if (chkCard.Checked) chkCount++;
            if (chkMobileKey.Checked) chkCount++;

            // These first two rules repeat the ones in the checkbox handler, because the cbAndor
            // selection can change after the boxes are set.
            if (chkCount >= 3 && chkPw.Checked && cbAndor.SelectedIndex == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LID_TEXT_NOT_ALLOW_COMBINATION));
                return false;
            }
            if (chkCount >= 4)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LID_TEXT_NOT_MORE_THREE));
                return false;
            }
            if (chkCount == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LID_TEXT_CHECK_AUTHTYPE));
                return false;
            }
            // A single type with cbAndor at index 1 is refused, as is no type at all.
            if (chkCount == 1 && cbAndor.SelectedIndex == 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LID_TEXT_SELECT_AUTHMODE));
                return false;
            }

            // Mobile key cannot be combined with card, and cannot be used with cbAndor at index 1.
            if (chkMobileKey.Checked && chkCard.Checked)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LID_TEXT_CAN_NOT_SELECT_MOBILEKEY_AND_CARD));
                return false;
            }

            if (chkMobileKey.Checked && cbAndor.SelectedIndex == 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LID_TEXT_SAME_MK_AUTH_METHOD_OR));
                return false;
            }

            return true;
        }

        private void txtID_TextChanged(object sender, EventArgs e)
        {
        }

        private void InfoVisitorFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removing a new delegate instance works because delegate equality compares the target
            // object and the method. This lets the socket manager release the closed form.
            SocketManager.Client.onSocketReceive -= new EventHandler<SocketReceivedInfoEvent>(Client_onClientInfo);
        }

        private void cbAndor_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckAuthMode();
        }

        /// <summary>
        /// Only ever enables and checks the identify box, when fingerprint is checked or cbAndor is
        /// at index 1. It never clears the box.
        /// </summary>
        private void CheckAuthMode()
        {
            if (chkFp.Checked)
            {
                chkIdentify.Enabled = true;
                chkIdentify.Checked = true;
            }
            if (cbAndor.SelectedIndex == 1)
            {
                chkIdentify.Enabled = true;
                chkIdentify.Checked = true;
            }
        }
        /// <summary>
        /// Asks the server for the status of the key numbered d_keyno. The reply is handled in the
        /// MOBILEKEY_STATUS branch of Client_onClientInfo.
        /// </summary>
        private void GetMobileKeyStatus()
        {
            if (d_keyno.Length > 0)
            {
                PACKET_HEADER packet = new PACKET_HEADER();
                packet.Start = SocketManager.START_MARK;
                packet.Command = (byte)SocketManager.CMD.MOBILEKEY_STATUS;
                packet.ClientID = SystemConfig.CID;
                packet.TerminalID = 0;
                packet.Param1 = this.UserID;
                packet.Param2 = 0;
                packet.ErrorCode = new byte[4] { 0x30, 0x30, 0x30, 0x30 };
                // The key number itself is the extra data. Without a key number, only a log line
                // is written and nothing is sent.
                packet.ExtraDataLen = (UInt16)d_keyno.Length;
                packet.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(packet));
                packet.ExtraCheckSum = DataManager.GetExtraCheckSum(Common.GetBytes(d_keyno), packet.ExtraDataLen);

                SocketManager.Client.SendMessage(DataManager.StructToByte(packet), Common.GetBytes(d_keyno), false);
            }
            else
            {
                log.Info(MultiLanguage.GetText(MultiLanUnique.LID_TEXT_MK_ACTIVATION_REQUIRED_WH_USE));
            }
        }

        private void btnDeletePicture_Click(object sender, EventArgs e)
        {
            // A picture shorter than its header makes Modify delete the stored one.
            picVisitorPicture.Image = null;
            d_picture = null;
            // The length is reset along with the buffer, so both read as empty.
            l_picture = 0;
        }

        /// <summary>
        /// Captures a new fingerprint from whichever scanner AUTO_ID opens and keeps it as text in
        /// m_curFIR for the save-time checks.
        /// </summary>
        private void btnFingerEnroll_Click(object sender, EventArgs e)
        {
            uint ret = Global.ucBioAPI.OpenDevice((short)DEVICE_ID.AUTO);
            if (ret != Error.NONE)
            {
                BSPErrorMsg(MultiLanguage.GetText(MultiLanUnique.COMMON_FPSCANNER_ERROR), ret);
                return;
            }

            // The capture uses the default timeout and winOption. The handle is kept in
            // hEnrolledFIR.
            ret = Global.ucBioAPI.Capture(FIR_PURPOSE.ENROLL, out hEnrolledFIR, (int)TIMEOUT.DEFAULT, null, winOption);
            if (ret == Error.NONE)
            {
                // The text conversion only runs if the capture succeeded. Either failure is
                // reported through the single check below.
                ret = Global.ucBioAPI.GetTextFIRFromHandle(hEnrolledFIR, out m_curFIR);
            }
            if (ret != Error.NONE)
            {
                BSPErrorMsg("Failed to enroll fingerprint!", ret);
                return;
            }
            // The change flag is set only on success, so a cancelled or failed capture leaves the
            // previous state as it was.
            m_ChangedFinger = true;
        }

        private void btnFingerDel_Click(object sender, EventArgs e)
        {
            // An empty template makes Modify delete the stored iUserFinger row.
            hEnrolledFIR = null;
            m_curFIR.TextFIR = null;
            d_textfir = "";
            // The flag is set so that the next modify broadcast reports the finger data as
            // changed.
            m_ChangedFinger = true;
        }

        /// <summary>
        /// Puts the serial of the card on the scanner's reader, as hex text, into txtCardNumber.
        /// </summary>
        private void btnReadCard_Click(object sender, EventArgs e)
        {
            SmartCard reader = new SmartCard(Global.ucBioAPI);
            byte[] serial = null;
            // The RF field is powered off only if it was powered on, and it is powered off right
            // after the serial read.
            uint ret = reader.RFPowerOn();
            if (ret == Error.NONE)
            {
                ret = reader.ReadSerial(out serial);
                reader.RFPowerOff();
            }
            if (ret != Error.NONE)
            {
                BSPErrorMsg("Failed to read card!", ret);
                return;
            }
            // Each serial byte becomes two hex characters, so a 4-byte serial gives 8 characters.
            byte[] text = new byte[serial.Length * 2];
            Common.HexToStr(text, serial, (byte)serial.Length);
            txtCardNumber.Text = Common.GetString(text, 0, text.Length);
        }

        private void btnCardAdd_Click(object sender, EventArgs e)
        {
            // Leading and trailing spaces are removed before the empty and duplicate checks.
            string strCard = txtCardNumber.Text.Trim();
            if (string.IsNullOrEmpty(strCard))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.CardNumberEmpty));
                return;
            }
            // ListBox.FindStringExact ignores case, so "0a1b" is refused if "0A1B" is already
            // listed.
            if (lsbCard.FindStringExact(strCard) >= 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.CardNumberDuplicate));
                return;
            }
            lsbCard.Items.Add(strCard);
            txtCardNumber.Text = "";
            m_ChangedRFID = true;
        }

        private void btnCardDel_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection. A removal marks the card data as changed.
            if (lsbCard.SelectedIndex < 0) return;
            lsbCard.Items.RemoveAt(lsbCard.SelectedIndex);
            txtCardNumber.Text = "";
            m_ChangedRFID = true;
        }

        /// <summary>
        /// Blacklists the visitor (L_Blacklist 1, C_RegDate the time of blacklisting). The visitor
        /// list drops the row through onUpdate, and the form closes.
        /// </summary>
        private void btnBlacklist_Click(object sender, EventArgs e)
        {
            // Answering No stops here, before any validation or database call.
            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ConfirmBlacklist), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            if (!CheckValidInput(JOB.D_UPDATE)) return;

            int id = Convert.ToInt32(txtID.Text);
            string currTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            // Two columns are updated on the visitor's tUser row: L_Blacklist is set to 1 and
            // C_RegDate to the current time as yyyyMMddHHmmss. longSize is the byte length given
            // for the numeric column.
            byte rtnc = SocketManager.UDBClient.dbRecordUpdate("tUser", 2, string.Format("where L_ID = {0}", id),
                "L_Blacklist", UDBClient.DefColType.COL_LONG, 1, longSize,
                "C_RegDate", UDBClient.DefColType.COL_CHAR, currTime, Common.GetLength(currTime));
            if (rtnc != 0)
            {
                log.Error("[U:tUser] Fail to Change Blacklist");
                MessageBoxEx.Show("[U:tUser] Fail to Change Blacklist");
                return;
            }

            // The audit entry records the ID zero-padded to uidCipher digits.
            m_dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_VISITOR, LOG.DETAIL_INFOMATION, LOG.PROC_BLACKLIST, txtID.Text.PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), "");
            User user = SystemConfig.UserInfo.GetUser(id);
            // The cached user is updated if it exists. The notification, the BLACKLIST broadcast
            // and Close go ahead either way.
            if (user != null)
            {
                user.Blacklist = 1;
                user.RegDate = currTime;
                SystemConfig.UserInfo.Update(user);
            }
            if (onUpdate != null)
                onUpdate(JOB.VISITOR_BLACK, id);
            m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.BLACKLIST, id);
            Close();
        }
    }
}
