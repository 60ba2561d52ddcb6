/*
 * Handles the site-map view's button clicks by checking the logged-on user's permission flags and,
 * if they pass, asking MainControl to switch to a main area and sub-screen. The flags are read
 * from SystemConfig.LogonInfo.auth at the moment of each click, so a changed logon takes effect on
 * the next click without any caching here. A denied click shows a localized message through
 * MessageBoxEx and returns, leaving the current view as it was. Most sub-action buttons need both
 * their own flag and their area's manager flag, while a few check a single flag or none. The
 * partial class also shades part of the top panel and lays out the main, site-map and search
 * panels on resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.control;

namespace dravalix.presentation.view
{
    public partial class ucSiteMapView : UserControl ,IBasicStyle
    {
        /// <summary>
        /// Area entry button: only TerminalMgr is checked, so a user holding that flag reaches the
        /// terminal area even when every Terminal_* sub-flag is false. SubClassType.None is passed
        /// as the sub-screen, which is how the entry buttons in this class differ from their
        /// sub-buttons.
        /// </summary>
        private void btnTerminal_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.TerminalMgr)
            {
                // The return after the message is what keeps ChangeView from running on denial;
                // every denial in this class uses the same MultiLanUnique.auth text, so the user
                // is not told which flag was missing.
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Terminal, SubClassType.None);
        }

        /// <summary>
        /// Both flags must be true to pass. Because each operand is negated and joined with ||, a
        /// false Terminal_add short-circuits and TerminalMgr is not read. Example: Terminal_add
        /// true, TerminalMgr false gives false || true, so the click is denied. The other Terminal
        /// sub-buttons follow this pattern with their own flag.
        /// </summary>
        private void btnTerminal_Add_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Terminal_add || !SystemConfig.LogonInfo.auth.TerminalMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Terminal, SubClassType.Add);
        }

        /// <summary>
        /// SubClassType.Delete is shared by several areas; the MainClassType argument is what makes
        /// this the terminal delete screen.
        /// </summary>
        private void btnTerminal_del_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Terminal_del || !SystemConfig.LogonInfo.auth.TerminalMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Terminal, SubClassType.Delete);
        }

        /// <summary>
        /// The flag name and the sub-screen differ here: Terminal_upgrade gates SendFirmware, so a
        /// change to either side must keep this pairing in step.
        /// </summary>
        private void btnTerminal_sendFirm_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Terminal_upgrade || !SystemConfig.LogonInfo.auth.TerminalMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Terminal, SubClassType.SendFirmware);
        }

        /// <summary>
        /// Terminal_option gates the TerminalOption sub-screen, with TerminalMgr still required as
        /// for the other terminal sub-buttons.
        /// </summary>
        private void btnTerminal_setOption_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Terminal_option || !SystemConfig.LogonInfo.auth.TerminalMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Terminal, SubClassType.TerminalOption);
        }

        /// <summary>
        /// Terminal_admin gates TerminalAdmin; a user with TerminalMgr alone can open the terminal
        /// area but not this screen.
        /// </summary>
        private void btnTerminal_setAdmin_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Terminal_admin || !SystemConfig.LogonInfo.auth.TerminalMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Terminal, SubClassType.TerminalAdmin);
        }

        /// <summary>
        /// Terminal_sendfile gates SendUserFile, another case where the flag name and the
        /// sub-screen name do not match word for word.
        /// </summary>
        private void btnTerminal_sendFile_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Terminal_sendfile || !SystemConfig.LogonInfo.auth.TerminalMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Terminal, SubClassType.SendUserFile);
        }

        /// <summary>
        /// Employee area entry, checked only against EmployeeMgr, matching the single-flag rule of
        /// the other entry buttons.
        /// </summary>
        private void btnEmployee_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.EmployeeMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Employee, SubClassType.None);
        }

        /// <summary>
        /// Emp_add and EmployeeMgr must both be true; SubClassType.Add is the same value the
        /// terminal and visitor add buttons use.
        /// </summary>
        private void btnEmp_add_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Emp_add || !SystemConfig.LogonInfo.auth.EmployeeMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Employee, SubClassType.Add);
        }

        private void btnEmp_del_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Emp_del || !SystemConfig.LogonInfo.auth.EmployeeMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Employee, SubClassType.Delete);
        }

        /// <summary>
        /// Emp_send gates SendUserToTerminal under the employee area, separate from the terminal
        /// area's own send buttons.
        /// </summary>
        private void btnEmp_sendTerminal_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Emp_send || !SystemConfig.LogonInfo.auth.EmployeeMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Employee, SubClassType.SendUserToTerminal);
        }
        /// <summary>
        /// Emp_terminalMgm gates the TerminalUserMgr sub-screen, even though that screen opens
        /// inside the employee area rather than the terminal area.
        /// </summary>
        private void btnEmp_userMngr_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Emp_terminalMgm || !SystemConfig.LogonInfo.auth.EmployeeMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Employee, SubClassType.TerminalUserMgr);
        }
        /// <summary>
        /// Unlike the neighbouring employee sub-buttons, only EmployeeMgr is consulted before
        /// MobileKeyIssueManagements opens; no separate sub-flag is read.
        /// </summary>
        private void btnEmp_mobileKeyIssueMgr_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.EmployeeMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Employee, SubClassType.MobileKeyIssueManagements);
        }
        /// <summary>
        /// No permission check runs here: any user who can click this button opens
        /// SearchUserAuthType in the employee area, and no message path exists.
        /// </summary>
        private void btnEmp_searchType_Click(object sender, EventArgs e)
        {
            MainControl.ChangeView(MainClassType.Employee, SubClassType.SearchUserAuthType);
        }

        /// <summary>
        /// Visitor area entry, gated by VisitorMgr alone in the same way as the terminal and
        /// employee entries.
        /// </summary>
        private void btnVisitor_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.VisitorMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Visitor, SubClassType.None);
        }

        /// <summary>
        /// Visitor_add and VisitorMgr are both required, following the two-flag rule used by the
        /// terminal and employee add buttons.
        /// </summary>
        private void btnVisit_add_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Visitor_add || !SystemConfig.LogonInfo.auth.VisitorMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Visitor, SubClassType.Add);
        }

        private void btnVisit_del_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Visitor_del || !SystemConfig.LogonInfo.auth.VisitorMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Visitor, SubClassType.Delete);
        }

        /// <summary>
        /// Also unchecked. SearchUserAuthType is the same sub-screen value as the employee search
        /// button, and MainClassType.Visitor is what selects the visitor version.
        /// </summary>
        private void btnVisit_searchType_Click(object sender, EventArgs e)
        {
            MainControl.ChangeView(MainClassType.Visitor, SubClassType.SearchUserAuthType);
        }

        /// <summary>
        /// Blacklist area entry, gated by BlacklistMgr only.
        /// </summary>
        private void btnBlacklist_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.BlacklistMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Blacklist, SubClassType.None);
        }

        /// <summary>
        /// Blacklist_del plus BlacklistMgr gate deletion, following the same two-flag order as the
        /// other delete buttons.
        /// </summary>
        private void btnBlacklist_del_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Blacklist_del || !SystemConfig.LogonInfo.auth.BlacklistMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Blacklist, SubClassType.Delete);
        }
        /// <summary>
        /// Download needs only BlacklistMgr, so any user allowed into the blacklist area can also
        /// open BlacklistDownload.
        /// </summary>
        private void btnBlacklist_download_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.BlacklistMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Blacklist, SubClassType.BlacklistDownload);
        }
        /// <summary>
        /// Access area entry, gated by AccessMgr alone.
        /// </summary>
        private void btnAccess_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.AccessMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Access, SubClassType.None);
        }

        /// <summary>
        /// All seven access sub-buttons (time zone, access time, area, group, delete, send to
        /// terminal, wizard) check the same pair, Access_set and AccessMgr, so granting Access_set
        /// opens every one of them together.
        /// </summary>
        private void btnAccess_addTimeZone_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Access_set || !SystemConfig.LogonInfo.auth.AccessMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Access, SubClassType.TimeZone);
        }

        private void btnAccess_addAccessTime_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Access_set || !SystemConfig.LogonInfo.auth.AccessMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Access, SubClassType.AccessTime);
        }

        private void btnAccess_addArea_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Access_set || !SystemConfig.LogonInfo.auth.AccessMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Access, SubClassType.AccessArea);
        }

        private void btnAccess_addGroup_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Access_set || !SystemConfig.LogonInfo.auth.AccessMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Access, SubClassType.AccessGroup);
        }

        /// <summary>
        /// Deletion in the access area has no flag of its own; Access_set governs it like the setup
        /// screens.
        /// </summary>
        private void btnAccess_del_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Access_set || !SystemConfig.LogonInfo.auth.AccessMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Access, SubClassType.Delete);
        }

        /// <summary>
        /// Sending access data to terminals is also covered by Access_set, so a user who may edit
        /// access settings may push them too.
        /// </summary>
        private void btnAccess_sendTerminal_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Access_set || !SystemConfig.LogonInfo.auth.AccessMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Access, SubClassType.SendAccessToTerminal);
        }

        private void btnAccess_wizard_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Access_set || !SystemConfig.LogonInfo.auth.AccessMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Access, SubClassType.AccessWizard);
        }

        /// <summary>
        /// The map button leads to MainClassType.Location; the permission is still named MapMgr, so
        /// the flag and the view type use different names for one area.
        /// </summary>
        private void btnMap_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.MapMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Location, SubClassType.None);
        }

        /// <summary>
        /// The event-log search needs only MapMgr, while the two location-setting buttons below
        /// also require Map_set.
        /// </summary>
        private void btnMap_searchLog_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.MapMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Location, SubClassType.SearchEventLog);
        }

        /// <summary>
        /// Map_set and MapMgr together gate TerminalLocation; MapMgr alone is not enough.
        /// </summary>
        private void btnMap_setTerminalLoc_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Map_set || !SystemConfig.LogonInfo.auth.MapMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Location, SubClassType.TerminalLocation);
        }

        private void btnMap_setMapLoc_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Map_set || !SystemConfig.LogonInfo.auth.MapMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Location, SubClassType.MapLocation);
        }
        /// <summary>
        /// Time-and-attendance entry, gated by TNAMgr only.
        /// </summary>
        private void btnTNA_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.TNAMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.None);
        }
        /// <summary>
        /// Tna_special plus TNAMgr gate the SpecialShift sub-screen.
        /// </summary>
        private void btnTNA_specialShift_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Tna_special || !SystemConfig.LogonInfo.auth.TNAMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.SpecialShift);
        }
        /// <summary>
        /// Tna_work with TNAMgr gates four sub-screens: ProcEmpWork, ModWorkResult,
        /// SearchPeriodResult and SearchPersonResult, so these four always pass or fail together
        /// for a given user.
        /// </summary>
        private void btnTNA_ProcEmpWork_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Tna_work || !SystemConfig.LogonInfo.auth.TNAMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.ProcEmpWork);
        }
        private void btnTNA_ModWorkResult_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Tna_work || !SystemConfig.LogonInfo.auth.TNAMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.ModWorkResult);
        }
        private void btnTNA_SearchPeriodResult_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Tna_work || !SystemConfig.LogonInfo.auth.TNAMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.SearchPeriodResult);
        }
        private void btnTNA_SearchPersonResult_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Tna_work || !SystemConfig.LogonInfo.auth.TNAMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.SearchPersonResult);
        }
        /// <summary>
        /// The output screens each have their own flag: Tna_outWorkState here and
        /// Tna_outExceptRecord for the exception result below, both still paired with TNAMgr.
        /// </summary>
        private void btnTNA_workState_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Tna_outWorkState || !SystemConfig.LogonInfo.auth.TNAMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.WorkState);
        }
        private void btnTNA_exceptResult_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Tna_outExceptRecord || !SystemConfig.LogonInfo.auth.TNAMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.ExceptResult);
        }
        /// <summary>
        /// Tna_summary with TNAMgr gates four summary screens: ProcWorkSummary, ModWorkSummary,
        /// SearchPeriodSummary and SearchPersonSummary, mirroring the four Tna_work screens above.
        /// </summary>
        private void btnTNA_ProcWorkSummary_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Tna_summary || !SystemConfig.LogonInfo.auth.TNAMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.ProcWorkSummary);
        }
        private void btnTNA_ModWorkSummary_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Tna_summary || !SystemConfig.LogonInfo.auth.TNAMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.ModWorkSummary);
        }
        private void btnTNA_SearchPeriodSummary_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Tna_summary || !SystemConfig.LogonInfo.auth.TNAMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.SearchPeriodSummary);
        }
        private void btnTNA_SearchPersonSummary_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Tna_summary || !SystemConfig.LogonInfo.auth.TNAMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.SearchPersonSummary);
        }
        /// <summary>
        /// Tna_sendResult with TNAMgr gates SendResult.
        /// </summary>
        private void btnTNA_SendResult_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Tna_sendResult || !SystemConfig.LogonInfo.auth.TNAMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.SendResult);
        }
        /// <summary>
        /// From here through RegPayMoney, the setup buttons check only Tna_set and TNAMgr is not
        /// read. Example: Tna_set true, TNAMgr false lets this button through, while btnTNA_Click
        /// would deny the same user.
        /// </summary>
        private void btnTNA_Wizard_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Tna_set)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.WizardWork);
        }
        /// <summary>
        /// Single-flag Tna_set check, the same as the wizard button above.
        /// </summary>
        private void btnTNA_RegWorkShift_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Tna_set)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.RegWorkShift);
        }
        private void btnTNA_RegWorkType_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Tna_set)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.RegWorkType);
        }
        private void btnTNA_SetEmployeeWork_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Tna_set)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.SetEmployeeWork);
        }
        private void btnTNA_RegPayMoney_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Tna_set)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.RegPayMoney);
        }
        /// <summary>
        /// Meal area entry, gated by MealMgr only.
        /// </summary>
        private void btnMeal_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.MealMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Meal, SubClassType.None);
        }
        /// <summary>
        /// Each meal output screen has its own flag paired with MealMgr: Meal_outRecord here,
        /// Meal_outDept and Meal_outPerson below.
        /// </summary>
        private void btnMeal_searchHistory_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Meal_outRecord || !SystemConfig.LogonInfo.auth.MealMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Meal, SubClassType.SearchMealHistory);
        }
        private void btnMeal_searchDept_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Meal_outDept || !SystemConfig.LogonInfo.auth.MealMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Meal, SubClassType.SearchDeptMeal);
        }
        private void btnMeal_searchPerson_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Meal_outPerson || !SystemConfig.LogonInfo.auth.MealMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Meal, SubClassType.SearchPersonMeal);
        }
        /// <summary>
        /// Meal_set with MealMgr gates the four setup buttons: wizard, setCode, regMealsCode and
        /// mealPay.
        /// </summary>
        private void btnMeal_wizard_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Meal_set || !SystemConfig.LogonInfo.auth.MealMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Meal, SubClassType.WizardMeal);
        }
        private void btnMeal_setCode_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Meal_set || !SystemConfig.LogonInfo.auth.MealMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Meal, SubClassType.SetMealCode);
        }
        /// <summary>
        /// This button opens SetMealsCode while btnMeal_setCode_Click opens SetMealCode; the two
        /// values differ by one letter, so mixing them sends the user to the other screen.
        /// </summary>
        private void btnMeal_regMealsCode_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Meal_set || !SystemConfig.LogonInfo.auth.MealMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Meal, SubClassType.SetMealsCode);
        }

         private void btnMeal_mealPay_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Meal_set || !SystemConfig.LogonInfo.auth.MealMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.auth));
                return;
            }
            MainControl.ChangeView(MainClassType.Meal, SubClassType.SetMealPay);
        }

        /// <summary>
        /// Home needs no permission; it returns to MainClassType.Main with SubClassType.None.
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {
            MainControl.ChangeView(MainClassType.Main, SubClassType.None);
        }
        /// <summary>
        /// No permission check and no view change; it only asks MainControl to show the slide menu.
        /// </summary>
        private void btnShwoSlideMenu_Click(object sender, EventArgs e)
        {
            MainControl.ShowSlideMenu();
        }
       

        /// <summary>
        /// Shades the left part of the top panel on each paint of pnlTop.
        /// </summary>
        private void pnlTop_Paint(object sender, PaintEventArgs e)
        {
            // Alpha 50 out of 255 gives roughly 20 percent opacity, so the grey tint blends with
            // whatever pnlTop has already drawn beneath it.
            Brush brush = new SolidBrush(Color.FromArgb(50, 153, 153, 154));
            // The shaded width is fixed at 200 pixels while the height follows pnlTop, so the
            // strip does not widen when the control grows.
            e.Graphics.FillRectangle(brush, new Rectangle(0, 0, 200, pnlTop.Height));
        }

        /// <summary>
        /// Keeps pnlMain directly under pnlTop and filling the rest of the control, then sizes the
        /// two inner panels from pnlMain.
        /// </summary>
        private void ucSiteMapView_Resize(object sender, EventArgs e)
        {
            pnlMain.Location = new Point(0, pnlTop.Height);
            // pnlMain's height is whatever is left after pnlTop. Example: a 1000 by 700 control
            // with pnlTop 60 high gives pnlMain at (0, 60), sized 1000 by 640.
            pnlMain.Size = new Size(this.Width, this.Height - pnlTop.Height);
            // The inner panels are 20 narrower and 70 shorter than pnlMain. With pnlMain at 1000
            // by 640, pnlSiteMap and pnlSearch both become 980 by 570.
            pnlSiteMap.Size = new Size(pnlMain.Width-20, pnlMain.Height-70);
            pnlSearch.Size = new Size(pnlMain.Width - 20, pnlMain.Height - 70);
        }

        /// <summary>
        /// Empty handler: pnlMain gets only its default painting.
        /// </summary>
        private void pnlMain_Paint(object sender, PaintEventArgs e)
        {
        }
    }
}
