/*
 * Event handlers and helpers for the employee detail form, all sharing the form's fields.
 * Fingerprint enrollment goes through native SDK callbacks: the enroll callback joins both
 * captured templates into one record and checks it against the fast-search index, so a finger
 * already held by another user can be reported before it is kept. Face data builds up in one byte
 * buffer whose header carries a total length and a face count, and the face buttons are enabled
 * from that count. Authentication checkboxes are kept within combination limits and show or hide
 * their panels. Mobile keys are discarded or validated by sending socket packets, or removed
 * through database calls followed by a broadcast to other clients.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using DirectShowLib;
using dravalix.common;
using dravalix.common.converter;
using dravalix.common.crypto;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;
using UCBioAPI = UNIONCOMM.SDK.UCBioBSP.UCBioAPI;

namespace dravalix.presentation.view.employee
{
    public partial class InfoEmployeeFm : BasicStyle3Fm
    {
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void InfoEmployeeFm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Removes the socket receive handler so the long-lived client no longer holds this
            // closed form or calls into it.
            SocketManager.Client.onSocketReceive -= new EventHandler<SocketReceivedInfoEvent>(this.Client_onClientInfo);
        }
        private void EnableAdminRestrict()
        {
            // The button is usable only when the logged-on uid is 0 and the server's admin
            // restriction setting is 1. Otherwise it is disabled at once, whatever authority is
            // chosen.
            if (SystemConfig.LogonInfo.uid != 0 || SystemConfig.ServerConfig.Gerneral.adminRestrict != 1)
            {
                this.btnAdminRestrict.Enabled = false;
                return;
            }
            // Even for that user, an empty authority or one starting with "****" leaves the button
            // disabled.
            if (!string.IsNullOrEmpty(this.cbbAuthority.Text) && !this.cbbAuthority.Text.StartsWith("****", StringComparison.Ordinal))
            {
                this.btnAdminRestrict.Enabled = true;
                return;
            }
            this.btnAdminRestrict.Enabled = false;
        }
        private void ModifyWindowOption()
        {
            // The delegate is kept in a field so it stays reachable while native code holds a
            // pointer to it; a delegate created only as a local could be garbage-collected and the
            // native call would then land on freed memory.
            this.m_enrollCallback = new UCBioAPI.Type.ENROLL_CALLBACK_0(this.MyEnrollCallbackFunction);
            this.m_enrollInitInfo = new UCBioAPI.Type.ENROLL_INIT_INFO();
            this.m_enrollInitInfo.StructureType = 1u;
            this.m_enrollInitInfo.EnrollCallBackInfo = new UCBioAPI.Type.ENROLL_CALLBACK_INFO_0();
            this.m_enrollInitInfo.EnrollCallBackInfo.CallBackFunction = this.m_enrollCallback;
            // From this call onward, each SDK enrollment reports its templates to
            // MyEnrollCallbackFunction.
            Global.ucBioAPI.SetEnrollInitInfo(this.m_enrollInitInfo);
        }
        private uint MyCaptureCallbackFunction(ref UCBioAPI.Type.WINDOW_CALLBACK_PARAM_0 pParam0, IntPtr pUserParam)
        {
            // Copies exactly 20000 bytes from the native image buffer, whatever size the image
            // really has, and keeps a separate copy in m_templateData.
            byte[] array = new byte[20000];
            Marshal.Copy(pParam0.ImageBuf, array, 0, array.Length);
            this.m_templateData = (byte[])array.Clone();
            return 0u;
        }
        private uint MyFinishCallbackFunction(ref UCBioAPI.Type.WINDOW_CALLBACK_PARAM_1 pParam1, IntPtr pUserParam)
        {
            switch (pParam1.Result)
            {
                case 773u:
                    string.Format("{0} (Place finger)", pParam1.Result);
                    break;
                case 774u:
                    string.Format("{0} (Hold finger)", pParam1.Result);
                    break;
                case 775u:
                    string.Format("{0} (Remove finger)", pParam1.Result);
                    break;
                case 776u:
                    string.Format("{0} (Place finger)", pParam1.Result);
                    break;
                case 777u:
                    string.Format("{0} (Processing)", pParam1.Result);
                    break;
                case 778u:
                    string.Format("{0} (Match failed)", pParam1.Result);
                    break;
                case 769u:
                    string.Format("{0} (User cancel)", pParam1.Result);
                    break;
                case 771u:
                    string.Format("{0} (Timeout)", pParam1.Result);
                    break;
                case 0u:
                    string.Format("{0} (OK)", pParam1.Result);
                    break;
                default:
                    string.Format("{0}", pParam1.Result);
                    break;
            }
            // Returns 0 whatever result code arrives.
            return 0u;
        }
        private uint MyEnrollCallbackFunction(ref UCBioAPI.Type.ENROLL_CALLBACK_PARAM_0 pParam0, IntPtr pUserParam)
        {
            try
            {
                // The SDK hands over two templates, each as a native pointer with its own size,
                // and both are copied into managed arrays before use.
                uint templateSize = pParam0.TemplateSize1;
                uint templateSize2 = pParam0.TemplateSize2;
                byte[] template = new byte[templateSize];
                byte[] template2 = new byte[templateSize2];
                Marshal.Copy(pParam0.Template1, template, 0, (int)templateSize);
                Marshal.Copy(pParam0.Template2, template2, 0, (int)templateSize2);
                // When fast search is off, the callback stops after copying the templates and
                // returns 0, so no duplicate check is made.
                if (SystemConfig.ServerConfig.FingerPrint.InitFastSearch)
                {
                    uint num = 0u;
                    UCBioAPI.Type.INPUT_FIR inputFIR = new UCBioAPI.Type.INPUT_FIR();
                    UCBioAPI.Type.HFIR hFIR = null;
                    // A 20000-byte buffer that holds template 1 followed directly by template 2.
                    byte[] array = new byte[20000];
                    
                    uint purpose = 2u;
                    UCBioAPI.Type.TEMPLATE_TYPE templateType;
                    // The conversion below uses templateType2. A TemplateFormat of 0, 1 or 2
                    // selects ISO, UNION or KDT, and any other value keeps ISO.
                    UCBioAPI.Type.TEMPLATE_TYPE templateType2 = UCBioAPI.Type.TEMPLATE_TYPE.ISOTEMPLATE;
                    if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 0)
                    {
                        templateType = UCBioAPI.Type.TEMPLATE_TYPE.ISOTEMPLATE;
                        templateType2 = UCBioAPI.Type.TEMPLATE_TYPE.ISOTEMPLATE;
                    }
                    else if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 1)
                    {
                        templateType = UCBioAPI.Type.TEMPLATE_TYPE.UNIONTEMPLATE;
                        templateType2 = UCBioAPI.Type.TEMPLATE_TYPE.UNIONTEMPLATE;
                    }
                    else if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 2)
                    {
                        templateType = UCBioAPI.Type.TEMPLATE_TYPE.KDTTEMPLATE;
                        templateType2 = UCBioAPI.Type.TEMPLATE_TYPE.KDTTEMPLATE;
                    }
                    else
                    {
                        templateType = UCBioAPI.Type.TEMPLATE_TYPE.ISOTEMPLATE;
                    }
                    Common.memcpy(array, 0, template, 0, template.Length);
                    // Template 2 starts right after template 1. For example, sizes of 400 and 380
                    // place template 2 at offset 400 and give a combined length of 780, which is
                    // the length passed to TemplateToFIREx.
                    Common.memcpy(array, template.Length, template2, 0, template2.Length);
                    UCBioAPI.Export export = new UCBioAPI.Export(Global.ucBioAPI);
                    uint result = export.TemplateToFIREx(array, templateSize + templateSize2, templateType2, (UCBioAPI.Type.FIR_PURPOSE)(int)purpose, out hFIR);
                    if (result == 0u)
                    {
                        inputFIR.Form = UCBioAPI.Type.INPUT_FIR_FORM.FIR_HANDLE;
                        // On success the FIR handle becomes the input for Identify. On failure an
                        // error box is shown and num is set to 1.
                        inputFIR.InputFIR.FIRinBSP = hFIR;
                    }
                    else
                    {
                        this.BSPErrorMsg("Failed to create checked FIR!", result);
                        num = 1u;
                    }
                    // This writes 5 into the shared server configuration before Identify reads it
                    // back as the matching level, so any other code that reads levelSameFp later
                    // sees 5 as well.
                    SystemConfig.ServerConfig.FingerPrint.levelSameFp = 5;
                    UCBioAPI.FastSearch.FP_INFO fpInfo;
                    UCBioAPI.FastSearch.CALLBACK_INFO_0 info_CallBack = new UCBioAPI.FastSearch.CALLBACK_INFO_0();
                    result = Global.BioAPI_fastSearch.Identify(inputFIR, (uint)SystemConfig.ServerConfig.FingerPrint.levelSameFp, out fpInfo, info_CallBack);
                    // Result 0 means a match was found. A match counts only if it belongs to a
                    // user other than the one being enrolled, so re-enrolling a user's own finger
                    // passes without a message.
                    if (result == 0u)
                    {
                        if (SystemConfig.ServerConfig.FingerPrint.EnrollUserID != fpInfo.ID)
                        {
                            string msg = string.Format("where L_ID = {0}", fpInfo.ID);
                            byte[] nameBuf = new byte[65];
                            byte[] nameLen = new byte[4];
                            byte[] blacklistBuf = new byte[4];
                            byte[] blacklistLen = new byte[4];
                            // Reads the matched user's name (up to 65 bytes) and blacklist flag
                            // from tUser. The database call fills each length buffer with the
                            // number of bytes actually returned.
                            SocketManager.UDBClient.dbRecordRead("tUser", 2, msg, new object[]{
						"C_Name",
						UDBClient.DefColType.COL_VCHAR,
						nameBuf,
						nameBuf.Length,
						nameLen,
						"L_Blacklist",
						UDBClient.DefColType.COL_LONG,
						blacklistBuf,
						blacklistBuf.Length,
						blacklistLen
					});
                            string name = Common.GetString(nameBuf, 0, BitConverter.ToInt32(nameLen, 0));
                            // With encrypted user info on, the stored name is decrypted into a
                            // 65-byte buffer and trailing NUL characters are removed.
                            if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                            {
                                byte[] decrypted = new byte[65];
                                Seed256.RNativeAPI_DecrytoString(decrypted, name);
                                name = Common.GetString(decrypted);
                                name = name.Replace("\0", "");
                            }
                            int blacklisted = BitConverter.ToInt32(blacklistBuf, 0);
                            // The blacklist check comes first: a blacklisted match is reported as
                            // blocked even when registering the same finger twice is allowed.
                            if (SystemConfig.ServerConfig.Gerneral.blacklist != 0 && blacklisted == 1)
                            {
                                // The ID is left-padded with zeros to uidCipher digits. For
                                // example, ID 42 with uidCipher 6 is shown as 000042.
                                msg = string.Format(MultiLanguage.GetText(MultiLanUnique.TEXT_MSG_BLOCKED), fpInfo.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), name, Common.GetFingerName(fpInfo.FingerID));
                                msg = "\n" + msg;
                                msg = MultiLanguage.GetText(MultiLanUnique.TEXT_MSG_NO_REGIST) + msg;
                                MessageBoxEx.Show(msg);
                                num = 1u;
                            }
                            else if (SystemConfig.ServerConfig.FingerPrint.regSameFp == 0)
                            {
                                msg = string.Format(MultiLanguage.GetText(MultiLanUnique.TEXT_MSG_ALREADY_REGIST), fpInfo.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), name, Common.GetFingerName(fpInfo.FingerID));
                                msg = "\n" + msg;
                                msg = MultiLanguage.GetText(MultiLanUnique.TEXT_NO_REGIST) + msg;
                                MessageBoxEx.Show(msg);
                                num = 1u;
                            }
                        }
                    }
                    else if (result == 1029u)
                    {
                        num = 0u;
                    }
                    else
                    {
                        this.BSPErrorMsg("Failed to identify FastSearch !", result);
                        num = 1u;
                    }
                    // This value is what the SDK receives back. num is 1 after a blocking message
                    // or an identify error, and 0 otherwise.
                    return num;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown in a message box, and the callback still returns 0.
                MessageBox.Show(Common.ExtractExceptionMsg(ex));
            }
            return 0u;
        }
        private void chkIdentify_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkIdentify.Checked)
            {
                // This flag is later sent with RemoveMobileKeyInfo's broadcast as the
                // finger-changed property.
                this.m_ChangedFinger = true;
                return;
            }
            this.m_ChangedFinger = false;
        }
        private void BSPErrorMsg(string szMsg, uint err)
        {
            // Shows the SDK code in hex. For example, err 1029 appears as "(Error : 0x405)".
            string message = string.Format("{0} (Error : 0x{1:x})", szMsg, err);
            MessageBoxEx.Show(message);
        }
        private void btnRegFace_Click(object sender, EventArgs e)
        {
            RegFaceFm regFaceFm = new RegFaceFm();
            if (regFaceFm.ShowDialog(this) == DialogResult.OK)
            {
                // The buffer is replaced only when the dialog returned face data. Either way, the
                // count is then read from the buffer the form holds.
                if (regFaceFm.m_faceLen > 0)
                {
                    this.d_faceA = (byte[])regFaceFm.m_pFaceData.Clone();
                    this.l_faceA = regFaceFm.m_faceLen;
                }
                byte[] array = new byte[4];
                // Bytes 8 to 11 of the face buffer hold the face count as an int.
                Common.memcpy(array, 0, this.d_faceA, 8, 4);
                this.m_fd.FaceNumber = BitConverter.ToInt32(array, 0);
                if (this.m_fd.FaceNumber == 0)
                {
                    this.btnRegFace.Enabled = true;
                    this.btnAddFace.Enabled = false;
                    this.btnDeleteFace.Enabled = false;
                }
                // Six or more faces disables Add and returns early; Register and Delete stay
                // enabled.
                if (this.m_fd.FaceNumber >= 6)
                {
                    this.btnRegFace.Enabled = true;
                    this.btnAddFace.Enabled = false;
                    this.btnDeleteFace.Enabled = true;
                    return;
                }
                this.btnRegFace.Enabled = true;
                this.btnAddFace.Enabled = true;
                this.btnDeleteFace.Enabled = true;
            }
        }
        private void btnAddFace_Click(object sender, EventArgs e)
        {
            RegFaceFm regFaceFm = new RegFaceFm();
            if (regFaceFm.ShowDialog(this) == DialogResult.OK)
            {
                if (regFaceFm.m_faceLen > 0)
                {
                    byte[] array = new byte[4];
                    Common.memcpy(array, 0, regFaceFm.m_pFaceData, 8, 4);
                    int num = BitConverter.ToInt32(array, 0);
                    // The count from the new blob's header is added first. If the total would go
                    // over 10, the addition is undone and the buffer is left as it was.
                    this.m_fd.FaceNumber += num;
                    if (this.m_fd.FaceNumber > 10)
                    {
                        this.m_fd.FaceNumber -= num;
                        MessageBoxEx.Show("Exceeded the maximum number of registered face");
                        return;
                    }
                    else
                    {
                        // The new faces are appended after the faces held in memory, dropping the
                        // 12-byte header of the new blob.
                        int faceOffset = this.l_faceA;
                        // Worked case: 3 faces in 1000 bytes plus a 512-byte blob holding 2 faces
                        // gives count 5, new length 1500, and 500 payload bytes copied to offset
                        // 1000.
                        this.l_faceA += regFaceFm.m_faceLen - 12;
                        Array.Clear(array, 0, 4);
                        // The updated total length goes into bytes 0 to 3 of the form's buffer,
                        // and the updated count into bytes 8 to 11.
                        Common.memcpy(array, 0, this.l_faceA);
                        Common.memcpy(this.d_faceA, 0, array, 0, 4);
                        Array.Clear(array, 0, 4);
                        Common.memcpy(array, 0, this.m_fd.FaceNumber);
                        Common.memcpy(this.d_faceA, 8, array, 0, 4);
                        // The payload is copied into the form's buffer, which btnDeleteFace sizes
                        // at 80000 bytes.
                        Common.memcpy(this.d_faceA, faceOffset, regFaceFm.m_pFaceData, 12, regFaceFm.m_faceLen - 12);
                    }
                }
                if (this.m_fd.FaceNumber == 0)
                {
                    this.btnRegFace.Enabled = true;
                    this.btnAddFace.Enabled = false;
                    this.btnDeleteFace.Enabled = false;
                }
                // The same button rule as in btnRegFace: six or more faces disables Add.
                if (this.m_fd.FaceNumber >= 6)
                {
                    this.btnRegFace.Enabled = true;
                    this.btnAddFace.Enabled = false;
                    this.btnDeleteFace.Enabled = true;
                    return;
                }
                this.btnRegFace.Enabled = true;
                this.btnAddFace.Enabled = true;
                this.btnDeleteFace.Enabled = true;
            }
        }
        private void btnDeleteFace_Click(object sender, EventArgs e)
        {
            // Clears all face state: a fresh FACE_DATA, an empty 80000-byte buffer and a length of
            // 0. Only Register stays enabled.
            this.m_fd = new FACE_DATA();
            this.d_faceA = new byte[80000];
            this.l_faceA = 0;
            this.btnRegFace.Enabled = true;
            this.btnAddFace.Enabled = false;
            this.btnDeleteFace.Enabled = false;
            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TEXT_MSG_DELETED), MultiLanguage.GetText(MultiLanUnique.TEXT_URGENCY_DELETE_MSG));
        }
        private void webCamCapture1_ImageCaptured(object source, WebcamEventArgs e)
        {
            // Each captured webcam frame replaces the picture box image directly.
            this.picUserPicture.Image = e.WebCamImage;
        }
        private void timerCapCapture_Tick(object sender, EventArgs e)
        {
            // The counter is decreased before it is drawn. A counter that starts at 3 therefore
            // shows 2, then 1, then 0, and capture stops on the tick that reaches 0.
            this.nCapCaputeTick--;
            // The number is drawn straight onto the control surface rather than into its Image, so
            // the next repaint or frame covers it.
            Graphics graphics = this.picUserPicture.CreateGraphics();
            using (SolidBrush brush = new SolidBrush(Color.BlueViolet))
            {
                string s = string.Format("{0}", this.nCapCaputeTick);
                Font font = new Font("Arial", 32f);
                StringFormat format = new StringFormat();
                format.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                graphics.DrawString(s, font, brush, new PointF(this.picUserPicture.Width / 2 + 20, this.picUserPicture.Height / 2 - 20), format);
                format.Dispose();
                font.Dispose();
            }
            if (this.nCapCaputeTick == 0)
            {
                Rectangle[] clip = new Rectangle[]
				{
					new Rectangle(0, 0, this.picUserPicture.Width, this.picUserPicture.Height)
				};
                // When the count reaches zero, the box is painted over, and the timer and the
                // webcam are both stopped.
                graphics.FillRectangles(Brushes.WhiteSmoke, clip);
                this.timerCapCapture.Stop();
                this.webCamCapture1.Stop();
                this.picUserPicture.Refresh();
            }
            // The Graphics object is made again on every tick and disposed at the end of each one.
            graphics.Dispose();
        }
        private void cbbRegLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The enrollment security level is the selected index plus one, or 0 when no text is
            // chosen. For example, index 4 gives level 5.
            Global.BioAPI_initInfo0.SecurityLevelForEnroll = (uint)(string.IsNullOrEmpty(this.cbbRegLevel.Text) ? 0 : (this.cbbRegLevel.SelectedIndex + 1));
            // The level applies only after SetInitInfo pushes the whole init structure back into
            // the SDK. A nonzero return is shown as an error.
            uint num = Global.ucBioAPI.SetInitInfo(Global.BioAPI_initInfo0);
            if (num != 0u)
            {
                this.BSPErrorMsg("Failed to set init information!", num);
            }
        }
        private void chkAuthType_CheckedChanged(object sender, EventArgs e)
        {
            CheckBoxEx checkBox = (CheckBoxEx)sender;
            int num = 0;
            // Counts how many of the six authentication types are checked after this change.
            if (this.chkFP.Checked)
            {
                num++;
            }
            if (this.chkPw.Checked)
            {
                num++;
            }
            if (this.chkCard.Checked)
            {
                num++;
            }
            if (this.chkFace.Checked)
            {
                num++;
            }
            if (this.chkMobileKey.Checked)
            {
                num++;
            }
            if (this.chkIris.Checked)
            {
                num++;
            }
            // With combination index 0, password may be combined with at most one other type.
            // Three or more checked types including password are refused, and the sender's check
            // is undone.
            if (num >= 3 && this.chkPw.Checked && this.cbbAuthCombination.SelectedIndex == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TEXT_MSG_SELECT_AUTHENTICATION_DUAL));
                checkBox.Checked = !checkBox.Checked;
                return;
            }
            // Four or more types are refused in every mode. For example, fingerprint, card and
            // face without password still pass at three, but adding a fourth type is reverted.
            if (num >= 4)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TEXT_MSG_SELECT_AUTHENTICATION_COMBI));
                checkBox.Checked = !checkBox.Checked;
                return;
            }
            // The sender is identified by comparing its caption with the localized text, so each
            // checkbox's Text must match these resources.
            if (checkBox.Text == MultiLanguage.GetText(MultiLanUnique.TDC_FINGERPRINT))
            {
                this.expando_finger.Collapsed = !this.chkFP.Checked;
                this.EnableFP(this.chkFP.Checked);
            }
            else if (checkBox.Text == MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_TYPE2))
            {
                // Fingerprint-plus-card mode clears every other type, sets the combination to
                // index 0 and locks those controls. Fingerprint input stays enabled while the
                // other inputs turn off.
                if (this.chkFPCard.Checked)
                {
                    this.chkFP.Checked = false;
                    this.chkPw.Checked = false;
                    this.chkCard.Checked = false;
                    this.chkFace.Checked = false;
                    this.chkIris.Checked = false;
                    this.chkMobileKey.Checked = false;
                    this.cbbAuthCombination.SelectedIndex = 0;
                    this.chkFP.Enabled = false;
                    this.chkPw.Enabled = false;
                    this.chkCard.Enabled = false;
                    this.chkFace.Enabled = false;
                    this.chkIris.Enabled = false;
                    this.chkMobileKey.Enabled = false;
                    this.cbbAuthCombination.Enabled = false;
                    this.EnableFP(true);
                    this.EnablePW(this.chkPw.Checked);
                    this.EnableCard(this.chkCard.Checked);
                    this.EnableFace(this.chkFace.Checked);
                    this.EnableIris(this.chkIris.Checked);
                    this.EnableMobileKey(this.chkMobileKey.Checked);
                }
                else
                {
                    // Leaving that mode unlocks the other checkboxes and the combination list, but
                    // leaves them unchecked.
                    this.chkFP.Enabled = true;
                    this.chkPw.Enabled = true;
                    this.chkCard.Enabled = true;
                    this.chkFace.Enabled = true;
                    this.chkIris.Enabled = true;
                    this.chkMobileKey.Enabled = true;
                    this.cbbAuthCombination.Enabled = true;
                }
            }
            else if (checkBox.Text == MultiLanguage.GetText(MultiLanUnique.TDS_PASSWORD))
            {
                this.expando_pwd.Collapsed = !this.chkPw.Checked;
                this.EnablePW(this.chkPw.Checked);
            }
            else if (checkBox.Text == MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_TYPE3))
            {
                this.expando_card.Collapsed = !this.chkCard.Checked;
                this.EnableCard(this.chkCard.Checked);
            }
            else if (checkBox.Text == MultiLanguage.GetText(MultiLanUnique.TDC_FACE))
            {
                this.expando_face.Collapsed = !this.chkFace.Checked;
                this.EnableFace(this.chkFace.Checked);
            }
            else if (checkBox.Text == MultiLanguage.GetText(MultiLanUnique.TDS_IRIS))
            {
                this.expando_iris.Collapsed = !this.chkIris.Checked;
                this.EnableIris(this.chkIris.Checked);
            }
            else if (checkBox.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MOBILEKEY))
            {
                // A checked mobile key disables the fingerprint-plus-card option.
                if (this.chkMobileKey.Checked)
                {
                    this.chkFPCard.Enabled = false;
                }
                else
                {
                    this.chkFPCard.Enabled = true;
                }
                this.expando_mobileKey.Collapsed = !this.chkMobileKey.Checked;
                this.EnableMobileKey(this.chkMobileKey.Checked);
            }
            // Runs after every accepted change. A change that was rejected above returns before
            // reaching this line.
            this.CheckAuthMode();
        }
        private void lsbCard_Click(object sender, EventArgs e)
        {
            if (this.lsbCard.SelectedItem != null)
            {
                // Copies the clicked card number into the edit box so it can be edited or removed.
                this.txtCardNumber.Text = this.lsbCard.SelectedItem.ToString();
            }
        }
        private void expando_remotePwd_SizeChanged(object sender, EventArgs e)
        {
            // Each of these SizeChanged handlers scrolls its panel into view only when it has just
            // been expanded; a collapse is ignored.
            if (!this.expando_remotePwd.Collapsed)
            {
                this.taskPane2.ScrollControlIntoView(this.expando_remotePwd);
            }
        }
        private void expando_etc_SizeChanged(object sender, EventArgs e)
        {
            if (!this.expando_etc.Collapsed)
            {
                this.taskPane2.ScrollControlIntoView(this.expando_etc);
            }
        }
        private void expando_finger_SizeChanged(object sender, EventArgs e)
        {
            if (!this.expando_finger.Collapsed)
            {
                this.taskPane1.ScrollControlIntoView(this.expando_finger);
            }
        }
        private void expando_pwd_SizeChanged(object sender, EventArgs e)
        {
            if (!this.expando_pwd.Collapsed)
            {
                this.taskPane1.ScrollControlIntoView(this.expando_pwd);
            }
        }
        private void expando_card_SizeChanged(object sender, EventArgs e)
        {
            if (!this.expando_card.Collapsed)
            {
                this.taskPane1.ScrollControlIntoView(this.expando_card);
            }
        }
        private void expando_face_SizeChanged(object sender, EventArgs e)
        {
            if (!this.expando_face.Collapsed)
            {
                this.taskPane1.ScrollControlIntoView(this.expando_face);
            }
        }
        private void expando_mobileKey_SizeChanged(object sender, EventArgs e)
        {
            if (!this.expando_mobileKey.Collapsed)
            {
                this.taskPane1.ScrollControlIntoView(this.expando_mobileKey);
            }
        }
        private void btnDiscard_Click(object sender, EventArgs e)
        {
            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TEXT_URGENCY_DISCARD_MSG), "", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // The mobile key uuid occupies 16 bytes. If those bytes read as an empty string,
                // there is no key to discard and a message is shown instead.
                string uuidText = Common.GetString(this.d_uuid, 0, 16);
                if (Common.GetLength(uuidText) > 0)
                {
                    string str = "";
                    byte[] array = new byte[32];
                    // The 32-byte buffer holds the 16 uuid bytes in hex text form, and that text
                    // is the packet's extra data.
                    Common.HexToStr(array, this.d_uuid, 16);
                    str = Common.GetString(array, 0, array.Length);
                    PACKET_HEADER header = new PACKET_HEADER();
                    header.Start = SocketManager.START_MARK;
                    header.Command = (byte)SocketManager.CMD.MOBILEKEY_DISCARD;
                    header.ClientID = SystemConfig.CID;
                    header.TerminalID = 0;
                    // Param1 carries the form's user ID, which names the user whose key is to be
                    // discarded.
                    header.Param1 = this.UserID;
                    header.Param2 = 0;
                    header.ErrorCode = new byte[]{
						48,
						48,
						48,
						48
					};
                    // ExtraDataLen is set before the header checksum so the checksum covers it.
                    // Both checksum fields still hold their defaults when the header checksum is
                    // computed.
                    header.ExtraDataLen = (ushort)Common.GetLength(str);
                    header.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(header));
                    header.ExtraCheckSum = DataManager.GetExtraCheckSum(Common.GetBytes(str), header.ExtraDataLen);
                    // The header and payload are sent as separate arrays in one SendMessage call.
                    SocketManager.Client.SendMessage(DataManager.StructToByte(header), Common.GetBytes(str), false);
                    return;
                }
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TEXT_NO_MOBILEKEY));
            }
        }
        private void RemoveMobileKeyInfo(int uid)
        {
            // Small buffers for the user's access group and office. They are read first because
            // the auto-download entry below needs both values.
            byte[] accessGroupBuf = new byte[5];
            byte[] accessGroupLen = new byte[4];
            byte[] officeBuf = new byte[5];
            byte[] officeLen = new byte[4];
            string where = "";
            where += string.Format("where u.L_ID = e.L_UID and u.L_ID = {0}", uid);
            byte ret = SocketManager.UDBClient.dbRecordRead("tUser u, tEmploye e", 2, where, new object[]{
				"u.C_AccessGroup",
				UDBClient.DefColType.COL_CHAR,
				accessGroupBuf,
				accessGroupBuf.Length,
				accessGroupLen,
				"e.C_Office",
				UDBClient.DefColType.COL_VCHAR,
				officeBuf,
				officeBuf.Length,
				officeLen
			});
            // Nothing is deleted unless the joined user and employee read succeeds, and nothing
            // after the delete runs unless the delete returns 0.
            if (ret == 0)
            {
                where = string.Format("where L_UID = {0}", uid);
                ret = SocketManager.UDBClient.dbRecordDelete("iUserMobileKey", where);
                if (ret == 0)
                {
                    CHANGED_USERDATA_PROPERTY_1 changedProperty = default(CHANGED_USERDATA_PROPERTY_1);
                    changedProperty.finger = this.m_ChangedFinger;
                    changedProperty.rfid = this.m_ChangedRFID;
                    // Other clients are told the key was removed. The pending finger and RFID
                    // change flags go with this message and are then reset, so each change is
                    // reported only once.
                    this.m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.JOB_DELETE_MOBILEKEY, uid, changedProperty, default(CHANGED_USERDATA_PROPERTY_2));
                    this.m_ChangedFinger = false;
                    this.m_ChangedRFID = false;
                    string sAccessGroup = "";
                    string sOffice = "";
                    sAccessGroup = Common.GetString(accessGroupBuf, 0, BitConverter.ToInt32(accessGroupLen, 0));
                    sOffice = Common.GetString(officeBuf, 0, BitConverter.ToInt32(officeLen, 0));
                    // Queues the removal for terminals, using the access group and office read
                    // above.
                    this.m_dbFunc.InsertAutoDownList(JOB.JOB_USER, JOB.JOB_DELETE_MOBILEKEY, uid, sAccessGroup, sOffice);
                    this.chkimmediatelyIssue.Checked = false;
                    this.chkimmediatelyIssue.Enabled = true;
                    // Resets the form's key state: no key number, a zeroed uuid, and a new
                    // validity window running from now to 365 days later.
                    this.d_keyno = "";
                    Array.Clear(this.d_uuid, 0, 16);
                    this.dtpMobile_Start.Value = DateTime.Now;
                    this.dtpMobile_End.Value = DateTime.Now.AddDays(365.0);
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TEXT_MOBILEKEY_REMOVED));
                }
            }
        }
        private void GetMobileKeyStatus()
        {
            // A validation request is sent only when a key number is known. Its payload is the key
            // number text, and the header is built the same way as the discard packet.
            if (this.d_keyno.Length > 0)
            {
                PACKET_HEADER header = new PACKET_HEADER();
                header.Start = SocketManager.START_MARK;
                header.Command = (byte)SocketManager.CMD.MOBILEKEY_VALIDATION;
                header.ClientID = SystemConfig.CID;
                header.TerminalID = 0;
                header.Param1 = this.UserID;
                header.Param2 = 0;
                header.ErrorCode = new byte[]{
					48,
					48,
					48,
					48
				};
                header.ExtraDataLen = (ushort)this.d_keyno.Length;
                header.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(header));
                header.ExtraCheckSum = DataManager.GetExtraCheckSum(Common.GetBytes(this.d_keyno), header.ExtraDataLen);
                SocketManager.Client.SendMessage(DataManager.StructToByte(header), Common.GetBytes(this.d_keyno), false);
                return;
            }
            // With no key number, the absence is only logged and no dialog is shown.
            this.log.Info(MultiLanguage.GetText(MultiLanUnique.TEXT_NO_MOBILEKEY));
        }
        private void txtRInputPwd_TextChanged(object sender, EventArgs e)
        {
            // The check uses the value from Common.GetLength, and the message names a 30-byte
            // limit. Longer text is only warned about, not trimmed.
            if (Common.GetLength(this.txtRInputPwd.Text) > 30)
            {
                MessageBoxEx.Show(string.Format("{0} (30byte)", MultiLanguage.GetText(MultiLanUnique.TEXT_ENTER_MAX_COUNT)));
            }
        }
        private void txtRConfirmPwd_TextChanged(object sender, EventArgs e)
        {
            if (Common.GetLength(this.txtRConfirmPwd.Text) > 30)
            {
                MessageBoxEx.Show(string.Format("{0} (30byte)", MultiLanguage.GetText(MultiLanUnique.TEXT_ENTER_MAX_COUNT)));
            }
        }
        private void txtTInputPwd_TextChanged(object sender, EventArgs e)
        {
            if (Common.GetLength(this.txtTInputPwd.Text) > 30)
            {
                MessageBoxEx.Show(string.Format("{0} (30byte)", MultiLanguage.GetText(MultiLanUnique.TEXT_ENTER_MAX_COUNT)));
            }
        }
        private void txtTInputPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            // A typed '.' is swallowed in this password box; every other key passes through.
            if (keyChar == '.')
            {
                e.Handled = true;
            }
        }
        private void txtTConfirmPwd_TextChanged(object sender, EventArgs e)
        {
            if (Common.GetLength(this.txtTConfirmPwd.Text) > 30)
            {
                MessageBoxEx.Show(string.Format("{0} (30byte)", MultiLanguage.GetText(MultiLanUnique.TEXT_ENTER_MAX_COUNT)));
            }
        }
        private void txtTConfirmPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            if (keyChar == '.')
            {
                e.Handled = true;
            }
        }
        private void dtpMobile_Start_ValueChanged(object sender, EventArgs e)
        {
            // Each change of the start date moves the end date to exactly 365 days later,
            // replacing any end date chosen before.
            this.dtpMobile_End.Value = this.dtpMobile_Start.Value.AddDays(365.0);
        }
    }
}
