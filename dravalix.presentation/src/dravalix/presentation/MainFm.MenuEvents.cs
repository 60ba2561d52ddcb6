/*
 * Handles the main window's menu picks, the update events that its views and dialogs raise, the
 * slide-out menu, and the window buttons. Menu picks arrive as a main type plus a sub value. They
 * either switch the visible view and press one of its buttons, or open a modal dialog. The update
 * handlers keep the views in step with each other and with the caches in SystemConfig. A change in
 * one view, such as the terminal list, the monitor, the employee, visitor and blacklist lists or
 * access rights, is forwarded to the views that show the same record. Language and setting changes
 * rewrite screen text and fonts, and reload cached data.
 */
using System;
using System.Windows.Forms;
using System.Media;
using System.Drawing;

using System.Threading;
using System.Diagnostics;

using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.controls;
using dravalix.presentation.view;
using dravalix.presentation.view.monitor;
using dravalix.presentation.view.terminal;
using dravalix.presentation.view.user;
using dravalix.presentation.view.visitor;
using dravalix.presentation.view.blacklist;
using dravalix.presentation.view.work;
using dravalix.presentation.view.access;
using dravalix.presentation.view.map;
using dravalix.presentation.view.setting;
using dravalix.presentation.view.menu;
using dravalix.presentation.view.menu.wiegand;
using dravalix.presentation.view.work.wizard;
using dravalix.presentation.view.meal;
using dravalix.presentation.view.meal.wizard;
using dravalix.presentation.view.menu.tool;

