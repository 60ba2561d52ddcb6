/*
 * Shows a read-only summary of the map setup in two lists: the maps from m_mapImages and the
 * terminal placements from m_mapTerminals. Callers must assign both fields before calling
 * InitData. InitControlText replaces the designer's placeholder captions with localized text. Both
 * lists sort ascending by their first column, so rows can appear in a different order than in the
 * collections. InitFont and Destroy have empty bodies.
 */
using dravalix.controls;
using dravalix.common;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dravalix.datamodel;

namespace dravalix.presentation.view.map
{
    /// <summary>
    /// 지도 설정완료 화면
    /// </summary>
    public class ucFinish : System.Windows.Forms.UserControl, IBasicStyle
    {
        #region 전역변수
        /// <summary>
        /// 단말기 위치를 가지고 있는 데이터
        /// </summary>
        public MapTerminals m_mapTerminals;

        /// <summary>
        /// 이미지 맵을 가지고 있는 데이터
        /// </summary>
        public MapImages m_mapImages;
        #endregion
        #region UI
        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grbMapList;
        private System.Windows.Forms.ListView lsvMap;
        private System.Windows.Forms.ColumnHeader col_code;
        private System.Windows.Forms.ColumnHeader col_name;
        private System.Windows.Forms.GroupBox grbTerminalLocation;
        private System.Windows.Forms.ListView lsvTerminal;
        private System.Windows.Forms.ColumnHeader col_mapCode;
        private System.Windows.Forms.ColumnHeader col_tid;
        #endregion
#region 이벤트
        /// <summary>
        /// 생성자
        /// </summary>
        public ucFinish()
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
            // Both group captions and all four column headers come from the language table;
            // col_mapCode reuses the generic code label.
            this.grbMapList.Text = MultiLanguage.GetText(MultiLanUnique.mapfinish_map);
            this.grbTerminalLocation.Text = MultiLanguage.GetText(MultiLanUnique.mapfinish_terminal);
            this.col_code.Text = MultiLanguage.GetText(MultiLanUnique.common_list_code);
            this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.common_list_name);
            this.col_mapCode.Text = MultiLanguage.GetText(MultiLanUnique.common_list_code);
            this.col_tid.Text = MultiLanguage.GetText(MultiLanUnique.common_list_tid);
        }
        /// <summary>
        /// 폰트 초기화
        /// </summary>
        /// <param name="font"></param>
        public void InitFont(System.Drawing.Font font)
        {
        }
#endregion
#region 데이터 초기화
        /// <summary>
        /// 데이터 초기화
        /// </summary>
        public void InitData()
        {
            // Clearing first lets InitData run again without duplicating rows; a null m_mapImages
            // throws a NullReferenceException here.
            lsvMap.Items.Clear();
            foreach (MapImage m in m_mapImages.GetMapImages())
            {
                // Each row is keyed by map code (item.Name), so it can be looked up by code; the
                // map name goes in the second column.
                ListViewItem item = new ListViewItem(m.Code);
                item.Name = m.Code;
                item.SubItems.Add(m.Name);
                lsvMap.Items.Add(item);
            }
            lsvTerminal.Items.Clear();
            foreach (MapTerminal t in m_mapTerminals.GetMapTerminals())
            {
                // Terminal rows are keyed by map code, so several terminals on the same map share
                // one key.
                ListViewItem item = new ListViewItem(t.MapCode);
                item.Name = t.MapCode;
                // The TID is left-padded with zeros to the configured digit count; for example,
                // TID 42 with a count of 6 shows as 000042. A TID that is already longer is left
                // unchanged.
                item.SubItems.Add(t.TID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                lsvTerminal.Items.Add(item);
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
        /// UserControl overrides dispose to clean up the component list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the component container is released here; the child controls are released by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region UI설정
        /// <summary>
        /// UI설정
        /// </summary>
        private void InitializeComponent()
        {
            this.grbMapList = new System.Windows.Forms.GroupBox();
            this.lsvMap = new System.Windows.Forms.ListView();
            this.col_code = new System.Windows.Forms.ColumnHeader();
            this.col_name = new System.Windows.Forms.ColumnHeader();
            this.grbTerminalLocation = new System.Windows.Forms.GroupBox();
            this.lsvTerminal = new System.Windows.Forms.ListView();
            this.col_mapCode = new System.Windows.Forms.ColumnHeader();
            this.col_tid = new System.Windows.Forms.ColumnHeader();
            this.grbMapList.SuspendLayout();
            this.grbTerminalLocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbMapList
            // 
            this.grbMapList.Controls.Add(this.lsvMap);
            this.grbMapList.Location = new System.Drawing.Point(9, 11);
            this.grbMapList.Name = "grbMapList";
            this.grbMapList.Size = new System.Drawing.Size(400, 470);
            this.grbMapList.TabIndex = 0;
            this.grbMapList.TabStop = false;
            this.grbMapList.Text = "#이미지 맵";
            // 
            // lsvMap
            // 
            this.lsvMap.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_code,
            this.col_name});
            this.lsvMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvMap.FullRowSelect = true;
            this.lsvMap.GridLines = true;
            this.lsvMap.Location = new System.Drawing.Point(3, 17);
            this.lsvMap.Name = "lsvMap";
            this.lsvMap.Size = new System.Drawing.Size(394, 450);
            this.lsvMap.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lsvMap.TabIndex = 0;
            this.lsvMap.UseCompatibleStateImageBehavior = false;
            this.lsvMap.View = System.Windows.Forms.View.Details;
            // 
            // col_code
            // 
            this.col_code.Width = 88;
            // 
            // col_name
            // 
            this.col_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_name.Width = 167;
            // 
            // grbTerminalLocation
            // 
            this.grbTerminalLocation.Controls.Add(this.lsvTerminal);
            this.grbTerminalLocation.Location = new System.Drawing.Point(415, 11);
            this.grbTerminalLocation.Name = "grbTerminalLocation";
            this.grbTerminalLocation.Size = new System.Drawing.Size(400, 470);
            this.grbTerminalLocation.TabIndex = 0;
            this.grbTerminalLocation.TabStop = false;
            this.grbTerminalLocation.Text = "#단말기 위치";
            // 
            // lsvTerminal
            // 
            this.lsvTerminal.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_mapCode,
            this.col_tid});
            this.lsvTerminal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvTerminal.FullRowSelect = true;
            this.lsvTerminal.GridLines = true;
            this.lsvTerminal.Location = new System.Drawing.Point(3, 17);
            this.lsvTerminal.Name = "lsvTerminal";
            this.lsvTerminal.Size = new System.Drawing.Size(394, 450);
            this.lsvTerminal.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lsvTerminal.TabIndex = 0;
            this.lsvTerminal.UseCompatibleStateImageBehavior = false;
            this.lsvTerminal.View = System.Windows.Forms.View.Details;
            // 
            // col_mapCode
            // 
            this.col_mapCode.Width = 97;
            // 
            // col_tid
            // 
            this.col_tid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_tid.Width = 165;
            // 
            // ucFinish
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.grbTerminalLocation);
            this.Controls.Add(this.grbMapList);
            this.Name = "ucFinish";
            this.Size = new System.Drawing.Size(825, 490);
            this.grbMapList.ResumeLayout(false);
            this.grbTerminalLocation.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
