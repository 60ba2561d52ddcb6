using System;
using System.Drawing;
using System.Windows.Forms;

using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view
{
    /// <summary>
    /// Changes the master password kept in tConfig. The current password has to be given first;
    /// the new one may not be empty or "1", the value that forces a change at start.
    /// </summary>
    public class ChangeMasterPwdFm : Form
    {
        private Label lblOld;
        private Label lblNew;
        private Label lblConfirm;
        private TextBox txtOld;
        private TextBox txtNew;
        private TextBox txtConfirm;
        private Button btnOk;
        private Button btnCancel;

        public ChangeMasterPwdFm()
        {
            InitializeComponent();
            Text = MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_PASSWORD);
            lblOld.Text = MultiLanguage.GetText(MultiLanUnique.LAN_PASSWORD);
        }

        /// <summary>
        /// Fills in the current password, as at start when it still has to be changed.
        /// </summary>
        public void SetPwd(string pwd)
        {
            txtOld.Text = pwd;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string current = SystemConfig.ServerConfig.MasterPwd ?? "";
            bool isOldOk = "Y".Equals(SystemConfig.PwdConfig.szUpperLowerSame)
                ? txtOld.Text.ToLower() == current.ToLower()
                : txtOld.Text == current;
            if (!isOldOk)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_PASSWORD_RETRY));
                txtOld.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtNew.Text) || txtNew.Text == "1" || txtNew.Text != txtConfirm.Text)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_PASSWORD_RETRY));
                txtNew.Focus();
                return;
            }

            byte result = SocketManager.UDBClient.dbRecordUpdate("tConfig", 1, "",
                new object[] { "C_MasterPwd", UDBClient.DefColType.COL_VCHAR, txtNew.Text, Common.GetLength(txtNew.Text) });
            if (result != 0)
            {
                MessageBoxEx.Show("[U:tConfig] Fail to save the master password");
                return;
            }

            SystemConfig.ServerConfig.MasterPwd = txtNew.Text;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblOld = new Label();
            this.lblNew = new Label();
            this.lblConfirm = new Label();
            this.txtOld = new TextBox();
            this.txtNew = new TextBox();
            this.txtConfirm = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblOld.Location = new Point(12, 15);
            this.lblOld.Size = new Size(120, 20);
            this.txtOld.Location = new Point(140, 12);
            this.txtOld.Size = new Size(160, 21);
            this.txtOld.UseSystemPasswordChar = true;

            this.lblNew.Location = new Point(12, 45);
            this.lblNew.Size = new Size(120, 20);
            this.lblNew.Text = "New";
            this.txtNew.Location = new Point(140, 42);
            this.txtNew.Size = new Size(160, 21);
            this.txtNew.UseSystemPasswordChar = true;

            this.lblConfirm.Location = new Point(12, 75);
            this.lblConfirm.Size = new Size(120, 20);
            this.lblConfirm.Text = "Confirm";
            this.txtConfirm.Location = new Point(140, 72);
            this.txtConfirm.Size = new Size(160, 21);
            this.txtConfirm.UseSystemPasswordChar = true;

            this.btnOk.Location = new Point(140, 108);
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(225, 108);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "Cancel";

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(316, 146);
            this.Controls.AddRange(new Control[] { this.lblOld, this.txtOld, this.lblNew, this.txtNew, this.lblConfirm, this.txtConfirm, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
