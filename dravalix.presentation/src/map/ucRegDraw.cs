/*
 * Lets the user place maps on a 640x480 drawing panel by dragging rows from the list. InitData
 * sorts the entries of m_mapImages three ways: the "****" entry becomes the panel background,
 * entries with a position become ucMapZone controls, and entries with -1 in either coordinate stay
 * in the list. Dropping a row creates a zone and writes its position back through
 * m_mapImages.Update. After that, each zone's events keep the data in step: deleting a zone
 * returns it to the list with position -1, and moving a zone stores its new coordinates. During a
 * drag, DragEnter, DragOver and Paint draw a preview image at the cursor; a drop or a leave clears
 * it.
 */
using dravalix.controls;
using dravalix.common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using dravalix.datamodel;

using dravalix.presentation.Properties;

namespace dravalix.presentation.view.map
{
    /// <summary>
    /// 지도 등록 화면
    /// </summary>
    public class ucRegDraw : System.Windows.Forms.UserControl, IBasicStyle
    {
        #region 전역변수
        /// <summary>
        /// 이미지 맵을 가지고 있는 객체
        /// </summary>
        public MapImages m_mapImages;

        /// <summary>
        /// 드래그할 때 생성하는 이미지
        /// </summary>
        private Image picture;

        /// <summary>
        /// 마우스를 드래그할 때 마우스가 드래그하는 위치
        /// </summary>
        private System.Drawing.Point pictureLocation;
        #endregion
        #region UI
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each zone placed on this panel is named by its map code, and map_onUpdate relies on that
        /// name for RemoveByKey.
        /// </summary>
        public PanelEx pnlDrawing;
        private System.Windows.Forms.ListView lsvRegData;
        private System.Windows.Forms.ColumnHeader col_code;
        private System.Windows.Forms.ColumnHeader col_name;
        private System.Windows.Forms.ColumnHeader col_fileName;
        #endregion
        #region 이벤트
        /// <summary>
        /// 생성자
        /// </summary>
        public ucRegDraw()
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
        }
        #endregion
        #region 데이터 초기화
        /// <summary>
        /// 데이터 초기화
        /// </summary>
        public void InitData()
        {
            // Both the list and the panel are rebuilt from scratch, so earlier zones are taken off
            // the panel before they are re-added.
            lsvRegData.Items.Clear();
            pnlDrawing.Controls.Clear();
            foreach (MapImage m in m_mapImages.GetMapImages())
            {
                // The "****" entry is not placeable: its image becomes the panel background and it
                // never appears in the list.
                if (m.Code == "****")
                {
                    pnlDrawing.BackgroundImage = m.FileImage;
                }
                else if (m.PosX != -1 && m.PosY != -1)
                {
                    // Positions beyond the 640x480 panel are pulled back in; for example, PosX 700
                    // becomes 600. The corrected value is set on the item, but Update is not
                    // called here.
                    if (m.PosX > 640) m.PosX = 600;
                    if (m.PosY > 480) m.PosY = 400;
                    ucMapZone zone = new ucMapZone(m.Code, m.Name);
                    zone.Location = new System.Drawing.Point(m.PosX, m.PosY);
                    // A zone reports deletion through onUpdate and drags through onMoving, and
                    // these handlers keep m_mapImages current.
                    zone.onUpdate+=new ucMapZone.UpdateDelegate(map_onUpdate);
                    zone.onMoving += new ucMapZone.ControlMoveDelegate(map_onMoving);
                    Control c = zone;
                    // Naming the control by its code lets map_onUpdate remove it later with
                    // RemoveByKey.
                    c.Name = m.Code;
                    pnlDrawing.Controls.Add(c);
                }
                else
                {
                    ListViewItem item = new ListViewItem(m.Code);
                    item.Name = m.Code;
                    item.SubItems.Add(m.Name);
                    lsvRegData.Items.Add(item);
                }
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 지도 리스트에서 마우스 드래그를 시작하였을 때
        /// </summary>
        private void lsvRegData_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The SelectedItems collection itself is the drag payload; MultiSelect is off, so it
            // holds at most one row.
            lsvRegData.DoDragDrop(lsvRegData.SelectedItems, DragDropEffects.Move);
        }
        /// <summary>
        /// 드래그가 끝나고 드롭을 할 때 처리
        /// </summary>
        private void pnlDrawing_DragDrop(object sender, DragEventArgs e)
        {
            // Only drags that carry list rows are handled; any other drop is ignored.
            if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
            {
                try
                {
                    // The preview is cleared and the panel repainted before the real zone is
                    // added.
                    picture = null;
                    pnlDrawing.Invalidate();
                    ListView.SelectedListViewItemCollection data = e.Data.GetData(typeof(ListView.SelectedListViewItemCollection)) as ListView.SelectedListViewItemCollection;
                    // Column 0 holds the code and column 1 the name, in the same layout InitData
                    // uses to build rows.
                    string spotName = data[0].SubItems[0].Text;
                    string spotNick = data[0].SubItems[1].Text;
                    lsvRegData.Items.RemoveByKey(spotName);

                    ucMapZone zone = new ucMapZone(spotName, spotNick);
                    // The screen point is offset by the panel's position inside this control and
                    // then converted to client coordinates, which gives a panel-relative point.
                    // For example, with this control at screen (100,50), the panel at (180,5) and
                    // a drop at (400,200), the zone lands at (120,145).
                    zone.Location = this.PointToClient(new System.Drawing.Point(e.X - pnlDrawing.Location.X, e.Y - pnlDrawing.Location.Y));
                    zone.onUpdate += new ucMapZone.UpdateDelegate(map_onUpdate);
                    zone.onMoving += new ucMapZone.ControlMoveDelegate(map_onMoving);
                    Control c = zone;
                    c.Name = spotName;
                    c.BringToFront();
                    pnlDrawing.Controls.Add(c);

                    // The drop position is stored through Update; any exception in this block is
                    // shown in a message box instead of propagating.
                    MapImage image = m_mapImages.GetMapImage(spotName);
                    image.PosX = zone.Location.X;
                    image.PosY = zone.Location.Y;
                    m_mapImages.Update(image);
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message);
                }
            }
        }
        #region 이미지 매핑에서 발생한 이벤트 처리
        /// <summary>
        /// 리스트에 다시 아이템 추가
        /// </summary>
        private void map_onUpdate(JOB type, string code)
        {
            // 이미지 맵이 삭제될 때 처리
            if (type == JOB.DELETE)
            {
                // Setting both coordinates to -1 marks the map as unplaced, and InitData reads
                // that to put it back in the list.
                MapImage image = m_mapImages.GetMapImage(code);
                image.PosX = -1;
                image.PosY = -1;
                m_mapImages.Update(image);
                ListViewItem item = new ListViewItem(image.Code);
                item.Name = image.Code;
                item.SubItems.Add(image.Name);
                lsvRegData.Items.Add(item);
                // Removes the zone from the panel by its code name.
                pnlDrawing.Controls.RemoveByKey(code);
            }
        }
        /// <summary>
        /// Stores a zone's new top-left position, but ignores it when x + 50 exceeds the panel
        /// width or y + 50 exceeds its height. On a 640-wide panel, x = 590 is stored and x = 600
        /// is ignored.
        /// </summary>
        private void map_onMoving(string code, int x, int y)
        {
            if (pnlDrawing.Width < x + 50 || pnlDrawing.Height < y + 50) return;
            MapImage image = m_mapImages.GetMapImage(code);
            image.PosX = x;
            image.PosY = y;
            m_mapImages.Update(image);
        }
        #endregion
        #region 드래그 화면 그리기 처리
        /// <summary>
        /// GUI - 드래그 오버레이(유저가 지도 위에 이미지 맵을 가져다 놓았을 때)
        /// </summary>
        private void pnlDrawing_DragEnter(object sender, DragEventArgs e)
        {
            // Move matches the effect offered in lsvRegData_ItemDrag; picture is the preview image
            // that pnlDrawing_Paint draws.
            if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
            {
                e.Effect = DragDropEffects.Move;
                picture = Resources.mapZone;
            }
            else
            {
                picture = null;
            }
        }
        /// <summary>
        /// GUI - 드래그가 끝났을 때
        /// </summary>
        private void pnlDrawing_DragLeave(object sender, System.EventArgs e)
        {
            // pictureLocation is kept as it is; the preview stops being drawn only because picture
            // is null.
            picture = null;
        }
        /// <summary>
        /// GUI - 드래그 오버 된 이미지의 커서 위치
        /// </summary>
        private void pnlDrawing_DragOver(object sender, DragEventArgs e)
        {
            // Uses the same coordinate conversion as the drop, so the preview appears where the
            // zone would land; Refresh repaints on every move.
            pictureLocation = this.PointToClient(new System.Drawing.Point(e.X - pnlDrawing.Location.X, e.Y - pnlDrawing.Location.Y));
            pnlDrawing.Refresh();
        }
        /// <summary>
        /// GUI - 드래그된 이미지가 그려질 때
        /// </summary>
        private void pnlDrawing_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn before the first DragOver sets a location, nor when the location is
            // exactly (0,0).
            if (picture != null && pictureLocation != Point.Empty)
            {
                e.Graphics.DrawImage(picture, pictureLocation);
            }
        }
        #endregion
        #region UI 설정
        /// <summary>
        /// UI 설정
        /// </summary>
        private void InitializeComponent()
        {
            this.lsvRegData = new System.Windows.Forms.ListView();
            this.col_code = new System.Windows.Forms.ColumnHeader();
            this.col_name = new System.Windows.Forms.ColumnHeader();
            this.col_fileName = new System.Windows.Forms.ColumnHeader();
            this.pnlDrawing = new dravalix.controls.PanelEx();
            this.SuspendLayout();
            // 
            // lsvRegData
            // 
            this.lsvRegData.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left);
            this.lsvRegData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_code,
            this.col_name,
            this.col_fileName});
            this.lsvRegData.FullRowSelect = true;
            this.lsvRegData.GridLines = true;
            this.lsvRegData.Location = new System.Drawing.Point(5, 5);
            this.lsvRegData.MultiSelect = false;
            this.lsvRegData.Name = "lsvRegData";
            this.lsvRegData.Size = new System.Drawing.Size(169, 480);
            this.lsvRegData.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lsvRegData.TabIndex = 2;
            this.lsvRegData.UseCompatibleStateImageBehavior = false;
            this.lsvRegData.View = System.Windows.Forms.View.Details;
            this.lsvRegData.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lsvRegData_ItemDrag);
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
            // pnlDrawing
            // 
            this.pnlDrawing.AllowDrop = true;
            this.pnlDrawing.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlDrawing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlDrawing.DoubleBuffered = true;
            this.pnlDrawing.Location = new System.Drawing.Point(180, 5);
            this.pnlDrawing.Name = "pnlDrawing";
            this.pnlDrawing.ShowScrollbar = false;
            this.pnlDrawing.Size = new System.Drawing.Size(640, 480);
            this.pnlDrawing.TabIndex = 15;
            this.pnlDrawing.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlDrawing_Paint);
            this.pnlDrawing.DragOver += new System.Windows.Forms.DragEventHandler(this.pnlDrawing_DragOver);
            this.pnlDrawing.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlDrawing_DragDrop);
            this.pnlDrawing.DragLeave += new System.EventHandler(this.pnlDrawing_DragLeave);
            this.pnlDrawing.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlDrawing_DragEnter);
            // 
            // ucRegDraw
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlDrawing);
            this.Controls.Add(this.lsvRegData);
            this.Name = "ucRegDraw";
            this.Size = new System.Drawing.Size(825, 490);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
