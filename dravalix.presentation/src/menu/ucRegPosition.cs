/*
 * Lets the user add, rename and delete code/name entries stored in the cStaff table, keeping the
 * list view, the in-memory SystemConfig.StaffInfo collection and the database in step. The list is
 * filled once from StaffInfo when the control is built. Selecting a row copies its code and name
 * into the two text boxes, and each button then acts on whatever code is in txtCode. Each
 * successful database change is followed by updates to the list and StaffInfo, an audit log entry,
 * the onUpdate event and a broadcast to other clients, after which both boxes are cleared. List
 * items are keyed by their code, so the existence and duplicate checks are key lookups on
 * lsvData.Items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.menu
{
    public partial class ucRegPosition : UserControl , IBasicStyle
    {
        /// <summary>
        /// Raised only after a successful database write, with JOB_POST, the operation kind and the
        /// code that was affected.
        /// </summary>
        public delegate void UpdateDelegate(JOB clss, JOB type, string code);
        public event UpdateDelegate onUpdate;

        public ucRegPosition()
        {
            // Must run before InitData, because InitData fills lsvData, which the designer code
            // creates.
            InitializeComponent();
            InitData();
        }

        #region IBasicStyle 맴버

        public          void          InitControlText( )
        {
            // Replaces the designer's placeholder captions with localized text; the column headers
            // reuse the same text keys as the matching labels.
            this.lblCode.Text  = MultiLanguage.GetText( MultiLanUnique._1325 );                                    // 코드
            this.lblName.Text  = MultiLanguage.GetText( MultiLanUnique._1330 );                                    // 호칭
            this.btnAdd.Text    = MultiLanguage.GetText( MultiLanUnique._0125 );                                    // 추가  
            this.btnModify.Text = MultiLanguage.GetText( MultiLanUnique._0140 );                                    // 수정  
            this.btnDelete.Text = MultiLanguage.GetText( MultiLanUnique._0145 );                                    // 삭제
            this.grbInput.Text  = MultiLanguage.GetText( MultiLanUnique._2135 );                                    // 입력정보
            this.col_code.Text  = MultiLanguage.GetText( MultiLanUnique._1325 );                                    // 코드
            this.col_name.Text  = MultiLanguage.GetText( MultiLanUnique._1330 );                                    // 호칭
        }

        public          void          InitFont( Font font )
        {
            this.Font = font;
        }

        public          void          InitData( )
        {
            // Items are appended without clearing lsvData first, so calling InitData again would
            // list every code twice.
            foreach( CodeName item in SystemConfig.StaffInfo.GetCodeNames() )
            {
                ListViewItem lsvItem = new ListViewItem( item.Code );
                lsvItem.SubItems.Add( item.Name );
                // Setting Name to the code makes it the item's key, which ContainsKey, IndexOfKey
                // and RemoveByKey later search on.
                lsvItem.Name = item.Code;
                this.lsvData.Items.Add( lsvItem );
            }

            // 미지정 코드("****")는 출력하지 않음.
            this.lsvData.Items.RemoveByKey( "****" );
            txtCode.Focus( );
        }

        public          void          Destroy( )
        {
        }

        #endregion

        #region Control event 

        private void btnAdd_Click( object sender, EventArgs e )
        {
            #region 입력 오류 체크
            if( CheckCodeAndName( ) == false )
                return;
  
            // ListView key lookups ignore case, so a code that differs from an existing one only
            // in letter case counts as a duplicate.
            if( this.lsvData.Items.ContainsKey( this.txtCode.Text ) == true )
            {
                MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique._6115 ) );		// 이미 존재하는 코드입니다.
                return;
            }
            #endregion

            #region DB 갱신
            // Inserts one row with two columns; the count 2 matches the two column groups that
            // follow, each giving a name, a type, a value and that value's Common.GetLength
            // length.
            byte nReturn = SocketManager.UDBClient.dbRecordWrite( "cStaff", 2,
                                                                  "c_code", UDBClient.DefColType.COL_CHAR, txtCode.Text, Common.GetLength( txtCode.Text ),
                                                                  "c_name", UDBClient.DefColType.COL_VCHAR, txtName.Text, Common.GetLength( txtName.Text ) );
            // The list, StaffInfo, log, event and broadcast are updated only on RSP_OK; on any
            // other result nothing local changes and the boxes keep their text, so the user can
            // retry.
            if( nReturn == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK )
            {
                ListViewItem lsvItem = new ListViewItem( this.txtCode.Text );
                lsvItem.SubItems.Add( this.txtName.Text );
                lsvItem.Name = this.txtCode.Text;
                lsvData.Items.Add( lsvItem );                    
                
                // 환경 정보 갱신
                CodeName cn = new CodeName( );
                cn.Code = this.txtCode.Text;
                cn.Name = this.txtName.Text;
                SystemConfig.StaffInfo.Add( cn );

                // Client Update
                DBFunction dbex = new DBFunction( );
                dbex.DBSaveAuditServerLog( SystemConfig.LogonInfo.uid,
				                           LOG.SECTION_MANAGEMENT,									    // 장부관리
				                           LOG.DETAIL_COMPANY_TITLE,									// 자세코드 등록
				                           LOG.PROC_INSERT,									    // 추가
					                       this.txtCode.Text,										// 키	
					                       "" );													//키2
                // Listeners are notified before other clients, so in-process views refresh even if
                // the broadcast is slow.
                onUpdate( JOB.JOB_POST, JOB.ADD, txtCode.Text );
                SocketFunction sf = new SocketFunction();
                sf.BroadcastClientModify(JOB.JOB_POST,
                JOB.ADD,
                "",
                default(CHANGED_USERDATA_PROPERTY_1),
                default(CHANGED_USERDATA_PROPERTY_2),
                Common.GetBytes(this.txtCode.Text));

                // UI 갱신
                this.txtCode.Focus( );
                // The boxes are cleared only after every update has been sent, because each of
                // those calls reads txtCode.Text.
                this.txtCode.Text = String.Empty;
                this.txtName.Text = String.Empty;
            }
            else
            {
				MessageBoxEx.Show( "[W:cStaff] Fail to Regist Staff" );
            }
            #endregion

        }

        /// <summary>
        /// The code acts as the key and is never changed here; only c_name is rewritten for the row
        /// whose code matches txtCode, so renaming a code means deleting it and adding a new one.
        /// </summary>
        private void btnModify_Click( object sender, EventArgs e )
        {
            #region 입력 오류 체크
            if( CheckCodeAndName( ) == false )
                return;

            // Blocks updates for codes missing from the list. This prevents sending a WHERE clause
            // that matches no row, and it guarantees that IndexOfKey below finds the item.
            if( this.lsvData.Items.ContainsKey( this.txtCode.Text ) == false )
            {
                MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique._6200 ) );		// 등록되지 않는 코드입니다.
                return;
            }

            if( MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique._6345 ), "", MessageBoxButtons.OKCancel ) == DialogResult.Cancel )
            {
                return;
            }
            #endregion

            #region DB 갱신
            // Single quotes are doubled so the code stays inside the quoted literal; for example,
            // a code of A'B becomes where c_code = 'A''B'.
            string sWhere = String.Format( "where c_code = '{0}'", this.txtCode.Text.Replace( "'", "''" ) );
            byte nReturn = SocketManager.UDBClient.dbRecordUpdate( "cStaff", 1, sWhere,
                                                        "c_name", UDBClient.DefColType.COL_VCHAR, txtName.Text, Common.GetLength( txtName.Text ) );
            if( nReturn == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK )
            {
                int iIndex = this.lsvData.Items.IndexOfKey( this.txtCode.Text );
                // SubItems[1] is the name column; SubItems[0] holds the code and is left as it is.
                this.lsvData.Items[iIndex].SubItems[1].Text = this.txtName.Text;

                // 환경 정보 Update
                CodeName cn = new CodeName( );
                cn.Code = this.txtCode.Text;
                cn.Name = this.txtName.Text;
                SystemConfig.StaffInfo.Update( cn );

                // Client Update
                DBFunction dbex = new DBFunction( );
                dbex.DBSaveAuditServerLog( SystemConfig.LogonInfo.uid,
				                           LOG.SECTION_MANAGEMENT,									    // 장부관리
				                           LOG.DETAIL_COMPANY_TITLE,									// 자세코드 등록
				                           LOG.PROC_MODIFY,									    // 갱신
					                       this.txtCode.Text,										// 키	
					                       "" );													//키2
                onUpdate( JOB.JOB_POST, JOB.MODIFY, txtCode.Text );
                SocketFunction sf = new SocketFunction();
                sf.BroadcastClientModify(JOB.JOB_POST,
                JOB.MODIFY,
                "",
                default(CHANGED_USERDATA_PROPERTY_1),
                default(CHANGED_USERDATA_PROPERTY_2),
                Common.GetBytes(this.txtCode.Text));

                // UI 갱신
                this.txtCode.Focus( );
                this.txtCode.Text = String.Empty;
                this.txtName.Text = String.Empty;
            }
            else
            {
				MessageBoxEx.Show( "[U:cStaff] Fail to Modify Staff" );
            }
            #endregion
        }

        /// <summary>
        /// Calls no CheckCodeAndName, so an empty name is accepted here; the reserved code "****"
        /// is therefore rejected separately, because it is the value other rows are moved to.
        /// </summary>
        private void btnDelete_Click( object sender, EventArgs e )
        {
            #region 입력 오류 체크

            if( this.txtCode.Text == "****" )
            {
                MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique._6700 ) );
                return;
            }
            // An empty code also fails here, since no list item has an empty key.
            if( this.lsvData.Items.ContainsKey( this.txtCode.Text ) == false )
            {
                MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique._6200 ) );		// 등록되지 않는 코드입니다.
                return;
            }

            if( MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique._6350 ), "", MessageBoxButtons.OKCancel ) == DialogResult.Cancel )
            {
                return;
            }
            #endregion


            // CL_FK_EMPLOYEE 종사자 Code 삭제후 Update

            #region CL_FK_EMPLOYEE 종사자 Code 삭제후 Update

            byte nReturn; 
            // Before the code itself is removed, every tEmploye row whose C_Staff holds it is
            // reassigned to "****", so no employee row keeps pointing at a deleted code.
            string sWhere = string.Format( "where C_Staff = '{0}'", this.txtCode.Text.Replace( "'", "''" ) );
            nReturn = SocketManager.UDBClient.dbRecordUpdate( "tEmploye", 1, sWhere,
                                                              "C_Staff", UDBClient.DefColType.COL_VCHAR, "****", Common.GetLength("****") );
            if( nReturn != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK )
            {
				MessageBoxEx.Show( "[U:tEmploye] Fail to Delete Post" );
		        // A failed reassignment stops the delete before cStaff is touched, so the code and
		        // its references remain.
		        return;
            }


            #endregion


            #region DB 갱신
            sWhere = String.Format("where c_code = '{0}'", this.txtCode.Text.Replace( "'", "''" ));
            // If this delete fails, the tEmploye rows reassigned above stay on "****"; only the
            // error message is shown.
            nReturn = SocketManager.UDBClient.dbRecordDelete( "cStaff", sWhere );
            if( nReturn == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK )
            {
                // Removing the code from both the list and StaffInfo keeps them consistent with
                // the table for the next duplicate or existence check.
                this.lsvData.Items.RemoveByKey( this.txtCode.Text );
                
                // 환경 정보 갱신
                SystemConfig.StaffInfo.Remove( this.txtCode.Text );
                
                DBFunction dbex = new DBFunction();
                dbex.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                                            LOG.SECTION_MANAGEMENT,									    // 장부관리
                                            LOG.DETAIL_COMPANY_TITLE,									// 자세코드 등록
                                            LOG.PROC_DELETE,									    // 삭제
                                            this.txtCode.Text,										// 키	
                                            "");													//키2

                // Client Update

                onUpdate(JOB.JOB_POST, JOB.MODIFY, this.txtCode.Text );
                SocketFunction sf = new SocketFunction();

                // Other clients are sent JOB.DELETE with the code as bytes, the same payload shape
                // used for add and modify.
                sf.BroadcastClientModify(JOB.JOB_POST,
                JOB.DELETE,
                "",
                default(CHANGED_USERDATA_PROPERTY_1),
                default(CHANGED_USERDATA_PROPERTY_2),
                Common.GetBytes(this.txtCode.Text));

                // UI 갱신
                this.txtCode.Focus( );
                this.txtCode.Text = String.Empty;
                this.txtName.Text = String.Empty;
            }
            else
            {
				MessageBoxEx.Show( "[D:cStaff] Fail to Delete Staff" );
            }
            #endregion
        }

        /// <summary>
        /// Returns false and focuses the offending box on the first failed rule: empty code,
        /// reserved code, empty name, name too long.
        /// </summary>
        private bool CheckCodeAndName()
        {
            if( this.txtCode.Text.Length == 0 )
            {
                MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique._6200 ) );
                this.txtCode.Focus( );
                return false;
            }

            if (this.txtCode.Text == "****")
            {
                MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique._6700 ) );
                this.txtCode.Focus();
                return false;
            }

            // Focus moves to the name box here because the code has already passed its checks.
            if( this.txtName.Text.Length == 0 )
            {
                MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique._6000 ) );
                this.txtName.Focus( );
                return false;
            }
            else if( Common.GetLength( this.txtName.Text ) > 30 )
            {
                // Checks the limit of 30 with Common.GetLength, which is the same measure passed
                // with the value to the database, rather than with the character count that
                // txtName.MaxLength limits.
                MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique._6045 ) );
                this.txtName.Focus( );
                return false;
            }

            return true;
        }

        private void lsvData_SelectedIndexChanged( object sender, EventArgs e )
        {
            // The event also fires when the selection is cleared. In that case the boxes keep
            // their last values, so a button can still act on the previously selected code.
            if( this.lsvData.SelectedItems.Count <= 0 )
            {
                return;
            }
            // Because the boxes are filled from the item, a later Modify or Delete finds this
            // exact key in the list, unless the user edits the code.
            this.txtCode.Text = this.lsvData.SelectedItems[0].SubItems[0].Text;
            this.txtName.Text = this.lsvData.SelectedItems[0].SubItems[1].Text;
        }

        #endregion

    }
}
