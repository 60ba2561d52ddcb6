/*
 * Puts localized text on every label, check box, expander and button of the employee detail form,
 * and makes the title and the process button differ between add and modify modes. It also gives
 * the buttons and expander panels the form's font. RefreshContent fills the branch, department,
 * position, authority, access-group, time-attendance, meal, payroll and location combo boxes from
 * the SystemConfig lookup tables, limiting branch, department and authority choices by the
 * logged-on user's manager scope. Client_onClientInfo reacts to socket replies by filling a new
 * blank ID or resetting the mobile-key inputs. Every control change made from that handler goes
 * through SafeCallMethod.SafeInvoke.
 */
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;
using dravalix.presentation.Properties;
using dravalix.socket;
using UNIONCOMM.SDK.UCBioBSP;

namespace dravalix.presentation.view.employee
{
	public partial class InfoEmployeeFm : BasicStyle3Fm
	{
		/// <summary>
		/// Each caption comes from MultiLanguage.GetText with a MultiLanUnique key. m_procType is
		/// read at the end, so it must already hold the job before this runs.
		/// </summary>
		public override void InitControlText()
		{
			// The base texts are set first, and the assignments below then set this form's own
			// controls.
			base.InitControlText();
			lblBasicinfo.Text = MultiLanguage.GetText(MultiLanUnique.TDS_BASIC_INFO);
            lblID.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ID);
			lblName.Text = MultiLanguage.GetText(MultiLanUnique.TDS_NAME);
			lblUnique.Text = MultiLanguage.GetText(MultiLanUnique.TDS_UNIQUEID);
			lblBranch.Text = MultiLanguage.GetText(MultiLanUnique.TDS_BRANCH);
			lblDept.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DEPARTMENT);
			lblPosition.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TITLE);
			lblAuthority.Text = MultiLanguage.GetText(MultiLanUnique.TDS_AUTHORITY);
			lblTna.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CODE_TA);
			lblMeal.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CODE_MEAL);
			lblPay.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CODE_PAYROLL);
            lblRegDate.Text = MultiLanguage.GetText(MultiLanUnique.TDS_REGDATE);
            lblTel.Text = MultiLanguage.GetText(MultiLanUnique.TDS_PHONE);
            lblEmail.Text = MultiLanguage.GetText(MultiLanUnique.TDS_EMAIL);
            lblAddress.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ADDRESS);
            lblEtc.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OTHER);
            lblAccGroup.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ACCESSGROUP);
			lblLocation.Text = MultiLanguage.GetText(MultiLanUnique.TDS_LOCATION);
			chkNotice.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MESSAGE);
			lblUserMsg.Text = MultiLanguage.GetText(MultiLanUnique.TDC_USER_MESSAGE);
			lblPeriodLimit.Text = MultiLanguage.GetText(MultiLanUnique.TDS_AC_DATE_RANGE);
			chkExceptPassback.Text = MultiLanguage.GetText(MultiLanUnique.TDC_EXCEPT_PASSBACK);
			lblAcuPartition.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ACU_PARTITION);
			btnVoip.Text = MultiLanguage.GetText(MultiLanUnique.TDS_VOIP_CONFIG);
			expando_exinfo.Text = MultiLanguage.GetText(MultiLanUnique.TDC_EXTEND_INFO);
			expando_restrict.Text = MultiLanguage.GetText(MultiLanUnique.TDC_RESTRICTION);
			expando_remotePwd.Text = MultiLanguage.GetText(MultiLanUnique.TDS_RA_PWD_INFO);
			expando_etc.Text = MultiLanguage.GetText(MultiLanUnique.TDC_ETC);
            grbPicture.Text = MultiLanguage.GetText(MultiLanUnique.TDS_PICTURE_INFO);
            btnCapturePicture.Text = MultiLanguage.GetText(MultiLanUnique.TDM_CAPTURE);
			btnAddPicture.Text = MultiLanguage.GetText(MultiLanUnique.TDM_ADD);
            btnDeletePicture.Text = MultiLanguage.GetText(MultiLanUnique.TDM_DELETE);
            lblAuthType.Text = MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_TYPE);
			lblAuthCombination.Text = MultiLanguage.GetText(MultiLanUnique.TDC_COMBINATION);
			chkFP.Text = MultiLanguage.GetText(MultiLanUnique.TDC_FINGERPRINT);
			chkFPCard.Text = MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_TYPE2);
			chkPw.Text = MultiLanguage.GetText(MultiLanUnique.TDS_PASSWORD);
			chkCard.Text = MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_TYPE3);
			chkFace.Text = MultiLanguage.GetText(MultiLanUnique.TDC_FACE);
			chkMobileKey.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MOBILEKEY);
			chkIris.Text = MultiLanguage.GetText(MultiLanUnique.TDS_IRIS);
			expando_finger.Text = MultiLanguage.GetText(MultiLanUnique.TDS_FP_INFO);
			lblRegLevel.Text = MultiLanguage.GetText(MultiLanUnique.TDS_REGISTLEVEL);
			lblAuthenLevel.Text = MultiLanguage.GetText(MultiLanUnique.TDS_AUTHLEVEL);
			chkIdentify.Text = MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_TYPE0);
            btnEnroll.Text = MultiLanguage.GetText(MultiLanUnique.TDM_ENROLL);
			btnDeleteFinger.Text = MultiLanguage.GetText(MultiLanUnique.TDM_DELETE);
            btnDuress.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DURESS_FINGER);
			btnEnrollFromTerminal.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ENROLL_FROM_TERMINAL);
			expando_pwd.Text = MultiLanguage.GetText(MultiLanUnique.TDS_PWD_INFO);
			grbTerminalPwd.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TM_PWD_INFO);
			lblTInputPwd.Text = MultiLanguage.GetText(MultiLanUnique.TDS_INPUTPWD);
			lblTConfirmPwd.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CONFIRMPWD);
			lblRInputPwd.Text = MultiLanguage.GetText(MultiLanUnique.TDS_INPUTPWD);
			lblRConfirmPwd.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CONFIRMPWD);
			chkLoginLock.Text = MultiLanguage.GetText(MultiLanUnique.TDS_LOGON_LOCKED);
			btnInitRemotePwd.Text = MultiLanguage.GetText(MultiLanUnique.TDS_INITIALIZATION);
			expando_card.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CARD_INFO);
            btnReadCard.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CARDREADING);
			btnAddCard.Text = MultiLanguage.GetText(MultiLanUnique.TDM_ADD);
			btnDeleteCard.Text = MultiLanguage.GetText(MultiLanUnique.TDM_DELETE);
			btnReadCardFromT.Text = MultiLanguage.GetText(MultiLanUnique.TDC_READFROMTERMINAL);
			expando_face.Text = MultiLanguage.GetText(MultiLanUnique.TDS_FACE_INFO);
			chkFaceIndentify.Text = MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_TYPE5);
            btnRegFace.Text = MultiLanguage.GetText(MultiLanUnique.TDM_REGIST);
            btnAddFace.Text = MultiLanguage.GetText(MultiLanUnique.TDM_ADD);
            btnDeleteFace.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DELETE);
			expando_iris.Text = MultiLanguage.GetText(MultiLanUnique.TDS_IRIS_INFO);
			chkIrisIndentify.Text = MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_TYPE7);
            btnRegIris.Text = MultiLanguage.GetText(MultiLanUnique.TDM_REGIST);
            btnDeleteIris.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DELETE);
			btnAdminRestrict.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SET_ADMIN_RESTRICT);
			// The partition boxes get fixed digits instead of looked-up text, so they read the
			// same in every language.
			chkPartition1.Text = "1";
			chkPartition2.Text = "2";
			chkPartition3.Text = "3";
			chkPartition4.Text = "4";
			expando_mobileKey.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MOBILE_INFO);
			lblMkeyPeriod.Text = MultiLanguage.GetText(MultiLanUnique.TDC_PERIOD);
			lblMobile_CoutryCode.Text = MultiLanguage.GetText(MultiLanUnique.TDC_COUNTRY_CODE);
			lblMobile_PhoneNumber.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MOBILE_NUMBER);
			chkimmediatelyIssue.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MOBILE_IMMEDIATELY_ISSUE);
			btnDiscard.Text = MultiLanguage.GetText(MultiLanUnique.TDC_DISCARD);
			btnClose.ButtonText = MultiLanguage.GetText(MultiLanUnique.TDM_CLOSE);
			btnBlackList.Text = MultiLanguage.GetText(MultiLanUnique.TDC_CHANGE_BLACKLIST);
			// Only JOB.ADD gets the insert title and the blue Add button. Every other job value
			// falls through to the modify title and the green Modify button.
			if (m_procType == JOB.ADD)
			{
                Text = MultiLanguage.GetText(MultiLanUnique.TDT_USER_INSERT);
				BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_EMPLOYEE_ADD);
				btnProcess.ButtonText = MultiLanguage.GetText(MultiLanUnique.TDM_ADD);
				// BackgroundImage, ButtonDown and ButtonUp are all set, so the button keeps the
				// same colour in its idle and pressed states.
				btnProcess.BackgroundImage = Resources.bt_blue;
				btnProcess.ButtonDown =Resources.bt_blue_click;
				btnProcess.ButtonUp =Resources.bt_blue;
			}
			else
			{
				Text = MultiLanguage.GetText(MultiLanUnique.TDT_USER_MODIFY);
				BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_EMPLOYEE_MODIFY);
				btnProcess.ButtonText = MultiLanguage.GetText(MultiLanUnique.TDM_MODIFY);
				btnProcess.BackgroundImage = Resources.bt_green;
				btnProcess.ButtonDown = Resources.bt_green_click;
				btnProcess.ButtonUp = Resources.bt_green;
			}
		}

		/// <summary>
		/// base.InitFont runs first so the form's font is settled before it is copied onto each
		/// button and expander below.
		/// </summary>
		public override void InitFont()
		{
			base.InitFont();
			Font = base.Font;
			btnBlackList.Font = Font;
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
			expando_iris.Font = Font;
			expando_mobileKey.Font = Font;
			btnAddPicture.Font = Font;
			btnDeletePicture.Font = Font;
			btnCapturePicture.Font = Font;
			btnAdminRestrict.Font = Font;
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
			btnRegIris.Font = Font;
			btnDeleteIris.Font = Font;
		}

		/// <summary>
		/// Items are appended without clearing, so this expects the combo boxes to start empty. The
		/// manager scope of the logged-on user decides how much of the branch and department lists
		/// is offered.
		/// </summary>
		private void RefreshContent()
		{
			// Scope 0 offers only the user's own branch, and the branch box is locked. Departments
			// are limited to the "****" entry plus the user's own department.
			if (SystemConfig.LogonInfo.auth.mgrScope == 0)
			{
				cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
				cbbBranch.SelectedIndex = 0;
				cbbBranch.Enabled = false;
				cbbDept.Items.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName("****")));
				cbbDept.Items.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost)));
				// Index 1 picks the user's own department rather than the "****" entry at index 0.
				cbbDept.SelectedIndex = 1;
			}
			else
			{
				// Scope 1 offers "****" plus the user's own branch, with the own branch
				// preselected, and lists every department.
				if (SystemConfig.LogonInfo.auth.mgrScope == 1)
				{
					cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName("****")));
					cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
					cbbBranch.SelectedIndex = 1;
					foreach (CodeName deptCodeName in SystemConfig.DepartmentInfo.GetCodeNames())
					{
						cbbDept.Items.Add(Common.GetCodeNameString(deptCodeName));
					}
					// Setting SelectedText writes into the combo's edit area; it does not choose a
					// list item by index.
					cbbDept.SelectedText = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost));
				}
				else
				{
					// Any other scope lists every branch and every department. The user's own
					// branch and department are written into the edit areas.
					foreach (CodeName codeName in SystemConfig.BranchInfo.GetCodeNames().ToArray())
					{
						cbbBranch.Items.Add(Common.GetCodeNameString(codeName));
					}
					cbbBranch.SelectedText = Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice));
					foreach (CodeName codeName in SystemConfig.DepartmentInfo.GetCodeNames().ToArray())
					{
						cbbDept.Items.Add(Common.GetCodeNameString(codeName));
					}
					cbbDept.SelectedText = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost));
				}
			}
			// The position list is never filtered.
			foreach (CodeName staffCodeName in SystemConfig.StaffInfo.GetCodeNames())
			{
				cbbPosition.Items.Add(Common.GetCodeNameString(staffCodeName));
			}
			// A nonzero uid gets a leading "****" entry and then only authorities whose mgrScope
			// does not exceed the user's own. For example, a user with scope 1 sees items with
			// scope 0 or 1 but not 2. A uid of 0 gets every authority and no "****" entry from
			// this method.
			if (SystemConfig.LogonInfo.uid != 0)
			{
				cbbAuthority.Items.Add(Common.GetCodeNameString(SystemConfig.AuthorityInfo.GetCodeName("****")));
				foreach (CodeName codeName in SystemConfig.AuthorityInfo.GetCodeNames())
				{
					// Each authority CodeName is expected to carry an AuthorityItem in ExInfo. An
					// object of another type makes this cast throw.
					AuthorityItem authorityItem = (AuthorityItem)codeName.ExInfo;
					int mgrScope = SystemConfig.LogonInfo.auth.mgrScope;
					if (mgrScope < authorityItem.mgrScope)
					{
						continue;
					}
					cbbAuthority.Items.Add(Common.GetCodeNameString(codeName));
				}
			}
			else
			{
				foreach (CodeName authorityCodeName in SystemConfig.AuthorityInfo.GetCodeNames())
				{
					cbbAuthority.Items.Add(Common.GetCodeNameString(authorityCodeName));
				}
			}
			foreach (CodeName accessCodeName in SystemConfig.AccessInfo.GetCodeNames())
			{
				cbbAccGroup.Items.Add(Common.GetCodeNameString(accessCodeName));
			}
			// With no work-type table, the box holds only the "****" unassigned entry, and it is
			// selected. Otherwise each code is listed as "code : name" and nothing is selected.
			if (SystemConfig.WorkTypeInfo == null)
			{
				cbbTna.Items.Add(string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.TDS_UNASSIGNED_CODE)));
				cbbTna.SelectedIndex = 0;
			}
			else
			{
				foreach (CodeName codeName in SystemConfig.WorkTypeInfo.GetCodeNames())
				{
					cbbTna.Items.Add(string.Format("{0} : {1}", codeName.Code, codeName.Name));
				}
			}
			// FindString returns -1 when no item starts with "****". The unassigned entry is then
			// inserted at index 0, so the list always begins with it. When the table is null the
			// entry already exists, so it is not added twice.
			if (cbbTna.FindString("****") < 0)
			{
				cbbTna.Items.Insert(0, string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.TDS_UNASSIGNED_CODE)));
			}
            // Meal codes follow the same pattern, but they come from GetMealTypes instead of
            // GetCodeNames.
            if (SystemConfig.MealTypeInfo == null)
            {
                cbbMeal.Items.Add(string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.TDS_UNASSIGNED_CODE)));
                cbbMeal.SelectedIndex = 0;
            }
            else
            {
                foreach (MealType mealType in SystemConfig.MealTypeInfo.GetMealTypes())
                {
                    cbbMeal.Items.Add(string.Format("{0} : {1}", mealType.Code, mealType.Name));
                }
            }
			if (cbbMeal.FindString("****") < 0)
			{
				cbbMeal.Items.Insert(0, string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.TDS_UNASSIGNED_CODE)));
			}
			// Payroll codes follow the same null-table and leading-placeholder pattern as the two
			// lists above.
			if (SystemConfig.WorkMoneyInfo == null)
			{
				cbbPay.Items.Add(string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.TDS_UNASSIGNED_CODE)));
				cbbPay.SelectedIndex = 0;
			}
			else
			{
				foreach (CodeName codeName in SystemConfig.WorkMoneyInfo.GetCodeNames())
				{
					cbbPay.Items.Add(string.Format("{0} : {1}", codeName.Code, codeName.Name));
				}
			}
			if (cbbPay.FindString("****") < 0)
			{
				cbbPay.Items.Insert(0, string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.TDS_UNASSIGNED_CODE)));
			}
			// Locations get no "****" entry and no preselection.
			foreach (CodeName codeName in SystemConfig.AntiPassbackInfo.GetCodeNames())
			{
				cbbLocation.Items.Add(string.Format("{0} : {1}", codeName.Code, codeName.Name));
			}
		}

		/// <summary>
		/// Each branch handles one packet command and leaves control changes to
		/// SafeCallMethod.SafeInvoke. Commands not tested here are ignored.
		/// </summary>
		private void Client_onClientInfo(object sender, SocketReceivedInfoEvent e)
		{
			// A blank-ID reply is acted on only when its ClientID equals this client's
			// SystemConfig.CID. This keeps replies meant for other clients from filling the form.
			if (e.PacketHeader.Command == (byte)SocketManager.CMD.REQUEST_BLANKID)
			{
				if (e.PacketHeader.ClientID != SystemConfig.CID)
				{
					return;
				}
				// The ID is filled only in add mode and only when Param1 is zero. Param2 is the
				// number, left-padded with zeros to uidCipher digits. For example, 42 with
				// uidCipher 6 becomes "000042". A longer number is kept whole because PadLeft
				// never truncates.
				if (m_procType == JOB.ADD && 0U == e.PacketHeader.Param1)
				{
					SafeCallMethod.SafeInvoke(this, delegate(InfoEmployeeFm I)
					{
						txtID.Text = e.PacketHeader.Param2.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
						// When uniquetype is 1, the unique ID field is made a copy of the new ID.
						if (SystemConfig.ServerConfig.Gerneral.uniquetype == 1U)
						{
							txtUnique.Text = txtID.Text;
						}
					});
					return;
				}
			}
			else
			{
				// A Param2 of 0 on a discard reply means the key was removed. The start date and
				// phone fields become editable again, the end date is disabled, and
				// RemoveMobileKeyInfo drops the entry named by Param1. Each control change here is
				// a separate SafeInvoke call.
				if (e.PacketHeader.Command == (byte)SocketManager.CMD.MOBILEKEY_DISCARD)
				{
					if (e.PacketHeader.Param2 == 0U)
					{
						SafeCallMethod.SafeInvoke<InfoEmployeeFm, bool>(this, (InfoEmployeeFm l) => dtpMobile_Start.Enabled = true);
						SafeCallMethod.SafeInvoke<InfoEmployeeFm, bool>(this, (InfoEmployeeFm l) => dtpMobile_End.Enabled = false);
						SafeCallMethod.SafeInvoke<InfoEmployeeFm, bool>(this, (InfoEmployeeFm l) => txtMobile_CountryCode.Enabled = true);
						SafeCallMethod.SafeInvoke<InfoEmployeeFm, bool>(this, (InfoEmployeeFm l) => txtMobile_PhoneNumber.Enabled = true);
						SafeCallMethod.SafeInvoke(this, delegate(InfoEmployeeFm l)
						{
							this.RemoveMobileKeyInfo(e.PacketHeader.Param1);
						});
						return;
					}
					// Any nonzero Param2 is turned into a message by Common.GetMkeyErrorCode and
					// shown in a message box. The mobile-key inputs stay as they are.
					string strMsg = Common.GetMkeyErrorCode(e.PacketHeader.Param2);
					SafeCallMethod.SafeInvoke<InfoEmployeeFm, DialogResult>(this, (InfoEmployeeFm I) => MessageBoxEx.Show(strMsg));
					return;
				}
				else if (e.PacketHeader.Command == (byte)SocketManager.CMD.MOBILEKEY_VALIDATION)
				{
					// Only results 404, 406 and 508 cause a reset here. Every other validation
					// result leaves the form unchanged.
					switch (e.PacketHeader.Param2)
					{
					case 404:
					case 406:
					case 508:
						// This does the same reset as a successful discard, but in one SafeInvoke
						// call. RemoveMobileKeyInfo again receives Param1.
						SafeCallMethod.SafeInvoke(this, delegate(InfoEmployeeFm l)
						{
							this.dtpMobile_Start.Enabled = true;
							this.dtpMobile_End.Enabled = false;
							this.txtMobile_CountryCode.Enabled = true;
							this.txtMobile_PhoneNumber.Enabled = true;
							this.RemoveMobileKeyInfo(e.PacketHeader.Param1);
						});
						break;
					}
				}
			}
		}
	}
}
