/*
 * Fills and reads the visitor registration form for adding or modifying a visitor. InitializeData
 * resets the controls to blank defaults and asks the server for a free ID. SetDataToView loads the
 * stored user, visitor, picture, card, fingerprint and mobile-key rows for UserID into the
 * controls. On save, btnProcess_Click checks the logon permission for the current job and then
 * calls Regist or Modify. CheckValidInput, CheckAdminPassword and CheckDuplicateCardNumber
 * validate the input, and GetDataFromView copies the controls into the d_ fields: it encrypts the
 * name, unique value and password when configured, packs the auth flags into two bytes, and builds
 * fixed-layout date strings and a picture buffer that SetDataToView can read back.
 */
namespace dravalix.presentation.view.visitor
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using dravalix.common;
    using dravalix.common.converter;
    using dravalix.common.crypto;
    using dravalix.datamodel;
    using dravalix.presentation;
    using dravalix.socket;
    using dravalix.socket.client;
    using UNIONCOMM.SDK.UCBioBSP;
    using MLUnique = dravalix.datamodel.MultiLanUnique;

    public partial class InfoVisitorFm : BasicStyle3Fm
    {
        /// <summary>
        /// Resets the form to a blank state for a new entry. txtID is not set here; the method only
        /// sends the blank-ID request to the server. Every check box is cleared and each
        /// authentication panel is collapsed and disabled to match.
        /// </summary>
        private void InitializeData()
        {
            this.RequestBlankID();
            this.txtName.Text = "";
            this.dtRegDate.Value = DateTime.Now;
            this.txtUnique.Text = "";
            this.dtLimitStart.Value = this.dtLimitEnd.Value = DateTime.Now;
            this.chkIdentify.Checked = true;
            // The enrolment level combo is indexed from the configured enroll security level minus
            // one, so level 1 selects the first entry.
            this.cbRegLevel.SelectedIndex = (int)Global.BioAPI_initInfo0.SecurityLevelForEnroll - 1;
            this.cbVerifyLevel.SelectedIndex = 0;
            this.cbVisitOffice.SelectedIndex = 0;
            this.cbVisitPost.SelectedIndex = 0;
            // cbArea is pointed at the "****" entry here, but it is set again to index 0 further
            // down, and that later value is the one that stays.
            this.cbArea.SelectedIndex = this.cbArea.FindString("****");           
            this.cbAndor.SelectedIndex = 0;
            this.chkFp.Checked = false;
            this.chkPw.Checked = false;
            this.chkCard.Checked = false;
            this.chkMobileKey.Checked = false;
            this.EnableFP(false);
            this.EnablePW(false);
            this.EnableCard(false);
            this.EnableMobileKey(false);
            this.cbAccessGroup.SelectedIndex = 0;
            // GetDataFromView uses this as the access group when cbAccessGroup has no text.
            this.m_strOldAccessGroup = "****";
            this.txtVisitTarget.Text = "";
            this.txtVisitGoal.Text = "";
            this.txtVisitorOffice.Text = "";
            this.txtVisitorInfo.Text = "";            
            this.txtTel.Text = "";
            this.txtEmail.Text = "";
            this.txtAddress.Text = "";
            this.txtEtc.Text = "";
            this.txtCardNumber.Text = "";
            this.txtInputPwd.Text = "";
            this.txtConfirmPwd.Text = "";
            this.cbArea.SelectedIndex = 0;
            this.lsbCard.Items.Clear();            
            // Clearing the held template means GetDataFromView will not pick up a fingerprint left
            // over from an earlier visitor.
            this.m_curFIR.TextFIR = null;
            this.picVisitorPicture.Image = null;
            this.dtpMobile_Start.Value = DateTime.Now;
            // A new mobile key runs for 365 days from today by default.
            this.dtpMobile_End.Value = DateTime.Now.AddDays(365);
            this.txtMobile_CountryCode.Text = "";
            this.txtMobile_PhoneNumber.Text = "";
            this.chkImkeyIssue.Checked = false;
            this.txtName.Focus();           
        }

        /// <summary>
        /// Sends a header-only packet (ExtraDataLen 0) with the REQUEST_BLANKID command and this
        /// client's ID. The header checksum is computed over the struct bytes after the other
        /// header fields are filled in. Any header field changed after that point would not match
        /// the checksum.
        /// </summary>
        private void RequestBlankID()
        {
            PACKET_HEADER packet = new PACKET_HEADER();
            packet.Start = SocketManager.START_MARK;
            packet.Command = (byte)SocketManager.CMD.REQUEST_BLANKID;
            packet.ClientID = SystemConfig.CID;
            packet.Param1 = 2;
            packet.Param2 = 0;
            packet.ExtraDataLen = 0;
            packet.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(packet));
            packet.ExtraCheckSum = 0;
            SocketManager.Client.SendMessage(DataManager.StructToByte(packet), false);
        }

        /// <summary>
        /// Loads the record for UserID into the controls for modify mode. The user row and the
        /// visitor row must both exist. Dates are read from strings by fixed position: RegDate as
        /// yyyyMMddHHmmss, and DateLimit as two yyyyMMdd halves.
        /// </summary>
        private void SetDataToView()
		{
			string strText;
			DBFunction dbFunc = new DBFunction();
			User iUserInfo = dbFunc.GetUser(UserID);
			Visitor iVisitInfo = dbFunc.GetVisitor(UserID);

			if (iUserInfo == null)
			{
				iUserInfo = dbFunc.GetUser(UserID);
				if (iUserInfo == null)
				{
					// When the user row is still missing after the second lookup, the error is
					// shown and rows for this ID are deleted from six tables through the UDB
					// client, then loading stops.
					MessageBoxEx.Show(MultiLanguage.GetText(MLUnique.K99_ERR_DATA_NOT_FOUND_BY_ID));
					// UserID is inserted as a bare number, and the same where clause is reused for
					// every table delete below.
					strText = string.Format("where L_Id = {0}", UserID);
					SocketManager.UDBClient.dbRecordDelete("tEmploye", strText);
					SocketManager.UDBClient.dbRecordDelete("iUserFinger", strText);
					SocketManager.UDBClient.dbRecordDelete("iUserCard", strText);
					SocketManager.UDBClient.dbRecordDelete("iUserPicture", strText);
					SocketManager.UDBClient.dbRecordDelete("iUserFace", strText);
					SocketManager.UDBClient.dbRecordDelete("iUserIris", strText);
					return;
				}
			}

			// If the visitor row is absent, a message is shown and loading stops, because the
			// field reads below dereference iVisitInfo.
			if (iVisitInfo == null)
			{
				MessageBoxEx.Show("There is no information to tVisitor database.");
				return;
			}

			// The ID is zero-padded to uidCipher digits; for example, 42 with uidCipher 6 shows as
			// 000042.
			this.txtID.Text = UserID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
			this.txtName.Text = iUserInfo.Name;

			// Only a 14-character RegDate is parsed. Remove(4) keeps characters 0-3 as the year,
			// Remove(0,4).Remove(2) keeps characters 4-5 as the month, and so on up to the seconds
			// at 12-13. Any other length shows the current time.
			if (iUserInfo.RegDate.Length == 14)
			{
				this.dtRegDate.Value = new DateTime(
					int.Parse(iUserInfo.RegDate.Remove(4)),
					int.Parse(iUserInfo.RegDate.Remove(0, 4).Remove(2)),
					int.Parse(iUserInfo.RegDate.Remove(0, 6).Remove(2)),

					int.Parse(iUserInfo.RegDate.Remove(0, 8).Remove(2)),
					int.Parse(iUserInfo.RegDate.Remove(0, 10).Remove(2)),
					int.Parse(iUserInfo.RegDate.Remove(0, 12))
					);
			}
			else
			{
				this.dtRegDate.Value = DateTime.Now;
			}

			// A 16-character DateLimit holds the start yyyyMMdd at 0-7 and the end yyyyMMdd at
			// 8-15. Both pickers get midnight times; any other length sets both to now.
			if (iUserInfo.DateLimit.Length == 16)
			{
				this.dtLimitStart.Value = new DateTime(
					int.Parse(iUserInfo.DateLimit.Substring(0, 4)),
					int.Parse(iUserInfo.DateLimit.Substring(4, 2)),
					int.Parse(iUserInfo.DateLimit.Substring(6, 2))
					);
				this.dtLimitEnd.Value = new DateTime(
					int.Parse(iUserInfo.DateLimit.Substring(8, 4)),
					int.Parse(iUserInfo.DateLimit.Substring(12, 2)),
					int.Parse(iUserInfo.DateLimit.Substring(14, 2))
					);
			}
			else
			{
				this.dtLimitStart.Value = this.dtLimitEnd.Value = DateTime.Now;
			}

			this.txtUnique.Text = iUserInfo.Unique;
			// Both password boxes get the stored value, so CheckAdminPassword's match test passes
			// unless one box is edited.
			this.txtInputPwd.Text = this.txtConfirmPwd.Text = iUserInfo.Password;
			this.txtVisitTarget.Text = iVisitInfo.Target;
			this.txtVisitGoal.Text = iVisitInfo.Goal;
			this.txtVisitorOffice.Text = iVisitInfo.Company;
			this.txtVisitorInfo.Text = iVisitInfo.Info;
			this.txtTel.Text = iVisitInfo.Phone;
			this.txtEmail.Text = iVisitInfo.Email;
			this.txtAddress.Text = iVisitInfo.Address;
			this.txtEtc.Text = iVisitInfo.Remark;
            // An empty PassbackStatus selects the "****" entry. A status not in the list makes
            // FindString return -1, which leaves the combo with no selection.
            this.cbArea.SelectedIndex = iUserInfo.PassbackStatus.Length > 0 ? this.cbArea.FindString(iUserInfo.PassbackStatus) : this.cbArea.FindString("****");

            // The stored group is kept so GetDataFromView can fall back to it if the combo ends up
            // with no text.
            this.m_strOldAccessGroup = iUserInfo.AccessGroup;
			this.cbVisitOffice.SelectedIndex = this.cbVisitOffice.FindString(string.IsNullOrEmpty(iVisitInfo.Office) ? "****" : iVisitInfo.Office);
			this.cbVisitPost.SelectedIndex = this.cbVisitPost.FindString(string.IsNullOrEmpty(iVisitInfo.Post) ? "****" : iVisitInfo.Post);
			this.cbAccessGroup.SelectedIndex = this.cbAccessGroup.FindString(string.IsNullOrEmpty(iUserInfo.AccessGroup) ? "****" : iUserInfo.AccessGroup);
            
            // Byte 0 of AuthValue holds the USER_PROPERTY flags (finger, password, card, and/or
            // operation) and byte 1 holds the USER_PROPERTY_EX flags (mobile key). This is the
            // same low-byte and high-byte layout that GetDataFromView writes.
            byte[] _AuthValue = new byte[4];
            Common.memcpy(_AuthValue, 0, iUserInfo.AuthValue);
            USER_PROPERTY _prop = new USER_PROPERTY();
            _prop.SetByte(_AuthValue[0]);
            USER_PROPERTY_EX _prop_ex = new USER_PROPERTY_EX();
            _prop_ex.SetByte(_AuthValue[1]);
            this.chkFp.Checked = _prop.finger;
            this.chkPw.Checked = _prop.password;
            this.chkCard.Checked = _prop.card;
            this.chkMobileKey.Checked = _prop_ex.mobilekey;
            // Index 1 of cbAndor stands for the set operation flag and index 0 for the cleared
            // one; GetDataFromView maps it back the same way.
            this.cbAndor.SelectedIndex = _prop.operation ? 1 : 0;
            

            // The stored picture blob starts with a header. Bytes 4-7 hold the image length as an
            // Int32 in the platform byte order, and the image data starts at byte 8, the layout
            // GetDataFromView writes. For example, a stored length of 5000 copies blob bytes 8
            // through 5007.
            UserPicture userPicture = m_dbFunc.GetUserPictuer(UserID);
            if (userPicture != null && userPicture.Picture != null && userPicture.Picture.Length > 0)
            {
                byte[] data = userPicture.Picture;
                int ix = 0;

                byte[] byteSize = new byte[4];

                for (ix = 0; ix < 4; ix++)
                {
                    byteSize[ix] = data[ix + 4];
                }

                int size = BitConverter.ToInt32(byteSize, 0);

                byte[] image = new byte[size];

                for (ix = 0; ix < image.Length; ix++)
                {
                    image[ix] = data[ix + 8];
                }
                if (image.Length > 0)
                {
                    MemoryStream mem = new MemoryStream(image);
                    // A GDI+ Bitmap needs its source stream for as long as the image is used, so
                    // mem must stay open while the picture box shows it.
                    Bitmap bitmap = new Bitmap(mem);
                    picVisitorPicture.Image = bitmap;
                }
            }

            // Each stored card number is appended to lsbCard; the list is not cleared here,
            // InitializeData clears it.
            List<UserCard> ucardList = dbFunc.GetUserCard(UserID);

			foreach (UserCard card in ucardList)
			{
				lsbCard.Items.Add(card.CardNum);
			}

            UserFinger userFinger = dbFunc.GetUserFinger(UserID);

            // Only a non-empty template replaces m_curFIR, and any non-zero IsWideChar counts as
            // wide.
            if (userFinger != null && !string.IsNullOrEmpty(userFinger.strTextFIR))
            {
                m_curFIR.IsWideChar = ((userFinger.IsWideChar != 0) ? 1 : 0) != 0;
                m_curFIR.TextFIR = userFinger.strTextFIR;
                // The template string on the loaded record is emptied once it has been copied into
                // m_curFIR.
                userFinger.strTextFIR = "";
            }
            chkIdentify.Checked = Convert.ToBoolean(iUserInfo.Identify);
            // The enrolment level always comes from the global configuration, not from the stored
            // user; the verify level uses the stored index directly.
            cbRegLevel.SelectedIndex = (int)Global.BioAPI_initInfo0.SecurityLevelForEnroll - 1;
            cbVerifyLevel.SelectedIndex = iUserInfo.VerifyLevel;

            // Opens or collapses each authentication panel to match the check boxes just set from
            // AuthValue.
            EnableAccessMeasure();
            dtpMobile_Start.Enabled = true;
            // The end-date picker stays disabled in every branch below; at most the start date can
            // be edited.
            dtpMobile_End.Enabled = false;

            // A stored period is 24 characters: the start yyyyMMdd at 0-7 and the end yyyyMMdd at
            // 12-19. The time parts at 8-11 and 20-23 are skipped, which matches the string
            // GetDataFromView builds.
            UserMobileKey mobileKeyInfo = dbFunc.GetUserMobileKey(UserID);
            if (mobileKeyInfo != null)
            {
                chkImkeyIssue.Checked = mobileKeyInfo.NowIssue == 1 ? true : false;
                if (string.IsNullOrEmpty(mobileKeyInfo.period))
                {
                    dtpMobile_Start.Value = DateTime.Now;
                    dtpMobile_End.Value = DateTime.Now.AddDays(365);
                }
                else
                {
                    dtpMobile_Start.Value = new DateTime(int.Parse(mobileKeyInfo.period.Substring(0, 4)), int.Parse(mobileKeyInfo.period.Substring(4, 2)), int.Parse(mobileKeyInfo.period.Substring(6, 2)));
                    dtpMobile_End.Value = new DateTime(int.Parse(mobileKeyInfo.period.Substring(12, 4)), int.Parse(mobileKeyInfo.period.Substring(16, 2)), int.Parse(mobileKeyInfo.period.Substring(18, 2)));
                }

                // The first 16 UUID bytes and the key number are kept in d_uuid and d_keyno.
                Common.memcpy(d_uuid, 0, mobileKeyInfo.UUID, 0, 16);
                d_keyno = mobileKeyInfo.KeyNo;
                txtMobile_CountryCode.Text = mobileKeyInfo.CountryCode;
                txtMobile_PhoneNumber.Text = mobileKeyInfo.MobilePhone;

                // With no UUID, or one that reads as an empty string, the mobile fields stay
                // editable. Once a UUID is present, the phone, country code, issue box and start
                // date are locked.
                if (mobileKeyInfo.UUID == null || string.IsNullOrEmpty(Common.GetString(mobileKeyInfo.UUID)))
                {
                    dtpMobile_Start.Enabled = true;
                    dtpMobile_End.Enabled = false;
                    txtMobile_CountryCode.Enabled = true;
                    txtMobile_PhoneNumber.Enabled = true;
                    chkImkeyIssue.Enabled = true;
                }
                else
                {
                    dtpMobile_Start.Enabled = false;
                    dtpMobile_End.Enabled = false;
                    txtMobile_CountryCode.Enabled = false;
                    txtMobile_PhoneNumber.Enabled = false;
                    chkImkeyIssue.Enabled = false;
                }
            }
            else
            {
                dtpMobile_Start.Enabled = true;
                dtpMobile_End.Enabled = false;
                txtMobile_CountryCode.Enabled = true;
                txtMobile_PhoneNumber.Enabled = true;
                chkImkeyIssue.Enabled = true;
                dtpMobile_Start.Value = DateTime.Now;
                dtpMobile_End.Value = DateTime.Now.AddDays(365);
            }
                        
            // The mobile key status is requested only when mobile-key authentication is enabled.
            if (chkMobileKey.Checked)
            {
                GetMobileKeyStatus();
            }            
        }

        /// <summary>
        /// Lets the user pick an image file, scales it to 160x120 and shows it. GetDataFromView
        /// later re-encodes the shown image as JPEG. FilterIndex is 1-based, so the JPEG filter is
        /// preselected.
        /// </summary>
        private void btnAddPicture_Click(object sender, EventArgs e)
        {
            OpenFileDialog imageDlg = new OpenFileDialog();
            imageDlg.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|EMF-Plus (*.emf)|*.emf|EMF-Dual (*.emf)|*.emf|EMF (*.emf)|*.emf|PNG (*.png)|*.png|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif |All file(*.*)|*.*";
            imageDlg.FilterIndex = 2;
            if (imageDlg.ShowDialog(this) == DialogResult.OK)
            {
                FileStream fs = new FileStream(imageDlg.FileName, FileMode.Open, FileAccess.Read);
                Bitmap src_bitmap = new Bitmap(fs);
                Bitmap dst_bitmap = new Bitmap(160, 120);

                using (Graphics g = Graphics.FromImage(dst_bitmap))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                    // Drawing into the full rectangle stretches the source without keeping its
                    // aspect ratio. A 640x480 image shrinks by 1/4 both ways, but an 800x400 one
                    // is scaled by 0.2 across and 0.3 down.
                    g.DrawImage(src_bitmap, new Rectangle(0, 0, 160, 120));
                }

                picVisitorPicture.Image = dst_bitmap;
                // dst_bitmap was drawn from src_bitmap and no longer needs the file, so the file
                // stream can be closed once the copy is shown.
                fs.Close();
            }
        }

        /// <summary>
        /// Re-applies the panel state whenever the authentication choice changes.
        /// </summary>
        void cbAuthType_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableAccessMeasure();
        }

        /// <summary>
        /// Each authentication panel follows its own check box, with its controls enabled and the
        /// panel expanded only when that box is checked.
        /// </summary>
        private void EnableAccessMeasure()
        {
            EnableFP(chkFp.Checked);
            EnablePW(chkPw.Checked);
            EnableCard(chkCard.Checked);
            EnableMobileKey(chkMobileKey.Checked);
        }

        /// <summary>
        /// Besides the enrol button, this also turns the identify box and both level combos on or
        /// off.
        /// </summary>
        private void EnableFP(bool bFlag)
        {
            expando_finger.Collapsed = !bFlag;
            btnEnroll.Enabled = bFlag;
            chkIdentify.Enabled = bFlag;
            cbVerifyLevel.Enabled = bFlag;
            cbRegLevel.Enabled = bFlag;
        }

        private void EnablePW(bool bFlag)
        {
            expando_pwd.Collapsed = !bFlag;
            txtInputPwd.Enabled = bFlag;
            txtConfirmPwd.Enabled = bFlag;
        }

        private void EnableCard(bool bFlag)
        {
            expando_card.Collapsed = !bFlag;
            txtCardNumber.Enabled = bFlag;
            lsbCard.Enabled = bFlag;
            btnReadCard.Enabled = bFlag;
            btnAddCard.Enabled = bFlag;
            btnDeleteCard.Enabled = bFlag;
        }               

        /// <summary>
        /// Opens the picker dialog modally; the form is filled through the dialog's onUpdate event,
        /// not from the dialog's result.
        /// </summary>
        private void btnVisitorSearch_Click(object sender, EventArgs e)
        {
            InfoGetVisitedFm addDlg = new InfoGetVisitedFm();
            addDlg.onUpdate += new InfoGetVisitedFm.UpdateDelegate(addDlg_onUpdate);
            addDlg.ShowDialog(this);
        }

        /// <summary>
        /// Resets the form first, which also sends a new blank-ID request, then copies the chosen
        /// person's details into both the text boxes and the d_ fields. d_regdate is stored but not
        /// shown, and the visit target and goal are left blank.
        /// </summary>
        void addDlg_onUpdate(InfoGetVisitedFm infoGetVisted)
        {
            InitializeData();
            txtName.Text = d_name = infoGetVisted.d_name;
            txtUnique.Text = d_unique = infoGetVisted.d_unique;
            txtEtc.Text = d_remark = infoGetVisted.d_remark;
            d_regdate = infoGetVisted.d_regdate;
            txtTel.Text = d_phone = infoGetVisted.d_phone;
            txtVisitorInfo.Text = d_info = infoGetVisted.d_info;
            txtEmail.Text = d_email = infoGetVisted.d_email;
            txtVisitorOffice.Text = d_company = infoGetVisted.d_company;
            txtAddress.Text = d_address = infoGetVisted.d_address;
        }

        /// <summary>
        /// The logon permission for the current job is checked before any validation. A successful
        /// add resets the form for the next entry, and a successful modify closes the form. Any
        /// other job type does nothing.
        /// </summary>
        private void btnProcess_Click(object sender, EventArgs e)
        {
            if (m_procType == JOB.ADD)
            {
                if (!SystemConfig.LogonInfo.auth.Visitor_add)
                {
                    MessageBoxEx.Show(
                        MultiLanguage.GetText(MLUnique.K99_ERR_NO_PERMISSION),
                        MultiLanguage.GetText(MLUnique.K99_ERR_VISITOR_ADD));
                    return;
                }

                if (Regist())
                {
                    InitializeData();
                }                
            }
            else if (m_procType == JOB.MODIFY)
            {
                if (!SystemConfig.LogonInfo.auth.Visitor_mod)
                {
                    MessageBoxEx.Show(
                        MultiLanguage.GetText(MLUnique.K99_ERR_NO_PERMISSION),
                        MultiLanguage.GetText(MLUnique.K99_ERR_VISITOR_MOD));
                    return;
                }

                if (Modify())
                {
                    this.Close();
                }
            }            
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns true when the input suits the given job, and false for any unknown job type.
        /// ADD, DELETE and D_UPDATE cap the ID at 999999999, while MODIFY only needs it to be
        /// positive. For example, with minVid 1000 and maxVid 1999, the text "0999" parses to 999
        /// and fails the configured range check.
        /// </summary>
        private bool CheckValidInput(JOB type)
        {
            // The ID range check applies only when a positive maxVid is configured.
            // Empty or non-numeric text is reported as out of range, before the emptiness checks
            // in the switch run.
            if (SystemConfig.ServerConfig.Gerneral.useVid > 0 && SystemConfig.ServerConfig.Gerneral.maxVid > 0)
            {
                int vid;
                if (!int.TryParse(this.txtID.Text, out vid) ||
                    vid < SystemConfig.ServerConfig.Gerneral.minVid ||
                    vid > SystemConfig.ServerConfig.Gerneral.maxVid)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MLUnique.K98_ERR_RANGE_USER_ID));
                    return false;
                }
            }

            switch (type)
            {
                case JOB.ADD:
                    if (string.IsNullOrEmpty(this.txtID.Text) || int.Parse(this.txtID.Text) <= 0 || int.Parse(this.txtID.Text) > 999999999)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MLUnique.K98_ERR_RANGE_USER_ID));
                        this.txtID.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(this.txtName.Text))
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MLUnique.K99_ERR_NAME_IS_NULL));
                        this.txtName.Focus();
                        return false;
                    }
                    // The name limit of 30 is measured by Common.GetLength, not by string.Length.
                    if (Common.GetLength(this.txtName.Text) > 30)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MLUnique.K99_ERR_NAME_UNABLE));
                        this.txtName.Focus();
                        return false;
                    }
                    // The start must not be later than the end; equal values pass.
                    if (this.dtLimitStart.Value > this.dtLimitEnd.Value)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MLUnique.K99_ERR_DATELIMIT_RANGE));
                        this.dtLimitStart.Focus();
                        return false;
                    }
                    break;

                case JOB.MODIFY:
                    if (string.IsNullOrEmpty(this.txtID.Text) || int.Parse(this.txtID.Text) <= 0)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MLUnique.K98_ERR_RANGE_USER_ID));
                        this.txtID.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(this.txtName.Text))
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MLUnique.K99_ERR_NAME_IS_NULL));
                        this.txtName.Focus();
                        return false;
                    }
                    if (Common.GetLength(this.txtName.Text) > 30)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MLUnique.K99_ERR_NAME_UNABLE));
                        this.txtName.Focus();
                        return false;
                    }
                    if (this.dtLimitStart.Value > this.dtLimitEnd.Value)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MLUnique.K99_ERR_DATELIMIT_RANGE));
                        this.dtLimitStart.Focus();
                        return false;
                    }
                    break;

                // DELETE checks only the ID, and D_UPDATE adds only the empty-name check, without
                // moving focus.
                case JOB.DELETE:
                    if (string.IsNullOrEmpty(this.txtID.Text) || int.Parse(this.txtID.Text) <= 0 || int.Parse(this.txtID.Text) > 999999999)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MLUnique.K98_ERR_RANGE_USER_ID));
                        return false;
                    }
                    break;

                case JOB.D_UPDATE:
                    if (string.IsNullOrEmpty(this.txtID.Text) || int.Parse(this.txtID.Text) <= 0 || int.Parse(this.txtID.Text) > 999999999)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MLUnique.K98_ERR_RANGE_USER_ID));
                        return false;
                    }
                    if (string.IsNullOrEmpty(this.txtName.Text))
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MLUnique.K99_ERR_NAME_IS_NULL));
                        return false;
                    }
                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Applies only when password authentication is checked. The password must be non-empty
        /// after trimming and equal to the trimmed confirmation, so "abc " and "abc" count as a
        /// match.
        /// </summary>
        private bool CheckAdminPassword()
        {
            if (this.chkPw.Checked)
            {
                string strPwd = this.txtInputPwd.Text.Trim();

                if (string.IsNullOrEmpty(strPwd))
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MLUnique.K99_ERR_ENTRY_PASSWORD));
                    this.txtInputPwd.Focus();
                    return false;
                }

                if (strPwd != this.txtConfirmPwd.Text.Trim())
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MLUnique.K99_ERR_NOT_MATCH_PASSWORD));
                    this.txtInputPwd.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// For each listed card, looks for another user (L_UID not equal to UserID) who already
        /// holds the same number, joining tUser with iUserCard. Single quotes in the number are
        /// doubled for the SQL literal. The first hit or an RSP_ERROR response returns false; any
        /// other result code moves on to the next card.
        /// </summary>
        private bool CheckDuplicateCardNumber()
        {
            string strWhere;
            string strCN;
            string strString;

            byte[] byte_intValue = new byte[4];
            byte[] byte_StringLen = new byte[4];
            byte[] byte_string = new byte[65];
            byte[] byte_StringLen2 = new byte[4];
            byte[] byte_intValue2 = new byte[4];
            byte[] byte_intValue3 = new byte[4];
            string strID = "";
            int id = 0;

            for (int ix = 0; ix < lsbCard.Items.Count; ix++)
            {
                // The buffers are cleared on each pass so a shorter name doesn't keep bytes from
                // the previous read.
                Array.Clear(byte_intValue, 0, byte_intValue.Length);
                Array.Clear(byte_StringLen, 0, byte_StringLen.Length);
                Array.Clear(byte_string, 0, byte_string.Length);
                Array.Clear(byte_StringLen2, 0, byte_StringLen2.Length);
                Array.Clear(byte_intValue2, 0, byte_intValue2.Length);
                Array.Clear(byte_intValue3, 0, byte_intValue3.Length);

                strCN = this.lsbCard.Items[ix].ToString();
                strWhere = string.Format("where a.L_ID = b.L_UID and b.C_CardNum = '{0}' and b.L_UID <> {1}", strCN.Replace("'", "''"), UserID);
                // Each column is described by five items in order: column name, type, value
                // buffer, buffer size, and the buffer that receives the returned length. Three
                // columns are read.
                byte conOpt = SocketManager.UDBClient.dbRecordRead("tUser a, iUserCard b", 3, strWhere, new object[] {
					"a.L_ID", UDBClient.DefColType.COL_LONG, byte_intValue, byte_intValue.Length, byte_StringLen,
					"a.C_Name", UDBClient.DefColType.COL_VCHAR, byte_string, byte_string.Length, byte_StringLen2,
					"a.L_Blacklist", UDBClient.DefColType.COL_LONG, byte_intValue2, byte_intValue2.Length, byte_intValue3
				});

                if (conOpt == 0)
                {
                    id = Convert.ToInt32(BitConverter.ToInt32(byte_intValue, 0));
                    // The name is cut to the returned length. When user info is encrypted, it is
                    // decrypted with Seed256 into a 65-byte buffer and the NULs are stripped.
                    strID = Common.GetString(byte_string, 0, BitConverter.ToInt32(byte_StringLen, 0));
                    if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                    {
                        byte[] out_String = new byte[65];
                        Seed256.RNativeAPI_DecrytoString(out_String, strID);
                        strID = Common.GetString(out_String);
                        strID = strID.Replace("\0", "");
                    }

                    if (string.IsNullOrEmpty(strID)) strID = "****";

                    // A blacklisted owner, when the blacklist option is on, gets the blacklist
                    // message and the card stays in the list. Otherwise the duplicate card is
                    // removed from lsbCard before the message, and both cases return false.
                    if (SystemConfig.ServerConfig.Gerneral.blacklist == 1 && BitConverter.ToInt32(byte_intValue2, 0) == 1)
                    {
                        strString = string.Format(MultiLanguage.GetText(MLUnique.K99_MSG_REGIST_BLACK_USER), id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), strID, strCN);
                        strString += string.Format("(ID:{0},Name:{1},CARD:{2})", id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), strID, strCN);
                        strString = "\n" + strString;
                        strString = MultiLanguage.GetText(MLUnique.K99_MSG_INPUT_CARD_IS_BLACK) + strString;
                    }
                    else
                    {
                        strString = string.Format("[CARD={0},USER={1}:{2}] {3}", strCN, id, strID, MultiLanguage.GetText(MLUnique.K99_ERR_DUPLICATION_CARD));
                        this.lsbCard.Items.RemoveAt(ix);
                    }
                     
                    MessageBoxEx.Show(strString);
                    return false;
                }
                else if (conOpt == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[R:tUser,iUserCard] Fail to check duplicate card of Visitor");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Copies the controls into the d_ fields used for saving. txtID is read with int.Parse, so
        /// it must hold an integer by this point.
        /// </summary>
        private void GetDataFromView()
        {
            this.d_id = int.Parse(this.txtID.Text);
            this.d_name = this.txtName.Text;
            this.d_password = this.txtInputPwd.Text;
            this.d_unique = this.txtUnique.Text;
            byte[] byte_string;

            // When encryptedUserinfo is 1, the name, unique value and password are replaced by
            // their Seed256 output, read from a 65-byte buffer with the NULs stripped. The buffer
            // is cleared between uses so a shorter result doesn't keep the previous tail.
            if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
            {
                byte_string = new byte[65];
                Seed256.RNativeAPI_EncrytoString(byte_string, this.txtName.Text);
                this.d_name = Common.GetString(byte_string);
                this.d_name = this.d_name.Replace("\0", "");

                Array.Clear(byte_string, 0, byte_string.Length);
                Seed256.RNativeAPI_EncrytoString(byte_string, this.txtUnique.Text);
                this.d_unique = Common.GetString(byte_string);
                this.d_unique = this.d_unique.Replace("\0", "");

                Array.Clear(byte_string, 0, byte_string.Length);
                Seed256.RNativeAPI_EncrytoString(byte_string, this.txtInputPwd.Text);
                this.d_password = Common.GetString(byte_string);
                this.d_password = this.d_password.Replace("\0", "");
            }

            this.d_type = 1;
            this.d_optdatelimit = 1;
            // d_datelimit is 16 characters (start yyyyMMdd then end yyyyMMdd) and d_regdate is 14
            // characters, the layouts SetDataToView parses.
            this.d_datelimit = dtLimitStart.Value.ToString("yyyyMMdd") + dtLimitEnd.Value.ToString("yyyyMMdd");
            this.d_regdate = this.dtRegDate.Value.ToString("yyyyMMddHHmmss");
            this.d_office = Common.GetCode(this.cbVisitOffice.Text);
            this.d_post = Common.GetCode(this.cbVisitPost.Text);
            // An empty access-group combo falls back to the group remembered at load or reset.
            // Otherwise the text is cut at Common.GetCodeSize.
            if (this.cbAccessGroup.Text == "")
            {
                this.d_accessgroup = this.m_strOldAccessGroup;
            }
            else
            {
                this.d_accessgroup = this.cbAccessGroup.Text.Remove(Common.GetCodeSize(this.cbAccessGroup.Text));
            }
            this.d_company = this.txtVisitorOffice.Text;
            this.d_info = this.txtVisitorInfo.Text;
            this.d_goal = this.txtVisitGoal.Text;
            this.d_target = this.txtVisitTarget.Text;
            this.d_phone = this.txtTel.Text;
            this.d_email = this.txtEmail.Text;
            this.d_address = this.txtAddress.Text;
            this.d_remark = this.txtEtc.Text;
            this.d_passbackstatus = Common.GetCode(this.cbArea.Text);
            this.d_identify = (this.chkIdentify.Checked) ? 1 : 0;
            this.d_verifylevel = this.cbVerifyLevel.SelectedIndex;
            this.d_blacklist = 0;
            this.d_exceptpassback = 0;
            // The two property bytes are packed as low byte and high byte. For example, a property
            // byte of 5 and an extended byte of 1 give 5 + (1 << 8) = 261, which SetDataToView
            // splits back into bytes 0 and 1.
            byte[] byte_AuthValue = new byte[2];
            USER_PROPERTY _prop = new USER_PROPERTY();
            USER_PROPERTY_EX _prop_ex = new USER_PROPERTY_EX();
            _prop.identify = (d_identify == 0) ? false : true;
            _prop.operation = (this.cbAndor.SelectedIndex == 0) ? false : true;
            _prop.card = this.chkCard.Checked;
            _prop.password = this.chkPw.Checked;
            _prop.finger = this.chkFp.Checked;
            _prop_ex.mobilekey = this.chkMobileKey.Checked;
            byte_AuthValue[0] = _prop.GetByte();
            byte_AuthValue[1] = _prop_ex.GetByte();
            this.d_authvalue = byte_AuthValue[0];
            this.d_authvalue += byte_AuthValue[1] << 8;
            this.d_iswidechar = ((m_curFIR.IsWideChar) ? 1 : 0);

			// A template whose size from Common.GetLength is over 20000 is dropped with a message,
			// and d_textfir is emptied. An empty TextFIR leaves d_textfir as it was.
			if (!string.IsNullOrEmpty(m_curFIR.TextFIR))
			{
				if (Common.GetLength(m_curFIR.TextFIR.Length) > 20000) {
					MessageBoxEx.Show(MultiLanguage.GetText(MLUnique.K99_ERR_FINGER_DATA_SIZE_OVER));
					d_textfir = "";
				}
				else {
					d_textfir = m_curFIR.TextFIR;
				}
			}

            // The shown image is re-encoded as JPEG and accepted only up to 7168 bytes. In the
            // 30000-byte buffer, "JPG" goes at bytes 0-2, byte 3 stays zero, the length goes at
            // 4-7 and the data from byte 8. For example, a 6000-byte JPEG gives l_picture = 6000
            // plus the size of Picture_header. An oversized image shows a message and leaves
            // d_picture and l_picture unchanged.
            if (picVisitorPicture.Image != null)
            {
                MemoryStream tmp = new MemoryStream();
                picVisitorPicture.Image.Save(tmp, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] image = tmp.ToArray();

                if (image.Length <= 7168)
                {
                    d_picture = new byte[30000];
                    Buffer.BlockCopy(System.Text.Encoding.Default.GetBytes("JPG"), 0, d_picture, 0, 3);
                    Buffer.BlockCopy(BitConverter.GetBytes(image.Length), 0, d_picture, 4, 4);
                    Buffer.BlockCopy(image, 0, d_picture, 8, image.Length);
                    l_picture = image.Length + Marshal.SizeOf(new Picture_header());
                }
                else
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MLUnique.K99_ERR_JPG_FILE_UNABLE));
                }                
            }

            /* MOBILE KEY */
            d_mobile_keytype = 1;
            d_imkeyissue = this.chkImkeyIssue.Checked ? 1 : 0;
            d_mobilephone = txtMobile_PhoneNumber.Text;
            d_countrycode = txtMobile_CountryCode.Text;

            // The period is 24 characters: the start yyyyMMdd with "0000", then the end yyyyMMdd
            // with "2359". SetDataToView reads the two dates back from offsets 0 and 12.
            d_mobile_period = dtpMobile_Start.Value.ToString("yyyyMMdd") + "0000";
            d_mobile_period += dtpMobile_End.Value.ToString("yyyyMMdd") + "2359";
        }        
    }
}
