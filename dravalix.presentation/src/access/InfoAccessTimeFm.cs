/*
 * Edits one row of cAccessTime. On Load, the form fills the combo with every stored code, selects
 * m_strCode and shows that row's name and time zones in the ucSetAccTime control. Apply checks the
 * code and name and looks the code up. It then either inserts a row with C_Code first or updates
 * the existing one with the same twelve columns. Only after a successful write does it raise
 * onUpdate, add a new code to the combo, write an audit log entry and broadcast the change to
 * other clients. m_strCode must be set before the form loads.
 */
using System;
using System.Windows.Forms;

using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.view.access.wizard;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.access
{
	/// <summary>
	/// One access time (cAccessTime row): the time zone of each weekday and of holidays and the
	/// holiday group, chosen on the wizard's access time page. The columns are those the wizard
	/// writes and InfoAccessAreaFm and SyncTerminalFm read.
	/// </summary>
	public class InfoAccessTimeFm : BasicStyle3Fm
	{
		/// <summary>
		/// Raised after a successful save with the saved code and name, so the owner can refresh
		/// its own list.
		/// </summary>
		public delegate void UpdateDelegate(string code, string name);
		public event UpdateDelegate onUpdate;

		/// <summary>
		/// The code to show first; Load copies it into the combo, and a code with no row leaves the
		/// fields as they are.
		/// </summary>
		public string m_strCode;

		private Label lbCode;
		private ComboBox cbCode;
		private Label lbName;
		private TextBox txtName;
		private ucSetAccTime m_accTime;
		private PictureBoxEx btnClose;
		private PictureBoxEx btnApply;

		public InfoAccessTimeFm()
		{
			InitializeComponent();
		}

		private void InfoAccessTimeFm_Load(object sender, EventArgs e)
		{
			// Must run before cbCode_SelectedIndexChanged calls SetAccTime on the same control.
			m_accTime.InitData();

			// 5 bytes hold a code of up to 4 characters, the length that cbCode.MaxLength and the
			// IsRightCode check allow.
			byte[] bCode = new byte[5];
			byte[] bCodeLen = new byte[4];
			try
			{
				byte btRet = SocketManager.UDBClient.dbFetchRead("cAccessTime", 1, "order by C_Code",
					"C_Code", UDBClient.DefColType.COL_CHAR, bCode, bCode.Length, bCodeLen);
				// The same cursor pattern as other fetches: only a dbFetchGet result of 0 means
				// the buffer holds a new code.
				while (btRet == 0)
				{
					btRet = SocketManager.UDBClient.dbFetchGet();
					if (btRet == 0)
						cbCode.Items.Add(Common.GetString(bCode, 0, BitConverter.ToInt32(bCodeLen, 0)));
				}
			}
			finally
			{
				SocketManager.UDBClient.dbFetchEnd();
			}

			cbCode.Text = m_strCode;
			// The explicit call loads the fields even when the text matches no list item, in which
			// case no selection event fires.
			cbCode_SelectedIndexChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Replaces the '#' design texts of the labels and buttons with MultiLanguage texts and
		/// passes the call on to the time control.
		/// </summary>
		public override void InitControlText()
		{
			base.InitControlText();
			this.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ACCESSTIME);
			this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSTIME);
			this.btnApply.Text = MultiLanguage.GetText(MultiLanUnique.Apply);
			this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.Close);
			this.lbCode.Text = MultiLanguage.GetText(MultiLanUnique.Code);
			this.lbName.Text = MultiLanguage.GetText(MultiLanUnique.Name);
			m_accTime.InitControlText();
		}

		/// <summary>
		/// Gives the buttons and the time control the form's font, so all of them match the base
		/// style's choice.
		/// </summary>
		public override void InitFont()
		{
			base.InitFont();
			this.btnApply.Font = this.Font;
			this.btnClose.Font = this.Font;
			m_accTime.InitFont(this.Font);
		}

		/// <summary>
		/// Shows the stored name and time zones of the code; an unknown code keeps what is shown.
		/// </summary>
		private void cbCode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The positions here fix the indexes of values below: 0 is the name, 1 to 7 are Sunday
			// to Saturday, 8 is C_Hol and 9 is the holiday group.
			string[] columns = { "C_Name", "C_Sun", "C_Mon", "C_The", "C_Wed", "C_Thu", "C_Fri", "C_Sat", "C_Hol", "C_Holiday" };
			byte[][] bufs = new byte[columns.Length][];
			byte[][] lens = new byte[columns.Length][];
			// Five arguments per column, so ten columns give 50 entries in the order that
			// dbRecordRead takes them.
			object[] args = new object[columns.Length * 5];
			for (int i = 0; i < columns.Length; i++)
			{
				// 31 bytes fit the name of at most 30 that btnOK_Click allows.
				bufs[i] = new byte[31];
				lens[i] = new byte[4];
				args[i * 5] = columns[i];
				args[i * 5 + 1] = UDBClient.DefColType.COL_VCHAR;
				args[i * 5 + 2] = bufs[i];
				args[i * 5 + 3] = bufs[i].Length;
				args[i * 5 + 4] = lens[i];
			}

			// The combo text is used untrimmed, so a code typed with spaces matches no row.
			string strCondition = string.Format("where C_Code = '{0}'", cbCode.Text.Replace("'", "''"));
			if (SocketManager.UDBClient.dbRecordRead("cAccessTime", columns.Length, strCondition, args) != 0)
				return;

			string[] values = new string[columns.Length];
			for (int i = 0; i < columns.Length; i++)
				values[i] = Common.GetString(bufs[i], 0, BitConverter.ToInt32(lens[i], 0));

			txtName.Text = values[0];
			m_accTime.SetAccTime(new AccTime()
			{
				Sun = values[1],
				Mon = values[2],
				Tue = values[3],
				Wed = values[4],
				Thu = values[5],
				Fri = values[6],
				Sat = values[7],
				Hol = values[8],
				HolGroup = values[9]
			});
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string strCode = cbCode.Text;
			string strName = txtName.Text;

			// "****" is refused before the format check, with its own message.
			if (strCode.Equals("****"))
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.CannotUseDefaultCode), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				cbCode.Focus();
				return;
			}
			if (!Common.IsRightCode(strCode, 4))
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.InvalidCode), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				cbCode.Focus();
				return;
			}
			// The name must be non-empty, and Common.GetLength must give at most 30, the size that
			// the 31-byte read buffer can hold back.
			if (strName.Length == 0 || Common.GetLength(strName) > 30)
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.InvalidName), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtName.Focus();
				return;
			}

			AccTime accTime = m_accTime.GetAccTime();
			string strRemark = "";
			int flag = 1;
			byte[] bCode = new byte[5];
			byte[] bCodeLen = new byte[4];
			string strCondition = string.Format("where C_Code = '{0}'", strCode.Replace("'", "''"));

			// The same columns as the wizard's RegAccessTime: an existing code is updated, a new one
			// written.
			bool bIns = SocketManager.UDBClient.dbRecordRead("cAccessTime", 1, strCondition,
				"C_Code", UDBClient.DefColType.COL_CHAR, bCode, bCode.Length, bCodeLen) != 0;
			// Twelve columns of four entries each: an update passes 48 / 4 = 12 columns, and an
			// insert prepends C_Code and passes 52 / 4 = 13.
			object[] values = {
				"C_Name", UDBClient.DefColType.COL_VCHAR, strName, Common.GetLength(strName),
				"L_Flag", UDBClient.DefColType.COL_LONG, flag, 4,
				"C_Holiday", UDBClient.DefColType.COL_VCHAR, accTime.HolGroup, Common.GetLength(accTime.HolGroup),
				"C_Sun", UDBClient.DefColType.COL_VCHAR, accTime.Sun, Common.GetLength(accTime.Sun),
				"C_Mon", UDBClient.DefColType.COL_VCHAR, accTime.Mon, Common.GetLength(accTime.Mon),
				"C_The", UDBClient.DefColType.COL_VCHAR, accTime.Tue, Common.GetLength(accTime.Tue),
				"C_Wed", UDBClient.DefColType.COL_VCHAR, accTime.Wed, Common.GetLength(accTime.Wed),
				"C_Thu", UDBClient.DefColType.COL_VCHAR, accTime.Thu, Common.GetLength(accTime.Thu),
				"C_Fri", UDBClient.DefColType.COL_VCHAR, accTime.Fri, Common.GetLength(accTime.Fri),
				"C_Sat", UDBClient.DefColType.COL_VCHAR, accTime.Sat, Common.GetLength(accTime.Sat),
				"C_Hol", UDBClient.DefColType.COL_VCHAR, accTime.Hol, Common.GetLength(accTime.Hol),
				"C_Remark", UDBClient.DefColType.COL_CHAR, strRemark, Common.GetLength(strRemark)
			};
			byte btRet;
			// bIns is set from a non-zero read result, so any failed lookup, not only a missing
			// row, leads to an insert.
			if (bIns)
			{
				object[] row = new object[values.Length + 4];
				row[0] = "C_Code";
				row[1] = UDBClient.DefColType.COL_CHAR;
				row[2] = strCode;
				row[3] = Common.GetLength(strCode);
				values.CopyTo(row, 4);
				btRet = SocketManager.UDBClient.dbRecordWrite("cAccessTime", row.Length / 4, row);
			}
			else
				btRet = SocketManager.UDBClient.dbRecordUpdate("cAccessTime", values.Length / 4, strCondition, values);

			// On failure the method stops before the event, the combo change, the audit log and
			// the broadcast.
			if (btRet != 0)
			{
				MessageBoxEx.Show("[W:cAccessTime] Fail to save AccessTime");
				return;
			}

			if (onUpdate != null)
				onUpdate(strCode, strName);
			// Only a new code is added to the combo, so an update never creates a duplicate entry.
			if (bIns)
				cbCode.Items.Add(strCode);
			new DBFunction().DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_ACCESS, LOG.DETAIL_ACCESSTIME,
				bIns ? LOG.PROC_INSERT : LOG.PROC_MODIFY, strCode, "");
			// The same JOB_ACCESSGROUP and ADD message is sent for both insert and update.
			new SocketFunction().BroadcastClientModify(JOB.JOB_ACCESSGROUP, JOB.ADD, strCode);

			MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.SaveComplete), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Closes without saving; changes not yet applied are lost.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The '#' texts set here are only shown until InitControlText sets the MultiLanguage
		/// texts, and both picture buttons stretch their background images to 100 by 25.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbCode = new System.Windows.Forms.Label();
			this.cbCode = new System.Windows.Forms.ComboBox();
			this.lbName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.m_accTime = new dravalix.presentation.view.access.wizard.ucSetAccTime();
			this.btnClose = new dravalix.controls.PictureBoxEx();
			this.btnApply = new dravalix.controls.PictureBoxEx();
			((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
			this.SuspendLayout();
			this.lbCode.AutoSize = true;
			this.lbCode.Location = new System.Drawing.Point(41, 128);
			this.lbCode.Name = "lbCode";
			this.lbCode.Text = "#코 드";
			this.cbCode.FormattingEnabled = true;
			this.cbCode.Location = new System.Drawing.Point(98, 125);
			this.cbCode.MaxLength = 4;
			this.cbCode.Name = "cbCode";
			this.cbCode.Size = new System.Drawing.Size(121, 20);
			this.cbCode.TabIndex = 1;
			this.cbCode.SelectedIndexChanged += new System.EventHandler(this.cbCode_SelectedIndexChanged);
			this.lbName.AutoSize = true;
			this.lbName.Location = new System.Drawing.Point(280, 128);
			this.lbName.Name = "lbName";
			this.lbName.Text = "#이 름";
			this.txtName.Location = new System.Drawing.Point(325, 124);
			this.txtName.MaxLength = 30;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(149, 21);
			this.txtName.TabIndex = 2;
			this.m_accTime.Location = new System.Drawing.Point(20, 155);
			this.m_accTime.Name = "m_accTime";
			this.m_accTime.Size = new System.Drawing.Size(650, 310);
			this.m_accTime.TabIndex = 3;
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_gry;
			this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnClose.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_gry_click;
			this.btnClose.ButtonText = "#닫기";
			this.btnClose.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnClose.ButtonTextColor = System.Drawing.Color.White;
			this.btnClose.ButtonTextSize = 9;
			this.btnClose.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_gry;
			this.btnClose.Location = new System.Drawing.Point(570, 475);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(100, 25);
			this.btnClose.TabIndex = 10;
			this.btnClose.TabStop = false;
			this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnApply.BackColor = System.Drawing.Color.Transparent;
			this.btnApply.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blue;
			this.btnApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnApply.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_blue_click;
			this.btnApply.ButtonText = "#적용";
			this.btnApply.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnApply.ButtonTextColor = System.Drawing.Color.White;
			this.btnApply.ButtonTextSize = 9;
			this.btnApply.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_blue;
			this.btnApply.Location = new System.Drawing.Point(464, 475);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(100, 25);
			this.btnApply.TabIndex = 9;
			this.btnApply.TabStop = false;
			this.btnApply.Click += new System.EventHandler(this.btnOK_Click);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BasicStyleTopSize = new System.Drawing.Size(610, 65);
			this.ClientSize = new System.Drawing.Size(690, 520);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.m_accTime);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.cbCode);
			this.Controls.Add(this.lbName);
			this.Controls.Add(this.lbCode);
			this.Font = new System.Drawing.Font("굴림", 9F);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Name = "InfoAccessTimeFm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "InfoAccessTimeFm";
			this.Load += new System.EventHandler(this.InfoAccessTimeFm_Load);
			this.Controls.SetChildIndex(this.lbCode, 0);
			this.Controls.SetChildIndex(this.lbName, 0);
			this.Controls.SetChildIndex(this.cbCode, 0);
			this.Controls.SetChildIndex(this.txtName, 0);
			this.Controls.SetChildIndex(this.m_accTime, 0);
			this.Controls.SetChildIndex(this.btnApply, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
