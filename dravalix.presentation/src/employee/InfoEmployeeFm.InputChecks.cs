/*
 * Input handling of the employee form. GetDataFromView copies the controls into the d_ fields,
 * encrypting the name, unique number and passwords when user info encryption is on, packing the
 * authentication flags and partitions into integers and building the stored picture buffer. The
 * Check methods each show a message and return false at their first failure;
 * CheckDuplicateCardNumber asks the UDB server about every listed card. The Enable methods open or
 * collapse each access-measure panel, and the click handlers change the shared state the save
 * reads: m_curFIR, hEnrolledFIR, the card list, the picture, m_ChangedFinger, m_ChangedRFID and
 * lstUseAG.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using dravalix.common;
using dravalix.common.converter;
using dravalix.common.crypto;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;
using UNIONCOMM.SDK.UCBioBSP;

namespace dravalix.presentation.view.employee
{
    public partial class InfoEmployeeFm : BasicStyle3Fm
    {
        /// <summary>
        /// Asks the server for an unused user ID. The reply (command 200, Param1 0) fills txtID in
        /// Client_onClientInfo.
        /// </summary>
        private void RequestBlankID()
        {
            // A bare header with no extra data; the client ID lets the server direct the reply to
            // this client.
            PACKET_HEADER packet = new PACKET_HEADER();
            packet.Start = SocketManager.START_MARK;
            packet.Command = (byte)SocketManager.CMD.REQUEST_BLANKID;
            packet.ClientID = SystemConfig.CID;
            packet.Param1 = 0;
            packet.Param2 = 0;
            packet.ExtraDataLen = 0;
            // The header checksum is taken over the struct as filled so far, so the fields before
            // it must be set first.
            packet.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(packet));
            packet.ExtraCheckSum = 0;
            SocketManager.Client.SendMessage(DataManager.StructToByte(packet), false);
        }

        /// <summary>
        /// Copies the controls into the d_ fields that Regist and Modify write.
        /// </summary>
        private void GetDataFromView()
        {
            // int.Parse throws on text that is not a number in int range; CheckValidInput tests
            // the same text with TryParse and the range 1 to 999999999.
            UID = int.Parse(txtID.Text);

            d_name = txtName.Text;
            d_password = txtTInputPwd.Text;
            d_remotepwd = txtRInputPwd.Text;
            d_unique = txtUnique.Text;

            // With encryption on, each value is encrypted into a cleared 65-byte buffer and the
            // padding NULs are stripped.
            if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == Global.YES)
            {
                // 65 bytes is the buffer each value is encrypted into.
                byte[] pBuffer = new byte[65];

                Seed256.RNativeAPI_EncrytoString(pBuffer, txtName.Text);
                d_name = Common.GetString(pBuffer).Replace("\0", "");

                Array.Clear(pBuffer, 0, pBuffer.Length);
                Seed256.RNativeAPI_EncrytoString(pBuffer, txtUnique.Text);
                d_unique = Common.GetString(pBuffer).Replace("\0", "");

                Array.Clear(pBuffer, 0, pBuffer.Length);
                Seed256.RNativeAPI_EncrytoString(pBuffer, txtTInputPwd.Text);
                d_password = Common.GetString(pBuffer).Replace("\0", "");

                Array.Clear(pBuffer, 0, pBuffer.Length);
                Seed256.RNativeAPI_EncrytoString(pBuffer, txtRInputPwd.Text);
                d_remotepwd = Common.GetString(pBuffer).Replace("\0", "");
            }

            // The type is always written as 0 from this form.
            d_type = 0;
            d_logonlocked = chkLoginLock.Checked ? 1 : 0;
            d_exceptpassback = chkExceptPassback.Checked ? 1 : 0;
            // SelectedIndex is -1 when nothing is selected.
            d_optdatelimit = cbbPeriodLimitType.SelectedIndex;
            // Sixteen digits: the start date then the end date, each as yyyyMMdd.
            d_datelimit = dtLimitStart.Value.ToString("yyyyMMdd") + dtLimitEnd.Value.ToString("yyyyMMdd");
            d_regdate = dtRegDate.Value.ToString("yyyyMMddHHmmss");

            // Each combo item is "code : name"; only the code is kept.
            d_office = cbbBranch.Text.Remove(Common.GetCodeSize(cbbBranch.Text));
            d_post = cbbDept.Text.Remove(Common.GetCodeSize(cbbDept.Text));
            d_staff = cbbPosition.Text.Remove(Common.GetCodeSize(cbbPosition.Text));
            d_authority = cbbAuthority.Text.Remove(Common.GetCodeSize(cbbAuthority.Text));
            // An empty access group keeps the group the user had before; an empty time and
            // attendance, meal, pay or location choice is written as "****".
            d_accessgroup = cbbAccGroup.Text == "" ? m_strOldAccessGroup : cbbAccGroup.Text.Remove(Common.GetCodeSize(cbbAccGroup.Text));
            d_work = cbbTna.Text.Trim().Length > 0 ? cbbTna.Text.Remove(Common.GetCodeSize(cbbTna.Text)) : "****";
            d_meal = cbbMeal.Text.Trim().Length > 0 ? cbbMeal.Text.Remove(Common.GetCodeSize(cbbMeal.Text)) : "****";
            d_money = cbbPay.Text.Trim().Length > 0 ? cbbPay.Text.Remove(Common.GetCodeSize(cbbPay.Text)) : "****";
            d_phone = txtTel.Text;
            d_email = txtEmail.Text;
            d_address = txtAddress.Text;
            d_remark = txtEtc.Text;
            d_notice = txtNotice.Text;
            d_passbackstatus = cbbLocation.Text.Trim().Length > 0 ? cbbLocation.Text.Remove(Common.GetCodeSize(cbbLocation.Text)) : "****";
            d_usermsg = txtUserMsg.Text;
            d_identify = chkIdentify.Checked ? Global.YES : Global.NO;
            d_Face1toN = chkFaceIndentify.Checked ? 1 : 0;
            d_Iris1toN = chkIrisIndentify.Checked ? 1 : 0;
            d_isnotice = chkNotice.Checked ? Global.YES : Global.NO;
            // The level is the first character of the combo text, so an item beginning "5" gives
            // 5; an empty combo gives 0.
            d_verifylevel = string.IsNullOrEmpty(cbbVerifyLevel.Text) ? 0 : Convert.ToInt32(cbbVerifyLevel.Text.Remove(1));

            // The USER_PROPERTY byte is the low byte of L_AuthValue and the USER_PROPERTY_EX byte
            // the next one, as SetDataToView splits them.
            USER_PROPERTY flag = new USER_PROPERTY();
            USER_PROPERTY_EX flagEx = new USER_PROPERTY_EX();
            flag.identify = d_identify != Global.NO;
            flag.operation = cbbAuthCombination.SelectedIndex != 0;
            flag.card = chkCard.Checked;
            flag.password = chkPw.Checked;
            flag.fpcard = chkFPCard.Checked;
            flag.finger = chkFP.Checked;
            flagEx.face = chkFace.Checked;
            flagEx.mobilekey = chkMobileKey.Checked;
            flagEx.iris = chkIris.Checked;
            // With a USER_PROPERTY byte of 0x05 and a USER_PROPERTY_EX byte of 0x02, d_AuthValue
            // is 0x0205, that is 517; l_AuthValue holds the four bytes of that int.
            d_AuthValue = flag.GetByte() + (flagEx.GetByte() << 8);
            l_AuthValue = BitConverter.GetBytes(d_AuthValue);

            d_blacklist = 0;
            // A bit mask of partitions 1 to 4: partitions 1 and 3 give 1 + 4 = 5.
            d_Partition = (chkPartition1.Checked ? 1 : 0)
                        + (chkPartition2.Checked ? 2 : 0)
                        + (chkPartition3.Checked ? 4 : 0)
                        + (chkPartition4.Checked ? 8 : 0);

            d_iswidechar = m_curFIR.IsWideChar ? 1 : 0;
            d_textfir = "";
            // A FIR longer than 20000, as Common.GetLength counts it, only shows a message;
            // d_textfir stays empty and the rest of the data is still gathered.
            if (!string.IsNullOrEmpty(m_curFIR.TextFIR))
            {
                if (Common.GetLength(m_curFIR.TextFIR) > 20000)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLUID_USER_INVALID_FINGERPRINT_SIZE));
                }
                else
                {
                    d_textfir = m_curFIR.TextFIR;
                }
            }

            // The picture is stored as "JPG", the JPEG length at offset 4 and the JPEG from offset
            // 8. One over 7168 bytes is first redrawn at 160x120.
            if (picUserPicture.Image != null)
            {
                // The image is re-encoded as JPEG to measure its stored size; the 160x120 redraw
                // also replaces the picture on screen.
                MemoryStream imageStream = new MemoryStream();
                picUserPicture.Image.Save(imageStream, ImageFormat.Jpeg);
                byte[] imageBytes = imageStream.ToArray();
                if (imageBytes.Length > 7168)
                {
                    Bitmap newBmp = new Bitmap(160, 120);
                    using (Graphics graph = Graphics.FromImage(newBmp))
                    {
                        graph.SmoothingMode = SmoothingMode.HighQuality;
                        graph.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        graph.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        graph.DrawImage(picUserPicture.Image, new Rectangle(0, 0, 160, 120));
                    }
                    picUserPicture.Image = newBmp;
                    imageStream = new MemoryStream();
                    picUserPicture.Image.Save(imageStream, ImageFormat.Jpeg);
                    imageBytes = imageStream.ToArray();
                }
                // A 30000-byte buffer; byte 3 after "JPG" stays zero.
                d_picture = new byte[30000];
                Buffer.BlockCopy(System.Text.Encoding.Default.GetBytes("JPG"), 0, d_picture, 0, 3);
                Buffer.BlockCopy(BitConverter.GetBytes(imageBytes.Length), 0, d_picture, 4, 4);
                Buffer.BlockCopy(imageBytes, 0, d_picture, 8, imageBytes.Length);
                // The stored length counts the JPEG plus the marshalled size of Picture_header,
                // not the whole 30000-byte buffer.
                l_picture = imageBytes.Length + Marshal.SizeOf(typeof(Picture_header));
            }
            else
            {
                l_picture = 0;
            }

            // The mobile key type is always 1 from this form.
            d_mobile_keytype = 1;
            d_imkeyissue = chkimmediatelyIssue.Checked ? 1 : 0;
            d_mobilephone = txtMobile_PhoneNumber.Text;
            d_countrycode = txtMobile_CountryCode.Text;
            // Start at 0000 and end at 2359, 24 characters as SetDataToView reads them.
            d_mobile_period = dtpMobile_Start.Value.ToString("yyyyMMdd") + "0000" + dtpMobile_End.Value.ToString("yyyyMMdd") + "2359";
        }

        #region Check Data
        /// <summary>
        /// Stops at the first field made compulsory in the settings that is left empty, showing its
        /// title and the "not empty" text.
        /// </summary>
        private bool CheckNecessaryField()
        {
            // Walks the nfCntEmploye configured fields in order and returns false at the first
            // compulsory one that IsInputNecessityField reports as empty.
            for (int i = 0; i < SystemConfig.ServerConfig.NecessityField.nfCntEmploye; i++)
            {
                if (SystemConfig.ServerConfig.NecessityField.Employee[i].Necessify && !IsInputNecessityField(i))
                {
                    MessageBoxEx.Show(SystemConfig.ServerConfig.NecessityField.Employee[i].Title + ":" + MultiLanguage.GetText(MultiLanUnique.msg_NotEmpty));
                    return false;
                }
            }
            return true;
        }

        private bool CheckValidInput(JOB type)
        {
            int id;
            // The ID must parse and lie between 1 and 999999999; a blacklist job needs nothing
            // more.
            if (!int.TryParse(txtID.Text, out id) || id <= 0 || id > 999999999)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.K98_ERR_RANGE_USER_ID));
                txtID.Focus();
                return false;
            }
            if (type == JOB.BLACKLIST)
            {
                return true;
            }
            if (string.IsNullOrEmpty(txtName.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.K99_ERR_NAME_IS_NULL));
                txtName.Focus();
                return false;
            }
            // The 30 limit is measured by Common.GetLength, not by the string's Length.
            if (Common.GetLength(txtName.Text) > 30)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.K99_ERR_NAME_UNABLE));
                txtName.Focus();
                return false;
            }
            // The range is checked only when a limit type past index 0 is chosen; the same day for
            // start and end passes.
            if (cbbPeriodLimitType.SelectedIndex > 0 && dtLimitStart.Value.Date > dtLimitEnd.Value.Date)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.K99_ERR_DATELIMIT_RANGE));
                dtLimitStart.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The terminal password is checked only when password authentication is chosen.
        /// </summary>
        private bool CheckAdminPassword()
        {
            if (!chkPw.Checked)
            {
                return true;
            }
            // Both entries are trimmed, so spaces at either end do not count in the match.
            string strPwd = txtTInputPwd.Text.Trim();
            if (string.IsNullOrEmpty(strPwd))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.K99_ERR_ENTRY_PASSWORD));
                txtTInputPwd.Focus();
                return false;
            }
            if (strPwd != txtTConfirmPwd.Text.Trim())
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.K99_ERR_NOT_MATCH_PASSWORD));
                txtTInputPwd.Focus();
                return false;
            }
            return true;
        }

        private bool CheckRemotePassword()
        {
            // Compared exactly as typed; two empty boxes pass.
            if (txtRInputPwd.Text != txtRConfirmPwd.Text)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_PASSWORD_RETRY));
                txtRInputPwd.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refuses a card of the list that another user holds; that card leaves the list unless
        /// its owner is blacklisted.
        /// </summary>
        private bool CheckDuplicateCardNumber()
        {
            // Output buffers for the three columns read; each length buffer receives the number of
            // bytes returned.
            byte[] byteID = new byte[4];
            byte[] byteIDLen = new byte[4];
            byte[] byteName = new byte[65];
            byte[] byteNameLen = new byte[4];
            byte[] byteBlack = new byte[4];
            byte[] byteBlackLen = new byte[4];
            int uid;
            // A non-numeric ID leaves uid at 0, so the query then excludes user 0.
            int.TryParse(txtID.Text, out uid);

            for (int ix = 0; ix < lsbCard.Items.Count; ix++)
            {
                Array.Clear(byteID, 0, byteID.Length);
                Array.Clear(byteName, 0, byteName.Length);
                Array.Clear(byteNameLen, 0, byteNameLen.Length);
                Array.Clear(byteBlack, 0, byteBlack.Length);

                string strCN = lsbCard.Items[ix].ToString();
                // Single quotes are doubled so the card text stays one SQL literal: O'1 becomes
                // 'O''1'. The L_UID test leaves out cards this same user already holds.
                string strWhere = string.Format("where a.L_ID = b.L_UID and b.C_CardNum = '{0}' and b.L_UID <> {1}", strCN.Replace("'", "''"), uid);
                // Each column is given as name, type, buffer, buffer size and length buffer, three
                // columns in all.
                byte result = SocketManager.UDBClient.dbRecordRead("tUser a, iUserCard b", 3, strWhere, new object[] {
                    "a.L_ID", UDBClient.DefColType.COL_LONG, byteID, byteID.Length, byteIDLen,
                    "a.C_Name", UDBClient.DefColType.COL_VCHAR, byteName, byteName.Length, byteNameLen,
                    "a.L_Blacklist", UDBClient.DefColType.COL_LONG, byteBlack, byteBlack.Length, byteBlackLen
                });

                // RSP_OK means the card belongs to another user; any response other than OK or
                // ERROR moves on to the next card.
                if (result == (byte)UDBClient.DefRsp.RSP_OK)
                {
                    int id = BitConverter.ToInt32(byteID, 0);
                    // The name is read only as far as the returned length, then decrypted when
                    // user info encryption is set to 1.
                    string strName = Common.GetString(byteName, 0, BitConverter.ToInt32(byteNameLen, 0));
                    if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                    {
                        byte[] outName = new byte[65];
                        Seed256.RNativeAPI_DecrytoString(outName, strName);
                        strName = Common.GetString(outName).Replace("\0", "");
                    }
                    if (string.IsNullOrEmpty(strName)) strName = "****";

                    string strID = id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
                    string strMsg;
                    // A blacklisted owner's card stays in the list; any other owner's card is
                    // removed. The check stops at the first card found either way.
                    if (SystemConfig.ServerConfig.Gerneral.blacklist == 1 && BitConverter.ToInt32(byteBlack, 0) == 1)
                    {
                        strMsg = MultiLanguage.GetText(MultiLanUnique.K99_MSG_INPUT_CARD_IS_BLACK) + "\n"
                            + string.Format(MultiLanguage.GetText(MultiLanUnique.K99_MSG_REGIST_BLACK_USER), strID, strName, strCN)
                            + string.Format("(ID:{0},Name:{1},CARD:{2})", strID, strName, strCN);
                    }
                    else
                    {
                        strMsg = string.Format("[CARD={0},USER={1}:{2}] {3}", strCN, id, strName, MultiLanguage.GetText(MultiLanUnique.K99_ERR_DUPLICATION_CARD));
                        lsbCard.Items.RemoveAt(ix);
                    }
                    MessageBoxEx.Show(strMsg);
                    return false;
                }
                else if (result == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    // A server error ends the check without a message to the operator.
                    log.Error("[R:tUser,iUserCard] Fail to check duplicate card of Employee");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// With the fill-finger setting on and fingerprint authentication chosen, an enrolled FIR
        /// of at least regFpNum fingers, no two of them the same, is required.
        /// </summary>
        private bool CheckFillFingerPrint()
        {
            // Nothing is required while the fill-finger setting is 0 or fingerprint authentication
            // is not chosen.
            if (SystemConfig.ServerConfig.FingerPrint.fillFingerEmploye == 0 || !chkFP.Checked)
            {
                return true;
            }
            if (m_curFIR.TextFIR == null)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LID_TEXT_ENROLL_FINGERPRINT_INFO));
                return false;
            }

            UCBioAPI.Type.INPUT_FIR inputFIR = new UCBioAPI.Type.INPUT_FIR();
            inputFIR.Form = UCBioAPI.Type.INPUT_FIR_FORM.TEXTENCODE;
            inputFIR.InputFIR.TextFIR = m_curFIR;

            UCBioAPI.Type.TEMPLATE_TYPE templateType;
            // TemplateFormat 1 exports 500-size templates, 2 exports 600-size, and any other value
            // exports 400-size.
            if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 1)
                templateType = UCBioAPI.Type.TEMPLATE_TYPE.SIZE500;
            else if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 2)
                templateType = UCBioAPI.Type.TEMPLATE_TYPE.SIZE600;
            else
                templateType = UCBioAPI.Type.TEMPLATE_TYPE.SIZE400;

            UCBioAPI.Export.EXPORT_DATA exportData;
            new UCBioAPI.Export(Global.ucBioAPI).FIRToTemplate(inputFIR, out exportData, templateType);
            // With regFpNum 2, a FIR holding one finger is refused with the enroll message.
            if (exportData == null || exportData.FingerNum < SystemConfig.ServerConfig.FingerPrint.regFpNum)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LID_TEXT_ENROLL_FINGERPRINT_INFO));
                return false;
            }
            // Passes only when IsSameFingerInFIR finds no repeated finger.
            return !IsSameFingerInFIR(exportData, templateType);
        }
        #endregion

        #region Enable Access Measure
        private void EnableAccessMeasure()
        {
            // The fingerprint panel opens for fingerprint or fingerprint-card authentication.
            EnableFP(chkFP.Checked || chkFPCard.Checked);
            EnablePW(chkPw.Checked);
            EnableCard(chkCard.Checked);
            EnableFace(chkFace.Checked);
            EnableIris(chkIris.Checked);
            EnableMobileKey(chkMobileKey.Checked);
        }

        private void EnableFP(bool bFlag)
        {
            // Each Enable method collapses its panel and disables its controls together when the
            // measure is off.
            expando_finger.Collapsed = !bFlag;
            chkIdentify.Enabled = bFlag;
            cbbVerifyLevel.Enabled = bFlag;
            cbbRegLevel.Enabled = bFlag;
            btnEnroll.Enabled = bFlag;
            btnDeleteFinger.Enabled = bFlag;
            btnDuress.Enabled = bFlag;
            btnEnrollFromTerminal.Enabled = bFlag;
        }

        private void EnablePW(bool bFlag)
        {
            expando_pwd.Collapsed = !bFlag;
            txtTInputPwd.Enabled = bFlag;
            txtTConfirmPwd.Enabled = bFlag;
        }

        private void EnableCard(bool bFlag)
        {
            expando_card.Collapsed = !bFlag;
            txtCardNumber.Enabled = bFlag;
            lsbCard.Enabled = bFlag;
            btnReadCard.Enabled = bFlag;
            btnAddCard.Enabled = bFlag;
            btnDeleteCard.Enabled = bFlag;
            btnReadCardFromT.Enabled = bFlag;
        }

        private void EnableFace(bool bFlag)
        {
            expando_face.Collapsed = !bFlag;
            chkFaceIndentify.Enabled = bFlag;
        }

        private void EnableIris(bool bFlag)
        {
            expando_iris.Collapsed = !bFlag;
            chkIrisIndentify.Enabled = bFlag;
        }

        private void EnableMobileKey(bool bFlag)
        {
            expando_mobileKey.Collapsed = !bFlag;
            dtpMobile_Start.Enabled = bFlag;
            txtMobile_CountryCode.Enabled = bFlag;
            txtMobile_PhoneNumber.Enabled = bFlag;
        }

        /// <summary>
        /// Fingerprint authentication, or the AND combination, makes 1:N identification available
        /// and on; it is only ever enabled and checked here.
        /// </summary>
        private void CheckAuthMode()
        {
            // Index 1 of the combination combo is the AND combination; otherwise chkIdentify is
            // left as it is.
            if (chkFP.Checked || cbbAuthCombination.SelectedIndex == 1)
            {
                chkIdentify.Enabled = true;
                chkIdentify.Checked = true;
            }
        }
        #endregion

        #region Event Handler
        private void cbbPeriodLimitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelchangeCbOptDateLimit();
        }

        private void cbbAuthority_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableAdminRestrict();
        }

        private void cbbAuthCombination_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckAuthMode();
        }

        /// <summary>
        /// Enrolls the fingers on the PC scanner; the enroll callback refuses a finger another
        /// user already holds.
        /// </summary>
        private void btnEnroll_Click(object sender, EventArgs e)
        {
            // If the scanner does not open, the handler returns before any state changes.
            uint ret = Global.ucBioAPI.OpenDevice((short)UCBioAPI.Type.DEVICE_ID.AUTO);
            if (ret != UCBioAPI.Error.NONE)
            {
                BSPErrorMsg(MultiLanguage.GetText(MultiLanUnique.COMMON_FPSCANNER_ERROR), ret);
                return;
            }
            int id;
            int.TryParse(txtID.Text, out id);
            // The user's ID goes into the shared fingerprint settings before the capture starts; a
            // non-numeric ID becomes 0.
            SystemConfig.ServerConfig.FingerPrint.EnrollUserID = (uint)id;
            ModifyWindowOption();

            UCBioAPI.Type.FIR_TEXTENCODE textFIR = null;
            ret = Global.ucBioAPI.Capture(UCBioAPI.Type.FIR_PURPOSE.ENROLL, out hEnrolledFIR, (int)UCBioAPI.Type.TIMEOUT.DEFAULT, null, winOption);
            if (ret == UCBioAPI.Error.NONE)
            {
                ret = Global.ucBioAPI.GetTextFIRFromHandle(hEnrolledFIR, out textFIR);
            }
            // The device is closed whether the capture worked or not.
            Global.ucBioAPI.CloseDevice((short)UCBioAPI.Type.DEVICE_ID.AUTO);
            if (ret != UCBioAPI.Error.NONE)
            {
                BSPErrorMsg("Failed to enroll fingerprint!", ret);
                return;
            }
            // The current FIR is replaced only after capture and text conversion both succeed.
            m_curFIR = textFIR;
            m_ChangedFinger = true;
        }

        /// <summary>
        /// An empty template makes Modify delete the stored iUserFinger row.
        /// </summary>
        private void btnDeleteFinger_Click(object sender, EventArgs e)
        {
            // Also clears the duress finger list to ten zero bytes.
            hEnrolledFIR = null;
            m_curFIR.TextFIR = null;
            d_duressfinger = new byte[10];
            m_ChangedFinger = true;
        }

        /// <summary>
        /// Takes the fingers enrolled on a terminal (RegErollFromTerminal) as this user's FIR.
        /// </summary>
        private void btnEnrollFromTerminal_Click(object sender, EventArgs e)
        {
            int id;
            int.TryParse(txtID.Text, out id);
            SystemConfig.ServerConfig.FingerPrint.EnrollUserID = (uint)id;

            RegErollFromTerminal dlg = new RegErollFromTerminal();
            // A cancelled dialog, an error code, no export data or zero fingers leave the current
            // fingers as they were.
            if (dlg.ShowDialog(this) != DialogResult.OK || dlg.m_ErrorCode != 0 || dlg.m_pExportData == null || dlg.m_pExportData.FingerNum == 0)
            {
                return;
            }
            UCBioAPI.Type.HFIR hFIR;
            UCBioAPI.Type.FIR_TEXTENCODE textFIR = null;
            // The terminal's templates become an enroll FIR handle, then text; both are kept only
            // if both steps succeed.
            uint ret = new UCBioAPI.Export(Global.ucBioAPI).ImportDataToFIR(dlg.m_pExportData, UCBioAPI.Type.FIR_PURPOSE.ENROLL, out hFIR);
            if (ret == UCBioAPI.Error.NONE)
            {
                ret = Global.ucBioAPI.GetTextFIRFromHandle(hFIR, out textFIR);
            }
            if (ret != UCBioAPI.Error.NONE)
            {
                BSPErrorMsg("Failed to enroll fingerprint!", ret);
                return;
            }
            hEnrolledFIR = hFIR;
            m_curFIR = textFIR;
            m_ChangedFinger = true;
        }

        /// <summary>
        /// Puts the serial of the card on the PC reader, as hex text, into txtCardNumber.
        /// </summary>
        private void btnReadCard_Click(object sender, EventArgs e)
        {
            UCBioAPI.SmartCard reader = new UCBioAPI.SmartCard(Global.ucBioAPI);
            byte[] serial = null;
            uint ret = reader.RFPowerOn();
            if (ret == UCBioAPI.Error.NONE)
            {
                ret = reader.ReadSerial(out serial);
                // The RF field is switched off only after a successful power-on.
                reader.RFPowerOff();
            }
            if (ret != UCBioAPI.Error.NONE)
            {
                BSPErrorMsg("Failed to read card!", ret);
                return;
            }
            // Two hex characters per serial byte: a 4-byte serial gives 8 characters.
            byte[] text = new byte[serial.Length * 2];
            Common.HexToStr(text, serial, (byte)serial.Length);
            txtCardNumber.Text = Common.GetString(text, 0, text.Length);
        }

        private void btnAddCard_Click(object sender, EventArgs e)
        {
            string strCard = txtCardNumber.Text.Trim();
            if (string.IsNullOrEmpty(strCard))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.CardNumberEmpty));
                return;
            }
            // FindStringExact ignores case, so a number differing only in letter case counts as
            // already listed.
            if (lsbCard.FindStringExact(strCard) >= 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.CardNumberDuplicate));
                return;
            }
            lsbCard.Items.Add(strCard);
            txtCardNumber.Text = "";
            m_ChangedRFID = true;
        }

        private void btnDeleteCard_Click(object sender, EventArgs e)
        {
            // With nothing selected the click does nothing.
            if (lsbCard.SelectedIndex < 0) return;
            lsbCard.Items.RemoveAt(lsbCard.SelectedIndex);
            txtCardNumber.Text = "";
            m_ChangedRFID = true;
        }

        /// <summary>
        /// Adds the cards read on a terminal (ReadCardFromTerminalFm) that the list lacks.
        /// </summary>
        private void btnReadCardFromT_Click(object sender, EventArgs e)
        {
            ReadCardFromTerminalFm dlg = new ReadCardFromTerminalFm();
            if (dlg.ShowDialog(this) != DialogResult.OK || dlg.CardList == null) return;
            foreach (string card in dlg.CardList)
            {
                // Empty numbers and numbers already listed are skipped; m_ChangedRFID is set only
                // if a card was added.
                if (!string.IsNullOrEmpty(card) && lsbCard.FindStringExact(card) < 0)
                {
                    lsbCard.Items.Add(card);
                    m_ChangedRFID = true;
                }
            }
        }

        private void btnAddPicture_Click(object sender, EventArgs e)
        {
            OpenFileDialog imageDlg = new OpenFileDialog();
            // FilterIndex is 1-based, so 2 preselects JPEG.
            imageDlg.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif|All file(*.*)|*.*";
            imageDlg.FilterIndex = 2;
            if (imageDlg.ShowDialog(this) != DialogResult.OK) return;

            // Every picture is scaled to 160x120, which keeps the JPEG under the stored size.
            using (FileStream fs = new FileStream(imageDlg.FileName, FileMode.Open, FileAccess.Read))
            using (Bitmap src = new Bitmap(fs))
            {
                Bitmap dst = new Bitmap(160, 120);
                using (Graphics g = Graphics.FromImage(dst))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    g.DrawImage(src, new Rectangle(0, 0, 160, 120));
                }
                picUserPicture.Image = dst;
            }
        }

        /// <summary>
        /// Shows the webcam in the picture box with a countdown; the last frame stays as the
        /// picture.
        /// </summary>
        private void btnCapturePicture_Click(object sender, EventArgs e)
        {
            // Stops any running countdown before the camera restarts.
            timerCapCapture.Stop();
            webCamCapture1.CaptureHeight = picUserPicture.Height;
            webCamCapture1.CaptureWidth = picUserPicture.Width;
            try
            {
                // If the webcam cannot start, the error is logged and shown and no countdown
                // begins.
                webCamCapture1.Start(0);
            }
            catch (InvalidOperationException ex)
            {
                log.Error(ex.Message);
                MessageBoxEx.Show(ex.Message);
                return;
            }
            // The countdown starts at 6 for the timer handler to count down.
            nCapCaputeTick = 6;
            timerCapCapture.Start();
        }

        /// <summary>
        /// A picture no longer than its header makes Modify delete the stored one.
        /// </summary>
        private void btnDeletePicture_Click(object sender, EventArgs e)
        {
            picUserPicture.Image = null;
            d_picture = null;
            l_picture = 0;
        }

        /// <summary>
        /// Sets the remote password to the policy's initial password; Modify then logs the reset
        /// and makes the user change it at the next logon.
        /// </summary>
        private void btnInitRemotePwd_Click(object sender, EventArgs e)
        {
            // A null initial password leaves both boxes empty.
            string initPwd = SystemConfig.PwdConfig.szInitPwd ?? "";
            txtRInputPwd.Text = initPwd;
            txtRConfirmPwd.Text = initPwd;
            m_bInitRemotePwd = true;
        }

        private void btnVoip_Click(object sender, EventArgs e)
        {
            InfoUserVoipFm dlg = new InfoUserVoipFm();
            dlg.VoipInfo = new UserVoipInfo
            {
                Voipused = d_voipused,
                Dooropen = d_dooropen,
                Autoanswer = d_autoanswer,
                EnableMeta1 = d_enablemeta1,
                EnableMeta2 = d_enablemeta2,
                Ringcount1 = d_ringcount1,
                Ringcount2 = d_ringcount2,
                Loginid1 = d_loginid1,
                Loginid2 = d_loginid2,
                Sipaddr1 = d_sipaddr1,
                Sipaddr2 = d_sipaddr2,
            };
            // The d_ fields change only if the dialog raises onUpdate; null login IDs and SIP
            // addresses become empty strings.
            dlg.onUpdate += delegate (UserVoipInfo voip)
            {
                d_voipused = voip.Voipused;
                d_dooropen = voip.Dooropen;
                d_autoanswer = voip.Autoanswer;
                d_enablemeta1 = voip.EnableMeta1;
                d_enablemeta2 = voip.EnableMeta2;
                d_ringcount1 = voip.Ringcount1;
                d_ringcount2 = voip.Ringcount2;
                d_loginid1 = voip.Loginid1 ?? "";
                d_loginid2 = voip.Loginid2 ?? "";
                d_sipaddr1 = voip.Sipaddr1 ?? "";
                d_sipaddr2 = voip.Sipaddr2 ?? "";
            };
            dlg.ShowDialog(this);
        }

        /// <summary>
        /// Chooses the access groups this administrator may manage; they are written to
        /// iAdminRestrict when the employee is saved.
        /// </summary>
        private void btnAdminRestrict_Click(object sender, EventArgs e)
        {
            // The list is created on first use and handed to the dialog; it is replaced by the
            // dialog's list only on OK.
            if (lstUseAG == null) lstUseAG = new System.Collections.Generic.List<CodeName>();
            SetAdminRestrictFm dlg = new SetAdminRestrictFm();
            dlg.UseAG = lstUseAG;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                lstUseAG = dlg.UseAG;
            }
        }
        #endregion
    }
}
