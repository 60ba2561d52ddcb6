#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using UNIONCOMM.SDK.UCBioBSP;
using XPExplorerBar;

#endregion

namespace dravalix.presentation.view.employee
{
    public partial class InfoEmployeeFm_Basic : BasicStyle3Fm_Basic
    {
        /// <summary>
        /// Runs the base InitFont first, then copies the form's Font onto each button, task pane
        /// and expando section, so any font the base call sets carries through to these child
        /// controls.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();
            Font = Font;
            btnProcess.Font = Font;
            btnClose.Font = Font;
            taskPane1.Font = base.Font;
            taskPane2.Font = Font;
            expando_exinfo.Font = Font;
            expando_restrict.Font = Font;
            expando_remotePwd.Font = Font;
            expando_etc.Font = Font;
            expando_finger.Font = Font;
            expando_pwd.Font = Font;
            expando_card.Font = Font;
            expando_face.Font = Font;
            btnBlackList.Font = Font;
            expando_mobileKey.Font = Font;
            btnAddPicture.Font = Font;
            btnDeletePicture.Font = Font;
            btnCapturePicture.Font = Font;
            btnInitRemotePwd.Font = Font;
            btnVoip.Font = Font;
            btnEnroll.Font = Font;
            btnDeleteFinger.Font = Font;
            btnDuress.Font = Font;
            btnReadCard.Font = Font;
            btnAddCard.Font = Font;
            btnDeleteCard.Font = Font;
            btnRegFace.Font = Font;
            btnAddFace.Font = Font;
            btnDeleteFace.Font = Font;
        }

