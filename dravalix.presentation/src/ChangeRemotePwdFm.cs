using System;
using System.Drawing;
using System.Windows.Forms;

using dravalix.common;
using dravalix.common.crypto;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view
{
    /// <summary>
    /// The logged-on operator sets a new remote password (tUser.C_RemotePW), as logon asks when
    /// the password is due or must be changed. The change date is kept and the must-change flag
    /// cleared.
    /// </summary>
    public class ChangeRemotePwdFm : Form
    {
        private Label lblNew;
        private Label lblConfirm;
        private TextBox txtNew;
        private TextBox txtConfirm;
        private Button btnOk;
        private Button btnCancel;

        public ChangeRemotePwdFm()
        {
            InitializeComponent();
            Text = MultiLanguage.GetText(MultiLanUnique.LAN_RemotePasswordSetting);
            lblNew.Text = MultiLanguage.GetText(MultiLanUnique.LAN_PASSWORD);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNew.Text) || txtNew.Text != txtConfirm.Text)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_PASSWORD_RETRY));
                txtNew.Focus();
                return;
            }

            string pwd = txtNew.Text;
            if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
            {
                byte[] enc = new byte[65];
                Seed256.RNativeAPI_EncrytoString(enc, pwd);
                pwd = Common.GetString(enc).Replace("\0", "");
            }
            string date = DateTime.Now.ToString("yyyyMMddHHmmss");

            byte result = SocketManager.UDBClient.dbRecordUpdate("tUser", 3, string.Format("Where L_ID = {0}", SystemConfig.LogonInfo.uid),
                new object[] {
                    "C_RemotePW", UDBClient.DefColType.COL_VCHAR, pwd, Common.GetLength(pwd),
                    "C_UdatePassword", UDBClient.DefColType.COL_CHAR, date, Common.GetLength(date),
                    "C_MustChgPwd", UDBClient.DefColType.COL_VCHAR, "N", 1 });
            if (result != 0)
            {
                MessageBoxEx.Show("[U:tUser] Fail to save the remote password");
                return;
            }

            SystemConfig.LogonInfo.bChangePasswd = false;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblNew = new Label();
            this.lblConfirm = new Label();
            this.txtNew = new TextBox();
            this.txtConfirm = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblNew.Location = new Point(12, 15);
            this.lblNew.Size = new Size(120, 20);
            this.txtNew.Location = new Point(140, 12);
            this.txtNew.Size = new Size(160, 21);
            this.txtNew.UseSystemPasswordChar = true;

            this.lblConfirm.Location = new Point(12, 45);
            this.lblConfirm.Size = new Size(120, 20);
            this.lblConfirm.Text = "Confirm";
            this.txtConfirm.Location = new Point(140, 42);
            this.txtConfirm.Size = new Size(160, 21);
            this.txtConfirm.UseSystemPasswordChar = true;

            this.btnOk.Location = new Point(140, 78);
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(225, 78);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "Cancel";

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(316, 116);
            this.Controls.AddRange(new Control[] { this.lblNew, this.txtNew, this.lblConfirm, this.txtConfirm, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
