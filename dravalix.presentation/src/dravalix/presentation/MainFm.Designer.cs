using System.Drawing;
using System.Windows.Forms;

using dravalix.controls;

namespace dravalix.presentation
{
    partial class MainFm
    {
        /// <summary>
        /// The main window draws its own frame: a title bar (pnlTop) with the window buttons, thin
        /// border panels that resize the window, the view panel (pnlMain, placed by MainFm_Resize)
        /// and the strip at the right edge that opens the slide menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new Panel();
            this.lblTitle = new Label();
            this.btnMin = new PictureBoxEx();
            this.btnMax = new PictureBoxEx();
            this.btnClose = new PictureBoxEx();
            this.pnlLeft = new Panel();
            this.pnlRight = new Panel();
            this.pnlBottom = new Panel();
            this.pnlNesw = new Panel();
            this.pnlNwse = new Panel();
            this.pnlMain = new Panel();
            this.pnlSlideTabMenu = new Panel();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = Color.FromArgb(43, 46, 55);
            this.pnlTop.BackgroundImage = Properties.Resources.form_topbg;
            this.pnlTop.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Controls.Add(this.btnMin);
            this.pnlTop.Controls.Add(this.btnMax);
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(1024, 25);
            this.pnlTop.MouseDoubleClick += new MouseEventHandler(this.pnlTop_MouseDoubleClick);
            this.pnlTop.MouseDown += new MouseEventHandler(this.pnlTop_MouseDown);
            this.pnlTop.MouseMove += new MouseEventHandler(this.pnlTop_MouseMove);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(8, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.MouseDoubleClick += new MouseEventHandler(this.pnlTop_MouseDoubleClick);
            this.lblTitle.MouseDown += new MouseEventHandler(this.pnlTop_MouseDown);
            this.lblTitle.MouseMove += new MouseEventHandler(this.pnlTop_MouseMove);
            // 
            // btnMin
            // 
            this.btnMin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMin.ButtonText = "_";
            this.btnMin.ButtonTextColor = Color.White;
            this.btnMin.Location = new Point(951, 2);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new Size(21, 21);
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            // 
            // btnMax
            // 
            this.btnMax.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMax.BackgroundImage = Properties.Resources.bt_maxwin;
            this.btnMax.ButtonEnter = Properties.Resources.bt_maxwin_enter;
            this.btnMax.ButtonUp = Properties.Resources.bt_maxwin;
            this.btnMax.ButtonText = "□";
            this.btnMax.ButtonTextColor = Color.White;
            this.btnMax.Location = new Point(975, 2);
            this.btnMax.Name = "btnMax";
            this.btnMax.Size = new Size(21, 21);
            this.btnMax.Click += new System.EventHandler(this.btnMax_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.BackgroundImage = Properties.Resources.bt_closewin;
            this.btnClose.ButtonText = "X";
            this.btnClose.ButtonTextColor = Color.White;
            this.btnClose.Location = new Point(999, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(21, 21);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = Color.FromArgb(43, 46, 55);
            this.pnlLeft.Cursor = Cursors.SizeWE;
            this.pnlLeft.Dock = DockStyle.Left;
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new Size(3, 740);
            this.pnlLeft.MouseDown += new MouseEventHandler(this.sidePanel_MouseDown);
            this.pnlLeft.MouseMove += new MouseEventHandler(this.pnlLeft_MouseMove);
            this.pnlLeft.MouseUp += new MouseEventHandler(this.pnlLeft_MouseUp);
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = Color.FromArgb(43, 46, 55);
            this.pnlRight.Cursor = Cursors.SizeWE;
            this.pnlRight.Dock = DockStyle.Right;
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new Size(3, 740);
            this.pnlRight.MouseDown += new MouseEventHandler(this.sidePanel_MouseDown);
            this.pnlRight.MouseMove += new MouseEventHandler(this.pnlRight_MouseMove);
            this.pnlRight.MouseUp += new MouseEventHandler(this.pnlRight_MouseUp);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = Color.FromArgb(43, 46, 55);
            this.pnlBottom.Cursor = Cursors.SizeNS;
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(1024, 3);
            this.pnlBottom.MouseDown += new MouseEventHandler(this.sidePanel_MouseDown);
            this.pnlBottom.MouseMove += new MouseEventHandler(this.pnlBottom_MouseMove);
            this.pnlBottom.MouseUp += new MouseEventHandler(this.pnlBottom_MouseUp);
            // 
            // pnlNesw
            // 
            this.pnlNesw.Cursor = Cursors.SizeNESW;
            this.pnlNesw.Location = new Point(0, 765);
            this.pnlNesw.Name = "pnlNesw";
            this.pnlNesw.Size = new Size(3, 3);
            this.pnlNesw.MouseDown += new MouseEventHandler(this.sidePanel_MouseDown);
            this.pnlNesw.MouseMove += new MouseEventHandler(this.pnlSwresize_MouseMove);
            this.pnlNesw.MouseUp += new MouseEventHandler(this.pnlSwresize_MouseUp);
            // 
            // pnlNwse
            // 
            this.pnlNwse.Cursor = Cursors.SizeNWSE;
            this.pnlNwse.Location = new Point(1021, 765);
            this.pnlNwse.Name = "pnlNwse";
            this.pnlNwse.Size = new Size(3, 3);
            this.pnlNwse.MouseDown += new MouseEventHandler(this.sidePanel_MouseDown);
            this.pnlNwse.MouseMove += new MouseEventHandler(this.pnlNw_MouseMove);
            this.pnlNwse.MouseUp += new MouseEventHandler(this.pnlNw_MouseUp);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = Color.FromArgb(43, 46, 55);
            this.pnlMain.Location = new Point(3, 25);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(1018, 740);
            // 
            // pnlSlideTabMenu
            // 
            this.pnlSlideTabMenu.BackColor = Color.FromArgb(2, 115, 181);
            this.pnlSlideTabMenu.Location = new Point(1016, 85);
            this.pnlSlideTabMenu.Name = "pnlSlideTabMenu";
            this.pnlSlideTabMenu.Size = new Size(5, 680);
            this.pnlSlideTabMenu.Visible = false;
            this.pnlSlideTabMenu.MouseEnter += new System.EventHandler(this.pnlSlideTabMenu_MouseEnter);
            // 
            // MainFm
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.pnlSlideTabMenu);
            this.Controls.Add(this.pnlNesw);
            this.Controls.Add(this.pnlNwse);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimumSize = new Size(1024, 768);
            this.Name = "MainFm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += new FormClosingEventHandler(this.MainFm_FormClosing);
            this.Move += new System.EventHandler(this.MainFm_Move);
            this.Paint += new PaintEventHandler(this.MainFm_Paint);
            this.Resize += new System.EventHandler(this.MainFm_Resize);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
