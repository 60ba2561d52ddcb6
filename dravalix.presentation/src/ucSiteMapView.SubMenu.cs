/*
 * Routes clicks on the text links of the site map's search list to the matching action.
 * lblFind_Click compares the clicked label's text with translated captions in a fixed order. On
 * the first match it calls PerformClick on the matching site map button, so that button's own
 * Click handler runs. Text with no match goes to SubMenu, which checks the logged-on user's rights
 * from SystemConfig.LogonInfo. It then asks MainControl to change the view, or, for the database
 * backup entry, runs the backup through the socket client. btnMonitor_Click shows how a button
 * handler applies its own permission check.
 */
using System;
using System.Windows.Forms;

using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;

namespace dravalix.presentation.view
{
	public partial class ucSiteMapView : System.Windows.Forms.UserControl, IBasicStyle
	{
		/// <summary>
		/// Handles a click on one of the search list links. The label's displayed text is the only
		/// key, so each caption is fetched through MultiLanguage at click time and must match the
		/// language the links were built in. A match calls PerformClick on the corresponding
		/// button, so the button's own Click handler does the work, including any permission check
		/// it has. Text matching none of the buttons falls through to SubMenu at the end.
		/// </summary>
		private void lblFind_Click(object sender, EventArgs e)
		{
			// A direct cast: a sender of any other type throws InvalidCastException here instead
			// of reaching the null test. Only a null sender produces a null lb.
			LabelEx lb = (LabelEx)sender;

			// Returns without any action when there is no sender, for example when the handler is
			// called directly with null.
			if( lb == null )
				return;			

			// Each test returns on a match, so the first matching caption wins. Where two branches
			// could accept the same text, as with the shared send-to-terminal caption or the bare
			// wizard caption, the order of the branches decides which button runs. Moving a branch
			// can change what a link does.
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_MONITOR) )
			{
				// PerformClick hands the work to btnMonitor_Click below, which refuses users
				// without the monitor permission. The link therefore gets the same check as the
				// button.
				this.btnMonitor.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TERMINAL) )
			{
				this.btnTerminal.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_ADD_TERMINAL) )
			{
				this.btnTerminal_add.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_DELETE_TERMINAL) )
			{
				this.btnTerminal_del.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_UPGRADE_FIRMWARE) )
			{
				this.btnTerminal_sendFirm.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_SETUP_TERMINAL)  )
			{
				this.btnTerminal_setOption.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_SETUP_ADMIN) )
			{
				this.btnTerminal_setAdmin.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDC_USERFILE_DOWNLOAD)  )
			{
				this.btnTerminal_sendFile.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_USER) )
			{
				this.btnEmployee.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_ADD_USER) )
			{
				this.btnEmp_add.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_DELETE_USER) )
			{
				this.btnEmp_del.PerformClick();
				return;
			}
			// TDS_SEND_TO_TERMINAL is also the access section's entry further down. The links are
			// made in list order, so the employee entry is the first link with that text.
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_SEND_TO_TERMINAL) && this.pnlSearch.Controls.IndexOf(lb) == this.m_searchControlList.IndexOf(lb.Text) )
			{
				// IndexOf on m_searchControlList gives the first position of this text, and
				// IndexOf on the panel gives this label's own position. Example: with the text at
				// list positions 12 and 20, only the label at control index 12 passes and reaches
				// the employee action. The label at index 20 falls through to the access branch
				// below. The test relies on the panel's controls lining up one for one with the
				// list.
				this.btnEmp_sendTerminal.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_TERMINAL_USER_MGR) )
			{
				this.btnEmp_userMngr.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_MKEY_MANAGEMENT) )
			{
				this.btnEmp_mobileIssueKey.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_SEARCH_METHOD_EMPLOYE) )
			{
				this.btnEmp_searchType.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_VISITOR) )
			{
				this.btnVisitor.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_ADD_VISITOR) )
			{
				this.btnVisit_add.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_DELETE_VISITOR) )
			{
				this.btnVisit_del.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_SEARCH_METHOD_VISITOR) )
			{
				this.btnVisit_searchType.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_BLACKLIST) )
			{
				this.btnBlacklist.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDC_BLACKLIST_DELETE) )
			{
				this.btnBlacklist_del.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDC_BLACKLIST_DOWNLOAD) )
			{
				this.btnBlacklist_download.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_ACCESS) )
			{
				this.btnAccess.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_TIMEZONE) )
			{
				this.btnAccess_addTimeZone.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSTIME) )
			{
				this.btnAccess_addAccessTime.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSAREA) )
			{
				this.btnAccess_addArea.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSGROUP) )
			{
				this.btnAccess_addGroup.PerformClick();
				return;
			}
			// The access section's link with the same text as the employee entry above.
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_SEND_TO_TERMINAL) )
			{
				// Reached by any send-to-terminal link that failed the position test above, such
				// as the second link with that caption.
				this.btnAccess_sendTerminal.PerformClick();
				return;
			}
			// Wizard links carry a section caption followed directly by the wizard caption, with
			// nothing in between. Only that exact concatenation reaches the access wizard.
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_ACCESS) + MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD) )
			{
				this.btnAccess_wizard.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_LOCATION) )
			{
				this.btnMap.PerformClick();
				return;
			}
			// Two texts reach the location wizard: the wizard caption on its own, and the location
			// caption joined with it. Because this branch comes first, a link showing only the
			// wizard caption always opens the location wizard, never the T&A or meal wizard below.
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD) || lb.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_LOCATION) + MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD) )
			{
				this.btnMap_wizard.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_TITLE_MAPSETTERMINAL) )
			{
				this.btnMap_setTerminalLoc.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_TITLE_MAPSETDRAWING) )
			{
				this.btnMap_setMapLoc.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TNA)  )
			{
				this.btnTNA.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_SET_SPECIAL_SHIFT)  )
			{
				this.btnTNA_specialShift.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_WORK_STATE) )
			{
				this.btnTNA_workState.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_EXCEPT_RECORD)  )
			{
				this.btnTNA_exceptResult.PerformClick();
				return;
			}
			// Each T&A output, process and modify caption below maps to exactly one button, tested
			// in the order of the site map buttons.
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_TRANS_WORK_RESULT)  )

			{
				this.btnTNA_SendResult.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_EXEC_WORK_PROCESS) )
			{
				this.btnTNA_ProcEmpWork.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_MODIFY_WORK_RESULT)  )
			{
				this.btnTNA_ModWorkResult.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERIOD_RESULT)  )
			{
				this.btnTNA_SearchPeriodResult.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERSON_RESULT)  )
			{
				this.btnTNA_SearchPersonResult.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_EXEC_WORK_SUMMARY)  )
			{
				this.btnTNA_ProcWorkSummary.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_MODIFY_WORK_SUMMARY)  )
			{
				this.btnTNA_ModWorkSummary.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERIOD_SUMMARY)  )
			{
				this.btnTNA_SearchPeriodSummary.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERSON_SUMMARY)  )
			{
				this.btnTNA_SearchPersonSummary.PerformClick();
				return;
			}
			// The T&A wizard is matched only by the joined T&A and wizard captions. The bare
			// wizard caption was already taken by the location branch above.
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TNA) + MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD)  )
			{
				this.btnTNA_Wizard.PerformClick();
				return;
			}
			// This and the next three actions accept two captions each, one from the TDS set and
			// one from the TDM set. Either form of the link text starts the same button.
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_REG_WORK_SHIFT) || lb.Text == MultiLanguage.GetText(MultiLanUnique.TDM_REG_WORKTIME) )
			{
				this.btnTNA_RegWorkShift.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_REG_WORK_TYPE) || lb.Text == MultiLanguage.GetText(MultiLanUnique.TDM_REG_ATTENDANCE) )
			{
				this.btnTNA_RegWorkType.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_SET_EMPLOYE_WORK) || lb.Text == MultiLanguage.GetText(MultiLanUnique.TDM_SET_ATTENDANCE) )
			{
				this.btnTNA_SetEmployeeWork.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_REG_PAYMONEY) || lb.Text == MultiLanguage.GetText(MultiLanUnique.TDM_REG_RATEOFPAY) )
			{
				this.btnTNA_RegPayMoney.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_MEAL)  )
			{
				this.btnMeal.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_MEAL_HISTORY)  )
			{
				this.btnMeal_searchHistory.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_MEAL_POST)  )
			{
				this.btnMeal_searchDept.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_MEAL_PERSON)  )
			{
				this.btnMeal_searchPerson.PerformClick();
				return;
			}
			// The meal wizard also needs the joined caption, in the same form as the access and
			// T&A wizards.
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_MEAL)  + MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD)   )
			{
				this.btnMeal_wizard.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_ADD_CODE)  )
			{
				this.btnMeal_setCode.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_ADD_MEALCODE)  )
			{
				this.btnMeal_regMealsCode.PerformClick();
				return;
			}
			if ( lb.Text == MultiLanguage.GetText(MultiLanUnique.TDS_SET_MEALPAY)  )
			{
				this.btnMeal_mealPay.PerformClick();
				return;
			}

			// Text matching none of the buttons is treated as a menu entry and resolved by
			// SubMenu. If SubMenu matches nothing either, the click has no effect.
			SubMenu(lb.Text);
		}


		/// <summary>
		/// Resolves a menu entry by its displayed text and opens its view through
		/// MainControl.ChangeView. Captions here are looked up with the enum member's name string
		/// rather than the enum value used in lblFind_Click. Most entries first check a permission
		/// from SystemConfig.LogonInfo. A refused check shows a message and returns before any view
		/// change. Entries are tested in order, the first match wins, and text matching nothing is
		/// ignored.
		/// </summary>
		private void SubMenu(string text)
		{
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_TERMINAL_COPY.ToString() ) )
			{
				// Only the account with uid 0 passes; any other uid, for example 1, gets the
				// administrator-only message and the view stays as it is. The same uid test guards
				// the master password and RFID history entries.
				if( SystemConfig.LogonInfo.uid != 0 )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR) );
					return;
				}
				// Every entry that passes its check ends the same way: the SubMenu main class with
				// this entry's sub class type, then return so no later test runs.
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.TERMINAL_COPY);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.TDM_DB_BACKUP.ToString() ) )
			{
				// Backup has two gates, tried in order: the DataBackup permission flag, then the
				// database type reported by the socket client. Either failure shows a caution
				// message and returns before any backup call is made.
				if( SystemConfig.LogonInfo.auth.DataBackup == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_CAUTION) );
					return;
				}
				// Only the DB_ACCESS database type is backed up from here. Any other dbType value
				// shows the message, and no backup is attempted.
				if( SocketManager.UDBClient.dbType != (int)dravalix.socket.client.UDBClient.DefDB.DB_ACCESS )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_INTELLIGENT_PTD_DB_SUPPORTS_BACKUP_RESTORE),
						MultiLanguage.GetText(MultiLanUnique.LAN_CAUTION) );
					return;
				}				
				// dbBackup returns a byte status. 0 is handled as success; every other value, for
				// example 1, is handled as failure, which shows the localized failure text and
				// leaves the connection as it was.
				byte ret = SocketManager.UDBClient.dbBackup("");
				if( ret == 0 )
				{
					// After a successful backup the client drops and reopens its database
					// connection with the account it logged on with before the completion message
					// is shown. The reconnect therefore happens before the user can act on the
					// message.
					SocketManager.UDBClient.dbDisconnect();
					SocketManager.UDBClient.dbConnect(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd);						
					// This completion text is a fixed English string, not a MultiLanguage lookup.
					// It is shown in English whatever language is selected.
					MessageBoxEx.Show("Database backup is completed !!!");
				}
				else
				{
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_DB_BACKUP_FAIL));
				}										
				// Both backup outcomes end here. The backup entry never changes the view.
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.TDM_CHANGE_MASTERPWD.ToString() ) )
			{
				if( SystemConfig.LogonInfo.uid != 0 )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.ChangeMasterPwd);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_LOG_MGR.ToString() ) )
			{
				// The log management, log search and log delete entries all check the LogMgr flag
				// and show the same LAN_LOG_MGR caption on refusal. A user with that flag reaches
				// all three views.
				if( SystemConfig.LogonInfo.auth.LogMgr == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_LOG_MGR) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.LOG_MGR);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_LOG_SEARCH.ToString() ) )
			{
				if( SystemConfig.LogonInfo.auth.LogMgr == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_LOG_MGR) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.LOG_SEARCH);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_LOG_DELETE.ToString() ) )
			{
				if( SystemConfig.LogonInfo.auth.LogMgr == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_LOG_MGR) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.LOG_DELETE);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_USER_AUTHORITY.ToString() ) )
			{
				// User authority and user log check the RegInfo flag, the same flag used by the
				// employee, visitor and case entries further down.
				if( SystemConfig.LogonInfo.auth.RegInfo == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_INFORMATION_MGR) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.USER_AUTHORITY);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_USER_LOG.ToString() ) )
			{
				if( SystemConfig.LogonInfo.auth.RegInfo == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_INFORMATION_MGR) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.USER_LOG);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_BACKUP_CONFIG.ToString() ) )
			{
				// Backup configuration is gated by LogMgr, not by the DataBackup flag used for the
				// backup itself, so a user may reach one without the other.
				if( SystemConfig.LogonInfo.auth.LogMgr == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_LOG_MGR) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.BACKUP_CONFIG);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_LOG_CONFIG.ToString() ) )
			{
				if( SystemConfig.LogonInfo.auth.LogMgr == false )
				{
					// Unlike the other LogMgr entries, this refusal uses the log configuration
					// caption as its title.
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_LOG_CONFIG) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.LOG_CONFIG);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_NETWORK_INFO.ToString() ) )
			{
				// Network info and the terminal entries that follow, from system option to
				// terminal info, all check the TerminalMgr flag.
				if( SystemConfig.LogonInfo.auth.TerminalMgr == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_NETWORK_INFO) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.NETWORK_INFO);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.TDM_MNG_COMPANY.ToString() ) )
			{
				// Company info needs mgrScope to equal exactly 2; any other scope value, for
				// example 0 or 1, is refused.
				if( SystemConfig.LogonInfo.auth.mgrScope != 2 )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_SYSTEM_CONFIG) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.CompanyInfo);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_SYSTEM_OPTION.ToString() ) )
			{
				if( SystemConfig.LogonInfo.auth.TerminalMgr == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_TERMINAL) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_OPTION);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_DEFAULT_VALUE.ToString() ) )
			{
				if( SystemConfig.LogonInfo.auth.TerminalMgr == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_TERMINAL) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.DEFAULT_VALUE);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_FINGER_AUTO_CAPTURE.ToString() ) )
			{
				if( SystemConfig.LogonInfo.auth.TerminalMgr == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_TERMINAL) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.FINGER_AUTO_CAPTURE);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_SERVER_OPERATING_TIME.ToString() ) )
			{
				if( SystemConfig.LogonInfo.auth.TerminalMgr == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_TERMINAL) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SERVER_OPERATING_TIME);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_TERMINAL_SYNC_TIME.ToString() ) )
			{
				if( SystemConfig.LogonInfo.auth.TerminalMgr == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_TERMINAL) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.TERMINAL_SYNC_TIME);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_TERMINAL_INFO.ToString() ) )
			{
				if( SystemConfig.LogonInfo.auth.TerminalMgr == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_TERMINAL) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.TERMINAL_INFO);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_EMPLOYEE_MGR.ToString() ) )
			{
				// The employee entries from here through case management share one rule: RegInfo
				// must be set, and a refusal shows the information management caption as its
				// title.
				if( SystemConfig.LogonInfo.auth.RegInfo == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_INFORMATION_MGR) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.EMPLOYEE_MGR);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_EMPLOYEE_HIS_MGR.ToString() ) )
			{
				if( SystemConfig.LogonInfo.auth.RegInfo == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_INFORMATION_MGR) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.EMPLOYEE_HIS_MGR);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_RFID_MATCH_HISTORY.ToString() ) )
			{
				// RFID match history uses the uid 0 test instead of a permission flag, like
				// terminal copy and the master password entry.
				if( SystemConfig.LogonInfo.uid != 0 )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.RFID_MATCH_HISTORY);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_MULTI_ISSUE_KEY.ToString() ) )
			{
				if( SystemConfig.LogonInfo.auth.RegInfo == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_INFORMATION_MGR) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.MULTI_ISSUE_KEY);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_DEFINE_PREFIX.ToString() ) )
			{
				if( SystemConfig.LogonInfo.auth.RegInfo == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_INFORMATION_MGR) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.DEFINE_PREFIX);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_EMPLOYEE_SCANNED.ToString() ) )
			{
				if( SystemConfig.LogonInfo.auth.RegInfo == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_INFORMATION_MGR) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.EMPLOYEE_SCANNED);
				return;
			}

			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_EMPLOYEE_PICTURE.ToString() ) )
			{
				if( SystemConfig.LogonInfo.auth.RegInfo == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_INFORMATION_MGR) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.EMPLOYEE_PICTURE);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_EMPLOYEE_AUTHORITY.ToString() ) )
			{
				if( SystemConfig.LogonInfo.auth.RegInfo == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_INFORMATION_MGR) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.EMPLOYEE_AUTHORITY);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_EMPLOYEE_ACCESS_CTRL.ToString() ) )
			{
				if( SystemConfig.LogonInfo.auth.RegInfo == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_INFORMATION_MGR) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.EMPLOYEE_ACCESS_CTRL);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_VISITOR_MGR.ToString() ) )
			{
				if( SystemConfig.LogonInfo.auth.RegInfo == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_INFORMATION_MGR) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.VISITOR_MGR);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_CASE_MGR.ToString() ) )
			{
				if( SystemConfig.LogonInfo.auth.RegInfo == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR),
						MultiLanguage.GetText(MultiLanUnique.LAN_INFORMATION_MGR) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.CASE_MGR);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.LAN_OPERATION_MGR.ToString() ) )
			{
				// Operation management and the info view open without any permission check. So do
				// the entries in the chain below, except user import and environment setup.
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.OPERATION_MGR);
				return;
			}
			if( text == MultiLanguage.GetText( MultiLanUnique.TDM_INFO.ToString() ) )
			{
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.Info);
				return;
			}
			// The other menu entries of the search list open what the slide menu opens for the same ids.
			if( text == MultiLanguage.GetText( MultiLanUnique.TDM_SERVICE_MANAGER.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.ServerControl);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_LOG_MNG.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SearchLogData);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_CREATE_LOG.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.ExportAthenLog);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_MERGE_LOG.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.ImportAthenLog);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_SEARCH_DATA.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SearchUserData);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_IMPORT_LOG.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.ImportLog);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_INOUT_BOARD.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.InOutBoard);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_RESET_EMGCY_STATUS.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.ResetEmergency);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_SET_LOCKDOWN.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SetLockdown);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_RELEASE_LOCKDOWN.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.ReleaseLockdown);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_DOOROPEN.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.DoorOpen);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_DOORUNLOCK.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.DoorUnlock);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_DOORLOCK.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.DoorLock);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_SEND_NOTICE.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SendToNotice);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_MNG_HOLIDAY.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.HolidayInfo);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_MNG_AUTHORITY.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.RegAuthority);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_MNG_ANTIPASSBACK.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.AntiPassbackInfo);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_MNG_USERBATCH.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.UserBatch);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_SET_WIEGANDIN.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.WiegandFormat);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_SET_CARDLAYOUT.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.CardLayout);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_SET_MOBILEKEY.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.MobileKey);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_ISSUE_CARD.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.CardIssue);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_SET_ACCESSGROUP_SHIFT.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.AccessGroupSchedule);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_SET_DVR.ToString() ) )
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.DVRSetting);
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_IMPORT_USER.ToString() ) )
			{
				// User import checks the same RegInfo flag as the employee entries but refuses
				// with the UID_ message pair instead of the administrator-only text.
				if( SystemConfig.LogonInfo.auth.RegInfo == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_REGISTER) );
					return;
				}
				MainControl.ChangeView(MainClassType.SubMenu, SubClassType.ImportUser);
			}
			else if( text == MultiLanguage.GetText( MultiLanUnique.TDM_SET_ENVIRENMENT.ToString() ) )
			{
				// Environment setup is the only entry gated by the SetMgr flag.
				if( SystemConfig.LogonInfo.auth.SetMgr == false )
				{
					MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_SETTING_MANAGE) );
					return;
				}
				// The environment view is opened through the single-argument ChangeView with its
				// own main class, not as a SubMenu sub class.
				MainControl.ChangeView(MainClassType.Envirenment);
			}
		}

		/// <summary>
		/// Opens the monitor view only for users whose MonitorMgr flag is set; others get the
		/// administrator-only message and stay on the current view. The check runs both for a
		/// direct click and for the PerformClick call made by lblFind_Click.
		/// </summary>
		private void btnMonitor_Click(object sender, System.EventArgs e)
		{
			if( SystemConfig.LogonInfo.auth.MonitorMgr == false )
			{
				MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.LAN_OPERATION_ONLY_BY_ADMINISTRATOR) );
				return;
			}
			// A second argument of 0 is passed with the Monitor main class, where the sub menu
			// entries pass a SubClassType member.
			MainControl.ChangeView(MainClassType.Monitor, 0);
		}
	}
}
