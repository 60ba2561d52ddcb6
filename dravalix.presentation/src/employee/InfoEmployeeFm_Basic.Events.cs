/*
 * Event handlers for the employee-information form, covering fingerprint enrollment with a
 * duplicate check, face data merging, webcam capture, authentication-type selection and mobile-key
 * requests. ModifyWindowOption registers MyEnrollCallbackFunction with the biometric SDK, and each
 * enrolled fingerprint then passes through a fast-search identify before it is accepted. The face
 * buttons keep d_faceA, l_faceA and m_fd.FaceNumber in step, so the length and count in the buffer
 * header match the appended bodies. The mobile-key handlers send framed socket packets built from
 * d_uuid or d_keyno. RemoveMobileKeyInfo deletes the key rows, broadcasts the change and clears
 * the m_ChangedFinger and m_ChangedRFID flags.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.converter;
using dravalix.common.crypto;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;
using UNIONCOMM.SDK.UCBioBSP.UCBioAPI;
using UNIONCOMM.SDK.UCBioBSP.UCBioAPI.FastSearch;
using UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type;
using XPExplorerBar;

namespace dravalix.presentation.view.employee
{
    public partial class InfoEmployeeFm_Basic : BasicStyle3Fm_Basic
    {
        /// <summary>
        /// Closing the form raises FormClosed, which detaches the socket receive handler.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Removes Client_onClientInfo from the shared client's receive event so the closed form no
        /// longer gets socket messages.
        /// </summary>
        private void InfoEmployeeFm_FormClosed(object sender, FormClosedEventArgs e)
        {
            SocketManager.Client.onSocketReceive -= Client_onClientInfo;
        }

        private void EnableAdminRestrict()
        {
        }

        /// <summary>
        /// Points the SDK's enroll callback at MyEnrollCallbackFunction, so every enrollment made
        /// through Global.ucBioAPI reaches the duplicate check below.
        /// </summary>
        private void ModifyWindowOption()
        {
            // Holding the delegate in a field keeps it reachable, so the garbage collector does
            // not reclaim it while native code still holds a pointer to it.
            m_enrollCallback = new ENROLL_CALLBACK_0(MyEnrollCallbackFunction);

            m_enrollInitInfo = new ENROLL_INIT_INFO();
            // The SDK reads StructureType to tell which init-info layout it has been given.
            m_enrollInitInfo.StructureType = (uint)INIT_INFO_STRUCTURE_TYPE.ENROLL_INIT_INFO;
            m_enrollInitInfo.EnrollCallBackInfo = new ENROLL_CALLBACK_INFO_0();
            m_enrollInitInfo.EnrollCallBackInfo.CallBackFunction = m_enrollCallback;
            Global.ucBioAPI.SetEnrollInitInfo(m_enrollInitInfo);
        }

        /// <summary>
        /// Capture callback that copies the image buffer into m_templateData. It always copies a
        /// fixed 20,000 bytes from ImageBuf and then reports no error.
        /// </summary>
        private UInt32 MyCaptureCallbackFunction(ref WINDOW_CALLBACK_PARAM_0 pParam0, IntPtr pUserParam)
        {
            byte[] abyImg = new byte[20000];

            System.Runtime.InteropServices.Marshal.Copy(pParam0.ImageBuf, abyImg, 0, abyImg.Length);

            // A clone is stored, so m_templateData does not share its array with the local buffer.
            m_templateData = (byte[])abyImg.Clone();

            return (uint)UCBioAPI_RETURN.UCBioAPIERROR_NONE;
        }

        /// <summary>
        /// Finish callback that selects a text for each known window message or return code and
        /// returns the no-error code for every result.
        /// </summary>
        private UInt32 MyFinishCallbackFunction(ref WINDOW_CALLBACK_PARAM_1 pParam1, IntPtr pUserParam)
        {
            switch (pParam1.Result)
            {
                case (uint)WINDOW_MESSAGE_TYPE.WINDOW_MESSAGE_WAITING_FINGER_FOR_ENROLL:
                    string.Format("{0} (Place finger)", pParam1.Result);
                    break;

                case (uint)WINDOW_MESSAGE_TYPE.WINDOW_MESSAGE_WAITING_FINGER_FOR_ENROLL_FINISHED:
                    string.Format("{0} (Hold finger)", pParam1.Result);
                    break;

                case (uint)WINDOW_MESSAGE_TYPE.WINDOW_MESSAGE_MOVE_FINGER_UP:
                    string.Format("{0} (Remove finger)", pParam1.Result);
                    break;

                case (uint)WINDOW_MESSAGE_TYPE.WINDOW_MESSAGE_SHOW_DO_SCAN:
                    string.Format("{0} (Place finger)", pParam1.Result);
                    break;

                case (uint)WINDOW_MESSAGE_TYPE.WINDOW_MESSAGE_PROCESSING:
                    string.Format("{0} (Processing)", pParam1.Result);
                    break;

                case (uint)WINDOW_MESSAGE_TYPE.WINDOW_MESSAGE_MATCH_FAIL:
                    string.Format("{0} (Match failed)", pParam1.Result);
                    break;

                case (uint)WINDOW_MESSAGE_TYPE.WINDOW_MESSAGE_USER_CANCEL:
                    string.Format("{0} (User cancel)", pParam1.Result);
                    break;

                case (uint)WINDOW_MESSAGE_TYPE.WINDOW_MESSAGE_TIMEOUT:
                    string.Format("{0} (Timeout)", pParam1.Result);
                    break;

                case (uint)UCBioAPI_RETURN.UCBioAPIERROR_NONE:
                    string.Format("{0} (OK)", pParam1.Result);
                    break;

                default:
                    string.Format("{0}", pParam1.Result);
                    break;
            }

            return (uint)UCBioAPI_RETURN.UCBioAPIERROR_NONE;
        }

        /// <summary>
        /// Enroll callback that converts the two captured templates into a FIR and runs a
        /// fast-search identify against enrolled fingers. A return of 1 refuses the enrollment, and
        /// the no-error code accepts it. A fingerprint is refused only when it matches a different
        /// user who is blacklisted, or when duplicate registration is turned off.
        /// </summary>
        private UInt32 MyEnrollCallbackFunction(ref ENROLL_CALLBACK_PARAM_0 pParam0, IntPtr pUserParam)
        {
            try
            {
                // TemplateSize1 and TemplateSize2 give the byte counts of Template1 and Template2,
                // and the arrays are sized to hold them exactly.
                uint uiTot_buf = pParam0.TemplateSize1;
                uint uiFIR_buf = pParam0.TemplateSize2;

                byte[] TotFp = new byte[uiTot_buf];
                byte[] FIR = new byte[uiFIR_buf];

                System.Runtime.InteropServices.Marshal.Copy(pParam0.Template1, TotFp, 0, (int)uiTot_buf);
                System.Runtime.InteropServices.Marshal.Copy(pParam0.Template2, FIR, 0, (int)uiFIR_buf);

                //지문 중복 체크 옵션
                if (!SystemConfig.ServerConfig.FingerPrint.InitFastSearch) return (uint)UCBioAPIERROR.UCBioAPIERROR_NONE;

                // dwResult is the value the callback returns. It starts as no error and is set to
                // 1 on each refusing path.
                uint dwRetVal = (uint)UCBioAPI_RETURN.UCBioAPIERROR_NONE;
                uint dwResult = (uint)UCBioAPI_RETURN.UCBioAPIERROR_NONE;

                INPUT_FIR m_capInput = new INPUT_FIR();
                HFIR hFIR = null;

                byte[] data = new byte[20000];
                // Only TempForm reaches the conversion below. For any TemplateFormat other than 0,
                // 1 or 2 it keeps its ISO initializer.
                TEMPLATE_TYPE TempType = 0, TempForm = TEMPLATE_TYPE.TEMPLATE_TYPE_ISO;
                if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 0)
                {
                    TempType = TEMPLATE_TYPE.TEMPLATE_TYPE_ISO;
                    TempForm = TEMPLATE_TYPE.TEMPLATE_TYPE_ISO;
                }
                else if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 1)
                {
                    TempType = TEMPLATE_TYPE.TEMPLATE_TYPE_ANSI;
                    TempForm = TEMPLATE_TYPE.TEMPLATE_TYPE_ANSI;
                }
                else if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 2)
                {
                    TempType = TEMPLATE_TYPE.TEMPLATE_TYPE_ISO_COMPACT;
                    TempForm = TEMPLATE_TYPE.TEMPLATE_TYPE_ISO_COMPACT;
                }
                else
                {
                    TempType = TEMPLATE_TYPE.TEMPLATE_TYPE_ISO;
                }

                //1-1-1. create FIR
                Common.memcpy(data, 0, TotFp, 0, TotFp.Length);
                // The second template is placed straight after the first. For example, sizes 400
                // and 600 give TotFp in data[0..399] and FIR in data[400..999], with a total
                // length of 1000.
                Common.memcpy(data, TotFp.Length, FIR, 0, FIR.Length);

                Export export = new Export(Global.ucBioAPI);
                // The combined length is passed as uiTot_buf + uiFIR_buf, which matches the bytes
                // just copied rather than the 20,000-byte capacity of data.
                dwRetVal = export.TemplateToFIREx(data, uiTot_buf + uiFIR_buf, TempForm, FIR_PURPOSE.FIR_PURPOSE_IDENTIFY, out hFIR);
                if (dwRetVal == (uint)UCBioAPIERROR.UCBioAPIERROR_NONE)
                {
                    // The input refers to the converted FIR by handle, so hFIR must stay alive
                    // until Identify has used it.
                    m_capInput.Form = INPUT_FIR_FORM.FIR_HANDLE;
                    m_capInput.InputFIR.FIRinBSP = hFIR;
                }
                else
                {
                    BSPErrorMsg("Failed to create checked FIR!", dwRetVal);
                    dwResult = 1;
                }

                // This assignment writes into the shared server configuration, so the value 5
                // persists there after the callback ends and is the level passed to Identify.
                SystemConfig.ServerConfig.FingerPrint.levelSameFp = 5;//중복 레벨을 5로 고정
                FP_INFO fpInfo;
                CALLBACK_INFO_0 callbackInfo = new CALLBACK_INFO_0();
                dwRetVal = Global.BioAPI_fastSearch.Identify(m_capInput, (uint)SystemConfig.ServerConfig.FingerPrint.levelSameFp, out fpInfo, callbackInfo);
                if (dwRetVal != (uint)UCBioAPI_RETURN.UCBioAPIERROR_NONE)
                {
                    // Finding no match means the finger is new, so enrollment is allowed.
                    if (dwRetVal == (uint)UCBioAPI_RETURN.UCBAPI_RETURN_USER_NOT_FOUND)
                    {
                        dwResult = (uint)UCBioAPI_RETURN.UCBioAPIERROR_NONE;
                    }
                    else
                    {
                        BSPErrorMsg("Failed to identify FastSearch !", dwRetVal);
                        dwResult = 1;
                    }
                }
                else
                {
                    // A match against the user now being enrolled is accepted without checks, so a
                    // person re-enrolling their own finger is not refused.
                    if (SystemConfig.ServerConfig.FingerPrint.EnrollUserID != fpInfo.ID)
                    {
                        // Reads the matched user's name and blacklist flag from tUser, using the
                        // matched ID as L_ID.
                        string strQuery = string.Format("where L_ID = {0}", fpInfo.ID);

                        byte[] bt_C_Name = new byte[65];
                        byte[] bt_C_Name_size = new byte[4];
                        byte[] bt_L_Blacklist = new byte[4];
                        byte[] bt_L_Blacklist_size = new byte[4];

                        SocketManager.UDBClient.dbRecordRead("tUser", 0x2, strQuery,
                                                                "C_Name", UDBClient.DefColType.COL_CHAR, bt_C_Name, bt_C_Name.Length, bt_C_Name_size,
                                                                "L_Blacklist", UDBClient.DefColType.COL_BINARY, bt_L_Blacklist, bt_L_Blacklist.Length, bt_L_Blacklist_size);

                        // The size buffer holds the number of bytes actually read, so only that
                        // much of the 65-byte name buffer becomes the name.
                        string sC_Name = Common.GetString(bt_C_Name, 0, BitConverter.ToInt32(bt_C_Name_size, 0));

                        //사용자정보 암호화 여부
                        if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                        {
                            byte[] encodedData = new byte[65];
                            // When user information is stored encrypted, the name is decrypted
                            // into a 65-byte buffer and read back from it. Trailing NUL padding is
                            // then removed.
                            Seed256.RNativeAPI_DecrytoString(encodedData, sC_Name);
                            sC_Name = Common.GetString(encodedData);
                            sC_Name = sC_Name.Replace("\0", "");
                        }

                        int i_L_Blacklist = BitConverter.ToInt32(bt_L_Blacklist, 0);


                        //블랙리스트 사용 옵션
                        if (SystemConfig.ServerConfig.Gerneral.blacklist != 0 && i_L_Blacklist == 1)
                        {
                            // The matched ID is left-padded with zeros to uidCipher digits. For
                            // example, ID 42 with uidCipher 6 is shown as 000042, followed by the
                            // name and the finger's name.
                            strQuery = string.Format(MultiLanguage.GetText(MultiLanUnique.TDF_BLACKLIST_FPINFO), fpInfo.ID.ToString().PadLeft((int)SystemConfig.ServerConfig.uidCipher, '0')
                                                        , sC_Name, Common.GetFingerName((int)fpInfo.FingerID));
                            strQuery = "\n" + strQuery;
                            strQuery = MultiLanguage.GetText(MultiLanUnique.TDS_BLACKLIST_FP) + strQuery;
                            MessageBoxEx.Show(strQuery);
                            dwResult = 1;
                        }
                        //지문 중복 체크 활성화
                        else if (SystemConfig.ServerConfig.FingerPrint.regSameFp == 0)
                        {
                            strQuery = string.Format(MultiLanguage.GetText(MultiLanUnique.TDF_SAMEFP_INFO), fpInfo.ID.ToString().PadLeft((int)SystemConfig.ServerConfig.uidCipher, '0')
                                                        , sC_Name, Common.GetFingerName((int)fpInfo.FingerID));
                            strQuery = "\n" + strQuery;
                            strQuery = MultiLanguage.GetText(MultiLanUnique.TDS_MSG_EXISTSAMEFP) + strQuery;
                            MessageBoxEx.Show(strQuery);
                            dwResult = 1;
                        }
                    }
                }
                return dwResult;
            }
            catch (Exception ex)
            {
                // An exception shows its message and falls through to the final return, so the
                // enrollment is accepted.
                MessageBox.Show(Common.ExtractExceptionMsg(ex));
            }
            return (uint)UCBioAPI_RETURN.UCBioAPIERROR_NONE;
        }

        /// <summary>
        /// Marks the fingerprint as changed. RemoveMobileKeyInfo passes this flag into its
        /// broadcast and then clears it.
        /// </summary>
        private void chkIdentify_CheckedChanged(object sender, EventArgs e)
        {
            m_ChangedFinger = true;
        }

        /// <summary>
        /// Formats the error code in lowercase hex. For example, "Failed to set init information!"
        /// with err 255 shows "(Error : 0xff)".
        /// </summary>
        private void BSPErrorMsg(string szMsg, uint err)
        {
            string strMags = string.Format("{0} (Error : 0x{1:x})", szMsg, err);
            MessageBoxEx.Show(strMags);
        }
        #region Face
        /// <summary>
        /// Replaces the face data with a new capture, reads the face count from the buffer header
        /// and updates the three face buttons.
        /// </summary>
        private void btnRegFace_Click(object sender, EventArgs e)
        {
            RegFaceFm form = new RegFaceFm();
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                // A capture of length zero leaves d_faceA and l_faceA unchanged, so the count
                // below is read from the existing buffer.
                if (form.m_faceLen > 0)
                {
                    d_faceA = (byte[])form.m_pFaceData.Clone();
                    l_faceA = form.m_faceLen;
                }

                byte[] bFaceNum = new byte[4];
                // The face count is the int at byte offset 8 of the header, the same offset that
                // btnAddFace_Click writes.
                Common.memcpy(bFaceNum, 0, d_faceA, 2 * sizeof(int), 4);
                m_fd.FaceNumber = BitConverter.ToInt32(bFaceNum, 0);

                if (m_fd.FaceNumber == 0)
                {
                    btnRegFace.Enabled = true;
                    btnAddFace.Enabled = false;
                    btnDeleteFace.Enabled = false;
                }
                // From six faces on, adding is disabled while registering again and deleting stay
                // enabled.
                if (m_fd.FaceNumber >= 6)
                {
                    btnRegFace.Enabled = true;
                    btnAddFace.Enabled = false;
                    btnDeleteFace.Enabled = true;
                }
                else
                {
                    btnRegFace.Enabled = true;
                    btnAddFace.Enabled = true;
                    btnDeleteFace.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Appends the faces from a new capture to d_faceA and updates both the total length at
        /// offset 0 and the count at offset 8.
        /// </summary>
        private void btnAddFace_Click(object sender, EventArgs e)
        {
            RegFaceFm form = new RegFaceFm();
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                if (form.m_faceLen > 0)
                {
                    byte[] bFaceNum = new byte[4];
                    Common.memcpy(bFaceNum, 0, form.m_pFaceData, 2 * sizeof(int), 4);
                    int iNum = BitConverter.ToInt32(bFaceNum, 0);
                    // The count is raised first, then rolled back if it passes the limit, so
                    // m_fd.FaceNumber is unchanged after a refused add.
                    m_fd.FaceNumber = m_fd.FaceNumber + iNum;

                    //최대 등록 인원 10
                    if (m_fd.FaceNumber > 10)
                    {
                        m_fd.FaceNumber = m_fd.FaceNumber - iNum;
                        MessageBoxEx.Show("Exceeded the maximum number of registered face");
                        return;
                    }

                    // The merge starts from the current buffer d_faceA, so unsaved faces are kept.
                    
                    // The new body is added without its 12-byte header. Example: current 1012 bytes
                    // plus a 512-byte capture gives 1012 + 500 = 1512.
                    l_faceA += form.m_faceLen - 3 * sizeof(int);

                    // Writes the new total length into the first four bytes of the buffer header.
                    Array.Clear(bFaceNum, 0, 4);
                    Common.memcpy(bFaceNum, 0, l_faceA);
                    Common.memcpy(d_faceA, 0, bFaceNum, 0, 4);

                    // Writes the new face count into the header at offset 8, where the register
                    // and add handlers read it.
                    Array.Clear(bFaceNum, 0, 4);
                    Common.memcpy(bFaceNum, 0, m_fd.FaceNumber);
                    Common.memcpy(d_faceA, 2 * sizeof(int), bFaceNum, 0, 4);

                    // The new body, with its header skipped, is appended right after the buffer's
                    // existing bytes.
                    Common.memcpy(d_faceA, l_faceA - (form.m_faceLen - 3 * sizeof(int)), form.m_pFaceData, 3 * sizeof(int), form.m_faceLen - 3 * sizeof(int));
                }

                if (m_fd.FaceNumber == 0)
                {
                    btnRegFace.Enabled = true;
                    btnAddFace.Enabled = false;
                    btnDeleteFace.Enabled = false;
                }
                // The same six-face rule as in btnRegFace_Click decides the button state after an
                // add.
                if (m_fd.FaceNumber >= 6)
                {
                    btnRegFace.Enabled = true;
                    btnAddFace.Enabled = false;
                    btnDeleteFace.Enabled = true;
                }
                else
                {
                    btnRegFace.Enabled = true;
                    btnAddFace.Enabled = true;
                    btnDeleteFace.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Discards all face data by replacing m_fd, allocating a fresh 80,000-byte d_faceA and
        /// setting l_faceA to zero. Only registering stays enabled afterwards.
        /// </summary>
        private void btnDeleteFace_Click(object sender, EventArgs e)
        {
            m_fd = new FACE_DATA();
            d_faceA = new byte[80000];
            l_faceA = 0;

            btnRegFace.Enabled = true;
            btnAddFace.Enabled = false;
            btnDeleteFace.Enabled = false;

            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_DELETE), MultiLanguage.GetText(MultiLanUnique.TDS_FACE_INFO));
        }

        /// <summary>
        /// Shows each webcam frame in the picture box, which becomes the employee picture.
        /// </summary>
        private void webCamCapture1_ImageCaptured(object source, WebcamEventArgs e)
        {
            picUserPicture.Image = e.WebCamImage;
        }

        /// <summary>
        /// Countdown tick that decrements nCapCaputeTick and draws the number over the picture with
        /// a short-lived Graphics object.
        /// </summary>
        private void timerCapCapture_Tick(object sender, EventArgs e)
        {
            nCapCaputeTick--;
            Graphics oGraphics = picUserPicture.CreateGraphics();
            using (SolidBrush drawBrush = new SolidBrush(Color.BlueViolet))
            {
                string stringChar = string.Format("{0}", nCapCaputeTick);
                Font myFont = new Font("Arial", 32);
                StringFormat format = new StringFormat();
                // Drawing right-to-left from a point 20 pixels right of centre keeps the number
                // roughly centred.
                format.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                oGraphics.DrawString(stringChar, myFont, drawBrush, new Point(picUserPicture.Width / 2 + 20, picUserPicture.Height / 2 - 20), format);
                format.Dispose();
                myFont.Dispose();
            }

            // At zero, the box is painted over and both the timer and the webcam are stopped, so
            // the last frame received stays as the picture.
            if (nCapCaputeTick == 0)
            {
                Rectangle[] rectangle = new Rectangle[1];
                rectangle[0] = new Rectangle(0, 0, picUserPicture.Width, picUserPicture.Height);
                oGraphics.FillRectangles(Brushes.WhiteSmoke, rectangle);

                timerCapCapture.Stop();
                webCamCapture1.Stop();

                // Refresh repaints the picture box from its Image and clears the countdown drawn
                // directly on its surface.
                picUserPicture.Refresh();
            }
            oGraphics.Dispose();
        }
        #endregion

        /// <summary>
        /// Maps the combo box to the enroll security level. Empty text gives 0, and any other text
        /// gives the index plus one, so index 0 gives level 1 and index 4 gives level 5.
        /// </summary>
        private void cbbRegLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            Global.BioAPI_initInfo0.SecurityLevelForEnroll = string.IsNullOrEmpty(cbbRegLevel.Text) ? 0 : (uint)cbbRegLevel.SelectedIndex + 1;

            // The level takes effect only once the whole init info has been sent back to the SDK.
            uint dwRetVal = Global.ucBioAPI.SetInitInfo(Global.BioAPI_initInfo0);
            if (dwRetVal != (uint)UCBioAPIERROR.UCBioAPIERROR_NONE)
            {
                BSPErrorMsg("Failed to set init information!", dwRetVal);
            }
        }

        /// <summary>
        /// Shared CheckedChanged handler for the authentication check boxes. It enforces the
        /// selection limits, then expands or collapses the matching panel and enables its inputs.
        /// </summary>
        private void chkAuthType_CheckedChanged(object sender, EventArgs e)
        {
            CheckBoxEx checkBox = (CheckBoxEx)sender;
            // Counts the five single methods; chkFPCard is not included in the count.
            int authCnt = 0;
            if (chkFP.Checked) ++authCnt;
            if (chkPw.Checked) ++authCnt;
            if (chkCard.Checked) ++authCnt;
            if (chkFace.Checked) ++authCnt;
            if (chkMobileKey.Checked) ++authCnt;

            // With combination index 0 selected, password cannot be part of three or more methods.
            // For example, checking Pw when FP, Card and Face are already checked gives a count of
            // 4 and is refused here.
            if (authCnt >= 3 && chkPw.Checked && cbbAuthCombination.SelectedIndex == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_AUTHTYPE_OR_PASSWORD));
                // Flipping the sender back undoes the click and raises CheckedChanged again, so
                // the recount then runs on the restored state.
                checkBox.Checked = !checkBox.Checked;
                return;
            }
            // At most three methods may be selected. For example, FP, Card and Face checked plus
            // Mobile Key makes 4, and Mobile Key is unchecked again.
            if (authCnt >= 4)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_AUTHTYPE_SELECT_THREE));
                checkBox.Checked = !checkBox.Checked;
                return;
            }

            // The box is identified by its localized caption, so this only works while each box's
            // Text equals the MultiLanguage text for its method.
            if (checkBox.Text == MultiLanguage.GetText(MultiLanUnique.TDC_FINGERPRINT))
            {
                expando_finger.Collapsed = !chkFP.Checked;
                EnableFP(chkFP.Checked);
            }
            else if (checkBox.Text == MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_TYPE2))
            {
                if (chkFPCard.Checked)
                {
                    // Selecting the combined fingerprint-and-card type clears and locks the five
                    // single methods. It keeps the fingerprint inputs enabled and disables the
                    // others, since those boxes are now unchecked.
                    chkFP.Checked = false;
                    chkPw.Checked = false;
                    chkCard.Checked = false;
                    chkFace.Checked = false;
                    chkMobileKey.Checked = false;
                    chkFP.Enabled = false;
                    chkPw.Enabled = false;
                    chkCard.Enabled = false;
                    chkFace.Enabled = false;
                    chkMobileKey.Enabled = false;
                    EnableFP(true);
                    EnablePW(chkPw.Checked);
                    EnableCard(chkCard.Checked);
                    EnableFace(chkFace.Checked);
                    EnableMobileKey(chkMobileKey.Checked);
                }
                else
                {
                    // Clearing the combined type only unlocks the single methods and leaves their
                    // checked state as it is.
                    chkFP.Enabled = true;
                    chkPw.Enabled = true;
                    chkCard.Enabled = true;
                    chkFace.Enabled = true;
                    chkMobileKey.Enabled = true;
                }
            }
            else if (checkBox.Text == MultiLanguage.GetText(MultiLanUnique.TDS_PASSWORD)) // Password
            {
                expando_pwd.Collapsed = !chkPw.Checked;
                EnablePW(chkPw.Checked);
            }
            else if (checkBox.Text == MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_TYPE3)) // "Card"
            {
                expando_card.Collapsed = !chkCard.Checked;
                EnableCard(chkCard.Checked);
            }
            else if (checkBox.Text == MultiLanguage.GetText(MultiLanUnique.TDC_FACE))
            {
                expando_face.Collapsed = !chkFace.Checked;
                EnableFace(chkFace.Checked);
            }
            else if (checkBox.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MOBILEKEY)) // "Mobile Key"
            {
                expando_mobileKey.Collapsed = !chkMobileKey.Checked;
                EnableMobileKey(chkMobileKey.Checked);
            }
            // Only reached when the selection was accepted, so CheckAuthMode never sees a refused
            // combination.
            CheckAuthMode();
        }

        private void lsbCard_Click(object sender, EventArgs e)
        {
            // Copies the selected card's text into the card number box. Clicking empty space
            // leaves the box unchanged.
            if (lsbCard.SelectedItem != null)
            {
                txtCardNumber.Text = lsbCard.SelectedItem.ToString();
            }
        }
        #region sizeversion Expando panel problem solution 
        /// <summary>
        /// When a panel expands, its size change scrolls the pane so the opened panel is visible.
        /// This panel and expando_etc belong to taskPane2.
        /// </summary>
        private void expando_remotePwd_SizeChanged(object sender, EventArgs e)
        {
            if (!expando_remotePwd.Collapsed)
            {
                taskPane2.ScrollControlIntoView(expando_remotePwd);
            }
        }

        private void expando_etc_SizeChanged(object sender, EventArgs e)
        {
            if (!expando_etc.Collapsed)
            {
                taskPane2.ScrollControlIntoView(expando_etc);
            }
        }

        /// <summary>
        /// The fingerprint, password, card, face and mobile-key panels belong to taskPane1 and
        /// scroll it in the same way.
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

        private void expando_face_SizeChanged(object sender, EventArgs e)
        {
            if (!expando_face.Collapsed)
            {
                taskPane1.ScrollControlIntoView(expando_face);
            }
        }

        private void expando_mobileKey_SizeChanged(object sender, EventArgs e)
        {
            if (!expando_mobileKey.Collapsed)
            {
                taskPane1.ScrollControlIntoView(expando_mobileKey);
            }
        }
        #endregion
        #region MobileKey
        /// <summary>
        /// After confirmation, asks the server to discard the user's mobile key. The 16-byte UUID
        /// is sent as 32 hex characters.
        /// </summary>
        private void btnDiscard_Click(object sender, EventArgs e)
        {
            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_MOBILEKEY_DISCARD)
                , "", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // The UUID bytes are read as a string only to test whether a key is present.
                string strKeyno = Common.GetString(d_uuid, 0, 16);

                if (Common.GetLength(strKeyno) > 0)
                {
                    string strValue = "";
                    byte[] bt_Value = new byte[32];
                    // Each of the 16 UUID bytes becomes two hex characters, which fills the
                    // 32-byte buffer.
                    Common.HexToStr(bt_Value, d_uuid, 16);
                    strValue = Common.GetString(bt_Value, 0, bt_Value.Length);

                    // The packet header uses the same layout as GetMobileKeyStatus, and Param1
                    // carries the user ID.
                    PACKET_HEADER pHeader = new PACKET_HEADER();
                    pHeader.Start = SocketManager.START_MARK;
                    pHeader.Command = (byte)SocketManager.CMD.MOBILEKEY_DISCARD;
                    pHeader.ClientID = SystemConfig.CID;
                    pHeader.TerminalID = 0;
                    pHeader.Param1 = UserID;
                    pHeader.Param2 = 0;
                    pHeader.ErrorCode = new byte[4] { 0x30, 0x30, 0x30, 0x30 };
                    pHeader.ExtraDataLen = (ushort)Common.GetLength(strValue);
                    // HeaderCheckSum is computed from the header as filled in so far, so every
                    // field it covers must be set before this line. ExtraCheckSum is assigned
                    // afterwards.
                    pHeader.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(pHeader));
                    pHeader.ExtraCheckSum = DataManager.GetExtraCheckSum(Common.GetBytes(strValue), pHeader.ExtraDataLen);

                    SocketManager.Client.SendMessage(DataManager.StructToByte(pHeader), Common.GetBytes(strValue), false);
                }
                else
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_NOT_EXIST_MOBILE_KEY));
                }
            }
        }

        /// <summary>
        /// Deletes the user's mobile-key rows, then announces the change to other clients and the
        /// device download list, and finally resets the mobile-key inputs.
        /// </summary>
        private void RemoveMobileKeyInfo(int uid)
        {
            byte[] bt_Category = new byte[5];
            byte[] bt_Category_size = new byte[4];
            byte[] bt_Office = new byte[5];
            byte[] bt_Office_size = new byte[4];

            string strQuery = "";
            // The join pairs tUser with tEmploye on the user ID, so both the access group and the
            // office come from one read.
            strQuery += string.Format("where u.L_ID = e.L_UID and u.L_ID = {0}", uid);

            byte reval = SocketManager.UDBClient.dbRecordRead("tUser u, tEmploye e", 0x02, strQuery,
                                                                "u.C_AccessGroup", UDBClient.DefColType.COL_CHAR, bt_Category, bt_Category.Length, bt_Category_size,
                                                                "e.C_Office", UDBClient.DefColType.COL_CHAR, bt_Office, bt_Office.Length, bt_Office_size);

            // The key rows are deleted only when the read returns 0. Every later step runs only
            // when the delete also returns 0.
            if (reval == 0)
            {
                strQuery = string.Format("where L_UID = {0}", uid);
                reval = SocketManager.UDBClient.dbRecordDelete("iUserMobileKey", strQuery);
                if (reval == 0)
                {
                    //Broadcast ClientModify
                    CHANGED_USERDATA_PROPERTY_1 property1 = new CHANGED_USERDATA_PROPERTY_1();
                    // The pending finger and RFID change flags travel with the broadcast and are
                    // cleared after it, so the next broadcast reports only newer changes.
                    property1.finger = m_ChangedFinger;
                    property1.rfid = m_ChangedRFID;
                    m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.JOB_DELETE_MOBILEKEY, uid, property1, new CHANGED_USERDATA_PROPERTY_2());
                    m_ChangedFinger = false;
                    m_ChangedRFID = false;

                    //Make AddDeviceList
                    string strUserGroupName = "";
                    string sOffice = "";
                    // Each size buffer holds the length actually read, which limits the group name
                    // and office strings to that many bytes.
                    strUserGroupName = Common.GetString(bt_Category, 0, BitConverter.ToInt32(bt_Category_size, 0));
                    sOffice = Common.GetString(bt_Office, 0, BitConverter.ToInt32(bt_Office_size, 0));

                    // Adds the user to the automatic download list with the delete-mobile-key job,
                    // keyed by access group and office.
                    m_dbFunc.InsertAutoDownList(JOB.JOB_USER, JOB.JOB_DELETE_MOBILEKEY, uid,
                                                    strUserGroupName, sOffice);

                    chkimmediatelyIssue.Checked = false;
                    chkimmediatelyIssue.Enabled = true;

                    // Clearing d_keyno and the first 16 bytes of d_uuid makes both
                    // GetMobileKeyStatus and btnDiscard_Click treat the user as having no key.
                    d_keyno = "";
                    Array.Clear(d_uuid, 0, 16);
                    dtpMobile_Start.Value = System.DateTime.Now;
                    // The default validity runs for one year from now, matching the rule in
                    // dtpMobile_Start_ValueChanged.
                    dtpMobile_End.Value = DateTime.Now.AddDays(365);
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_MOBILEKEY_DISCARDED));
                }
            }
        }

        /// <summary>
        /// Sends a validation request carrying d_keyno as the payload. With no key number, it only
        /// logs a message and sends nothing.
        /// </summary>
        private void GetMobileKeyStatus()
        {
            if (d_keyno.Length > 0)
            {
                PACKET_HEADER pHeader = new PACKET_HEADER();
                pHeader.Start = SocketManager.START_MARK;
                pHeader.Command = (byte)SocketManager.CMD.MOBILEKEY_VALIDATION;
                pHeader.ClientID = SystemConfig.CID;
                pHeader.TerminalID = 0;
                pHeader.Param1 = UserID;
                pHeader.Param2 = 0;
                pHeader.ErrorCode = new byte[4] { 0x30, 0x30, 0x30, 0x30 };
                pHeader.ExtraDataLen = (ushort)d_keyno.Length;
                pHeader.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(pHeader));
                pHeader.ExtraCheckSum = DataManager.GetExtraCheckSum(Common.GetBytes(d_keyno), pHeader.ExtraDataLen);
                SocketManager.Client.SendMessage(DataManager.StructToByte(pHeader), Common.GetBytes(d_keyno), false);
            }
            else
            {
                log.Info(MultiLanguage.GetText(MultiLanUnique.TDS_NOT_EXIST_MOBILE_KEY));
            }
        }
        #endregion

        #region PanelChangeTextBox
        /// <summary>
        /// Warns when the password is longer than 30 as counted by Common.GetLength. The text
        /// itself is left as typed.
        /// </summary>
        private void txtRInputPwd_TextChanged(object sender, EventArgs e)
        {
            if (Common.GetLength(txtRInputPwd.Text) > 30)
            {
                MessageBoxEx.Show(string.Format("{0} (30byte)", MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_PWD_LENGTH)));
            }
        }

        private void txtRConfirmPwd_TextChanged(object sender, EventArgs e)
        {
            if (Common.GetLength(txtRConfirmPwd.Text) > 30)
            {
                MessageBoxEx.Show(string.Format("{0} (30byte)", MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_PWD_LENGTH)));
            }
        }

        private void txtTInputPwd_TextChanged(object sender, EventArgs e)
        {
            if (Common.GetLength(txtTInputPwd.Text) > 30)
            {
                MessageBoxEx.Show(string.Format("{0} (30byte)", MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_PWD_LENGTH)));
            }
        }

        /// <summary>
        /// Marking the key press as handled stops a '.' from being typed into this password field.
        /// </summary>
        private void txtTInputPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }

        private void txtTConfirmPwd_TextChanged(object sender, EventArgs e)
        {
            if (Common.GetLength(txtTConfirmPwd.Text) > 30)
            {
                MessageBoxEx.Show(string.Format("{0} (30byte)", MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_PWD_LENGTH)));
            }
        }

        private void txtTConfirmPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }
        #endregion

        /// <summary>
        /// Every change of the start date moves the end date to 365 days later. For example, a
        /// start of 1 March gives an end of 1 March of the next year, or 29 February when that year
        /// is a leap year.
        /// </summary>
        private void dtpMobile_Start_ValueChanged(object sender, EventArgs e)
        {
            dtpMobile_End.Value = Convert.ToDateTime(dtpMobile_Start.Value).AddDays(365);
        }
    }
}
