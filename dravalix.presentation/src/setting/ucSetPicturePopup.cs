/*
 * Settings page that edits a picture-popup configuration. Setting Config stores the object, copies
 * its values into the text boxes and check boxes, and ticks the terminals named in its
 * comma-separated TerminalList. From then on, each edit handler writes straight back into that
 * same object, clamping the numeric fields to their ranges. Each handler then calls
 * UpdateConfigValue, which compares every field with SystemConfig.RemoteConfig.PicturePopup and
 * raises onUpdate. The Load handler fills the terminal list, so it has to run before Config is
 * assigned, or no terminal can be found to tick.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.common;

namespace dravalix.presentation.view.setting
{
    public partial class ucSetPicturePopup : UserControl , IBasicStyle
    {
        /// <summary>
        /// The single object every handler mutates in place; all handlers except the list handler
        /// dereference it without a null check, so Config must be set before the user can edit.
        /// </summary>
        private dravalix.datamodel.PicturePopupConfig      m_config;
        /// <summary>
        /// Raised after every accepted edit: true if any field differs from
        /// SystemConfig.RemoteConfig.PicturePopup, false if all ten match.
        /// </summary>
        public event UpdateDelegate onUpdate;

        
        public PicturePopupConfig Config
        {
            get { return m_config; }
            // m_config is assigned first because each Text or Checked assignment below can fire
            // its change handler, and that handler writes into m_config and raises onUpdate.
            set
            {
                m_config = value;

                txtMaxCount.Text = m_config.MaxPopup.ToString();
                txtWndSize.Text = m_config.PopupSize.ToString();
                txtCloseTime.Text = m_config.CloseTime.ToString();
                chkRegPictureMain.Checked = m_config.RegPictureMain;
                chkTopMost.Checked = m_config.TopMost;
                chkAutoPosition.Checked = m_config.AutoPostion;
                // Called explicitly because chkAutoPosition_CheckedChanged only fires when Checked
                // actually changes, so the X/Y boxes would otherwise keep a stale enabled state.
                SetEnablePos(chkAutoPosition.Checked);
                txtPosX.Text = m_config.PosX.ToString();
                txtPosY.Text = m_config.PosY.ToString();
                chkOnlySuccess.Checked = m_config.OnlySuccess;

                // Only ticks rows and never unticks any. For example, "3,12" gives the pieces 3
                // and 12, and each is matched against the padded ID column.
                if (!string.IsNullOrEmpty(m_config.TerminalList))
                {
                    // The array is split once, before the loop, because each tick fires
                    // lsvTerminalList_ItemChecked, which overwrites m_config.TerminalList midway
                    // through.
                    string[] arr = m_config.TerminalList.Split(',');
                    for (int i = 0; i < arr.Length; i++)
                    {
                        // Convert.ToInt32 also accepts padded IDs such as "0012", so lists that
                        // the ItemChecked handler saved in padded form are found again; a
                        // non-numeric piece throws FormatException.
                        int index = GetListViewItemIndex(Convert.ToInt32(arr[i]));
                        if (index >= 0)
                            lsvTerminalList.Items[index].Checked = true;
                    }
                }
            }
        }

        public ucSetPicturePopup()
        {
            InitializeComponent();
        }


//////////////////////////////////////////////////////////////////////////
//created & closed

        private void ucSetPicturePopup_Load(object sender, EventArgs e)
        {
            // Adds one row per terminal from SystemConfig. The row's own text, under the Check
            // column, stays empty, subitem 1 holds the ID and subitem 2 the name.
            ListViewItem Item;
            System.Collections.Generic.List<Terminal> terminals = SystemConfig.TerminalInfo.GetTerminals();
            //terminals
            foreach (Terminal item in terminals)
            {
                Item = new ListViewItem();
                // Pads the ID with leading zeros to tidCipher digits, for example ID 7 with
                // tidCipher 4 gives "0007"; GetListViewItemIndex relies on the same padding to
                // find rows.
                Item.SubItems.Add(item.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));                
                Item.SubItems.Add(item.Name);
                lsvTerminalList.Items.Add(Item);
            }
        }

        //template method
        public void InitControlText()
        {
            lblMaxCount.Text = MultiLanguage.GetText(MultiLanUnique.MaxPopupCount);
            lblWndSize.Text = MultiLanguage.GetText(MultiLanUnique.PopupWindowSize);
            lblCloseTime.Text = MultiLanguage.GetText(MultiLanUnique.PopupCloseTime);
            grbTerminalList.GroupTitle = MultiLanguage.GetText(MultiLanUnique.PopupTerminalList);

            chkRegPictureMain.Text = MultiLanguage.GetText(MultiLanUnique.RegisteredPictureMain);// "#등록된 사진을 메인으로"
            chkTopMost.Text = MultiLanguage.GetText(MultiLanUnique.TopMostForm);// "#최상의 폼으로"
            chkAutoPosition.Text = MultiLanguage.GetText(MultiLanUnique.AutoPosition);// "#자동 위치 조절"
            grbPopLocation.GroupTitle = MultiLanguage.GetText(MultiLanUnique.PopupPosition);// "#팝업 위치"
            lblPosX.Text = MultiLanguage.GetText(MultiLanUnique.PositionX);// "#X좌표"
            lblPosY.Text = MultiLanguage.GetText(MultiLanUnique.PositionY);// "#Y좌표"
            chkOnlySuccess.Text = MultiLanguage.GetText(MultiLanUnique.OnlyAuthSuccess);// "#인증 성공만"

            //listview
            col_check.Text = MultiLanguage.GetText(MultiLanUnique.Check);
            col_id.Text = MultiLanguage.GetText(MultiLanUnique.TerminalID);
            col_name.Text = MultiLanguage.GetText(MultiLanUnique.Name);
        }

        public void InitFont( Font font )
        {
            this.Font = font;
        }

        public void InitData()
        {
        }

        public void Destroy()
        {
        }

//////////////////////////////////////////////////////////////////////////
//method

		private int GetListViewItemIndex( int tid )
		{
				// 연결된 PC에 앞에 0 붙인 것도 체크
            for (int i = lsvTerminalList.Items.Count, j = 0; j < i; j++)
            {
                // Pads tid the same way as the Load handler and compares it as text with subitem
                // 1, returning the first matching row.
                if (lsvTerminalList.Items[j].SubItems[1].Text == tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0') ) 
                {
                    return j;
                }
            }
            // No row shows that ID, so the Config setter skips it.
            return -1;
        }

//////////////////////////////////////////////////////////////////////////
//event
        private void txtMaxCount_TextChanged(object sender, EventArgs e)
        {
            // An empty box is ignored, so clearing the field keeps the previous MaxPopup until
            // digits are typed.
            if ( !string.IsNullOrEmpty(txtMaxCount.Text) )
            {
                // Convert.ToInt32 throws FormatException on non-digit text and OverflowException
                // beyond the int range.
                m_config.MaxPopup = Convert.ToInt32(txtMaxCount.Text);
                if (m_config.MaxPopup < 0) //get in the bound
                {
                    m_config.MaxPopup = 0;
                    txtMaxCount.Text = m_config.MaxPopup.ToString();
                }
                // Typing 75 stores 50 and rewrites the box; that rewrite fires this handler again
                // with "50", which passes the checks and calls UpdateConfigValue before the outer
                // call does the same.
                if (m_config.MaxPopup > 50) //get in the bound
                {
                    m_config.MaxPopup = 50;
                    txtMaxCount.Text = m_config.MaxPopup.ToString();
                }
                UpdateConfigValue();
            }
        }

        private void txtWndSize_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtWndSize.Text))
            {
                m_config.PopupSize = Convert.ToInt32(txtWndSize.Text);
                if (m_config.PopupSize < 0) //get in the bound
                {
                    m_config.PopupSize = 0;
                    txtWndSize.Text = m_config.PopupSize.ToString();
                }
                // Window size is limited to 0 through 2, matching the one-character box.
                if (m_config.PopupSize > 2) //get in the bound
                {
                    m_config.PopupSize = 2;
                    txtWndSize.Text = m_config.PopupSize.ToString();
                }
                UpdateConfigValue();
            }
        }

        private void txtCloseTime_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCloseTime.Text))
            {
                m_config.CloseTime = Convert.ToInt32(txtCloseTime.Text);
                if (m_config.CloseTime < 0) //get in the bound
                {
                    m_config.CloseTime = 0;
                    txtCloseTime.Text = m_config.CloseTime.ToString();
                }
                // Close time is clamped to 0 through 500; the designer shows the unit next to the
                // box as seconds.
                if (m_config.CloseTime > 500) //get in the bound
                {
                    m_config.CloseTime = 500;
                    txtCloseTime.Text = m_config.CloseTime.ToString();
                }
                UpdateConfigValue();
            }
        }

        private void chkRegPictureMain_CheckedChanged(object sender, EventArgs e)
        {
            m_config.RegPictureMain = chkRegPictureMain.Checked;
            UpdateConfigValue();
        }

        private void chkTopMost_CheckedChanged(object sender, EventArgs e)
        {
            m_config.TopMost = chkTopMost.Checked;
            UpdateConfigValue();
        }

        private void chkAutoPosition_CheckedChanged(object sender, EventArgs e)
        {
            m_config.AutoPostion = chkAutoPosition.Checked;
            // Checking automatic positioning disables the manual X/Y boxes; their stored values
            // are kept.
            SetEnablePos(chkAutoPosition.Checked);
            UpdateConfigValue();
        }
        /// <summary>
        /// The boxes are enabled only while isEnable is false, so the manual coordinates are
        /// editable only when automatic positioning is off.
        /// </summary>
        private void SetEnablePos(bool isEnable)
        {
            txtPosX.Enabled = !isEnable;
            txtPosY.Enabled = !isEnable;
        }

        private void txtPosX_TextChanged(object sender, EventArgs e)
        {
            // Positions are stored without any range clamp, unlike the three numeric fields above.
            if (!string.IsNullOrEmpty(txtPosX.Text))
            {
                m_config.PosX = Convert.ToInt32(txtPosX.Text);
                UpdateConfigValue();
            }
        }

        private void txtPosY_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPosY.Text))
            {
                m_config.PosY = Convert.ToInt32(txtPosY.Text);
                UpdateConfigValue();
            }
        }

        private void lsvTerminalList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Rebuilds the whole list from the ticked rows in their displayed order, joined by
            // commas; ticking rows "0003" and "0012" gives "0003,0012".
            string selList = string.Empty;

            for (int i = lsvTerminalList.Items.Count, j = 0; j < i; j++)
            {
                if (lsvTerminalList.Items[j].Checked)
                {
                    if (string.IsNullOrEmpty(selList))
                    {
                        selList = lsvTerminalList.Items[j].SubItems[1].Text;
                    }
                    else
                    {
                        selList = selList + "," + lsvTerminalList.Items[j].SubItems[1].Text;
                    }
                }
            }
            // Only this handler tests m_config for null before writing the list.
            if (m_config != null)
            {
                m_config.TerminalList = selList;
                UpdateConfigValue();
            }
        }

        private void chkOnlySuccess_CheckedChanged(object sender, EventArgs e)
        {
            m_config.OnlySuccess = chkOnlySuccess.Checked;
            UpdateConfigValue();
        }

        private void UpdateConfigValue()
        {
            // Fields are compared one by one, and TerminalList is compared as plain text, so
            // "3,12" and "0003,0012" count as different even though they name the same terminals.
            if (SystemConfig.RemoteConfig.PicturePopup.MaxPopup != m_config.MaxPopup ||
                SystemConfig.RemoteConfig.PicturePopup.PopupSize != m_config.PopupSize ||
                SystemConfig.RemoteConfig.PicturePopup.CloseTime != m_config.CloseTime ||
                SystemConfig.RemoteConfig.PicturePopup.RegPictureMain != m_config.RegPictureMain ||
                SystemConfig.RemoteConfig.PicturePopup.TopMost != m_config.TopMost ||
                SystemConfig.RemoteConfig.PicturePopup.AutoPostion != m_config.AutoPostion ||
                SystemConfig.RemoteConfig.PicturePopup.PosX != m_config.PosX ||
                SystemConfig.RemoteConfig.PicturePopup.PosY != m_config.PosY ||
                SystemConfig.RemoteConfig.PicturePopup.TerminalList != m_config.TerminalList ||
                SystemConfig.RemoteConfig.PicturePopup.OnlySuccess != m_config.OnlySuccess)
            {
                if (onUpdate != null) onUpdate(true);
            }
            else
            {
                if (onUpdate != null) onUpdate(false);
            }
        }

        /// <summary>
        /// The MouseEnter handlers show a help text for the control under the pointer in the bottom
        /// message bar.
        /// </summary>
        private void txtMaxCount_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.MsgMaxPopupCount);
        }

        private void txtWndSize_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.MsgPopupWindowSize);
        }

        private void txtCloseTime_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.MsgPopupCloseTime);
        }

        private void chkRegPictureMain_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.MsgRegisteredPictureMain);
        }

        private void chkTopMost_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.MsgTopMostForm);
        }

        private void chkAutoPosition_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.MsgAutoPosition);
        }

        private void txtPosX_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.MsgPositionX);
        }

        private void txtPosY_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.MsgPositionY);
        }

        private void lsvTerminalList_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.MsgPopupTerminalList);
        }

        private void ucSetPicturePopup_MouseEnter(object sender, EventArgs e)
        {
            // Entering the page's own background clears the help text.
            lblMessage.Text = "";
        }



        /// <summary>
        /// isNewValue is true when the edited settings differ from the values held in
        /// SystemConfig.RemoteConfig.
        /// </summary>
        public delegate void UpdateDelegate(bool isNewValue);
    }
}
