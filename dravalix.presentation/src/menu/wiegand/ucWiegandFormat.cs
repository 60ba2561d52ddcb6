using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.converter;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;

namespace dravalix.presentation.view.menu.wiegand
{
    /// <summary>
    /// Wiegand bit format of one direction: the bit count, a field type per bit and, for each
    /// parity bit, the bits it covers. It is kept as a .wgd file (bit count, 64 type bytes, then an
    /// 8-byte mask per bit) and sent to terminals with WIEGAND_FORMAT, as SetWiegandFormatFm sends
    /// a .wgd file.
    /// </summary>
    public class ucWiegandFormat : UserControl, IBasicStyle
    {
        public const int MAX_BITS = 64;
        /// <summary>
        /// One bit per Wiegand bit, so 8 bytes. A .wgd file is 1 + 64 + 64 * 8 = 577 bytes.
        /// </summary>
        public const int MASK_SIZE = MAX_BITS / 8;

        private readonly byte m_fileKind;
        private readonly string m_fileName;
        private readonly MultiLanUnique m_title;
        private readonly ucWgSetField[] m_fields = new ucWgSetField[MAX_BITS];
        private readonly ucWgSetField[] m_parity = new ucWgSetField[MAX_BITS];
        /// <summary>
        /// -1 means no parity bit is being edited, and clicks on the parity row are ignored.
        /// </summary>
        private int m_parityIndex = -1;

        private Label lblBits;
        private NumericUpDown nudBits;
        private Label lblType;
        private ComboBox cbbType;
        private Label lblParity;
        private ColorButton btnLoad;
        private ColorButton btnSave;
        private ColorButton btnSend;
        private Label lblStatus;

        public ucWiegandFormat(byte fileKind, string fileName, MultiLanUnique title)
        {
            m_fileKind = fileKind;
            m_fileName = fileName;
            m_title = title;

            lblBits = new Label { Location = new Point(10, 12), AutoSize = true };
            nudBits = new NumericUpDown { Location = new Point(90, 8), Size = new Size(60, 21), Minimum = 1, Maximum = MAX_BITS, Value = 26 };
            nudBits.ValueChanged += (s, e) => EnableBits();
            lblType = new Label { Location = new Point(170, 12), AutoSize = true };
            cbbType = new ComboBox { Location = new Point(250, 8), Size = new Size(130, 20), DropDownStyle = ComboBoxStyle.DropDownList };
            cbbType.Items.AddRange(Enum.GetNames(typeof(ucWgSetField.WgFieldType)));
            // Combo index is cast straight to the enum, so enum values must run 0, 1, 2… in
            // declared order.
            cbbType.SelectedIndex = (int)ucWgSetField.WgFieldType.Data;
            lblParity = new Label { Location = new Point(10, 92), AutoSize = true };
            Controls.AddRange(new Control[] { lblBits, nudBits, lblType, cbbType, lblParity });

            // 32 bits a row: field rows at 45 and 62, parity rows at 110 and 127.
            for (int i = 0; i < MAX_BITS; i++)
            {
                // Bit 33 sits in column 1, row 1, at x = 26 and y = 62.
                m_fields[i] = new ucWgSetField { FieldIndex = i, ClassType = ucWgSetField.WgClassType.Field, ParityBuff = new byte[MASK_SIZE], Location = new Point(10 + (i % 32) * 16, 45 + (i / 32) * 17) };
                m_fields[i].onClick += Field_onClick;
                // Hidden until a parity field is clicked.
                m_parity[i] = new ucWgSetField { FieldIndex = i, ClassType = ucWgSetField.WgClassType.Parity, Visible = false, Location = new Point(10 + (i % 32) * 16, 110 + (i / 32) * 17) };
                m_parity[i].onClick += Parity_onClick;
                Controls.Add(m_fields[i]);
                Controls.Add(m_parity[i]);
            }

            btnLoad = NewButton(165, btnLoad_Click);
            btnSave = NewButton(260, btnSave_Click);
            btnSend = NewButton(355, btnSend_Click);
            lblStatus = new Label { Location = new Point(10, 200), AutoSize = true };
            Controls.Add(lblStatus);
            Font = new Font("굴림", 9F);
        }

        private ColorButton NewButton(int x, EventHandler click)
        {
            ColorButton btn = new ColorButton { Location = new Point(x, 160), Size = new Size(90, 25), BackColor = Color.FromArgb(109, 70, 123), ButtonColor = Color.FromArgb(109, 70, 123), ButtonTextColor = Color.White };
            btn.Click += click;
            Controls.Add(btn);
            return btn;
        }

        public void InitControlText()
        {
            lblBits.Text = "Bits";
            lblType.Text = MultiLanguage.GetText(m_title);
            lblParity.Text = "Parity";
            btnLoad.Text = MultiLanguage.GetText(MultiLanUnique.TDM_OPEN);
            btnSave.Text = MultiLanguage.GetText(MultiLanUnique.TDM_SAVE);
            btnSend.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SENDTOTERMINAL);
        }

        public void InitFont(Font font)
        {
            Font = font;
        }

        public void InitData()
        {
            // FromBytes clamps the zero bit count to 1, and the next line sets 26.
            FromBytes(new byte[1 + MAX_BITS + MAX_BITS * MASK_SIZE]);
            nudBits.Value = 26;
            EnableBits();
        }

        public void Destroy()
        {
        }

        private void EnableBits()
        {
            for (int i = 0; i < MAX_BITS; i++)
            {
                // Bits past the count are only disabled. They keep their type and mask, and
                // ToBytes still writes all 64.
                m_fields[i].Enabled = i < nudBits.Value;
                m_parity[i].Enabled = i < nudBits.Value;
            }
        }

