/*
 * Edits the emergency terminal-control settings for three situations: fire, panic and crisis. Each
 * situation has one range choice and three on/off options. Assigning Config copies the stored
 * values into the controls. Each control's change handler writes its value back into m_config and
 * calls UpdateConfigValue, which compares all twelve fields with
 * SystemConfig.ServerConfig.Emergency and raises onUpdate to say whether anything differs.
 * InitControlText must run before Config is assigned, because it fills the range combo boxes that
 * Config indexes into. Hovering over an option shows its help text in the bottom message bar, and
 * hovering over the background or a group box clears it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;

namespace dravalix.presentation.view.setting
{
    public partial class ucSetTerminalControl : UserControl, IBasicStyle
    {
        /// <summary>
        /// isNewValue is true when at least one of the twelve fields in m_config differs from the
        /// server's emergency config, and false when all of them match.
        /// </summary>
        public delegate void UpdateDelegate(bool isNewValue);
        /// <summary>
        /// Raised by UpdateConfigValue after every control change, including changes caused by
        /// assigning Config; each raise is guarded by a null check, so having no subscriber is
        /// allowed.
        /// </summary>
        public event UpdateDelegate onUpdate = null;

        /// <summary>
        /// The range fields hold the combo box index directly, so the index order here must match
        /// the item order added in InitControlText.
        /// </summary>
        private EmergencyConfig m_config;//控制范围配置 0:所有出入口  1:相邻区域出入口  2:当前区域出入口

        public EmergencyConfig Config
        {
            get { return m_config; }
            set
            {
                // Stored before any control is touched, because setting SelectedIndex or Checked
                // can raise the change handlers, and those handlers write into m_config and
                // compare it; they must see the new config, not the previous one.
                m_config = value;
                // ComboBox.SelectedIndex throws ArgumentOutOfRangeException outside
                // -1..Items.Count-1, so once InitControlText has added three items fireRange must
                // be 0, 1 or 2, while -1 clears the selection.
                cbbFireRange.SelectedIndex = m_config.fireRange;
                // Any nonzero flag shows as checked, so a stored 2 displays as checked, whereas
                // the handlers only ever write back 1 or 0.
                chkFireOpen.Checked = m_config.fireOpen == 0 ? false : true;
                chkFireAlarm.Checked = m_config.fireAlarm == 0 ? false : true;
                chkFireFinish.Checked = m_config.fireFinish == 0 ? false : true;

                // Same mapping as the fire group; panicRange has the same 0 to 2 limit against the
                // panic combo box.
                cbbPanicRange.SelectedIndex = m_config.panicRange;
                chkPanicOpen.Checked = m_config.panicOpen == 0 ? false : true;
                chkPanicAlarm.Checked = m_config.panicAlarm == 0 ? false : true;
                chkPanicFinish.Checked = m_config.panicFinish == 0 ? false : true;

                // Same mapping again for the crisis group, with crisisRange limited to the three
                // crisis items.
                cbbCrisisRange.SelectedIndex = m_config.crisisRange;
                chkCrisisOpen.Checked = m_config.crisisOpen == 0 ? false : true;
                chkCrisisAlarm.Checked = m_config.crisisAlarm == 0 ? false : true;
                chkCrisisFinish.Checked = m_config.crisisFinish == 0 ? false : true;
            }
        }
        public ucSetTerminalControl()
        {
            // Builds and wires every child control; the range boxes stay empty until
            // InitControlText fills them.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化控件文本
        /// </summary>
        public void InitControlText()
        {
            // Clearing first means a repeated call replaces the three items instead of appending
            // another three.
            cbbFireRange.Items.Clear();
            // Add order sets the stored value: outcontroller text is index 0, neighborcontroller
            // is 1, currentcontroller is 2.
            cbbFireRange.Items.Add(MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_selectItem_outcontroller));
            cbbFireRange.Items.Add(MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_selectItem_neighborcontroller));
            cbbFireRange.Items.Add(MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_selectItem_currentcontroller));

            // Panic and crisis boxes get the same three items in the same order, so an index means
            // the same range in all three groups.
            cbbPanicRange.Items.Clear();
            cbbPanicRange.Items.Add(MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_selectItem_outcontroller));
            cbbPanicRange.Items.Add(MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_selectItem_neighborcontroller));
            cbbPanicRange.Items.Add(MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_selectItem_currentcontroller));

            cbbCrisisRange.Items.Clear();
            cbbCrisisRange.Items.Add(MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_selectItem_outcontroller));
            cbbCrisisRange.Items.Add(MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_selectItem_neighborcontroller));
            cbbCrisisRange.Items.Add(MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_selectItem_currentcontroller));

            grbSetFire.GroupTitle = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_grbSetFire);
            lblFireRange.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_lblFireRange);
            chkFireOpen.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_chkFireOpen);
            chkFireAlarm.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_chkFireAlarm);
            chkFireFinish.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_chkFireFinish);

            grbSetPanic.GroupTitle = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_grbSetPanic);
            // The panic and crisis groups reuse the fire text keys for the range label and the
            // three check boxes, so only the group titles differ between groups.
            lblPanicRange.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_lblFireRange);
            chkPanicOpen.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_chkFireOpen);
            chkPanicAlarm.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_chkFireAlarm);
            chkPanicFinish.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_chkFireFinish);

            grbSetCrisis.GroupTitle = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_grbSetCrisis);
            lblCrisisRange.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_lblFireRange);
            chkCrisisOpen.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_chkFireOpen);
            chkCrisisAlarm.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_chkFireAlarm);
            chkCrisisFinish.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_chkFireFinish);
        }

        /// <summary>
        /// 初始化字体
        /// </summary>
        public void InitFont(Font font)
        {
            // Sets the font on the control itself and then on each group box explicitly as well.
            this.Font = font;

            grbSetFire.Font = font;
            grbSetPanic.Font = font;
            grbSetCrisis.Font = font;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void InitData()
        {

        }

        /// <summary>
        /// 销毁资源
        /// </summary>
        public void Destroy()
        {

        }

        /// <summary>
        /// 选择火灾范围时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbbFireRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the raw index, so a cleared selection is stored as -1.
            m_config.fireRange = cbbFireRange.SelectedIndex;
            UpdateConfigValue();
        }

        /// <summary>
        /// 设置火灾开门控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkFireOpen_CheckedChanged(object sender, EventArgs e)
        {
            // Encodes checked as 1 and unchecked as 0, which the nonzero test in the Config setter
            // reads back the same way.
            m_config.fireOpen = chkFireOpen.Checked ? 1 : 0;
            UpdateConfigValue();
        }

        /// <summary>
        /// 设置火灾报警控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkFireAlarm_CheckedChanged(object sender, EventArgs e)
        {
            m_config.fireAlarm = chkFireAlarm.Checked ? 1 : 0;
            UpdateConfigValue();
        }

        /// <summary>
        /// 设置火灾完成后自动关闭控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkFireFinish_CheckedChanged(object sender, EventArgs e)
        {
            m_config.fireFinish = chkFireFinish.Checked ? 1 : 0;
            UpdateConfigValue();
        }

        /// <summary>
        /// 选择healp范围时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbbPanicRange_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Panic handlers follow the same pattern as the fire ones: write one field, then
            // recompare everything.
            m_config.panicRange = cbbPanicRange.SelectedIndex;
            UpdateConfigValue();
        }

        /// <summary>
        /// 设置healp开门控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkPanicOpen_CheckedChanged(object sender, EventArgs e)
        {

            // Checked becomes 1 and unchecked becomes 0, as in the fire group.
            m_config.panicOpen = chkPanicOpen.Checked ? 1 : 0;
            UpdateConfigValue();
        }

        /// <summary>
        /// 设置healp报警控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkPanicAlarm_CheckedChanged(object sender, EventArgs e)
        {

            m_config.panicAlarm = chkPanicAlarm.Checked ? 1 : 0;
            UpdateConfigValue();
        }

        /// <summary>
        /// 设置healp完成后自动关闭控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkPanicFinish_CheckedChanged(object sender, EventArgs e)
        {

            m_config.panicFinish = chkPanicFinish.Checked ? 1 : 0;
            UpdateConfigValue();
        }
        /// <summary>
        /// 选择非常规事件范围时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbbCrisisRange_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Crisis handlers write the crisis fields only; the comparison still covers all three
            // groups.
            m_config.crisisRange = cbbCrisisRange.SelectedIndex;
            UpdateConfigValue();
        }

        /// <summary>
        /// 设置非常规事件开门控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkCrisisOpen_CheckedChanged(object sender, EventArgs e)
        {

            // Same 1/0 encoding as the other open options.
            m_config.crisisOpen = chkCrisisOpen.Checked ? 1 : 0;
            UpdateConfigValue();
        }

        /// <summary>
        /// 设置非常规事件报警控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkCrisisAlarm_CheckedChanged(object sender, EventArgs e)
        {

            m_config.crisisAlarm = chkCrisisAlarm.Checked ? 1 : 0;
            UpdateConfigValue();
        }

        /// <summary>
        /// 设置非常规事件完成后自动关闭控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkCrisisFinish_CheckedChanged(object sender, EventArgs e)
        {

            // Last of the twelve handlers; each one calls UpdateConfigValue, so onUpdate fires
            // once per change.
            m_config.crisisFinish = chkCrisisFinish.Checked ? 1 : 0;
            UpdateConfigValue();
        }

        private void UpdateConfigValue()
        {
            // Compares field by field against the server copy, not against the previous edit. For
            // example, changing fireRange from 0 to 1 raises true, and changing it back to 0 finds
            // all twelve fields equal and raises false.
            if (SystemConfig.ServerConfig.Emergency.fireRange != m_config.fireRange
                || SystemConfig.ServerConfig.Emergency.fireOpen != m_config.fireOpen
                || SystemConfig.ServerConfig.Emergency.fireAlarm != m_config.fireAlarm
                || SystemConfig.ServerConfig.Emergency.fireFinish != m_config.fireFinish
                || SystemConfig.ServerConfig.Emergency.panicRange != m_config.panicRange
                || SystemConfig.ServerConfig.Emergency.panicOpen != m_config.panicOpen
                || SystemConfig.ServerConfig.Emergency.panicAlarm != m_config.panicAlarm
                || SystemConfig.ServerConfig.Emergency.panicFinish != m_config.panicFinish
                || SystemConfig.ServerConfig.Emergency.crisisRange != m_config.crisisRange
                || SystemConfig.ServerConfig.Emergency.crisisOpen != m_config.crisisOpen
                || SystemConfig.ServerConfig.Emergency.crisisAlarm != m_config.crisisAlarm
                || SystemConfig.ServerConfig.Emergency.crisisFinish != m_config.crisisFinish)
            {
                // At least one field differs from the server config.
                if (onUpdate != null)
                    onUpdate(true);
            }
            else
            {
                // False is raised too, so a subscriber learns when every edit has been reverted to
                // the stored values.
                if (onUpdate != null)
                    onUpdate(false);
            }
        }

        /// <summary>
        /// Each MouseEnter handler puts the hovered option's help text into lblMessage, which is
        /// docked along the bottom.
        /// </summary>
        private void cbbFireRange_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_msg_cbbFireRange);
        }

        private void chkFireOpen_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_msg_chkFireOpen);
        }

        private void chkFireAlarm_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_msg_chkFireAlarm);
        }

        private void chkFireFinish_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_msg_chkFireFinish);
        }

        private void cbbPanicRange_MouseEnter(object sender, EventArgs e)
        {
            // Panic options use their own message keys, unlike their labels, which reuse the fire
            // keys.
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_msg_cbbPanicRange);
        }

        private void chkPanicOpen_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_msg_chkPanicOpen);
        }

        private void chkPanicAlarm_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_msg_chkPanicAlarm);
        }

        private void chkPanicFinish_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_msg_chkPanicFinish);
        }

        private void cbbCrisisRange_MouseEnter(object sender, EventArgs e)
        {
            // Crisis options likewise have their own help texts.
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_msg_cbbCrisisRange);
        }

        private void chkCrisisOpen_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_msg_chkCrisisOpen);
        }

        private void chkCrisisAlarm_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_msg_chkCrisisAlarm);
        }

        private void chkCrisisFinish_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.SetTerminalControl_msg_chkCrisisFinish);
        }

        /// <summary>
        /// The designer wires this handler to the control itself and to all three group boxes, so
        /// moving the pointer off an option onto the background clears the help text.
        /// </summary>
        private void ucSetTerminalControl_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = "";
        }
    }
}
