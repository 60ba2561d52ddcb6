/*
 * Branch codes and names are edited here, and every change is written to the server first. Only
 * when that write returns 0 does the local state change, in this order: the list row, BranchInfo,
 * the audit log, onUpdate, and then a client broadcast. Selecting a row copies its code and name
 * into the two text boxes, and all three buttons read from those boxes. Add and modify each write
 * one cOffice row. Delete runs a manual transaction that reassigns dependent rows before the
 * cOffice row is removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using dravalix.datamodel;
using dravalix.common;
using util = dravalix.socket;
using dravalix.socket;
using dravalix.socket.server;
using dravalix.socket.client;
using extra = dravalix.common;

namespace dravalix.presentation.view.menu {

	/// <summary>
	/// Branch editor. It keeps three things in step: the list view, SystemConfig.BranchInfo and the
	/// server table cOffice.
	/// </summary>
	public class ucRegBranch : System.Windows.Forms.UserControl, IBasicStyle {
		/// <summary>
		/// Every call in this control passes JOB.JOB_BRANCH as clss, JOB.ADD, MODIFY or DELETE as
		/// type, and the affected branch code as code.
		/// </summary>
		public delegate void UpdateDelegate( JOB clss, JOB type, string code );
		/// <summary>
		/// Raised only after the server write, the BranchInfo change and the audit log have all
		/// happened, and before the client broadcast is sent.
		/// </summary>
		public event UpdateDelegate onUpdate;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox grbInput;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblCode;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.ListView lsvData;
		private System.Windows.Forms.ColumnHeader col_code;
		private System.Windows.Forms.ColumnHeader col_name;
		private dravalix.controls.ColorButton btnAdd;
		private dravalix.controls.ColorButton btnDelete;
		private dravalix.controls.ColorButton btnModify;
	
		/// <summary>
		/// InitData must run after InitializeComponent, because it fills lsvData and focuses
		/// txtCode, and both are created there.
		/// </summary>
		public ucRegBranch() {
			InitializeComponent();
			
			InitData();
		}

		/// <summary>
		/// Replaces the "#" placeholder texts set in InitializeComponent with localized ones. The
		/// column headers reuse the same text keys as the code and name labels.
		/// </summary>
		public void InitControlText() {
			this.lblCode.Text	= MultiLanguage.GetText( MultiLanUnique.Office_Code );
			this.lblName.Text = MultiLanguage.GetText( MultiLanUnique.Office_Name );

		this.btnAdd.Text    = MultiLanguage.GetText( MultiLanUnique.Add_Item );
		this.btnModify.Text = MultiLanguage.GetText( MultiLanUnique.Modify_Item );
		this.btnDelete.Text = MultiLanguage.GetText( MultiLanUnique.Delete_Item );
		this.grbInput.Text	= MultiLanguage.GetText( MultiLanUnique.Input_Information );
		this.col_code.Text	= MultiLanguage.GetText( MultiLanUnique.Office_Code );
		this.col_name.Text  = MultiLanguage.GetText( MultiLanUnique.Office_Name );
		}
		
		/// <summary>
		/// Child controls that set no font of their own inherit this control's Font, so this one
		/// assignment restyles the whole editor.
		/// </summary>
		public void InitFont( Font font ) {
			this.Font = font;
		}

		/// <summary>
		/// Each item's Name is its code, so ContainsKey, IndexOfKey and RemoveByKey in the handlers
		/// all look up by code.
		/// </summary>
		public void InitData() {
			// Clearing first lets InitData be called again to reload the list without duplicating
			// rows.
			lsvData.Items.Clear();
			foreach( CodeName code in SystemConfig.BranchInfo.GetCodeNames() ) {
				ListViewItem li = new ListViewItem( code.Code );
				li.SubItems.Add( code.Name );
				li.Name = code.Code;
				lsvData.Items.Add( li );
			}
			// The default branch "****" is taken out of the view after loading, so it cannot be
			// selected and edited. It stays in BranchInfo.
			lsvData.Items.RemoveByKey("****");
			this.txtCode.Focus();
		}

		/// <summary>
		/// Holds no teardown. Disposal is handled by Dispose.
		/// </summary>
		public void Destroy() {
		}

		private void btnAdd_Click(object sender, EventArgs e) {
			// Rejects an empty code, the default code "****", an empty name, and a name longer
			// than 30.
			if( !CheckCodeAndName() ) return;

			// The duplicate check only looks at the list view. A code added elsewhere since
			// InitData is not seen here.
			if( lsvData.Items.ContainsKey( txtCode.Text ) ) {
				MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.Code_Exists ) );
				return;
			}

			// Columns are passed as (name, type, value, length) groups. The count 2 must match the
			// number of groups. A result of 0 means success.
			byte res = SocketManager.UDBClient.dbRecordWrite( "cOffice" , 2,
													  new object[] {
														  "c_code"	 , UDBClient.DefColType.COL_CHAR , txtCode.Text , Common.GetLength( txtCode.Text),
														  "c_name"   , UDBClient.DefColType.COL_VCHAR , txtName.Text , Common.GetLength( txtName.Text )
													  } );
			// On a nonzero result nothing local changes, and the inputs are kept so the entry can
			// be retried.
			if( res == 0 ) {
				ListViewItem li = new ListViewItem( txtCode.Text );
				li.SubItems.Add( txtName.Text );
				li.Name = txtCode.Text;
				lsvData.Items.Add( li );

				CodeName code = new CodeName();
				code.Code = txtCode.Text;
				code.Name = txtName.Text;
				SystemConfig.BranchInfo.Add( code );

				DBFunction server = new DBFunction();
				// The audit entry records the user, the insert action and the new code.
				server.DBSaveAuditServerLog( SystemConfig.LogonInfo.uid , LOG.SECTION_MANAGEMENT , LOG.DETAIL_COMPANY_BRANCH , LOG.PROC_INSERT , txtCode.Text , "" );
				onUpdate( JOB.JOB_BRANCH, JOB.ADD, txtCode.Text);

				SocketFunction func = new SocketFunction();
				// The code travels as bytes from extra.Common.GetBytes. Both property flags are
				// NONE because no user data changed.
				func.BroadcastClientModify( JOB.JOB_BRANCH , JOB.ADD , "" , CHANGED_USERDATA_PROPERTY_1.NONE, CHANGED_USERDATA_PROPERTY_2.NONE , extra.Common.GetBytes( txtCode.Text ) );

				// The inputs are cleared only after the audit and broadcast, which still read
				// txtCode.Text.
				this.txtCode.Focus();
				this.txtCode.Text = "";
				this.txtName.Text = "";
			} else {
				MessageBoxEx.Show( "[W:cOffice] Fail to Regist Office" );
			}
		}

		private void btnModify_Click(object sender, EventArgs e) {
			// The code identifies the row and cannot be changed here. Only the name is rewritten.
			if( !CheckCodeAndName() ) return;

			// Guards the later IndexOfKey call, and prevents an update whose where clause would
			// match nothing.
			if( !lsvData.Items.ContainsKey( txtCode.Text ) ) {
				MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.Notfound_Code ) );
				return;
			}

			if( MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.Modify_Office_Confirm ), "" , MessageBoxButtons.OKCancel ) == DialogResult.Cancel )
				return;

			bool result = true;
			// Single quotes are doubled so the code stays inside the literal. For example, A'B
			// becomes 'A''B'.
			string where = string.Format( "where c_code = '{0}'" , txtCode.Text.Replace( "'", "''" ) );
 
			// One column group, so the count is 1. c_code is left alone because it appears only in
			// the where clause.
			byte res = SocketManager.UDBClient.dbRecordUpdate( "cOffice" , 1,
																   where ,
																   new object[] {
																	   "c_name"   , UDBClient.DefColType.COL_VCHAR , txtName.Text , Common.GetLength( txtName.Text )
																   } );

			// On failure result stays false, and the list, BranchInfo and inputs are left
			// unchanged.
			if( res != 0 ) {
				MessageBoxEx.Show( "[U:cOffice] Fail to Modify Office" );
				result = false;
			}
		
			if( result ) {
				// idx is valid because ContainsKey passed above. SubItems[1] is the name column.
				int idx = lsvData.Items.IndexOfKey( txtCode.Text );
				lsvData.Items[idx].SubItems[1].Text = txtName.Text;

				CodeName code = new CodeName();
				code.Code = txtCode.Text;
				code.Name = txtName.Text;
				// BranchInfo is matched by code and given the new name, which mirrors the list row
				// edited just above.
				SystemConfig.BranchInfo.Update( code );

				DBFunction server = new DBFunction();
				server.DBSaveAuditServerLog( SystemConfig.LogonInfo.uid , LOG.SECTION_MANAGEMENT , LOG.DETAIL_COMPANY_BRANCH , LOG.PROC_MODIFY , txtCode.Text , "" );
				onUpdate( JOB.JOB_BRANCH, JOB.MODIFY, txtCode.Text );

				SocketFunction func = new SocketFunction();
				func.BroadcastClientModify( JOB.JOB_BRANCH , JOB.MODIFY , "" , CHANGED_USERDATA_PROPERTY_1.NONE, CHANGED_USERDATA_PROPERTY_2.NONE , extra.Common.GetBytes( txtCode.Text ) );

				this.txtCode.Focus();
				this.txtCode.Text = "";
				this.txtName.Text = "";
			}
		}

		/// <summary>
		/// Unlike add and modify, delete touches four tables, so it wraps them in one transaction
		/// and either all of the changes stay or none do.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e) {
			// Delete does not call CheckCodeAndName because no name is needed, so the
			// default-branch guard is repeated here.
			if( txtCode.Text == "****" ) {
				MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.Cannot_Change_Default_Office ) );
				return;
			}

			// The code must be in the view. Since "****" is removed from the view in InitData, it
			// would fail here anyway, but the earlier check gives it its own message.
			if( !lsvData.Items.ContainsKey( txtCode.Text ) ) {
				MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.Notfound_Code ) );
				return;
			}

			if( MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.Delete_Office_Confirm ) , "" , MessageBoxButtons.OKCancel ) == DialogResult.Cancel )
				return;

			bool result = true;
			byte res;

			string error = "";

			// From here, every path must reach dbExecuteTransact and dbSetTransactMode(1). Both
			// the success and failure branches do.
			res = SocketManager.UDBClient.dbSetTransactMode( (byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF );

			// Terminals, employees and visitors are moved to "****" before the cOffice row is
			// deleted, so none still refer to the removed code. Each step runs only if the
			// previous one returned 0. error keeps the first failure.
			string where = string.Format( "where C_Office = '{0}'" , txtCode.Text.Replace( "'", "''" ) );
			// The same where clause is reused for tTerminal, tEmploye and tVisitor. Each is
			// reassigned to "****", which BranchInfo still holds, so the new value stays a known
			// branch.
			res = SocketManager.UDBClient.dbRecordUpdate( "tTerminal" , 1, where  , new object[] { "C_Office" , UDBClient.DefColType.COL_VCHAR , "****" , extra.Common.GetLength("****") } );
			if( res != 0 ) {
				error = "[U:tTerminal] Fail to Update Terminal";
				result = false;
			} else {
				res = SocketManager.UDBClient.dbRecordUpdate( "tEmploye" , 1,  where  , new object[] { "C_Office" , UDBClient.DefColType.COL_VCHAR , "****" , extra.Common.GetLength("****") } );
				if( res != 0 ) {
					error = "[U:tEmploye] Fail to Update Employe";
					result = false;
				} else {
					res = SocketManager.UDBClient.dbRecordUpdate( "tVisitor" , 1, where  , new object[] { "C_Office" , UDBClient.DefColType.COL_VCHAR , "****" , extra.Common.GetLength("****") } );
					if( res != 0 ) {
						error = "[U:tVisitor] Fail to Update Visitor";
						result = false;
					} else {
						where = string.Format( "where c_code = '{0}'" , txtCode.Text.Replace( "'", "''" ) );

						// The where clause is rebuilt because cOffice keys on c_code rather than
						// C_Office.
						res = SocketManager.UDBClient.dbRecordDelete( "cOffice" , where );
 						if( res != 0 ) {
							error = "[D:cOffice] Fail to Delete Office";
							result = false;
						}
					}
				}
			}

			// result is true only if all four statements returned 0.
			if( result ) {
				// The success path passes 0 to dbExecuteTransact and the failure path passes 1.
				// Both set the mode back to 1.
				res = SocketManager.UDBClient.dbExecuteTransact( (byte)UDBClient.TransacMode.SQL_COMMIT );
				res = SocketManager.UDBClient.dbSetTransactMode( (byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON );

				// Pauses the UI thread for 100 ms after autocommit is restored and before the
				// local state is updated.
				System.Threading.Thread.Sleep( 100 );

				// txtCode.Text still holds the deleted code here. It must be read before the
				// inputs are cleared below.
				lsvData.Items.RemoveByKey( txtCode.Text );

				// Removes the branch from the shared BranchInfo. Other screens that read it no
				// longer see the code.
				SystemConfig.BranchInfo.Remove( txtCode.Text );

				DBFunction server = new DBFunction();
				server.DBSaveAuditServerLog( SystemConfig.LogonInfo.uid , LOG.SECTION_MANAGEMENT , LOG.DETAIL_COMPANY_BRANCH , LOG.PROC_DELETE , txtCode.Text , "" );
				onUpdate(JOB.JOB_BRANCH, JOB.DELETE, txtCode.Text);

				SocketFunction func = new SocketFunction();
				func.BroadcastClientModify(JOB.JOB_BRANCH, JOB.DELETE, "", CHANGED_USERDATA_PROPERTY_1.NONE, CHANGED_USERDATA_PROPERTY_2.NONE, extra.Common.GetBytes( txtCode.Text ) );

				this.txtCode.Focus();
				this.txtCode.Text = "";
				this.txtName.Text = "";
			} else {
				// Undoes any step that already ran. For example, if tEmploye fails, the tTerminal
				// reassignment is rolled back too, and the branch stays listed.
				res = SocketManager.UDBClient.dbExecuteTransact( (byte)UDBClient.TransacMode.SQL_ROLLBACK );
				res = SocketManager.UDBClient.dbSetTransactMode( (byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON );

				// error holds only the message of the first failing step, because each later step
				// is skipped.
				MessageBoxEx.Show( error );
			}
		}

		/// <summary>
		/// Only the name is validated, apart from rejecting an empty or the default code. It must be non-empty
		/// and at most 30 by Common.GetLength.
		/// </summary>
		private bool CheckCodeAndName() {
			if( txtCode.Text.Length == 0 ) {
				MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.Notfound_Code ) );
				txtCode.Focus();
				return false;
			}

			if( txtCode.Text == "****" ) {
				MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.Cannot_Change_Default_Office ) );
				txtCode.Focus();
				return false;
			}
			
			if( txtName.Text.Length == 0 ) {
				MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.Input_Name ) );
				txtName.Focus();
				return false;
			} else if( extra.Common.GetLength(txtName.Text) > 30 ) {
				MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.Input_Name30 ) );
				txtName.Focus();
				return false;
			}
			
			return true;
		}

		private void lsvData_SelectedIndexChanged(object sender, EventArgs e) {
			// SelectedIndexChanged also fires when the selection is cleared, leaving no item to
			// read.
			if( lsvData.SelectedItems.Count <= 0 ) return;
			// SubItems[0] is the code column and SubItems[1] is the name column, in the order
			// InitData and btnAdd_Click add them.
			txtCode.Text = lsvData.SelectedItems[0].SubItems[0].Text;
			txtName.Text = lsvData.SelectedItems[0].SubItems[1].Text;
		}

		/// <summary>
		/// components is disposed only when disposing is true and it has been set. The base class
		/// then releases the child controls.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the layout. txtCode.MaxLength is 15 and txtName.MaxLength is 30. The "#" texts
		/// stay until InitControlText replaces them.
		/// </summary>
		private void InitializeComponent() {
			this.grbInput = new System.Windows.Forms.GroupBox();
			this.lblName = new System.Windows.Forms.Label();
			this.lblCode = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.lsvData = new System.Windows.Forms.ListView();
			this.col_code = new System.Windows.Forms.ColumnHeader();
			this.col_name = new System.Windows.Forms.ColumnHeader();
			this.btnAdd = new dravalix.controls.ColorButton();
			this.btnModify = new dravalix.controls.ColorButton();
			this.btnDelete = new dravalix.controls.ColorButton();
			this.grbInput.SuspendLayout();
			this.SuspendLayout();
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
			this.grbInput.TabIndex = 9;
			this.grbInput.TabStop = false;
			this.grbInput.Text = "#입력 정보";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point( 13, 50 );
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size( 35, 12 );
			this.lblName.TabIndex = 9;
			this.lblName.Text = "#이름";
			// 
			// lblCode
			// 
			this.lblCode.AutoSize = true;
			this.lblCode.Location = new System.Drawing.Point( 13, 23 );
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size( 35, 12 );
			this.lblCode.TabIndex = 9;
			this.lblCode.Text = "#코드";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point( 93, 46 );
			this.txtName.MaxLength = 30;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size( 190, 21 );
			this.txtName.TabIndex = 2;
			// 
			// txtCode
			// 
			this.txtCode.Location = new System.Drawing.Point( 93, 19 );
			this.txtCode.MaxLength = 15;
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size( 190, 21 );
			this.txtCode.TabIndex = 1;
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
			this.lsvData.TabIndex = 7;
			this.lsvData.UseCompatibleStateImageBehavior = false;
			this.lsvData.View = System.Windows.Forms.View.Details;
			this.lsvData.SelectedIndexChanged += new System.EventHandler( this.lsvData_SelectedIndexChanged );
			// 
			// col_name
			// 
			this.col_name.Width = 200;
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleDescription = "";
			this.btnAdd.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
			this.btnAdd.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
			this.btnAdd.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
			this.btnAdd.ButtonText = "#추가";
			this.btnAdd.ButtonTextColor = System.Drawing.Color.White;
			this.btnAdd.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
			this.btnAdd.Location = new System.Drawing.Point( 300, 100 );
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size( 90, 25 );
			this.btnAdd.TabIndex = 9;
			this.btnAdd.Click += new System.EventHandler( this.btnAdd_Click );
			// 
			// btnModify
			// 
			this.btnModify.AccessibleDescription = "";
			this.btnModify.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
			this.btnModify.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
			this.btnModify.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
			this.btnModify.ButtonText = "#변경";
			this.btnModify.ButtonTextColor = System.Drawing.Color.White;
			this.btnModify.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
			this.btnModify.Location = new System.Drawing.Point( 300, 131 );
			this.btnModify.Name = "btnModify";
			this.btnModify.Size = new System.Drawing.Size( 90, 25 );
			this.btnModify.TabIndex = 9;
			this.btnModify.Click += new System.EventHandler( this.btnModify_Click );
			// 
			// btnDelete
			// 
			this.btnDelete.AccessibleDescription = "";
			this.btnDelete.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
			this.btnDelete.ButtonColor = System.Drawing.Color.FromArgb(92, 92, 92);
			this.btnDelete.ButtonDownColor = System.Drawing.Color.FromArgb(92, 82, 92);
			this.btnDelete.ButtonText = "#삭제";
			this.btnDelete.ButtonTextColor = System.Drawing.Color.White;
			this.btnDelete.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
			this.btnDelete.Location = new System.Drawing.Point( 300, 162 );
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size( 90, 25 );
			this.btnDelete.TabIndex = 9;
			this.btnDelete.Click += new System.EventHandler( this.btnDelete_Click );
			// 
			// ucRegBranch
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add( this.btnAdd );
			this.Controls.Add( this.btnModify );
			this.Controls.Add( this.btnDelete );
			this.Controls.Add( this.lsvData );
			this.Controls.Add( this.grbInput );
			this.Font = new System.Drawing.Font( "굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
			this.Name = "ucRegBranch";
			this.Size = new System.Drawing.Size( 400, 400 );
			this.grbInput.ResumeLayout( false );
			this.grbInput.PerformLayout();
			this.ResumeLayout( false );
		}
	}
}
