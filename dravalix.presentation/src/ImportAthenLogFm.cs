using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using dravalix.common;
using dravalix.common.converter;
using dravalix.common.crypto;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.menu
{
    /// <summary>
    /// Reads an authentication log file that ExportAthenLogFm wrote, .dat or .xml, and adds its
    /// rows to tEnter. A .dat file is a 4-byte count, 184-byte records and a closing byte sum;
    /// a file whose sum does not match is refused.
    /// </summary>
    public class ImportAthenLogFm : Form
    {
        private const int RecordSize = 184;

        private TextBox txtFile;
        private Button btnBrowse;
        private Button btnImport;
        private ProgressBar prbProcess;
        private Label lblStatus;

        public ImportAthenLogFm()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Data Files (*.dat) |*.dat|XML Files (*.xml) |*.xml";
            if (dlg.ShowDialog(this) == DialogResult.OK)
                txtFile.Text = dlg.FileName;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtFile.Text))
            {
                MessageBoxEx.Show("Please, Check file.!!!");
                return;
            }

            AthenticationLogs logs = txtFile.Text.ToLower().EndsWith("xml")
                ? XmlManager.XMLDeserialize(txtFile.Text, typeof(AthenticationLogs)) as AthenticationLogs
                : ReadDat(File.ReadAllBytes(txtFile.Text));
            if (logs == null)
            {
                MessageBoxEx.Show("Please, Check file.!!!");
                return;
            }

            prbProcess.Maximum = Math.Max(1, logs.Count);
            int index = 0;
            int failed = 0;
            foreach (AthenticationLog l in logs)
            {
                if (Write(l) != 0)
                    failed++;
                index++;
                prbProcess.Value = Math.Min(index, prbProcess.Maximum);
                lblStatus.Text = string.Format("{0} {1}/{2}", Global.strProcessing, index, logs.Count);
                lblStatus.Refresh();
            }
            lblStatus.Text = failed == 0 ? MultiLanguage.GetText(MultiLanUnique.MLU_Complete)
                                         : string.Format("{0} ({1})", MultiLanguage.GetText(MultiLanUnique.MLU_WriteFail), failed);
        }

        /// <summary>
        /// The rows of a .dat file, or null when its length or byte sum is wrong.
        /// </summary>
        private static AthenticationLogs ReadDat(byte[] data)
        {
            if (data.Length < 5)
                return null;
            int count = BitConverter.ToInt32(data, 0);
            if (count < 0 || data.Length != 4 + count * RecordSize + 1)
                return null;
            if (DataManager.GetExtraCheckSum(data, data.Length - 1) != data[data.Length - 1])
                return null;

            AthenticationLogs logs = new AthenticationLogs();
            for (int i = 0; i < count; i++)
            {
                int p = 4 + i * RecordSize;
                AthenticationLog l = new AthenticationLog();
                l.Date = Field(data, p, 8);
                l.Time = Field(data, p + 8, 6);
                l.TID = BitConverter.ToInt32(data, p + 14);
                l.UID = BitConverter.ToInt32(data, p + 18);
                l.Name = Field(data, p + 22, 30);
                l.Unique = Field(data, p + 52, 20);
                l.Office = Field(data, p + 72, 30);
                l.Post = Field(data, p + 102, 30);
                l.Card = Field(data, p + 132, 24);
                l.UserType = BitConverter.ToInt32(data, p + 156);
                l.Mode = BitConverter.ToInt32(data, p + 160);
                l.MatchingType = BitConverter.ToInt32(data, p + 164);
                l.Result = BitConverter.ToInt32(data, p + 168);
                // p + 172 holds L_IsPicture, which the xml form leaves out as well.
                l.Device = BitConverter.ToInt32(data, p + 176);
                l.Etc = BitConverter.ToInt32(data, p + 180);
                logs.Add(l);
            }
            return logs;
        }

        private static string Field(byte[] data, int start, int length)
        {
            byte[] field = new byte[length];
            Array.Copy(data, start, field, 0, length);
            return Common.GetString(field).Replace("\0", "");
        }

        private static string Stored(string value)
        {
            if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo != 1)
                return value ?? "";
            byte[] enc = new byte[65];
            Seed256.RNativeAPI_EncrytoString(enc, value ?? "");
            return Common.GetString(enc).Replace("\0", "");
        }

        private static byte Write(AthenticationLog l)
        {
            string name = Stored(l.Name);
            string unique = Stored(l.Unique);
            return SocketManager.UDBClient.dbRecordWrite("tEnter", 15,
                "C_Date", UDBClient.DefColType.COL_CHAR, l.Date, Common.GetLength(l.Date),
                "C_Time", UDBClient.DefColType.COL_CHAR, l.Time, Common.GetLength(l.Time),
                "L_TID", UDBClient.DefColType.COL_LONG, l.TID, 4,
                "L_UID", UDBClient.DefColType.COL_LONG, l.UID, 4,
                "C_Name", UDBClient.DefColType.COL_VCHAR, name, Common.GetLength(name),
                "C_Unique", UDBClient.DefColType.COL_VCHAR, unique, Common.GetLength(unique),
                "C_Office", UDBClient.DefColType.COL_VCHAR, l.Office ?? "", Common.GetLength(l.Office ?? ""),
                "C_Post", UDBClient.DefColType.COL_VCHAR, l.Post ?? "", Common.GetLength(l.Post ?? ""),
                "C_Card", UDBClient.DefColType.COL_VCHAR, l.Card ?? "", Common.GetLength(l.Card ?? ""),
                "L_UserType", UDBClient.DefColType.COL_LONG, l.UserType, 4,
                "L_Mode", UDBClient.DefColType.COL_LONG, l.Mode, 4,
                "L_MatchingType", UDBClient.DefColType.COL_LONG, l.MatchingType, 4,
                "L_Result", UDBClient.DefColType.COL_LONG, l.Result, 4,
                "L_Device", UDBClient.DefColType.COL_LONG, l.Device, 4,
                "L_Etc", UDBClient.DefColType.COL_LONG, l.Etc, 4);
        }

        private void InitializeComponent()
        {
            this.txtFile = new TextBox();
            this.btnBrowse = new Button();
            this.btnImport = new Button();
            this.prbProcess = new ProgressBar();
            this.lblStatus = new Label();
            this.SuspendLayout();

            this.txtFile.Location = new Point(12, 12);
            this.txtFile.Size = new Size(300, 21);
            this.btnBrowse.Location = new Point(318, 10);
            this.btnBrowse.Size = new Size(30, 25);
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnImport.Location = new Point(354, 10);
            this.btnImport.Size = new Size(80, 25);
            this.btnImport.Text = "Import";
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            this.prbProcess.Location = new Point(12, 44);
            this.prbProcess.Size = new Size(422, 20);
            this.lblStatus.Location = new Point(12, 70);
            this.lblStatus.Size = new Size(422, 20);

            this.ClientSize = new Size(446, 98);
            this.Controls.AddRange(new Control[] { this.txtFile, this.btnBrowse, this.btnImport, this.prbProcess, this.lblStatus });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import authentication log";
            this.ResumeLayout(false);
        }
    }
}