namespace dravalix.presentation
{
    public partial class MainFm : Form
    {
        #region Main Control Change Menu Control
        /// <summary>
        /// Routes a menu pick to its view or dialog. Every view case calls SelectPanel first, so
        /// the target view is on screen before any of its buttons is clicked. The Setting cases
        /// open dialogs over the current view and never switch panels. A dialog shown with this
        /// form as owner is disposed as it closes: under Mono the finalizer would dispose it with
        /// its owner still set.
        /// </summary>
        private void MainControl_onChangedMainControl(MainClassType type, SubClassType subMenu)
        {
            // A main type with no case here does nothing. Inside a case, a sub value with no
            // matching branch leaves only the panel switch, or nothing at all for SubMenu and
            // Exit.
            switch (type)
            {
                case MainClassType.Monitor:

                    // Monitor, SiteMap and Main have no sub actions, so the pick only brings that
                    // panel forward.
                    SelectPanel(type);
                    break;
                case MainClassType.SiteMap:
                    SelectPanel(type);
                    break;
                case MainClassType.Main:
                    SelectPanel(type);
                    break;
                case MainClassType.Terminal:
                    SelectPanel(type);
                    // In WinForms, PerformClick raises Click only when the button can be selected,
                    // meaning it is visible and enabled. If the view has disabled a button, the
                    // pick shows the panel and goes no further. A plain Terminal pick, or any sub
                    // value not listed, also stops after SelectPanel.
                    if (subMenu == SubClassType.Add)
                        m_terminal.btnAdd.PerformClick();
                    else if (subMenu == SubClassType.Delete)
                        m_terminal.btnDelete.PerformClick();
                    else if (subMenu == SubClassType.SendFirmware)
                        m_terminal.btnFirmware.PerformClick();
                    else if (subMenu == SubClassType.TerminalOption)
                        m_terminal.btnSetOption.PerformClick();
                    else if (subMenu == SubClassType.TerminalAdmin)
                        m_terminal.btnSetAdmin.PerformClick();
                    else if (subMenu == SubClassType.SendUserFile)
                        m_terminal.btnSendUserFileToTerminal.PerformClick();
                    break;

                case MainClassType.Employee:
                    SelectPanel(type);
                    // Employee and Visitor both map Add, Delete and SearchUserAuthType to buttons
                    // of their own view. The same sub value therefore acts on whichever view the
                    // main type names.
                    if (subMenu == SubClassType.Add)
                        m_employee.btnAdd.PerformClick();
                    else if (subMenu == SubClassType.Delete)
                        m_employee.btnDelete.PerformClick();
                    else if (subMenu == SubClassType.SendUserToTerminal)
                        m_employee.btnSendUserToTerminal.PerformClick();
                    else if (subMenu == SubClassType.TerminalUserMgr)
                        m_employee.btnTerminalUsrMgr.PerformClick();
                    else if (subMenu == SubClassType.MobileKeyIssueManagements)
                        m_employee.btnMobileKeyMgr.PerformClick();
                    else if (subMenu == SubClassType.SearchUserAuthType)
                        m_employee.btnSearchAuthMethod.PerformClick();
                    break;
                case MainClassType.Visitor:
                    SelectPanel(type);
                    if (subMenu == SubClassType.Add)
                        m_visitor.btnAdd.PerformClick();
                    else if (subMenu == SubClassType.Delete)
                        m_visitor.btnDelete.PerformClick();
                    else if (subMenu == SubClassType.SearchUserAuthType)
                        m_visitor.btnSearchAuthMethod.PerformClick();
                    break;
                case MainClassType.Blacklist:
                    SelectPanel(type);
                    // There is no Add branch for the blacklist. Rows reach this view through
                    // m_user_onChangeBlacklist when a user is added to it.
                    if (subMenu == SubClassType.Delete)
                        m_blacklist.btnDelete.PerformClick();
                    else if (subMenu == SubClassType.BlacklistDownload)
                        m_blacklist.btnDownload.PerformClick();
                    break;
                case MainClassType.Access:
                    SelectPanel(type);
                    // Each Access entry clicks the view's own button, so whatever the view does
                    // around its dialog, such as refreshing its lists, still happens.
                    if (subMenu == SubClassType.TimeZone)
                        m_access.btnTimeZoneAdd.PerformClick();
                    else if (subMenu == SubClassType.AccessTime)
                        m_access.btnScheduleAdd.PerformClick();
                    else if (subMenu == SubClassType.AccessArea)
                        m_access.btnAreaAdd.PerformClick();
                    else if (subMenu == SubClassType.AccessGroup)
                        m_access.btnGroupAdd.PerformClick();
                    else if (subMenu == SubClassType.SendAccessToTerminal)
                        m_access.btnSendToTerminal.PerformClick();
                    else if (subMenu == SubClassType.AccessWizard)
                        m_access.btnWizard.PerformClick();
                    break;
                case MainClassType.Location:
                    SelectPanel(type);
                    // The location entries also go through view buttons, so terminal placement,
                    // zone drawing and the map wizard run with the view's current state.
                    if (subMenu == SubClassType.TerminalLocation)
                        m_location.btnRegTerminal.PerformClick();
                    else if (subMenu == SubClassType.MapLocation)
                        m_location.btnZoneDrawing.PerformClick();
                    else if (subMenu == SubClassType.WizardMap)
                        m_location.btnWizard.PerformClick();
                    break;
                case MainClassType.TimeAndAttendance:
                    SelectPanel(type);
                    // Most time-and-attendance entries create their dialog here instead of
                    // clicking a button on m_tna. Only WorkState, ExceptResult and SendResult go
                    // through m_tna buttons. These dialogs are shown modally without an owner
                    // argument.
                    if (subMenu == SubClassType.RegWorkShift)
                    {
                        RegWorkShiftFm rWorkShiftFm = new RegWorkShiftFm();
                        rWorkShiftFm.ShowDialog();
                    }
                    else if (subMenu == SubClassType.RegWorkType)
                    {
                        RegWorkTypeFm RegWorkTypeFm = new RegWorkTypeFm();
                        // The dlg_onUpdate overload whose parameters fit
                        // RegWorkTypeFm.UpdateDelegate is bound here. Changes made in the dialog
                        // reach the views through that overload while the dialog is open.
                        RegWorkTypeFm.onUpdate += new RegWorkTypeFm.UpdateDelegate(dlg_onUpdate);
                        RegWorkTypeFm.ShowDialog();
                    }
                    else if (subMenu == SubClassType.SetEmployeeWork)
                    {
                        SetEmployeeWorkFm empWorkFm = new SetEmployeeWorkFm();
                        empWorkFm.onUpdate += new SetEmployeeWorkFm.UpdateDelegate(setEmpWork_onUpdate);
                        empWorkFm.ShowDialog();
                    }
                    else if (subMenu == SubClassType.RegPayMoney)
                    {
                        RegPayMoneyFm payFm = new RegPayMoneyFm();
                        payFm.ShowDialog();
                    }
                    else if (subMenu == SubClassType.WizardWork)
                    {
                        WizardWorkFm wizardFm = new WizardWorkFm();
                        wizardFm.ShowDialog();
                    }
                    else if (subMenu == SubClassType.SpecialShift)
                    {
                        SetSpecialShiftFm specialShiftFm = new SetSpecialShiftFm();
                        specialShiftFm.ShowDialog();
                    }
                    else if (subMenu == SubClassType.ProcEmpWork)
                    {
                        ProcEmployeeWorkFm procFm = new ProcEmployeeWorkFm();
                        // Only an OK result refreshes the counts on m_tna. Cancelling the
                        // processing dialog leaves the figures on screen as they were.
                        if (procFm.ShowDialog() == DialogResult.OK)
                        {
                            m_tna.RefreshCount();
                        }
                    }
                    else if (subMenu == SubClassType.ModWorkResult)
                    {
                        ModWorkResultFm modifyFm = new ModWorkResultFm();
                        modifyFm.ShowDialog();
                    }
                    else if (subMenu == SubClassType.SearchPeriodResult)
                    {
                        SearchPeriodResultFm periodResultFm = new SearchPeriodResultFm();
                        periodResultFm.ShowDialog();
                    }
                    else if (subMenu == SubClassType.SearchPersonResult)
                    {
                        SearchPersonResultFm personResultFm = new SearchPersonResultFm();
                        personResultFm.ShowDialog();
                    }
                    else if (subMenu == SubClassType.SearchWeekResult)
                    {
                        SearchWeekResultFm weekResultFm = new SearchWeekResultFm();
                        weekResultFm.ShowDialog();
                    }
                    else if (subMenu == SubClassType.WorkState)
                        m_tna.btnWorkState.PerformClick();
                    else if (subMenu == SubClassType.ExceptResult)
                        m_tna.btnExceptResult.PerformClick();
                    else if (subMenu == SubClassType.ProcWorkSummary)
                    {
                        ProcWorkSummaryFm processFm = new ProcWorkSummaryFm();
                        processFm.ShowDialog();
                    }
                    else if (subMenu == SubClassType.ModWorkSummary)
                    {
                        ModWorkSummaryFm modifySummaryFm = new ModWorkSummaryFm();
                        modifySummaryFm.ShowDialog();
                    }
                    else if (subMenu == SubClassType.SearchPeriodSummary)
                    {
                        SearchPeriodSummaryFm periodSummaryFm = new SearchPeriodSummaryFm();
                        periodSummaryFm.ShowDialog();
                    }
                    else if (subMenu == SubClassType.SearchPersonSummary)
                    {
                        SearchPersonSummaryFm personSummaryFm = new SearchPersonSummaryFm();
                        personSummaryFm.ShowDialog();
                    }
                    else if (subMenu == SubClassType.SendResult)
                        m_tna.btnSendResult.PerformClick();
                    break;

                case MainClassType.Meal:
                    SelectPanel(type);
                    // The meal searches run through buttons on m_meal. The code, pay and wizard
                    // entries open their own dialogs.
                    if (subMenu == SubClassType.SearchMealHistory)
                        m_meal.btnSearchHistroy.PerformClick();
                    else if (subMenu == SubClassType.SearchDeptMeal)
                        m_meal.btnSearchDept.PerformClick();
                    else if (subMenu == SubClassType.SearchPersonMeal)
                        m_meal.btnSearchUser.PerformClick();
                    else if (subMenu == SubClassType.WizardMeal)
                    {
                        WizardMealFm wizardMealFm = new WizardMealFm();
                        wizardMealFm.ShowDialog();
                    }
                    else if (subMenu == SubClassType.SetMealCode)
                    {
                        RegMealCodeFm regMealCodeFm = new RegMealCodeFm();
                        regMealCodeFm.ShowDialog();
                    }
                    else if (subMenu == SubClassType.SetMealsCode)
                    {
                        RegMealsCodeFm regMealsCodeFm = new RegMealsCodeFm();
                        // RegMealsCodeFm is bound to a dlg_onUpdate overload as well, so edits it
                        // reports can update rows in the user views.
                        regMealsCodeFm.onUpdate += new RegMealsCodeFm.UpdateDelegate(dlg_onUpdate);
                        regMealsCodeFm.ShowDialog();
                    }
                    else if (subMenu == SubClassType.SetMealPay)
                    {
                        RegMealPayFm regMealPayFm = new RegMealPayFm();
                        regMealPayFm.ShowDialog();
                    }
                    break;
                case MainClassType.SubMenu:
                    // SubMenu never calls SelectPanel. Each branch opens a dialog or starts a
                    // process over whatever view is showing.
                    if (subMenu == SubClassType.ChangeMasterPwd)
                    {
                        ChangeMasterPwdFm changePwdFm = new ChangeMasterPwdFm();
                        changePwdFm.ShowDialog(this);
                        changePwdFm.Dispose();
                    }
                    else if (subMenu == SubClassType.ServerControl)
                    {
                        DravalixServiceControlFm serviceFm = new DravalixServiceControlFm();
                        serviceFm.ShowDialog(this);
                        serviceFm.Dispose();
                    }
                    else if (subMenu == SubClassType.SearchLogData)
                    {
                        SearchLogDataFm searchFm = new SearchLogDataFm();
                        // The same log dialog serves door, alarm and DRAVALIX logs. Tab 0, 1 or 2 is
                        // chosen before ShowDialog, so it opens on the right tab.
                        searchFm.SelectTabIndex(0);
                        searchFm.ShowDialog(this);
                        searchFm.Dispose();
                    }
                    else if (subMenu == SubClassType.SearchLogData1)
                    {
                        SearchLogDataFm searchFm2 = new SearchLogDataFm();
                        searchFm2.SelectTabIndex(1);
                        searchFm2.ShowDialog(this);
                        searchFm2.Dispose();
                    }
                    else if (subMenu == SubClassType.SearchLogData2)
                    {
                        SearchLogDataFm searchFm3 = new SearchLogDataFm();
                        searchFm3.SelectTabIndex(2);
                        searchFm3.ShowDialog(this);
                        searchFm3.Dispose();
                    }
                    else if (subMenu == SubClassType.ExportAthenLog)
                    {
                        ExportAthenLogFm exportFm = new ExportAthenLogFm();
                        exportFm.ShowDialog(this);
                        exportFm.Dispose();
                    }
                    else if (subMenu == SubClassType.ImportAthenLog)
                    {
                        ImportAthenLogFm importFm = new ImportAthenLogFm();
                        importFm.ShowDialog(this);
                        importFm.Dispose();
                    }
                    else if (subMenu == SubClassType.SearchUserData)
                    {
                        SearchUserDataFm userFm = new SearchUserDataFm();
                        // SearchUserDataFm reports edits through a dlg_onUpdate overload, which
                        // updates the matching employee or visitor row in place.
                        userFm.onUpdate += new SearchUserDataFm.UpdateDelegate(dlg_onUpdate);
                        userFm.ShowDialog(this);
                        userFm.Dispose();
                    }
                    else if (subMenu == SubClassType.CompanyInfo)
                    {
                        InfoCompanyFm infoCmpFm = new InfoCompanyFm();
                        // Company-info changes are passed to UpdateRegistCode through
                        // infoCmpFm_onUpdate, which only forwards its three arguments.
                        infoCmpFm.onUpdate += new InfoCompanyFm.UpdateDelegate(infoCmpFm_onUpdate);
                        infoCmpFm.ShowDialog(this);
                        infoCmpFm.Dispose();
                    }
                    else if (subMenu == SubClassType.HolidayInfo)
                    {
                        RegHolidayFm holidayFm = new RegHolidayFm();
                        holidayFm.ShowDialog(this);
                        holidayFm.Dispose();
                    }
                    else if (subMenu == SubClassType.AntiPassbackInfo)
                    {
                        RegAntipassbackFm antipassFm = new RegAntipassbackFm();
                        antipassFm.ShowDialog(this);
                        antipassFm.Dispose();
                    }
                    else if (subMenu == SubClassType.ImportUser)
                    {
                        ImportUserFm importUserFm = new ImportUserFm();
                        importUserFm.onUpdate += new ImportUserFm.UpdateDelegate(dlg_onUpdate);
                        importUserFm.ShowDialog(this);
                        importUserFm.Dispose();
                    }
                    else if (subMenu == SubClassType.ImportLog)
                    {
                        ImportLogFm importFm2 = new ImportLogFm();
                        importFm2.ShowDialog(this);
                        importFm2.Dispose();
                    }
                    else if (subMenu == SubClassType.InOutBoard)
                    {
                        InOutBoardFm boardFm = new InOutBoardFm();
                        boardFm.ShowDialog(this);
                        boardFm.Dispose();
                    }
                    else if (subMenu == SubClassType.SendCodeConfig)
                    {
                        SyncTerminalFm sendToTerminalSet = new SyncTerminalFm();
                        // SyncTerminalFm is the one dialog used for every terminal push in this
                        // switch. m_SendType selects the socket command, and m_procType or
                        // m_ProcessCount selects the variant. Both are set before ShowDialog so
                        // the dialog starts with them. The config-change push sets m_ProcessCount
                        // to 0 and leaves m_procType alone.
                        sendToTerminalSet.m_SendType = SocketManager.CMD.SEND_TERMINAL_CONFIG_CHANGE;
                        sendToTerminalSet.m_ProcessCount = 0;
                        sendToTerminalSet.ShowDialog(this);
                        sendToTerminalSet.Dispose();
                    }
                    else if (subMenu == SubClassType.SendWorkMode)
                    {
                        SyncTerminalFm sendToTerminalMode = new SyncTerminalFm();
                        sendToTerminalMode.m_SendType = SocketManager.CMD.SEND_ACCESSINFO;
                        // SEND_ACCESSINFO serves two entries: m_procType 1 here for the work mode,
                        // and 0 in the next branch for the schedule.
                        sendToTerminalMode.m_procType = 1;
                        sendToTerminalMode.ShowDialog(this);
                        sendToTerminalMode.Dispose();
                    }
                    else if (subMenu == SubClassType.SendSchedule)
                    {
                        SyncTerminalFm sendToTerminalSch = new SyncTerminalFm();
                        sendToTerminalSch.m_SendType = SocketManager.CMD.SEND_ACCESSINFO;
                        sendToTerminalSch.m_procType = 0;
                        sendToTerminalSch.ShowDialog(this);
                        sendToTerminalSch.Dispose();
                    }
                    else if (subMenu == SubClassType.SendUserAdd)
                    {
                        SyncTerminalFm sendToTerminalUser = new SyncTerminalFm();
                        // SEND_USER3 covers three entries, which differ only in m_procType: 0 for
                        // user add here, 1 for update, and 2 for delete.
                        sendToTerminalUser.m_SendType = SocketManager.CMD.SEND_USER3;
                        sendToTerminalUser.m_procType = 0;
                        sendToTerminalUser.ShowDialog(this);
                        sendToTerminalUser.Dispose();
                    }
                    else if (subMenu == SubClassType.SendUserUpdate)
                    {
                        SyncTerminalFm sendToTerminalUser2 = new SyncTerminalFm();
                        sendToTerminalUser2.m_SendType = SocketManager.CMD.SEND_USER3;
                        sendToTerminalUser2.m_procType = 1;
                        sendToTerminalUser2.ShowDialog(this);
                        sendToTerminalUser2.Dispose();
                    }
                    else if (subMenu == SubClassType.SendUserDelete)
                    {
                        SyncTerminalFm sendTerminalUserDel = new SyncTerminalFm();
                        sendTerminalUserDel.m_SendType = SocketManager.CMD.SEND_USER3;
                        sendTerminalUserDel.m_procType = 2;
                        sendTerminalUserDel.ShowDialog(this);
                        sendTerminalUserDel.Dispose();
                    }
                    else if (subMenu == SubClassType.ResetEmergency)
                    {
                        SyncTerminalFm emergencyFm = new SyncTerminalFm();
                        // The emergency reset sets no m_procType, so the dialog uses the value it
                        // holds after construction.
                        emergencyFm.m_SendType = SocketManager.CMD.SET_EMERGENCY;
                        emergencyFm.ShowDialog(this);
                        emergencyFm.Dispose();
                    }
                    else if (subMenu == SubClassType.SetLockdown || subMenu == SubClassType.ReleaseLockdown)
                    {
                        SyncTerminalFm lockdownFm = new SyncTerminalFm();
                        lockdownFm.m_SendType = SocketManager.CMD.TERMINAL_LOCK_CONTROL;
                        // One branch serves both lockdown entries. SetLockdown sends m_procType 1
                        // and ReleaseLockdown sends 0.
                        lockdownFm.m_procType = (subMenu == SubClassType.SetLockdown) ? 1 : 0;
                        lockdownFm.ShowDialog(this);
                        lockdownFm.Dispose();
                    }
                    else if (subMenu == SubClassType.DoorOpen || subMenu == SubClassType.DoorUnlock || subMenu == SubClassType.DoorLock)
                    {
                        SyncTerminalFm doorFm = new SyncTerminalFm();
                        // m_procType is the DOOR_CONTROL action: 0 open, 1 unlock, 2 lock.
                        doorFm.m_SendType = SocketManager.CMD.SEND_OPENDOOR;
                        // Subtracting enum values gives their numeric distance. DoorLock -
                        // DoorOpen is 2 only while DoorOpen, DoorUnlock and DoorLock are declared
                        // one after another in that order. Reordering SubClassType would send a
                        // different door action for the same pick.
                        doorFm.m_procType = subMenu - SubClassType.DoorOpen;
                        doorFm.ShowDialog(this);
                        doorFm.Dispose();
                    }
                    else if (subMenu == SubClassType.SendToNotice)
                    {
                        SetNoticeFm noticeFm = new SetNoticeFm();
                        noticeFm.ShowDialog(this);
                        noticeFm.Dispose();
                    }
                    else if (subMenu == SubClassType.AccessGroupSchedule)
                    {
                        AccessGroupShiftFm accessShiftFm = new AccessGroupShiftFm();
                        accessShiftFm.ShowDialog(this);
                        accessShiftFm.Dispose();
                    }
                    else if (subMenu == SubClassType.CardLayout)
                    {
                        SetCardLayoutFm frm = new SetCardLayoutFm();
                        frm.ShowDialog(this);
                        frm.Dispose();
                    }
                    else if (subMenu == SubClassType.RegAuthority)
                    {
                        RegAuthorityFm RegAuthForm = new RegAuthorityFm();
                        RegAuthForm.ShowDialog(this);
                        RegAuthForm.Dispose();
                    }
                    else if (subMenu == SubClassType.CardIssue)
                    {
                        CreateFPCardFm cardFm = new CreateFPCardFm();
                        cardFm.ShowDialog(this);
                        cardFm.Dispose();
                    }
                    else if (subMenu == SubClassType.WiegandFormat)
                    {
                        WiegandFormatFm formatFm = new WiegandFormatFm();
                        formatFm.ShowDialog(this);
                        formatFm.Dispose();
                    }
                    else if (subMenu == SubClassType.DVRSetting)
                    {
                        SetDVRConfigFm dvrFm = new SetDVRConfigFm();
                        dvrFm.ShowDialog(this);
                        dvrFm.Dispose();
                    }
                    else if (subMenu == SubClassType.UserBatch)
                    {
                        SetUserBatchFm batchFm = new SetUserBatchFm();
                        batchFm.onUpdate += new SetUserBatchFm.UpdateDelegate(dlg_onUpdate);
                        batchFm.ShowDialog(this);
                        batchFm.Dispose();
                    }
                    else if (subMenu == SubClassType.MobileKey)
                    {
                        SetMobileKeyLoginFm mobileFm = new SetMobileKeyLoginFm();
                        mobileFm.ShowDialog(this);
                        mobileFm.Dispose();
                    }
                    else if (subMenu == SubClassType.SearchTerminalData)
                    {
                        SearchTerminalDataFm searchTerminalFm = new SearchTerminalDataFm();
                        searchTerminalFm.ShowDialog(this);
                        searchTerminalFm.Dispose();
                    }
                    else if (subMenu == SubClassType.Info)
                    {
                        AboutFm aboutFm = new AboutFm();
                        aboutFm.ShowDialog(this);
                        aboutFm.Dispose();
                    }
                    else if (subMenu == SubClassType.Help)
                    {
                        Process proc = new Process();
                        // A Language of 1 picks the KOR manual, and any other value picks the ENG
                        // one. The path is built from Global.StartupPath and the Help folder.
                        // Starting a .pdf path relies on the shell opening it with the registered
                        // viewer.
                        if (SystemConfig.RemoteConfig.General.Language == 1)
                            proc.StartInfo.FileName = string.Format(@"{0}\Help\DRAVALIX 4.5_Manual_KOR.pdf", Global.StartupPath);
                        else
                            proc.StartInfo.FileName = string.Format(@"{0}\Help\DRAVALIX 4.5_Manual_ENG.pdf", Global.StartupPath);
                        // Under Mono an exception out of a click leaves the mouse captured by the
                        // clicked menu entry, so a failed start is logged here.
                        try
                        {
                            proc.Start();
                        }
                        catch (Exception ex)
                        {
                            log.Error(Common.ExtractExceptionMsg(ex));
                        }
                    }
                    else if (subMenu == SubClassType.SetEnvirenment)
                    {
                        SetEnvirenmentFm setFm = new SetEnvirenmentFm();
                        // The handler is attached only while the dialog is open and is removed
                        // after ShowDialog returns. setFm_onChangeEnvirenments therefore applies
                        // only changes reported by this dialog instance.
                        setFm.onChangeEnvirenments += new SetEnvirenmentFm.ChangeEnvirenmentsHandler(setFm_onChangeEnvirenments);
                        setFm.ShowDialog(this);
                        setFm.onChangeEnvirenments -= new SetEnvirenmentFm.ChangeEnvirenmentsHandler(setFm_onChangeEnvirenments);
                        setFm.Dispose();
                    }
                    break;
                case MainClassType.Envirenment:
                    // This opens the same settings dialog as SubMenu.SetEnvirenment, but inside a
                    // try. An exception from the dialog, or from setFm_onChangeEnvirenments
                    // applying its changes, is shown with its full text instead of leaving this
                    // handler.
                    try
                    {
                        SetEnvirenmentFm envFm = new SetEnvirenmentFm();
                        envFm.onChangeEnvirenments += new SetEnvirenmentFm.ChangeEnvirenmentsHandler(setFm_onChangeEnvirenments);
                        envFm.ShowDialog(this);
                        envFm.onChangeEnvirenments -= new SetEnvirenmentFm.ChangeEnvirenmentsHandler(setFm_onChangeEnvirenments);
                        envFm.Dispose();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }

                    break;
                case MainClassType.Exit:
                    // Exit asks with this form as owner, while btnClose_Click asks the same
                    // question without one. bClose is set before Close, so anything that reads it
                    // while the form closes already sees true.
                    if (MessageBoxEx.Show(this, MultiLanguage.GetText(MultiLanUnique.Message_Q01), MultiLanguage.GetText(MultiLanUnique.Information), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        bClose = true;
                        this.Close();
                    }
                    break;
            }
        }
        #endregion Main Control Change Menu Control
        #region Update Employee or Visitor
        /// <summary>
        /// This overload takes a job and a numeric id. Only JOB.MODIFY refreshes an employee row.
        /// ADD, DELETE and other jobs, and visitors in general, are not handled by this overload.
        /// </summary>
        void dlg_onUpdate(JOB info, int id)
        {
            if (info == JOB.MODIFY)
                m_employee.ModifyViewItemWithID(id, true);

        }
        /// <summary>
        /// This overload takes target and function jobs plus string ids. Convert.ToInt32 turns a
        /// null uid into 0 and throws FormatException for text that is not a number. The function
        /// argument is not checked, so any report for a user or visitor refreshes that row.
        /// </summary>
        void dlg_onUpdate(JOB target, JOB func, string code, string uid)
        {
            if (target == JOB.JOB_USER)
                m_employee.ModifyViewItemWithID(Convert.ToInt32(uid), true);
            else if (target == JOB.JOB_VISITOR)
                m_visitor.ModifyViewItemWithID(Convert.ToInt32(uid), true);

        }
        #endregion

        /// <summary>
        /// The main control's request and the mouse entering the slide tab panel both go through
        /// ShowSlideMenu, so its logon and already-open checks apply to both.
        /// </summary>
        private void MainControl_onShowSlideMenu()
        {
            ShowSlideMenu();
        }

        /// <summary>
        /// Each single quote is doubled so the value can sit inside a '...' literal in SQL text.
        /// For example, Admin's becomes Admin''s. A null value stays null, and string.Format writes
        /// a null argument as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Each flag reports one kind of setting change from SetEnvirenmentFm. The flags are
        /// handled independently, and InitData runs once at the end.
        /// </summary>
        void setFm_onChangeEnvirenments(bool cLan, bool cFont, bool cTidLen, bool cUidLen, bool cFP)
        {
            if (cLan)
            {
                // On a language change, the processing text, control labels and fonts are updated
                // first. Next, the names of the five fixed authority codes are rewritten in
                // cAuthority in the new language. Finally, the authority cache is reloaded, which
                // must come after the updates so the cache reads the new names.
                Global.strProcessing = MultiLanguage.GetText(MultiLanUnique.Message_I01);
                InitControlText();
                InitFont();

                SocketManager.UDBClient.dbExecuteQuery(string.Format("UPDATE cAuthority SET C_Name = '{0}' Where C_Code = '****'", SqlText(MultiLanguage.GetText(MultiLanUnique.Authority_Developer))));
                SocketManager.UDBClient.dbExecuteQuery(string.Format("UPDATE cAuthority SET C_Name = '{0}' Where C_Code = '0001'", SqlText(MultiLanguage.GetText(MultiLanUnique.Authority_Administrator))));
                SocketManager.UDBClient.dbExecuteQuery(string.Format("UPDATE cAuthority SET C_Name = '{0}' Where C_Code = '0002'", SqlText(MultiLanguage.GetText(MultiLanUnique.Authority_Operator))));
                SocketManager.UDBClient.dbExecuteQuery(string.Format("UPDATE cAuthority SET C_Name = '{0}' Where C_Code = '0003'", SqlText(MultiLanguage.GetText(MultiLanUnique.Authority_UserSupervisor))));
                SocketManager.UDBClient.dbExecuteQuery(string.Format("UPDATE cAuthority SET C_Name = '{0}' Where C_Code = '0004'", SqlText(MultiLanguage.GetText(MultiLanUnique.Authority_VisitorSupervisor))));

                DBFunction userDB = new DBFunction();
                // Clear empties the old list object before the field points to the fresh list from
                // GetCodeNameList. Any code still holding the old reference sees an empty list
                // rather than the old names.
                SystemConfig.AuthorityInfo.Clear();
                SystemConfig.AuthorityInfo = userDB.GetCodeNameList(DBTable.cAuthority, "");
            }

            // InitFont also runs in the language branch, so a change reporting both cLan and cFont
            // sets the fonts twice.
            if (cFont)
                InitFont();

            // A change of ID length is pushed to the employee view. A biometric change reloads the
            // BSP info through SetBioBSPInfo.
            if (cUidLen)
                m_employee.UpdateIDLen();

            if (cFP)
                SetBioBSPInfo();

            // InitData runs on every call, whatever the flags are, even when all of them are
            // false.
            InitData();
        }

        /// <summary>
        /// This overload handles adds and deletes for the employee or visitor list by id. A MODIFY
        /// job or any other class is ignored here, because row edits arrive through the other two
        /// overloads.
        /// </summary>
        void dlg_onUpdate(JOB clss, JOB type, int uid)
        {
            if (clss == JOB.JOB_USER)
            {
                if (type == JOB.ADD)
                    m_employee.InsertViewItemWithID(uid);
                else if (type == JOB.DELETE)
                    m_employee.DeleteViewItemWithID(uid);
            }
            else if (clss == JOB.JOB_VISITOR)
            {
                if (type == JOB.ADD)
                    m_visitor.InsertViewItemWithID(uid);
                else if (type == JOB.DELETE)
                    m_visitor.DeleteViewItemWithID(uid);
            }
        }
        /// <summary>
        /// UpdateRegistCode receives the class, job type and code unchanged from the company-info
        /// dialog.
        /// </summary>
        void infoCmpFm_onUpdate(JOB clss, JOB type, string code)
        {
            UpdateRegistCode(clss, type, code);
        }


        /// <summary>
        /// Only the terminal-log class is handled, and other classes are ignored. The Terminal is
        /// looked up before the job is tested. The delete path passes the id rather than the
        /// looked-up object.
        /// </summary>
        void m_monitor_onUpdateMonitor(JOB cls, JOB job, int id, string etc)
        {
            if (cls == JOB.JOB_LOG_TERMINAL)
            {
                Terminal tInfo = SystemConfig.TerminalInfo.GetTerminal(id);

                if (job == JOB.ADD)
                    m_terminal.AddTerminalToList(tInfo);
                else if (job == JOB.MODIFY)
                    m_terminal.ModifyTerminalToList(tInfo);
                else if (job == JOB.DELETE)
                    m_terminal.DeleteTerminalToList(id);
            }
        }

        /// <summary>
        /// Terminal-view changes are forwarded to the monitor. Monitor changes reach the terminal
        /// list through m_monitor_onUpdateMonitor, so the two views keep each other in step.
        /// </summary>
        void m_terminal_onUpdateTerminal(JOB job, int tid, string name)
        {
            m_monitor.UpdateTerminalStatus(job, tid, name);
        }

        /// <summary>
        /// Only ADD is mirrored into the blacklist view. Other job types from the user view are
        /// ignored here.
        /// </summary>
        void m_user_onChangeBlacklist(JOB type, int uid)
        {
            if (type == JOB.ADD)
                m_blacklist.InsertViewItemWithID(uid);
        }

        /// <summary>
        /// Type 0 puts the user back into the employee view, type 1 into the visitor view, and any
        /// other type does nothing. The user cache entry is read first, and its ID is what the
        /// target view receives.
        /// </summary>
        void m_blacklist_onChangeBlacklist(int type, int uid)
        {
            User uInfo = SystemConfig.UserInfo.GetUser(uid);

            if (type == 0)
            {
                Employee empInfo = SystemConfig.EmployeeInfo.GetEmployee(uid);

                // On a cache miss, the record is loaded from the database and added to
                // SystemConfig.EmployeeInfo before the view is asked to insert the row. The cache
                // therefore holds the record when the view inserts it.
                if (empInfo == null)
                {
                    DBFunction dbFunc = new DBFunction();
                    empInfo = dbFunc.GetEmployee(uid);
                    SystemConfig.EmployeeInfo.Add(empInfo);
                }

                m_employee.InsertViewItemWithID(uInfo.ID);
            }
            else if (type == 1)
            {
                Visitor vInfo = SystemConfig.VisitorInfo.GetVisitor(uid);

                if (vInfo == null)
                {
                    // The visitor path follows the same order: load on a miss, add to
                    // SystemConfig.VisitorInfo, then insert into m_visitor.
                    DBFunction dbFunc = new DBFunction();
                    vInfo = dbFunc.GetVisitor(uid);
                    SystemConfig.VisitorInfo.Add(vInfo);
                }

                m_visitor.InsertViewItemWithID(uInfo.ID);
            }
        }

        /// <summary>
        /// The job argument is not examined. The row to refresh is chosen by the stored user Type:
        /// 0 for the employee view and 1 for the visitor view, with other types ignored. false is
        /// passed here, while the dlg_onUpdate overloads pass true.
        /// </summary>
        void m_access_onUpdate(JOB info, int uid)
        {
            User uInfo = SystemConfig.UserInfo.GetUser(uid);

            if (uInfo.Type == 0)
                m_employee.ModifyViewItemWithID(uid, false);
            else if (uInfo.Type == 1)
                m_visitor.ModifyViewItemWithID(uid, false);
        }

        void pnlSlideTabMenu_MouseEnter(object sender, EventArgs e)
        {
            ShowSlideMenu();
        }

        /// <summary>
        /// Nothing happens when no authority is logged on. m_showSlideMenu stops a second call from
        /// resizing and re-running SlideShow while the menu is already out, and sf_onClose clears
        /// it again.
        /// </summary>
        void ShowSlideMenu()
        {
            if (null == SystemConfig.LogonInfo.auth)
                return;

            if (m_showSlideMenu != true)
            {
                m_slideTab.BringToFront();
                // The height fills the space between the top and bottom panels. For example, a
                // form 800 high with a 60 top and a 40 bottom gives 700. An X of this.Width puts
                // the menu's left edge at the form's right edge before SlideShow runs.
                m_slideTab.Size = new Size(m_slideTab.Width, Size.Height - (pnlTop.Height + pnlBottom.Height));
                m_slideTab.Location = new Point(this.Width, 25);
                m_slideTab.MainFormSize = this.Size;
                m_slideTab.Visible = true;
                m_slideTab.SlideShow();

                m_showSlideMenu = true;
            }
        }
        /// <summary>
        /// The flag is cleared here, so the next ShowSlideMenu call can show the menu again.
        /// </summary>
        void sf_onClose()
        {
            m_showSlideMenu = false;
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// This toggles between Normal and Maximized. BackgroundImage and ButtonUp are both swapped
        /// so the idle image matches the new state. The _ex image shows while maximized.
        /// </summary>
        private void btnMax_Click(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
                this.btnMax.BackgroundImage = Properties.Resources.bt_maxwin;
                this.btnMax.ButtonUp = Properties.Resources.bt_maxwin;
            }
            else
            {
                WindowState = FormWindowState.Maximized;
                this.btnMax.BackgroundImage = Properties.Resources.bt_maxwin_ex;
                this.btnMax.ButtonUp = Properties.Resources.bt_maxwin_ex;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // This asks the same confirmation as the Exit menu case and sets bClose the same way
            // before Close.
            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Message_Q01), MultiLanguage.GetText(MultiLanUnique.Information), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                bClose = true;
                this.Close();
            }
        }
    }
}