        /// <summary>
        /// The clicked bit takes the type chosen in the combo. A parity bit shows its covered bits
        /// in the parity row, where a click adds or removes a bit.
        /// </summary>
        private void Field_onClick(ucWgSetField.WgFieldType type, int idx)
        {
            // Only one field stays selected at a time.
            foreach (ucWgSetField field in m_fields)
            {
                if (field.FieldIndex != idx && field.IsSelected)
                {
                    field.InitControl();
                    field.Refresh();
                }
            }
            m_fields[idx].FieldType = (ucWgSetField.WgFieldType)cbbType.SelectedIndex;
            ShowParity(IsParity(m_fields[idx].FieldType) ? idx : -1);
        }

        private void Parity_onClick(ucWgSetField.WgFieldType type, int idx)
        {
            m_parity[idx].InitControl();
            if (m_parityIndex < 0)
                return;
            byte[] mask = m_fields[m_parityIndex].ParityBuff;
            // XOR toggles the bit: index 10 flips bit 2 of byte 1.
            mask[idx / 8] ^= (byte)(1 << (idx % 8));
            m_parity[idx].IsChecked = (mask[idx / 8] & (1 << (idx % 8))) != 0;
            m_parity[idx].Refresh();
        }

        private static bool IsParity(ucWgSetField.WgFieldType type)
        {
            return type == ucWgSetField.WgFieldType.OddParity || type == ucWgSetField.WgFieldType.EventParity;
        }

        private void ShowParity(int index)
        {
            m_parityIndex = index;
            for (int i = 0; i < MAX_BITS; i++)
            {
                m_parity[i].Visible = index >= 0;
                if (index >= 0)
                    m_parity[i].IsChecked = (m_fields[index].ParityBuff[i / 8] & (1 << (i % 8))) != 0;
                m_parity[i].Refresh();
            }
        }

        public byte[] ToBytes()
        {
            byte[] data = new byte[1 + MAX_BITS + MAX_BITS * MASK_SIZE];
            data[0] = (byte)nudBits.Value;
            for (int i = 0; i < MAX_BITS; i++)
            {
                data[1 + i] = (byte)m_fields[i].FieldType;
                // Masks follow the 64 type bytes; bit 3's mask occupies bytes 89 to 96.
                Common.memcpy(data, 1 + MAX_BITS + i * MASK_SIZE, m_fields[i].ParityBuff, 0, MASK_SIZE);
            }
            return data;
        }

        public void FromBytes(byte[] data)
        {
            // Out-of-range counts are clamped: 0 becomes 1 and 200 becomes 64. Type bytes are cast
            // without checking.
            nudBits.Value = Math.Max(1, Math.Min(MAX_BITS, (int)data[0]));
            for (int i = 0; i < MAX_BITS; i++)
            {
                m_fields[i].InitControl();
                m_fields[i].FieldType = (ucWgSetField.WgFieldType)data[1 + i];
                Common.memcpy(m_fields[i].ParityBuff, 0, data, 1 + MAX_BITS + i * MASK_SIZE, MASK_SIZE);
            }
            // Closes the parity row, since the edited index may no longer be a parity bit.
            ShowParity(-1);
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Wiegand File(*.wgd)|*.wgd";
            if (dlg.ShowDialog(this) == DialogResult.Cancel)
                return;
            byte[] data = File.ReadAllBytes(dlg.FileName);
            // Only files of exactly 577 bytes are accepted.
            if (data.Length != 1 + MAX_BITS + MAX_BITS * MASK_SIZE)
            {
                lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_FILEOPEN);
                return;
            }
            FromBytes(data);
            lblStatus.Text = dlg.FileName;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Wiegand File(*.wgd)|*.wgd";
            // Default name is the direction name plus today's yyyyMMdd.
            dlg.FileName = string.Format("{0}-{1}", m_fileName, DateTime.Now.ToString("yyyyMMdd"));
            if (dlg.ShowDialog(this) == DialogResult.Cancel)
                return;
            File.WriteAllBytes(dlg.FileName, ToBytes());
            lblStatus.Text = dlg.FileName;
        }

        /// <summary>
        /// The same write request as SetWiegandFormatFm sends for a .wgd file; SyncTerminalFm picks
        /// the terminals.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            byte[] bFile = ToBytes();
            PACKET_HEADER pHeader = new PACKET_HEADER();
            pHeader.Start = SocketManager.START_MARK;
            pHeader.Command = (byte)SocketManager.CMD.WIEGAND_FORMAT;
            pHeader.ClientID = SystemConfig.CID;
            pHeader.Param3[0] = 1;
            // The file kind is what tells the terminal whether this is the in or the out format.
            pHeader.Param3[1] = m_fileKind;
            pHeader.ExtraDataLen = (ushort)bFile.Length;
            pHeader.ExtraCheckSum = DataManager.GetExtraCheckSum(bFile, pHeader.ExtraDataLen);

            SyncTerminalFm frm = new SyncTerminalFm { m_pHeader = pHeader, m_pExtraData = bFile, m_SendType = SocketManager.CMD.WIEGAND_FORMAT };
            frm.ShowDialog();
        }
    }

    public class ucWiegandOut : ucWiegandFormat
    {
        public ucWiegandOut() : base((byte)SocketManager.FileKind.FILE_KIND_WIEGAND_OUT, "Wiegand_Out", MultiLanUnique.TDS_SET_WIEGAND_OUT)
        {
        }
    }

    public class ucWiegandIn : ucWiegandFormat
    {
        public ucWiegandIn() : base((byte)SocketManager.FileKind.FILE_KIND_WIEGAND_IN, "Wiegand_In", MultiLanUnique.TDS_SET_WIEGAND_IN)
        {
        }
    }
}
