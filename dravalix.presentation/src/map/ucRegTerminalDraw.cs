/*
 * Manages which terminals sit on which map. The list shows every map except "****", and selecting
 * a map shows its image with a ucMapTerminal marker for each assigned terminal. Add and Edit open
 * RegTerminalDrawFm with cloned copies of all three collections. Only an OK result replaces the
 * fields with the dialog's collections, so cancelling leaves them as they were. Delete changes the
 * collections in place: it returns the map's terminals to m_availableTerminals, then removes the
 * map and its terminal positions.
 */
using dravalix.controls;
using dravalix.common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dravalix.datamodel;

#pragma warning disable 0219, 0168, 0169

namespace dravalix.presentation.view.map
{
    /// <summary>
    /// 지도에 단말기 등록 화면
    /// </summary>
    public class ucRegTerminalDraw : System.Windows.Forms.UserControl, IBasicStyle
    {
        #region 전역변수
        /// <summary>
        /// 장치를 추가할 때 AvailableTerminal 목록에서 TID를 삭제 및 추가
        /// 지도에 장치를 표시할 때 이전 데이터 매핑
        /// </summary>
        public Terminals m_availableTerminals;

        /// <summary>
        /// 단말기 위치 데이터
        /// </summary>
        public MapTerminals m_mapTerminals;

        /// <summary>
        /// 이미지 맵을 가지고 있는 객체
        /// </summary>
        public MapImages m_mapImages;
        #endregion
        #region UI
        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ColumnHeader col_code;
        private System.Windows.Forms.ColumnHeader col_name;
        private System.Windows.Forms.ColumnHeader col_fileName;
        private System.Windows.Forms.PictureBox ptbDrawing;
        /// <summary>
        /// Rows are keyed by map code; column 0 holds the code that the button handlers read.
        /// </summary>
        public System.Windows.Forms.ListView lsvData;
        private ucSubBtn btnDelete;
        private ucSubBtn btnModify;
        private ucSubBtn btnRegist;
        #endregion
        #region 이벤트
        /// <summary>
        /// 생성자
        /// </summary>
        public ucRegTerminalDraw()
        {
            InitializeComponent();
        }
        #endregion
        #region 컨트롤 초기화
        /// <summary>
        /// 컨트롤 텍스트 초기화
        /// </summary>
        public void InitControlText()
        {
            // All three button captions and all three column headers are localized; InitFont then
            // applies the given font only to the buttons.
            this.btnRegist.Text = MultiLanguage.GetText(MultiLanUnique.common_button_add);
            this.btnModify.Text = MultiLanguage.GetText(MultiLanUnique.common_button_edit);
            this.btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.common_button_delete);

