/*
 * Shows a dialog whose three tabs each hold a registration control, one each for branches,
 * departments and positions. Each child's update event is passed on unchanged through this form's
 * own onUpdate event. Localized text and the form's font are pushed down into the children. The
 * header message follows whichever tab is selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;

namespace dravalix.presentation.view.menu {
	public class InfoCompanyFm : BasicStyle3Fm {
		public delegate void UpdateDelegate( JOB clss, JOB type, string code );
		/// <summary>
		/// Raised with the same three arguments whenever any of the three hosted controls raises
		/// its own update.
		/// </summary>
		public event UpdateDelegate onUpdate;

		private ucRegBranch m_branch;
		private ucRegDepartment m_dept;
		private ucRegPosition m_post;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tab_branch;
		private System.Windows.Forms.TabPage tab_dept;
		private System.Windows.Forms.TabPage tab_pos;

		/// <summary>
		/// The child controls are built after InitializeComponent because the tab pages they join
		/// must already exist. The header starts with the branch message to match the initially
		/// selected tab 0.
		/// </summary>
		public  InfoCompanyFm() {
			InitializeComponent();

			m_branch = new ucRegBranch();
			m_branch.onUpdate += new ucRegBranch.UpdateDelegate( m_branch_onUpdate );
			tab_branch.Controls.Add( m_branch );

			m_dept = new ucRegDepartment();
			m_dept.onUpdate += new ucRegDepartment.UpdateDelegate( m_dept_onUpdate );
			tab_dept.Controls.Add( m_dept );

			m_post = new ucRegPosition();
			m_post.onUpdate += new ucRegPosition.UpdateDelegate( m_post_onUpdate );
			tab_pos.Controls.Add( m_post );

			this.BasicStyleMessage = MultiLanguage.GetText( MultiLanUnique.Branch_Information );
		}

		/// <summary>
		/// The children get their own text first. The tab captions are then set, and InitFont
		/// finishes by giving each child this form's Font.
		/// </summary>
		public override void InitControlText() {
			base.InitControlText();
			m_branch.InitControlText();
			m_dept.InitControlText();
			m_post.InitControlText();

			this.Text                  = MultiLanguage.GetText( MultiLanUnique.Menu_Itemize_And_Branch   );
			this.tab_branch.Text = MultiLanguage.GetText( MultiLanUnique.Office );//사업장
			this.tab_dept.Text   = MultiLanguage.GetText( MultiLanUnique.Department );//부서
			this.tab_pos.Text    = MultiLanguage.GetText( MultiLanUnique.Position );//직위

			this.InitFont();
		}

		public override void InitFont() {
			base.InitFont();
			m_branch.InitFont(this.Font);
			m_dept.InitFont(this.Font);
			m_post.InitFont(this.Font);
		}

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e) {
			// Indexes 0, 1 and 2 follow the order in which InitializeComponent added the pages.
			// Any other index leaves the message as it was.
			if( tabControl1.SelectedIndex == 0 )
				this.BasicStyleMessage = MultiLanguage.GetText( MultiLanUnique.Branch_Information );
			else if( tabControl1.SelectedIndex == 1 )
				this.BasicStyleMessage = MultiLanguage.GetText( MultiLanUnique.Dept_Information );
			else if( tabControl1.SelectedIndex == 2 )
				this.BasicStyleMessage = MultiLanguage.GetText( MultiLanUnique.Position_Information );
		}

		/// <summary>
		/// The three child handlers pass the arguments on without change, so listeners cannot tell
		/// which tab raised the update.
		/// </summary>
		private void m_branch_onUpdate(JOB clss, JOB type, string code) {
			onUpdate( clss, type, code);
		}

		private void m_dept_onUpdate( JOB clss, JOB type, string code ) {
			onUpdate( clss , type , code );
		}

		private void m_post_onUpdate( JOB clss, JOB type, string code ) {
			onUpdate( clss , type , code );
		}

		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tab_branch = new System.Windows.Forms.TabPage();
			this.tab_dept = new System.Windows.Forms.TabPage();
			this.tab_pos = new System.Windows.Forms.TabPage();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add( this.tab_branch );
			this.tabControl1.Controls.Add( this.tab_dept );
			this.tabControl1.Controls.Add( this.tab_pos );
			this.tabControl1.Location = new System.Drawing.Point( 40, 125 );
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size( 405, 447 );
			this.tabControl1.TabIndex = 8;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler( this.tabControl1_SelectedIndexChanged );
			// 
			// tab_branch
			// 
			this.tab_branch.Location = new System.Drawing.Point( 4, 22 );
			this.tab_branch.Name = "tab_branch";
			this.tab_branch.Padding = new System.Windows.Forms.Padding( 3 );
			this.tab_branch.Size = new System.Drawing.Size( 397, 421 );
			this.tab_branch.TabIndex = 0;
			this.tab_branch.Text = "#사업장";
			this.tab_branch.UseVisualStyleBackColor = true;
			// 
			// tab_dept
			// 
			this.tab_dept.Location = new System.Drawing.Point( 4, 22 );
			this.tab_dept.Name = "tab_dept";
			this.tab_dept.Padding = new System.Windows.Forms.Padding( 3 );
			this.tab_dept.Size = new System.Drawing.Size( 427, 421 );
			this.tab_dept.TabIndex = 1;
			this.tab_dept.Text = "#부서";
			this.tab_dept.UseVisualStyleBackColor = true;
			// 
			// tab_pos
			// 
			this.tab_pos.Location = new System.Drawing.Point( 4, 22 );
			this.tab_pos.Name = "tab_pos";
			this.tab_pos.Padding = new System.Windows.Forms.Padding( 3 );
			this.tab_pos.Size = new System.Drawing.Size( 427, 421 );
			this.tab_pos.TabIndex = 2;
			this.tab_pos.Text = "#직위";
			this.tab_pos.UseVisualStyleBackColor = true;
			// 
			// InfoCompanyFm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BasicStyleTopSize = new System.Drawing.Size( 405, 65 );
			this.ClientSize = new System.Drawing.Size( 485, 601 );
			this.Controls.Add( this.tabControl1 );
			this.Font = new System.Drawing.Font( "굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Name = "InfoCompanyFm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "InfoCoompanyFm";
			this.Controls.SetChildIndex( this.tabControl1, 0 );
			this.tabControl1.ResumeLayout( false );
			this.ResumeLayout( false );
		}
	}
}