        /// <summary>
        /// Fills the selection combo boxes from the SystemConfig code tables. Items are appended
        /// without clearing, so the combos must be empty on entry. Branch and department contents
        /// depend on the logged-in user's mgrScope.
        /// </summary>
        private void RefreshContent()
        {
            //지소정보
            if (SystemConfig.LogonInfo.auth.mgrScope == 0)
            {
                // Scope 0 locks the branch list to the user's own office and offers only the
                // "****" entry (index 0) or the user's own department (index 1, selected).
                cbbBranch.Items.Add(
                    Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
                cbbBranch.SelectedIndex = 0;
                cbbBranch.Enabled = false;

                cbbDept.Items.Add(
                    Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName("****")));
                cbbDept.Items.Add(
                    Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost)));
                cbbDept.SelectedIndex = 1;
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                // Scope 1 lists the "****" entry and the user's own office for branch, but every
                // department code.
                cbbBranch.Items.Add(
                    Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName("****")));
                cbbBranch.Items.Add(
                    Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
                cbbBranch.SelectedIndex = 1;

                foreach (CodeName code in SystemConfig.DepartmentInfo.GetCodeNames())
                {
                    cbbDept.Items.Add(Common.GetCodeNameString(code));
                }
                // SelectedText replaces the edit text rather than selecting an item; here it is
                // filled with the user's own department.
                cbbDept.SelectedText = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost));
            }
            else
            {
                // Any other scope lists every branch and every department and puts the user's
                // office and department into the edit text.
                CodeName[] codes = SystemConfig.BranchInfo.GetCodeNames().ToArray();
                for (int i = 0; i < codes.Length; i++)
                {
                    cbbBranch.Items.Add(Common.GetCodeNameString(codes[i]));
                }
                cbbBranch.SelectedText = Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice));

                CodeName[] codes2 = SystemConfig.DepartmentInfo.GetCodeNames().ToArray();
                for (int i = 0; i < codes2.Length; i++)
                {
                    cbbDept.Items.Add(Common.GetCodeNameString(codes2[i]));
                }
                cbbDept.SelectedText = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost));
            }

            foreach (CodeName code in SystemConfig.StaffInfo.GetCodeNames())
            {
                cbbPosition.Items.Add(Common.GetCodeNameString(code));
            }

            // For a non-zero uid, a "****" entry is added first. An authority is then listed only
            // if its mgrScope does not exceed the user's. For example, a scope-1 user sees
            // authorities of scope 0 and 1 but not 2. Each code's ExInfo must be an AuthorityItem
            // or the cast throws.
            if (SystemConfig.LogonInfo.uid != 0)
            {
                cbbAuthority.Items.Add(Common.GetCodeNameString(SystemConfig.AuthorityInfo.GetCodeName("****")));
                foreach (CodeName code in SystemConfig.AuthorityInfo.GetCodeNames())
                {
                    int level = SystemConfig.LogonInfo.auth.mgrScope;
                    if (level >= ((AuthorityItem)code.ExInfo).mgrScope)
                    {
                        cbbAuthority.Items.Add(Common.GetCodeNameString(code));
                    }
                }
            }
            else
            {
                // uid 0 gets every authority code unfiltered, and no extra "****" entry is added
                // here.
                foreach (CodeName code in SystemConfig.AuthorityInfo.GetCodeNames())
                {
                    cbbAuthority.Items.Add(Common.GetCodeNameString(code));
                }
            }



            foreach (CodeName code in SystemConfig.AccessInfo.GetCodeNames())
            {
                cbbAccGroup.Items.Add(Common.GetCodeNameString(code));
            }

            if (SystemConfig.WorkTypeInfo == null)
            {
                // With no work-type table, the list holds only the "****" entry, pre-selected.
                cbbTna.Items.Add(string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.LID_42)));
                cbbTna.SelectedIndex = 0;
            }
            else
            {
                foreach (CodeName code in SystemConfig.WorkTypeInfo.GetCodeNames())
                {
                    cbbTna.Items.Add(string.Format("{0} : {1}", code.Code, code.Name));
                }
            }
            // FindString returns -1 when no item text starts with "****". The entry is then
            // inserted at index 0. This guarantees that InitializeData's FindString("****") finds
            // a row in cbbTna, cbbMeal and cbbPay whether or not the table was present.
            if (cbbTna.FindString("****") < 0)
                cbbTna.Items.Insert(0, string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.LID_42)));

            if (SystemConfig.MealTypeInfo == null)
            {
                cbbMeal.Items.Add(string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.LID_42)));
                cbbMeal.SelectedIndex = 0;
            }
            else
            {
                // Meal types come from GetMealTypes rather than GetCodeNames but use the same
                // "code : name" format.
                foreach (MealType type in SystemConfig.MealTypeInfo.GetMealTypes())
                {
                    cbbMeal.Items.Add(string.Format("{0} : {1}", type.Code, type.Name));
                }
            }
            if (cbbMeal.FindString("****") < 0)
                cbbMeal.Items.Insert(0, string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.LID_42)));


            if (SystemConfig.WorkMoneyInfo == null)
            {
                cbbPay.Items.Add(string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.LID_42)));
                cbbPay.SelectedIndex = 0;
            }
            else
            {
                foreach (CodeName code in SystemConfig.WorkMoneyInfo.GetCodeNames())
                {
                    cbbPay.Items.Add(string.Format("{0} : {1}", code.Code, code.Name));
                }
            }
            if (cbbPay.FindString("****") < 0)
                cbbPay.Items.Insert(0, string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.LID_42)));


            // Unlike the three lists above, no "****" entry is ensured here. InitializeData's
            // FindString("****") on cbbLocation therefore yields -1 unless the table itself has
            // such a code.
            foreach (CodeName code in SystemConfig.AntiPassbackInfo.GetCodeNames())
            {
                cbbLocation.Items.Add(string.Format("{0} : {1}", code.Code, code.Name));
            }
        }

        /// <summary>
        /// Dispatches socket notifications by command byte. Control updates are routed through
        /// SafeInvoke rather than done directly on the controls.
        /// </summary>
        private void Client_onClientInfo(object sender, SocketReceivedInfoEvent e)
        {
            if (e.PacketHeader.Command == (byte)SocketManager.CMD.REQUEST_BLANKID)
            {
                // Replies addressed to another client ID are ignored, so only this client's
                // blank-ID request fills the form.
                if (e.PacketHeader.ClientID != SystemConfig.CID) return;

                // The ID is filled only while adding and only when Param1 is 0. In any other mode
                // the existing ID is left untouched.
                if (m_procType == JOB.ADD && e.PacketHeader.Param1 == 0)
                {

                    SafeCallMethod.SafeInvoke(this, l =>
                    {
                        // Param2 is zero-padded to uidCipher digits. For example, 42 with
                        // uidCipher 6 becomes "000042". A number already that long is left
                        // unchanged.
                        txtID.Text = e.PacketHeader.Param2.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');

                        // When uniquetype is 1, the unique field mirrors the ID. This copy runs
                        // again here because the ID only becomes known when this reply arrives.
                        if (SystemConfig.ServerConfig.Gerneral.uniquetype == 1)
                        {
                            txtUnique.Text = txtID.Text;
                        }
                    });
                }
            }
            else if (e.PacketHeader.Command == (byte)SocketManager.CMD.MOBILEKEY_DISCARD)
            {
                // Param2 of 0 is treated as success. The start date, country code and phone number
                // become editable, the end date is disabled, and Param1 is handed to
                // RemoveMobileKeyInfo. Any other value is turned into a message through
                // GetMkeyErrorCode.
                if (e.PacketHeader.Param2 == 0)
                {
                    SafeCallMethod.SafeInvoke(this, l => dtpMobile_Start.Enabled = true);
                    SafeCallMethod.SafeInvoke(this, l => dtpMobile_End.Enabled = false);
                    SafeCallMethod.SafeInvoke(this, l => txtMobile_CountryCode.Enabled = true);
                    SafeCallMethod.SafeInvoke(this, l => txtMobile_PhoneNumber.Enabled = true);
                    SafeCallMethod.SafeInvoke(this, l => RemoveMobileKeyInfo(e.PacketHeader.Param1));
                }
                else
                {
                    string strMsg = Common.GetMkeyErrorCode((int)e.PacketHeader.Param2);
                    SafeCallMethod.SafeInvoke(this, I => MessageBoxEx.Show(strMsg));
                }
            }
            else if (e.PacketHeader.Command == (byte)SocketManager.CMD.MOBILEKEY_VALIDATION)
            {
                // Status 0 and the four listed codes all reset the mobile-key controls the same
                // way as a successful discard. Every other value is dropped silently, with no
                // message.
                switch (e.PacketHeader.Param2)
                {
                    case 0:
                    case (int)SOCKET_ERROR_CODES.MOBILEKEY_PROCESSING_SECURITY_10004:
                    case (int)SOCKET_ERROR_CODES.MOBILEKEY_PROCESSING_CERTIFICATION_10005:
                    case (int)SOCKET_ERROR_CODES.MOBILEKEY_PROCESSING_CERTIFICATION_10006:
                    case (int)SOCKET_ERROR_CODES.EXECUTE_10007:
                        SafeCallMethod.SafeInvoke(this, l =>
                        {
                            dtpMobile_Start.Enabled = true;
                            dtpMobile_End.Enabled = false;
                            txtMobile_CountryCode.Enabled = true;
                            txtMobile_PhoneNumber.Enabled = true;
                            RemoveMobileKeyInfo(e.PacketHeader.Param1);
                        });
                        break;
                }
            }
        }

        /// <summary>
        /// Resets every field for a new entry.
        /// </summary>
        private void InitializeData()
        {
            // The blank ID is requested first. Its value lands in txtID through
            // Client_onClientInfo when the REQUEST_BLANKID reply arrives.
            RequestBlankID();

            txtName.Text = "";
            dtRegDate.Value = DateTime.Now;

            if (SystemConfig.ServerConfig.Gerneral.uniquetype == 1)
            {
                txtUnique.Enabled = false;
                // This copies whatever txtID holds at this moment. The reply handler copies it
                // again once the ID arrives.
                txtUnique.Text = txtID.Text;
            }
            else
            {
                txtUnique.Text = "";
            }

            txtTInputPwd.Text = txtTConfirmPwd.Text = "";

            cbbPeriodLimitType.SelectedIndex = 0;
            dtLimitStart.Value = dtLimitEnd.Value = DateTime.Now;

            chkIdentify.Checked = true;

            // The enroll security level is treated as 1-based and the combo as 0-based, so level 4
            // selects index 3.
            cbbRegLevel.SelectedIndex = (int) Global.BioAPI_initInfo0.SecurityLevelForEnroll - 1;
            cbbVerifyLevel.SelectedIndex = 0;

            // Branch and department are reset per mgrScope to match how RefreshContent filled
            // them. FindString returns -1 when no item text starts with the given code, which
            // leaves the combo with no selection.
            if (SystemConfig.LogonInfo.auth.mgrScope == 0)
            {
                cbbBranch.SelectedIndex = 0;
                // In scope 0, index 0 is the "****" department and index 1 the user's own, so this
                // search picks the latter only if that item's text begins with cPost.
                cbbDept.SelectedIndex = cbbDept.FindString(SystemConfig.LogonInfo.cPost);
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                cbbBranch.SelectedIndex = cbbBranch.FindString(SystemConfig.LogonInfo.cOffice);
                // In scope 1, index 0 is simply the first department code from DepartmentInfo.
                cbbDept.SelectedIndex = 0;
            }
            else
            {
                cbbBranch.SelectedIndex = 0;
                cbbDept.SelectedIndex = 0;
            }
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
            // This value is reset together with cbbAccGroup, so both start from the "****" entry.
            m_strOldAccessGroup = "****";

            txtRInputPwd.Text = txtRConfirmPwd.Text = "";
            chkPartition1.Checked = true;
            chkPartition2.Checked = false;
            chkPartition3.Checked = false;
            chkPartition4.Checked = false;
            // A fresh 10-byte array replaces any duress-finger data left from a previous entry.
            d_duressfinger = new byte[10];
            lsbCard.Items.Clear();
            picUserPicture.Image = null;

            // After the authentication checkboxes are unchecked, the matching Enable* calls switch
            // their panels off so the form state agrees with the cleared boxes.
            cbbAuthCombination.SelectedIndex = 0;

            chkFP.Enabled = true;
            chkPw.Enabled = true;
            chkCard.Enabled = true;
            chkFace.Enabled = true;
            chkMobileKey.Enabled = true;
            chkFP.Checked = false;
            chkPw.Checked = false;
            chkFPCard.Checked = false;
            chkCard.Checked = false;
            chkFace.Checked = false;
            chkIRIS.Checked = false;
            chkMobileKey.Checked = false;

            EnableFP(false);
            EnablePW(false);
            EnableCard(false);
            EnableFace(false);
            EnableMobileKey(false);

            m_curFIR.TextFIR = null;

            // The same list instance is kept across resets when it already exists.
            if (lstUseAG == null)
                lstUseAG = new List<CodeName>();
            else
                lstUseAG.Clear();

            dtpMobile_Start.Value = DateTime.Now;
            // The mobile key defaults to a validity of one year from now. For example, issuing
            // today gives an end date 365 days later.
            dtpMobile_End.Value = DateTime.Now.AddDays(365);
            txtMobile_CountryCode.Text = "";
            txtMobile_PhoneNumber.Text = "";

            chkimmediatelyIssue.Checked = false;
            chkFaceIndentify.Checked = true;

            // These two calls run last, so the date pickers and access-measure state follow the
            // period type and checkboxes set above. The period type was set to index 0 earlier,
            // which leaves the limit dates disabled.
            SelchangeCbOptDateLimit();
            EnableAccessMeasure();

            txtName.Focus();
        }

        #region 사용자 기간 관리

        /// <summary>
        /// Period type index 0 disables both limit date pickers, and any other index enables them.
        /// Callers must run this after changing cbbPeriodLimitType so the pickers stay in step.
        /// </summary>
        private void SelchangeCbOptDateLimit()
        {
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