            this.col_code.Text = MultiLanguage.GetText(MultiLanUnique.common_list_code);
            this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.common_list_name);
            this.col_fileName.Text = MultiLanguage.GetText(MultiLanUnique.common_list_filename);
        }
        /// <summary>
        /// 폰트 초기화
        /// </summary>
        /// <param name="font"></param>
        public void InitFont(System.Drawing.Font font)
        {
            this.btnRegist.Font = font;
            this.btnModify.Font = font;
            this.btnDelete.Font = font;
        }
        #endregion
        #region 데이터 초기화
        /// <summary>
        /// 데이터 초기화
        /// </summary>
        public void InitData()
        {
            // The list is rebuilt from m_mapImages on each call, and the "****" entry is left out.
            lsvData.Items.Clear();
            foreach (MapImage m in m_mapImages.GetMapImages())
            {
                if (m.Code == "****") continue;
                ListViewItem item = new ListViewItem(m.Code);
                item.Name = m.Code;
                item.SubItems.Add(m.Name);
                item.SubItems.Add(m.FileName);
                lsvData.Items.Add(item);
            }
        }
        #endregion
        /// <summary>
        /// 삭제
        /// </summary>
        public void Destroy()
        {
        }
        /// <summary>
        /// 단말기가 할당된 이미지 맵 추가 버튼을 클릭했을 때
        /// </summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            RegTerminalDrawFm regDrawFm = new RegTerminalDrawFm();
            // Type is set to 0 here and to 1 in btnModify_Click; after the dialog closes, its Code
            // property identifies the map to add to the list.
            regDrawFm.Type = 0;
            // The dialog fills its own collections with clones of these items, and these fields
            // are replaced only when the dialog returns OK.
            foreach (Terminal t in m_availableTerminals.GetTerminals()) regDrawFm.AvailableTerminals.Add(t.Clone());
            foreach (MapTerminal m in m_mapTerminals.GetMapTerminals()) regDrawFm.MapTerminals.Add(m.Clone());
            foreach (MapImage m in m_mapImages.GetMapImages()) regDrawFm.MapImages.Add(m.Clone());
            if (regDrawFm.ShowDialog() == DialogResult.OK)
            {
                // The fields now point to the dialog's collections; any other code still holding
                // the previous collection objects keeps seeing the old data.
                m_availableTerminals = regDrawFm.AvailableTerminals;
                m_mapTerminals = regDrawFm.MapTerminals;
                m_mapImages = regDrawFm.MapImages;
                // The new row is keyed by the code the dialog returns, and its name and file name
                // come from the updated collection.
                MapImage image = m_mapImages.GetMapImage(regDrawFm.Code);
                ListViewItem item = new ListViewItem(regDrawFm.Code);
                item.Name = regDrawFm.Code;
                item.SubItems.Add(image.Name);
                item.SubItems.Add(image.FileName);
                lsvData.Items.Add(item);
            }
        }
        /// <summary>
        /// 단말기가 할당된 이미지 맵 수정 버튼을 클릭했을 때
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection; the selected row's code tells the dialog which
            // map to edit.
            if (lsvData.SelectedItems.Count < 1) return;
            RegTerminalDrawFm regDrawFm = new RegTerminalDrawFm();
            regDrawFm.Type = 1;
            regDrawFm.Code = lsvData.SelectedItems[0].SubItems[0].Text;

            foreach (Terminal t in m_availableTerminals.GetTerminals()) regDrawFm.AvailableTerminals.Add(t.Clone());
            foreach (MapTerminal m in m_mapTerminals.GetMapTerminals()) regDrawFm.MapTerminals.Add(m.Clone());
            foreach (MapImage m in m_mapImages.GetMapImages()) regDrawFm.MapImages.Add(m.Clone());
            if (regDrawFm.ShowDialog() == DialogResult.OK)
            {
                m_availableTerminals = regDrawFm.AvailableTerminals;
                m_mapTerminals = regDrawFm.MapTerminals;
                m_mapImages = regDrawFm.MapImages;
                // Calling the selection handler directly redraws the picture with the edited
                // terminal positions.
                lsvData_SelectedIndexChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// 단말기가 할당된 이미지 맵 삭제 버튼을 클릭했을 때
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lsvData.SelectedItems.Count < 1) return;
            // The delete stops if the user answers No to the confirmation.
            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.mapterminalreg_msg_nodataremove), "", MessageBoxButtons.YesNo) == DialogResult.No) return;
            string code = lsvData.SelectedItems[0].SubItems[0].Text;
            lsvData.Items.RemoveByKey(code);
            // Each terminal on this map goes back to the available pool as a new Terminal that
            // carries only its ID. This must run before m_mapTerminals.Remove, because the lookup
            // needs the positions still present.
            foreach (MapTerminal m in m_mapTerminals.GetMapTerminals(code))
            {
                m_availableTerminals.Add(new Terminal() { ID = m.TID });
            }
            m_mapImages.Remove(code);
            m_mapTerminals.Remove(code);
        }
        /// <summary>
        /// 저장된 이미지 맵 중에서 하나를 선택했을 때
        /// </summary>
        private void lsvData_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lsvData.SelectedItems.Count < 1) return;
            // The code is trimmed, and an empty code is ignored.
            string code = lsvData.SelectedItems[0].SubItems[0].Text.Trim();
            if (String.IsNullOrEmpty(code) == true) return;
            MapImage selectImage = m_mapImages.GetMapImage(code);
            // The background changes only when the map has image data; otherwise the previous
            // map's image stays.
            if (selectImage != null && selectImage.FileData != null && selectImage.FileData.Length > 0)
            {
                ptbDrawing.BackgroundImage = selectImage.FileImage;
            }
            // Old markers are cleared before the selected map's terminals are drawn.
            ptbDrawing.Controls.Clear();
            foreach (MapTerminal t in m_mapTerminals.GetMapTerminals(code))
            {
                // Positions outside 640x480 fall back to the picture's centre (320 or 240); the
                // corrected value is set on the item itself.
                if (t.PosX > 640) t.PosX = 320;
                if (t.PosY > 480) t.PosY = 240;
                // The terminal's display name is looked up by TID in SystemConfig.TerminalInfo.
                ucMapTerminal unit = new ucMapTerminal(t.TID, SystemConfig.TerminalInfo.GetTerminal(t.TID).Name);
                unit.Location = new System.Drawing.Point(t.PosX, t.PosY);
                Control c = unit;
                // Markers are named by zero-padded TID, using the same padding as the terminal
                // list in ucFinish.
                c.Name = t.TID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher,'0');
                ptbDrawing.Controls.Add(unit);
            }
        }

        /// <summary>
        /// Wired to btnRegist.Load in InitializeComponent; the body is empty.
        /// </summary>
        private void btnRegist_Load(object sender, EventArgs e)
        {

        }


        #region UI설정
        /// <summary>
        /// UI설정
        /// </summary>
        private void InitializeComponent()
        {
            this.lsvData = new System.Windows.Forms.ListView();
            this.col_code = new System.Windows.Forms.ColumnHeader();
            this.col_name = new System.Windows.Forms.ColumnHeader();
            this.col_fileName = new System.Windows.Forms.ColumnHeader();
            this.ptbDrawing = new System.Windows.Forms.PictureBox();
            this.btnDelete = new dravalix.presentation.ucSubBtn();
            this.btnModify = new dravalix.presentation.ucSubBtn();
            this.btnRegist = new dravalix.presentation.ucSubBtn();
            ((System.ComponentModel.ISupportInitialize)(this.ptbDrawing)).BeginInit();
            this.SuspendLayout();
            // 
            // lsvData
            // 
            this.lsvData.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left);
            this.lsvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_code,
            this.col_name,
            this.col_fileName});
            this.lsvData.FullRowSelect = true;
            this.lsvData.GridLines = true;
            this.lsvData.Location = new System.Drawing.Point(5, 67);
            this.lsvData.MultiSelect = false;
            this.lsvData.Name = "lsvData";
            this.lsvData.Size = new System.Drawing.Size(169, 418);
            this.lsvData.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lsvData.TabIndex = 5;
            this.lsvData.UseCompatibleStateImageBehavior = false;
            this.lsvData.View = System.Windows.Forms.View.Details;
            this.lsvData.SelectedIndexChanged += new System.EventHandler(this.lsvData_SelectedIndexChanged);
            // 
            // col_code
            // 
            this.col_code.Text = "#code";
            // 
            // col_name
            // 
            this.col_name.Text = "#name";
            this.col_name.Width = 99;
            // 
            // col_fileName
            // 
            this.col_fileName.Text = "#filename";
            // 
            // ptbDrawing
            // 
            this.ptbDrawing.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ptbDrawing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbDrawing.Location = new System.Drawing.Point(180, 5);
            this.ptbDrawing.Name = "ptbDrawing";
            this.ptbDrawing.Size = new System.Drawing.Size(640, 480);
            this.ptbDrawing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptbDrawing.TabIndex = 14;
            this.ptbDrawing.TabStop = false;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(23, 23, 23);
            this.btnDelete.ButtonColor = System.Drawing.Color.FromArgb(23, 23, 23);
            this.btnDelete.ButtonDownColor = System.Drawing.Color.Empty;
            this.btnDelete.ButtonText = "#삭제";
            this.btnDelete.ButtonTextColor = System.Drawing.Color.White;
            this.btnDelete.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnDelete.Location = new System.Drawing.Point(94, 39);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 25);
            this.btnDelete.TabIndex = 24;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnModify
            // 
            this.btnModify.BackColor = System.Drawing.Color.FromArgb(23, 23, 23);
            this.btnModify.ButtonColor = System.Drawing.Color.FromArgb(23, 23, 23);
            this.btnModify.ButtonDownColor = System.Drawing.Color.Empty;
            this.btnModify.ButtonText = "#수정";
            this.btnModify.ButtonTextColor = System.Drawing.Color.White;
            this.btnModify.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnModify.Location = new System.Drawing.Point(94, 8);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(80, 25);
            this.btnModify.TabIndex = 23;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnRegist
            // 
            this.btnRegist.BackColor = System.Drawing.Color.FromArgb(20, 121, 231);
            this.btnRegist.ButtonColor = System.Drawing.Color.FromArgb(20, 121, 231);
            this.btnRegist.ButtonDownColor = System.Drawing.Color.Empty;
            this.btnRegist.ButtonText = "#추가";
            this.btnRegist.ButtonTextColor = System.Drawing.Color.White;
            this.btnRegist.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnRegist.Location = new System.Drawing.Point(6, 8);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(80, 25);
            this.btnRegist.TabIndex = 22;
            this.btnRegist.Load += new System.EventHandler(this.btnRegist_Load);
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // ucRegTerminalDraw
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.lsvData);
            this.Controls.Add(this.ptbDrawing);
            this.Name = "ucRegTerminalDraw";
            this.Size = new System.Drawing.Size(825, 490);
            ((System.ComponentModel.ISupportInitialize)(this.ptbDrawing)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// UserControl overrides dispose to clean up the component list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the component container is released here; the buttons, list and picture box are
            // released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
