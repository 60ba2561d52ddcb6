/*
 * Moves one employee's record between the database and this form, in both directions.
 * SetDataToView loads the user, employee, card, fingerprint, picture, face, admin-restriction and
 * mobile-key data for UserID and fills the controls. GetDataFromView reads the controls back into
 * the d_ fields, packing flags, dates and the picture into stored formats and encrypting text
 * fields when the server is set to encrypt user info. The formats written by GetDataFromView are
 * the same ones SetDataToView parses: date strings, the two-byte auth value, partition bits and
 * the picture header. The Enable methods collapse or expand each access-measure panel and switch
 * its controls on or off to match its checkbox.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

using dravalix.datamodel;
using dravalix.common;
using dravalix.common.crypto;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.controls;

using UNIONCOMM.SDK.UCBioBSP;

namespace dravalix.presentation.view.employee
{
    public partial class InfoEmployeeFm_Basic : BasicStyle3Fm_Basic
    {
        #region Private Methods

        /// <summary>
        /// Fills every control from the stored records for UserID. Any earlier return leaves the
        /// form partly filled, so callers should expect that when the user or employee row is
        /// missing.
        /// </summary>
        private void SetDataToView()
        {
            // Filter on L_Id used by the cleanup deletes below; the admin-restriction query later
            // reuses this variable with a different column.
            String condition = String.Format("where L_Id = {0}", UserID);

            DBFunction dbFunc = new DBFunction();
            User aUser = dbFunc.GetUser(UserID);
            Employee aEmployee = dbFunc.GetEmployee(UserID);
            #region not exist in tuser
            // With no user row, the employee's rows in the employee, finger, card, picture and
            // iris tables are deleted by the same L_Id filter after the message is shown, and
            // loading stops.
            if (aUser == null)
            {
                aUser = dbFunc.GetUser(UserID);
                if (aUser == null)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLUID_USER_NO_INFO));
                    SocketManager.UDBClient.dbRecordDelete("tEmploye", condition);
                    SocketManager.UDBClient.dbRecordDelete("iUserFinger", condition);
                    SocketManager.UDBClient.dbRecordDelete("iUserCard", condition);
                    SocketManager.UDBClient.dbRecordDelete("iUserPicture", condition);
                    SocketManager.UDBClient.dbRecordDelete("iUserIris", condition);
                    return;
                }
            }
            #endregion

            // A user without an employee row cannot fill the branch, department and other employee
            // fields, so loading stops here.
            if (aEmployee == null)
            {
                MessageBoxEx.Show("There is no information to tEmploye database.");
                return;
            }

            // Left-pads the ID with zeros to the configured width. For example, UserID 42 with
            // uidCipher 8 shows "00000042"; GetDataFromView parses it back with int.Parse, which
            // ignores the zeros.
            txtID.Text = UserID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
            txtName.Text = aUser.Name;

            // RegDate is read only when it has exactly 14 characters, taken as year (0-3), month
            // (4-5), day (6-7), hour (8-9), minute (10-11) and second (12-13). This matches the
            // yyyyMMddHHmmss format written back by GetDataFromView. Any other length falls back
            // to the current time.
            if (aUser.RegDate.Trim().Length == 14)
            {
                dtRegDate.Value = new DateTime(Int32.Parse(aUser.RegDate.Remove(4))
                                               , Int32.Parse(aUser.RegDate.Remove(0, 4).Remove(2))
                                               , Int32.Parse(aUser.RegDate.Remove(0, 6).Remove(2))
                                               , Int32.Parse(aUser.RegDate.Remove(0, 8).Remove(2))
                                               , Int32.Parse(aUser.RegDate.Remove(0, 10).Remove(2))
                                               , Int32.Parse(aUser.RegDate.Remove(0, 12)));
            }
            else
            {
                dtRegDate.Value = DateTime.Now;
            }

            m_szOriginRemotePwd = aUser.RemotePW;
            txtUnique.Text = aUser.Unique;
            m_strOldAccessGroup = aUser.AccessGroup;
            txtTInputPwd.Text = txtTConfirmPwd.Text = aUser.Password;
            cbbPeriodLimitType.SelectedIndex = aUser.OptDateLimit;
            txtRInputPwd.Text = txtRConfirmPwd.Text = aUser.RemotePW;
            chkLoginLock.Checked = Convert.ToBoolean(aUser.LogonLocked);

            // DateLimit holds start and end dates as two yyyyMMdd blocks, 16 characters in all,
            // which is the same layout GetDataFromView writes. The start date comes from offsets
            // 0-7 and the end from 8-15. Any other length sets both pickers to today.
            if (aUser.DateLimit.Trim().Length == 16)
            {
                dtLimitStart.Value = new DateTime(Int32.Parse(aUser.DateLimit.Remove(4)), Int32.Parse(aUser.DateLimit.Remove(0, 4).Remove(2)), Int32.Parse(aUser.DateLimit.Remove(0, 6).Remove(2)));
                int limitStartYear = Int32.Parse(aUser.DateLimit.Substring(8, 4));
                // The year taken from offset 8 is capped at 9998, so a stored end year of 9999 is
                // shown as 9998 with the stored month and day.
                limitStartYear = limitStartYear > 9998 ? 9998 : limitStartYear;
                dtLimitEnd.Value = new DateTime(limitStartYear, Int32.Parse(aUser.DateLimit.Remove(0, 12).Remove(2)), Int32.Parse(aUser.DateLimit.Remove(0, 14)));
            }
            else
            {
                dtLimitStart.Value = DateTime.Now;
                dtLimitEnd.Value = DateTime.Now;
            }

            // FindString returns the index of the first item starting with the given text, or -1
            // when none does. An empty stored code searches for the "****" placeholder, and a miss
            // falls back to the first item. The same pattern repeats for each employee combo
            // below.
            cbbBranch.SelectedIndex = cbbBranch.FindString(String.IsNullOrEmpty(aEmployee.Office) ? "****" : aEmployee.Office);
            if (cbbBranch.SelectedIndex < 0)
            {
                cbbBranch.SelectedIndex = 0;
            }

            cbbDept.SelectedIndex = cbbDept.FindString(String.IsNullOrEmpty(aEmployee.Post) ? "****" : aEmployee.Post);
            if (cbbDept.SelectedIndex < 0)
            {
                cbbDept.SelectedIndex = 0;
            }

            cbbPosition.SelectedIndex = cbbPosition.FindString(String.IsNullOrEmpty(aEmployee.Staff) ? "****" : aEmployee.Staff);
            if (cbbPosition.SelectedIndex < 0)
            {
                cbbPosition.SelectedIndex = 0;
            }

            cbbAuthority.SelectedIndex = cbbAuthority.FindString(String.IsNullOrEmpty(aEmployee.Authority) ? "****" : aEmployee.Authority);
            if (cbbAuthority.SelectedIndex < 0)
            {
                cbbAuthority.SelectedIndex = 0;
            }

            cbbAccGroup.SelectedIndex = cbbAccGroup.FindString(String.IsNullOrEmpty(aUser.AccessGroup) ? "****" : aUser.AccessGroup);
            if (cbbAccGroup.SelectedIndex < 0)
            {
                cbbAccGroup.SelectedIndex = 0;
            }

            cbbTna.SelectedIndex = cbbTna.FindString(String.IsNullOrEmpty(aEmployee.Work) ? "****" : aEmployee.Work);
            if (cbbTna.SelectedIndex < 0)
            {
                cbbTna.SelectedIndex = 0;
            }

            cbbMeal.SelectedIndex = cbbMeal.FindString(String.IsNullOrEmpty(aEmployee.Meal) ? "****" : aEmployee.Meal);
            if (cbbMeal.SelectedIndex < 0)
            {
                cbbMeal.SelectedIndex = 0;
            }

            cbbPay.SelectedIndex = cbbPay.FindString(String.IsNullOrEmpty(aEmployee.Money) ? "****" : aEmployee.Money);
            if (cbbPay.SelectedIndex < 0)
            {
                cbbPay.SelectedIndex = 0;
            }

            txtTel.Text = aEmployee.Phone;
            txtEmail.Text = aEmployee.Email;
            txtAddress.Text = aEmployee.Address;
            txtEtc.Text = aEmployee.Remark;
            // A non-empty passback status is looked up as stored; an empty one looks up the "****"
            // item.
            cbbLocation.SelectedIndex = aUser.PassbackStatus.Length > 0 ? cbbLocation.FindString(aUser.PassbackStatus) : cbbLocation.FindString("****");
            txtNotice.Text = aUser.Notice;
            chkNotice.Checked = Convert.ToBoolean(aUser.IsNotice);
            txtUserMsg.Text = aUser.UserMessage;
            // Each of the low four bits of Partition drives one checkbox. For example, Partition 5
            // (binary 0101) checks partitions 1 and 3. GetDataFromView rebuilds the same bits.
            chkPartition1.Checked = (aUser.Partition & 0x01) != 0;
            chkPartition2.Checked = (aUser.Partition & 0x02) != 0;
            chkPartition3.Checked = (aUser.Partition & 0x04) != 0;
            chkPartition4.Checked = (aUser.Partition & 0x08) != 0;

            m_szOriginRemotePwd = aUser.RemotePW;

            // AuthValue is split into two bytes. Byte 0 feeds the USER_PROPERTY flags (finger,
            // fp-card, password, card, operation) and byte 1 feeds USER_PROPERTY_EX (face, mobile
            // key, iris).
            byte[] authByte = new byte[2];
            Common.memcpy(authByte, 0, aUser.AuthValue);

            USER_PROPERTY flag = new USER_PROPERTY();
            flag.SetByte(authByte[0]);
            USER_PROPERTY_EX flagEx = new USER_PROPERTY_EX();
            flagEx.SetByte(authByte[1]);

            chkFP.Checked = flag.finger;
            chkFPCard.Checked = flag.fpcard;
            chkPw.Checked = flag.password;
            chkCard.Checked = flag.card;
            chkFace.Checked = flagEx.face;
            chkMobileKey.Checked = flagEx.mobilekey;
            chkIRIS.Checked = flagEx.iris;
            // The operation flag selects combination index 1, otherwise 0. GetDataFromView maps
            // index 0 back to false.
            cbbAuthCombination.SelectedIndex = flag.operation == true ? 1 : 0;
            // When fingerprint-card authentication is on, the finger, password, card, face and
            // mobile-key boxes are cleared and locked. Their panels are then collapsed through the
            // Enable calls, which receive the now-false checkbox values.
            if (chkFPCard.Checked == true)
            {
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
                EnableFP(chkFP.Checked);
                EnablePW(chkPw.Checked);
                EnableCard(chkCard.Checked);
                EnableFace(chkFace.Checked);
                EnableMobileKey(chkMobileKey.Checked);
            }

            List<UserCard> ucList = dbFunc.GetUserCard(UserID);
            foreach (UserCard uc in ucList)
            {
                lsbCard.Items.Add(uc.CardNum);
            }
            // A stored fingerprint template is copied into m_curFIR only when its text is
            // non-empty. Otherwise m_curFIR keeps whatever it held before.
            UserFinger uf = dbFunc.GetUserFinger(UserID);
            if (uf != null && String.IsNullOrEmpty(uf.strTextFIR) == false)
            {
                m_curFIR.IsWideChar = uf.IsWideChar == 0 ? false : true;
                m_curFIR.TextFIR = uf.strTextFIR;
            }

            chkIdentify.Checked = Convert.ToBoolean(aUser.Identify);
            // The enroll security level comes from the global BioAPI settings, not from the user
            // record. It is shifted down by one because the combo is zero-based; a level of 5
            // selects index 4.
            cbbRegLevel.SelectedIndex = (int)Global.BioAPI_initInfo0.SecurityLevelForEnroll - 1;

            cbbVerifyLevel.SelectedIndex = aUser.VerifyLevel;
            d_duressfinger = aUser.DuressFinger;

            UserPicture picEntity = m_dbFunc.GetUserPictuer(UserID);
            // The stored picture blob holds a 4-byte Int32 length at offset 4 and the image bytes
            // from offset 8, which is the layout GetDataFromView writes. A length of 5000 copies
            // buffer[8..5007] and decodes it as a bitmap; a length of 0 leaves the picture box
            // unchanged.
            if (picEntity != null && picEntity.Picture != null && picEntity.Picture.Length > 0)
            {
                Byte[] buffer = picEntity.Picture;
                int n = 0;
                Byte[] countBytes = new Byte[4];
                for (n = 0; n < 4; n++)
                {
                    countBytes[n] = buffer[n + 4];
                }
                Int32 count = BitConverter.ToInt32(countBytes, 0);
                Byte[] availBytes = new Byte[count];

                for (n = 0; n < availBytes.Length; n++)
                {
                    availBytes[n] = (Byte)buffer[n + 8];
                }

                if (availBytes.Length > 0)
                {
                    MemoryStream ms = new MemoryStream(availBytes);
                    Bitmap targetBmp = new Bitmap(ms);
                    picUserPicture.Image = targetBmp;
                }
            }
            btnRegFace.Enabled = true;
            btnAddFace.Enabled = false;
            btnDeleteFace.Enabled = false;
            // The first 12 bytes of the face blob are three Int32 values in BitConverter's byte
            // order: length, face type and face count. The whole blob and its length are also kept
            // in d_faceA and l_faceA.
            UserFace faceEntity = dbFunc.GetUserFace(UserID);
            if (faceEntity != null)
            {
                Byte[] d_btbyte = new Byte[4];
                Common.memcpy(d_btbyte, 0, faceEntity.Face, 0, 4);
                m_fd.Length = BitConverter.ToInt32(d_btbyte, 0);

                d_btbyte = new Byte[4];
                Common.memcpy(d_btbyte, 0, faceEntity.Face, 4, 4);
                m_fd.FaceType = BitConverter.ToInt32(d_btbyte, 0);

                d_btbyte = new Byte[4];
                Common.memcpy(d_btbyte, 0, faceEntity.Face, 8, 4);
                m_fd.FaceNumber = BitConverter.ToInt32(d_btbyte, 0);

                d_faceA = (Byte[])faceEntity.Face.Clone();
                l_faceA = faceEntity.FaceLen;
                if (m_fd.FaceNumber == 0)
                {
                    btnRegFace.Enabled = true;
                    btnAddFace.Enabled = false;
                    btnDeleteFace.Enabled = false;
                }

                // With 6 or more faces stored, adding is disabled but deleting stays enabled.
                // Below 6, both adding and deleting are enabled. Registering is enabled in every
                // branch.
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
            else
            {
                btnRegFace.Enabled = true;
                btnAddFace.Enabled = false;
                btnDeleteFace.Enabled = false;
            }
            chkFaceIndentify.Checked = Convert.ToBoolean(aUser.FaceIdentify);

            // lstUseAG is created on the first load and emptied on later loads, so access groups
            // from an earlier load are not carried over.
            if (lstUseAG == null)
            {
                lstUseAG = new List<CodeName>();
            }
            else
            {
                lstUseAG.Clear();
            }

            #region Administrator assignment
            // When admin restriction is enabled, every iAdminRestrict row for this user (matched
            // on L_UId) adds its access-group code to lstUseAG.
            if (SystemConfig.ServerConfig.Gerneral.adminRestrict == Global.YES)
            {
                Byte ret;
                Byte[] accessGroup = new Byte[31];
                Byte[] count = new Byte[4];

                condition = String.Format("where L_UId = {0}", UserID);
                try
                {
                    // Opens a fetch bound to C_AccessGroup. Each row fills the 31-byte accessGroup
                    // buffer and writes its character count into count.
                    ret = SocketManager.UDBClient.dbFetchRead("iAdminRestrict"
                                                             , 0x01
                                                             , condition
                                                             , "C_AccessGroup", UDBClient.DefColType.COL_CHAR, accessGroup, accessGroup.Length, count);
                    // dbFetchGet returns 0 for each row read. Each row's code is cut to the length
                    // in count, so bytes left from a longer earlier row are not included. Any
                    // non-zero result ends the loop, and only RSP_ERROR is reported.
                    while (ret == 0)
                    {
                        ret = SocketManager.UDBClient.dbFetchGet();
                        if (ret == 0)
                        {
                            CodeName cn = new CodeName();
                            cn.Code = Common.GetString(accessGroup, 0, BitConverter.ToInt32(count, 0));
                            lstUseAG.Add(cn);
                        }
                    }
                    if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
                    {
                        MessageBoxEx.Show("[FR:iAdminRestrict] Fail to Refresh Employe.!!!");
                    }
                }
                finally
                {
                    // dbFetchEnd runs in finally so the fetch is closed even if reading a row
                    // throws.
                    ret = SocketManager.UDBClient.dbFetchEnd();
                }
            }
            #endregion
            // Runs after the checkboxes and date limits are set, so the date-limit controls and
            // the access-measure panels match the loaded values.
            SelchangeCbOptDateLimit();
            EnableAccessMeasure();

            // Default mobile-key picker state. The end picker stays disabled in every branch
            // below.
            dtpMobile_Start.Enabled = true;
            dtpMobile_End.Enabled = false;
            #region
            UserMobileKey mobileKeyEntity = dbFunc.GetUserMobileKey(UserID);
            if (mobileKeyEntity != null)
            {
                this.chkimmediatelyIssue.Checked = (mobileKeyEntity.NowIssue == 1) ? true : false;

                // An empty period gives a one-year window starting today. Otherwise the start date
                // is read from offsets 0-7 and the end date from offsets 12-19, skipping the
                // "0000" time that GetDataFromView appends at offsets 8-11.
                if (string.IsNullOrEmpty(mobileKeyEntity.period) == true)
                {
                    this.dtpMobile_Start.Value = DateTime.Now;
                    this.dtpMobile_End.Value = DateTime.Now.AddDays(365);
                }
                else
                {
                    this.dtpMobile_Start.Value = (new DateTime(Int32.Parse(mobileKeyEntity.period.Substring(0, 4))
                                                             , Int32.Parse(mobileKeyEntity.period.Substring(4, 2))
                                                             , Int32.Parse(mobileKeyEntity.period.Substring(6, 2))));
                    this.dtpMobile_End.Value = (new DateTime(Int32.Parse(mobileKeyEntity.period.Substring(12, 4))
                                                             , Int32.Parse(mobileKeyEntity.period.Substring(16, 2))
                                                             , Int32.Parse(mobileKeyEntity.period.Substring(18, 2))));
                }

                Common.memcpy(this.d_uuid, 0, mobileKeyEntity.UUID, 0, 16);
                this.d_keyno = mobileKeyEntity.KeyNo;
                this.txtMobile_CountryCode.Text = mobileKeyEntity.CountryCode;
                this.txtMobile_PhoneNumber.Text = mobileKeyEntity.MobilePhone;

                // When the key UUID is null or reads as an empty string, the period, phone fields
                // and immediate-issue box stay editable. Once a UUID is present they are all
                // locked.
                if (mobileKeyEntity.UUID == null || string.IsNullOrEmpty(Common.GetString(mobileKeyEntity.UUID)) == true)
                {
                    this.dtpMobile_Start.Enabled = true;
                    this.dtpMobile_End.Enabled = false;
                    this.txtMobile_CountryCode.Enabled = true;
                    this.txtMobile_PhoneNumber.Enabled = true;
                    this.chkimmediatelyIssue.Enabled = true;
                }
                else
                {
                    this.dtpMobile_Start.Enabled = false;
                    this.dtpMobile_End.Enabled = false;
                    this.txtMobile_CountryCode.Enabled = false;
                    this.txtMobile_PhoneNumber.Enabled = false;
                    this.chkimmediatelyIssue.Enabled = false;
                }
            }
            else
            {
                this.dtpMobile_Start.Enabled = true;
                this.dtpMobile_End.Enabled = false;
                this.txtMobile_CountryCode.Enabled = true;
                this.txtMobile_PhoneNumber.Enabled = true;
                this.chkimmediatelyIssue.Enabled = true;
                this.dtpMobile_Start.Value = DateTime.Now;
                this.dtpMobile_End.Value = DateTime.Now.AddDays(365);
            }

            // The key status is queried only when mobile-key authentication is enabled for this
            // user.
            if (chkMobileKey.Checked == true)
            {
                GetMobileKeyStatus();
            }

            // VoIP settings are copied only when present. Null login IDs and SIP addresses become
            // empty strings so later code gets non-null values.
            if (aUser.UserVoip != null)
            {
                d_voipused = aUser.UserVoip.Voipused;
                d_dooropen = aUser.UserVoip.Dooropen;
                d_autoanswer = aUser.UserVoip.Autoanswer;
                d_enablemeta1 = aUser.UserVoip.EnableMeta1;
                d_ringcount1 = aUser.UserVoip.Ringcount1;
                d_loginid1 = aUser.UserVoip.Loginid1 == null ? "" : aUser.UserVoip.Loginid1;
                d_sipaddr1 = aUser.UserVoip.Sipaddr1 == null ? "" : aUser.UserVoip.Sipaddr1;
                d_enablemeta2 = aUser.UserVoip.EnableMeta2;
                d_ringcount2 = aUser.UserVoip.Ringcount2;
                d_loginid2 = aUser.UserVoip.Loginid2 == null ? "" : aUser.UserVoip.Loginid2;
                d_sipaddr2 = aUser.UserVoip.Sipaddr2 == null ? "" : aUser.UserVoip.Sipaddr2;
            }
            #endregion
        }

        /// <summary>
        /// Copies the form into the d_ fields in their stored formats. It reads controls only, so
        /// it reflects whatever SetDataToView and the user left in them.
        /// </summary>
        private void GetDataFromView()
        {
            UID = int.Parse(txtID.Text);

            d_name = txtName.Text;
            d_password = txtTInputPwd.Text;
            d_remotepwd = txtRInputPwd.Text;
            d_unique = txtUnique.Text;

            // In encrypted mode, name, unique value, terminal password and remote password are
            // each encrypted into the 65-byte buffer and converted to a string with NUL characters
            // removed. The buffer is cleared between fields so bytes from a longer earlier result
            // do not trail into a shorter one.
            if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == Global.YES)
            {
                //암호화 모드일경우 전송전 암호화 수행해야함.

                Byte[] pBuffer = new byte[65];

                Seed256.RNativeAPI_EncrytoString(pBuffer, txtName.Text);
                d_name = Common.GetString(pBuffer);
                d_name = d_name.Replace("\0", "");

                Array.Clear(pBuffer, 0, pBuffer.Length);
                Seed256.RNativeAPI_EncrytoString(pBuffer, txtUnique.Text);
                d_unique = Common.GetString(pBuffer);
                d_unique = d_unique.Replace("\0", "");

                Array.Clear(pBuffer, 0, pBuffer.Length);
                Seed256.RNativeAPI_EncrytoString(pBuffer, txtTInputPwd.Text);
                d_password = Common.GetString(pBuffer);
                d_password = d_password.Replace("\0", "");

                Array.Clear(pBuffer, 0, pBuffer.Length);
                Seed256.RNativeAPI_EncrytoString(pBuffer, txtRInputPwd.Text);
                d_remotepwd = Common.GetString(pBuffer);
                d_remotepwd = d_remotepwd.Replace("\0", "");
            }

            d_type = 0;
            d_logonlocked = chkLoginLock.Checked == true ? 1 : 0;
            d_optdatelimit = cbbPeriodLimitType.SelectedIndex;
            // Two yyyyMMdd dates joined into the 16-character form SetDataToView expects.
            d_datelimit = dtLimitStart.Value.ToString("yyyyMMdd") + dtLimitEnd.Value.ToString("yyyyMMdd");
            d_regdate = dtRegDate.Value.ToString("yyyyMMddHHmmss");

            // Remove keeps only the first Common.GetCodeSize(text) characters, which stores the
            // leading code part of each combo item rather than its full display text.
            d_office = cbbBranch.Text.Remove(Common.GetCodeSize(cbbBranch.Text));
            d_post = cbbDept.Text.Remove(Common.GetCodeSize(cbbDept.Text));
            d_staff = cbbPosition.Text.Remove(Common.GetCodeSize(cbbPosition.Text));
            d_authority = cbbAuthority.Text.Remove(Common.GetCodeSize(cbbAuthority.Text));

            // An empty access-group combo keeps the group loaded by SetDataToView instead of
            // storing an empty code.
            if (cbbAccGroup.Text == "")
            {
                d_accessgroup = m_strOldAccessGroup;
            }
            else
            {
                d_accessgroup = cbbAccGroup.Text.Remove(Common.GetCodeSize(cbbAccGroup.Text));
            }
            // Work, meal, pay and location store "****" when their combo text is blank.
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
            d_identify = chkIdentify.Checked == true ? Global.YES : Global.NO;
            d_Face1toN = chkFaceIndentify.Checked == true ? 1 : 0;
            d_isnotice = chkNotice.Checked == true ? Global.YES : Global.NO;
            // Only the first character of the verify-level text is parsed as the level; empty text
            // gives 0.
            d_verifylevel = String.IsNullOrEmpty(this.cbbVerifyLevel.Text) ?
                    0 : Convert.ToInt32(this.cbbVerifyLevel.Text.Remove(1));

            // Packs the auth flags into a ushort: USER_PROPERTY in the low byte and
            // USER_PROPERTY_EX in the high byte. For example, bytes 0x12 and 0x03 give 0x0312
            // (786). The identify flag here comes from d_identify, set just above from
            // chkIdentify.
            byte[] authByte = new byte[2];
            USER_PROPERTY flag = new USER_PROPERTY();
            USER_PROPERTY_EX flagEx = new USER_PROPERTY_EX();

            flag.identify = (this.d_identify == Global.NO) ? false : true;
            flag.operation = cbbAuthCombination.SelectedIndex == 0 ? false : true;
            flag.card = chkCard.Checked == true;
            flag.password = chkPw.Checked == true;
            flag.fpcard = chkFPCard.Checked == true;
            flag.finger = chkFP.Checked == true;
            flagEx.face = chkFace.Checked == true;
            flagEx.mobilekey = chkMobileKey.Checked == true;
            flagEx.iris = chkIRIS.Checked == true;
            authByte[0] = flag.GetByte();
            authByte[1] = flagEx.GetByte();
            d_AuthValue = authByte[0];
            d_AuthValue += (ushort)(authByte[1] << 8);

            d_blacklist = 0;
            // Inverse of the Partition bit test in SetDataToView. Partitions 2 and 4 checked give
            // 2 + 8 = 10.
            d_Partition = (chkPartition1.Checked == true ? 1 : 0)
                        + (chkPartition2.Checked == true ? 2 : 0)
                        + (chkPartition3.Checked == true ? 4 : 0)
                        + (chkPartition4.Checked == true ? 8 : 0);

            d_iswidechar = m_curFIR.IsWideChar == false ? 0 : 1;

            // A template is kept only when the value Common.GetLength returns for its text length
            // is at most 20000. A larger one shows a message and clears d_textfir. With no
            // template, d_textfir is left unchanged.
            if (!String.IsNullOrEmpty(this.m_curFIR.TextFIR))
            {
                if (Common.GetLength(this.m_curFIR.TextFIR.Length) > 20000)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLUID_USER_INVALID_FINGERPRINT_SIZE));
                    d_textfir = "";
                }
                else
                {
                    d_textfir = this.m_curFIR.TextFIR;
                }
            }

            // The picture is re-encoded as JPEG into a 30000-byte buffer. "JPG" goes at offset 0,
            // the Int32 image length at offset 4 and the image bytes from offset 8, which is the
            // layout SetDataToView reads. l_picture is the image length plus the size of
            // Picture_header, and it is 0 when there is no picture.
            if (picUserPicture.Image != null)
            {
                MemoryStream imageStream = new MemoryStream();
                picUserPicture.Image.Save(imageStream, ImageFormat.Jpeg);
                byte[] imageBytes = imageStream.ToArray();
                if (imageBytes.Length <= 7168)
                {
                    d_picture = new byte[30000];
                    Buffer.BlockCopy(System.Text.Encoding.Default.GetBytes("JPG"), 0, d_picture, 0, 3);
                    Buffer.BlockCopy(BitConverter.GetBytes(imageBytes.Length), 0, d_picture, 4, 4);
                    Buffer.BlockCopy(imageBytes, 0, d_picture, 8, imageBytes.Length);

                    l_picture = imageBytes.Length + Marshal.SizeOf(typeof(Picture_header));
                }
                else
                {
                    // A JPEG over 7168 bytes is redrawn at 160x120 with high-quality bicubic
                    // scaling and encoded again. The resized bitmap also replaces the image shown
                    // in the picture box.
                    Bitmap orgBmp = new Bitmap(picUserPicture.Image.Clone() as Image);
                    Bitmap newBmp = new Bitmap(160, 120);
                    using (Graphics graph = Graphics.FromImage(newBmp))
                    {
                        graph.SmoothingMode = SmoothingMode.HighQuality;
                        graph.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        graph.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        graph.DrawImage(orgBmp, new Rectangle(0, 0, 160, 120));
                    }
                    picUserPicture.Image = newBmp;

                    imageStream = new MemoryStream();
                    picUserPicture.Image.Save(imageStream, ImageFormat.Jpeg);
                    imageBytes = imageStream.ToArray();
                    d_picture = new byte[30000];
                    Buffer.BlockCopy(System.Text.Encoding.Default.GetBytes("JPG"), 0, d_picture, 0, 3);
                    Buffer.BlockCopy(BitConverter.GetBytes(imageBytes.Length), 0, d_picture, 4, 4);
                    Buffer.BlockCopy(imageBytes, 0, d_picture, 8, imageBytes.Length);

                    l_picture = imageBytes.Length + Marshal.SizeOf(typeof(Picture_header));
                }
            }
            else
            {
                l_picture = 0;
            }

            d_mobile_keytype = 1;
            d_imkeyissue = chkimmediatelyIssue.Checked == true ? 1 : 0;
            d_mobilephone = txtMobile_PhoneNumber.Text;
            d_countrycode = txtMobile_CountryCode.Text;

            // The mobile-key period is start date plus "0000" followed by end date plus "2359", 24
            // characters in all. This is the layout SetDataToView reads back with its fixed
            // offsets.
            d_mobile_period = dtpMobile_Start.Value.ToString("yyyyMMdd") + "0000";
            d_mobile_period = d_mobile_period + dtpMobile_End.Value.ToString("yyyyMMdd") + "2359";
        }

        /// <summary>
        /// Syncs all five measure panels to their checkboxes; SetDataToView calls it after loading
        /// the flags.
        /// </summary>
        private void EnableAccessMeasure()
        {
            EnableFP(chkFP.Checked);
            EnablePW(chkPw.Checked);
            EnableCard(chkCard.Checked);
            EnableFace(chkFace.Checked);
            EnableMobileKey(chkMobileKey.Checked);
        }

        /// <summary>
        /// Expands the fingerprint panel and enables its identify, level, enroll, delete and duress
        /// controls when bFlag is true, and collapses and disables them when it is false.
        /// </summary>
        private void EnableFP(Boolean bFlag)
        {
            expando_finger.Collapsed = !bFlag;
            chkIdentify.Enabled = bFlag;
            cbbVerifyLevel.Enabled = bFlag;
            cbbRegLevel.Enabled = bFlag;
            btnEnroll.Enabled = bFlag;
            btnDeleteFinger.Enabled = bFlag;
            btnDuress.Enabled = bFlag;
        }

        /// <summary>
        /// Shows or hides the terminal password panel and toggles both of its password boxes.
        /// </summary>
        private void EnablePW(Boolean bFlag)
        {
            expando_pwd.Collapsed = !bFlag;
            txtTInputPwd.Enabled = bFlag;
            txtTConfirmPwd.Enabled = bFlag;
        }

        /// <summary>
        /// Shows or hides the card panel and toggles card entry, the card list and the read, add
        /// and delete buttons.
        /// </summary>
        private void EnableCard(Boolean bFlag)
        {
            expando_card.Collapsed = !bFlag;
            txtCardNumber.Enabled = bFlag;
            lsbCard.Enabled = bFlag;
            btnReadCard.Enabled = bFlag;
            btnAddCard.Enabled = bFlag;
            btnDeleteCard.Enabled = bFlag;
        }
        #endregion
    }
}
