namespace dravalix.presentation.view.menu
{
    partial class ucRegPosition
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent( )
        {
            this.col_code = new System.Windows.Forms.ColumnHeader( );
            this.col_name = new System.Windows.Forms.ColumnHeader( );
            this.lsvData = new System.Windows.Forms.ListView( );
            this.lblName = new System.Windows.Forms.Label( );
            this.lblCode = new System.Windows.Forms.Label( );
            this.txtCode = new System.Windows.Forms.TextBox( );
            this.txtName = new System.Windows.Forms.TextBox( );
            this.grbInput = new System.Windows.Forms.GroupBox( );
            this.btnAdd = new dravalix.controls.ColorButton( );
            this.btnModify = new dravalix.controls.ColorButton( );
            this.btnDelete = new dravalix.controls.ColorButton( );
            this.grbInput.SuspendLayout( );
            this.SuspendLayout( );
            // 
            // col_name
            // 
            this.col_name.Width = 200;
            // 
            // lsvData
            // 
            this.lsvData.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.col_code,
            this.col_name} );
            this.lsvData.FullRowSelect = true;
            this.lsvData.Location = new System.Drawing.Point( 10, 98 );
            this.lsvData.Name = "lsvData";
            this.lsvData.Size = new System.Drawing.Size( 285, 295 );
            this.lsvData.TabIndex = 4;
            this.lsvData.UseCompatibleStateImageBehavior = false;
            this.lsvData.View = System.Windows.Forms.View.Details;
            this.lsvData.SelectedIndexChanged += new System.EventHandler( this.lsvData_SelectedIndexChanged );
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point( 13, 50 );
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size( 35, 12 );
            this.lblName.TabIndex = 0;
            this.lblName.Text = "#이름";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point( 13, 23 );
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size( 35, 12 );
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "#코드";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point( 93, 19 );
            this.txtCode.MaxLength = 15;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size( 190, 21 );
            this.txtCode.TabIndex = 1;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point( 93, 46 );
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size( 190, 21 );
            this.txtName.TabIndex = 2;
            // 
            // grbInput
            // 
            this.grbInput.Controls.Add( this.lblName );
            this.grbInput.Controls.Add( this.lblCode );
            this.grbInput.Controls.Add( this.txtName );
            this.grbInput.Controls.Add( this.txtCode );
            this.grbInput.Location = new System.Drawing.Point( 10, 10 );
            this.grbInput.Name = "grbInput";
            this.grbInput.Size = new System.Drawing.Size( 381, 82 );
            this.grbInput.TabIndex = 0;
            this.grbInput.TabStop = false;
            this.grbInput.Text = "#입력 정보";
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleDescription = "";
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 109 ) ) ) ), ( ( int )( ( ( byte )( 70 ) ) ) ), ( ( int )( ( ( byte )( 123 ) ) ) ) );
            this.btnAdd.ButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 109 ) ) ) ), ( ( int )( ( ( byte )( 70 ) ) ) ), ( ( int )( ( ( byte )( 123 ) ) ) ) );
            this.btnAdd.ButtonDownColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 109 ) ) ) ), ( ( int )( ( ( byte )( 60 ) ) ) ), ( ( int )( ( ( byte )( 123 ) ) ) ) );
            this.btnAdd.ButtonText = "#추가";
            this.btnAdd.ButtonTextColor = System.Drawing.Color.White;
            this.btnAdd.ButtonTextDownColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 146 ) ) ) ), ( ( int )( ( ( byte )( 205 ) ) ) ), ( ( int )( ( ( byte )( 25 ) ) ) ) );
            this.btnAdd.Location = new System.Drawing.Point( 300, 100 );
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size( 90, 25 );
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Click += new System.EventHandler( this.btnAdd_Click );
            // 
            // btnModify
            // 
            this.btnModify.AccessibleDescription = "";
            this.btnModify.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 109 ) ) ) ), ( ( int )( ( ( byte )( 70 ) ) ) ), ( ( int )( ( ( byte )( 123 ) ) ) ) );
            this.btnModify.ButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 109 ) ) ) ), ( ( int )( ( ( byte )( 70 ) ) ) ), ( ( int )( ( ( byte )( 123 ) ) ) ) );
            this.btnModify.ButtonDownColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 109 ) ) ) ), ( ( int )( ( ( byte )( 60 ) ) ) ), ( ( int )( ( ( byte )( 123 ) ) ) ) );
            this.btnModify.ButtonText = "#변경";
            this.btnModify.ButtonTextColor = System.Drawing.Color.White;
            this.btnModify.ButtonTextDownColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 146 ) ) ) ), ( ( int )( ( ( byte )( 205 ) ) ) ), ( ( int )( ( ( byte )( 25 ) ) ) ) );
            this.btnModify.Location = new System.Drawing.Point( 300, 131 );
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size( 90, 25 );
            this.btnModify.TabIndex = 0;
            this.btnModify.Click += new System.EventHandler( this.btnModify_Click );
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleDescription = "";
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 92 ) ) ) ), ( ( int )( ( ( byte )( 92 ) ) ) ), ( ( int )( ( ( byte )( 92 ) ) ) ) );
            this.btnDelete.ButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 92 ) ) ) ), ( ( int )( ( ( byte )( 92 ) ) ) ), ( ( int )( ( ( byte )( 92 ) ) ) ) );
            this.btnDelete.ButtonDownColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 92 ) ) ) ), ( ( int )( ( ( byte )( 82 ) ) ) ), ( ( int )( ( ( byte )( 92 ) ) ) ) );
            this.btnDelete.ButtonText = "#삭제";
            this.btnDelete.ButtonTextColor = System.Drawing.Color.White;
            this.btnDelete.ButtonTextDownColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 146 ) ) ) ), ( ( int )( ( ( byte )( 205 ) ) ) ), ( ( int )( ( ( byte )( 25 ) ) ) ) );
            this.btnDelete.Location = new System.Drawing.Point( 300, 162 );
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size( 90, 25 );
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Click += new System.EventHandler( this.btnDelete_Click );
            // 
            // ucRegPosition
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add( this.btnAdd );
            this.Controls.Add( this.btnModify );
            this.Controls.Add( this.btnDelete );
            this.Controls.Add( this.lsvData );
            this.Controls.Add( this.grbInput );
            this.Font = new System.Drawing.Font( "굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 129 ) ) );
            this.Name = "ucRegPosition";
            this.Size = new System.Drawing.Size( 400, 400 );
            this.grbInput.ResumeLayout( false );
            this.grbInput.PerformLayout( );
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.ColumnHeader col_code;
        private System.Windows.Forms.ColumnHeader col_name;
        private System.Windows.Forms.ListView lsvData;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.GroupBox grbInput;
        private dravalix.controls.ColorButton btnAdd;
        private dravalix.controls.ColorButton btnModify;
        private dravalix.controls.ColorButton btnDelete;
    }
}
