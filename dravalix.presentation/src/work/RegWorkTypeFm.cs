/*
 * Edits rotating work types in a Windows Forms dialog. The left list shows cached codes, and
 * choosing one loads that record from the database into the WD property. WD then drives the
 * holiday combos, the base day, the cycle length and a per-day shift grid. Register and Modify
 * validate the inputs, assemble a clone of WD through GetWorkTypeValue and write every tWorkType
 * column in one call. Delete runs a manual transaction that first moves affected employees to
 * "****" and then removes the row. All database access goes through the shared
 * SocketManager.UDBClient, and each fetch sequence here ends with dbFetchEnd before the client is
 * used again.
 */
namespace dravalix.presentation.view.work
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using dravalix.common;
    using dravalix.common.work;
    using dravalix.controls;
    using dravalix.datamodel;
    using dravalix.socket;
    using dravalix.socket.client;

    /// <summary>
    /// Form for registering, modifying and deleting rotating work types. Each save writes the
    /// database row first; the cache, list view, audit log and client broadcast follow only on
    /// success.
    /// </summary>
    public class RegWorkTypeFm : BasicStyle3Fm
    {
        private ColorButton btnClose;
        private ColorButton btnDelete;
        private Button btnDetailWorkTime1;
        private Button btnDetailWorkTime2;
        private Button btnDetailWorkTime3;
        private Button btnDetailWorkTime4;
        private Button btnDetailWorkTime5;
        private Button btnDetailWorkTime6;
        private ColorButton btnModify;
        private ColorButton btnRegist;
        private ComboBox cbbHolidayCode;
        private ComboBox cbbHolidayShift;
        /// <summary>
        /// Filled in the constructor with 30 entries. Its SelectedIndex plus one is the cycle
        /// length read by both grid builders and by GetWorkTypeValue. The entry text itself is
        /// never read back.
        /// </summary>
        private ComboBox cbbSpinCount;
        private IContainer components;
        private ColumnHeader col_code;
        private ColumnHeader col_date;
        private ColumnHeader col_input;
        private ColumnHeader col_name;
        private ColumnHeader col_specify;
        private ColumnHeader col_yoil;
        private DateTimePicker dtpBasicDay;
        private GroupBox grbDetailWorkTime;
        private GroupBox grbInputInfo;
        private GroupBox grbSetHoliday;
        private GroupBox grbSetSchedule;
        private Label lblBasicDay;
        private Label lblCode;
        private Label lblHolidayCode;
        private Label lblHolidayShift;
        private Label lblName;
        private Label lblSpinCount;
        private ListView lsvData;
        /// <summary>
        /// Holds one row per cycle day. Column 2 holds "code : name" text chosen from a drop-down
        /// cell, and column 3 holds a typed shift code. The constructor sets up both cells.
        /// </summary>
        private ListViewEx lsvSchedule;
        private TextBox txtName;
        /// <summary>
        /// Its text is the key for every lookup in lsvData, the WorkTypeInfo cache and the where
        /// clauses. The designer limits typing to 4 characters.
        /// </summary>
        private TextBox txtCode;
        /// <summary>
        /// Receives an error line when a tWorkType or tEmploye write fails. Successful saves are
        /// recorded through the audit log instead.
        /// </summary>
        private LogManager log = new LogManager(LogType.Manager);
        /// <summary>
        /// Raised only from a successful delete, once per affected employee, with DB_UPDATE and the
        /// employee UID.
        /// </summary>
        public event UpdateDelegate onUpdate;

        /// <summary>
        /// The order matters. InitializeComponent creates the controls and wires their handlers.
        /// The schedule cells and spin-count entries come next. RefreshData runs last because its
        /// assignments raise those handlers and read the spin-count entries.
        /// </summary>
        public RegWorkTypeFm()
        {
            this.InitializeComponent();
            this.lsvSchedule.AddSubItem = true;
            StringCollection list = new StringCollection();
            // The shift drop-down is filled only here, from the WorkShiftInfo cache. Unlike the
            // two holiday combos, RefreshData does not reload it. A shift added while the form is
            // open can still be entered as a typed code in column 3, because GetWorkTypeValue
            // looks typed codes up in the cache at save time.
            foreach (dravalix.datamodel.CodeName name in SystemConfig.WorkShiftInfo.GetCodeNames())
            {
                list.Add(Common.GetCodeNameString(name));
            }
            // Column 2 offers the shift list as a drop-down in "code : name" form. Column 3
            // accepts a typed shift code instead.
            this.lsvSchedule.AddComboBoxCell(-1, 2, list, ListViewEx.SubItemType.COMBOBOX_STRING);
            this.lsvSchedule.AddEditableCell(-1, 3);
            // Builds exactly 30 entries, which fixes the cycle length at 1 to 30 days. Index i
            // corresponds to i + 1 days.
            for (int i = 1; i <= 30; i++)
            {
                // Each entry is the day count followed by the localized day word. Only the entry's
                // index is used afterwards.
                string str = string.Format("{0} {1}", i, MultiLanguage.GetText(MultiLanUnique.TDC_DATE));
                this.cbbSpinCount.Items.Add(str);
            }
            // The list view is filled from the cache, not the database. The designer sets
            // Ascending sorting, so the indices returned by GetItemIndex refer to sorted
            // positions, not insertion order.
            foreach (dravalix.datamodel.CodeName name2 in SystemConfig.WorkTypeInfo.GetCodeNames())
            {
                // "****" is the value given to employees without a work type, so it is never
                // listed as an editable work type.
                if (name2.Code != "****")
                {
                    ListViewItem item = new ListViewItem(name2.Code);
                    item.SubItems.Add(name2.Name);
                    this.lsvData.Items.Add(item);
                }
            }
            // This call sets WD before any handler or detail button can read it. It depends on
            // cbbSpinCount already holding its 30 entries, because it selects index SpinCount - 1.
            this.RefreshData("");
        }

        /// <summary>
        /// Checks run in a fixed order: the reserved code "****", then code length and format, then
        /// a non-empty name. Focus moves to the failing field.
        /// </summary>
        private bool CheckValidation()
        {
            // The reserved code is tested first, so it gets its own message whatever the format
            // check below would report.
            if (this.txtCode.Text == "****")
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_MSG_DEFAULTCODE));
                this.txtCode.Focus();
                return false;
            }
            // The code is checked as the string code type here. Typed shift codes in
            // GetWorkTypeValue are checked as the integer type.
            if ((this.txtCode.Text.Length > 30) || !Common.IsRightCode(this.txtCode.Text, Common.ENUM_CODE_TYPE.TYPE_STR))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_CODEINVALID));
                this.txtCode.Focus();
                return false;
            }
            // Only emptiness is tested, so a name made only of spaces passes. Typed length is
            // bounded by the designer's MaxLength of 30.
            if (this.txtName.Text.Length == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_NAME));
                this.txtName.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the grid for the current base day and cycle length with every day set to the
        /// placeholder. Unlike cbbSpinCount_SelectedIndexChanged, it ignores WD.ShiftCode, so
        /// changing the base day clears the assignments shown. WD itself is untouched.
        /// </summary>
        private void ChangeSetValue()
        {
            // Clearing first leaves the grid with exactly SelectedIndex + 1 rows. With no
            // selection the index is -1, so the loop runs zero times and the grid stays empty.
            // That is the case the first time RefreshData sets the base day, because the spin
            // count is selected only after it.
            this.lsvSchedule.Items.Clear();
            DateTime time = this.dtpBasicDay.Value;
            int day = 0;
            while (day < (this.cbbSpinCount.SelectedIndex + 1))
            {
                // The date column uses yyyy-MM-dd, the picker's custom format. Only columns 2 and
                // 3 are read back when saving.
                ListViewItem item = new ListViewItem(time.ToString("yyyy-MM-dd"));
                // A WorkUtil is created for each row only to turn the DayOfWeek number (0 for
                // Sunday through 6 for Saturday) into display text.
                WorkUtil util = new WorkUtil();
                item.SubItems.Add(util.GetDayofWeekString((int) time.DayOfWeek));
                // This "** : …" placeholder is exactly what GetWorkTypeValue rejects as "no shift
                // chosen".
                string text = string.Format("{0} : {1}", "**", MultiLanguage.GetText(MultiLanUnique.TDC_NONE_DEFINE));
                item.SubItems.Add(text);
                item.SubItems.Add("");
                this.lsvSchedule.Items.Add(item);
                // Each row advances one calendar day. For example, a seven-day cycle whose base
                // day is a Monday lists Monday through Sunday.
                time = time.AddDays(1.0);
                day++;
            }
        }

        /// <summary>
        /// Any change to the base day, including the one made by RefreshData, resets the grid
        /// through ChangeSetValue.
        /// </summary>
        private void dtpBasicDay_ValueChanged(object sender, EventArgs e)
        {
            // During RefreshData this fires before the spin-count selection is updated. The grid
            // it builds uses the previous cycle length, and the direct call at the end of
            // RefreshData then replaces it. The event fires only when the picker's value actually
            // changes.
            this.ChangeSetValue();
        }

        /// <summary>
        /// Releases the components container when disposing, then lets the base form dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the record to save from the controls on top of a clone of WD. On failure it shows
        /// a message, selects the offending row and returns false with wd only partly filled. Both
        /// callers then abort without writing. It also rewrites grid cells, so calling it changes
        /// what the grid shows even when it fails.
        /// </summary>
        private bool GetWorkTypeValue(out dravalix.datamodel.WorkData wd)
        {
            wd = new dravalix.datamodel.WorkData();
            // Starting from a clone of WD carries over the six WT/ST detail pairs set through the
            // detail dialogs. Only the holiday, base day, cycle and shift fields below are
            // overwritten.
            wd = this.WD.Clone();
            // Keeps the first four characters of the "code : name" entry, the holiday code. This
            // needs a selected entry at least four characters long, and it must agree with the
            // fixed length of 4 written for C_HoliCode.
            wd.HoliCode = this.cbbHolidayCode.Text.Remove(4);
            // Keeps the two-character shift code, matching the fixed length of 2 written for
            // C_HoliShift.
            wd.HoliShift = this.cbbHolidayShift.Text.Remove(2);
            // Stored as eight digits with no separators. RefreshData turns this back into the
            // picker format with two Insert calls.
            wd.BasicDay = this.dtpBasicDay.Value.ToString("yyyyMMdd");
            // Combo index 0 stands for a one-day cycle, so SpinCount runs from 1 to 30.
            wd.SpinCount = this.cbbSpinCount.SelectedIndex + 1;
            // ShiftCode is rebuilt from scratch from the grid. Whatever the clone of WD held is
            // discarded.
            wd.ShiftCode = "";
            for (int i = 0; i < this.lsvSchedule.Items.Count; i++)
            {
                // A code typed into column 3 takes precedence over the drop-down choice in column
                // 2. A valid code is copied into column 2 in display form and column 3 is cleared,
                // so the second loop only ever reads column 2. Rows already converted stay
                // converted even if a later row fails.
                string text = this.lsvSchedule.Items[i].SubItems[3].Text;
                // Whitespace is not trimmed. A cell holding only spaces counts as typed input and
                // goes through the checks below.
                if (!string.IsNullOrEmpty(text))
                {
                    // Typed codes must pass the integer-code check before the lookup. A failure
                    // selects the offending row and aborts the save.
                    if (!Common.IsRightCode(text, Common.ENUM_CODE_TYPE.TYPE_INT))
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_SHIFT));
                        this.lsvSchedule.Focus();
                        this.lsvSchedule.Items[i].Selected = true;
                        return false;
                    }
                    // Converts the typed code into the same "code : name" display form the
                    // drop-down uses. This lets the second loop treat typed and chosen rows alike
                    // by slicing the first two characters.
                    string codeNameString = Common.GetCodeNameString(SystemConfig.WorkShiftInfo, text);
                    // An empty result means the typed code is not a known shift.
                    if (codeNameString == "")
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_SHIFT));
                        this.lsvSchedule.Focus();
                        this.lsvSchedule.Items[i].Selected = true;
                        return false;
                    }
                    this.lsvSchedule.Items[i].SubItems[2].Text = codeNameString;
                    this.lsvSchedule.Items[i].SubItems[3].Text = "";
                }
            }
            // This loop starts only after every typed cell has been converted, so each row is
            // checked in its final form. A seven-day cycle appends seven two-character codes,
            // giving a 14-character ShiftCode.
            for (int j = 0; j < this.lsvSchedule.Items.Count; j++)
            {
                // Column 2 now holds a drop-down choice, a converted typed code, or the "**"
                // placeholder left by a grid rebuild.
                string rowText = this.lsvSchedule.Items[j].SubItems[2].Text;
                // The length check must come before Remove(2), which throws on text shorter than
                // two characters. A row still starting with "**" has no shift assigned, and the
                // whole save is refused with that row selected.
                if ((rowText.Length < 2) || (rowText.Remove(2) == "**"))
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_SHIFT));
                    this.lsvSchedule.Focus();
                    this.lsvSchedule.Items[j].Selected = true;
                    return false;
                }
                // ShiftCode is built by concatenating the first two characters of each row's "code
                // : name" text. Shift codes must therefore be exactly two characters, and rows are
                // read in day order from the base day. For example, rows "01 : …", "03 : …" and
                // "01 : …" produce "010301".
                wd.ShiftCode = wd.ShiftCode + rowText.Remove(2);
            }
            // On success, ShiftCode has 2 × SpinCount characters, because every grid rebuild
            // creates exactly SelectedIndex + 1 rows and SpinCount is that same number.
            return true;
        }

        /// <summary>
        /// Fills a combo with "code : name" entries from table tName. GetIndexToCombo and the
        /// Remove calls in GetWorkTypeValue depend on that format. The first call opens the fetch,
        /// and each dbFetchGet returning 0 delivers a row into the same reused buffers. Any other
        /// status ends the loop.
        /// </summary>
        private bool GetCodeNameToCombo(ComboBox pWnd, string tName, string wh, bool bReset)
        {
            // With bReset false, entries are appended to whatever the combo already holds.
            // RefreshData always passes true, so each refresh starts from an empty list.
            if (bReset)
            {
                pWnd.Items.Clear();
            }
            // Both value buffers are 31 bytes, and that size is passed to the fetch with each
            // buffer. Each four-byte length array sits alongside its buffer.
            byte[] codeBuf = new byte[0x1f];
            byte[] nameBuf = new byte[0x1f];
            byte[] codeLen = new byte[4];
            byte[] nameLen = new byte[4];
            try
            {
                // The count 2 matches the two four-element column entries in the array, c_code
                // then c_name. The buffers are handed over once here and are refilled by every
                // later dbFetchGet. The wh text is passed through unchanged as the filter, and
                // both callers pass an empty string.
                byte ret = SocketManager.UDBClient.dbFetchRead(tName, 2, wh, new object[] { "c_code", UDBClient.DefColType.COL_CHAR, codeBuf, codeBuf.Length, codeLen, "c_name", UDBClient.DefColType.COL_VCHAR, nameBuf, nameBuf.Length, nameLen });
                while (ret == 0)
                {
                    ret = SocketManager.UDBClient.dbFetchGet();
                    if (ret == 0)
                    {
                        // The byte count for each column comes back in the four-byte length
                        // codeBuf, so only that part of the 31-byte codeBuf is decoded.
                        string code = Common.GetString(codeBuf, 0, BitConverter.ToInt32(codeLen, 0));
                        string name = Common.GetString(nameBuf, 0, BitConverter.ToInt32(nameLen, 0));
                        pWnd.Items.Add(string.Format("{0} : {1}", code, name));
                    }
                }
            }
            finally
            {
                // The fetch is ended even if reading throws, so the next fetch on the shared
                // client starts clean.
                SocketManager.UDBClient.dbFetchEnd();
            }
            // The result is true even when the fetch fails or yields no rows. Both callers ignore
            // it. An empty combo then makes GetIndexToCombo return -1.
            return true;
        }

        /// <summary>
        /// Matches on the text before the first ':', trimmed. It returns -1 when no entry matches.
        /// </summary>
        private int GetIndexToCombo(ComboBox pWnd, string code)
        {
            // A linear scan, so the first matching entry wins if two share a code. For example,
            // "01 : …" splits at its first ':' into "01 ", which trims to "01". A code that itself
            // contains ':' can never match.
            for (int i = 0; i < pWnd.Items.Count; i++)
            {
                if (((string) pWnd.Items[i]).Split(new char[] { ':' })[0].Trim() == code)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns -1 when the code is not in the list view. Register and modify use this as their
        /// existence check, rather than querying the database.
        /// </summary>
        private int GetItemIndex(string code)
        {
            // The comparison is exact and case-sensitive, because string equality in C# is
            // ordinal. "ab" and "AB" are therefore different codes here.
            for (int i = 0; i < this.lsvData.Items.Count; i++)
            {
                if (this.lsvData.Items[i].SubItems[0].Text == code)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Designer-generated layout. Besides positions and captions, it wires the handlers,
        /// including dtpBasicDay.ValueChanged and cbbSpinCount.SelectedIndexChanged. From then on,
        /// any assignment to those two controls in code runs a grid rebuild. cbbSpinCount is
        /// created here with no items, and the constructor fills it afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.lsvData = new ListView();
            this.col_code = new ColumnHeader();
            this.col_name = new ColumnHeader();
            this.grbInputInfo = new GroupBox();
            this.lblName = new Label();
            this.lblCode = new Label();
            this.txtName = new TextBox();
            this.txtCode = new TextBox();
            this.grbSetHoliday = new GroupBox();
            this.lblHolidayShift = new Label();
            this.lblHolidayCode = new Label();
            this.cbbHolidayShift = new ComboBox();
            this.cbbHolidayCode = new ComboBox();
            this.grbSetSchedule = new GroupBox();
            this.lblSpinCount = new Label();
            this.lblBasicDay = new Label();
            this.cbbSpinCount = new ComboBox();
            this.dtpBasicDay = new DateTimePicker();
            this.lsvSchedule = new ListViewEx();
            this.col_date = new ColumnHeader();
            this.col_yoil = new ColumnHeader();
            this.col_specify = new ColumnHeader();
            this.col_input = new ColumnHeader();
            this.grbDetailWorkTime = new GroupBox();
            this.btnDetailWorkTime6 = new Button();
            this.btnDetailWorkTime5 = new Button();
            this.btnDetailWorkTime4 = new Button();
            this.btnDetailWorkTime3 = new Button();
            this.btnDetailWorkTime2 = new Button();
            this.btnDetailWorkTime1 = new Button();
            this.btnDelete = new ColorButton();
            this.btnClose = new ColorButton();
            this.btnModify = new ColorButton();
            this.btnRegist = new ColorButton();
            this.grbInputInfo.SuspendLayout();
            this.grbSetHoliday.SuspendLayout();
            this.grbSetSchedule.SuspendLayout();
            this.grbDetailWorkTime.SuspendLayout();
            base.SuspendLayout();
            this.lsvData.Columns.AddRange(new ColumnHeader[] { this.col_code, this.col_name });
            this.lsvData.FullRowSelect = true;
            this.lsvData.GridLines = true;
            this.lsvData.Location = new Point(40, 0x7d);
            this.lsvData.Name = "lsvData";
            this.lsvData.Size = new Size(0xcc, 0xda);
            this.lsvData.Sorting = SortOrder.Ascending;
            this.lsvData.TabIndex = 8;
            this.lsvData.UseCompatibleStateImageBehavior = false;
            this.lsvData.View = View.Details;
            this.lsvData.SelectedIndexChanged += new EventHandler(this.lsvData_SelectedIndexChanged);
            this.col_code.Width = 0x41;
            this.col_name.Width = 0x6b;
            this.grbInputInfo.Controls.Add(this.lblName);
            this.grbInputInfo.Controls.Add(this.lblCode);
            this.grbInputInfo.Controls.Add(this.txtName);
            this.grbInputInfo.Controls.Add(this.txtCode);
            this.grbInputInfo.Location = new Point(250, 0x7d);
            this.grbInputInfo.Name = "grbInputInfo";
            this.grbInputInfo.Size = new Size(0x16b, 0x36);
            this.grbInputInfo.TabIndex = 9;
            this.grbInputInfo.TabStop = false;
            this.grbInputInfo.Text = "#입력 정보";
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(0xc1, 0x17);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(0x23, 12);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "#이름";
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new Point(6, 0x17);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new Size(0x23, 12);
            this.lblCode.TabIndex = 1;
            this.lblCode.Text = "#코드";
            this.txtName.Location = new Point(0x101, 20);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(100, 0x15);
            this.txtName.TabIndex = 1;
            this.txtCode.Location = new Point(0x49, 20);
            this.txtCode.MaxLength = 4;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(100, 0x15);
            this.txtCode.TabIndex = 0;
            this.grbSetHoliday.Controls.Add(this.lblHolidayShift);
            this.grbSetHoliday.Controls.Add(this.lblHolidayCode);
            this.grbSetHoliday.Controls.Add(this.cbbHolidayShift);
            this.grbSetHoliday.Controls.Add(this.cbbHolidayCode);
            this.grbSetHoliday.Location = new Point(250, 0xb9);
            this.grbSetHoliday.Name = "grbSetHoliday";
            this.grbSetHoliday.Size = new Size(0x16b, 0x4d);
            this.grbSetHoliday.TabIndex = 10;
            this.grbSetHoliday.TabStop = false;
            this.grbSetHoliday.Text = "#적용 공휴일";
            this.lblHolidayShift.AutoSize = true;
            this.lblHolidayShift.Location = new Point(8, 0x31);
            this.lblHolidayShift.Name = "lblHolidayShift";
            this.lblHolidayShift.Size = new Size(0x67, 12);
            this.lblHolidayShift.TabIndex = 1;
            this.lblHolidayShift.Text = "#공휴일 적용 근무";
            this.lblHolidayCode.AutoSize = true;
            this.lblHolidayCode.Location = new Point(8, 0x1b);
            this.lblHolidayCode.Name = "lblHolidayCode";
            this.lblHolidayCode.Size = new Size(0x67, 12);
            this.lblHolidayCode.TabIndex = 1;
            this.lblHolidayCode.Text = "#적용 공휴일 코드";
            this.cbbHolidayShift.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbHolidayShift.FlatStyle = FlatStyle.Flat;
            this.cbbHolidayShift.FormattingEnabled = true;
            this.cbbHolidayShift.Location = new Point(140, 0x2e);
            this.cbbHolidayShift.Name = "cbbHolidayShift";
            this.cbbHolidayShift.Size = new Size(0xd9, 20);
            this.cbbHolidayShift.TabIndex = 3;
            this.cbbHolidayCode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbHolidayCode.FlatStyle = FlatStyle.Flat;
            this.cbbHolidayCode.FormattingEnabled = true;
            this.cbbHolidayCode.Location = new Point(140, 20);
            this.cbbHolidayCode.Name = "cbbHolidayCode";
            this.cbbHolidayCode.Size = new Size(0xd9, 20);
            this.cbbHolidayCode.TabIndex = 2;
            this.grbSetSchedule.Controls.Add(this.lblSpinCount);
            this.grbSetSchedule.Controls.Add(this.lblBasicDay);
            this.grbSetSchedule.Controls.Add(this.cbbSpinCount);
            this.grbSetSchedule.Controls.Add(this.dtpBasicDay);
            this.grbSetSchedule.Controls.Add(this.lsvSchedule);
            this.grbSetSchedule.Location = new Point(250, 0x10c);
            this.grbSetSchedule.Name = "grbSetSchedule";
            this.grbSetSchedule.Size = new Size(0x16b, 0x117);
            this.grbSetSchedule.TabIndex = 11;
            this.grbSetSchedule.TabStop = false;
            this.grbSetSchedule.Text = "#근무 일정 셋팅";
            this.lblSpinCount.AutoSize = true;
            this.lblSpinCount.Location = new Point(0xc3, 0x17);
            this.lblSpinCount.Name = "lblSpinCount";
            this.lblSpinCount.Size = new Size(0x3f, 12);
            this.lblSpinCount.TabIndex = 3;
            this.lblSpinCount.Text = "#설정 일수";
            this.lblBasicDay.AutoSize = true;
            this.lblBasicDay.Location = new Point(8, 0x1a);
            this.lblBasicDay.Name = "lblBasicDay";
            this.lblBasicDay.Size = new Size(0x3f, 12);
            this.lblBasicDay.TabIndex = 3;
            this.lblBasicDay.Text = "#기준 일자";
            this.cbbSpinCount.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbSpinCount.FlatStyle = FlatStyle.Flat;
            this.cbbSpinCount.FormattingEnabled = true;
            this.cbbSpinCount.Location = new Point(0x11b, 20);
            this.cbbSpinCount.Name = "cbbSpinCount";
            this.cbbSpinCount.Size = new Size(0x4a, 20);
            this.cbbSpinCount.TabIndex = 5;
            this.cbbSpinCount.SelectedIndexChanged += new EventHandler(this.cbbSpinCount_SelectedIndexChanged);
            this.dtpBasicDay.CustomFormat = "yyyy-MM-dd";
            this.dtpBasicDay.Format = DateTimePickerFormat.Custom;
            this.dtpBasicDay.Location = new Point(0x51, 20);
            this.dtpBasicDay.Name = "dtpBasicDay";
            this.dtpBasicDay.Size = new Size(100, 0x15);
            this.dtpBasicDay.TabIndex = 4;
            this.dtpBasicDay.ValueChanged += new EventHandler(this.dtpBasicDay_ValueChanged);
            this.lsvSchedule.Columns.AddRange(new ColumnHeader[] { this.col_date, this.col_yoil, this.col_specify, this.col_input });
            this.lsvSchedule.CurRectSize = new Rectangle(0, 0, 0, 0);
            this.lsvSchedule.FullRowSelect = true;
            this.lsvSchedule.GridLinesColor = Color.White;
            this.lsvSchedule.Location = new Point(10, 0x2f);
            this.lsvSchedule.Message = null;
            this.lsvSchedule.Name = "lsvSchedule";
            this.lsvSchedule.Size = new Size(0x15b, 0xdd);
            this.lsvSchedule.SortList = false;
            this.lsvSchedule.TabIndex = 0;
            this.lsvSchedule.UseCompatibleStateImageBehavior = false;
            this.lsvSchedule.View = View.Details;
            this.col_date.Width = 0x51;
            this.col_specify.Width = 0x80;
            this.grbDetailWorkTime.Controls.Add(this.btnDetailWorkTime6);
            this.grbDetailWorkTime.Controls.Add(this.btnDetailWorkTime5);
            this.grbDetailWorkTime.Controls.Add(this.btnDetailWorkTime4);
            this.grbDetailWorkTime.Controls.Add(this.btnDetailWorkTime3);
            this.grbDetailWorkTime.Controls.Add(this.btnDetailWorkTime2);
            this.grbDetailWorkTime.Controls.Add(this.btnDetailWorkTime1);
            this.grbDetailWorkTime.Location = new Point(40, 0x15d);
            this.grbDetailWorkTime.Name = "grbDetailWorkTime";
            this.grbDetailWorkTime.Size = new Size(0xcc, 0xc6);
            this.grbDetailWorkTime.TabIndex = 12;
            this.grbDetailWorkTime.TabStop = false;
            this.grbDetailWorkTime.Text = "#근무별 처리 상세 설정";
            this.btnDetailWorkTime6.FlatStyle = FlatStyle.Flat;
            this.btnDetailWorkTime6.Location = new Point(6, 0xa2);
            this.btnDetailWorkTime6.Name = "btnDetailWorkTime6";
            this.btnDetailWorkTime6.Size = new Size(0xc0, 0x19);
            this.btnDetailWorkTime6.TabIndex = 0;
            this.btnDetailWorkTime6.Text = "#초과 근무 상세 설정";
            this.btnDetailWorkTime6.UseVisualStyleBackColor = true;
            this.btnDetailWorkTime6.Click += new EventHandler(this.btnDetailWorkTime6_Click);
            this.btnDetailWorkTime5.FlatStyle = FlatStyle.Flat;
            this.btnDetailWorkTime5.Location = new Point(6, 0x85);
            this.btnDetailWorkTime5.Name = "btnDetailWorkTime5";
            this.btnDetailWorkTime5.Size = new Size(0xc0, 0x19);
            this.btnDetailWorkTime5.TabIndex = 0;
            this.btnDetailWorkTime5.Text = "#휴일 근무 상세 설정";
            this.btnDetailWorkTime5.UseVisualStyleBackColor = true;
            this.btnDetailWorkTime5.Click += new EventHandler(this.btnDetailWorkTime5_Click);
            this.btnDetailWorkTime4.FlatStyle = FlatStyle.Flat;
            this.btnDetailWorkTime4.Location = new Point(6, 0x68);
            this.btnDetailWorkTime4.Name = "btnDetailWorkTime4";
            this.btnDetailWorkTime4.Size = new Size(0xc0, 0x19);
            this.btnDetailWorkTime4.TabIndex = 0;
            this.btnDetailWorkTime4.Text = "#야간 근무 상세 설정";
            this.btnDetailWorkTime4.UseVisualStyleBackColor = true;
            this.btnDetailWorkTime4.Click += new EventHandler(this.btnDetailWorkTime4_Click);
            this.btnDetailWorkTime3.FlatStyle = FlatStyle.Flat;
            this.btnDetailWorkTime3.Location = new Point(6, 0x4c);
            this.btnDetailWorkTime3.Name = "btnDetailWorkTime3";
            this.btnDetailWorkTime3.Size = new Size(0xc0, 0x19);
            this.btnDetailWorkTime3.TabIndex = 0;
            this.btnDetailWorkTime3.Text = "#연장 근무 상세 설정";
            this.btnDetailWorkTime3.UseVisualStyleBackColor = true;
            this.btnDetailWorkTime3.Click += new EventHandler(this.btnDetailWorkTime3_Click);
            this.btnDetailWorkTime2.FlatStyle = FlatStyle.Flat;
            this.btnDetailWorkTime2.Location = new Point(6, 0x2f);
            this.btnDetailWorkTime2.Name = "btnDetailWorkTime2";
            this.btnDetailWorkTime2.Size = new Size(0xc0, 0x19);
            this.btnDetailWorkTime2.TabIndex = 0;
            this.btnDetailWorkTime2.Text = "#조기 근무 상세 설정";
            this.btnDetailWorkTime2.UseVisualStyleBackColor = true;
            this.btnDetailWorkTime2.Click += new EventHandler(this.btnDetailWorkTime2_Click);
            this.btnDetailWorkTime1.FlatStyle = FlatStyle.Flat;
            this.btnDetailWorkTime1.Location = new Point(6, 0x12);
            this.btnDetailWorkTime1.Name = "btnDetailWorkTime1";
            this.btnDetailWorkTime1.Size = new Size(0xc0, 0x19);
            this.btnDetailWorkTime1.TabIndex = 0;
            this.btnDetailWorkTime1.Text = "#기본 근무 상세 설정";
            this.btnDetailWorkTime1.UseVisualStyleBackColor = true;
            this.btnDetailWorkTime1.Click += new EventHandler(this.btnDetailWorkTime1_Click);
            this.btnDelete.BackColor = Color.FromArgb(0x6d, 70, 0x7b);
            this.btnDelete.ButtonColor = Color.FromArgb(0x6d, 70, 0x7b);
            this.btnDelete.ButtonDownColor = Color.FromArgb(0x6d, 60, 0x7b);
            this.btnDelete.ButtonText = "#삭제";
            this.btnDelete.ButtonTextColor = Color.White;
            this.btnDelete.ButtonTextDownColor = Color.FromArgb(0x92, 200, 0x18);
            this.btnDelete.ForeColor = Color.White;
            this.btnDelete.Location = new Point(0x1bf, 0x229);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(80, 0x1b);
            this.btnDelete.TabIndex = 20;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnClose.BackColor = Color.FromArgb(0x5c, 0x5c, 0x5c);
            this.btnClose.ButtonColor = Color.FromArgb(0x5c, 0x5c, 0x5c);
            this.btnClose.ButtonDownColor = Color.FromArgb(0x5c, 0x52, 0x5c);
            this.btnClose.ButtonText = "#닫기";
            this.btnClose.ButtonTextColor = Color.White;
            this.btnClose.ButtonTextDownColor = Color.FromArgb(0x92, 200, 0x18);
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(0x215, 0x229);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(80, 0x1b);
            this.btnClose.TabIndex = 0x16;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnModify.BackColor = Color.FromArgb(0x6d, 70, 0x7b);
            this.btnModify.ButtonColor = Color.FromArgb(0x6d, 70, 0x7b);
            this.btnModify.ButtonDownColor = Color.FromArgb(0x6d, 60, 0x7b);
            this.btnModify.ButtonText = "#변경";
            this.btnModify.ButtonTextColor = Color.White;
            this.btnModify.ButtonTextDownColor = Color.FromArgb(0x92, 200, 0x18);
            this.btnModify.ForeColor = Color.White;
            this.btnModify.Location = new Point(0x169, 0x229);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new Size(80, 0x1b);
            this.btnModify.TabIndex = 0x15;
            this.btnModify.Click += new EventHandler(this.btnModify_Click);
            this.btnRegist.BackColor = Color.FromArgb(0x6d, 70, 0x7b);
            this.btnRegist.ButtonColor = Color.FromArgb(0x6d, 70, 0x7b);
            this.btnRegist.ButtonDownColor = Color.FromArgb(0x6d, 60, 0x7b);
            this.btnRegist.ButtonText = "#등록";
            this.btnRegist.ButtonTextColor = Color.White;
            this.btnRegist.ButtonTextDownColor = Color.FromArgb(0x92, 200, 0x18);
            this.btnRegist.ForeColor = Color.White;
            this.btnRegist.Location = new Point(0x113, 0x229);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new Size(80, 0x1b);
            this.btnRegist.TabIndex = 0x13;
            this.btnRegist.Click += new EventHandler(this.btnRegist_Click);
            base.AutoScaleMode = AutoScaleMode.None;
            this.BasicStyleMessage = "등록한 근무시간등록의 코드를 이용하여 순환되는 근무일에 대한 고유 형태의 근무 일정을 등록합니다.";
            this.BasicStyleTopSize = new Size(0x23d, 0x41);
            base.ClientSize = new Size(0x28d, 0x25f);
            base.Controls.Add(this.btnDelete);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnModify);
            base.Controls.Add(this.btnRegist);
            base.Controls.Add(this.lsvData);
            base.Controls.Add(this.grbInputInfo);
            base.Controls.Add(this.grbSetHoliday);
            base.Controls.Add(this.grbSetSchedule);
            base.Controls.Add(this.grbDetailWorkTime);
            this.Font = new Font("굴림", 9f);
            this.ForeColor = SystemColors.ControlText;
            base.Name = "RegWorkTypeFm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "RegWorkTypeFm";
            base.Controls.SetChildIndex(this.grbDetailWorkTime, 0);
            base.Controls.SetChildIndex(this.grbSetSchedule, 0);
            base.Controls.SetChildIndex(this.grbSetHoliday, 0);
            base.Controls.SetChildIndex(this.grbInputInfo, 0);
            base.Controls.SetChildIndex(this.lsvData, 0);
            base.Controls.SetChildIndex(this.btnRegist, 0);
            base.Controls.SetChildIndex(this.btnModify, 0);
            base.Controls.SetChildIndex(this.btnClose, 0);
            base.Controls.SetChildIndex(this.btnDelete, 0);
            this.grbInputInfo.ResumeLayout(false);
            this.grbInputInfo.PerformLayout();
            this.grbSetHoliday.ResumeLayout(false);
            this.grbSetHoliday.PerformLayout();
            this.grbSetSchedule.ResumeLayout(false);
            this.grbSetSchedule.PerformLayout();
            this.grbDetailWorkTime.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Replaces the designer's placeholder captions with text in the current language.
        /// </summary>
        public override void InitControlText()
        {
            // The base form applies its own captions first. The rest of this method only replaces
            // the captions of this form's controls with localized text.
            base.InitControlText();
            this.Text = MultiLanguage.GetText(MultiLanUnique.TDT_REG_WORK_TYPE);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_TNA_REGWORKTYPE);
            this.lblCode.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CODE);
            this.lblName.Text = MultiLanguage.GetText(MultiLanUnique.TDS_NAME);
            this.btnRegist.Text = MultiLanguage.GetText(MultiLanUnique.TDM_ADD);
            this.btnModify.Text = MultiLanguage.GetText(MultiLanUnique.TDM_MODIFY);
            this.btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.TDM_DELETE);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.TDM_CLOSE);
            this.lblHolidayCode.Text = MultiLanguage.GetText(MultiLanUnique.TDC_HOLI_CODE);
            this.lblHolidayShift.Text = MultiLanguage.GetText(MultiLanUnique.TDC_HOLI_SHIFT);
            this.lblBasicDay.Text = MultiLanguage.GetText(MultiLanUnique.TDC_BASIC_DAY);
            this.lblSpinCount.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SPIN_COUNT);
            // Each detail button joins a per-pair label with a shared detail suffix. That text
            // also becomes the title of the detail dialog opened by the same button.
            this.btnDetailWorkTime1.Text = string.Format("{0} {1}", MultiLanguage.GetText(MultiLanUnique.TDC_WT1TIME), MultiLanguage.GetText(MultiLanUnique.TDC_DETAIL));
            this.btnDetailWorkTime2.Text = string.Format("{0} {1}", MultiLanguage.GetText(MultiLanUnique.TDC_WT2TIME), MultiLanguage.GetText(MultiLanUnique.TDC_DETAIL));
            this.btnDetailWorkTime3.Text = string.Format("{0} {1}", MultiLanguage.GetText(MultiLanUnique.TDC_WT3TIME), MultiLanguage.GetText(MultiLanUnique.TDC_DETAIL));
            this.btnDetailWorkTime4.Text = string.Format("{0} {1}", MultiLanguage.GetText(MultiLanUnique.TDC_WT4TIME), MultiLanguage.GetText(MultiLanUnique.TDC_DETAIL));
            this.btnDetailWorkTime5.Text = string.Format("{0} {1}", MultiLanguage.GetText(MultiLanUnique.TDC_WT5TIME), MultiLanguage.GetText(MultiLanUnique.TDC_DETAIL));
            this.btnDetailWorkTime6.Text = string.Format("{0} {1}", MultiLanguage.GetText(MultiLanUnique.TDC_WT6TIME), MultiLanguage.GetText(MultiLanUnique.TDC_DETAIL));
            this.grbInputInfo.Text = MultiLanguage.GetText(MultiLanUnique.TDS_INPUTINFO);
            this.grbSetHoliday.Text = MultiLanguage.GetText(MultiLanUnique.TDC_HOLIDAYINFO);
            this.grbSetSchedule.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SET_SCHEDULE);
            this.grbDetailWorkTime.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DETAIL_WORKTIME);
            this.col_code.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CODE);
            this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.TDS_NAME);
            this.col_date.Text = MultiLanguage.GetText(MultiLanUnique.TDC_WORKDATE);
            this.col_yoil.Text = MultiLanguage.GetText(MultiLanUnique.TDC_DAYOFWEEK);
            this.col_specify.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SET_SHIFT);
            this.col_input.Text = MultiLanguage.GetText(MultiLanUnique.TDC_DIRECT_INPUT);
        }

        /// <summary>
        /// After the base form chooses its font, that font is copied to the form, the group boxes
        /// named here and the four action buttons. The buttons take this.Font after it has been set
        /// from base.Font, so both sources hold the same value.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();
            this.Font = base.Font;
            this.grbInputInfo.Font = base.Font;
            this.grbDetailWorkTime.Font = base.Font;
            this.grbSetSchedule.Font = base.Font;
            this.btnRegist.Font = this.Font;
            this.btnModify.Font = this.Font;
            this.btnDelete.Font = this.Font;
            this.btnClose.Font = this.Font;
        }

        /// <summary>
        /// SelectedIndexChanged also fires when the selection is cleared, which is why the count is
        /// checked.
        /// </summary>
        private void lsvData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loading a record replaces WD. Detail edits made through the dialogs but not yet
            // saved are lost when another row is selected.
            if (this.lsvData.SelectedItems.Count >= 1)
            {
                // The code is taken from column 0 of the first selected row. If several rows are
                // selected, only that one is loaded.
                this.RefreshData(this.lsvData.SelectedItems[0].SubItems[0].Text);
            }
        }

        /// <summary>
        /// Loads the editor for a code, or resets it to a new record when the code is null or
        /// empty. Callers are the constructor, list selection and a successful register.
        /// </summary>
        private void RefreshData(string code)
        {
            // Both combos are reloaded on every refresh, so holidays and shifts added elsewhere
            // appear. This has to happen before the selections below are set.
            this.GetCodeNameToCombo(this.cbbHolidayCode, "cHoliday", "", true);
            this.GetCodeNameToCombo(this.cbbHolidayShift, "wWorkShift", "", true);
            // An empty code starts a new record with defaults: a seven-day cycle, holiday code
            // "****", holiday shift "**", and identical limits for all six WT/ST pairs.
            if (string.IsNullOrEmpty(code))
            {
                this.txtCode.Text = "";
                this.txtName.Text = "";
                // A new record keeps WorkData's default ShiftCode.
                // cbbSpinCount_SelectedIndexChanged treats a null or short ShiftCode as unassigned
                // days, so a new record starts with every day showing the placeholder.
                this.WD = new dravalix.datamodel.WorkData();
                // The base day defaults to today, taken from the local clock.
                this.WD.BasicDay = DateTime.Now.ToString("yyyyMMdd");
                this.WD.SpinCount = 7;
                this.WD.HoliCode = "****";
                this.WD.HoliShift = "**";
                this.WD.WT1 = new WorkTimeDetail();
                this.WD.WT1.Unit = 0;
                this.WD.WT1.AddTime = 0;
                this.WD.WT1.AddCondi = 0;
                this.WD.WT1.DelTime = 0;
                this.WD.WT1.DelCondi = 0;
                this.WD.WT1.Min = 0;
                this.WD.WT1.Max = 0x1734;
                this.WD.WT1.Rate = 100;
                this.WD.ST1 = new SumTimeDetail();
                this.WD.ST1.AddTime = 0;
                this.WD.ST1.AddCondi = 0;
                this.WD.ST1.DelTime = 0;
                this.WD.ST1.DelCondi = 0;
                this.WD.ST1.Min = 0;
                this.WD.ST1.Max = 0xea24;
                this.WD.ST1.Trans = 0;
                this.WD.WT2 = new WorkTimeDetail();
                this.WD.WT2.Unit = 0;
                this.WD.WT2.AddTime = 0;
                this.WD.WT2.AddCondi = 0;
                this.WD.WT2.DelTime = 0;
                this.WD.WT2.DelCondi = 0;
                this.WD.WT2.Min = 0;
                this.WD.WT2.Max = 0x1734;
                this.WD.WT2.Rate = 100;
                this.WD.ST2 = new SumTimeDetail();
                this.WD.ST2.AddTime = 0;
                this.WD.ST2.AddCondi = 0;
                this.WD.ST2.DelTime = 0;
                this.WD.ST2.DelCondi = 0;
                this.WD.ST2.Min = 0;
                this.WD.ST2.Max = 0xea24;
                this.WD.ST2.Trans = 0;
                this.WD.WT3 = new WorkTimeDetail();
                this.WD.WT3.Unit = 0;
                this.WD.WT3.AddTime = 0;
                this.WD.WT3.AddCondi = 0;
                this.WD.WT3.DelTime = 0;
                this.WD.WT3.DelCondi = 0;
                this.WD.WT3.Min = 0;
                this.WD.WT3.Max = 0x1734;
                this.WD.WT3.Rate = 100;
                this.WD.ST3 = new SumTimeDetail();
                this.WD.ST3.AddTime = 0;
                this.WD.ST3.AddCondi = 0;
                this.WD.ST3.DelTime = 0;
                this.WD.ST3.DelCondi = 0;
                this.WD.ST3.Min = 0;
                this.WD.ST3.Max = 0xea24;
                this.WD.ST3.Trans = 0;
                this.WD.WT4 = new WorkTimeDetail();
                this.WD.WT4.Unit = 0;
                this.WD.WT4.AddTime = 0;
                this.WD.WT4.AddCondi = 0;
                this.WD.WT4.DelTime = 0;
                this.WD.WT4.DelCondi = 0;
                this.WD.WT4.Min = 0;
                this.WD.WT4.Max = 0x1734;
                this.WD.WT4.Rate = 100;
                this.WD.ST4 = new SumTimeDetail();
                this.WD.ST4.AddTime = 0;
                this.WD.ST4.AddCondi = 0;
                this.WD.ST4.DelTime = 0;
                this.WD.ST4.DelCondi = 0;
                this.WD.ST4.Min = 0;
                this.WD.ST4.Max = 0xea24;
                this.WD.ST4.Trans = 0;
                this.WD.WT5 = new WorkTimeDetail();
                this.WD.WT5.Unit = 0;
                this.WD.WT5.AddTime = 0;
                this.WD.WT5.AddCondi = 0;
                this.WD.WT5.DelTime = 0;
                this.WD.WT5.DelCondi = 0;
                this.WD.WT5.Min = 0;
                this.WD.WT5.Max = 0x1734;
                this.WD.WT5.Rate = 100;
                this.WD.ST5 = new SumTimeDetail();
                this.WD.ST5.AddTime = 0;
                this.WD.ST5.AddCondi = 0;
                this.WD.ST5.DelTime = 0;
                this.WD.ST5.DelCondi = 0;
                this.WD.ST5.Min = 0;
                this.WD.ST5.Max = 0xea24;
                this.WD.ST5.Trans = 0;
                this.WD.WT6 = new WorkTimeDetail();
                this.WD.WT6.Unit = 0;
                this.WD.WT6.AddTime = 0;
                this.WD.WT6.AddCondi = 0;
                this.WD.WT6.DelTime = 0;
                this.WD.WT6.DelCondi = 0;
                this.WD.WT6.Min = 0;
                this.WD.WT6.Max = 0x1734;
                this.WD.WT6.Rate = 100;
                this.WD.ST6 = new SumTimeDetail();
                this.WD.ST6.AddTime = 0;
                this.WD.ST6.AddCondi = 0;
                this.WD.ST6.DelTime = 0;
                this.WD.ST6.DelCondi = 0;
                this.WD.ST6.Min = 0;
                this.WD.ST6.Max = 0xea24;
                this.WD.ST6.Trans = 0;
            }
            else
            {
                // The cache is consulted only to detect a stale list entry. The values shown come
                // from the database read below.
                dravalix.datamodel.CodeName workType = SystemConfig.WorkTypeInfo.GetCodeName(code);
                // A code missing from the cache is dropped from both the cache and the list view.
                // The code came from a selected list row, so that row exists.
                if (workType == null)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_NONE_CODE));
                    SystemConfig.WorkTypeInfo.Remove(code);
                    int itemIndex = this.GetItemIndex(code);
                    this.lsvData.Items.RemoveAt(itemIndex);
                    return;
                }
                DBFunction dbFunction = new DBFunction();
                // Data is reloaded from the database rather than taken from the cached entry.
                workType = dbFunction.GetWorkType(code);
                this.txtCode.Text = code;
                this.txtName.Text = workType.Name;
                // The form edits the ExInfo object returned by GetWorkType. It must be a WorkData.
                this.WD = (dravalix.datamodel.WorkData) workType.ExInfo;
            }
            // GetIndexToCombo returns -1 for an unknown code, which leaves the combo with no
            // selection. GetWorkTypeValue then cannot extract a code from it.
            this.cbbHolidayCode.SelectedIndex = this.GetIndexToCombo(this.cbbHolidayCode, this.WD.HoliCode);
            this.cbbHolidayShift.SelectedIndex = this.GetIndexToCombo(this.cbbHolidayShift, this.WD.HoliShift);
            // BasicDay is stored as yyyyMMdd. Inserting at position 6 first keeps position 4
            // unchanged, giving yyyy-MM-dd for the picker.
            this.dtpBasicDay.Text = this.WD.BasicDay.Insert(6, "-").Insert(4, "-");
            // A SpinCount outside 1 to 30 has no matching combo index.
            this.cbbSpinCount.SelectedIndex = this.WD.SpinCount - 1;
            // The handler is called directly because assigning the same SelectedIndex raises no
            // SelectedIndexChanged event. It must run last: setting dtpBasicDay above can rebuild
            // the grid with placeholders, and this call rebuilds it from WD.ShiftCode.
            this.cbbSpinCount_SelectedIndexChanged(this, new EventArgs());
        }

        /// <summary>
        /// Deletes the work type named in txtCode after confirmation. The code must be present in
        /// lsvData, and the confirmation proceeds on any result other than Cancel.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // "****" is the value assigned to employees with no work type, so it can never be
            // deleted as a work type.
            if (this.txtCode.Text == "****")
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_MSG_DEFAULTCODE));
                this.txtCode.Focus();
            }
            else
            {
                // The index is taken before the database work and reused for RemoveAt on success.
                // Nothing in between changes lsvData, so it still points at the same row.
                int itemIndex = this.GetItemIndex(this.txtCode.Text);
                if (itemIndex < 0)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_NONE_CODE));
                    this.txtCode.Focus();
                }
                else if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_CONF_DELETE), "", MessageBoxButtons.OKCancel) != DialogResult.Cancel)
                {
                    // Starts true. Any failing step sets it false, but the later steps still run,
                    // so the flag alone decides between commit and rollback at the end.
                    bool ok = true;
                    // Both outcome paths below end with dbSetTransactMode(1). dbExecuteTransact(0)
                    // runs only when every step succeeded, and dbExecuteTransact(1) runs
                    // otherwise.
                    byte ret = SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);
                    // Receives one UID per employee row that still references this work type. If
                    // no employee matches, the list stays empty and the commit path skips its
                    // per-employee loop.
                    List<int> uids = new List<int>();
                    // Four bytes each, for the fetched L_UID value and its returned length.
                    byte[] uidBuf = new byte[4];
                    byte[] uidLen = new byte[4];
                    // Single quotes are doubled because the code is embedded in a quoted literal
                    // in the where clauses.
                    string safeCode = this.txtCode.Text.Replace("'", "''");
                    string wh = string.Format("where C_Work = '{0}'", safeCode);
                    // The employee UIDs must be collected before the update below. After C_Work is
                    // rewritten to "****", no row matches this filter any more, and the cache
                    // refresh and broadcasts after commit would miss those employees.
                    ret = SocketManager.UDBClient.dbFetchRead("tEmploye", 1, wh, new object[] { "L_UID", UDBClient.DefColType.COL_LONG, uidBuf, uidBuf.Length, uidLen });
                    while (ret == 0)
                    {
                        ret = SocketManager.UDBClient.dbFetchGet();
                        if (ret == 0)
                        {
                            // The current row's four bytes are read as an int. The same buffer is
                            // overwritten by each dbFetchGet.
                            int item = BitConverter.ToInt32(uidBuf, 0);
                            uids.Add(item);
                        }
                        // Status 0x99 marks the delete as failed and sends it down the failure
                        // path at the end. Any other non-zero status just ends the loop.
                        if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
                        {
                            ok = false;
                        }
                    }
                    if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
                    {
                        ok = false;
                    }
                    // The fetch is closed before the update and delete below reuse the same
                    // client. This happens inside the transaction that was opened above.
                    SocketManager.UDBClient.dbFetchEnd();
                    // The replacement is the reserved code "****", sent with its length of 4.
                    string text = "****";
                    int length = text.Length;
                    wh = string.Format("where C_Work = '{0}'", safeCode);
                    // Employees still pointing at this work type are moved to "****" before the
                    // work type row itself is deleted.
                    ret = SocketManager.UDBClient.dbRecordUpdate("tEmploye", 1, wh, new object[] { "C_Work", UDBClient.DefColType.COL_CHAR, text, length });
                    // A failed update does not stop the delete below from being attempted. The
                    // cleared flag then sends the whole transaction to rollback.
                    if (ret != 0)
                    {
                        this.log.Error("[U:tEmploye] Fail to Delete Work Type Code");
                        ok = false;
                    }
                    wh = string.Format("where C_Code = '{0}'", safeCode);
                    ret = SocketManager.UDBClient.dbRecordDelete("tWorkType", wh);
                    if (ret != 0)
                    {
                        this.log.Error("[D:tWorkType] Fail to Delete Work Type Code");
                        ok = false;
                    }
                    if (ok)
                    {
                        // The commit happens before any cache or screen change, so the cache and
                        // list never show a deletion that the database rolled back.
                        SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_COMMIT);
                        SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                        // The list view, cache, audit log and broadcasts change only on the
                        // success path, so a failed delete leaves the screen and the other clients
                        // unchanged.
                        this.lsvData.Items.RemoveAt(itemIndex);
                        // Removed by code, not by index. txtCode still holds the value that
                        // GetItemIndex matched above.
                        SystemConfig.WorkTypeInfo.Remove(this.txtCode.Text);
                        DBFunction dbFunction = new DBFunction();
                        dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TNA, LOG.DETAIL_SET_SCHEDULE, LOG.PROC_DELETE, this.txtCode.Text, "");
                        SocketFunction socketFunction = new SocketFunction();
                        socketFunction.BroadcastClientModify(JOB.JOB_TNAWORKTYPE, JOB.DELETE, this.txtCode.Text, default(CHANGED_USERDATA_PROPERTY_1), default(CHANGED_USERDATA_PROPERTY_2));
                        foreach (int uid in uids)
                        {
                            // The cache receives the same "****" value that was written to
                            // tEmploye for each affected employee.
                            SystemConfig.EmployeeInfo.Update(uid, 5, "****");
                            socketFunction.BroadcastClientModify(JOB.JOB_USER, JOB.MODIFY, uid, default(CHANGED_USERDATA_PROPERTY_1), default(CHANGED_USERDATA_PROPERTY_2));
                            // Subscribers run synchronously on the UI thread, once per UID, after
                            // the broadcast for that UID.
                            if (this.onUpdate != null)
                            {
                                this.onUpdate(JOB.MODIFY, uid);
                            }
                            // This pause blocks the UI thread for 50 ms per affected employee. For
                            // example, 40 employees keep the form unresponsive for about 2
                            // seconds.
                            Thread.Sleep(50);
                        }
                    }
                    else
                    {
                        // After a rollback, the list row, cache and input fields all keep the work
                        // type, and this path shows no message.
                        SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
                        SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                    }
                }
            }
        }

        /// <summary>
        /// Edits need a code entered first. Only an OK result copies the dialog's WT/ST back into
        /// WD. Nothing is saved until Register or Modify is pressed.
        /// </summary>
        private void btnDetailWorkTime1_Click(object sender, EventArgs e)
        {
            // Only non-empty text is required. The code need not be registered yet, so details can
            // be set on a new record before Register.
            if (string.IsNullOrEmpty(this.txtCode.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_NOSELECT));
            }
            else
            {
                // The dialog receives WD.WT1 and WD.ST1 and is titled with this button's caption.
                SetDetailWorkTimeFm fm = new SetDetailWorkTimeFm();
                fm.Title = this.btnDetailWorkTime1.Text;
                fm.WT = this.WD.WT1;
                fm.ST = this.WD.ST1;
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    this.WD.WT1 = fm.WT;
                    this.WD.ST1 = fm.ST;
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_MODIFY));
                }
            }
        }

        /// <summary>
        /// Same flow as btnDetailWorkTime1_Click, for the WT2 and ST2 pair.
        /// </summary>
        private void btnDetailWorkTime2_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtCode.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_NOSELECT));
            }
            else
            {
                SetDetailWorkTimeFm fm = new SetDetailWorkTimeFm();
                fm.Title = this.btnDetailWorkTime2.Text;
                fm.WT = this.WD.WT2;
                fm.ST = this.WD.ST2;
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    this.WD.WT2 = fm.WT;
                    this.WD.ST2 = fm.ST;
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_MODIFY));
                }
            }
        }

        /// <summary>
        /// Same flow as btnDetailWorkTime1_Click, for the WT3 and ST3 pair.
        /// </summary>
        private void btnDetailWorkTime3_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtCode.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_NOSELECT));
            }
            else
            {
                SetDetailWorkTimeFm fm = new SetDetailWorkTimeFm();
                fm.Title = this.btnDetailWorkTime3.Text;
                fm.WT = this.WD.WT3;
                fm.ST = this.WD.ST3;
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    this.WD.WT3 = fm.WT;
                    this.WD.ST3 = fm.ST;
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_MODIFY));
                }
            }
        }

        /// <summary>
        /// Same flow as btnDetailWorkTime1_Click, for the WT4 and ST4 pair.
        /// </summary>
        private void btnDetailWorkTime4_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtCode.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_NOSELECT));
            }
            else
            {
                SetDetailWorkTimeFm fm = new SetDetailWorkTimeFm();
                fm.Title = this.btnDetailWorkTime4.Text;
                fm.WT = this.WD.WT4;
                fm.ST = this.WD.ST4;
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    this.WD.WT4 = fm.WT;
                    this.WD.ST4 = fm.ST;
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_MODIFY));
                }
            }
        }

        /// <summary>
        /// Same flow as btnDetailWorkTime1_Click, for the WT5 and ST5 pair.
        /// </summary>
        private void btnDetailWorkTime5_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtCode.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_NOSELECT));
            }
            else
            {
                SetDetailWorkTimeFm fm = new SetDetailWorkTimeFm();
                fm.Title = this.btnDetailWorkTime5.Text;
                fm.WT = this.WD.WT5;
                fm.ST = this.WD.ST5;
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    this.WD.WT5 = fm.WT;
                    this.WD.ST5 = fm.ST;
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_MODIFY));
                }
            }
        }

        /// <summary>
        /// Same flow as btnDetailWorkTime1_Click, for the WT6 and ST6 pair.
        /// </summary>
        private void btnDetailWorkTime6_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtCode.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_NOSELECT));
            }
            else
            {
                SetDetailWorkTimeFm fm = new SetDetailWorkTimeFm();
                fm.Title = this.btnDetailWorkTime6.Text;
                fm.WT = this.WD.WT6;
                fm.ST = this.WD.ST6;
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    this.WD.WT6 = fm.WT;
                    this.WD.ST6 = fm.ST;
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_MODIFY));
                }
            }
        }

        /// <summary>
        /// Inserts a new tWorkType row from the form. Validation, the duplicate check and
        /// GetWorkTypeValue each return early with their own message, so nothing is written unless
        /// all three pass.
        /// </summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            dravalix.datamodel.WorkData data;
            if (!this.CheckValidation())
            {
                return;
            }
            // A duplicate is detected only against codes already in the list view.
            if (this.GetItemIndex(this.txtCode.Text) >= 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_EXIST_CODE));
                this.txtCode.Focus();
                return;
            }
            if (!this.GetWorkTypeValue(out data))
            {
                return;
            }
            // For a seven-day cycle, ShiftCode has 14 characters. Common.GetLength supplies the
            // length sent with the VCHAR column, as it does for the code and the name.
            int length = Common.GetLength(data.ShiftCode);
            // The fixed byte lengths are 4 for HoliCode, 2 for HoliShift, 8 for BasicDay as
            // yyyyMMdd, and 4 for each integer. They must stay in step with Remove(4), Remove(2)
            // and the "yyyyMMdd" format used in GetWorkTypeValue.
            int holiCodeLen = 4;
            int holiShiftLen = 2;
            int basicDayLen = 8;
            int longLen = 4;
            // The second argument equals the number of four-element column entries in the array
            // (name, type, value, length). The count is 7 header columns plus 6 × (8 WT + 7 ST) =
            // 97 = 0x61. Adding or removing a column means changing this count.
            byte ret = SocketManager.UDBClient.dbRecordWrite("tWorkType", 0x61, new object[] { 
                "C_Code", UDBClient.DefColType.COL_CHAR, this.txtCode.Text, Common.GetLength(this.txtCode.Text), "C_Name", UDBClient.DefColType.COL_VCHAR, this.txtName.Text, Common.GetLength(this.txtName.Text), "C_BasicDay", UDBClient.DefColType.COL_CHAR, data.BasicDay, basicDayLen, "L_SpinCount", UDBClient.DefColType.COL_LONG, data.SpinCount, longLen, "C_ShiftCode", UDBClient.DefColType.COL_VCHAR, data.ShiftCode, length, 
                "C_HoliCode", UDBClient.DefColType.COL_CHAR, data.HoliCode, holiCodeLen, "C_HoliShift", UDBClient.DefColType.COL_CHAR, data.HoliShift, holiShiftLen, "L_WT1Unit", UDBClient.DefColType.COL_LONG, data.WT1.Unit, longLen, "L_WT1AddTime", UDBClient.DefColType.COL_LONG, data.WT1.AddTime, longLen, "L_WT1AddCondi", UDBClient.DefColType.COL_LONG, data.WT1.AddCondi, longLen, 
                "L_WT1DelTime", UDBClient.DefColType.COL_LONG, data.WT1.DelTime, longLen, "L_WT1DelCondi", UDBClient.DefColType.COL_LONG, data.WT1.DelCondi, longLen, "L_WT1Min", UDBClient.DefColType.COL_LONG, data.WT1.Min, longLen, "L_WT1Max", UDBClient.DefColType.COL_LONG, data.WT1.Max, longLen, "L_WT1Rate", UDBClient.DefColType.COL_LONG, data.WT1.Rate, longLen, 
                "L_ST1AddTime", UDBClient.DefColType.COL_LONG, data.ST1.AddTime, longLen, "L_ST1AddCondi", UDBClient.DefColType.COL_LONG, data.ST1.AddCondi, longLen, "L_ST1DelTime", UDBClient.DefColType.COL_LONG, data.ST1.DelTime, longLen, "L_ST1DelCondi", UDBClient.DefColType.COL_LONG, data.ST1.DelCondi, longLen, "L_ST1Min", UDBClient.DefColType.COL_LONG, data.ST1.Min, longLen, 
                "L_ST1Max", UDBClient.DefColType.COL_LONG, data.ST1.Max, longLen, "L_ST1Trans", UDBClient.DefColType.COL_LONG, data.ST1.Trans, longLen, "L_WT2Unit", UDBClient.DefColType.COL_LONG, data.WT2.Unit, longLen, "L_WT2AddTime", UDBClient.DefColType.COL_LONG, data.WT2.AddTime, longLen, "L_WT2AddCondi", UDBClient.DefColType.COL_LONG, data.WT2.AddCondi, longLen, 
                "L_WT2DelTime", UDBClient.DefColType.COL_LONG, data.WT2.DelTime, longLen, "L_WT2DelCondi", UDBClient.DefColType.COL_LONG, data.WT2.DelCondi, longLen, "L_WT2Min", UDBClient.DefColType.COL_LONG, data.WT2.Min, longLen, "L_WT2Max", UDBClient.DefColType.COL_LONG, data.WT2.Max, longLen, "L_WT2Rate", UDBClient.DefColType.COL_LONG, data.WT2.Rate, longLen, 
                "L_ST2AddTime", UDBClient.DefColType.COL_LONG, data.ST2.AddTime, longLen, "L_ST2AddCondi", UDBClient.DefColType.COL_LONG, data.ST2.AddCondi, longLen, "L_ST2DelTime", UDBClient.DefColType.COL_LONG, data.ST2.DelTime, longLen, "L_ST2DelCondi", UDBClient.DefColType.COL_LONG, data.ST2.DelCondi, longLen, "L_ST2Min", UDBClient.DefColType.COL_LONG, data.ST2.Min, longLen, 
                "L_ST2Max", UDBClient.DefColType.COL_LONG, data.ST2.Max, longLen, "L_ST2Trans", UDBClient.DefColType.COL_LONG, data.ST2.Trans, longLen, "L_WT3Unit", UDBClient.DefColType.COL_LONG, data.WT3.Unit, longLen, "L_WT3AddTime", UDBClient.DefColType.COL_LONG, data.WT3.AddTime, longLen, "L_WT3AddCondi", UDBClient.DefColType.COL_LONG, data.WT3.AddCondi, longLen, 
                "L_WT3DelTime", UDBClient.DefColType.COL_LONG, data.WT3.DelTime, longLen, "L_WT3DelCondi", UDBClient.DefColType.COL_LONG, data.WT3.DelCondi, longLen, "L_WT3Min", UDBClient.DefColType.COL_LONG, data.WT3.Min, longLen, "L_WT3Max", UDBClient.DefColType.COL_LONG, data.WT3.Max, longLen, "L_WT3Rate", UDBClient.DefColType.COL_LONG, data.WT3.Rate, longLen, 
                "L_ST3AddTime", UDBClient.DefColType.COL_LONG, data.ST3.AddTime, longLen, "L_ST3AddCondi", UDBClient.DefColType.COL_LONG, data.ST3.AddCondi, longLen, "L_ST3DelTime", UDBClient.DefColType.COL_LONG, data.ST3.DelTime, longLen, "L_ST3DelCondi", UDBClient.DefColType.COL_LONG, data.ST3.DelCondi, longLen, "L_ST3Min", UDBClient.DefColType.COL_LONG, data.ST3.Min, longLen, 
                "L_ST3Max", UDBClient.DefColType.COL_LONG, data.ST3.Max, longLen, "L_ST3Trans", UDBClient.DefColType.COL_LONG, data.ST3.Trans, longLen, "L_WT4Unit", UDBClient.DefColType.COL_LONG, data.WT4.Unit, longLen, "L_WT4AddTime", UDBClient.DefColType.COL_LONG, data.WT4.AddTime, longLen, "L_WT4AddCondi", UDBClient.DefColType.COL_LONG, data.WT4.AddCondi, longLen, 
                "L_WT4DelTime", UDBClient.DefColType.COL_LONG, data.WT4.DelTime, longLen, "L_WT4DelCondi", UDBClient.DefColType.COL_LONG, data.WT4.DelCondi, longLen, "L_WT4Min", UDBClient.DefColType.COL_LONG, data.WT4.Min, longLen, "L_WT4Max", UDBClient.DefColType.COL_LONG, data.WT4.Max, longLen, "L_WT4Rate", UDBClient.DefColType.COL_LONG, data.WT4.Rate, longLen, 
                "L_ST4AddTime", UDBClient.DefColType.COL_LONG, data.ST4.AddTime, longLen, "L_ST4AddCondi", UDBClient.DefColType.COL_LONG, data.ST4.AddCondi, longLen, "L_ST4DelTime", UDBClient.DefColType.COL_LONG, data.ST4.DelTime, longLen, "L_ST4DelCondi", UDBClient.DefColType.COL_LONG, data.ST4.DelCondi, longLen, "L_ST4Min", UDBClient.DefColType.COL_LONG, data.ST4.Min, longLen, 
                "L_ST4Max", UDBClient.DefColType.COL_LONG, data.ST4.Max, longLen, "L_ST4Trans", UDBClient.DefColType.COL_LONG, data.ST4.Trans, longLen, "L_WT5Unit", UDBClient.DefColType.COL_LONG, data.WT5.Unit, longLen, "L_WT5AddTime", UDBClient.DefColType.COL_LONG, data.WT5.AddTime, longLen, "L_WT5AddCondi", UDBClient.DefColType.COL_LONG, data.WT5.AddCondi, longLen, 
                "L_WT5DelTime", UDBClient.DefColType.COL_LONG, data.WT5.DelTime, longLen, "L_WT5DelCondi", UDBClient.DefColType.COL_LONG, data.WT5.DelCondi, longLen, "L_WT5Min", UDBClient.DefColType.COL_LONG, data.WT5.Min, longLen, "L_WT5Max", UDBClient.DefColType.COL_LONG, data.WT5.Max, longLen, "L_WT5Rate", UDBClient.DefColType.COL_LONG, data.WT5.Rate, longLen, 
                "L_ST5AddTime", UDBClient.DefColType.COL_LONG, data.ST5.AddTime, longLen, "L_ST5AddCondi", UDBClient.DefColType.COL_LONG, data.ST5.AddCondi, longLen, "L_ST5DelTime", UDBClient.DefColType.COL_LONG, data.ST5.DelTime, longLen, "L_ST5DelCondi", UDBClient.DefColType.COL_LONG, data.ST5.DelCondi, longLen, "L_ST5Min", UDBClient.DefColType.COL_LONG, data.ST5.Min, longLen, 
                "L_ST5Max", UDBClient.DefColType.COL_LONG, data.ST5.Max, longLen, "L_ST5Trans", UDBClient.DefColType.COL_LONG, data.ST5.Trans, longLen, "L_WT6Unit", UDBClient.DefColType.COL_LONG, data.WT6.Unit, longLen, "L_WT6AddTime", UDBClient.DefColType.COL_LONG, data.WT6.AddTime, longLen, "L_WT6AddCondi", UDBClient.DefColType.COL_LONG, data.WT6.AddCondi, longLen, 
                "L_WT6DelTime", UDBClient.DefColType.COL_LONG, data.WT6.DelTime, longLen, "L_WT6DelCondi", UDBClient.DefColType.COL_LONG, data.WT6.DelCondi, longLen, "L_WT6Min", UDBClient.DefColType.COL_LONG, data.WT6.Min, longLen, "L_WT6Max", UDBClient.DefColType.COL_LONG, data.WT6.Max, longLen, "L_WT6Rate", UDBClient.DefColType.COL_LONG, data.WT6.Rate, longLen, 
                "L_ST6AddTime", UDBClient.DefColType.COL_LONG, data.ST6.AddTime, longLen, "L_ST6AddCondi", UDBClient.DefColType.COL_LONG, data.ST6.AddCondi, longLen, "L_ST6DelTime", UDBClient.DefColType.COL_LONG, data.ST6.DelTime, longLen, "L_ST6DelCondi", UDBClient.DefColType.COL_LONG, data.ST6.DelCondi, longLen, "L_ST6Min", UDBClient.DefColType.COL_LONG, data.ST6.Min, longLen, 
                "L_ST6Max", UDBClient.DefColType.COL_LONG, data.ST6.Max, longLen, "L_ST6Trans", UDBClient.DefColType.COL_LONG, data.ST6.Trans, longLen
             });
            // A zero status is taken as success. Any other value skips the cache and list updates
            // and only writes to the log.
            if (ret == 0)
            {
                dravalix.datamodel.CodeName cn = new dravalix.datamodel.CodeName();
                cn.Code = this.txtCode.Text;
                cn.Name = this.txtName.Text;
                // The cache stores data, the clone built by GetWorkTypeValue, rather than WD
                // itself.
                cn.ExInfo = data;
                SystemConfig.WorkTypeInfo.Add(cn);
                ListViewItem item = new ListViewItem(this.txtCode.Text);
                item.SubItems.Add(this.txtName.Text);
                // The list's Ascending sort places the new item. Later lookups find it by code
                // through GetItemIndex, not by position.
                this.lsvData.Items.Add(item);
                DBFunction dbFunction = new DBFunction();
                dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TNA, LOG.DETAIL_SET_SCHEDULE, LOG.PROC_INSERT, this.txtCode.Text, "");
                SocketFunction socketFunction = new SocketFunction();
                socketFunction.BroadcastClientModify(JOB.JOB_TNAWORKTYPE, JOB.ADD, this.txtCode.Text, default(CHANGED_USERDATA_PROPERTY_1), default(CHANGED_USERDATA_PROPERTY_2));
                // After a successful registration the form resets to a blank new record.
                this.RefreshData("");
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_REGIST), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // On failure the inputs and the grid stay as they are, including any typed codes
                // already converted into column 2, so the user can retry.
                this.log.Error("[W:wWorkShift] Fail to Regist Shift");
            }
        }

        /// <summary>
        /// Overwrites an existing tWorkType row. Unlike register, the code must already be in
        /// lsvData, and the form is not reset afterwards.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            dravalix.datamodel.WorkData data;
            if (!this.CheckValidation())
            {
                return;
            }
            int itemIndex = this.GetItemIndex(this.txtCode.Text);
            if (itemIndex < 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_NONE_CODE));
                this.txtCode.Focus();
                return;
            }
            if (!this.GetWorkTypeValue(out data))
            {
                return;
            }
            int length = data.ShiftCode.Length;
            int holiCodeLen = 4;
            int holiShiftLen = 2;
            int basicDayLen = 8;
            int longLen = 4;
            // The key is escaped as in btnDelete_Click, by doubling single quotes inside the
            // quoted literal.
            string wh = string.Format("where c_code = '{0}'", this.txtCode.Text.Replace("'", "''"));
            // The update omits C_Code, so it carries 96 = 0x60 entries, one fewer than the insert.
            byte ret = SocketManager.UDBClient.dbRecordUpdate("tWorkType", 0x60, wh, new object[] { 
                "C_Name", UDBClient.DefColType.COL_VCHAR, this.txtName.Text, Common.GetLength(this.txtName.Text), "C_BasicDay", UDBClient.DefColType.COL_CHAR, data.BasicDay, basicDayLen, "L_SpinCount", UDBClient.DefColType.COL_LONG, data.SpinCount, longLen, "C_ShiftCode", UDBClient.DefColType.COL_VCHAR, data.ShiftCode, length, "C_HoliCode", UDBClient.DefColType.COL_CHAR, data.HoliCode, holiCodeLen, 
                "C_HoliShift", UDBClient.DefColType.COL_CHAR, data.HoliShift, holiShiftLen, "L_WT1Unit", UDBClient.DefColType.COL_LONG, data.WT1.Unit, longLen, "L_WT1AddTime", UDBClient.DefColType.COL_LONG, data.WT1.AddTime, longLen, "L_WT1AddCondi", UDBClient.DefColType.COL_LONG, data.WT1.AddCondi, longLen, "L_WT1DelTime", UDBClient.DefColType.COL_LONG, data.WT1.DelTime, longLen, 
                "L_WT1DelCondi", UDBClient.DefColType.COL_LONG, data.WT1.DelCondi, longLen, "L_WT1Min", UDBClient.DefColType.COL_LONG, data.WT1.Min, longLen, "L_WT1Max", UDBClient.DefColType.COL_LONG, data.WT1.Max, longLen, "L_WT1Rate", UDBClient.DefColType.COL_LONG, data.WT1.Rate, longLen, "L_ST1AddTime", UDBClient.DefColType.COL_LONG, data.ST1.AddTime, longLen, 
                "L_ST1AddCondi", UDBClient.DefColType.COL_LONG, data.ST1.AddCondi, longLen, "L_ST1DelTime", UDBClient.DefColType.COL_LONG, data.ST1.DelTime, longLen, "L_ST1DelCondi", UDBClient.DefColType.COL_LONG, data.ST1.DelCondi, longLen, "L_ST1Min", UDBClient.DefColType.COL_LONG, data.ST1.Min, longLen, "L_ST1Max", UDBClient.DefColType.COL_LONG, data.ST1.Max, longLen, 
                "L_ST1Trans", UDBClient.DefColType.COL_LONG, data.ST1.Trans, longLen, "L_WT2Unit", UDBClient.DefColType.COL_LONG, data.WT2.Unit, longLen, "L_WT2AddTime", UDBClient.DefColType.COL_LONG, data.WT2.AddTime, longLen, "L_WT2AddCondi", UDBClient.DefColType.COL_LONG, data.WT2.AddCondi, longLen, "L_WT2DelTime", UDBClient.DefColType.COL_LONG, data.WT2.DelTime, longLen, 
                "L_WT2DelCondi", UDBClient.DefColType.COL_LONG, data.WT2.DelCondi, longLen, "L_WT2Min", UDBClient.DefColType.COL_LONG, data.WT2.Min, longLen, "L_WT2Max", UDBClient.DefColType.COL_LONG, data.WT2.Max, longLen, "L_WT2Rate", UDBClient.DefColType.COL_LONG, data.WT2.Rate, longLen, "L_ST2AddTime", UDBClient.DefColType.COL_LONG, data.ST2.AddTime, longLen, 
                "L_ST2AddCondi", UDBClient.DefColType.COL_LONG, data.ST2.AddCondi, longLen, "L_ST2DelTime", UDBClient.DefColType.COL_LONG, data.ST2.DelTime, longLen, "L_ST2DelCondi", UDBClient.DefColType.COL_LONG, data.ST2.DelCondi, longLen, "L_ST2Min", UDBClient.DefColType.COL_LONG, data.ST2.Min, longLen, "L_ST2Max", UDBClient.DefColType.COL_LONG, data.ST2.Max, longLen, 
                "L_ST2Trans", UDBClient.DefColType.COL_LONG, data.ST2.Trans, longLen, "L_WT3Unit", UDBClient.DefColType.COL_LONG, data.WT3.Unit, longLen, "L_WT3AddTime", UDBClient.DefColType.COL_LONG, data.WT3.AddTime, longLen, "L_WT3AddCondi", UDBClient.DefColType.COL_LONG, data.WT3.AddCondi, longLen, "L_WT3DelTime", UDBClient.DefColType.COL_LONG, data.WT3.DelTime, longLen, 
                "L_WT3DelCondi", UDBClient.DefColType.COL_LONG, data.WT3.DelCondi, longLen, "L_WT3Min", UDBClient.DefColType.COL_LONG, data.WT3.Min, longLen, "L_WT3Max", UDBClient.DefColType.COL_LONG, data.WT3.Max, longLen, "L_WT3Rate", UDBClient.DefColType.COL_LONG, data.WT3.Rate, longLen, "L_ST3AddTime", UDBClient.DefColType.COL_LONG, data.ST3.AddTime, longLen, 
                "L_ST3AddCondi", UDBClient.DefColType.COL_LONG, data.ST3.AddCondi, longLen, "L_ST3DelTime", UDBClient.DefColType.COL_LONG, data.ST3.DelTime, longLen, "L_ST3DelCondi", UDBClient.DefColType.COL_LONG, data.ST3.DelCondi, longLen, "L_ST3Min", UDBClient.DefColType.COL_LONG, data.ST3.Min, longLen, "L_ST3Max", UDBClient.DefColType.COL_LONG, data.ST3.Max, longLen, 
                "L_ST3Trans", UDBClient.DefColType.COL_LONG, data.ST3.Trans, longLen, "L_WT4Unit", UDBClient.DefColType.COL_LONG, data.WT4.Unit, longLen, "L_WT4AddTime", UDBClient.DefColType.COL_LONG, data.WT4.AddTime, longLen, "L_WT4AddCondi", UDBClient.DefColType.COL_LONG, data.WT4.AddCondi, longLen, "L_WT4DelTime", UDBClient.DefColType.COL_LONG, data.WT4.DelTime, longLen, 
                "L_WT4DelCondi", UDBClient.DefColType.COL_LONG, data.WT4.DelCondi, longLen, "L_WT4Min", UDBClient.DefColType.COL_LONG, data.WT4.Min, longLen, "L_WT4Max", UDBClient.DefColType.COL_LONG, data.WT4.Max, longLen, "L_WT4Rate", UDBClient.DefColType.COL_LONG, data.WT4.Rate, longLen, "L_ST4AddTime", UDBClient.DefColType.COL_LONG, data.ST4.AddTime, longLen, 
                "L_ST4AddCondi", UDBClient.DefColType.COL_LONG, data.ST4.AddCondi, longLen, "L_ST4DelTime", UDBClient.DefColType.COL_LONG, data.ST4.DelTime, longLen, "L_ST4DelCondi", UDBClient.DefColType.COL_LONG, data.ST4.DelCondi, longLen, "L_ST4Min", UDBClient.DefColType.COL_LONG, data.ST4.Min, longLen, "L_ST4Max", UDBClient.DefColType.COL_LONG, data.ST4.Max, longLen, 
                "L_ST4Trans", UDBClient.DefColType.COL_LONG, data.ST4.Trans, longLen, "L_WT5Unit", UDBClient.DefColType.COL_LONG, data.WT5.Unit, longLen, "L_WT5AddTime", UDBClient.DefColType.COL_LONG, data.WT5.AddTime, longLen, "L_WT5AddCondi", UDBClient.DefColType.COL_LONG, data.WT5.AddCondi, longLen, "L_WT5DelTime", UDBClient.DefColType.COL_LONG, data.WT5.DelTime, longLen, 
                "L_WT5DelCondi", UDBClient.DefColType.COL_LONG, data.WT5.DelCondi, longLen, "L_WT5Min", UDBClient.DefColType.COL_LONG, data.WT5.Min, longLen, "L_WT5Max", UDBClient.DefColType.COL_LONG, data.WT5.Max, longLen, "L_WT5Rate", UDBClient.DefColType.COL_LONG, data.WT5.Rate, longLen, "L_ST5AddTime", UDBClient.DefColType.COL_LONG, data.ST5.AddTime, longLen, 
                "L_ST5AddCondi", UDBClient.DefColType.COL_LONG, data.ST5.AddCondi, longLen, "L_ST5DelTime", UDBClient.DefColType.COL_LONG, data.ST5.DelTime, longLen, "L_ST5DelCondi", UDBClient.DefColType.COL_LONG, data.ST5.DelCondi, longLen, "L_ST5Min", UDBClient.DefColType.COL_LONG, data.ST5.Min, longLen, "L_ST5Max", UDBClient.DefColType.COL_LONG, data.ST5.Max, longLen, 
                "L_ST5Trans", UDBClient.DefColType.COL_LONG, data.ST5.Trans, longLen, "L_WT6Unit", UDBClient.DefColType.COL_LONG, data.WT6.Unit, longLen, "L_WT6AddTime", UDBClient.DefColType.COL_LONG, data.WT6.AddTime, longLen, "L_WT6AddCondi", UDBClient.DefColType.COL_LONG, data.WT6.AddCondi, longLen, "L_WT6DelTime", UDBClient.DefColType.COL_LONG, data.WT6.DelTime, longLen, 
                "L_WT6DelCondi", UDBClient.DefColType.COL_LONG, data.WT6.DelCondi, longLen, "L_WT6Min", UDBClient.DefColType.COL_LONG, data.WT6.Min, longLen, "L_WT6Max", UDBClient.DefColType.COL_LONG, data.WT6.Max, longLen, "L_WT6Rate", UDBClient.DefColType.COL_LONG, data.WT6.Rate, longLen, "L_ST6AddTime", UDBClient.DefColType.COL_LONG, data.ST6.AddTime, longLen, 
                "L_ST6AddCondi", UDBClient.DefColType.COL_LONG, data.ST6.AddCondi, longLen, "L_ST6DelTime", UDBClient.DefColType.COL_LONG, data.ST6.DelTime, longLen, "L_ST6DelCondi", UDBClient.DefColType.COL_LONG, data.ST6.DelCondi, longLen, "L_ST6Min", UDBClient.DefColType.COL_LONG, data.ST6.Min, longLen, "L_ST6Max", UDBClient.DefColType.COL_LONG, data.ST6.Max, longLen, 
                "L_ST6Trans", UDBClient.DefColType.COL_LONG, data.ST6.Trans, longLen
             });
            if (ret == 0)
            {
                dravalix.datamodel.CodeName cn = new dravalix.datamodel.CodeName();
                cn.Code = this.txtCode.Text;
                cn.Name = this.txtName.Text;
                cn.ExInfo = data;
                // The cache entry is replaced with the clone. WD itself is not updated from data:
                // its holiday, base day and cycle fields keep their loaded values, while the
                // controls already show the saved ones. The next save rebuilds from the controls
                // again.
                SystemConfig.WorkTypeInfo.Update(cn);
                // Only the name column changes, because the code is the row's key.
                this.lsvData.Items[itemIndex].SubItems[1].Text = this.txtName.Text;
                DBFunction dbFunction = new DBFunction();
                dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TNA, LOG.DETAIL_SET_SCHEDULE, LOG.PROC_MODIFY, this.txtCode.Text, "");
                SocketFunction socketFunction = new SocketFunction();
                socketFunction.BroadcastClientModify(JOB.JOB_TNAWORKTYPE, JOB.MODIFY, this.txtCode.Text, default(CHANGED_USERDATA_PROPERTY_1), default(CHANGED_USERDATA_PROPERTY_2));
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_MODIFY));
            }
            else
            {
                this.log.Error("[U:tWorkType] Fail to Modify Work Type Data.!!!");
            }
        }

        /// <summary>
        /// Closes without checking for unsaved edits. WD and the grid go with the form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Rebuilds the grid: one row per cycle day from the base day, with columns for date,
        /// weekday, assigned shift and a blank input cell. WD must already be set.
        /// </summary>
        private void cbbSpinCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs from the combo event and also directly from RefreshData, sometimes twice in a
            // row. It clears and rebuilds the grid completely each time, so repeated calls are
            // harmless.
            this.lsvSchedule.Items.Clear();
            DateTime time = this.dtpBasicDay.Value;
            // WD.ShiftCode holds one two-character shift code per day of the cycle, so day n reads
            // characters 2n and 2n+1. For example, with ShiftCode "010203" and a three-day cycle,
            // the days get "01", "02" and "03".
            long shiftCodeLen = (this.WD.ShiftCode == null) ? 0L : WD.ShiftCode.Length;
            int day = 0;
            while (day < (this.cbbSpinCount.SelectedIndex + 1))
            {
                string text;
                ListViewItem item = new ListViewItem(time.ToString("yyyy-MM-dd"));
                // Lets each subitem carry its own style. Rows built by ChangeSetValue do not set
                // this.
                item.UseItemStyleForSubItems = false;
                WorkUtil util = new WorkUtil();
                item.SubItems.Add(util.GetDayofWeekString((int) time.DayOfWeek));
                // A day whose two-character slot starts at or past the end of ShiftCode gets the
                // "**" placeholder. A stored code shorter than the cycle therefore leaves the
                // later days unassigned. The slicing assumes ShiftCode has an even length.
                if ((day * 2L) >= shiftCodeLen)
                {
                    text = string.Format("{0} : {1}", "**", MultiLanguage.GetText(MultiLanUnique.TDC_NONE_DEFINE));
                }
                else
                {
                    string codeName = this.WD.ShiftCode.Substring(day * 2, 2);
                    text = Common.GetCodeNameString(SystemConfig.WorkShiftInfo.GetCodeName(codeName));
                    // A stored shift code that is no longer in WorkShiftInfo also shows as the
                    // placeholder. Saving again is then rejected by GetWorkTypeValue until a shift
                    // is chosen for that day.
                    if (text == "")
                    {
                        text = string.Format("{0} : {1}", "**", MultiLanguage.GetText(MultiLanUnique.TDC_NONE_DEFINE));
                    }
                }
                item.SubItems.Add(text);
                item.SubItems.Add("");
                this.lsvSchedule.Items.Add(item);
                time = time.AddDays(1.0);
                day++;
            }
        }

        /// <summary>
        /// The work type currently being edited. RefreshData replaces it, and GetWorkTypeValue
        /// saves a clone of it.
        /// </summary>
        public dravalix.datamodel.WorkData WD { get; set; }

        /// <summary>
        /// Signature of onUpdate: a job kind and an id. btnDelete_Click fills these with JOB.MODIFY
        /// and an employee UID.
        /// </summary>
        public delegate void UpdateDelegate(JOB info, int id);
    }
}
