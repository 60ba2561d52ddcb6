namespace dravalix.presentation.view.monitor
{
    partial class ACUDetailStatusFm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.colorButton1 = new dravalix.controls.ColorButton();
            this.colorButton2 = new dravalix.controls.ColorButton();
            this.colorButton3 = new dravalix.controls.ColorButton();
            this.colorButton4 = new dravalix.controls.ColorButton();
            this.colorButton5 = new dravalix.controls.ColorButton();
            this.colorButton6 = new dravalix.controls.ColorButton();
            this.colorButton7 = new dravalix.controls.ColorButton();
            this.colorButton8 = new dravalix.controls.ColorButton();
            this.txtPartition1 = new dravalix.controls.ColorButton();
            this.txtPartition2 = new dravalix.controls.ColorButton();
            this.txtPartition3 = new dravalix.controls.ColorButton();
            this.txtPartition4 = new dravalix.controls.ColorButton();
            this.txtZone1 = new dravalix.controls.ColorButton();
            this.txtZone2 = new dravalix.controls.ColorButton();
            this.txtZone3 = new dravalix.controls.ColorButton();
            this.txtZone4 = new dravalix.controls.ColorButton();
            this.txtZone5 = new dravalix.controls.ColorButton();
            this.txtZone6 = new dravalix.controls.ColorButton();
            this.txtZone7 = new dravalix.controls.ColorButton();
            this.txtZone8 = new dravalix.controls.ColorButton();
            this.txtLock1 = new dravalix.controls.ColorButton();
            this.ctmLock1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmLock1_open = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmLock1_unlock = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmLock1_lock = new System.Windows.Forms.ToolStripMenuItem();
            this.txtLock2 = new dravalix.controls.ColorButton();
            this.ctmLock2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmLock2_open = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmLock2_unlock = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmLock2_lock = new System.Windows.Forms.ToolStripMenuItem();
            this.txtLock3 = new dravalix.controls.ColorButton();
            this.ctmLock3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmLock3_open = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmLock3_unlock = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmLock3_lock = new System.Windows.Forms.ToolStripMenuItem();
            this.txtLock4 = new dravalix.controls.ColorButton();
            this.ctmLock4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmLock4_open = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmLock4_unlock = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmLock4_lock = new System.Windows.Forms.ToolStripMenuItem();
            this.lblPartition = new dravalix.controls.ColorButton();
            this.lblZone = new dravalix.controls.ColorButton();
            this.lblLock = new dravalix.controls.ColorButton();
            this.colorButton28 = new dravalix.controls.ColorButton();
            this.txtReader1 = new dravalix.controls.ColorButton();
            this.txtReader2 = new dravalix.controls.ColorButton();
            this.txtReader3 = new dravalix.controls.ColorButton();
            this.txtReader4 = new dravalix.controls.ColorButton();
            this.colorButton33 = new dravalix.controls.ColorButton();
            this.colorButton34 = new dravalix.controls.ColorButton();
            this.colorButton35 = new dravalix.controls.ColorButton();
            this.colorButton36 = new dravalix.controls.ColorButton();
            this.colorButton37 = new dravalix.controls.ColorButton();
            this.colorButton38 = new dravalix.controls.ColorButton();
            this.colorButton39 = new dravalix.controls.ColorButton();
            this.txtReader5 = new dravalix.controls.ColorButton();
            this.txtReader6 = new dravalix.controls.ColorButton();
            this.txtReader7 = new dravalix.controls.ColorButton();
            this.txtReader8 = new dravalix.controls.ColorButton();
            this.lblReader = new dravalix.controls.ColorButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.timer_sync = new System.Windows.Forms.Timer(this.components);
            this.lsbVersion = new System.Windows.Forms.ListBox();
            this.btnDetailStatus = new dravalix.controls.ColorButton();
            this.ctmLock1.SuspendLayout();
            this.ctmLock2.SuspendLayout();
            this.ctmLock3.SuspendLayout();
            this.ctmLock4.SuspendLayout();
            this.SuspendLayout();
            // 
            // colorButton1
            // 
            this.colorButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton1.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton1.ButtonDownColor = System.Drawing.Color.Empty;
            this.colorButton1.ButtonText = "1";
            this.colorButton1.ButtonTextColor = System.Drawing.Color.Empty;
            this.colorButton1.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.colorButton1.Location = new System.Drawing.Point(163, 125);
            this.colorButton1.Name = "colorButton1";
            this.colorButton1.Size = new System.Drawing.Size(90, 25);
            this.colorButton1.TabIndex = 9;
            // 
            // colorButton2
            // 
            this.colorButton2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton2.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton2.ButtonDownColor = System.Drawing.Color.Empty;
            this.colorButton2.ButtonText = "2";
            this.colorButton2.ButtonTextColor = System.Drawing.Color.Empty;
            this.colorButton2.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.colorButton2.Location = new System.Drawing.Point(259, 125);
            this.colorButton2.Name = "colorButton2";
            this.colorButton2.Size = new System.Drawing.Size(90, 25);
            this.colorButton2.TabIndex = 9;
            // 
            // colorButton3
            // 
            this.colorButton3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton3.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton3.ButtonDownColor = System.Drawing.Color.Empty;
            this.colorButton3.ButtonText = "3";
            this.colorButton3.ButtonTextColor = System.Drawing.Color.Empty;
            this.colorButton3.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.colorButton3.Location = new System.Drawing.Point(355, 125);
            this.colorButton3.Name = "colorButton3";
            this.colorButton3.Size = new System.Drawing.Size(90, 25);
            this.colorButton3.TabIndex = 9;
            // 
            // colorButton4
            // 
            this.colorButton4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton4.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton4.ButtonDownColor = System.Drawing.Color.Empty;
            this.colorButton4.ButtonText = "4";
            this.colorButton4.ButtonTextColor = System.Drawing.Color.Empty;
            this.colorButton4.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.colorButton4.Location = new System.Drawing.Point(451, 125);
            this.colorButton4.Name = "colorButton4";
            this.colorButton4.Size = new System.Drawing.Size(90, 25);
            this.colorButton4.TabIndex = 9;
            // 
            // colorButton5
            // 
            this.colorButton5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton5.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton5.ButtonDownColor = System.Drawing.Color.Empty;
            this.colorButton5.ButtonText = "5";
            this.colorButton5.ButtonTextColor = System.Drawing.Color.Empty;
            this.colorButton5.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.colorButton5.Location = new System.Drawing.Point(547, 125);
            this.colorButton5.Name = "colorButton5";
            this.colorButton5.Size = new System.Drawing.Size(90, 25);
            this.colorButton5.TabIndex = 9;
            // 
            // colorButton6
            // 
            this.colorButton6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton6.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton6.ButtonDownColor = System.Drawing.Color.Empty;
            this.colorButton6.ButtonText = "6";
            this.colorButton6.ButtonTextColor = System.Drawing.Color.Empty;
            this.colorButton6.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.colorButton6.Location = new System.Drawing.Point(643, 125);
            this.colorButton6.Name = "colorButton6";
            this.colorButton6.Size = new System.Drawing.Size(90, 25);
            this.colorButton6.TabIndex = 9;
            // 
            // colorButton7
            // 
            this.colorButton7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton7.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton7.ButtonDownColor = System.Drawing.Color.Empty;
            this.colorButton7.ButtonText = "7";
            this.colorButton7.ButtonTextColor = System.Drawing.Color.Empty;
            this.colorButton7.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.colorButton7.Location = new System.Drawing.Point(739, 125);
            this.colorButton7.Name = "colorButton7";
            this.colorButton7.Size = new System.Drawing.Size(90, 25);
            this.colorButton7.TabIndex = 9;
            // 
            // colorButton8
            // 
            this.colorButton8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton8.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton8.ButtonDownColor = System.Drawing.Color.Empty;
            this.colorButton8.ButtonText = "8";
            this.colorButton8.ButtonTextColor = System.Drawing.Color.Empty;
            this.colorButton8.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.colorButton8.Location = new System.Drawing.Point(835, 125);
            this.colorButton8.Name = "colorButton8";
            this.colorButton8.Size = new System.Drawing.Size(90, 25);
            this.colorButton8.TabIndex = 9;
            // 
            // txtPartition1
            // 
            this.txtPartition1.BackColor = System.Drawing.Color.LightGray;
            this.txtPartition1.ButtonColor = System.Drawing.Color.LightGray;
            this.txtPartition1.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtPartition1.ButtonText = "#세트해제";
            this.txtPartition1.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtPartition1.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtPartition1.Location = new System.Drawing.Point(163, 165);
            this.txtPartition1.Name = "txtPartition1";
            this.txtPartition1.Size = new System.Drawing.Size(90, 25);
            this.txtPartition1.TabIndex = 9;
            // 
            // txtPartition2
            // 
            this.txtPartition2.BackColor = System.Drawing.Color.LightGray;
            this.txtPartition2.ButtonColor = System.Drawing.Color.LightGray;
            this.txtPartition2.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtPartition2.ButtonText = "#세트해제";
            this.txtPartition2.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtPartition2.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtPartition2.Location = new System.Drawing.Point(259, 165);
            this.txtPartition2.Name = "txtPartition2";
            this.txtPartition2.Size = new System.Drawing.Size(90, 25);
            this.txtPartition2.TabIndex = 9;
            // 
            // txtPartition3
            // 
            this.txtPartition3.BackColor = System.Drawing.Color.LightGray;
            this.txtPartition3.ButtonColor = System.Drawing.Color.LightGray;
            this.txtPartition3.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtPartition3.ButtonText = "#세트해제";
            this.txtPartition3.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtPartition3.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtPartition3.Location = new System.Drawing.Point(355, 165);
            this.txtPartition3.Name = "txtPartition3";
            this.txtPartition3.Size = new System.Drawing.Size(90, 25);
            this.txtPartition3.TabIndex = 9;
            // 
            // txtPartition4
            // 
            this.txtPartition4.BackColor = System.Drawing.Color.LightGray;
            this.txtPartition4.ButtonColor = System.Drawing.Color.LightGray;
            this.txtPartition4.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtPartition4.ButtonText = "#세트해제";
            this.txtPartition4.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtPartition4.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtPartition4.Location = new System.Drawing.Point(451, 165);
            this.txtPartition4.Name = "txtPartition4";
            this.txtPartition4.Size = new System.Drawing.Size(90, 25);
            this.txtPartition4.TabIndex = 9;
            // 
            // txtZone1
            // 
            this.txtZone1.BackColor = System.Drawing.Color.LightGray;
            this.txtZone1.ButtonColor = System.Drawing.Color.LightGray;
            this.txtZone1.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtZone1.ButtonText = "#미사용";
            this.txtZone1.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtZone1.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtZone1.Location = new System.Drawing.Point(163, 196);
            this.txtZone1.Name = "txtZone1";
            this.txtZone1.Size = new System.Drawing.Size(90, 25);
            this.txtZone1.TabIndex = 9;
            // 
            // txtZone2
            // 
            this.txtZone2.BackColor = System.Drawing.Color.LightGray;
            this.txtZone2.ButtonColor = System.Drawing.Color.LightGray;
            this.txtZone2.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtZone2.ButtonText = "#미사용";
            this.txtZone2.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtZone2.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtZone2.Location = new System.Drawing.Point(259, 196);
            this.txtZone2.Name = "txtZone2";
            this.txtZone2.Size = new System.Drawing.Size(90, 25);
            this.txtZone2.TabIndex = 9;
            // 
            // txtZone3
            // 
            this.txtZone3.BackColor = System.Drawing.Color.LightGray;
            this.txtZone3.ButtonColor = System.Drawing.Color.LightGray;
            this.txtZone3.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtZone3.ButtonText = "#미사용";
            this.txtZone3.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtZone3.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtZone3.Location = new System.Drawing.Point(355, 196);
            this.txtZone3.Name = "txtZone3";
            this.txtZone3.Size = new System.Drawing.Size(90, 25);
            this.txtZone3.TabIndex = 9;
            // 
            // txtZone4
            // 
            this.txtZone4.BackColor = System.Drawing.Color.LightGray;
            this.txtZone4.ButtonColor = System.Drawing.Color.LightGray;
            this.txtZone4.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtZone4.ButtonText = "#미사용";
            this.txtZone4.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtZone4.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtZone4.Location = new System.Drawing.Point(451, 196);
            this.txtZone4.Name = "txtZone4";
            this.txtZone4.Size = new System.Drawing.Size(90, 25);
            this.txtZone4.TabIndex = 9;
            // 
            // txtZone5
            // 
            this.txtZone5.BackColor = System.Drawing.Color.LightGray;
            this.txtZone5.ButtonColor = System.Drawing.Color.LightGray;
            this.txtZone5.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtZone5.ButtonText = "#미사용";
            this.txtZone5.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtZone5.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtZone5.Location = new System.Drawing.Point(547, 196);
            this.txtZone5.Name = "txtZone5";
            this.txtZone5.Size = new System.Drawing.Size(90, 25);
            this.txtZone5.TabIndex = 9;
            // 
            // txtZone6
            // 
            this.txtZone6.BackColor = System.Drawing.Color.LightGray;
            this.txtZone6.ButtonColor = System.Drawing.Color.LightGray;
            this.txtZone6.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtZone6.ButtonText = "#미사용";
            this.txtZone6.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtZone6.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtZone6.Location = new System.Drawing.Point(643, 196);
            this.txtZone6.Name = "txtZone6";
            this.txtZone6.Size = new System.Drawing.Size(90, 25);
            this.txtZone6.TabIndex = 9;
            // 
            // txtZone7
            // 
            this.txtZone7.BackColor = System.Drawing.Color.LightGray;
            this.txtZone7.ButtonColor = System.Drawing.Color.LightGray;
            this.txtZone7.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtZone7.ButtonText = "#미사용";
            this.txtZone7.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtZone7.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtZone7.Location = new System.Drawing.Point(739, 196);
            this.txtZone7.Name = "txtZone7";
            this.txtZone7.Size = new System.Drawing.Size(90, 25);
            this.txtZone7.TabIndex = 9;
            // 
            // txtZone8
            // 
            this.txtZone8.BackColor = System.Drawing.Color.LightGray;
            this.txtZone8.ButtonColor = System.Drawing.Color.LightGray;
            this.txtZone8.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtZone8.ButtonText = "#미사용";
            this.txtZone8.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtZone8.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtZone8.Location = new System.Drawing.Point(835, 196);
            this.txtZone8.Name = "txtZone8";
            this.txtZone8.Size = new System.Drawing.Size(90, 25);
            this.txtZone8.TabIndex = 9;
            // 
            // txtLock1
            // 
            this.txtLock1.BackColor = System.Drawing.Color.LightGray;
            this.txtLock1.ButtonColor = System.Drawing.Color.LightGray;
            this.txtLock1.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtLock1.ButtonText = "#미사용";
            this.txtLock1.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtLock1.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtLock1.ContextMenuStrip = this.ctmLock1;
            this.txtLock1.Location = new System.Drawing.Point(163, 227);
            this.txtLock1.Name = "txtLock1";
            this.txtLock1.Size = new System.Drawing.Size(90, 25);
            this.txtLock1.TabIndex = 9;
            // 
            // ctmLock1
            // 
            this.ctmLock1.AccessibleDescription = "";
            this.ctmLock1.AccessibleName = "";
            this.ctmLock1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmLock1_open,
            this.ctmLock1_unlock,
            this.ctmLock1_lock});
            this.ctmLock1.Name = "ctmLock1";
            this.ctmLock1.Size = new System.Drawing.Size(146, 70);
            this.ctmLock1.Tag = "";
            // 
            // ctmLock1_open
            // 
            this.ctmLock1_open.Image = global::dravalix.presentation.Properties.Resources.state_open_1;
            this.ctmLock1_open.Name = "ctmLock1_open";
            this.ctmLock1_open.Size = new System.Drawing.Size(145, 22);
            this.ctmLock1_open.Text = "#출입문 열기";
            this.ctmLock1_open.Click += new System.EventHandler(this.ctmLock1_open_Click);
            // 
            // ctmLock1_unlock
            // 
            this.ctmLock1_unlock.Image = global::dravalix.presentation.Properties.Resources.state_unlock_1;
            this.ctmLock1_unlock.Name = "ctmLock1_unlock";
            this.ctmLock1_unlock.Size = new System.Drawing.Size(145, 22);
            this.ctmLock1_unlock.Text = "#출입문 해정";
            this.ctmLock1_unlock.Click += new System.EventHandler(this.ctmLock1_unlock_Click);
            // 
            // ctmLock1_lock
            // 
            this.ctmLock1_lock.Image = global::dravalix.presentation.Properties.Resources.state_tlock_1;
            this.ctmLock1_lock.Name = "ctmLock1_lock";
            this.ctmLock1_lock.Size = new System.Drawing.Size(145, 22);
            this.ctmLock1_lock.Text = "#출입문 시정";
            this.ctmLock1_lock.Click += new System.EventHandler(this.ctmLock1_lock_Click);
            // 
            // txtLock2
            // 
            this.txtLock2.BackColor = System.Drawing.Color.LightGray;
            this.txtLock2.ButtonColor = System.Drawing.Color.LightGray;
            this.txtLock2.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtLock2.ButtonText = "#미사용";
            this.txtLock2.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtLock2.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtLock2.ContextMenuStrip = this.ctmLock2;
            this.txtLock2.Location = new System.Drawing.Point(259, 227);
            this.txtLock2.Name = "txtLock2";
            this.txtLock2.Size = new System.Drawing.Size(90, 25);
            this.txtLock2.TabIndex = 9;
            // 
            // ctmLock2
            // 
            this.ctmLock2.AccessibleDescription = "";
            this.ctmLock2.AccessibleName = "";
            this.ctmLock2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmLock2_open,
            this.ctmLock2_unlock,
            this.ctmLock2_lock});
            this.ctmLock2.Name = "ctmACU";
            this.ctmLock2.Size = new System.Drawing.Size(146, 70);
            this.ctmLock2.Tag = "";
            // 
            // ctmLock2_open
            // 
            this.ctmLock2_open.Image = global::dravalix.presentation.Properties.Resources.state_open_1;
            this.ctmLock2_open.Name = "ctmLock2_open";
            this.ctmLock2_open.Size = new System.Drawing.Size(145, 22);
            this.ctmLock2_open.Text = "#출입문 열기";
            this.ctmLock2_open.Click += new System.EventHandler(this.ctmLock2_open_Click);
            // 
            // ctmLock2_unlock
            // 
            this.ctmLock2_unlock.Image = global::dravalix.presentation.Properties.Resources.state_unlock_1;
            this.ctmLock2_unlock.Name = "ctmLock2_unlock";
            this.ctmLock2_unlock.Size = new System.Drawing.Size(145, 22);
            this.ctmLock2_unlock.Text = "#출입문 해정";
            this.ctmLock2_unlock.Click += new System.EventHandler(this.ctmLock2_unlock_Click);
            // 
            // ctmLock2_lock
            // 
            this.ctmLock2_lock.Image = global::dravalix.presentation.Properties.Resources.state_tlock_1;
            this.ctmLock2_lock.Name = "ctmLock2_lock";
            this.ctmLock2_lock.Size = new System.Drawing.Size(145, 22);
            this.ctmLock2_lock.Text = "#출입문 시정";
            this.ctmLock2_lock.Click += new System.EventHandler(this.ctmLock2_lock_Click);
            // 
            // txtLock3
            // 
            this.txtLock3.BackColor = System.Drawing.Color.LightGray;
            this.txtLock3.ButtonColor = System.Drawing.Color.LightGray;
            this.txtLock3.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtLock3.ButtonText = "#미사용";
            this.txtLock3.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtLock3.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtLock3.ContextMenuStrip = this.ctmLock3;
            this.txtLock3.Location = new System.Drawing.Point(355, 227);
            this.txtLock3.Name = "txtLock3";
            this.txtLock3.Size = new System.Drawing.Size(90, 25);
            this.txtLock3.TabIndex = 9;
            // 
            // ctmLock3
            // 
            this.ctmLock3.AccessibleDescription = "";
            this.ctmLock3.AccessibleName = "";
            this.ctmLock3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmLock3_open,
            this.ctmLock3_unlock,
            this.ctmLock3_lock});
            this.ctmLock3.Name = "ctmACU";
            this.ctmLock3.Size = new System.Drawing.Size(146, 70);
            this.ctmLock3.Tag = "";
            // 
            // ctmLock3_open
            // 
            this.ctmLock3_open.Image = global::dravalix.presentation.Properties.Resources.state_open_1;
            this.ctmLock3_open.Name = "ctmLock3_open";
            this.ctmLock3_open.Size = new System.Drawing.Size(145, 22);
            this.ctmLock3_open.Text = "#출입문 열기";
            this.ctmLock3_open.Click += new System.EventHandler(this.ctmLock3_open_Click);
            // 
            // ctmLock3_unlock
            // 
            this.ctmLock3_unlock.Image = global::dravalix.presentation.Properties.Resources.state_unlock_1;
            this.ctmLock3_unlock.Name = "ctmLock3_unlock";
            this.ctmLock3_unlock.Size = new System.Drawing.Size(145, 22);
            this.ctmLock3_unlock.Text = "#출입문 해정";
            this.ctmLock3_unlock.Click += new System.EventHandler(this.ctmLock3_unlock_Click);
            // 
            // ctmLock3_lock
            // 
            this.ctmLock3_lock.Image = global::dravalix.presentation.Properties.Resources.state_tlock_1;
            this.ctmLock3_lock.Name = "ctmLock3_lock";
            this.ctmLock3_lock.Size = new System.Drawing.Size(145, 22);
            this.ctmLock3_lock.Text = "#출입문 시정";
            this.ctmLock3_lock.Click += new System.EventHandler(this.ctmLock3_lock_Click);
            // 
            // txtLock4
            // 
            this.txtLock4.BackColor = System.Drawing.Color.LightGray;
            this.txtLock4.ButtonColor = System.Drawing.Color.LightGray;
            this.txtLock4.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtLock4.ButtonText = "#미사용";
            this.txtLock4.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtLock4.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtLock4.ContextMenuStrip = this.ctmLock4;
            this.txtLock4.Location = new System.Drawing.Point(451, 227);
            this.txtLock4.Name = "txtLock4";
            this.txtLock4.Size = new System.Drawing.Size(90, 25);
            this.txtLock4.TabIndex = 9;
            // 
            // ctmLock4
            // 
            this.ctmLock4.AccessibleDescription = "";
            this.ctmLock4.AccessibleName = "";
            this.ctmLock4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmLock4_open,
            this.ctmLock4_unlock,
            this.ctmLock4_lock});
            this.ctmLock4.Name = "ctmACU";
            this.ctmLock4.Size = new System.Drawing.Size(146, 70);
            this.ctmLock4.Tag = "";
            // 
            // ctmLock4_open
            // 
            this.ctmLock4_open.Image = global::dravalix.presentation.Properties.Resources.state_open_1;
            this.ctmLock4_open.Name = "ctmLock4_open";
            this.ctmLock4_open.Size = new System.Drawing.Size(145, 22);
            this.ctmLock4_open.Text = "#출입문 열기";
            this.ctmLock4_open.Click += new System.EventHandler(this.ctmLock4_open_Click);
            // 
            // ctmLock4_unlock
            // 
            this.ctmLock4_unlock.Image = global::dravalix.presentation.Properties.Resources.state_unlock_1;
            this.ctmLock4_unlock.Name = "ctmLock4_unlock";
            this.ctmLock4_unlock.Size = new System.Drawing.Size(145, 22);
            this.ctmLock4_unlock.Text = "#출입문 해정";
            this.ctmLock4_unlock.Click += new System.EventHandler(this.ctmLock4_unlock_Click);
            // 
            // ctmLock4_lock
            // 
            this.ctmLock4_lock.Image = global::dravalix.presentation.Properties.Resources.state_tlock_1;
            this.ctmLock4_lock.Name = "ctmLock4_lock";
            this.ctmLock4_lock.Size = new System.Drawing.Size(145, 22);
            this.ctmLock4_lock.Text = "#출입문 시정";
            this.ctmLock4_lock.Click += new System.EventHandler(this.ctmLock4_lock_Click);
            // 
            // lblPartition
            // 
            this.lblPartition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.lblPartition.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.lblPartition.ButtonDownColor = System.Drawing.Color.Empty;
            this.lblPartition.ButtonText = "#파티션";
            this.lblPartition.ButtonTextColor = System.Drawing.Color.Empty;
            this.lblPartition.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.lblPartition.Location = new System.Drawing.Point(37, 165);
            this.lblPartition.Name = "lblPartition";
            this.lblPartition.Size = new System.Drawing.Size(100, 25);
            this.lblPartition.TabIndex = 9;
            // 
            // lblZone
            // 
            this.lblZone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.lblZone.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.lblZone.ButtonDownColor = System.Drawing.Color.Empty;
            this.lblZone.ButtonText = "#존";
            this.lblZone.ButtonTextColor = System.Drawing.Color.Empty;
            this.lblZone.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.lblZone.Location = new System.Drawing.Point(37, 196);
            this.lblZone.Name = "lblZone";
            this.lblZone.Size = new System.Drawing.Size(100, 25);
            this.lblZone.TabIndex = 9;
            // 
            // lblLock
            // 
            this.lblLock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.lblLock.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.lblLock.ButtonDownColor = System.Drawing.Color.Empty;
            this.lblLock.ButtonText = "#잠금";
            this.lblLock.ButtonTextColor = System.Drawing.Color.Empty;
            this.lblLock.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.lblLock.Location = new System.Drawing.Point(37, 227);
            this.lblLock.Name = "lblLock";
            this.lblLock.Size = new System.Drawing.Size(100, 25);
            this.lblLock.TabIndex = 9;
            // 
            // colorButton28
            // 
            this.colorButton28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton28.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton28.ButtonDownColor = System.Drawing.Color.Empty;
            this.colorButton28.ButtonText = "0";
            this.colorButton28.ButtonTextColor = System.Drawing.Color.Empty;
            this.colorButton28.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.colorButton28.Location = new System.Drawing.Point(163, 292);
            this.colorButton28.Name = "colorButton28";
            this.colorButton28.Size = new System.Drawing.Size(90, 25);
            this.colorButton28.TabIndex = 9;
            // 
            // txtReader1
            // 
            this.txtReader1.BackColor = System.Drawing.Color.LightGray;
            this.txtReader1.ButtonColor = System.Drawing.Color.LightGray;
            this.txtReader1.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtReader1.ButtonText = "#미사용";
            this.txtReader1.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtReader1.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtReader1.Location = new System.Drawing.Point(163, 332);
            this.txtReader1.Name = "txtReader1";
            this.txtReader1.Size = new System.Drawing.Size(90, 25);
            this.txtReader1.TabIndex = 9;
            // 
            // txtReader2
            // 
            this.txtReader2.BackColor = System.Drawing.Color.LightGray;
            this.txtReader2.ButtonColor = System.Drawing.Color.LightGray;
            this.txtReader2.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtReader2.ButtonText = "#미사용";
            this.txtReader2.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtReader2.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtReader2.Location = new System.Drawing.Point(259, 332);
            this.txtReader2.Name = "txtReader2";
            this.txtReader2.Size = new System.Drawing.Size(90, 25);
            this.txtReader2.TabIndex = 9;
            // 
            // txtReader3
            // 
            this.txtReader3.BackColor = System.Drawing.Color.LightGray;
            this.txtReader3.ButtonColor = System.Drawing.Color.LightGray;
            this.txtReader3.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtReader3.ButtonText = "#미사용";
            this.txtReader3.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtReader3.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtReader3.Location = new System.Drawing.Point(355, 332);
            this.txtReader3.Name = "txtReader3";
            this.txtReader3.Size = new System.Drawing.Size(90, 25);
            this.txtReader3.TabIndex = 9;
            // 
            // txtReader4
            // 
            this.txtReader4.BackColor = System.Drawing.Color.LightGray;
            this.txtReader4.ButtonColor = System.Drawing.Color.LightGray;
            this.txtReader4.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtReader4.ButtonText = "#미사용";
            this.txtReader4.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtReader4.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtReader4.Location = new System.Drawing.Point(451, 332);
            this.txtReader4.Name = "txtReader4";
            this.txtReader4.Size = new System.Drawing.Size(90, 25);
            this.txtReader4.TabIndex = 9;
            // 
            // colorButton33
            // 
            this.colorButton33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton33.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton33.ButtonDownColor = System.Drawing.Color.Empty;
            this.colorButton33.ButtonText = "1";
            this.colorButton33.ButtonTextColor = System.Drawing.Color.Empty;
            this.colorButton33.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.colorButton33.Location = new System.Drawing.Point(259, 292);
            this.colorButton33.Name = "colorButton33";
            this.colorButton33.Size = new System.Drawing.Size(90, 25);
            this.colorButton33.TabIndex = 9;
            // 
            // colorButton34
            // 
            this.colorButton34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton34.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton34.ButtonDownColor = System.Drawing.Color.Empty;
            this.colorButton34.ButtonText = "2";
            this.colorButton34.ButtonTextColor = System.Drawing.Color.Empty;
            this.colorButton34.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.colorButton34.Location = new System.Drawing.Point(355, 292);
            this.colorButton34.Name = "colorButton34";
            this.colorButton34.Size = new System.Drawing.Size(90, 25);
            this.colorButton34.TabIndex = 9;
            // 
            // colorButton35
            // 
            this.colorButton35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton35.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton35.ButtonDownColor = System.Drawing.Color.Empty;
            this.colorButton35.ButtonText = "3";
            this.colorButton35.ButtonTextColor = System.Drawing.Color.Empty;
            this.colorButton35.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.colorButton35.Location = new System.Drawing.Point(451, 292);
            this.colorButton35.Name = "colorButton35";
            this.colorButton35.Size = new System.Drawing.Size(90, 25);
            this.colorButton35.TabIndex = 9;
            // 
            // colorButton36
            // 
            this.colorButton36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton36.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton36.ButtonDownColor = System.Drawing.Color.Empty;
            this.colorButton36.ButtonText = "4";
            this.colorButton36.ButtonTextColor = System.Drawing.Color.Empty;
            this.colorButton36.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.colorButton36.Location = new System.Drawing.Point(547, 292);
            this.colorButton36.Name = "colorButton36";
            this.colorButton36.Size = new System.Drawing.Size(90, 25);
            this.colorButton36.TabIndex = 9;
            // 
            // colorButton37
            // 
            this.colorButton37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton37.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton37.ButtonDownColor = System.Drawing.Color.Empty;
            this.colorButton37.ButtonText = "5";
            this.colorButton37.ButtonTextColor = System.Drawing.Color.Empty;
            this.colorButton37.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.colorButton37.Location = new System.Drawing.Point(643, 292);
            this.colorButton37.Name = "colorButton37";
            this.colorButton37.Size = new System.Drawing.Size(90, 25);
            this.colorButton37.TabIndex = 9;
            // 
            // colorButton38
            // 
            this.colorButton38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton38.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton38.ButtonDownColor = System.Drawing.Color.Empty;
            this.colorButton38.ButtonText = "6";
            this.colorButton38.ButtonTextColor = System.Drawing.Color.Empty;
            this.colorButton38.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.colorButton38.Location = new System.Drawing.Point(739, 292);
            this.colorButton38.Name = "colorButton38";
            this.colorButton38.Size = new System.Drawing.Size(90, 25);
            this.colorButton38.TabIndex = 9;
            // 
            // colorButton39
            // 
            this.colorButton39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton39.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.colorButton39.ButtonDownColor = System.Drawing.Color.Empty;
            this.colorButton39.ButtonText = "7";
            this.colorButton39.ButtonTextColor = System.Drawing.Color.Empty;
            this.colorButton39.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.colorButton39.Location = new System.Drawing.Point(835, 292);
            this.colorButton39.Name = "colorButton39";
            this.colorButton39.Size = new System.Drawing.Size(90, 25);
            this.colorButton39.TabIndex = 9;
            // 
            // txtReader5
            // 
            this.txtReader5.BackColor = System.Drawing.Color.LightGray;
            this.txtReader5.ButtonColor = System.Drawing.Color.LightGray;
            this.txtReader5.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtReader5.ButtonText = "#미사용";
            this.txtReader5.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtReader5.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtReader5.Location = new System.Drawing.Point(547, 332);
            this.txtReader5.Name = "txtReader5";
            this.txtReader5.Size = new System.Drawing.Size(90, 25);
            this.txtReader5.TabIndex = 9;
            // 
            // txtReader6
            // 
            this.txtReader6.BackColor = System.Drawing.Color.LightGray;
            this.txtReader6.ButtonColor = System.Drawing.Color.LightGray;
            this.txtReader6.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtReader6.ButtonText = "#미사용";
            this.txtReader6.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtReader6.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtReader6.Location = new System.Drawing.Point(643, 332);
            this.txtReader6.Name = "txtReader6";
            this.txtReader6.Size = new System.Drawing.Size(90, 25);
            this.txtReader6.TabIndex = 9;
            // 
            // txtReader7
            // 
            this.txtReader7.BackColor = System.Drawing.Color.LightGray;
            this.txtReader7.ButtonColor = System.Drawing.Color.LightGray;
            this.txtReader7.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtReader7.ButtonText = "#미사용";
            this.txtReader7.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtReader7.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtReader7.Location = new System.Drawing.Point(739, 332);
            this.txtReader7.Name = "txtReader7";
            this.txtReader7.Size = new System.Drawing.Size(90, 25);
            this.txtReader7.TabIndex = 9;
            // 
            // txtReader8
            // 
            this.txtReader8.BackColor = System.Drawing.Color.LightGray;
            this.txtReader8.ButtonColor = System.Drawing.Color.LightGray;
            this.txtReader8.ButtonDownColor = System.Drawing.Color.Empty;
            this.txtReader8.ButtonText = "#미사용";
            this.txtReader8.ButtonTextColor = System.Drawing.Color.Empty;
            this.txtReader8.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.txtReader8.Location = new System.Drawing.Point(835, 332);
            this.txtReader8.Name = "txtReader8";
            this.txtReader8.Size = new System.Drawing.Size(90, 25);
            this.txtReader8.TabIndex = 9;
            // 
            // lblReader
            // 
            this.lblReader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.lblReader.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(236)))));
            this.lblReader.ButtonDownColor = System.Drawing.Color.Empty;
            this.lblReader.ButtonText = "#리더";
            this.lblReader.ButtonTextColor = System.Drawing.Color.Empty;
            this.lblReader.ButtonTextDownColor = System.Drawing.Color.Empty;
            this.lblReader.Location = new System.Drawing.Point(37, 332);
            this.lblReader.Name = "lblReader";
            this.lblReader.Size = new System.Drawing.Size(100, 25);
            this.lblReader.TabIndex = 9;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panel1.Location = new System.Drawing.Point(40, 272);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(890, 1);
            this.panel1.TabIndex = 10;
            // 
            // timer_sync
            // 
            this.timer_sync.Enabled = true;
            this.timer_sync.Interval = 2000;
            this.timer_sync.Tick += new System.EventHandler(this.timer_sync_Tick);
            // 
            // lsbVersion
            // 
            this.lsbVersion.FormattingEnabled = true;
            this.lsbVersion.ItemHeight = 12;
            this.lsbVersion.Location = new System.Drawing.Point(37, 383);
            this.lsbVersion.Name = "lsbVersion";
            this.lsbVersion.Size = new System.Drawing.Size(890, 148);
            this.lsbVersion.TabIndex = 11;
            // 
            // btnDetailStatus
            // 
            this.btnDetailStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(70)))), ((int)(((byte)(123)))));
            this.btnDetailStatus.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(70)))), ((int)(((byte)(123)))));
            this.btnDetailStatus.ButtonDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(60)))), ((int)(((byte)(123)))));
            this.btnDetailStatus.ButtonText = "#상세보기";
            this.btnDetailStatus.ButtonTextColor = System.Drawing.Color.White;
            this.btnDetailStatus.ButtonTextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(200)))), ((int)(((byte)(24)))));
            this.btnDetailStatus.ForeColor = System.Drawing.Color.White;
            this.btnDetailStatus.Location = new System.Drawing.Point(37, 531);
            this.btnDetailStatus.Name = "btnDetailStatus";
            this.btnDetailStatus.Size = new System.Drawing.Size(890, 21);
            this.btnDetailStatus.TabIndex = 19;
            this.btnDetailStatus.Click += new System.EventHandler(this.btnDetailStatus_Click);
            // 
            // ACUDetailStatusFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleTopSize = new System.Drawing.Size(888, 40);
            this.ClientSize = new System.Drawing.Size(968, 572);
            this.Controls.Add(this.btnDetailStatus);
            this.Controls.Add(this.lsbVersion);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.colorButton39);
            this.Controls.Add(this.colorButton8);
            this.Controls.Add(this.colorButton38);
            this.Controls.Add(this.colorButton7);
            this.Controls.Add(this.colorButton37);
            this.Controls.Add(this.colorButton6);
            this.Controls.Add(this.colorButton36);
            this.Controls.Add(this.colorButton5);
            this.Controls.Add(this.colorButton35);
            this.Controls.Add(this.colorButton4);
            this.Controls.Add(this.colorButton34);
            this.Controls.Add(this.colorButton3);
            this.Controls.Add(this.colorButton33);
            this.Controls.Add(this.colorButton2);
            this.Controls.Add(this.txtZone8);
            this.Controls.Add(this.txtLock4);
            this.Controls.Add(this.txtZone4);
            this.Controls.Add(this.txtReader8);
            this.Controls.Add(this.txtReader4);
            this.Controls.Add(this.txtPartition4);
            this.Controls.Add(this.txtZone7);
            this.Controls.Add(this.txtLock3);
            this.Controls.Add(this.txtZone3);
            this.Controls.Add(this.txtReader7);
            this.Controls.Add(this.txtReader3);
            this.Controls.Add(this.txtPartition3);
            this.Controls.Add(this.txtZone6);
            this.Controls.Add(this.txtLock2);
            this.Controls.Add(this.txtZone2);
            this.Controls.Add(this.txtReader6);
            this.Controls.Add(this.txtReader2);
            this.Controls.Add(this.txtPartition2);
            this.Controls.Add(this.txtZone5);
            this.Controls.Add(this.txtLock1);
            this.Controls.Add(this.txtZone1);
            this.Controls.Add(this.txtReader5);
            this.Controls.Add(this.txtReader1);
            this.Controls.Add(this.txtPartition1);
            this.Controls.Add(this.lblReader);
            this.Controls.Add(this.lblLock);
            this.Controls.Add(this.lblZone);
            this.Controls.Add(this.lblPartition);
            this.Controls.Add(this.colorButton28);
            this.Controls.Add(this.colorButton1);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "ACUDetailStatusFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ACUDetailStatusFm";
            this.Load += new System.EventHandler(this.ACUDetailStatusFm_Load);
            this.Controls.SetChildIndex(this.colorButton1, 0);
            this.Controls.SetChildIndex(this.colorButton28, 0);
            this.Controls.SetChildIndex(this.lblPartition, 0);
            this.Controls.SetChildIndex(this.lblZone, 0);
            this.Controls.SetChildIndex(this.lblLock, 0);
            this.Controls.SetChildIndex(this.lblReader, 0);
            this.Controls.SetChildIndex(this.txtPartition1, 0);
            this.Controls.SetChildIndex(this.txtReader1, 0);
            this.Controls.SetChildIndex(this.txtReader5, 0);
            this.Controls.SetChildIndex(this.txtZone1, 0);
            this.Controls.SetChildIndex(this.txtLock1, 0);
            this.Controls.SetChildIndex(this.txtZone5, 0);
            this.Controls.SetChildIndex(this.txtPartition2, 0);
            this.Controls.SetChildIndex(this.txtReader2, 0);
            this.Controls.SetChildIndex(this.txtReader6, 0);
            this.Controls.SetChildIndex(this.txtZone2, 0);
            this.Controls.SetChildIndex(this.txtLock2, 0);
            this.Controls.SetChildIndex(this.txtZone6, 0);
            this.Controls.SetChildIndex(this.txtPartition3, 0);
            this.Controls.SetChildIndex(this.txtReader3, 0);
            this.Controls.SetChildIndex(this.txtReader7, 0);
            this.Controls.SetChildIndex(this.txtZone3, 0);
            this.Controls.SetChildIndex(this.txtLock3, 0);
            this.Controls.SetChildIndex(this.txtZone7, 0);
            this.Controls.SetChildIndex(this.txtPartition4, 0);
            this.Controls.SetChildIndex(this.txtReader4, 0);
            this.Controls.SetChildIndex(this.txtReader8, 0);
            this.Controls.SetChildIndex(this.txtZone4, 0);
            this.Controls.SetChildIndex(this.txtLock4, 0);
            this.Controls.SetChildIndex(this.txtZone8, 0);
            this.Controls.SetChildIndex(this.colorButton2, 0);
            this.Controls.SetChildIndex(this.colorButton33, 0);
            this.Controls.SetChildIndex(this.colorButton3, 0);
            this.Controls.SetChildIndex(this.colorButton34, 0);
            this.Controls.SetChildIndex(this.colorButton4, 0);
            this.Controls.SetChildIndex(this.colorButton35, 0);
            this.Controls.SetChildIndex(this.colorButton5, 0);
            this.Controls.SetChildIndex(this.colorButton36, 0);
            this.Controls.SetChildIndex(this.colorButton6, 0);
            this.Controls.SetChildIndex(this.colorButton37, 0);
            this.Controls.SetChildIndex(this.colorButton7, 0);
            this.Controls.SetChildIndex(this.colorButton38, 0);
            this.Controls.SetChildIndex(this.colorButton8, 0);
            this.Controls.SetChildIndex(this.colorButton39, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.lsbVersion, 0);
            this.Controls.SetChildIndex(this.btnDetailStatus, 0);
            this.ctmLock1.ResumeLayout(false);
            this.ctmLock2.ResumeLayout(false);
            this.ctmLock3.ResumeLayout(false);
            this.ctmLock4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private dravalix.controls.ColorButton colorButton1;
        private dravalix.controls.ColorButton colorButton2;
        private dravalix.controls.ColorButton colorButton3;
        private dravalix.controls.ColorButton colorButton4;
        private dravalix.controls.ColorButton colorButton5;
        private dravalix.controls.ColorButton colorButton6;
        private dravalix.controls.ColorButton colorButton7;
        private dravalix.controls.ColorButton colorButton8;
        private dravalix.controls.ColorButton txtPartition1;
        private dravalix.controls.ColorButton txtPartition2;
        private dravalix.controls.ColorButton txtPartition3;
        private dravalix.controls.ColorButton txtPartition4;
        private dravalix.controls.ColorButton txtZone1;
        private dravalix.controls.ColorButton txtZone2;
        private dravalix.controls.ColorButton txtZone3;
        private dravalix.controls.ColorButton txtZone4;
        private dravalix.controls.ColorButton txtZone5;
        private dravalix.controls.ColorButton txtZone6;
        private dravalix.controls.ColorButton txtZone7;
        private dravalix.controls.ColorButton txtZone8;
        private dravalix.controls.ColorButton txtLock1;
        private dravalix.controls.ColorButton txtLock2;
        private dravalix.controls.ColorButton txtLock3;
        private dravalix.controls.ColorButton txtLock4;
        private dravalix.controls.ColorButton lblPartition;
        private dravalix.controls.ColorButton lblZone;
        private dravalix.controls.ColorButton lblLock;
        private dravalix.controls.ColorButton colorButton28;
        private dravalix.controls.ColorButton txtReader1;
        private dravalix.controls.ColorButton txtReader2;
        private dravalix.controls.ColorButton txtReader3;
        private dravalix.controls.ColorButton txtReader4;
        private dravalix.controls.ColorButton colorButton33;
        private dravalix.controls.ColorButton colorButton34;
        private dravalix.controls.ColorButton colorButton35;
        private dravalix.controls.ColorButton colorButton36;
        private dravalix.controls.ColorButton colorButton37;
        private dravalix.controls.ColorButton colorButton38;
        private dravalix.controls.ColorButton colorButton39;
        private dravalix.controls.ColorButton txtReader5;
        private dravalix.controls.ColorButton txtReader6;
        private dravalix.controls.ColorButton txtReader7;
        private dravalix.controls.ColorButton txtReader8;
        private dravalix.controls.ColorButton lblReader;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timer_sync;
        private System.Windows.Forms.ListBox lsbVersion;
        private dravalix.controls.ColorButton btnDetailStatus;
        private System.Windows.Forms.ContextMenuStrip ctmLock1;
        private System.Windows.Forms.ToolStripMenuItem ctmLock1_open;
        private System.Windows.Forms.ToolStripMenuItem ctmLock1_unlock;
        private System.Windows.Forms.ToolStripMenuItem ctmLock1_lock;
        private System.Windows.Forms.ContextMenuStrip ctmLock2;
        private System.Windows.Forms.ToolStripMenuItem ctmLock2_open;
        private System.Windows.Forms.ToolStripMenuItem ctmLock2_unlock;
        private System.Windows.Forms.ToolStripMenuItem ctmLock2_lock;
        private System.Windows.Forms.ContextMenuStrip ctmLock3;
        private System.Windows.Forms.ToolStripMenuItem ctmLock3_open;
        private System.Windows.Forms.ToolStripMenuItem ctmLock3_unlock;
        private System.Windows.Forms.ToolStripMenuItem ctmLock3_lock;
        private System.Windows.Forms.ContextMenuStrip ctmLock4;
        private System.Windows.Forms.ToolStripMenuItem ctmLock4_open;
        private System.Windows.Forms.ToolStripMenuItem ctmLock4_unlock;
        private System.Windows.Forms.ToolStripMenuItem ctmLock4_lock;
    }
}
