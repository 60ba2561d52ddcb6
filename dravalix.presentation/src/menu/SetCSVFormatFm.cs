/*
 * A dialog that splits numbered CSV fields between an available list and a chosen list, and saves
 * the chosen set. The caller fills m_fieldName and m_selectedField, then shows the form. Load sets
 * localized texts and fills both lists through RefreshData. The four arrow buttons move rows by
 * building new items from the two column texts, then re-sort the list that received them. The
 * left-moving buttons never take row 0 out of the chosen list. Apply rebuilds m_selectedField from
 * the chosen rows, writes their numbers to a config file and closes with OK, while Close only
 * closes.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.file_IO;
using dravalix.datamodel;
using dravalix.presentation.Properties;

#endregion

namespace dravalix.presentation.view.menu
{
    /// <summary>
    /// CSV 출력에 사용 할 항목을 설정하는 폼
    /// </summary>
    public class SetCSVFormatFm : BasicStyleFm
    {
        #region Fields

        /// <summary>
        /// Field names indexed by field number. Entry 0 is never shown, so an array of length n
        /// gives fields 1 to n-1.
        /// </summary>
        public string[] m_fieldName;

        /// <summary>
        /// Numbers of the chosen fields. Load reads it to place each row, and btnApply clears and
        /// refills it, so the caller should read it only after an OK result.
        /// </summary>
        public List<int> m_selectedField;

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private IContainer components;

        private controls.ListViewEx lsvAble;

        private Label lblPossible;

        private controls.ListViewEx lsvSelected;

        private Label lblSelected;

        private ColumnHeader col_ableNo;

        private ColumnHeader col_ableName;

        private ColumnHeader col_selectNo;

        private ColumnHeader col_selectName;

        private controls.PictureBoxEx btnCancel;

        private controls.PictureBoxEx btnApply;

        private controls.PictureBoxEx btnAllLeft;

        private controls.PictureBoxEx btnAllRight;

        private controls.PictureBoxEx btnLeft;

        private controls.PictureBoxEx btnRight;

        #endregion

        #region 생성자
        /// <summary>
        /// 생성자
        /// </summary>
        public SetCSVFormatFm()
        {
            // Creates the controls and hooks up the Load handler and the six button Click
            // handlers.
            this.InitializeComponent();
        }
        #endregion

        #region Events

        /// <summary>
        /// Runs once when the form loads. It replaces the designer's placeholder texts with
        /// localized ones before any rows are added.
        /// </summary>
        private void SetCSVFormatFm_Load(object sender, EventArgs e)
        {
            //===== 타이틀과 Label 설정
            this.Text = MultiLanguage.GetText(MultiLanUnique.LAN_CSV_FORMAT_SET);                                                       //CSV형식 설정;
            this.lblPossible.Text = MultiLanguage.GetText(MultiLanUnique.LAN_ADD_FILE_FIELD);                                           //가능한 필드
            this.lblSelected.Text = MultiLanguage.GetText(MultiLanUnique.LAN_SELECT_FILE_FIELD);                                        //선택한 필드
            this.btnApply.Text = MultiLanguage.GetText(MultiLanUnique.LAN_COMM_UPDATE);                                                 //업데이트;
            this.btnCancel.Text = MultiLanguage.GetText(MultiLanUnique.LAN_COMM_CLOSE);                                                 //닫기;
            // Both lists use the same two column titles, a number and a field name.
            this.col_ableNo.Text = MultiLanguage.GetText(MultiLanUnique.LAN_NO);                                                        //번호;
            this.col_ableName.Text = MultiLanguage.GetText(MultiLanUnique.LAN_FIELD_NAME);                                              //필드명;
            this.col_selectNo.Text = MultiLanguage.GetText(MultiLanUnique.LAN_NO);                                                      //번호;
            this.col_selectName.Text = MultiLanguage.GetText(MultiLanUnique.LAN_FIELD_NAME);                                            //필드명;

            //===== 리스트뷰에 목록 추가
            this.RefreshData();
        }

        /// <summary>
        /// m_fieldName and m_selectedField must be set before the form loads. Each field goes to
        /// exactly one list: chosen if its number is in m_selectedField, otherwise available.
        /// </summary>
        private void RefreshData()
        {
            // One variable is reused for each row, but every loop pass assigns a new ListViewItem
            // to it.
            ListViewItem item;

            // Index 0 of m_fieldName is never listed, so field numbers start at 1 and each row's
            // first column holds that number as text.
            for (var i = 1; i < m_fieldName.Length; i++)
            {
                item = new ListViewItem(i.ToString());
                // Name is set only on rows built here. Copies made by the arrow buttons keep the
                // number only as column 0 text.
                item.Name = i.ToString();
                item.SubItems.Add(m_fieldName[i]);

                // List.Contains scans the whole list, so each of the n-1 fields costs one pass
                // over m_selectedField.
                if (m_selectedField.Contains(i))
                {
                    this.lsvSelected.Items.Add(item);
                }
                else
                {
                    this.lsvAble.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Right arrow: moves the highlighted rows from the available list to the chosen list.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            // When nothing is selected, no row moves and only the sort below runs.
            if (this.lsvAble.SelectedItems.Count > 0)
            {
                for (var i = 0; i < this.lsvAble.SelectedItems.Count; i++)
                {
                    // Fresh items are built from the two column texts and added to the other list
                    // before the originals are removed.
                    var item = new ListViewItem(this.lsvAble.SelectedItems[i].SubItems[0].Text);
                    item.SubItems.Add(this.lsvAble.SelectedItems[i].SubItems[1].Text);
                    // Adding to lsvSelected does not change lsvAble.SelectedItems, so the index i
                    // stays valid across this first loop.
                    this.lsvSelected.Items.Add(item);
                }
                // Removal runs from the last selected item back to the first. Each RemoveAt
                // shrinks SelectedItems, so a forward loop would skip items or run past the end.
                for (var i = this.lsvAble.SelectedItems.Count - 1; i >= 0; i--)
                {

                    this.lsvAble.Items.RemoveAt(this.lsvAble.SelectedItems[i].Index);
                }
            }
            // The chosen list is re-sorted on the number column after every move.
            this.lsvSelected.SortColumn(0, true);
        }

        /// <summary>
        /// Left arrow: moves the highlighted chosen rows back to the available list, except row 0.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            if (this.lsvSelected.SelectedItems.Count > 0)
            {
                // If the only highlighted row is row 0, nothing is added or removed, and only the
                // sort below runs.
                for (var i = 0; i < this.lsvSelected.SelectedItems.Count; i++)
                {
                    // Row 0 of the chosen list is never moved back, so the first chosen field
                    // stays fixed.
                    if (this.lsvSelected.SelectedItems[i].Index != 0)
                    {
                        var item = new ListViewItem(this.lsvSelected.SelectedItems[i].SubItems[0].Text);
                        item.SubItems.Add(this.lsvSelected.SelectedItems[i].SubItems[1].Text);
                        this.lsvAble.Items.Add(item);
                    }
                }
                // The reverse loop and the Index check apply here as in btnRight_Click. Row 0 is
                // skipped in both loops, so it stays put.
                for (var i = this.lsvSelected.SelectedItems.Count - 1; i >= 0; i--)
                {
                    if (this.lsvSelected.SelectedItems[i].Index != 0)
                    {
                        this.lsvSelected.Items.RemoveAt(this.lsvSelected.SelectedItems[i].Index);
                    }
                }
            }
            // The available list is re-sorted so returned rows fall back among the others by
            // number.
            this.lsvAble.SortColumn(0, true);
        }

        /// <summary>
        /// Double right arrow: moves every available row to the chosen list.
        /// </summary>
        private void btnAllRight_Click(object sender, EventArgs e)
        {
            if (this.lsvAble.Items.Count > 0)
            {
                // A forward loop works here because no row is removed until Clear runs after the
                // copying ends.
                for (var i = 0; i < this.lsvAble.Items.Count; i++)
                {
                    var item = new ListViewItem(this.lsvAble.Items[i].SubItems[0].Text);
                    item.SubItems.Add(this.lsvAble.Items[i].SubItems[1].Text);
                    this.lsvSelected.Items.Add(item);
                }

                // Clear runs only after every row has been copied, so no row is lost partway
                // through.
                this.lsvAble.Items.Clear();
            }
            this.lsvSelected.SortColumn(0, true);
        }

        /// <summary>
        /// Double left arrow: returns every chosen row except row 0 to the available list.
        /// </summary>
        private void btnAllLeft_Click(object sender, EventArgs e)
        {
            // An empty chosen list skips both loops, but the available list is still sorted.
            if (this.lsvSelected.Items.Count > 0)
            {
                // Starting at 1 keeps row 0 in the chosen list. Every other row is copied to the
                // available list.
                for (var i = 1; i < this.lsvSelected.Items.Count; i++)
                {
                    if (this.lsvSelected.Items[i].Index != 0)
                    {
                        var item = new ListViewItem(this.lsvSelected.Items[i].SubItems[0].Text);
                        item.SubItems.Add(this.lsvSelected.Items[i].SubItems[1].Text);
                        this.lsvAble.Items.Add(item);
                    }
                }
                // Row 0 survives, so after this the chosen list holds only that single row.
                for (var i = this.lsvSelected.Items.Count - 1; i >= 0; i--)
                {
                    if (this.lsvSelected.Items[i].Index != 0)
                    {
                        this.lsvSelected.Items.RemoveAt(this.lsvSelected.Items[i].Index);
                    }
                }
            }
            this.lsvAble.SortColumn(0, true);
        }

        /// <summary>
        /// Apply: saves the chosen rows in their current list order, which is the order of the last
        /// sort.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // m_selectedField is rebuilt from the chosen list so the caller sees the new choice
            // once the dialog returns OK.
            this.m_selectedField.Clear();
            // Stays empty when the chosen list has no rows, and the file is then written with
            // empty content.
            var selected = "";

            for (var i = 0; i < this.lsvSelected.Items.Count; i++)
            {
                // The file gets each number followed by a comma, e.g. chosen rows 1, 3 and 7 give
                // "1,3,7," with a trailing comma.
                selected += this.lsvSelected.Items[i].SubItems[0].Text;
                selected += ",";

                // Column 0 always holds text made by i.ToString(), so this parse gets back the
                // field number.
                this.m_selectedField.Add(Convert.ToInt32(this.lsvSelected.Items[i].SubItems[0].Text));  //필터를 위해
            }

            // The target path is the config folder under Global.StartupPath.
            var fm = new FileManager();
            // FileMode.Create replaces any earlier UserCSVFormat.dat.
            fm.Write(Global.StartupPath + "\\config\\UserCSVFormat.dat", selected, FileMode.Create);
            // DialogResult is set before Close, so ShowDialog returns OK to the caller.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Closing without Apply leaves m_selectedField and the file unchanged, and DialogResult is
        /// not set to OK.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // DialogResult is left unset here.
            this.Close();
        }

        #endregion

        #region 화면 미러링
        /// <summary>
        /// 리소스 정리
        /// </summary>
        /// <param name="disposing">관리되는 리소스는 삭제해야 하면 ; <c>사실</c>아니면, <c>거짓</c>.</param>
        protected override void Dispose(bool disposing)
        {
            // Dispose(false) comes from finalization, so the managed container is released only on
            // an explicit dispose.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // The base form's cleanup runs on every call, whether or not components was disposed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 구성 요소 디자이너 분석
        /// </summary>
        private void InitializeComponent()
        {
            this.lsvAble = new dravalix.controls.ListViewEx();
            this.col_ableNo = new System.Windows.Forms.ColumnHeader();
            this.col_ableName = new System.Windows.Forms.ColumnHeader();
            this.lblPossible = new System.Windows.Forms.Label();
            this.lsvSelected = new dravalix.controls.ListViewEx();
            this.col_selectNo = new System.Windows.Forms.ColumnHeader();
            this.col_selectName = new System.Windows.Forms.ColumnHeader();
            this.lblSelected = new System.Windows.Forms.Label();
            this.btnCancel = new dravalix.controls.PictureBoxEx();
            this.btnApply = new dravalix.controls.PictureBoxEx();
            this.btnAllLeft = new dravalix.controls.PictureBoxEx();
            this.btnAllRight = new dravalix.controls.PictureBoxEx();
            this.btnLeft = new dravalix.controls.PictureBoxEx();
            this.btnRight = new dravalix.controls.PictureBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAllLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAllRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRight)).BeginInit();
            this.SuspendLayout();
            // 
            // lsvAble
            // 
            this.lsvAble.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                      this.col_ableNo,
                                                                                      this.col_ableName});
            this.lsvAble.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.lsvAble.FullRowSelect = true;
            this.lsvAble.GridLines = true;
            this.lsvAble.GridLinesColor = System.Drawing.Color.FromArgb(233, 233, 233);
            this.lsvAble.Location = new System.Drawing.Point(12, 52);
            this.lsvAble.Message = null;
            this.lsvAble.Name = "lsvAble";
            this.lsvAble.Size = new System.Drawing.Size(229, 300);
            this.lsvAble.SortList = false;
            this.lsvAble.TabIndex = 0;
            this.lsvAble.UseCompatibleStateImageBehavior = false;
            this.lsvAble.View = System.Windows.Forms.View.Details;
            // 
            // col_ableName
            // 
            this.col_ableName.Width = 138;
            // 
            // lblPossible
            // 
            this.lblPossible.Location = new System.Drawing.Point(13, 31);
            this.lblPossible.Name = "lblPossible";
            this.lblPossible.Size = new System.Drawing.Size(228, 15);
            this.lblPossible.TabIndex = 1;
            this.lblPossible.Text = "#관리 가능한 단말기";
            this.lblPossible.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lsvSelected
            // 
            this.lsvSelected.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                          this.col_selectNo,
                                                                                          this.col_selectName});
            this.lsvSelected.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.lsvSelected.FullRowSelect = true;
            this.lsvSelected.GridLines = true;
            this.lsvSelected.GridLinesColor = System.Drawing.Color.FromArgb(233, 233, 233);
            this.lsvSelected.Location = new System.Drawing.Point(290, 52);
            this.lsvSelected.Message = null;
            this.lsvSelected.Name = "lsvSelected";
            this.lsvSelected.Size = new System.Drawing.Size(229, 300);
            this.lsvSelected.SortList = false;
            this.lsvSelected.TabIndex = 0;
            this.lsvSelected.UseCompatibleStateImageBehavior = false;
            this.lsvSelected.View = System.Windows.Forms.View.Details;
            // 
            // col_selectName
            // 
            this.col_selectName.Width = 141;
            // 
            // lblSelected
            // 
            this.lblSelected.Location = new System.Drawing.Point(292, 31);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new System.Drawing.Size(231, 15);
            this.lblSelected.TabIndex = 1;
            this.lblSelected.Text = "#관리 대상 단말기";
            this.lblSelected.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_gry;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_gry_click;
            this.btnCancel.ButtonEnter = null;
            this.btnCancel.ButtonLeave = null;
            this.btnCancel.ButtonText = "#닫기";
            this.btnCancel.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.ButtonTextColor = System.Drawing.Color.White;
            this.btnCancel.ButtonTextSize = 9;
            this.btnCancel.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_gry;
            this.btnCancel.Location = new System.Drawing.Point(428, 360);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.TabIndex = 57;
            this.btnCancel.TabStop = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.Color.Transparent;
            this.btnApply.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnApply.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_blue_click;
            this.btnApply.ButtonEnter = null;
            this.btnApply.ButtonLeave = null;
            this.btnApply.ButtonText = "#적용";
            this.btnApply.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnApply.ButtonTextColor = System.Drawing.Color.White;
            this.btnApply.ButtonTextSize = 9;
            this.btnApply.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnApply.Location = new System.Drawing.Point(332, 360);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(90, 25);
            this.btnApply.TabIndex = 58;
            this.btnApply.TabStop = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnAllLeft
            // 
            this.btnAllLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnAllLeft.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_arw_04;
            this.btnAllLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAllLeft.ButtonDown = null;
            this.btnAllLeft.ButtonEnter = null;
            this.btnAllLeft.ButtonLeave = null;
            this.btnAllLeft.ButtonText = "";
            this.btnAllLeft.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAllLeft.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnAllLeft.ButtonTextSize = 1;
            this.btnAllLeft.ButtonUp = null;
            this.btnAllLeft.Location = new System.Drawing.Point(250, 226);
            this.btnAllLeft.Name = "btnAllLeft";
            this.btnAllLeft.Size = new System.Drawing.Size(31, 23);
            this.btnAllLeft.TabIndex = 61;
            this.btnAllLeft.TabStop = false;
            this.btnAllLeft.Click += new System.EventHandler(this.btnAllLeft_Click);
            // 
            // btnAllRight
            // 
            this.btnAllRight.BackColor = System.Drawing.Color.Transparent;
            this.btnAllRight.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_arw_03;
            this.btnAllRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAllRight.ButtonDown = null;
            this.btnAllRight.ButtonEnter = null;
            this.btnAllRight.ButtonLeave = null;
            this.btnAllRight.ButtonText = "";
            this.btnAllRight.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAllRight.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnAllRight.ButtonTextSize = 1;
            this.btnAllRight.ButtonUp = null;
            this.btnAllRight.Location = new System.Drawing.Point(250, 200);
            this.btnAllRight.Name = "btnAllRight";
            this.btnAllRight.Size = new System.Drawing.Size(31, 23);
            this.btnAllRight.TabIndex = 62;
            this.btnAllRight.TabStop = false;
            this.btnAllRight.Click += new System.EventHandler(this.btnAllRight_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnLeft.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_arw_02;
            this.btnLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLeft.ButtonDown = null;
            this.btnLeft.ButtonEnter = null;
            this.btnLeft.ButtonLeave = null;
            this.btnLeft.ButtonText = "";
            this.btnLeft.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLeft.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnLeft.ButtonTextSize = 1;
            this.btnLeft.ButtonUp = null;
            this.btnLeft.Location = new System.Drawing.Point(250, 168);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(31, 23);
            this.btnLeft.TabIndex = 59;
            this.btnLeft.TabStop = false;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            this.btnRight.BackColor = System.Drawing.Color.Transparent;
            this.btnRight.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_arw_01;
            this.btnRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRight.ButtonDown = null;
            this.btnRight.ButtonEnter = null;
            this.btnRight.ButtonLeave = null;
            this.btnRight.ButtonText = "";
            this.btnRight.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRight.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnRight.ButtonTextSize = 1;
            this.btnRight.ButtonUp = null;
            this.btnRight.Location = new System.Drawing.Point(250, 142);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(31, 23);
            this.btnRight.TabIndex = 60;
            this.btnRight.TabStop = false;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // SetCSVFormatFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(530, 394);
            this.Controls.Add(this.btnAllLeft);
            this.Controls.Add(this.btnAllRight);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.lblSelected);
            this.Controls.Add(this.lblPossible);
            this.Controls.Add(this.lsvSelected);
            this.Controls.Add(this.lsvAble);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "SetCSVFormatFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SetCSVFormatFm";
            this.Load += new System.EventHandler(this.SetCSVFormatFm_Load);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.lsvAble, 0);
            this.Controls.SetChildIndex(this.lsvSelected, 0);
            this.Controls.SetChildIndex(this.lblPossible, 0);
            this.Controls.SetChildIndex(this.lblSelected, 0);
            this.Controls.SetChildIndex(this.btnRight, 0);
            this.Controls.SetChildIndex(this.btnLeft, 0);
            this.Controls.SetChildIndex(this.btnAllRight, 0);
            this.Controls.SetChildIndex(this.btnAllLeft, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAllLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAllRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRight)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
