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
		/// Sets every caption from MultiLanguage. It reads m_procType, so that must be set before
		/// this runs.
		/// </summary>
		public override void InitControlText()
		{
			base.InitControlText();
			lblBasicinfo.Text = MultiLanguage.GetText((MultiLanUnique)2140L);
            lblID.Text = MultiLanguage.GetText((MultiLanUnique)1320L);
			lblName.Text = MultiLanguage.GetText((MultiLanUnique)1330L);
			lblUnique.Text = MultiLanguage.GetText((MultiLanUnique)1335L);
			lblBranch.Text = MultiLanguage.GetText((MultiLanUnique)1345L);
			lblDept.Text = MultiLanguage.GetText((MultiLanUnique)1350L);
			lblPosition.Text = MultiLanguage.GetText((MultiLanUnique)1355L);
			lblAuthority.Text = MultiLanguage.GetText((MultiLanUnique)1360L);
			lblTna.Text = MultiLanguage.GetText((MultiLanUnique)1365L);
			lblMeal.Text = MultiLanguage.GetText((MultiLanUnique)1370L);
			lblPay.Text = MultiLanguage.GetText((MultiLanUnique)1375L);
            lblRegDate.Text = MultiLanguage.GetText((MultiLanUnique)1530L);
            lblTel.Text = MultiLanguage.GetText((MultiLanUnique)1395L);
            lblEmail.Text = MultiLanguage.GetText((MultiLanUnique)1405L);
            lblAddress.Text = MultiLanguage.GetText((MultiLanUnique)1400L);
            lblEtc.Text = MultiLanguage.GetText((MultiLanUnique)1410L);
            lblAccGroup.Text = MultiLanguage.GetText((MultiLanUnique)7335L);
			lblLocation.Text = MultiLanguage.GetText((MultiLanUnique)1525L);
			chkNotice.Text = MultiLanguage.GetText((MultiLanUnique)8270L);
			lblUserMsg.Text = MultiLanguage.GetText((MultiLanUnique)10850L);
			lblPeriodLimit.Text = MultiLanguage.GetText((MultiLanUnique)2160L);
			chkExceptPassback.Text = MultiLanguage.GetText((MultiLanUnique)11017L);
			lblAcuPartition.Text = MultiLanguage.GetText((MultiLanUnique)13362L);
			btnVoip.Text = MultiLanguage.GetText((MultiLanUnique)13201L);
			expando_exinfo.Text = MultiLanguage.GetText((MultiLanUnique)13952L);
			expando_restrict.Text = MultiLanguage.GetText((MultiLanUnique)13953L);
			expando_remotePwd.Text = MultiLanguage.GetText((MultiLanUnique)10952L);
			expando_etc.Text = MultiLanguage.GetText((MultiLanUnique)13954L);
            grbPicture.Text = MultiLanguage.GetText((MultiLanUnique)2185L);
            btnCapturePicture.Text = MultiLanguage.GetText((MultiLanUnique)9038L);
			btnAddPicture.Text = MultiLanguage.GetText((MultiLanUnique)125L);
            btnDeletePicture.Text = MultiLanguage.GetText((MultiLanUnique)145L);
            lblAuthType.Text = MultiLanguage.GetText((MultiLanUnique)2165L);
			lblAuthCombination.Text = MultiLanguage.GetText((MultiLanUnique)13440L);
			chkFP.Text = MultiLanguage.GetText((MultiLanUnique)13443L);
			chkFPCard.Text = MultiLanguage.GetText((MultiLanUnique)2515L);
			chkPw.Text = MultiLanguage.GetText((MultiLanUnique)1377L);
			chkCard.Text = MultiLanguage.GetText((MultiLanUnique)2520L);
			chkFace.Text = MultiLanguage.GetText((MultiLanUnique)13442L);
			chkMobileKey.Text = MultiLanguage.GetText((MultiLanUnique)13441L);
			chkIris.Text = MultiLanguage.GetText((MultiLanUnique)13958L);
			expando_finger.Text = MultiLanguage.GetText((MultiLanUnique)2170L);
			lblRegLevel.Text = MultiLanguage.GetText((MultiLanUnique)1420L);
			lblAuthenLevel.Text = MultiLanguage.GetText((MultiLanUnique)1425L);
			chkIdentify.Text = MultiLanguage.GetText((MultiLanUnique)2505L);
            btnEnroll.Text = MultiLanguage.GetText((MultiLanUnique)175L);
			btnDeleteFinger.Text = MultiLanguage.GetText((MultiLanUnique)145L);
            btnDuress.Text = MultiLanguage.GetText((MultiLanUnique)13378L);
			btnEnrollFromTerminal.Text = MultiLanguage.GetText((MultiLanUnique)14145L);
			expando_pwd.Text = MultiLanguage.GetText((MultiLanUnique)2175L);
			grbTerminalPwd.Text = MultiLanguage.GetText((MultiLanUnique)10951L);
			lblTInputPwd.Text = MultiLanguage.GetText((MultiLanUnique)1385L);
			lblTConfirmPwd.Text = MultiLanguage.GetText((MultiLanUnique)1390L);
			lblRInputPwd.Text = MultiLanguage.GetText((MultiLanUnique)1385L);
			lblRConfirmPwd.Text = MultiLanguage.GetText((MultiLanUnique)1390L);
			chkLoginLock.Text = MultiLanguage.GetText((MultiLanUnique)10953L);
			btnInitRemotePwd.Text = MultiLanguage.GetText((MultiLanUnique)2905L);
			expando_card.Text = MultiLanguage.GetText((MultiLanUnique)1655L);
            btnReadCard.Text = MultiLanguage.GetText((MultiLanUnique)1415L);
			btnAddCard.Text = MultiLanguage.GetText((MultiLanUnique)125L);
			btnDeleteCard.Text = MultiLanguage.GetText((MultiLanUnique)145L);
			btnReadCardFromT.Text = MultiLanguage.GetText((MultiLanUnique)9045L);
			expando_face.Text = MultiLanguage.GetText((MultiLanUnique)13375L);
			chkFaceIndentify.Text = MultiLanguage.GetText((MultiLanUnique)13358L);
            btnRegFace.Text = MultiLanguage.GetText((MultiLanUnique)135L);
            btnAddFace.Text = MultiLanguage.GetText((MultiLanUnique)125L);
            btnDeleteFace.Text = MultiLanguage.GetText((MultiLanUnique)3065L);
			expando_iris.Text = MultiLanguage.GetText((MultiLanUnique)13960L);
			chkIrisIndentify.Text = MultiLanguage.GetText((MultiLanUnique)13962L);
            btnRegIris.Text = MultiLanguage.GetText((MultiLanUnique)135L);
            btnDeleteIris.Text = MultiLanguage.GetText((MultiLanUnique)3065L);
			btnAdminRestrict.Text = MultiLanguage.GetText((MultiLanUnique)13381L);
			// Partition boxes use plain digits rather than localized text.
			chkPartition1.Text = "1";
			chkPartition2.Text = "2";
			chkPartition3.Text = "3";
			chkPartition4.Text = "4";
			expando_mobileKey.Text = MultiLanguage.GetText((MultiLanUnique)13955L);
			lblMkeyPeriod.Text = MultiLanguage.GetText((MultiLanUnique)10892L);
			lblMobile_CoutryCode.Text = MultiLanguage.GetText((MultiLanUnique)13448L);
			lblMobile_PhoneNumber.Text = MultiLanguage.GetText((MultiLanUnique)13449L);
			chkimmediatelyIssue.Text = MultiLanguage.GetText((MultiLanUnique)14071L);
			btnDiscard.Text = MultiLanguage.GetText((MultiLanUnique)13478L);
			btnClose.ButtonText = MultiLanguage.GetText((MultiLanUnique)150L);
			btnBlackList.Text = MultiLanguage.GetText((MultiLanUnique)10854L);
			// Add mode and edit mode differ in window title, header message and the main button's
			// caption and blue or green images.
			if (m_procType == JOB.ADD)
			{
                Text = MultiLanguage.GetText((MultiLanUnique)13528L);
				BasicStyleMessage = MultiLanguage.GetText((MultiLanUnique)13635L);
				btnProcess.ButtonText = MultiLanguage.GetText((MultiLanUnique)125L);
				btnProcess.BackgroundImage = Resources.bt_blue;
				btnProcess.ButtonDown =Resources.bt_blue_click;
				btnProcess.ButtonUp =Resources.bt_blue;
			}
			else
			{
				Text = MultiLanguage.GetText((MultiLanUnique)13529L);
				BasicStyleMessage = MultiLanguage.GetText((MultiLanUnique)13636L);
				btnProcess.ButtonText = MultiLanguage.GetText((MultiLanUnique)140L);
				btnProcess.BackgroundImage = Resources.bt_green;
				btnProcess.ButtonDown = Resources.bt_green_click;
				btnProcess.ButtonUp = Resources.bt_green;
			}
		}

		/// <summary>
		/// Pushes the form font onto the task panes, expandos and buttons, which do not pick it up
		/// on their own here.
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
		/// Fills the branch, department, position, authority, access group, shift, meal, pay and
		/// location lists from SystemConfig. Items are only appended, never cleared, so a second
		/// call would duplicate every entry.
		/// </summary>
		private void RefreshContent()
		{
			// With mgrScope 0 the branch is fixed to the login office and locked. The department
			// list offers "****" plus the user's own post, with the own post (index 1) selected.
			if (SystemConfig.LogonInfo.auth.mgrScope == 0)
			{
				cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
				cbbBranch.SelectedIndex = 0;
				cbbBranch.Enabled = false;
				cbbDept.Items.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName("****")));
				cbbDept.Items.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost)));
				cbbDept.SelectedIndex = 1;
			}
			else
			{
				// With mgrScope 1 the branch list is "****" plus the login office, with the office
				// (index 1) selected. All departments are still listed.
				if (SystemConfig.LogonInfo.auth.mgrScope == 1)
				{
					cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName("****")));
					cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
					cbbBranch.SelectedIndex = 1;
					foreach (CodeName deptCodeName in SystemConfig.DepartmentInfo.GetCodeNames())
					{
						cbbDept.Items.Add(Common.GetCodeNameString(deptCodeName));
					}
					cbbDept.SelectedText = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost));
				}
				else
				{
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
			foreach (CodeName staffCodeName in SystemConfig.StaffInfo.GetCodeNames())
			{
				cbbPosition.Items.Add(Common.GetCodeNameString(staffCodeName));
			}
			// A nonzero uid sees "****" plus only those authorities whose mgrScope does not exceed
			// its own. For example, a login with scope 1 skips every scope 2 entry. A uid of 0
			// gets every authority, without the "****" row.
			if (SystemConfig.LogonInfo.uid != 0)
			{
				cbbAuthority.Items.Add(Common.GetCodeNameString(SystemConfig.AuthorityInfo.GetCodeName("****")));
				foreach (CodeName codeName in SystemConfig.AuthorityInfo.GetCodeNames())
				{
					// ExInfo of every authority code is expected to be an AuthorityItem. Any other
					// object makes this cast throw.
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
			if (SystemConfig.WorkTypeInfo == null)
			{
				cbbTna.Items.Add(string.Format("{0} : {1}", "****", MultiLanguage.GetText((MultiLanUnique)1055L)));
				cbbTna.SelectedIndex = 0;
			}
			else
			{
				foreach (CodeName codeName in SystemConfig.WorkTypeInfo.GetCodeNames())
				{
					cbbTna.Items.Add(string.Format("{0} : {1}", codeName.Code, codeName.Name));
				}
			}
			// This guarantees a "****" row in the list. When WorkTypeInfo is null that row was
			// already added and selected, so no second copy is inserted. When the configured codes
			// lack it, the row goes to index 0, but nothing is selected here.
			if (cbbTna.FindString("****") < 0)
			{
				cbbTna.Items.Insert(0, string.Format("{0} : {1}", "****", MultiLanguage.GetText((MultiLanUnique)1055L)));
			}
            if (SystemConfig.MealTypeInfo == null)
            {
                cbbMeal.Items.Add(string.Format("{0} : {1}", "****", MultiLanguage.GetText((MultiLanUnique)1055L)));
                cbbMeal.SelectedIndex = 0;
            }
            else
            {
                foreach (MealType mealType in SystemConfig.MealTypeInfo.GetMealTypes())
                {
                    cbbMeal.Items.Add(string.Format("{0} : {1}", mealType.Code, mealType.Name));
                }
            }
			// The same "****" guarantee as for the shift list, applied to meal codes.
			if (cbbMeal.FindString("****") < 0)
			{
				cbbMeal.Items.Insert(0, string.Format("{0} : {1}", "****", MultiLanguage.GetText((MultiLanUnique)1055L)));
			}
			if (SystemConfig.WorkMoneyInfo == null)
			{
				cbbPay.Items.Add(string.Format("{0} : {1}", "****", MultiLanguage.GetText((MultiLanUnique)1055L)));
				cbbPay.SelectedIndex = 0;
			}
			else
			{
				foreach (CodeName codeName in SystemConfig.WorkMoneyInfo.GetCodeNames())
				{
					cbbPay.Items.Add(string.Format("{0} : {1}", codeName.Code, codeName.Name));
				}
			}
			// The same "****" guarantee as for the shift list, applied to pay codes.
			if (cbbPay.FindString("****") < 0)
			{
				cbbPay.Items.Insert(0, string.Format("{0} : {1}", "****", MultiLanguage.GetText((MultiLanUnique)1055L)));
			}
			// Location codes are listed as they come, with no "****" row added.
			foreach (CodeName codeName in SystemConfig.AntiPassbackInfo.GetCodeNames())
			{
				cbbLocation.Items.Add(string.Format("{0} : {1}", codeName.Code, codeName.Name));
			}
		}

		/// <summary>
		/// Handles server packets. Command 200 delivers a new user number, and commands 179 and 187
		/// report mobile key results.
		/// </summary>
		private void Client_onClientInfo(object sender, SocketReceivedInfoEvent e)
		{
			if (e.PacketHeader.Command == (byte)SocketManager.CMD.REQUEST_BLANKID)
			{
				// Only packets for this client's CID are acted on, so a number issued to another
				// workstation never lands in this form's ID box.
				if (e.PacketHeader.ClientID != SystemConfig.CID)
				{
					return;
				}
				// A new user number is applied only while adding and only when Param1 is zero. In
				// edit mode the existing ID must stay untouched.
				if (m_procType == JOB.ADD && 0U == e.PacketHeader.Param1)
				{
					// Controls are updated through SafeCallMethod.SafeInvoke rather than directly,
					// because this handler is driven by a socket event.
					SafeCallMethod.SafeInvoke(this, delegate(InfoEmployeeFm I)
					{
						// Param2 is zero-padded to uidCipher digits, e.g. Param2 = 42 with
						// uidCipher = 8 gives "00000042". PadLeft never truncates, so a value with
						// more digits than uidCipher is shown in full.
						txtID.Text = e.PacketHeader.Param2.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
						// With uniquetype 1 the unique field mirrors the ID. It is copied after
						// padding, so both fields hold the same padded text.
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
				if (e.PacketHeader.Command == (byte)SocketManager.CMD.MOBILEKEY_DISCARD)
				{
					// A Param2 of zero reopens the mobile key inputs and drops the key record for
					// Param1. Any other value is shown to the user as the text from
					// GetMkeyErrorCode, and the inputs stay as they are.
					if (e.PacketHeader.Param2 == 0U)
					{
						SafeCallMethod.SafeInvoke<InfoEmployeeFm, bool>(this, (InfoEmployeeFm l) => dtpMobile_Start.Enabled = true);
						// The end date is deliberately left disabled while the start date, country
						// code and phone number are reopened. Keep this pairing in line with the
						// command 187 branch below.
						SafeCallMethod.SafeInvoke<InfoEmployeeFm, bool>(this, (InfoEmployeeFm l) => dtpMobile_End.Enabled = false);
						SafeCallMethod.SafeInvoke<InfoEmployeeFm, bool>(this, (InfoEmployeeFm l) => txtMobile_CountryCode.Enabled = true);
						SafeCallMethod.SafeInvoke<InfoEmployeeFm, bool>(this, (InfoEmployeeFm l) => txtMobile_PhoneNumber.Enabled = true);
						SafeCallMethod.SafeInvoke(this, delegate(InfoEmployeeFm l)
						{
							this.RemoveMobileKeyInfo(e.PacketHeader.Param1);
						});
						return;
					}
					string strMsg = Common.GetMkeyErrorCode(e.PacketHeader.Param2);
					SafeCallMethod.SafeInvoke<InfoEmployeeFm, DialogResult>(this, (InfoEmployeeFm I) => MessageBoxEx.Show(strMsg));
					return;
				}
				else if (e.PacketHeader.Command == (byte)SocketManager.CMD.MOBILEKEY_VALIDATION)
				{
					// Only Param2 values 404, 406 and 508 reset the mobile key inputs. Every other
					// value of command 187 is ignored without a message.
					switch (e.PacketHeader.Param2)
					{
					case 404:
					case 406:
					case 508:
						SafeCallMethod.SafeInvoke(this, delegate(InfoEmployeeFm l)
						{
							this.dtpMobile_Start.Enabled = true;
							this.dtpMobile_End.Enabled = false;
							this.txtMobile_CountryCode.Enabled = true;
							this.txtMobile_PhoneNumber.Enabled = true;
							// This does the same reset as the zero case of command 179, but in a
							// single invoke, so the controls and the removal change together.
							this.RemoveMobileKeyInfo(e.PacketHeader.Param1);
						});
						break;
					}
				}
			}
		}
	}
}
