/*
 * Runs a five-step wizard that collects terminals, an access time and the text codes for an access
 * time, area and group, then saves them through the socket database client. The constructor stacks
 * five page controls in pnlPage and shows one at a time. btnNext_Click checks the page being left,
 * moves forward and copies that page's data into m_accGroup, while btnBefore_Click only moves
 * back. Reaching the Finish page puts m_accGroup into m_accGroups, and the Finish page's add-new
 * event restarts the steps with a fresh m_accGroup while keeping the list. btnFinish_Click saves
 * each listed group by calling RegAccessTime, RegAccessArea and RegAccessGroup in that order; each
 * one reads by code to choose insert or update, raises its event, logs an audit entry and
 * broadcasts the change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using dravalix.controls;
using dravalix.common;
using dravalix.datamodel;
using dravalix.datamodel.db;
using dravalix.presentation.Properties;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.access.wizard
{
#pragma warning disable 108, 114
   /// <summary>
   /// Overrides BasicStyleFm's InitControlText and InitFont, which push localized text and the form
   /// font down to all five pages as well as to the form's own controls.
   /// </summary>
   public class WizardAccessFm : global::dravalix.presentation.view.BasicStyleFm
   {
      /// <summary>
      /// The five page controls are created in the constructor and added to pnlPage. The form reads
      /// their public members, such as lsvTerminal and txtAccName, directly.
      /// </summary>
      private ucSetAccTerminal m_accTerminal;
      private ucSetTimezone m_timezone;
      private ucSetAccTime m_accTime;
      private ucSetAccGroup m_accGroupName;
      private ucFinish m_finish;
      /// <summary>
      /// Holds the same five page objects as the fields above, so showPage and hidePage can reach
      /// them by number.
      /// </summary>
      private Control[] m_pages;
      /// <summary>
      /// The index of the page currently shown. Every navigation path hides the old page before
      /// showPage changes this value.
      /// </summary>
      private WizardAccessFm.SelectedPageIndex m_pageIndex;
      /// <summary>
      /// Groups waiting to be saved. btnFinish_Click walks this list, and its Count sets the number
      /// passed to SetAccInfo.
      /// </summary>
      private AccGroupList m_accGroups;
      /// <summary>
      /// The group being built in the current pass. btnNext_Click fills its fields step by step,
      /// and this same object is the one that enters m_accGroups.
      /// </summary>
      private AccGroup m_accGroup;
      private IContainer components;
      private global::dravalix.presentation.ucSubBtn btnFinish;
      private global::dravalix.presentation.ucSubBtn btnNext;
      private global::dravalix.presentation.ucSubBtn btnBefore;
      private global::dravalix.presentation.ucSubBtn btnCancel;
      private global::System.Windows.Forms.Panel panel2;
      private global::System.Windows.Forms.Panel panel3;
      private global::System.Windows.Forms.Label lblMsg;
      private global::System.Windows.Forms.Label lblHeadTitle;
      private global::System.Windows.Forms.Panel pnlPage;
      private global::System.Windows.Forms.Panel pnlStatus;
      private global::System.Windows.Forms.Label lblTree4;
      private global::System.Windows.Forms.Label lblTree3;
      private global::System.Windows.Forms.Label lblTree2;
      private global::System.Windows.Forms.Label lblTree1;
      private global::System.Windows.Forms.Label lblTree5;

      /// <summary>
      /// Raised by RegAccessTime after its write succeeds, with the time code and name.
      /// </summary>
      public event WizardAccessFm.AccessTimeDelegate onAccessTimeUpdate;

      /// <summary>
      /// Raised by RegAccessArea after its commit, with a remark built from the time code text.
      /// </summary>
      public event WizardAccessFm.AccessAreaDelegate onAccesAreaUpdate;

      /// <summary>
      /// Raised by RegAccessGroup after its commit, with the group code followed by a comma as the
      /// remark.
      /// </summary>
      public event WizardAccessFm.AccessGroupDelegate onAccessGroupUpdate;

      /// <summary>
      /// Builds the pages, shows step one and gives every page its initial data. The group and the
      /// list both start empty.
      /// </summary>
      public WizardAccessFm()
      {
         this.InitializeComponent();
         this.m_accTerminal = new ucSetAccTerminal();
         this.m_timezone = new ucSetTimezone();
         this.m_accTime = new ucSetAccTime();
         this.m_accGroupName = new ucSetAccGroup();
         this.m_finish = new ucFinish();
         // The Finish page's add-new request comes back to m_finish_onAddNew, which restarts the
         // steps for another group.
         this.m_finish.onAddNew += new ucFinish.UpdateDelegate(this.m_finish_onAddNew);
         // The order of these pages must match SelectedPageIndex, because showPage and the
         // navigation code index this array with it.
         this.m_pages = new Control[5]
         {
             m_accTerminal,
             m_timezone,
             m_accTime,
             m_accGroupName,
             m_finish
         };
         // Every page fills pnlPage and starts hidden; only the page at m_pageIndex is shown.
         for (int index = 0; index < this.m_pages.Length; ++index)
         {
            this.m_pages[index].Hide();
            this.m_pages[index].Dock = DockStyle.Fill;
            this.pnlPage.Controls.Add(this.m_pages[index]);
         }
         this.m_pageIndex = WizardAccessFm.SelectedPageIndex.SetAccTerminal;
         this.showPage(0);
         // The first page has no previous step.
         this.btnBefore.Enabled = false;
         // Each page loads its data once here. m_finish_onAddNew repeats these same five calls to
         // reset the pages for the next group.
         this.m_accTerminal.InitData();
         this.m_timezone.InitData();
         this.m_accTime.InitData();
         this.m_accGroupName.InitData();
         this.m_finish.InitData();
         // m_accGroups is created only here and is not cleared anywhere in this form.
         // m_finish_onAddNew replaces m_accGroup but keeps this list.
         this.m_accGroup = new AccGroup();
         this.m_accGroups = new AccGroupList();
      }

      /// <summary>
      /// Sets every fixed text from MultiLanguage and has each page do the same. The header and
      /// message always get step one's texts here, whatever page is showing; UpdateMessage sets the
      /// texts for the other steps.
      /// </summary>
      public override void InitControlText()
      {
         base.InitControlText();
         this.Text = MultiLanguage.GetText(MultiLanUnique.TDT_WIZARD_ACCESS);
         this.btnCancel.Text = MultiLanguage.GetText(MultiLanUnique.TDC_CANCEL);
         this.btnBefore.Text = MultiLanguage.GetText(MultiLanUnique.TDC_PREV);
         this.btnNext.Text = MultiLanguage.GetText(MultiLanUnique.TDC_NEXT);
         this.btnFinish.Text = MultiLanguage.GetText(MultiLanUnique.TDC_FINISH);
         this.lblTree1.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SELECT_TERMINAL);
         this.lblTree2.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TIMEZONE);
         this.lblTree3.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ACCESSTIME);
         this.lblTree4.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ACCESSGROUP);
         this.lblTree5.Text = MultiLanguage.GetText(MultiLanUnique.TDC_FINISH);
         this.lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SELECT_ACCTERMINAL);
         this.lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.TDE_ACCESS_STEP1);
         this.m_accTerminal.InitControlText();
         this.m_timezone.InitControlText();
         this.m_accTime.InitControlText();
         this.m_accGroupName.InitControlText();
         this.m_finish.InitControlText();
      }

      /// <summary>
      /// The form font is copied to the four buttons and handed to each page so that all of them
      /// match.
      /// </summary>
      public override void InitFont()
      {
         base.InitFont();
         this.btnBefore.Font = this.Font;
         this.btnNext.Font = this.Font;
         this.btnFinish.Font = this.Font;
         this.btnCancel.Font = this.Font;
         this.m_accTerminal.InitFont(this.Font);
         this.m_timezone.InitFont(this.Font);
         this.m_accTime.InitFont(this.Font);
         this.m_accGroupName.InitFont(this.Font);
         this.m_finish.InitFont(this.Font);
      }

      /// <summary>
      /// Shows page i and records it as current without hiding anything. Callers must hide the
      /// previous page first, or two pages filling pnlPage would be visible together. A negative
      /// index throws.
      /// </summary>
      private void showPage(int i)
      {
         if (i > this.m_pages.Length || i < 0)
            throw new ArgumentOutOfRangeException();
         this.m_pageIndex = (WizardAccessFm.SelectedPageIndex) i;
         this.m_pages[i].Show();
      }

      /// <summary>
      /// Hides page i without changing m_pageIndex; callers pair it with showPage.
      /// </summary>
      private void hidePage(int i)
      {
         if (i > this.m_pages.Length || i < 0)
            throw new ArgumentOutOfRangeException();
         this.m_pages[i].Hide();
      }

      /// <summary>
      /// Steps back one page with no validation and keeps any data already copied into m_accGroup.
      /// It has no lower-bound check of its own: btnBefore is disabled on step one, which keeps the
      /// index from reaching -1.
      /// </summary>
      private void btnBefore_Click(object sender, EventArgs e)
      {
         int i = (int) this.m_pageIndex;
         this.hidePage(i);
         int index = i - 1;
         this.showPage(index);
         this.m_pageIndex = (WizardAccessFm.SelectedPageIndex) index;
         // This must run after the index has changed, because UpdateMessage reads m_pageIndex to
         // choose the header and image.
         this.UpdateMessage();
         switch (this.m_pageIndex)
         {
            // Back on step one, so Previous is disabled again.
            case WizardAccessFm.SelectedPageIndex.SetAccTerminal:
               this.btnBefore.Enabled = false;
               break;
            // Leaving the Finish page hides the finish button again and re-enables Next, which the
            // Finish page disabled.
            case WizardAccessFm.SelectedPageIndex.SetAccGroup:
               this.btnFinish.Visible = false;
               this.btnNext.Enabled = true;
               break;
         }
      }

      /// <summary>
      /// Validates the page being left, then moves to the next page and copies data for the page
      /// just entered. The index never goes past Finish, because Next is disabled on that page.
      /// </summary>
      private void btnNext_Click(object sender, EventArgs e)
      {
         switch (this.m_pageIndex)
         {
            case WizardAccessFm.SelectedPageIndex.SetAccTerminal:
               // At least one terminal must be checked before leaving the first page.
               if (this.m_accTerminal.lsvTerminal.CheckedItems.Count < 1)
               {
                  MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_SELECTTERMINAL), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                  return;
               }
               break;
            // The group step needs a name before it can be left.
            case WizardAccessFm.SelectedPageIndex.SetAccGroup:
               if (string.IsNullOrEmpty(this.m_accGroupName.txtAccName.Text))
               {
                  MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_ENTER_ACCGROUPNAME), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                  return;
               }
               // Each of the three code texts must contain a dash, which btnFinish_Click relies on
               // when it splits them. If any is empty or has no dash, the click does nothing and
               // shows no message.
               if (string.IsNullOrEmpty(this.m_accGroupName.txtAccTime.Text) || !this.m_accGroupName.txtAccTime.Text.Contains("-") || string.IsNullOrEmpty(this.m_accGroupName.txtAccArea.Text) || !this.m_accGroupName.txtAccArea.Text.Contains("-") || string.IsNullOrEmpty(this.m_accGroupName.txtAccGroup.Text) || !this.m_accGroupName.txtAccGroup.Text.Contains("-"))
                  return;
               break;
         }
         // From here the move is committed: the old page is hidden before the next one is shown.
         int i = (int) this.m_pageIndex;
         this.hidePage(i);
         int index = i + 1;
         this.showPage(index);
         this.m_pageIndex = (WizardAccessFm.SelectedPageIndex) index;
         this.UpdateMessage();
         switch (this.m_pageIndex)
         {
            case WizardAccessFm.SelectedPageIndex.SetTimezone:
               // Terminals are captured only when moving forward off the first page. Going back
               // and then forward again captures them afresh.
               this.m_accGroup.AccTerminals = this.m_accTerminal.GetCheckTerminals();
               this.btnBefore.Enabled = true;
               break;
            case WizardAccessFm.SelectedPageIndex.SetAccGroup:
               // The access time is read from the time page when the group page is entered, so
               // changes made after going back are picked up on the next forward move.
               this.m_accGroup.AccTime = this.m_accTime.GetAccTime();
               // The number passed is one past the groups collected so far: 1 for the first group,
               // 2 after one "add new" restart. If SetAccInfo returns false the wizard closes, and
               // since records are written only in btnFinish_Click, nothing is saved.
               if (!this.m_accGroupName.SetAccInfo(this.m_accGroup, this.m_accGroups.Count + 1))
               {
                  this.Close();
                  break;
               }
               break;
            case WizardAccessFm.SelectedPageIndex.Finish:
               this.btnNext.Enabled = false;
               this.btnFinish.Visible = true;
               // The three code texts are stored in their full "code - name" form; btnFinish_Click
               // splits them only when saving.
               this.m_accGroup.Code = this.m_accGroupName.m_accGroupCode;
               this.m_accGroup.Name = this.m_accGroupName.txtAccName.Text;
               this.m_accGroup.AccTimeCode = this.m_accGroupName.txtAccTime.Text;
               this.m_accGroup.AccAreaCode = this.m_accGroupName.txtAccArea.Text;
               this.m_accGroup.AccGroupCode = this.m_accGroupName.txtAccGroup.Text;
               // The group enters the list only on reaching the Finish page, and btnFinish_Click
               // saves exactly what is in this list.
               if (!this.ContainsGroup(this.m_accGroup))
                  this.m_accGroups.Add(this.m_accGroup);
               // The Finish page receives the whole list, not only the current group.
               this.m_finish.SetAccGroupList(this.m_accGroups);
               break;
         }
      }

      /// <summary>
      /// Resets all five step labels to the regular font, then bolds only the current step's label
      /// and sets that step's image and texts.
      /// </summary>
      private void UpdateMessage()
      {
         // A new bold font is built from the form font on each call and given to the current
         // step's label.
         Font font = new Font(this.Font, FontStyle.Bold);
         this.lblTree1.Font = this.Font;
         this.lblTree2.Font = this.Font;
         this.lblTree3.Font = this.Font;
         this.lblTree4.Font = this.Font;
         this.lblTree5.Font = this.Font;
         if (this.m_pageIndex == WizardAccessFm.SelectedPageIndex.SetAccTerminal)
         {
            this.pnlStatus.BackgroundImage = Resources.step5_1;
            this.lblTree1.Font = font;
            this.lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SELECT_ACCTERMINAL);
            this.lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.TDE_ACCESS_STEP1);
         }
         else if (this.m_pageIndex == WizardAccessFm.SelectedPageIndex.SetTimezone)
         {
            this.pnlStatus.BackgroundImage = Resources.step5_2;
            this.lblTree2.Font = font;
            this.lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TIMEZONE);
            this.lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.TDE_ACCESS_STEP2);
         }
         else if (this.m_pageIndex == WizardAccessFm.SelectedPageIndex.SetAccTime)
         {
            this.pnlStatus.BackgroundImage = Resources.step5_3;
            this.lblTree3.Font = font;
            this.lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ACCESSTIME);
            this.lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.TDE_ACCESS_STEP3);
         }
         else if (this.m_pageIndex == WizardAccessFm.SelectedPageIndex.SetAccGroup)
         {
            this.pnlStatus.BackgroundImage = Resources.step5_4;
            this.lblTree4.Font = font;
            this.lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ACCESSGROUP);
            this.lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.TDE_ACCESS_STEP4);
         }
         else
         {
            // Any value outside the five steps leaves every label regular and keeps the image and
            // texts unchanged.
            if (this.m_pageIndex != WizardAccessFm.SelectedPageIndex.Finish)
               return;
            this.pnlStatus.BackgroundImage = Resources.step5_5;
            this.lblTree5.Font = font;
            this.lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.TDC_FINISH);
            this.lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.TDE_ACCESS_STEP5);
         }
      }

      /// <summary>
      /// Restarts at step one for another group. The pages and m_accGroup are reset, but
      /// m_accGroups keeps the groups already finished so that all of them are saved together.
      /// </summary>
      private void m_finish_onAddNew()
      {
         // Hides whichever page is current, normally Finish, before jumping to step one.
         int i = (int) this.m_pageIndex;
         this.hidePage(i);
         this.showPage(0);
         this.m_pageIndex = WizardAccessFm.SelectedPageIndex.SetAccTerminal;
         this.UpdateMessage();
         this.btnBefore.Enabled = false;
         // Next was disabled on the Finish page, so it is enabled again for the new pass.
         this.btnNext.Enabled = true;
         this.btnFinish.Visible = false;
         this.m_accTerminal.InitData();
         this.m_timezone.InitData();
         this.m_accTime.InitData();
         this.m_accGroupName.InitData();
         this.m_finish.InitData();
         // A new object starts the next pass with empty fields. ContainsGroup then treats it as a
         // different group, so reaching Finish adds it as a new entry.
         this.m_accGroup = new AccGroup();
      }

      /// <summary>
      /// Checks whether this group object is already listed. This prevents a second entry when the
      /// user goes back from Finish and forward again with the same m_accGroup.
      /// </summary>
      private bool ContainsGroup(AccGroup group)
      {
         foreach (AccGroup accGroup in this.m_accGroups.Gets())
         {
            if (accGroup == group)
               return true;
         }
         return false;
      }

      /// <summary>
      /// Saves every group, then runs the follow-ups chosen on the Finish page, shows a done
      /// message and closes.
      /// </summary>
      private void btnFinish_Click(object sender, EventArgs e)
      {
         // &= on bool does not short-circuit, so every Reg call still runs after an earlier one
         // fails; saved only records that at least one failed. For example, if the first group's
         // area save fails and everything else succeeds, the remaining records are still written
         // and the method then returns early below.
         bool saved = true;
         // Every group collected since the wizard opened is saved, including those finished before
         // an "add new" restart. For each group the time row goes first, then the area that refers
         // to its time code, then the group.
         foreach (AccGroup accGroup in this.m_accGroups.Gets())
         {
            // Each code text must hold "code - name", because strArray[1] is read without a check.
            // For example, "0001 - Office" gives code "0001" and name "Office".
            string[] strArray = accGroup.AccTimeCode.Split('-');
            string code1 = strArray[0].Trim();
            string name1 = strArray[1].Trim();
            // Time code "0000" writes no cAccessTime row, yet the area record still refers to it.
            // RegAccessArea shows that code as "Default".
            if (code1 != "0000")
               saved &= this.RegAccessTime(code1, name1, accGroup.AccTime);
            strArray = accGroup.AccAreaCode.Split('-');
            string code2 = strArray[0].Trim();
            string name2 = strArray[1].Trim();
            // The whole "code - name" time text is passed, not code1. RegAccessArea takes the code
            // from it with Common.GetCode and reuses the text for its event remark.
            saved &= this.RegAccessArea(code2, name2, accGroup.AccTimeCode, accGroup.AccTerminals);
            strArray = accGroup.AccGroupCode.Split('-');
            string code3 = strArray[0].Trim();
            string name3 = strArray[1].Trim();
            saved &= this.RegAccessGroup(code3, name3);
         }
         // On any failure the form stays open with no message, and records that did save stay
         // saved. A second Finish sends all groups again, and each one becomes an update wherever
         // its row now exists.
         if (!saved)
            return;
         // The modal sync dialog opens only after every record above has been sent.
         if (this.m_finish.chkSetTerminal.Checked)
             new SyncTerminalFm() { m_SendType = SocketManager.CMD.SEND_ACCESSINFO }.ShowDialog(this);
         // When this is checked, the main window switches to the employee view before the done
         // message appears.
         if (this.m_finish.chkSetUser.Checked)
            MainControl.ChangeView(MainClassType.Employee, SubClassType.None);
         int num = (int) MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_REGIST));
         this.Close();
      }

      /// <summary>
      /// Closes without writing anything, because records are written only in btnFinish_Click.
      /// </summary>
      private void btnCancel_Click(object sender, EventArgs e)
      {
         this.Close();
      }

      /// <summary>
      /// Doubles each single quote so the value stays one quoted literal inside the where clause:
      /// A'B becomes A''B.
      /// </summary>
      private static string EscapeFilterValue(string value)
      {
         return value == null ? null : value.Replace("'", "''");
      }

      /// <summary>
      /// Inserts or updates the cAccessTime row for code, using the seven weekday values, the
      /// holiday value and the holiday group from accTime. Unlike the other two Reg methods it
      /// makes no transaction calls, so the save is a single write. It returns true only when that
      /// write reports zero.
      /// </summary>
      private bool RegAccessTime(string code, string name, AccTime accTime)
      {
         byte[] codeBuf = new byte[5];
         byte[] codeLen = new byte[4];
         // Time rows get L_Flag 1, sent with byte length 4 as a long.
         int num1 = 1;
         // The remark is always written empty, so an update clears any earlier remark.
         string premarkS = "";
         string sun = accTime.Sun;
         string mon = accTime.Mon;
         string tue = accTime.Tue;
         string wed = accTime.Wed;
         string thu = accTime.Thu;
         string fri = accTime.Fri;
         string sat = accTime.Sat;
         string hol = accTime.Hol;
         string holGroup = accTime.HolGroup;
         // For example, code 0001 gives the filter where C_Code = '0001'; the same filter serves
         // the read and the update.
         string recordFilter = string.Format("where C_Code = '{0}'", EscapeFilterValue(code));
         // The read is used only for its status. The 5-byte buffer and the trailing 4-byte array
         // are not looked at afterwards.
         byte readResult = SocketManager.UDBClient.dbRecordRead("cAccessTime", 1, recordFilter, new object[5]
         {
            "C_Code",
             UDBClient.DefColType.COL_CHAR,
             codeBuf,
             codeBuf.Length,
             codeLen
         });
         // A non-zero read result is taken to mean no row with this code exists, so a new row is
         // written. Zero means the row exists and is updated. isNew therefore marks an insert,
         // and the audit log below records it as a create.
         bool isNew = readResult != 0;
         byte writeResult;
         // The short argument is the column count and must equal the array length divided by four,
         // since each column takes a name, a type, a value and a length. Here that is 13 × 4 = 52,
         // and 12 × 4 = 48 for the update below, which has no C_Code. Adding a column means
         // changing both numbers.
         writeResult = readResult != 0 ? SocketManager.UDBClient.dbRecordWrite("cAccessTime", 13, new object[52]
         {
            "C_Code",
             UDBClient.DefColType.COL_CHAR,
             code,
             Common.GetLength( code),
            "C_Name",
             UDBClient.DefColType.COL_VCHAR,
             name,
             Common.GetLength( name),
            "L_Flag",
             UDBClient.DefColType.COL_LONG,
             num1,
             4,
            "C_Holiday",
             UDBClient.DefColType.COL_VCHAR,
             holGroup,
             Common.GetLength( holGroup),
            "C_Sun",
             UDBClient.DefColType.COL_VCHAR,
             sun,
             Common.GetLength( sun),
            "C_Mon",
             UDBClient.DefColType.COL_VCHAR,
             mon,
             Common.GetLength( mon),
            "C_The",
             UDBClient.DefColType.COL_VCHAR,
             tue,
             Common.GetLength( tue),
            "C_Wed",
             UDBClient.DefColType.COL_VCHAR,
             wed,
             Common.GetLength( wed),
            "C_Thu",
             UDBClient.DefColType.COL_VCHAR,
             thu,
             Common.GetLength( thu),
            "C_Fri",
             UDBClient.DefColType.COL_VCHAR,
             fri,
             Common.GetLength( fri),
            "C_Sat",
             UDBClient.DefColType.COL_VCHAR,
             sat,
             Common.GetLength( sat),
            "C_Hol",
             UDBClient.DefColType.COL_VCHAR,
             hol,
             Common.GetLength( hol),
            "C_Remark",
             UDBClient.DefColType.COL_CHAR,
             premarkS,
             Common.GetLength( premarkS)
         }) : SocketManager.UDBClient.dbRecordUpdate("cAccessTime", 12, recordFilter, new object[48]
         {
            "C_Name",
             UDBClient.DefColType.COL_VCHAR,
             name,
             Common.GetLength( name),
            "L_Flag",
             UDBClient.DefColType.COL_LONG,
             num1,
             4,
            "C_Holiday",
             UDBClient.DefColType.COL_VCHAR,
             holGroup,
             Common.GetLength( holGroup),
            "C_Sun",
             UDBClient.DefColType.COL_VCHAR,
             sun,
             Common.GetLength( sun),
            "C_Mon",
             UDBClient.DefColType.COL_VCHAR,
             mon,
             Common.GetLength( mon),
            "C_The",
             UDBClient.DefColType.COL_VCHAR,
             tue,
             Common.GetLength( tue),
            "C_Wed",
             UDBClient.DefColType.COL_VCHAR,
             wed,
             Common.GetLength( wed),
            "C_Thu",
             UDBClient.DefColType.COL_VCHAR,
             thu,
             Common.GetLength( thu),
            "C_Fri",
             UDBClient.DefColType.COL_VCHAR,
             fri,
             Common.GetLength( fri),
            "C_Sat",
             UDBClient.DefColType.COL_VCHAR,
             sat,
             Common.GetLength( sat),
            "C_Hol",
             UDBClient.DefColType.COL_VCHAR,
             hol,
             Common.GetLength( hol),
            "C_Remark",
             UDBClient.DefColType.COL_CHAR,
             premarkS,
             Common.GetLength( premarkS)
         });
         // Zero is success here, as it is for every read, write, update and delete status in this
         // form.
         if (writeResult == 0)
         {
            // Raised only after the write succeeded, and before the audit log and the broadcast.
            if (this.onAccessTimeUpdate != null)
               this.onAccessTimeUpdate(code, name);
            DBFunction dbFunction = new DBFunction();
            if (isNew)
               dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_ACCESS, LOG.DETAIL_ACCESSTIME, LOG.PROC_INSERT, code, "");
            else
               dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_ACCESS, LOG.DETAIL_ACCESSTIME, LOG.PROC_MODIFY, code, "");
            // All three Reg methods broadcast the same job and ADD action; only the code differs.
            new SocketFunction().BroadcastClientModify(JOB.JOB_ACCESSGROUP, JOB.ADD, code, new CHANGED_USERDATA_PROPERTY_1(), new CHANGED_USERDATA_PROPERTY_2());
            return true;
         }
         // On failure no event is raised, no audit entry is written and nothing is broadcast.
         return false;
      }

      /// <summary>
      /// Inserts or updates the cAccessArea row for code and replaces its terminal links in
      /// iAccessArea, all in one transaction that is committed only if every step reports zero.
      /// accTime is the full time code text from the wizard, and ts supplies the terminals.
      /// </summary>
      private bool RegAccessArea(
         string code,
         string name,
         string accTime,
         Terminals ts)
      {
         string premarkS = "";
         string recordFilter = "";
         byte[] codeBuf = new byte[5];
         // Area rows get L_Flag 1, the same value as time rows.
         int num1 = 1;
         byte[] codeLen = new byte[4];
         // Falls back to the area code when no time code text is given. Only the first time slot
         // comes from the wizard; slots two to four get the fixed "****" value.
         string timeCode1 = Common.GetCode(string.IsNullOrEmpty(accTime) ? code : accTime);
         string timeCode2 = "****";
         string timeCode3 = "****";
         string timeCode4 = "****";
         // From here on, every exit must end with dbSetTransactMode(1), as both return paths below
         // do. A new early return would leave the client in mode 0.
         SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);
         bool ok = true;
         bool isNew = false;
         // This one filter is reused for the read, the update and the iAccessArea delete, so all
         // three act on the same code.
         recordFilter = string.Format("where C_Code = '{0}'", EscapeFilterValue(code));
         byte readResult = SocketManager.UDBClient.dbRecordRead("cAccessArea", 1, recordFilter, new object[5]
         {
            "C_Code",
             UDBClient.DefColType.COL_CHAR,
             codeBuf,
             codeBuf.Length,
             codeLen
         });
         // As in RegAccessTime, a non-zero read means no row was found, so the row is inserted and
         // logged as a create.
         isNew = readResult != 0;
         byte writeResult;
         // Same column rule: 8 × 4 = 32 on insert and 7 × 4 = 28 on update. C_Name is sent as
         // unWCHAR here, while cAccessTime sends it as unCHAR.
         writeResult = readResult != 0 ? SocketManager.UDBClient.dbRecordWrite("cAccessArea", 8, new object[32]
         {
            "C_Code",
             UDBClient.DefColType.COL_CHAR,
             code,
             Common.GetLength( code),
            "C_Name",
             UDBClient.DefColType.COL_VCHAR,
             name,
             Common.GetLength( name),
            "L_Flag",
             UDBClient.DefColType.COL_LONG,
             num1,
             4,
            "C_AccessTime",
             UDBClient.DefColType.COL_VCHAR,
             timeCode1,
             Common.GetLength( timeCode1),
            "C_AccessTime2",
             UDBClient.DefColType.COL_VCHAR,
             timeCode2,
             Common.GetLength( timeCode2),
            "C_AccessTime3",
             UDBClient.DefColType.COL_VCHAR,
             timeCode3,
             Common.GetLength( timeCode3),
            "C_AccessTime4",
             UDBClient.DefColType.COL_VCHAR,
             timeCode4,
             Common.GetLength( timeCode4),
            "C_Remark",
             UDBClient.DefColType.COL_CHAR,
             premarkS,
             Common.GetLength( premarkS)
         }) : SocketManager.UDBClient.dbRecordUpdate("cAccessArea", 7, recordFilter, new object[28]
         {
            "C_Name",
             UDBClient.DefColType.COL_VCHAR,
             name,
             Common.GetLength( name),
            "L_Flag",
             UDBClient.DefColType.COL_LONG,
             num1,
             4,
            "C_AccessTime",
             UDBClient.DefColType.COL_VCHAR,
             timeCode1,
             Common.GetLength( timeCode1),
            "C_AccessTime2",
             UDBClient.DefColType.COL_VCHAR,
             timeCode2,
             Common.GetLength( timeCode2),
            "C_AccessTime3",
             UDBClient.DefColType.COL_VCHAR,
             timeCode3,
             Common.GetLength( timeCode3),
            "C_AccessTime4",
             UDBClient.DefColType.COL_VCHAR,
             timeCode4,
             Common.GetLength( timeCode4),
            "C_Remark",
             UDBClient.DefColType.COL_CHAR,
             premarkS,
             Common.GetLength( premarkS)
         });
         // A failed area write skips the terminal rows and goes straight to the rollback below.
         if (writeResult != 0)
            ok = false;
         else
         {
            // The terminal rows for this code are deleted and then rewritten, so the saved set
            // replaces the earlier one instead of adding to it.
            if (SocketManager.UDBClient.dbRecordDelete("iAccessArea", recordFilter) != 0)
               ok = false;
            // This writes one iAccessArea row per terminal. The first failed write stops the loop
            // and sends the method down the mode-1 path below. An empty list writes no rows and
            // still counts as success.
            foreach (Terminal terminal in ts.GetTerminals())
            {
               // Each link row has two columns, so the count is 2 with 8 array entries;
               // terminal.ID is sent as a 4-byte long.
               writeResult = SocketManager.UDBClient.dbRecordWrite("iAccessArea", 2, new object[8]
               {
                  "C_Code",
                   UDBClient.DefColType.COL_CHAR,
                   code,
                   Common.GetLength( code),
                  "L_Tid",
                   UDBClient.DefColType.COL_LONG,
                   terminal.ID,
                   4
               });
               if (writeResult != 0)
               {
                  ok = false;
                  break;
               }
            }
         }
         if (ok)
         {
            // Commit first, then restore autocommit, so later calls such as RegAccessGroup start
            // with autocommit on.
            SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_COMMIT);
            SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
            string[] data;
            // The pause runs on the UI thread, so the form does not respond during it.
            // RegAccessGroup pauses the same way, so each saved group costs 1 s when dbType is 1
            // and 0.2 s otherwise. For example, three groups at dbType 1 take 3 s.
            if (SocketManager.UDBClient.dbType == (int)UDBClient.DefDB.DB_ACCESS)
            {
               Thread.Sleep(500);
            }
            else
            {
               Thread.Sleep(100);
            }
            // The audit entry is written only after the commit, so a rolled-back save is never
            // logged.
            DBFunction dbFunction = new DBFunction();
            if (isNew)
               dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_ACCESS, LOG.DETAIL_ACCESSAREA, LOG.PROC_INSERT, code, "");
            else
               dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_ACCESS, LOG.DETAIL_ACCESSAREA, LOG.PROC_MODIFY, code, "");
            if (this.onAccesAreaUpdate != null)
            {
               // accTime must be non-null here, unlike the GetCode call above, which accepts empty
               // text. For example, "0001 - Office" gives the remark "0001 : Office", and any
               // "0000" code gives "0000 : Default".
               data = accTime.Split('-');
               this.onAccesAreaUpdate(code, name, string.Format("{0} : {1}", data[0].Trim(), data[0].Trim() == "0000" ? "Default" : data[1].Trim()));
            }
            // The change is broadcast after the event, on the success path only.
            new SocketFunction().BroadcastClientModify(JOB.JOB_ACCESSGROUP, JOB.ADD, code, new CHANGED_USERDATA_PROPERTY_1(), new CHANGED_USERDATA_PROPERTY_2());
            return true;
         }
         // Every failure path ends here. The rollback discards the area row and any terminal rows
         // written in this call, and autocommit is restored.
         SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
         SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
         return false;
      }

      /// <summary>
      /// Inserts or updates the cAccessGroup row and replaces its single iAccessGroup link, in one
      /// transaction as in RegAccessArea. On success it also adds the group to
      /// SystemConfig.AccessInfo or updates it there.
      /// </summary>
      private bool RegAccessGroup(string code, string name)
      {
         string recordFilter = string.Format("where C_Code = '{0}'", EscapeFilterValue(code));
         byte[] codeBuf = new byte[5];
         byte[] codeLen = new byte[4];
         // Group rows get L_Flag 0, while time and area rows get 1.
         int num1 = 0;
         // The 4-byte length used for both long columns below.
         int num2 = 4;
         string premarkS = "";
         // As in RegAccessArea, both exits below restore autocommit after a commit or a rollback.
         SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);
         bool ok = true;
         bool isNew;
         byte readResult = SocketManager.UDBClient.dbRecordRead("cAccessGroup", 1, recordFilter, new object[5]
         {
            "C_Code",
             UDBClient.DefColType.COL_CHAR,
             codeBuf,
             codeBuf.Length,
             codeLen
         });
         byte writeResult;
         // This follows the same rule as the other two methods with the branches swapped. Zero
         // means the row exists and is updated; anything else inserts and sets isNew.
         if (readResult == 0)
         {
            isNew = false;
            writeResult = SocketManager.UDBClient.dbRecordUpdate("cAccessGroup", 3, recordFilter, new object[12]
            {
               "C_Name",
                UDBClient.DefColType.COL_VCHAR,
                name,
                Common.GetLength( name),
               "L_Flag",
                UDBClient.DefColType.COL_LONG,
                num1,
                num2,
               "C_Remark",
                UDBClient.DefColType.COL_CHAR,
                premarkS,
                Common.GetLength( premarkS)
            });
         }
         else
         {
            isNew = true;
            // The column count is 4 × 4 = 16 here; the update above has 3 × 4 = 12.
            writeResult = SocketManager.UDBClient.dbRecordWrite("cAccessGroup", 4, new object[16]
            {
               "C_Code",
                UDBClient.DefColType.COL_CHAR,
                code,
                Common.GetLength( code),
               "C_Name",
                UDBClient.DefColType.COL_VCHAR,
                name,
                Common.GetLength( name),
               "L_Flag",
                UDBClient.DefColType.COL_LONG,
                num1,
                num2,
               "C_Remark",
                UDBClient.DefColType.COL_CHAR,
                premarkS,
                Common.GetLength( premarkS)
            });
         }
         // If the group row failed, the link delete and link write below are skipped and the
         // method rolls back.
         if (writeResult != 0)
            ok = false;
         if (writeResult == 0)
         {
            if (SocketManager.UDBClient.dbRecordDelete("iAccessGroup", recordFilter) != 0)
               ok = false;
            // Sent as L_Type for the single link row below.
            int num5 = 1;
            // The group is linked with L_Type 1 and its own code as C_AccessCode. Earlier link
            // rows for this code were deleted just above, so on success only this row remains.
            if (SocketManager.UDBClient.dbRecordWrite("iAccessGroup", 3, new object[12]
            {
               "C_Code",
                UDBClient.DefColType.COL_CHAR,
                code,
                Common.GetLength( code),
               "L_Type",
                UDBClient.DefColType.COL_LONG,
                num5,
                num2,
               "C_AccessCode",
                UDBClient.DefColType.COL_VCHAR,
                code,
                Common.GetLength( code)
            }) != 0)
               ok = false;
         }
         // ok stays true only if the group write, the link delete and the link write all reported
         // zero.
         if (ok)
         {
            SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_COMMIT);
            SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
            if (SocketManager.UDBClient.dbType == (int)UDBClient.DefDB.DB_ACCESS)
            {
               Thread.Sleep(500);
            }
            else
            {
               Thread.Sleep(100);
            }
            // For example, group code G01 gives the remark "G01,".
            if (this.onAccessGroupUpdate != null)
               this.onAccessGroupUpdate(code, name, string.Format("{0},", code));
            new SocketFunction().BroadcastClientModify(JOB.JOB_ACCESSGROUP, JOB.ADD, code, new CHANGED_USERDATA_PROPERTY_1(), new CHANGED_USERDATA_PROPERTY_2());
            // Carries the saved code and name into SystemConfig.AccessInfo below.
            CodeName codeName = new CodeName();
            codeName.Code = code;
            codeName.Name = name;
            DBFunction dbFunction = new DBFunction();
            if (isNew)
            {
               // A new group is added to SystemConfig.AccessInfo and an existing one is updated,
               // matching the create or update audit entry.
               SystemConfig.AccessInfo.Add(codeName);
               dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_ACCESS, LOG.DETAIL_ACCESSGROUP, LOG.PROC_INSERT, code, "");
            }
            else
            {
               SystemConfig.AccessInfo.Update(codeName);
               dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_ACCESS, LOG.DETAIL_ACCESSGROUP, LOG.PROC_MODIFY, code, "");
            }
            return true;
         }
         // Discards the group row and its link rows from this call, then restores autocommit.
         SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
         SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
         return false;
      }

      /// <summary>
      /// Disposes the component container when one exists, then lets the base form release the
      /// rest.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && this.components != null)
            this.components.Dispose();
         base.Dispose(disposing);
      }

      /// <summary>
      /// Lays out the fixed controls: the step bar at the top, the header panel, the page panel and
      /// the four buttons along the bottom, with Finish hidden until the last step. The label texts
      /// set here are replaced by InitControlText.
      /// </summary>
      private void InitializeComponent()
      {
         this.btnFinish = new global::dravalix.presentation.ucSubBtn();
         this.btnNext = new global::dravalix.presentation.ucSubBtn();
         this.btnBefore = new global::dravalix.presentation.ucSubBtn();
         this.btnCancel = new global::dravalix.presentation.ucSubBtn();
         this.panel2 = new global::System.Windows.Forms.Panel();
         this.panel3 = new global::System.Windows.Forms.Panel();
         this.lblMsg = new global::System.Windows.Forms.Label();
         this.lblHeadTitle = new global::System.Windows.Forms.Label();
         this.pnlPage = new global::System.Windows.Forms.Panel();
         this.pnlStatus = new global::System.Windows.Forms.Panel();
         this.lblTree5 = new global::System.Windows.Forms.Label();
         this.lblTree4 = new global::System.Windows.Forms.Label();
         this.lblTree3 = new global::System.Windows.Forms.Label();
         this.lblTree2 = new global::System.Windows.Forms.Label();
         this.lblTree1 = new global::System.Windows.Forms.Label();
         this.panel2.SuspendLayout();
         this.panel3.SuspendLayout();
         this.pnlStatus.SuspendLayout();
         this.SuspendLayout();
         this.btnFinish.BackColor = global::System.Drawing.Color.FromArgb(0, 166, 94);
         this.btnFinish.ButtonColor = global::System.Drawing.Color.FromArgb(0, 166, 94);
         this.btnFinish.ButtonDownColor = global::System.Drawing.Color.Empty;
         this.btnFinish.ButtonText = "#완료";
         this.btnFinish.ButtonTextColor = global::System.Drawing.Color.White;
         this.btnFinish.ButtonTextDownColor = global::System.Drawing.Color.FromArgb(146, 205, 25);
         this.btnFinish.ButtonTextFont = new global::System.Drawing.Font("굴림", 9f);
         this.btnFinish.Location = new global::System.Drawing.Point(492, 512);
         this.btnFinish.Name = "btnFinish";
         this.btnFinish.Size = new global::System.Drawing.Size(90, 30);
         this.btnFinish.TabIndex = 27;
         this.btnFinish.Visible = false;
         this.btnFinish.Click += new global::System.EventHandler(this.btnFinish_Click);
         this.btnNext.BackColor = global::System.Drawing.Color.FromArgb(124, 124, 126);
         this.btnNext.ButtonColor = global::System.Drawing.Color.FromArgb(124, 124, 126);
         this.btnNext.ButtonDownColor = global::System.Drawing.Color.Empty;
         this.btnNext.ButtonText = "#다음";
         this.btnNext.ButtonTextColor = global::System.Drawing.Color.White;
         this.btnNext.ButtonTextDownColor = global::System.Drawing.Color.FromArgb(146, 205, 25);
         this.btnNext.ButtonTextFont = new global::System.Drawing.Font("굴림", 9f);
         this.btnNext.Location = new global::System.Drawing.Point(396, 512);
         this.btnNext.Name = "btnNext";
         this.btnNext.Size = new global::System.Drawing.Size(90, 30);
         this.btnNext.TabIndex = 28;
         this.btnNext.Click += new global::System.EventHandler(this.btnNext_Click);
         this.btnBefore.BackColor = global::System.Drawing.Color.FromArgb(124, 124, 126);
         this.btnBefore.ButtonColor = global::System.Drawing.Color.FromArgb(124, 124, 126);
         this.btnBefore.ButtonDownColor = global::System.Drawing.Color.Empty;
         this.btnBefore.ButtonText = "#이전";
         this.btnBefore.ButtonTextColor = global::System.Drawing.Color.White;
         this.btnBefore.ButtonTextDownColor = global::System.Drawing.Color.FromArgb(146, 205, 25);
         this.btnBefore.ButtonTextFont = new global::System.Drawing.Font("굴림", 9f);
         this.btnBefore.Location = new global::System.Drawing.Point(297, 512);
         this.btnBefore.Name = "btnBefore";
         this.btnBefore.Size = new global::System.Drawing.Size(90, 30);
         this.btnBefore.TabIndex = 25;
         this.btnBefore.Click += new global::System.EventHandler(this.btnBefore_Click);
         this.btnCancel.BackColor = global::System.Drawing.Color.FromArgb(101, 118, 136);
         this.btnCancel.ButtonColor = global::System.Drawing.Color.FromArgb(101, 118, 136);
         this.btnCancel.ButtonDownColor = global::System.Drawing.Color.Empty;
         this.btnCancel.ButtonText = "#취소";
         this.btnCancel.ButtonTextColor = global::System.Drawing.Color.White;
         this.btnCancel.ButtonTextDownColor = global::System.Drawing.Color.FromArgb(146, 205, 25);
         this.btnCancel.ButtonTextFont = new global::System.Drawing.Font("굴림", 9f);
         this.btnCancel.Location = new global::System.Drawing.Point(588, 512);
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.Size = new global::System.Drawing.Size(90, 30);
         this.btnCancel.TabIndex = 26;
         this.btnCancel.Click += new global::System.EventHandler(this.btnCancel_Click);
         this.panel2.BackColor = global::System.Drawing.Color.FromArgb(219, 219, 219);
         this.panel2.Controls.Add(panel3);
         this.panel2.Location = new global::System.Drawing.Point(28, 117);
         this.panel2.Name = "panel2";
         this.panel2.Size = new global::System.Drawing.Size(650, 70);
         this.panel2.TabIndex = 24;
         this.panel3.BackColor = global::System.Drawing.Color.White;
         this.panel3.Controls.Add(lblMsg);
         this.panel3.Controls.Add(lblHeadTitle);
         this.panel3.Location = new global::System.Drawing.Point(17, 0);
         this.panel3.Name = "panel3";
         this.panel3.Size = new global::System.Drawing.Size(615, 70);
         this.panel3.TabIndex = 10;
         this.lblMsg.ForeColor = global::System.Drawing.Color.FromArgb(56, 56, 56);
         this.lblMsg.Location = new global::System.Drawing.Point(20, 31);
         this.lblMsg.Name = "lblMsg";
         this.lblMsg.Size = new global::System.Drawing.Size(580, 29);
         this.lblMsg.TabIndex = 1;
         this.lblMsg.Text = "The first interior page subtitle will help a user complete a certain task in the Sample wizard by clarifying the task in some way.";
         this.lblHeadTitle.AutoSize = true;
         this.lblHeadTitle.ForeColor = global::System.Drawing.Color.FromArgb(33, 102, 197);
         this.lblHeadTitle.Location = new global::System.Drawing.Point(12, 9);
         this.lblHeadTitle.Name = "lblHeadTitle";
         this.lblHeadTitle.Size = new global::System.Drawing.Size(202, 12);
         this.lblHeadTitle.TabIndex = 0;
         this.lblHeadTitle.Text = "Welcome to the Meal Setup Wizard";
         this.pnlPage.Location = new global::System.Drawing.Point(28, 196);
         this.pnlPage.Name = "pnlPage";
         this.pnlPage.Size = new global::System.Drawing.Size(650, 310);
         this.pnlPage.TabIndex = 23;
         this.pnlStatus.BackColor = global::System.Drawing.Color.White;
         this.pnlStatus.BackgroundImage = Resources.step5_1;
         this.pnlStatus.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
         this.pnlStatus.Controls.Add(lblTree5);
         this.pnlStatus.Controls.Add(lblTree4);
         this.pnlStatus.Controls.Add(lblTree3);
         this.pnlStatus.Controls.Add(lblTree2);
         this.pnlStatus.Controls.Add(lblTree1);
         this.pnlStatus.Location = new global::System.Drawing.Point(28, 32);
         this.pnlStatus.Name = "pnlStatus";
         this.pnlStatus.Size = new global::System.Drawing.Size(650, 70);
         this.pnlStatus.TabIndex = 22;
         this.lblTree5.BackColor = global::System.Drawing.Color.Transparent;
         this.lblTree5.Location = new global::System.Drawing.Point(532, 45);
         this.lblTree5.Name = "lblTree5";
         this.lblTree5.Size = new global::System.Drawing.Size(110, 12);
         this.lblTree5.TabIndex = 1;
         this.lblTree5.Text = "#완료";
         this.lblTree5.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
         this.lblTree4.BackColor = global::System.Drawing.Color.Transparent;
         this.lblTree4.Location = new global::System.Drawing.Point(401, 45);
         this.lblTree4.Name = "lblTree4";
         this.lblTree4.Size = new global::System.Drawing.Size(110, 12);
         this.lblTree4.TabIndex = 1;
         this.lblTree4.Text = "#출입그룹 생성";
         this.lblTree4.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
         this.lblTree3.BackColor = global::System.Drawing.Color.Transparent;
         this.lblTree3.Location = new global::System.Drawing.Point(272, 45);
         this.lblTree3.Name = "lblTree3";
         this.lblTree3.Size = new global::System.Drawing.Size(110, 12);
         this.lblTree3.TabIndex = 0;
         this.lblTree3.Text = "#출입시간 설정";
         this.lblTree3.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
         this.lblTree2.BackColor = global::System.Drawing.Color.Transparent;
         this.lblTree2.Location = new global::System.Drawing.Point(142, 45);
         this.lblTree2.Name = "lblTree2";
         this.lblTree2.Size = new global::System.Drawing.Size(110, 12);
         this.lblTree2.TabIndex = 0;
         this.lblTree2.Text = "#타임존 확인";
         this.lblTree2.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
         this.lblTree1.BackColor = global::System.Drawing.Color.Transparent;
         this.lblTree1.Location = new global::System.Drawing.Point(10, 45);
         this.lblTree1.Name = "lblTree1";
         this.lblTree1.Size = new global::System.Drawing.Size(110, 12);
         this.lblTree1.TabIndex = 0;
         this.lblTree1.Text = "#단말기 선택";
         this.lblTree1.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
         this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
         this.ClientSize = new global::System.Drawing.Size(708, 555);
         this.Controls.Add(btnFinish);
         this.Controls.Add(btnNext);
         this.Controls.Add(btnBefore);
         this.Controls.Add(btnCancel);
         this.Controls.Add(panel2);
         this.Controls.Add(pnlPage);
         this.Controls.Add(pnlStatus);
         this.Font = new global::System.Drawing.Font("굴림", 9f);
         this.ForeColor = global::System.Drawing.SystemColors.ControlText;
         this.Name = nameof (WizardAccessFm);
         this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "WizardAccessFm";
         this.Controls.SetChildIndex(pnlStatus, 0);
         this.Controls.SetChildIndex(pnlPage, 0);
         this.Controls.SetChildIndex(panel2, 0);
         this.Controls.SetChildIndex(btnCancel, 0);
         this.Controls.SetChildIndex(btnBefore, 0);
         this.Controls.SetChildIndex(btnNext, 0);
         this.Controls.SetChildIndex(btnFinish, 0);
         this.panel2.ResumeLayout(false);
         this.panel3.ResumeLayout(false);
         this.panel3.PerformLayout();
         this.pnlStatus.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      /// <summary>
      /// Handler type for onAccessTimeUpdate, which passes the saved time code and name.
      /// </summary>
      public delegate void AccessTimeDelegate(string code, string name);

      /// <summary>
      /// Handler type for onAccesAreaUpdate. For example, the time text "0001 - Office" gives the
      /// remark "0001 : Office".
      /// </summary>
      public delegate void AccessAreaDelegate(string code, string name, string remark);

      /// <summary>
      /// Handler type for onAccessGroupUpdate, whose remark is the group code followed by a comma.
      /// </summary>
      public delegate void AccessGroupDelegate(string code, string name, string remark);

      /// <summary>
      /// The values 0 to 4 are used as indices into m_pages and cast back from them, so this order
      /// must match the array built in the constructor.
      /// </summary>
      private enum SelectedPageIndex
      {
         SetAccTerminal,
         SetTimezone,
         SetAccTime,
         SetAccGroup,
         /// <summary>
         /// The last step. Next is disabled here, and the Finish button saves.
         /// </summary>
         Finish,
      }
   }
#pragma warning restore 108, 114
}
