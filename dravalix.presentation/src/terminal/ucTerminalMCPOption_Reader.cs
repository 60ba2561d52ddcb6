/*
 * Edits per-reader options in memory for twelve reader slots, each with a reader type, lock and
 * partition flags, mode, door open time, access mode and anti-passback settings. InitData fills
 * the combo boxes first, because loading uses stored bytes directly as indexes into those lists.
 * The owner fills the public m_reader array and calls UpdateTab. Picking a reader in cbbReader
 * copies that record into the controls, and btnApply_Click copies the controls back into the same
 * record. m_readerIndex links the two, so the save always targets the record that was last loaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;

namespace dravalix.presentation.view.terminal
{
    /// <summary>
    /// A user control with one editing surface shared by all twelve reader records. Only the record
    /// chosen in cbbReader is shown at a time.
    /// </summary>
    public class ucTerminalMCPOption_Reader : UserControl, IBasicStyle
    {
        /// <summary>
        /// Position in m_reader of the record now shown. Only cbbReader_SelectedIndexChanged sets
        /// it, and btnApply_Click writes to it. Edits not applied before another reader is picked
        /// are lost, because the handler reloads every control from the new record.
        /// </summary>
        private int m_readerIndex;
        /// <summary>
        /// Slots 0 to 21 are filled in InitData. Slots 22 to 24 stay null and are listed as
        /// UNKNOWN, so the list always has 25 entries and an entry's position equals its stored
        /// type code.
        /// </summary>
        private string[] strReaders = new string[25];

        /// <summary>
        /// There is one record per entry in cbbReader: eight numbered readers, then Wiegand 1 to 4
        /// at indexes 8 to 11. The code writes fields of m_reader[i] in place without creating the
        /// element, so each record is edited where it sits in the array.
        /// </summary>
        public ReaderOptions[] m_reader = new ReaderOptions[12];

        private string[] m_ReaderType = { "CPMASTER", "VSR20DSC", "VSR20DRF", "ACF100", "AC1000", "AC2100",
                                          "AC4000", "AC5000", "AC6000", "SR100", "WIEGAND", "UNKNOWN",
                                          "OEM", "AC7000", "AC2200", "HID", "FMD", "SW101 M2", "eNBioAccess-T1",
                                          "eNBioAccess-T2", "eNBioAccess-T3", "AC1100", "UNKNOWN", "UNKNOWN", "UNKNOWN" };

        public ucTerminalMCPOption_Reader()
        {
            // Builds the designer controls before the reader buffers are set up. The combo lists
            // stay empty until InitData runs.
            this.InitializeComponent();

            // Matches the first cbbReader entry that InitData selects.
            this.m_readerIndex = 0;

            // Every record gets a one-byte lock/partition buffer and four-byte entry and exit zone
            // buffers. Loading reads partlock[0], and btnApply_Click writes exactly four bytes
            // into each zone buffer.
            for (int i = 0; i < 12; i++)
            {

                this.m_reader[i].partlock = new byte[1];
                this.m_reader[i].pb = new ReaderPassback();
                this.m_reader[i].pb.entry = new byte[4];
                this.m_reader[i].pb.exit = new byte[4];
            }
        }

        #region IBasicStyle 멤버

        /// <summary>
        /// Replaces the placeholder texts that start with "#" in the designer with strings from
        /// MultiLanguage. The ButtonText property of btnApply is set in the designer, but here its
        /// Text property is set.
        /// </summary>
        public void InitControlText()
        {
            this.btnApply.Text = MultiLanguage.GetText(MultiLanUnique.txt_Apply);
            this.lblReader.Text = MultiLanguage.GetText(MultiLanUnique.lbl_Reader);
            this.lblReaderType.Text = MultiLanguage.GetText(MultiLanUnique.lbl_ReaderType);
            this.lblLock.Text = MultiLanguage.GetText(MultiLanUnique.lbl_Lock);
            this.lblPartition.Text = MultiLanguage.GetText(MultiLanUnique.lbl_Partition);
            this.lblLevel.Text = MultiLanguage.GetText(MultiLanUnique.lbl_Level);
            this.lblMode.Text = MultiLanguage.GetText(MultiLanUnique.lbl_Mode);
            this.lblOpenTime.Text = MultiLanguage.GetText(MultiLanUnique.lbl_Open);
            this.lblAntipassback.Text = MultiLanguage.GetText(MultiLanUnique.full_Antipassback);
            this.lblEnterZone.Text = MultiLanguage.GetText(MultiLanUnique.lbl_EnterZone);
            this.lblExitZone.Text = MultiLanguage.GetText(MultiLanUnique.lbl_ExitZone);
            this.lblAntiType.Text = MultiLanguage.GetText(MultiLanUnique.lbl_Type);
            this.lblLockoutTime.Text = MultiLanguage.GetText(MultiLanUnique.lbl_LockoutTime);
            this.lblAccMode.Text = MultiLanguage.GetText(MultiLanUnique.lbl_AccesMode);
        }

        public void InitFont(Font font)
        {
        }

        /// <summary>
        /// Fills every list that cbbReader_SelectedIndexChanged indexes into. It must run before
        /// UpdateTab or any reader selection, or the loaded bytes would point into empty lists.
        /// </summary>
        public void InitData()
        {
            this.cbbReader.Items.Clear();
            // Adds the entries "0" to "7", so combo index and m_reader index agree for the
            // numbered readers.
            for (int i = 0; i < 8; i++)
            {
                this.cbbReader.Items.Add(i.ToString());
            }
            this.cbbReader.Items.Add("Wiegand 1");
            this.cbbReader.Items.Add("Wiegand 2");
            this.cbbReader.Items.Add("Wiegand 3");
            this.cbbReader.Items.Add("Wiegand 4");
            // Picks the first reader so that a selection exists. Without one, the load handler
            // would read m_reader[-1].
            this.cbbReader.SelectedIndex = 0;

            this.cbbReaderType.Items.Clear();
            // Each slot index is the type code stored in a record's type byte. For example, a
            // stored 9 shows SR100.
            this.strReaders[0] = _readerTypes.CPMASTER.ToString();
            this.strReaders[1] = _readerTypes.VSR20DSC.ToString();
            this.strReaders[2] = _readerTypes.VSR20DRF.ToString();
            this.strReaders[3] = _readerTypes.ACF100.ToString();
            this.strReaders[4] = _readerTypes.AC1000.ToString();
            this.strReaders[5] = _readerTypes.AC2100.ToString();
            this.strReaders[6] = _readerTypes.AC4000.ToString();
            this.strReaders[7] = _readerTypes.AC5000.ToString();
            this.strReaders[8] = _readerTypes.AC6000.ToString();
            this.strReaders[9] = _readerTypes.SR100.ToString();
            this.strReaders[10] = _readerTypes.WIEGAND.ToString();
            this.strReaders[11] = _readerTypes.UNKNOWN.ToString();
            this.strReaders[12] = _readerTypes.OEM.ToString();
            this.strReaders[13] = _readerTypes.AC7000.ToString();
            this.strReaders[14] = _readerTypes.AC2200.ToString();
            this.strReaders[15] = _readerTypes.HID.ToString();
            this.strReaders[16] = _readerTypes.FMD.ToString();
            // Names with no _readerTypes member are written as literals. Their position, not their
            // text, is what gets stored.
            this.strReaders[17] = "SW101 M2";
            this.strReaders[18] = "eNBioAccess-T1";
            this.strReaders[19] = "eNBioAccess-T2";
            this.strReaders[20] = "eNBioAccess-T3";
            this.strReaders[21] = "AC1100";

            // Null slots are listed as UNKNOWN rather than skipped, so that a stored type byte can
            // be used directly as a combo index.
            for (int i = 0; i < this.strReaders.Length; i++)
            {
                if (this.strReaders[i] == null)
                {
                    this.cbbReaderType.Items.Add(_readerTypes.UNKNOWN.ToString());
                }
                else
                {
                    this.cbbReaderType.Items.Add(this.strReaders[i]);
                }
            }
            this.cbbReaderType.SelectedIndex = 0;
            // The reader type is shown but cannot be changed here. btnApply_Click writes the
            // displayed index back as the type.
            this.cbbReaderType.Enabled = false;

            // The item order is the stored mode value: 0, 1 or 2.
            this.cbbMode.Items.Clear();
            this.cbbMode.Items.Add("Access");
            this.cbbMode.Items.Add("Access+Security");
            this.cbbMode.Items.Add("Access+Security+Card");
            this.cbbMode.SelectedIndex = 0;

            this.cbbEnterZone.Items.Clear();
            this.cbbExitZone.Items.Clear();

            // Both zone lists come from the same cPassback code-name query, so an index means the
            // same zone in either list.
            DBFunction dbFunction = new DBFunction();
            CodeNames cnList = dbFunction.GetCodeNameList(DBTable.cPassback, "");
            foreach (CodeName cn in cnList.GetCodeNames())
            {
                this.cbbEnterZone.Items.Add(Common.GetCodeNameString(cn));
                this.cbbExitZone.Items.Add(Common.GetCodeNameString(cn));
            }

            // Starts both zone lists on the first entry. This is also what loading falls back to
            // when a stored zone code is not found.
            this.cbbEnterZone.SelectedIndex = 0;
            this.cbbExitZone.SelectedIndex = 0;

            // The item order is the stored pb.type value: 0 Disabled, 1 Hard, 2 Soft, 3 Timed.
            this.cbbAntiType.Items.Clear();
            this.cbbAntiType.Items.Add("Disabled");
            this.cbbAntiType.Items.Add("Hard");
            this.cbbAntiType.Items.Add("Soft");
            this.cbbAntiType.Items.Add("Timed");
            this.cbbAntiType.SelectedIndex = 0;

            // Three digits cover the 0 to 255 range that label5 shows, but they also let through
            // values above 255.
            this.txtlevel.MaxLength = 3;
            this.txtOpenTime.MaxLength = 3;

            // The item order is the stored logmode value. No item is preselected here, which is
            // why btnApply_Click maps -1 to 0.
            this.cbbAccMode.Items.Clear();
            this.cbbAccMode.Items.Add("Access");
            this.cbbAccMode.Items.Add("Enter");
            this.cbbAccMode.Items.Add("Exit");
            this.cbbAccMode.Items.Add("Out");
            this.cbbAccMode.Items.Add("In");
        }

        public void Destroy()
        {
        }

        /// <summary>
        /// m_reader is public and filled from outside. This copies the currently selected reader's
        /// record into the controls.
        /// </summary>
        public void UpdateTab()
        {
            // Reuses the selection handler to reload the record at the current cbbReader index, so
            // it also resets m_readerIndex.
            cbbReader_SelectedIndexChanged(this, new EventArgs());
            // Keeps the type read-only after the reload, so that the value btnApply_Click writes
            // back is the loaded one.
            this.cbbReaderType.Enabled = false;
        }

        # endregion

        /// <summary>
        /// Copies the selected reader's record into the controls. The type, mode, logmode and
        /// pb.type bytes are used directly as combo indexes, so each must be within its list's
        /// range.
        /// </summary>
        private void cbbReader_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This runs before anything else in the handler, so every later read uses the newly
            // chosen record.
            this.m_readerIndex = this.cbbReader.SelectedIndex;
            // A type of 22 to 24 shows UNKNOWN, because those slots are null in strReaders. A type
            // above 24 is outside the list.
            this.cbbReaderType.SelectedIndex = this.m_reader[this.m_readerIndex].type;

            // 이전 락/파티션 옵션을 가져온다.
            Mcp040_partlock pl_option = new Mcp040_partlock();
            // One byte carries four lock flags and four partition flags. Mcp040_partlock unpacks
            // it here and packs it again in btnApply_Click.
            pl_option.SetByte(this.m_reader[this.m_readerIndex].partlock[0]);

            this.chkLock1.Checked = pl_option.lock1;
            this.chkLock2.Checked = pl_option.lock2;
            this.chkLock3.Checked = pl_option.lock3;
            this.chkLock4.Checked = pl_option.lock4;

            this.chkPartition1.Checked = pl_option.part1;
            this.chkPartition2.Checked = pl_option.part2;
            this.chkPartition3.Checked = pl_option.part3;
            this.chkPartition4.Checked = pl_option.part4;


            // 모드..
            this.cbbMode.SelectedIndex = this.m_reader[this.m_readerIndex].mode;

            // 출입시간
            this.txtOpenTime.Text = this.m_reader[this.m_readerIndex].openTime.ToString();
            this.cbbAccMode.SelectedIndex = this.m_reader[this.m_readerIndex].logmode;

            // 안티패스백...
            string strEntry = System.Text.Encoding.ASCII.GetString(this.m_reader[this.m_readerIndex].pb.entry);
            // The lookup uses the four decoded bytes, including any zero padding that
            // btnApply_Click added.
            int index = this.cbbEnterZone.GetIndexOf(strEntry);
            if(index > -1)
                this.cbbEnterZone.SelectedIndex = index;
            else
                this.cbbEnterZone.SelectedIndex = 0;
            string strExit = System.Text.Encoding.ASCII.GetString(this.m_reader[this.m_readerIndex].pb.exit);
            int index2 = this.cbbExitZone.GetIndexOf(strExit);
            if(index2 > -1)
                this.cbbExitZone.SelectedIndex = index2;
            else
                this.cbbExitZone.SelectedIndex = 0;
            // The loaded hour, minute and second are shown in the HH:mm:ss picker set up in the
            // designer.
            this.cbbAntiType.SelectedIndex = this.m_reader[m_readerIndex].pb.type;
            this.txtlevel.Text = this.m_reader[m_readerIndex].pb.type.ToString();
            // Only the time of day matters, and today's date just carries it. The stored hour must
            // be 0 to 23 and the minute and second 0 to 59, or the DateTime constructor throws
            // ArgumentOutOfRangeException.
            this.dtpLockoutTime.Value = new DateTime(
                DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                this.m_reader[this.m_readerIndex].pb.time_hour,
                this.m_reader[this.m_readerIndex].pb.time_min,
                this.m_reader[this.m_readerIndex].pb.time_sec);
        }

        /// <summary>
        /// Writes the controls into the record at m_readerIndex only. The record is changed in
        /// memory, and nothing is sent from this method.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // CheckValidInput returns true for any input, so this line never stops the save.
            if (!CheckValidInput()) return;

            // A type shown as UNKNOWN from a null slot is saved as its own index. For example, 23
            // is stored back as 23, not as the UNKNOWN code.
            this.m_reader[this.m_readerIndex].type = (byte)this.cbbReaderType.SelectedIndex;

            Mcp040_partlock pl_option = new Mcp040_partlock();
            pl_option.lock1 = this.chkLock1.Checked;
            pl_option.lock2 = this.chkLock2.Checked;
            pl_option.lock3 = this.chkLock3.Checked;
            pl_option.lock4 = this.chkLock4.Checked;

            pl_option.part1 = this.chkPartition1.Checked;
            pl_option.part2 = this.chkPartition2.Checked;
            pl_option.part3 = this.chkPartition3.Checked;
            pl_option.part4 = this.chkPartition4.Checked;

            // Records filled from outside may lack the buffer, so it is created before index 0 is
            // written.
            if (this.m_reader[this.m_readerIndex].partlock == null)
            {
                this.m_reader[this.m_readerIndex].partlock = new byte[1];
            }

            // Packs the eight check boxes back into the one byte that loading unpacks.
            this.m_reader[this.m_readerIndex].partlock[0] = pl_option.GetByte();

            // A SelectedIndex of -1 would become 255 through the byte cast. InitData selects item
            // 0, so a selection is normally present.
            this.m_reader[this.m_readerIndex].mode = (byte)this.cbbMode.SelectedIndex;
            // Empty text is stored as 0. Convert.ToByte throws OverflowException above 255, so
            // "300" fails even though three digits fit in the box.
            this.m_reader[this.m_readerIndex].openTime = Convert.ToByte(string.IsNullOrEmpty(txtOpenTime.Text) ? "0" : txtOpenTime.Text);
            // cbbAccMode may have no selection, and -1 is stored as 0.
            this.m_reader[this.m_readerIndex].logmode = this.cbbAccMode.SelectedIndex < 0 ? (byte)0 : (byte)this.cbbAccMode.SelectedIndex;

            // Only the first four characters of the item text are copied into the four-byte
            // buffer, and loading looks those four characters up again. Text shorter than four
            // characters is padded with zero bytes, and non-ASCII characters are stored as '?'.
            System.Text.Encoding.ASCII.GetBytes(this.cbbEnterZone.Text.PadRight(4, '\0'), 0, 4, this.m_reader[this.m_readerIndex].pb.entry, 0);
            // Shares the padding and four-character limit described above for the entry zone.
            System.Text.Encoding.ASCII.GetBytes(this.cbbExitZone.Text.PadRight(4, '\0'), 0, 4, this.m_reader[this.m_readerIndex].pb.exit, 0);
            // With no selection, the cast of -1 stores 255. Normally one of 0 to 3 is stored.
            this.m_reader[this.m_readerIndex].pb.type = (byte)this.cbbAntiType.SelectedIndex;
            // The date part of the picker is dropped, and only hour, minute and second are kept as
            // the lockout time.
            this.m_reader[this.m_readerIndex].pb.time_hour = (byte)this.dtpLockoutTime.Value.Hour;
            this.m_reader[this.m_readerIndex].pb.time_min = (byte)this.dtpLockoutTime.Value.Minute;
            this.m_reader[this.m_readerIndex].pb.time_sec = (byte)this.dtpLockoutTime.Value.Second;
        }


        /// <summary>
        /// Returns true in every case, so btnApply_Click always goes on to write the record.
        /// </summary>
        private bool CheckValidInput()
        {
            return true;
        }

        #region designer generated code

        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private dravalix.controls.GradationGroupBox grbAccessLevel;
        private System.Windows.Forms.Label lblExitZone;
        private System.Windows.Forms.Label lblEnterZone;
        /// <summary>
        /// Public so code outside this control can reach the zone, reader and mode lists directly.
        /// </summary>
        public dravalix.controls.CustomComboBox cbbEnterZone;
        public dravalix.controls.CustomComboBox cbbExitZone;
        public dravalix.controls.CustomComboBox cbbReader;
        public dravalix.controls.CustomComboBox cbbReaderType;
        private dravalix.controls.CheckBoxEx chkLock1;
        private dravalix.controls.CheckBoxEx chkLock2;
        private dravalix.controls.CheckBoxEx chkLock3;
        private dravalix.controls.CheckBoxEx chkLock4;
        private dravalix.controls.CheckBoxEx chkPartition1;
        private dravalix.controls.CheckBoxEx chkPartition2;
        private dravalix.controls.CheckBoxEx chkPartition3;
        private dravalix.controls.CheckBoxEx chkPartition4;
        public dravalix.controls.CustomComboBox cbbMode;
        /// <summary>
        /// Hidden in the designer. Loading writes the anti-passback type number into it, and
        /// nothing reads it back.
        /// </summary>
        private System.Windows.Forms.TextBox txtlevel;
        private System.Windows.Forms.Label lblLockoutTime;
        private System.Windows.Forms.Label lblAntiType;
        public dravalix.controls.CustomComboBox cbbAntiType;
        private System.Windows.Forms.Label lblReader;
        private System.Windows.Forms.Label lblReaderType;
        private System.Windows.Forms.Label lblLock;
        private System.Windows.Forms.Label lblPartition;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label lblOpenTime;
        private System.Windows.Forms.Label lblLevel;
        private dravalix.controls.ColorButton btnApply;
        private System.Windows.Forms.Panel pnlAntipassback;
        private System.Windows.Forms.Label lblAntipassback;
        /// <summary>
        /// The designer limits it to digits, so Convert.ToByte only has to handle numbers that are
        /// too large.
        /// </summary>
        private dravalix.controls.TextBoxEx txtOpenTime;
        /// <summary>
        /// Shows the 0 to 255 range that the open time byte can hold.
        /// </summary>
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblAccMode;
        /// <summary>
        /// Set up in the designer to show and edit only HH:mm:ss with an up-down spinner.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpLockoutTime;
        public dravalix.controls.CustomComboBox cbbAccMode;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the components container only on an explicit Dispose call. Child controls are
            // freed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbAccessLevel = new dravalix.controls.GradationGroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtOpenTime = new dravalix.controls.TextBoxEx();
            this.lblAntipassback = new System.Windows.Forms.Label();
            this.pnlAntipassback = new System.Windows.Forms.Panel();
            this.lblEnterZone = new System.Windows.Forms.Label();
            this.lblLockoutTime = new System.Windows.Forms.Label();
            this.cbbEnterZone = new dravalix.controls.CustomComboBox();
            this.lblAntiType = new System.Windows.Forms.Label();
            this.lblExitZone = new System.Windows.Forms.Label();
            this.cbbExitZone = new dravalix.controls.CustomComboBox();
            this.cbbAntiType = new dravalix.controls.CustomComboBox();
            this.dtpLockoutTime = new System.Windows.Forms.DateTimePicker();
            this.lblOpenTime = new System.Windows.Forms.Label();
            this.lblLevel = new System.Windows.Forms.Label();
            this.lblAccMode = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblPartition = new System.Windows.Forms.Label();
            this.lblLock = new System.Windows.Forms.Label();
            this.lblReaderType = new System.Windows.Forms.Label();
            this.chkPartition4 = new dravalix.controls.CheckBoxEx();
            this.chkLock4 = new dravalix.controls.CheckBoxEx();
            this.chkPartition3 = new dravalix.controls.CheckBoxEx();
            this.txtlevel = new System.Windows.Forms.TextBox();
            this.chkLock3 = new dravalix.controls.CheckBoxEx();
            this.cbbReaderType = new dravalix.controls.CustomComboBox();
            this.chkPartition2 = new dravalix.controls.CheckBoxEx();
            this.cbbAccMode = new dravalix.controls.CustomComboBox();
            this.cbbMode = new dravalix.controls.CustomComboBox();
            this.chkLock2 = new dravalix.controls.CheckBoxEx();
            this.chkLock1 = new dravalix.controls.CheckBoxEx();
            this.chkPartition1 = new dravalix.controls.CheckBoxEx();
            this.lblReader = new System.Windows.Forms.Label();
            this.btnApply = new dravalix.controls.ColorButton();
            this.cbbReader = new dravalix.controls.CustomComboBox();
            this.grbAccessLevel.SuspendLayout();
            this.pnlAntipassback.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbAccessLevel
            // 
            this.grbAccessLevel.BackgroundColor = System.Drawing.Color.White;
            this.grbAccessLevel.BackgroundGradientColor = System.Drawing.Color.Silver;
            this.grbAccessLevel.BackgroundGradientMode = dravalix.controls.GradationGroupBox.GroupBoxGradientMode.Vertical;
            this.grbAccessLevel.BorderColor = System.Drawing.Color.Silver;
            this.grbAccessLevel.BorderThickness = 1F;
            this.grbAccessLevel.Controls.Add(this.label5);
            this.grbAccessLevel.Controls.Add(this.txtOpenTime);
            this.grbAccessLevel.Controls.Add(this.lblAntipassback);
            this.grbAccessLevel.Controls.Add(this.pnlAntipassback);
            this.grbAccessLevel.Controls.Add(this.lblOpenTime);
            this.grbAccessLevel.Controls.Add(this.lblLevel);
            this.grbAccessLevel.Controls.Add(this.lblAccMode);
            this.grbAccessLevel.Controls.Add(this.lblMode);
            this.grbAccessLevel.Controls.Add(this.lblPartition);
            this.grbAccessLevel.Controls.Add(this.lblLock);
            this.grbAccessLevel.Controls.Add(this.lblReaderType);
            this.grbAccessLevel.Controls.Add(this.chkPartition4);
            this.grbAccessLevel.Controls.Add(this.chkLock4);
            this.grbAccessLevel.Controls.Add(this.chkPartition3);
            this.grbAccessLevel.Controls.Add(this.txtlevel);
            this.grbAccessLevel.Controls.Add(this.chkLock3);
            this.grbAccessLevel.Controls.Add(this.cbbReaderType);
            this.grbAccessLevel.Controls.Add(this.chkPartition2);
            this.grbAccessLevel.Controls.Add(this.cbbAccMode);
            this.grbAccessLevel.Controls.Add(this.cbbMode);
            this.grbAccessLevel.Controls.Add(this.chkLock2);
            this.grbAccessLevel.Controls.Add(this.chkLock1);
            this.grbAccessLevel.Controls.Add(this.chkPartition1);
            this.grbAccessLevel.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grbAccessLevel.GroupImage = null;
            this.grbAccessLevel.GroupTitle = "";
            this.grbAccessLevel.Location = new System.Drawing.Point(5, 30);
            this.grbAccessLevel.Name = "grbAccessLevel";
            this.grbAccessLevel.Padding = new System.Windows.Forms.Padding(20);
            this.grbAccessLevel.PaintGroupBox = false;
            this.grbAccessLevel.RoundCorners = 1;
            this.grbAccessLevel.ShadowColor = System.Drawing.Color.Silver;
            this.grbAccessLevel.ShadowControl = false;
            this.grbAccessLevel.ShadowThickness = 3;
            this.grbAccessLevel.Size = new System.Drawing.Size(790, 365);
            this.grbAccessLevel.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(325, 166);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 12);
            this.label5.TabIndex = 18;
            this.label5.Tag = "";
            this.label5.Text = "(0~255)";
            // 
            // txtOpenTime
            // 
            this.txtOpenTime.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtOpenTime.ExceptChar = null;
            this.txtOpenTime.Location = new System.Drawing.Point(180, 161);
            this.txtOpenTime.Name = "txtOpenTime";
            this.txtOpenTime.Size = new System.Drawing.Size(140, 21);
            this.txtOpenTime.TabIndex = 17;
            this.txtOpenTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblAntipassback
            // 
            this.lblAntipassback.AutoSize = true;
            this.lblAntipassback.Location = new System.Drawing.Point(392, 26);
            this.lblAntipassback.Name = "lblAntipassback";
            this.lblAntipassback.Size = new System.Drawing.Size(71, 12);
            this.lblAntipassback.TabIndex = 16;
            this.lblAntipassback.Text = "#안티패스백";
            // 
            // pnlAntipassback
            // 
            this.pnlAntipassback.BackColor = System.Drawing.Color.FromArgb(198, 203, 209);
            this.pnlAntipassback.Controls.Add(this.lblEnterZone);
            this.pnlAntipassback.Controls.Add(this.lblLockoutTime);
            this.pnlAntipassback.Controls.Add(this.cbbEnterZone);
            this.pnlAntipassback.Controls.Add(this.lblAntiType);
            this.pnlAntipassback.Controls.Add(this.lblExitZone);
            this.pnlAntipassback.Controls.Add(this.cbbExitZone);
            this.pnlAntipassback.Controls.Add(this.cbbAntiType);
            this.pnlAntipassback.Controls.Add(this.dtpLockoutTime);
            this.pnlAntipassback.Location = new System.Drawing.Point(392, 46);
            this.pnlAntipassback.Name = "pnlAntipassback";
            this.pnlAntipassback.Size = new System.Drawing.Size(380, 136);
            this.pnlAntipassback.TabIndex = 15;
            // 
            // lblEnterZone
            // 
            this.lblEnterZone.AutoSize = true;
            this.lblEnterZone.Location = new System.Drawing.Point(15, 23);
            this.lblEnterZone.Name = "lblEnterZone";
            this.lblEnterZone.Size = new System.Drawing.Size(59, 12);
            this.lblEnterZone.TabIndex = 1;
            this.lblEnterZone.Text = "#구역입구";
            // 
            // lblLockoutTime
            // 
            this.lblLockoutTime.AutoSize = true;
            this.lblLockoutTime.Location = new System.Drawing.Point(17, 101);
            this.lblLockoutTime.Name = "lblLockoutTime";
            this.lblLockoutTime.Size = new System.Drawing.Size(75, 12);
            this.lblLockoutTime.TabIndex = 14;
            this.lblLockoutTime.Text = "#락아웃 시간";
            // 
            // cbbEnterZone
            // 
            this.cbbEnterZone.BackColor = System.Drawing.Color.White;
            this.cbbEnterZone.CheckText = "";
            this.cbbEnterZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbEnterZone.Location = new System.Drawing.Point(133, 19);
            this.cbbEnterZone.Name = "cbbEnterZone";
            this.cbbEnterZone.SelectedIndex = -1;
            this.cbbEnterZone.Size = new System.Drawing.Size(242, 21);
            this.cbbEnterZone.TabIndex = 5;
            this.cbbEnterZone.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // lblAntiType
            // 
            this.lblAntiType.AutoSize = true;
            this.lblAntiType.Location = new System.Drawing.Point(17, 73);
            this.lblAntiType.Name = "lblAntiType";
            this.lblAntiType.Size = new System.Drawing.Size(35, 12);
            this.lblAntiType.TabIndex = 14;
            this.lblAntiType.Text = "#타입";
            // 
            // lblExitZone
            // 
            this.lblExitZone.AutoSize = true;
            this.lblExitZone.Location = new System.Drawing.Point(15, 46);
            this.lblExitZone.Name = "lblExitZone";
            this.lblExitZone.Size = new System.Drawing.Size(59, 12);
            this.lblExitZone.TabIndex = 1;
            this.lblExitZone.Text = "#구역출구";
            // 
            // cbbExitZone
            // 
            this.cbbExitZone.BackColor = System.Drawing.Color.White;
            this.cbbExitZone.CheckText = "";
            this.cbbExitZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbExitZone.Location = new System.Drawing.Point(133, 46);
            this.cbbExitZone.Name = "cbbExitZone";
            this.cbbExitZone.SelectedIndex = -1;
            this.cbbExitZone.Size = new System.Drawing.Size(242, 21);
            this.cbbExitZone.TabIndex = 5;
            this.cbbExitZone.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // cbbAntiType
            // 
            this.cbbAntiType.BackColor = System.Drawing.Color.White;
            this.cbbAntiType.CheckText = "";
            this.cbbAntiType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbAntiType.Location = new System.Drawing.Point(133, 73);
            this.cbbAntiType.Name = "cbbAntiType";
            this.cbbAntiType.SelectedIndex = -1;
            this.cbbAntiType.Size = new System.Drawing.Size(242, 21);
            this.cbbAntiType.TabIndex = 5;
            this.cbbAntiType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // dtpLockoutTime
            // 
            this.dtpLockoutTime.CustomFormat = "HH:mm:ss";
            this.dtpLockoutTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpLockoutTime.Location = new System.Drawing.Point(132, 101);
            this.dtpLockoutTime.Name = "dtpLockoutTime";
            this.dtpLockoutTime.ShowUpDown = true;
            this.dtpLockoutTime.Size = new System.Drawing.Size(200, 21);
            this.dtpLockoutTime.TabIndex = 13;
            // 
            // lblOpenTime
            // 
            this.lblOpenTime.AutoSize = true;
            this.lblOpenTime.Location = new System.Drawing.Point(23, 165);
            this.lblOpenTime.Name = "lblOpenTime";
            this.lblOpenTime.Size = new System.Drawing.Size(93, 12);
            this.lblOpenTime.TabIndex = 14;
            this.lblOpenTime.Text = "#문열림시간(초)";
            // 
            // lblLevel
            // 
            this.lblLevel.AutoSize = true;
            this.lblLevel.Location = new System.Drawing.Point(23, 270);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(35, 12);
            this.lblLevel.TabIndex = 14;
            this.lblLevel.Text = "#레벨";
            this.lblLevel.Visible = false;
            // 
            // lblAccMode
            // 
            this.lblAccMode.AutoSize = true;
            this.lblAccMode.Location = new System.Drawing.Point(23, 192);
            this.lblAccMode.Name = "lblAccMode";
            this.lblAccMode.Size = new System.Drawing.Size(63, 12);
            this.lblAccMode.TabIndex = 14;
            this.lblAccMode.Text = "#작동 모드";
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(23, 138);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(35, 12);
            this.lblMode.TabIndex = 14;
            this.lblMode.Text = "#모드";
            // 
            // lblPartition
            // 
            this.lblPartition.AutoSize = true;
            this.lblPartition.Location = new System.Drawing.Point(23, 114);
            this.lblPartition.Name = "lblPartition";
            this.lblPartition.Size = new System.Drawing.Size(47, 12);
            this.lblPartition.TabIndex = 14;
            this.lblPartition.Text = "#파티션";
            // 
            // lblLock
            // 
            this.lblLock.AutoSize = true;
            this.lblLock.Location = new System.Drawing.Point(23, 86);
            this.lblLock.Name = "lblLock";
            this.lblLock.Size = new System.Drawing.Size(35, 12);
            this.lblLock.TabIndex = 14;
            this.lblLock.Text = "#잠금";
            // 
            // lblReaderType
            // 
            this.lblReaderType.AutoSize = true;
            this.lblReaderType.Location = new System.Drawing.Point(23, 53);
            this.lblReaderType.Name = "lblReaderType";
            this.lblReaderType.Size = new System.Drawing.Size(63, 12);
            this.lblReaderType.TabIndex = 14;
            this.lblReaderType.Text = "#리더 타입";
            // 
            // chkPartition4
            // 
            this.chkPartition4.BackColor = System.Drawing.Color.Transparent;
            this.chkPartition4.Checked = false;
            this.chkPartition4.CheckedImg = null;
            this.chkPartition4.CheckText = "4";
            this.chkPartition4.Location = new System.Drawing.Point(322, 112);
            this.chkPartition4.Name = "chkPartition4";
            this.chkPartition4.NotCheckedImg = null;
            this.chkPartition4.Size = new System.Drawing.Size(28, 16);
            this.chkPartition4.TabIndex = 11;
            // 
            // chkLock4
            // 
            this.chkLock4.BackColor = System.Drawing.Color.Transparent;
            this.chkLock4.Checked = false;
            this.chkLock4.CheckedImg = null;
            this.chkLock4.CheckText = "4";
            this.chkLock4.Location = new System.Drawing.Point(322, 84);
            this.chkLock4.Name = "chkLock4";
            this.chkLock4.NotCheckedImg = null;
            this.chkLock4.Size = new System.Drawing.Size(28, 16);
            this.chkLock4.TabIndex = 11;
            // 
            // chkPartition3
            // 
            this.chkPartition3.BackColor = System.Drawing.Color.Transparent;
            this.chkPartition3.Checked = false;
            this.chkPartition3.CheckedImg = null;
            this.chkPartition3.CheckText = "3";
            this.chkPartition3.Location = new System.Drawing.Point(270, 112);
            this.chkPartition3.Name = "chkPartition3";
            this.chkPartition3.NotCheckedImg = null;
            this.chkPartition3.Size = new System.Drawing.Size(28, 16);
            this.chkPartition3.TabIndex = 11;
            // 
            // txtlevel
            // 
            this.txtlevel.Location = new System.Drawing.Point(180, 266);
            this.txtlevel.Name = "txtlevel";
            this.txtlevel.Size = new System.Drawing.Size(190, 21);
            this.txtlevel.TabIndex = 12;
            this.txtlevel.Visible = false;
            // 
            // chkLock3
            // 
            this.chkLock3.BackColor = System.Drawing.Color.Transparent;
            this.chkLock3.Checked = false;
            this.chkLock3.CheckedImg = null;
            this.chkLock3.CheckText = "3";
            this.chkLock3.Location = new System.Drawing.Point(270, 84);
            this.chkLock3.Name = "chkLock3";
            this.chkLock3.NotCheckedImg = null;
            this.chkLock3.Size = new System.Drawing.Size(28, 16);
            this.chkLock3.TabIndex = 11;
            // 
            // cbbReaderType
            // 
            this.cbbReaderType.BackColor = System.Drawing.Color.White;
            this.cbbReaderType.CheckText = "";
            this.cbbReaderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbReaderType.Location = new System.Drawing.Point(180, 49);
            this.cbbReaderType.Name = "cbbReaderType";
            this.cbbReaderType.SelectedIndex = -1;
            this.cbbReaderType.Size = new System.Drawing.Size(190, 21);
            this.cbbReaderType.TabIndex = 5;
            this.cbbReaderType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // chkPartition2
            // 
            this.chkPartition2.BackColor = System.Drawing.Color.Transparent;
            this.chkPartition2.Checked = false;
            this.chkPartition2.CheckedImg = null;
            this.chkPartition2.CheckText = "2";
            this.chkPartition2.Location = new System.Drawing.Point(227, 112);
            this.chkPartition2.Name = "chkPartition2";
            this.chkPartition2.NotCheckedImg = null;
            this.chkPartition2.Size = new System.Drawing.Size(28, 16);
            this.chkPartition2.TabIndex = 11;
            // 
            // cbbAccMode
            // 
            this.cbbAccMode.BackColor = System.Drawing.Color.White;
            this.cbbAccMode.CheckText = "";
            this.cbbAccMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbAccMode.Location = new System.Drawing.Point(180, 188);
            this.cbbAccMode.Name = "cbbAccMode";
            this.cbbAccMode.SelectedIndex = -1;
            this.cbbAccMode.Size = new System.Drawing.Size(190, 21);
            this.cbbAccMode.TabIndex = 5;
            this.cbbAccMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // cbbMode
            // 
            this.cbbMode.BackColor = System.Drawing.Color.White;
            this.cbbMode.CheckText = "";
            this.cbbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMode.Location = new System.Drawing.Point(180, 134);
            this.cbbMode.Name = "cbbMode";
            this.cbbMode.SelectedIndex = -1;
            this.cbbMode.Size = new System.Drawing.Size(190, 21);
            this.cbbMode.TabIndex = 5;
            this.cbbMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // chkLock2
            // 
            this.chkLock2.BackColor = System.Drawing.Color.Transparent;
            this.chkLock2.Checked = false;
            this.chkLock2.CheckedImg = null;
            this.chkLock2.CheckText = "2";
            this.chkLock2.Location = new System.Drawing.Point(227, 84);
            this.chkLock2.Name = "chkLock2";
            this.chkLock2.NotCheckedImg = null;
            this.chkLock2.Size = new System.Drawing.Size(28, 16);
            this.chkLock2.TabIndex = 11;
            // 
            // chkLock1
            // 
            this.chkLock1.BackColor = System.Drawing.Color.Transparent;
            this.chkLock1.Checked = false;
            this.chkLock1.CheckedImg = null;
            this.chkLock1.CheckText = "1";
            this.chkLock1.Location = new System.Drawing.Point(180, 84);
            this.chkLock1.Name = "chkLock1";
            this.chkLock1.NotCheckedImg = null;
            this.chkLock1.Size = new System.Drawing.Size(28, 16);
            this.chkLock1.TabIndex = 11;
            // 
            // chkPartition1
            // 
            this.chkPartition1.BackColor = System.Drawing.Color.Transparent;
            this.chkPartition1.Checked = false;
            this.chkPartition1.CheckedImg = null;
            this.chkPartition1.CheckText = "1";
            this.chkPartition1.Location = new System.Drawing.Point(180, 112);
            this.chkPartition1.Name = "chkPartition1";
            this.chkPartition1.NotCheckedImg = null;
            this.chkPartition1.Size = new System.Drawing.Size(28, 16);
            this.chkPartition1.TabIndex = 11;
            // 
            // lblReader
            // 
            this.lblReader.AutoSize = true;
            this.lblReader.Location = new System.Drawing.Point(5, 10);
            this.lblReader.Name = "lblReader";
            this.lblReader.Size = new System.Drawing.Size(35, 12);
            this.lblReader.TabIndex = 14;
            this.lblReader.Text = "#리더";
            // 
            // btnApply
            // 
            this.btnApply.AccessibleDescription = "";
            this.btnApply.BackColor = System.Drawing.Color.FromArgb(124, 174, 14);
            this.btnApply.ButtonColor = System.Drawing.Color.FromArgb(124, 174, 14);
            this.btnApply.ButtonDownColor = System.Drawing.Color.FromArgb(124, 164, 14);
            this.btnApply.ButtonText = "#적용";
            this.btnApply.ButtonTextColor = System.Drawing.Color.White;
            this.btnApply.ButtonTextDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnApply.Location = new System.Drawing.Point(268, 8);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(67, 27);
            this.btnApply.TabIndex = 34;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // cbbReader
            // 
            this.cbbReader.BackColor = System.Drawing.Color.White;
            this.cbbReader.CheckText = "";
            this.cbbReader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbReader.Location = new System.Drawing.Point(145, 10);
            this.cbbReader.Name = "cbbReader";
            this.cbbReader.SelectedIndex = -1;
            this.cbbReader.Size = new System.Drawing.Size(117, 21);
            this.cbbReader.TabIndex = 5;
            this.cbbReader.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.cbbReader.SelectedIndexChanged += new dravalix.controls.CustomComboBox.EventHandler(this.cbbReader_SelectedIndexChanged);
            // 
            // ucTerminalMCPOption_Reader
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblReader);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.grbAccessLevel);
            this.Controls.Add(this.cbbReader);
            this.Name = "ucTerminalMCPOption_Reader";
            this.Size = new System.Drawing.Size(800, 400);
            this.grbAccessLevel.ResumeLayout(false);
            this.grbAccessLevel.PerformLayout();
            this.pnlAntipassback.ResumeLayout(false);
            this.pnlAntipassback.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
