/*
 * Lets the user edit lock settings for four doors: a monitor zone, a forced-open flag and an
 * open-warning time in seconds, all held in m_door. The caller fills m_door and calls InitData to
 * fill the combos. UpdateTab, or picking a door, then copies that slot into the controls. The
 * Apply button copies the controls back into the same slot in memory only; nothing here sends or
 * saves it. The door handler and the Apply handler work together through m_doorIndex: the handler
 * sets it to the chosen door and Apply writes to the slot it names.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.common;

namespace dravalix.presentation.view.terminal
{
    public class ucTerminalMCPOption_LockSetting : UserControl, IBasicStyle
    {
        /// <summary>
        /// The slot that Apply writes to. Only the door combo handler changes it, so it always
        /// matches the combo's position 0–3 once a door has been picked.
        /// </summary>
        private int m_doorIndex;
        private System.ComponentModel.IContainer components;
        private GradationGroupBox grbAccessLevel;
        public CustomComboBox cbbMonitor;
        private CheckBoxEx chkForcedEnabled;
        private TextBoxEx txtOpenWarning;
        private System.Windows.Forms.Label lblOpenWarning;
        private System.Windows.Forms.Label lblMonitor;
        private ColorButton btnApply;
        private System.Windows.Forms.Label lblLockSetting;
        public CustomComboBox cbbDoor;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The door combo's position 0–3 indexes this array directly, so it must be filled before a
        /// door is selected or UpdateTab runs.
        /// </summary>
        public MCP_DoorOption[] m_door = new MCP_DoorOption[4];        
        #region ucTerminalMCPOption_LockSetting() - 생성자   
        public ucTerminalMCPOption_LockSetting()
        {
            InitializeComponent();
            // Until a door is picked, Apply writes to m_door[0], which is door "1".
            m_doorIndex = 0;
        }
        #endregion ucTerminalMCPOption_LockSetting() - 생성자
        #region public void InitControlText() - 컨트롤들에 대한 다국어 지원, 설정
        /// <summary>
        /// 컨트롤들에 대한 다국어 지원, 설정
        /// </summary>
        public void InitControlText()
        {
            /// 각종 버튼들...
            this.btnApply.Text = MultiLanguage.GetText(MultiLanUnique.LAN_APPLY);
            this.lblLockSetting.Text = MultiLanguage.GetText(MultiLanUnique.LAN_LOCK_SETTING);
            this.lblMonitor.Text = MultiLanguage.GetText(MultiLanUnique.LAN_MONITOR);
            this.lblOpenWarning.Text = MultiLanguage.GetText(MultiLanUnique.LAN_OPEN_WARNING_SEC);
            this.chkForcedEnabled.Text = MultiLanguage.GetText(MultiLanUnique.LAN_FORCED_OPEN_USE);
        }
        #endregion
        #region public void InitFont(Font font) - font 설정
        /// <summary>
        /// font 설정
        /// </summary>
        public void InitFont(Font font)
        {

        }
        #endregion
        #region public void InitData() - 초기화
        /// <summary>
        /// 데이터 초기화
        /// </summary>
        public void InitData()
        {
            this.cbbDoor.Items.Clear();
            // Items "1"–"4" sit at indices 0–3, matching the m_door slots.
            for (int i = 1; i < 5; ++i)
                this.cbbDoor.Items.Add(i.ToString());
            // This points the combo at door "1". This method itself does not touch the monitor,
            // checkbox or text fields. They are filled from m_door by the door handler, which
            // UpdateTab also calls.
            this.cbbDoor.SelectedIndex = 0;

            this.cbbMonitor.Items.Clear();
            // This entry must stay first. Both handlers read index 0 as zone 255 and move every
            // other index by one, so inserting an item ahead of it would shift every stored zone.
            this.cbbMonitor.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_notused));
            // Items "1"–"8" at indices 1–8 stand for zones 0–7.
            for (int i = 1; i < 9; ++i)
                this.cbbMonitor.Items.Add( i.ToString());
            this.cbbMonitor.SelectedIndex = 0;

            // Three characters fits the "(0~255)" hint, but values such as "300" still fit. Apply
            // only stores text that byte.TryParse accepts.
            this.txtOpenWarning.MaxLength = 3;
        }        
        #endregion
        #region public void Destroy()
        public void Destroy()
        {
        }
        #endregion
        #region public void UpdateTab() - 탭 처리
        /// <summary>
        /// 탭 처리
        /// </summary>
        public void UpdateTab()
        {
            // This reloads the controls for the current door from m_door without changing which
            // door is selected.
            cbbDoor_SelectedIndexChanged(this, new EventArgs());
        }
        #endregion

        #region 컨트롤 관련
        /// <summary>
        /// 도어 인덱스 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbbDoor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Apply writes to this slot. Switching doors reloads every control from m_door, so
            // edits that were not applied are lost.
            m_doorIndex = this.cbbDoor.SelectedIndex;

            // Zone 255 means no monitor and shows as the "not used" entry at index 0. Any other
            // zone shows one position later, so zone 0 selects item "1" at index 1.
            if (this.m_door[this.m_doorIndex].zone == 255)
                this.cbbMonitor.SelectedIndex = 0;
            else
                this.cbbMonitor.SelectedIndex = this.m_door[this.m_doorIndex].zone + 1;
            // Any nonzero option shows as checked. Apply writes back only 0 or 1.
            this.chkForcedEnabled.Checked = (this.m_door[this.m_doorIndex].option == 0 ? false : true);
            // The value is shown in decimal. Since otlwarn is a byte, the text it produces never
            // has more than three digits.
            this.txtOpenWarning.Text = this.m_door[this.m_doorIndex].otlwarn.ToString();
        }
        #region 적용 버튼 클릭
        /// <summary>
        /// 적용 버튼 클릭
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // This is the reverse of the mapping used when loading: index 0 stores 0xFF, and index
            // 3 stores zone 2.
            if (this.cbbMonitor.SelectedIndex == 0)
                this.m_door[m_doorIndex].zone = 0xFF;
            else
                this.m_door[this.m_doorIndex].zone = (byte)(this.cbbMonitor.SelectedIndex -1);
            this.m_door[this.m_doorIndex].option = (this.chkForcedEnabled.Checked ? (byte)1 : (byte)0);
            // The zone and option have already been written by this point. A failed parse leaves
            // only otlwarn unchanged, not the whole Apply.
            byte openWarning;
            // The value is written only if the text parses as 0–255. Text such as "999" or ""
            // keeps the previous otlwarn without any message.
            if (byte.TryParse(this.txtOpenWarning.Text, out openWarning))
                this.m_door[this.m_doorIndex].otlwarn = openWarning;
        }
        #endregion
        #endregion


        #region Component Designer generated code
        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose also disposes the child controls added to Controls in
            // InitializeComponent, including the combos and the Apply button.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbAccessLevel = new dravalix.controls.GradationGroupBox();
            this.cbbMonitor = new dravalix.controls.CustomComboBox();
            this.chkForcedEnabled = new dravalix.controls.CheckBoxEx();
            this.txtOpenWarning = new dravalix.controls.TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.lblOpenWarning = new System.Windows.Forms.Label();
            this.lblMonitor = new System.Windows.Forms.Label();
            this.btnApply = new dravalix.controls.ColorButton();
            this.lblLockSetting = new System.Windows.Forms.Label();
            this.cbbDoor = new dravalix.controls.CustomComboBox();
            this.grbAccessLevel.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbAccessLevel
            // 
            this.grbAccessLevel.BackgroundColor = System.Drawing.Color.White;
            this.grbAccessLevel.BackgroundGradientColor = System.Drawing.Color.LightGray;
            this.grbAccessLevel.BackgroundGradientMode = dravalix.controls.GradationGroupBox.GroupBoxGradientMode.Vertical;
            this.grbAccessLevel.BorderColor = System.Drawing.Color.Silver;
            this.grbAccessLevel.BorderThickness = 1F;
            this.grbAccessLevel.Controls.Add(this.cbbMonitor);
            this.grbAccessLevel.Controls.Add(this.chkForcedEnabled);
            this.grbAccessLevel.Controls.Add(this.txtOpenWarning);
            this.grbAccessLevel.Controls.Add(this.label1);
            this.grbAccessLevel.Controls.Add(this.lblOpenWarning);
            this.grbAccessLevel.Controls.Add(this.lblMonitor);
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
            this.grbAccessLevel.TabIndex = 37;

            // 
            // cbbMonitor
            // 
            this.cbbMonitor.BackColor = System.Drawing.Color.White;
            this.cbbMonitor.CheckText = "";
            this.cbbMonitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMonitor.Location = new System.Drawing.Point(254, 32);
            this.cbbMonitor.Name = "cbbMonitor";
            this.cbbMonitor.SelectedIndex = -1;
            this.cbbMonitor.Size = new System.Drawing.Size(190, 21);
            this.cbbMonitor.TabIndex = 17;
            this.cbbMonitor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // chkForcedEnabled
            // 
            this.chkForcedEnabled.BackColor = System.Drawing.Color.Transparent;
            this.chkForcedEnabled.Checked = false;
            this.chkForcedEnabled.CheckedImg = null;
            this.chkForcedEnabled.CheckText = "#사용";
            this.chkForcedEnabled.Location = new System.Drawing.Point(30, 104);
            this.chkForcedEnabled.Name = "chkForcedEnabled";
            this.chkForcedEnabled.NotCheckedImg = null;
            this.chkForcedEnabled.Size = new System.Drawing.Size(414, 16);
            this.chkForcedEnabled.TabIndex = 16;
            // 
            // txtOpenWarning
            // 
            this.txtOpenWarning.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.All;
            this.txtOpenWarning.ExceptChar = null;
            this.txtOpenWarning.Location = new System.Drawing.Point(254, 59);
            this.txtOpenWarning.Name = "txtOpenWarning";
            this.txtOpenWarning.Size = new System.Drawing.Size(190, 21);
            this.txtOpenWarning.TabIndex = 15;
            this.txtOpenWarning.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtOpenWarning.WaterMarkContensText = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(450, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "(0~255)";
            // 
            // lblOpenWarning
            // 
            this.lblOpenWarning.AutoSize = true;
            this.lblOpenWarning.Location = new System.Drawing.Point(26, 58);
            this.lblOpenWarning.Name = "lblOpenWarning";
            this.lblOpenWarning.Size = new System.Drawing.Size(97, 12);
            this.lblOpenWarning.TabIndex = 1;
            this.lblOpenWarning.Text = "#문열림 경고(초)";
            // 
            // lblMonitor
            // 
            this.lblMonitor.AutoSize = true;
            this.lblMonitor.Location = new System.Drawing.Point(26, 35);
            this.lblMonitor.Name = "lblMonitor";
            this.lblMonitor.Size = new System.Drawing.Size(93, 12);
            this.lblMonitor.TabIndex = 1;
            this.lblMonitor.Text = "#존/도어 모니터";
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
            this.btnApply.TabIndex = 38;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblLockSetting
            // 
            this.lblLockSetting.AutoSize = true;
            this.lblLockSetting.Location = new System.Drawing.Point(5, 10);
            this.lblLockSetting.Name = "lblLockSetting";
            this.lblLockSetting.Size = new System.Drawing.Size(35, 12);
            this.lblLockSetting.TabIndex = 37;
            this.lblLockSetting.Text = "#잠금";
            // 
            // cbbDoor
            // 
            this.cbbDoor.BackColor = System.Drawing.Color.White;
            this.cbbDoor.CheckText = "";
            this.cbbDoor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDoor.Location = new System.Drawing.Point(145, 10);
            this.cbbDoor.Name = "cbbDoor";
            this.cbbDoor.SelectedIndex = -1;
            this.cbbDoor.Size = new System.Drawing.Size(117, 21);
            this.cbbDoor.TabIndex = 35;
            this.cbbDoor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.cbbDoor.SelectedIndexChanged += new dravalix.controls.CustomComboBox.EventHandler(this.cbbDoor_SelectedIndexChanged);
            // 
            // ucTerminalMCPOption_LockSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.grbAccessLevel);
            this.Controls.Add(this.cbbDoor);
            this.Controls.Add(this.lblLockSetting);

            this.Name = "ucTerminalMCPOption_LockSetting";
            this.Size = new System.Drawing.Size(800, 400);
            this.grbAccessLevel.ResumeLayout(false);
            this.grbAccessLevel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
