/*
 * Shows four side-by-side buttons and reports which one was pressed through a single onClick event
 * that carries a ClickType. InitializeComponent builds the buttons and wires their Click handlers.
 * The Load handler then swaps their placeholder captions for localized text. Each click handler
 * forwards its ClickType only when a subscriber is attached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view
{
    public class ucListMenuPopup : UserControl
    {
        #region " Event "

        public delegate void ClickEvent(ClickType type);
        /// <summary>
        /// Subscribers receive Find, SetColumns, Refresh or Save; with no subscriber attached,
        /// clicks are ignored.
        /// </summary>
        public event ClickEvent onClick = null;

        #endregion

        private IContainer components = null;
        private ImageButton btnRefresh;
        private ImageButton btnSetColumns;
        private ImageButton btnFind;
        private ImageButton btnSave;

        public ucListMenuPopup()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Load fires after InitializeComponent has run, so these localized captions replace the
        /// placeholder texts set there.
        /// </summary>
        private void ucListMenuPopup_Load(object sender, EventArgs e)
        {
            this.btnRefresh.ButtonText = MultiLanguage.GetText(MultiLanUnique.Str_Refresh);// "새로고침, Refresh"
            this.btnSetColumns.ButtonText = MultiLanguage.GetText(MultiLanUnique.Str_opt_UserListConfigure23);
            this.btnFind.ButtonText = MultiLanguage.GetText(MultiLanUnique.Str_UserListSearch);
            this.btnSave.ButtonText = MultiLanguage.GetText(MultiLanUnique.Str_Save);
        }

        private void ucListMenuPopup_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // Without this null check, a click with no subscriber would throw a
            // NullReferenceException.
            if (this.onClick != null)
            {
                this.onClick(ClickType.Find);
            }
        }

        private void btnSetColumns_Click(object sender, EventArgs e)
        {
            if (this.onClick != null)
            {
                this.onClick(ClickType.SetColumns);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (this.onClick != null)
            {
                this.onClick(ClickType.Refresh);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.onClick != null)
            {
                this.onClick(ClickType.Save);
            }
        }

        /// <summary>
        /// The components container is released only on explicit disposal; the base class then
        /// disposes the child buttons.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four 100-pixel-wide buttons sit at x = 0, 100, 200 and 300, which exactly fills the
        /// 400 x 108 control.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnFind = new ImageButton();
            this.btnSetColumns = new ImageButton();
            this.btnRefresh = new ImageButton();
            this.btnSave = new ImageButton();
            this.SuspendLayout();
            // 
            // btnFind
            // 
            this.btnFind.BackColor = Color.FromArgb(253, 253, 253);
            this.btnFind.ButtonImage = Properties.Resources.list_search;
            this.btnFind.ButtonText = "#사용자검색";
            this.btnFind.Location = new Point(0, 0);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(100, 108);
            this.btnFind.TabIndex = 2;
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            // 
            // btnSetColumns
            // 
            this.btnSetColumns.BackColor = Color.FromArgb(253, 253, 253);
            this.btnSetColumns.ButtonImage = Properties.Resources.list_colset;
            this.btnSetColumns.ButtonText = "#컬럼설정";
            this.btnSetColumns.Location = new Point(100, 0);
            this.btnSetColumns.Name = "btnSetColumns";
            this.btnSetColumns.Size = new Size(100, 108);
            this.btnSetColumns.TabIndex = 2;
            this.btnSetColumns.Click += new EventHandler(this.btnSetColumns_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = Color.FromArgb(253, 253, 253);
            this.btnRefresh.ButtonImage = Properties.Resources.list_refresh;
            this.btnRefresh.ButtonText = "#새로고침";
            this.btnRefresh.Location = new Point(200, 0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(100, 108);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(253, 253, 253);
            this.btnSave.ButtonImage = Properties.Resources.list_save;
            this.btnSave.ButtonText = "#파일저장";
            this.btnSave.Location = new Point(300, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 108);
            this.btnSave.TabIndex = 2;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // ucListMenuPopup
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(253, 253, 253);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.btnSetColumns);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRefresh);
            this.Name = "ucListMenuPopup";
            this.Size = new Size(400, 108);
            this.Load += new EventHandler(this.ucListMenuPopup_Load);
            this.Paint += new PaintEventHandler(this.ucListMenuPopup_Paint);
            this.ResumeLayout(false);
        }
    }
}
