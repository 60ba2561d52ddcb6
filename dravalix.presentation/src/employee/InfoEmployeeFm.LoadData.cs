/*
 * Fills the employee editor form, either with blank defaults for a new record or with the stored
 * data of the user in UserID. InitializeData resets every input, the biometric buffers and the
 * access-group list, and picks the default branch and department from the logged-on operator's
 * management scope. SetDataToView reads the user, employee, card, finger, picture, face, iris,
 * mobile key and admin-restriction rows for UserID through DBFunction and SocketManager.UDBClient.
 * It decodes packed date strings, bit flags and binary headers into controls and form fields. Both
 * methods call SelchangeCbOptDateLimit and EnableAccessMeasure only after the limit type and
 * method checkboxes are set, so the dependent controls' enabled state matches the values just
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;

namespace dravalix.presentation.view.employee
{
    public partial class InfoEmployeeFm : BasicStyle3Fm
    {
        #region 현재 화면에 출력되는 유저의 각 항목 초기화 함수 And 화면출력 함수

        /// <summary>
        /// 모든 변수들을 초기화 시킴.
        /// </summary>
        private void InitializeData()
        {
            // Called first, ahead of the uniquetype branch below that copies txtID.Text into
            // txtUnique.
            RequestBlankID();

            txtName.Text = "";
            dtRegDate.Value = DateTime.Now;

            // When uniquetype is 1, the unique field is locked and mirrors the ID text; any other
            // value leaves it empty and editable as set elsewhere.
            if (SystemConfig.ServerConfig.Gerneral.uniquetype == 1)
            {
                txtUnique.Enabled = false;
                txtUnique.Text = txtID.Text;
            }
            else
            {
                txtUnique.Text = "";
            }

            txtTInputPwd.Text = txtTConfirmPwd.Text = "";
            cbbPeriodLimitType.SelectedIndex = 0;
            dtLimitStart.Value = dtLimitEnd.Value = DateTime.Now;

            chkIdentify.Checked = true; // FR동등으로 검증
            // Enrolment levels are 1-based and the combo is 0-based, so level 1 selects index 0
            // and level 5 selects index 4.
            cbbRegLevel.SelectedIndex = (int)Global.BioAPI_initInfo0.SecurityLevelForEnroll - 1;
            cbbVerifyLevel.SelectedIndex = 0;

            // The default branch and department come from the operator's scope. OWNER keeps branch
            // index 0 and selects the operator's own post; OFFICE selects the operator's office
            // and department index 0; every other scope selects index 0 in both.
            if (SystemConfig.LogonInfo.auth.mgrScope == (int)Operatorauth.MgrScope.OWNER)
            {
                cbbBranch.SelectedIndex = 0;
                // ComboBox.FindString returns the first item that starts with the text,
                // case-insensitively, or -1 when nothing matches. Assigning -1 leaves the combo
                // with no selection.
                cbbDept.SelectedIndex = cbbDept.FindString(SystemConfig.LogonInfo.cPost);
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == (int)Operatorauth.MgrScope.OFFICE)
            {
                cbbBranch.SelectedIndex = cbbBranch.FindString(SystemConfig.LogonInfo.cOffice);
                cbbDept.SelectedIndex = 0;
            }
            else
            {
                cbbBranch.SelectedIndex = 0;
                cbbDept.SelectedIndex = 0;
            }

            // These combos default to the item beginning with "****"; the same text is used as the
            // empty-value key when a stored record is loaded.
            cbbPosition.SelectedIndex = cbbPosition.FindString("****");
            cbbAuthority.SelectedIndex = cbbAuthority.FindString("****");
            cbbAccGroup.SelectedIndex = cbbAccGroup.FindString("****");
            cbbTna.SelectedIndex = cbbTna.FindString("****");
            cbbMeal.SelectedIndex = cbbMeal.FindString("****");
            cbbPay.SelectedIndex = cbbPay.FindString("****");

            txtTel.Text = "";
            txtEmail.Text = "";
            txtAddress.Text = "";
            txtEtc.Text = "";
            txtCardNumber.Text = "";
            txtNotice.Text = "";
            cbbLocation.SelectedIndex = cbbLocation.FindString("****");
            txtUserMsg.Text = "";
            // Holds the access group in effect before editing; a new record starts from the same
            // "****" value the access-group combo is set to.
            m_strOldAccessGroup = "****";

            txtRInputPwd.Text = txtRConfirmPwd.Text = "";

            // Partition 1 alone is checked by default, which matches a partition mask of 0x01 in
            // the decoding done by SetDataToView.
            chkPartition1.Checked = true;
            chkPartition2.Checked = false;
            chkPartition3.Checked = false;
            chkPartition4.Checked = false;

            // Resets the duress finger table to ten zero bytes; SetDataToView later replaces it
            // with the stored array.
            d_duressfinger = new byte[10];

            lsbCard.Items.Clear();

            picUserPicture.Image = null;

            cbbAuthCombination.SelectedIndex = 0;

            // All method checkboxes are re-enabled here because SetDataToView disables them when a
            // record with the fingerprint-or-card flag is loaded.
            chkFP.Enabled = true;
            chkPw.Enabled = true;
            chkCard.Enabled = true;
            chkFace.Enabled = true;
            chkIris.Enabled = true;
            chkMobileKey.Enabled = true;

            chkFP.Checked = false;
            chkPw.Checked = false;
            chkFPCard.Checked = false;
            chkCard.Checked = false;
            chkFace.Checked = false;
            chkIris.Checked = false;

            chkMobileKey.Checked = false;

            // With every method unchecked, each Enable* call receives false so the method-specific
            // inputs start disabled.
            EnableFP(false);
            EnablePW(false);
            EnableCard(false);
            EnableFace(false);
            EnableIris(false);
            EnableMobileKey(false);

            // Face and iris buffers are reallocated at their default size with a length of 0, so
            // no template from a previously shown user remains.
            m_fd = new FACE_DATA();
            d_faceA = new byte[80000];    //기본값으로 80000설정.
            l_faceA = 0;

            m_irisd = new IRIS_DATA();
            d_iris = new byte[80000];    //기본값으로 80000설정.
            l_iris = 0;

            // A null TextFIR marks that no fingerprint template is loaded.
            m_curFIR.TextFIR = null;

            // The list is created on first use and cleared afterwards, so access groups from a
            // previous user never carry over.
            if (lstUseAG == null)
                lstUseAG = new List<CodeName>();
            else
                lstUseAG.Clear();

            dtpMobile_Start.Value = System.DateTime.Now;
            // The mobile key validity defaults to a window from now to 365 days ahead.
            dtpMobile_End.Value = System.DateTime.Now.AddDays(365);
            txtMobile_CountryCode.Text = "";
            txtMobile_PhoneNumber.Text = "";
            chkimmediatelyIssue.Checked = false;

            chkFaceIndentify.Checked = true; // FR동등으로 검증

            chkIrisIndentify.Checked = true; // FR동등으로 검증

            // Runs after cbbPeriodLimitType was set to index 0, so the limit date pickers end up
            // disabled.
            SelchangeCbOptDateLimit();
            EnableAccessMeasure();
            txtName.Focus();
        }

        /// <summary>
        /// 유저 한명의 정보를 화면에 출력함.
        /// </summary>
        private void SetDataToView()
        {
            // Shared by the early-exit cleanup and the admin-restriction query, each formatting
            // its own WHERE clause with UserID.
            string sWhere;
            DBFunction dbf = new DBFunction();
            User user = dbf.GetUser(UserID);
            Employee emply = dbf.GetEmployee(UserID);

            // If the user row is still missing after a second lookup, an error message is shown
            // and the UserID rows are deleted from the employee, finger, card, picture, face and
            // iris tables; the method then returns with the form unchanged.
            if (user == null)
            {
                user = dbf.GetUser(UserID);
                if (user == null)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.EMPLOYEE_DBERROR));
                    sWhere = string.Format("where L_Id = {0}", UserID);

                    SocketManager.UDBClient.dbRecordDelete("tEmploye", sWhere);
                    SocketManager.UDBClient.dbRecordDelete("iUserFinger", sWhere);
                    SocketManager.UDBClient.dbRecordDelete("iUserCard", sWhere);
                    SocketManager.UDBClient.dbRecordDelete("iUserPicture", sWhere);
                    SocketManager.UDBClient.dbRecordDelete("iUserFace", sWhere);
                    SocketManager.UDBClient.dbRecordDelete("iUserIris", sWhere);
                    return;
                }
            }

            // A user without an employee row also stops loading here, before any control is
            // touched.
            if (emply == null)
            {
                MessageBoxEx.Show("There is no information to tEmploye database.");
                return;
            }
            // Pads the numeric ID with leading zeros to uidCipher digits; for example, UserID 42
            // with uidCipher 6 shows as 000042.
            txtID.Text = UserID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
            txtName.Text = user.Name;
            // RegDate is read only when its trimmed length is exactly 14: characters 0-3 are the
            // year, 4-5 the month, 6-7 the day, 8-9 the hour, 10-11 the minute and 12-13 the
            // second. Non-digit text makes Int32.Parse throw, and an impossible date makes the
            // DateTime constructor throw.
            if (user.RegDate.Trim().Length == 14)
            {
                dtRegDate.Value =
                    new DateTime(Int32.Parse(user.RegDate.Remove(4)),
                                 Int32.Parse(user.RegDate.Remove(0, 4).Remove(2)),
                                 Int32.Parse(user.RegDate.Remove(0, 6).Remove(2)),
                                 Int32.Parse(user.RegDate.Remove(0, 8).Remove(2)),
                                 Int32.Parse(user.RegDate.Remove(0, 10).Remove(2)),
                                 Int32.Parse(user.RegDate.Remove(0, 12)));
            }
            else
            {
                dtRegDate.Value = DateTime.Now;
            }

            m_szOriginRemotePwd = user.RemotePW;

            txtUnique.Text = user.Unique;
            m_strOldAccessGroup = user.AccessGroup;

            txtTInputPwd.Text = txtTConfirmPwd.Text = user.Password;
            cbbPeriodLimitType.SelectedIndex = user.OptDateLimit;

            txtRInputPwd.Text = txtRConfirmPwd.Text = user.RemotePW;
            chkLoginLock.Checked = Convert.ToBoolean(user.LogonLocked);

            // A 16-character DateLimit holds the start date in characters 0-7 and the end date in
            // characters 8-15, each as year, month and day. Any other length falls back to today
            // for both pickers.
            if (user.DateLimit.Trim().Length == 16)
            {

                int year;

                dtLimitStart.Value =
                    new DateTime(Int32.Parse(user.DateLimit.Remove(4)),
                                 Int32.Parse(user.DateLimit.Remove(0, 4).Remove(2)),
                                 Int32.Parse(user.DateLimit.Remove(0, 6).Remove(2)));

                year = Int32.Parse(user.DateLimit.Substring(8, 4));
                // DateTimePicker cannot show a date past its maximum year of 9998, so a stored end
                // year of 9999 would throw on assignment without this clamp.
                year = year > 9998 ? 9998 : year; // DateTimePicker를 사용하기위해서 Max연도를 체크.

                dtLimitEnd.Value =
                    new DateTime(year,
                                 Int32.Parse(user.DateLimit.Remove(0, 12).Remove(2)),
                                 Int32.Parse(user.DateLimit.Remove(0, 14)));
            }
            else
            {
                dtLimitStart.Value = DateTime.Now;
                dtLimitEnd.Value = DateTime.Now;
            }




            // For each combo, an empty stored value is looked up as "****". If no item matches,
            // the selection falls back to index 0 rather than staying at -1.
            cbbBranch.SelectedIndex = cbbBranch.FindString(String.IsNullOrEmpty(emply.Office) ? "****" : emply.Office);
            if (cbbBranch.SelectedIndex < 0)
                cbbBranch.SelectedIndex = 0;
            cbbDept.SelectedIndex = cbbDept.FindString(String.IsNullOrEmpty(emply.Post) ? "****" : emply.Post);
            if (cbbDept.SelectedIndex < 0)
                cbbDept.SelectedIndex = 0;
            cbbPosition.SelectedIndex = cbbPosition.FindString(String.IsNullOrEmpty(emply.Staff) ? "****" : emply.Staff);
            if (cbbPosition.SelectedIndex < 0)
                cbbPosition.SelectedIndex = 0;
            cbbAuthority.SelectedIndex = cbbAuthority.FindString(String.IsNullOrEmpty(emply.Authority) ? "****" : emply.Authority);
            if (cbbAuthority.SelectedIndex < 0)
                cbbAuthority.SelectedIndex = 0;
            cbbAccGroup.SelectedIndex = cbbAccGroup.FindString(String.IsNullOrEmpty(user.AccessGroup) ? "****" : user.AccessGroup);
            if (cbbAccGroup.SelectedIndex < 0)
                cbbAccGroup.SelectedIndex = 0;
            cbbTna.SelectedIndex = cbbTna.FindString(String.IsNullOrEmpty(emply.Work) ? "****" : emply.Work);
            if (cbbTna.SelectedIndex < 0)
                cbbTna.SelectedIndex = 0;
            cbbMeal.SelectedIndex = cbbMeal.FindString(String.IsNullOrEmpty(emply.Meal) ? "****" : emply.Meal);
            if (cbbMeal.SelectedIndex < 0)
                cbbMeal.SelectedIndex = 0;
            cbbPay.SelectedIndex = cbbPay.FindString(String.IsNullOrEmpty(emply.Money) ? "****" : emply.Money);
            if (cbbPay.SelectedIndex < 0)
                cbbPay.SelectedIndex = 0;
            txtTel.Text = emply.Phone;
            txtEmail.Text = emply.Email;
            txtAddress.Text = emply.Address;
            txtEtc.Text = emply.Remark;
            // Looks up PassbackStatus only when it has text. Unlike the combos above, a failed
            // lookup here leaves the location combo at -1, with nothing selected.
            cbbLocation.SelectedIndex = user.PassbackStatus.Length > 0?cbbLocation.FindString(user.PassbackStatus): cbbLocation.FindString("****");
            txtNotice.Text = user.Notice;
            chkNotice.Checked = Convert.ToBoolean(user.IsNotice);
            chkExceptPassback.Checked = Convert.ToBoolean(user.ExceptPassback);
            txtUserMsg.Text = user.UserMessage;

            // Partition is a bit mask, with bits 0 to 3 driving checkboxes 1 to 4; for example, a
            // value of 0x05 checks partitions 1 and 3.
            chkPartition1.Checked = ((user.Partition & 0x01) == 0x00) ? false : true;
            chkPartition2.Checked = ((user.Partition & 0x02) == 0x00) ? false : true;
            chkPartition3.Checked = ((user.Partition & 0x04) == 0x00) ? false : true;
            chkPartition4.Checked = ((user.Partition & 0x08) == 0x00) ? false : true;

            m_szOriginRemotePwd = user.RemotePW;

            // AuthValue is read as two bytes. The first byte is decoded by USER_PROPERTY into the
            // finger, fingerprint-or-card, password, card and combination flags. The second is
            // decoded by USER_PROPERTY_EX into the face, mobile key and iris flags.
            byte[] bAuthValue = new byte[2];
            Common.memcpy(bAuthValue, 0, user.AuthValue);

            USER_PROPERTY userProperty = new USER_PROPERTY();
            userProperty.SetByte(bAuthValue[0]);
            USER_PROPERTY_EX userPropertyEx = new USER_PROPERTY_EX();
            userPropertyEx.SetByte(bAuthValue[1]);

            chkFP.Checked = userProperty.finger;
            chkFPCard.Checked = userProperty.fpcard;
            chkPw.Checked = userProperty.password;
            chkCard.Checked = userProperty.card;
            chkFace.Checked = userPropertyEx.face;
            chkMobileKey.Checked = userPropertyEx.mobilekey;

            chkIris.Checked = userPropertyEx.iris;

            // The operation flag selects combination index 1 when set and index 0 otherwise.
            cbbAuthCombination.SelectedIndex = userProperty.operation ? 1 : 0;

            // The fingerprint-or-card method excludes all the others, so they are unchecked and
            // locked. Each Enable* call then receives the just-cleared value, which is false.
            if (chkFPCard.Checked)
            {
                chkFP.Checked = false;
                chkPw.Checked = false;
                chkCard.Checked = false;
                chkFace.Checked = false;
                chkIris.Checked = false;
                chkMobileKey.Checked = false;
                chkFP.Enabled = false;
                chkPw.Enabled = false;
                chkCard.Enabled = false;
                chkFace.Enabled = false;
                chkIris.Enabled = false;
                chkMobileKey.Enabled = false;
                EnableFP(chkFP.Checked);
                EnablePW(chkPw.Checked);
                EnableCard(chkCard.Checked);
                EnableFace(chkFace.Checked);
                EnableIris(chkIris.Checked);
                EnableMobileKey(chkMobileKey.Checked);
            }

            // Adds each card number in the order GetUserCard returns them.
            List<UserCard> cards = dbf.GetUserCard(UserID);
            foreach (UserCard card in cards)
            {
                lsbCard.Items.Add(card.CardNum);
            }

            UserFinger finger = dbf.GetUserFinger(UserID);
            // A template is loaded only when the finger row exists and its text is non-empty; a
            // non-zero IsWideChar is read as true.
            if (finger != null && !string.IsNullOrEmpty(finger.strTextFIR))
            {
                m_curFIR.IsWideChar = finger.IsWideChar == 0 ? false : true;
                m_curFIR.TextFIR = finger.strTextFIR;
            }

            chkIdentify.Checked = Convert.ToBoolean(user.Identify);

            // The enrolment level always comes from the global BioAPI setting, not the user row,
            // while the verify level is the stored index used as is.
            cbbRegLevel.SelectedIndex = (int)Global.BioAPI_initInfo0.SecurityLevelForEnroll - 1;
            cbbVerifyLevel.SelectedIndex = user.VerifyLevel;

            d_duressfinger = user.DuressFinger;

            UserPicture picture = m_dbFunc.GetUserPictuer(UserID);

            // The picture blob keeps a 32-bit length at bytes 4-7, in the machine's byte order,
            // and the image bytes start at offset 8. For example, a length of 1000 copies bytes 8
            // to 1007 and decodes them as a Bitmap. A length of 0 leaves the picture box empty.
            if (picture != null && picture.Picture != null && picture.Picture.Length > 0)
            {
                byte[] bPicture = picture.Picture;

                int i = 0;
                byte[] bTempLen = new byte[4];
                for (i = 0; i < 4; i++)
                {
                    bTempLen[i] = bPicture[i + 4];
                }
                int nPicLen = BitConverter.ToInt32(bTempLen, 0);
                byte[] bTempDataBuf = new byte[nPicLen];
                for (i = 0; i < bTempDataBuf.Length; i++)
                {
                    bTempDataBuf[i] = bPicture[i + 8];
                }
                if (bTempDataBuf.Length > 0)
                {
                    MemoryStream ms = new MemoryStream(bTempDataBuf);
                    Bitmap pic = new Bitmap(ms);
                    picUserPicture.Image = pic;
                }
            }

            btnRegFace.Enabled = true;
            btnAddFace.Enabled = false;
            btnDeleteFace.Enabled = false;

            UserFace face = dbf.GetUserFace(UserID);

            // The face blob starts with three 32-bit values at offsets 0, 4 and 8: Length,
            // FaceType and FaceNumber. The whole blob is cloned into d_faceA, so later edits do
            // not alter the fetched record.
            if (face != null)
            {
                byte[] br = new byte[4];

                Common.memcpy(br, 0, face.Face, 0, 4);
                m_fd.Length = BitConverter.ToInt32(br, 0);
                br = new byte[4];
                Common.memcpy(br, 0, face.Face, 4, 4);
                m_fd.FaceType = BitConverter.ToInt32(br, 0);
                br = new byte[4];
                Common.memcpy(br, 0, face.Face, 8, 4);
                m_fd.FaceNumber = BitConverter.ToInt32(br, 0);


                d_faceA = (byte[])face.Face.Clone();
                l_faceA = face.FaceLen;

                // FaceNumber sets the buttons. With 0 only registration is offered; from 1 to 5,
                // adding and deleting are enabled as well, so a count of 3 allows another image;
                // at 6 or more, adding is disabled while deleting stays available.
                if (m_fd.FaceNumber == 0)
                {
                    btnRegFace.Enabled = true;
                    btnAddFace.Enabled = false;
                    btnDeleteFace.Enabled = false;
                }
                else if (m_fd.FaceNumber >= 6) //Max Image로 결정될 수 있는 Image가 6장이상일 때 그렇지 않을때..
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
            else
            {
                btnRegFace.Enabled = true;
                btnAddFace.Enabled = false;
                btnDeleteFace.Enabled = false;
            }

            chkFaceIndentify.Checked = Convert.ToBoolean(user.FaceIdentify);

            btnRegIris.Enabled = true;
            btnDeleteIris.Enabled = false;

            UserIris iris = dbf.GetUserIris(UserID);
            if (iris != null)
            {
                // The iris blob uses the same three-integer header as the face blob, read into
                // Length, IrisType and IrisNumber.
                byte[] br = new byte[4];

                Common.memcpy(br, 0, iris.Iris, 0, 4);
                m_irisd.Length = BitConverter.ToInt32(br, 0);
                br = new byte[4];
                Common.memcpy(br, 0, iris.Iris, 4, 4);
                m_irisd.IrisType = BitConverter.ToInt32(br, 0);
                br = new byte[4];
                Common.memcpy(br, 0, iris.Iris, 8, 4);
                m_irisd.IrisNumber = BitConverter.ToInt32(br, 0);


                d_iris = (byte[])iris.Iris.Clone();
                l_iris = iris.IrisLen;

                // Delete is enabled whenever at least one iris image is stored, and registration
                // is always available.
                if (m_irisd.IrisNumber == 0)
                {
                    btnRegIris.Enabled = true;
                    btnDeleteIris.Enabled = false;
                }
                else if (m_irisd.IrisNumber >= 6) //Max Image로 결정될 수 있는 Image가 6장이상일 때 그렇지 않을때..
                {
                    btnRegIris.Enabled = true;
                    btnDeleteIris.Enabled = true;
                }
                else
                {
                    btnRegIris.Enabled = true;
                    btnDeleteIris.Enabled = true;
                }
            }
            else
            {
                btnRegIris.Enabled = true;
                btnDeleteIris.Enabled = false;
            }

            chkIrisIndentify.Checked = Convert.ToBoolean(user.IrisIdentify);

            if (lstUseAG == null)
                lstUseAG = new List<CodeName>();
            else
                lstUseAG.Clear();

            // Only when adminRestrict is 1 are the restricted access groups for this user fetched
            // from iAdminRestrict. C_AccessGroup is bound into a 31-byte buffer, with its byte
            // length written into bAccLen.
            if (SystemConfig.ServerConfig.Gerneral.adminRestrict == 1)
            {
                sWhere = string.Format("where L_UId = {0}", UserID);
                byte[] bAbsAccGroup = new byte[31];
                byte[] bAccLen = new byte[4];
                byte result = 0;
                try
                {
                    result = SocketManager.UDBClient.dbFetchRead("iAdminRestrict", 1, sWhere,
                        "C_AccessGroup", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, bAbsAccGroup, bAbsAccGroup.Length, bAccLen);
                    // The loop runs only if dbFetchRead returned 0. Each dbFetchGet returning 0
                    // overwrites the bound buffers with the next row, so the code is taken out
                    // before the next call. Any non-zero result ends the loop, and RSP_ERROR is
                    // reported.
                    while (result == 0)
                    {
                        result = SocketManager.UDBClient.dbFetchGet();
                        if (0 == result)
                        {
                            CodeName codeName = new CodeName
                                {
                                    Code = Common.GetString(bAbsAccGroup, 0, BitConverter.ToInt32(bAccLen, 0))
                                };

                            lstUseAG.Add(codeName);
                        }
                    }
                    if ((byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR == result)
                    {
                        MessageBoxEx.Show("[FR:iAdminRestrict] Fail to Refresh Employe.!!!");
                    }

                }
                finally
                {
                    // In the finally block, dbFetchEnd runs whether the fetch loop ends normally
                    // or throws, closing the fetch opened by dbFetchRead.
                    result = SocketManager.UDBClient.dbFetchEnd();
                }
            }

            // Called only after the limit type and every method checkbox have been set from the
            // record, so the dependent controls follow the loaded values.
            SelchangeCbOptDateLimit();
            EnableAccessMeasure();
            dtpMobile_Start.Enabled = true;
            // The end date picker stays disabled in every mobile key branch below; only its value
            // changes.
            dtpMobile_End.Enabled = false;

            UserMobileKey mKey = dbf.GetUserMobileKey(UserID);

            if (mKey != null)
            {
                chkimmediatelyIssue.Checked = (mKey.NowIssue == 1) ? true : false;

                // An empty period falls back to a 365-day window from now. Otherwise characters
                // 0-7 give the start date and 12-19 the end date, each as year, month and day.
                // Characters 8-11 are skipped, and the period must be at least 20 characters long.
                if (string.IsNullOrEmpty(mKey.period))
                {
                    dtpMobile_Start.Value = System.DateTime.Now;
                    dtpMobile_End.Value = System.DateTime.Now.AddDays(365);
                }
                else
                {
                    dtpMobile_Start.Value =
                        new DateTime(Int32.Parse(mKey.period.Substring(0, 4)),
                                     Int32.Parse(mKey.period.Substring(4, 2)),
                                     Int32.Parse(mKey.period.Substring(6, 2)));
                    dtpMobile_End.Value =
                        new DateTime(Int32.Parse(mKey.period.Substring(12, 4)),
                                     Int32.Parse(mKey.period.Substring(16, 2)),
                                     Int32.Parse(mKey.period.Substring(18, 2)));
                }

                if (mKey.UUID != null)
                    Common.memcpy(d_uuid, 0, mKey.UUID, 0, 16);
                d_keyno = mKey.KeyNo;

                txtMobile_CountryCode.Text = mKey.CountryCode;
                txtMobile_PhoneNumber.Text = mKey.MobilePhone;

                // A mobile key with a UUID that is non-null and yields a non-empty string is
                // locked, so its dates, phone fields and immediate-issue option cannot be edited.
                // Without a UUID they stay editable.
                if (mKey.UUID == null || String.IsNullOrEmpty(Common.GetString(mKey.UUID)))
                {
                    dtpMobile_Start.Enabled = true;
                    dtpMobile_End.Enabled = false;

                    txtMobile_CountryCode.Enabled = true;
                    txtMobile_PhoneNumber.Enabled = true;

                    chkimmediatelyIssue.Enabled = true;
                }
                else
                {
                    dtpMobile_Start.Enabled = false;
                    dtpMobile_End.Enabled = false;

                    txtMobile_CountryCode.Enabled = false;
                    txtMobile_PhoneNumber.Enabled = false;
                    chkimmediatelyIssue.Enabled = false;
                }
            }
            else
            {
                dtpMobile_Start.Enabled = true;
                dtpMobile_End.Enabled = false;

                txtMobile_CountryCode.Enabled = true;
                txtMobile_PhoneNumber.Enabled = true;

                chkimmediatelyIssue.Enabled = true;

                dtpMobile_Start.Value = System.DateTime.Now;
                dtpMobile_End.Value = System.DateTime.Now.AddDays(365);
            }

            // The mobile key status is queried only when the mobile key method was set by the
            // second AuthValue byte.
            if (chkMobileKey.Checked)
            {
                GetMobileKeyStatus();
            }

            // The VOIP settings are copied into form fields only when the user has a VOIP record.
            // Null login IDs and SIP addresses become empty strings, and without a record the
            // fields keep their previous values.
            if (user.UserVoip != null)
            {
                d_voipused = user.UserVoip.Voipused;                          // VOIP 보이스 사용
                d_dooropen = user.UserVoip.Dooropen;                          // VOIP 도어열림 버튼 사용
                d_autoanswer = user.UserVoip.Autoanswer;                      // VOIP Auto 응답 사용
                d_enablemeta1 = user.UserVoip.EnableMeta1;                      // VOIP 보이스 전송방식 RTP 사용
                d_ringcount1 = user.UserVoip.Ringcount1;                      // 1번 계정 번호

                d_loginid1 = user.UserVoip.Loginid1 == null ? "" : user.UserVoip.Loginid1;                      // 1번 계정 로그인 아이디
                d_sipaddr1 = user.UserVoip.Sipaddr1 == null ? "" : user.UserVoip.Sipaddr1;                      // 1번 계정 SIP 서버

                d_enablemeta2 = user.UserVoip.EnableMeta2;                      // VOIP 보이스 전송방식 RTP Meta 사용
                d_ringcount2 = user.UserVoip.Ringcount2;                      // 2번 계정 번호
                d_loginid2 = user.UserVoip.Loginid2 == null ? "" : user.UserVoip.Loginid2;                     // 2번 계정 로그인 아이디
                d_sipaddr2 = user.UserVoip.Sipaddr2 == null ? "" : user.UserVoip.Sipaddr2;                    // 2번 계정 SIP 서버
            }

        }
        #endregion




        #region 그 밖에 자잘한 함수들

        /// <summary>
        /// Date설정이 불가능 할 때 이에 관련된 Mask를 출력.
        /// </summary>
        private void SelchangeCbOptDateLimit()
        {
            // Index 0 of the period limit type disables both limit date pickers; any other index
            // enables them.
            if (cbbPeriodLimitType.SelectedIndex == 0)
            {
                dtLimitStart.Enabled = false;
                dtLimitEnd.Enabled = false;
            }
            else
            {
                dtLimitStart.Enabled = true;
                dtLimitEnd.Enabled = true;
            }
        }
        #endregion
    }
}
