/*
 * Edits the MCP partition table that the caller places in m_partition, one entry at a time.
 * InitData fills the selector with 1 to 4 and sets the length limits of the name and account
 * boxes. Choosing an entry, or calling UpdateTab after the array has been filled, copies that
 * entry into the controls and remembers its index. Apply copies the controls back into the
 * remembered entry only, so unapplied edits to one entry are lost when another is chosen.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view.terminal
{
    /// <summary>
    /// Partition tab of the MCP options: the four partitions of MCP040_Appconfig.part, one shown
    /// at a time. Apply writes the controls into the selected entry only.
    /// </summary>
    public class ucTerminalMCPOption_Partition : UserControl, IBasicStyle
    {
        /// <summary>
        /// Public so the owner can fill and read back the four entries; every index used here comes
        /// from the four-item selector.
        /// </summary>
        public MCP_Partition[] m_partition = new MCP_Partition[4];
        /// <summary>
        /// Index of the shown entry, set by the selection handler and read by Apply, so Apply
        /// writes to the entry last loaded into the controls.
        /// </summary>
        private int m_partIndex;

        private Label lblPartition;
        private CustomComboBox cbbPartition;
        private ColorButton btnApply;
        private GradationGroupBox grbPartition;
        private CheckBoxEx chkEnable;
        private Label lblName, lblAccount, lblEntryDelay1, lblEntryDelay2, lblExitDelay1, lblExitDelay2, lblSirenTime, lblAlarmCount;
        private TextBoxEx txtName, txtAccount, txtEntryDelay1, txtEntryDelay2, txtExitDelay1, txtExitDelay2, txtSirenTime, txtAlarmCount;

        public ucTerminalMCPOption_Partition()
        {
            InitializeComponent();
            m_partIndex = 0;
        }

        public void InitControlText()
        {
            btnApply.Text = MultiLanguage.GetText(MultiLanUnique.FID_SYSTEM_SUB_APPLY);
            lblPartition.Text = MultiLanguage.GetText(MultiLanUnique.TDS_PARTITION);
            chkEnable.Text = MultiLanguage.GetText(MultiLanUnique.TXT_USE);
            lblName.Text = MultiLanguage.GetText(MultiLanUnique.FID_COMMON_NAME);
            lblAccount.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ACCOUNT);
            lblEntryDelay1.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ENTRYDELAY1);
            lblEntryDelay2.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ENTRYDELAY2);
            lblExitDelay1.Text = MultiLanguage.GetText(MultiLanUnique.TDS_EXITDELAY1);
            lblExitDelay2.Text = MultiLanguage.GetText(MultiLanUnique.TDS_EXITDELAY2);
            lblSirenTime.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SIRENTIME);
            lblAlarmCount.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ALARMCOUNT);
        }

        public void InitFont(Font font)
        {
        }

        public void InitData()
        {
            cbbPartition.Items.Clear();
            for (int i = 0; i < 4; i++)
                cbbPartition.Items.Add((i + 1).ToString());
            cbbPartition.SelectedIndex = 0;
            txtName.MaxLength = 16;
            txtAccount.MaxLength = 4;
        }

        public void Destroy()
        {
        }

        public void UpdateTab()
        {
            // Runs the selection handler directly to reload the current entry, for instance after
            // the owner has replaced the contents of m_partition.
            cbbPartition_SelectedIndexChanged(this, new EventArgs());
        }

        private void cbbPartition_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_partIndex = cbbPartition.SelectedIndex;
            MCP_Partition p = m_partition[m_partIndex];
            chkEnable.Checked = p.Enable != 0;
            // Name and account are fixed byte fields, and trailing NUL padding is cut, so name
            // bytes "Hall" followed by twelve zeros show as "Hall".
            txtName.Text = Encoding.ASCII.GetString(p.name).TrimEnd('\0');
            txtAccount.Text = Encoding.ASCII.GetString(p.Account).TrimEnd('\0');
            txtEntryDelay1.Text = p.Part_EntryDelay1.ToString();
            txtEntryDelay2.Text = p.Part_EntryDelay2.ToString();
            txtExitDelay1.Text = p.Part_ExitDelay1.ToString();
            txtExitDelay2.Text = p.Part_ExitDelay2.ToString();
            txtSirenTime.Text = p.sirenTime.ToString();
            txtAlarmCount.Text = p.alarmCount.ToString();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            m_partition[m_partIndex].Enable = chkEnable.Checked ? (byte)1 : (byte)0;
            // A fresh zeroed buffer of the field's size is written, so at most 16 characters are
            // copied and the rest stays NUL; "Front" fills 5 bytes and leaves 11 zeros. ASCII
            // encoding turns characters outside ASCII into '?'.
            byte[] name = new byte[16];
            Encoding.ASCII.GetBytes(txtName.Text, 0, Math.Min(txtName.Text.Length, 16), name, 0);
            m_partition[m_partIndex].name = name;
            byte[] account = new byte[4];
            Encoding.ASCII.GetBytes(txtAccount.Text, 0, Math.Min(txtAccount.Text.Length, 4), account, 0);
            m_partition[m_partIndex].Account = account;
            // The delays and alarm count must fit a byte (0 to 255) and the siren time a 16-bit
            // signed value; the boxes themselves allow digits only, up to five characters.
            m_partition[m_partIndex].Part_EntryDelay1 = Convert.ToByte(txtEntryDelay1.Text);
            m_partition[m_partIndex].Part_EntryDelay2 = Convert.ToByte(txtEntryDelay2.Text);
            m_partition[m_partIndex].Part_ExitDelay1 = Convert.ToByte(txtExitDelay1.Text);
            m_partition[m_partIndex].Part_ExitDelay2 = Convert.ToByte(txtExitDelay2.Text);
            m_partition[m_partIndex].sirenTime = Convert.ToInt16(txtSirenTime.Text);
            m_partition[m_partIndex].alarmCount = Convert.ToByte(txtAlarmCount.Text);
        }

        private void AddField(Label label, TextBoxEx text, int row, bool digits)
        {
            label.AutoSize = true;
            // Rows are 27 pixels apart and each box sits 3 pixels above its label; row 7, the
            // alarm count, puts the label at y 233 and the box at y 230.
            label.Location = new Point(26, 44 + row * 27);
            text.Location = new Point(155, 41 + row * 27);
            text.Size = new Size(190, 21);
            if (digits)
            {
                text.AllowedChar = TextBoxEx.AllowedCharType.OnlyDigit;
                text.MaxLength = 5;
            }
            grbPartition.Controls.Add(label);
            grbPartition.Controls.Add(text);
        }

        private void InitializeComponent()
        {
            lblPartition = new Label();
            cbbPartition = new CustomComboBox();
            btnApply = new ColorButton();
            grbPartition = new GradationGroupBox();
            chkEnable = new CheckBoxEx();
            lblName = new Label(); txtName = new TextBoxEx();
            lblAccount = new Label(); txtAccount = new TextBoxEx();
            lblEntryDelay1 = new Label(); txtEntryDelay1 = new TextBoxEx();
            lblEntryDelay2 = new Label(); txtEntryDelay2 = new TextBoxEx();
            lblExitDelay1 = new Label(); txtExitDelay1 = new TextBoxEx();
            lblExitDelay2 = new Label(); txtExitDelay2 = new TextBoxEx();
            lblSirenTime = new Label(); txtSirenTime = new TextBoxEx();
            lblAlarmCount = new Label(); txtAlarmCount = new TextBoxEx();
            grbPartition.SuspendLayout();
            SuspendLayout();

            lblPartition.AutoSize = true;
            lblPartition.Location = new Point(5, 10);
            cbbPartition.BackColor = Color.White;
            cbbPartition.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbPartition.Location = new Point(145, 10);
            cbbPartition.Size = new Size(117, 21);
            cbbPartition.SelectedIndexChanged += new CustomComboBox.EventHandler(cbbPartition_SelectedIndexChanged);

            btnApply.BackColor = Color.FromArgb(124, 174, 14);
            btnApply.ButtonColor = Color.FromArgb(124, 174, 14);
            btnApply.ButtonDownColor = Color.FromArgb(124, 164, 14);
            btnApply.ButtonTextColor = Color.White;
            btnApply.Location = new Point(268, 8);
            btnApply.Size = new Size(67, 27);
            btnApply.Click += new EventHandler(btnApply_Click);

            grbPartition.BackgroundColor = Color.White;
            grbPartition.BackgroundGradientColor = Color.LightGray;
            grbPartition.BorderColor = Color.Silver;
            grbPartition.BorderThickness = 1F;
            grbPartition.CustomGroupBoxColor = Color.White;
            grbPartition.GroupTitle = "";
            grbPartition.Location = new Point(5, 40);
            grbPartition.Size = new Size(370, 270);
            chkEnable.BackColor = Color.Transparent;
            chkEnable.Location = new Point(28, 16);
            chkEnable.Size = new Size(317, 16);
            grbPartition.Controls.Add(chkEnable);
            AddField(lblName, txtName, 0, false);
            AddField(lblAccount, txtAccount, 1, false);
            AddField(lblEntryDelay1, txtEntryDelay1, 2, true);
            AddField(lblEntryDelay2, txtEntryDelay2, 3, true);
            AddField(lblExitDelay1, txtExitDelay1, 4, true);
            AddField(lblExitDelay2, txtExitDelay2, 5, true);
            AddField(lblSirenTime, txtSirenTime, 6, true);
            AddField(lblAlarmCount, txtAlarmCount, 7, true);

            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Transparent;
            Controls.Add(btnApply);
            Controls.Add(lblPartition);
            Controls.Add(cbbPartition);
            Controls.Add(grbPartition);
            Name = "ucTerminalMCPOption_Partition";
            Size = new Size(800, 400);
            grbPartition.ResumeLayout(false);
            grbPartition.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
