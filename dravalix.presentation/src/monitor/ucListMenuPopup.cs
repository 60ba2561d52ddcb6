/*
 * Two image buttons sit side by side in a 200 by 108 area, Clear on the left and SetColumns on the
 * right. Their designer texts are placeholders that the Load handler replaces with localized
 * labels, and each Click handler forwards to onClick with the matching ClickType.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;

namespace dravalix.presentation.view.monitor
{
    /// <summary>
    /// Two-button menu. It only raises onClick with Clear or SetColumns, and the subscriber
    /// performs the action.
    /// </summary>
    public class ucListMenuPopup : UserControl
    {
        /// <summary>
        /// Handlers get only the ClickType, not the sender, so a single handler can tell the two
        /// buttons apart.
        /// </summary>
        public delegate void ClickEvent(ClickType type);
        public event ClickEvent onClick;

        public ucListMenuPopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Labels are read once, when the control first loads, so a later language change does not
        /// update them here.
        /// </summary>
        private void ucListMenuPopup_Load(object sender, EventArgs e)
        {
            btnClear.ButtonText = MultiLanguage.GetText(MultiLanUnique.LO_LIST_CLEAR);
            btnSetColumns.ButtonText = MultiLanguage.GetText(MultiLanUnique.LO_SET_COLUMN);
        }

        /// <summary>
        /// This handler is wired to btnClear and raises Clear.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // With no subscriber, a click does nothing.
            if (onClick != null) onClick(ClickType.Clear);
        }

        /// <summary>
        /// Like Clear, a click without a subscriber is ignored.
        /// </summary>
        private void btnSetColumns_Click(object sender, EventArgs e)
        {
            if (onClick != null) onClick(ClickType.SetColumns);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 컴포넌트 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSetColumns = new dravalix.controls.ImageButton();
            this.btnClear = new dravalix.controls.ImageButton();
            this.SuspendLayout();
            // 
            // btnSetColumns
            // 
            this.btnSetColumns.BackColor = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnSetColumns.ButtonImage = global::dravalix.presentation.Properties.Resources.list_colset;
            this.btnSetColumns.ButtonText = "#컬럼설정";
            this.btnSetColumns.Location = new System.Drawing.Point(100, 0);
            this.btnSetColumns.Name = "btnSetColumns";
            this.btnSetColumns.Size = new System.Drawing.Size(100, 108);
            this.btnSetColumns.TabIndex = 2;
            this.btnSetColumns.Click += new System.EventHandler(this.btnSetColumns_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnClear.ButtonImage = global::dravalix.presentation.Properties.Resources.list_delete;
            this.btnClear.ButtonText = "#리스트청소";
            this.btnClear.Location = new System.Drawing.Point(0, 0);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(100, 108);
            this.btnClear.TabIndex = 2;
            this.btnClear.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // ucListMenuPopup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(253, 253, 253);
            this.Controls.Add(this.btnSetColumns);
            this.Controls.Add(this.btnClear);
            this.Name = "ucListMenuPopup";
            this.Size = new System.Drawing.Size(200, 108);
            this.Load += new System.EventHandler(this.ucListMenuPopup_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private dravalix.controls.ImageButton btnClear;
        private dravalix.controls.ImageButton btnSetColumns;
    }
}
