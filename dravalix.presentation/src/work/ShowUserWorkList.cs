/*
 * Shows the people who match one attendance mode (1, 2 or 3) on one day, read from the wWorkResult
 * table, with a photo of the selected person and optional grouping by the first character of any
 * column. The constructor builds the controls, then SetList fills lsvUsers and sets the title,
 * then one group table per column is built from those items. rdbGroupBy_Click reuses these
 * prebuilt tables through SetGroups, so grouping always reflects the list as it stood at
 * construction. lsvUsers_SelectedIndexChanged reads the ID back from the first column to load the
 * photo.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using dravalix.common;
using dravalix.datamodel;

namespace dravalix.presentation.view.work
{
	public class ShowUserWorkList : dravalix.presentation.view.BasicStyleFm
	{
		/// <summary>
		/// One Hashtable per column index, mapping a first-character key to its ListViewGroup. It
		/// is built once in the constructor and read by SetGroups by column index, so its length
		/// must equal lsvUsers.Columns.Count.
		/// </summary>
		private System.Collections.Hashtable[] groupTables;
		#region 컨트롤
		private System.ComponentModel.IContainer components;
		private dravalix.controls.ListViewEx lsvUsers;
		private  System.Windows.Forms.PictureBox picUser;
		private System.Windows.Forms.Label lblPicture;
		private System.Windows.Forms.ColumnHeader col_id;
		private System.Windows.Forms.ColumnHeader col_name;
		private System.Windows.Forms.ColumnHeader col_unique;
		private System.Windows.Forms.ColumnHeader col_dept;
		private dravalix.controls.ColorButton btnClose;
		private dravalix.controls.ColorButton btnPrint;
		private dravalix.controls.ColorButton btnSave;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton rdbNone;
		private System.Windows.Forms.RadioButton rdbDept;
		private System.Windows.Forms.RadioButton rdbID;
		private System.Windows.Forms.RadioButton rdbName;
		private System.Windows.Forms.RadioButton rdbUnique;
		#endregion

		/// <summary>
		/// Builds the list first, then one group table per column, because CreateGroupsTable reads
		/// the items already in lsvUsers. Items added later would have no group.
		/// </summary>
		public ShowUserWorkList(int workState, DateTime dt)
		{
			InitializeComponent();

			SetList(workState, dt);

			// Sizing by column count makes index i line up with column i. InitializeComponent adds
			// the four columns, so this gives indexes 0 to 3.
			groupTables = new System.Collections.Hashtable[lsvUsers.Columns.Count];
			for(int i=0;i<lsvUsers.Columns.Count;i++)
			{
				groupTables[i] = CreateGroupsTable(i);
			}
		}

		/// <summary>
		/// Calls the base first, then replaces the designer's placeholder texts with localized
		/// strings. Each radio button uses the same text key as its matching column header, so the
		/// group-by labels match the headers.
		/// </summary>
		public override void InitControlText() 
		{
			base.InitControlText();
			btnClose.Text = MultiLanguage.GetText(MultiLanUnique.CLOSE);

			this.rdbNone.Text = MultiLanguage.GetText(MultiLanUnique.UNSELECT);
			this.rdbID.Text = MultiLanguage.GetText(MultiLanUnique.ID);
			this.rdbName.Text = MultiLanguage.GetText(MultiLanUnique.NAME);
			this.rdbUnique.Text = MultiLanguage.GetText(MultiLanUnique.CARDNUM);
			this.rdbDept.Text = MultiLanguage.GetText(MultiLanUnique.DEPT);

            this.col_id.Text = MultiLanguage.GetText(MultiLanUnique.ID);
			this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.NAME);
			this.col_unique.Text = MultiLanguage.GetText(MultiLanUnique.CARDNUM);
			this.col_dept.Text = MultiLanguage.GetText(MultiLanUnique.DEPT);
			this.lblPicture.Text = MultiLanguage.GetText(MultiLanUnique.PICTURE);
		}

		/// <summary>
		/// Fills the list from wWorkResult for one date. workState 1 lists rows with work state 1,
		/// workState 2 lists rows with work state 2, and workState 3 lists rows with a late time
		/// above zero whatever their state. Each row is added at most once.
		/// </summary>
		private void SetList(int workState, DateTime dt) 
		{
			// Each pair is a value buffer and a 4-byte buffer that receives the row's length,
			// which is later read as an Int32. The value buffer's Length is passed as its
			// capacity.
			byte[] uid = new byte[4];
			byte[] uid_size = new byte[4];

			byte[] name = new byte[65];
			byte[] name_size = new byte[4];

			byte[] unique = new byte[65];
			byte[] unique_size =new byte[4];

			byte[] postcode = new byte[31];
			byte[] postcode_size =new byte[4];

			byte[] state = new byte[4];
			byte[] state_size = new byte[4];

			byte[] LateTime = new byte[4];
			byte[] LateTime_size = new byte[4];

			string Filter;
			// Only completed records with a nonzero work state for that day are read. The date is
			// sent as yyyyMMdd, so 22 Aug 2018 becomes '20180822'.
			Filter = string.Format("where C_WorkDate = '{0}' and L_Complete=1 and L_WorkState <> 0", dt.ToString("yyyyMMdd"));

			// The 6 matches the six column descriptors passed after the filter. Each descriptor
			// gives a column name, type, buffer, capacity and size buffer, in that order.
			try
			{					
				// dbFetchGet refills these same buffers for every row. The *_size values give each
				// row's byte length for the string fields.
				byte rv = socket.SocketManager.UDBClient.dbFetchRead("wWorkResult", 6, Filter , 
					"L_UID",    socket.client.UDBClient.DefColType.COL_LONG,    uid,       uid.Length,    uid_size,
					"C_Name",        socket.client.UDBClient.DefColType.COL_VCHAR, name, name.Length, name_size,
					"C_Unique",      socket.client.UDBClient.DefColType.COL_VCHAR, unique,   unique.Length,   unique_size,
					"C_PostCode",    socket.client.UDBClient.DefColType.COL_CHAR, postcode, postcode.Length, postcode_size,
					"L_WorkState",   socket.client.UDBClient.DefColType.COL_LONG, state,  state.Length,  state_size,
					"L_LateTime",    socket.client.UDBClient.DefColType.COL_LONG, LateTime,  LateTime.Length,  LateTime_size);
	
				// Runs until dbFetchGet returns nonzero, which ends the rows. If dbFetchRead
				// itself returns nonzero, the body never runs.
				while(rv == 0)
				{
					// The first row is fetched here rather than by dbFetchRead. The rv check below
					// stops the last, failed call from processing buffers still holding the
					// previous row.
					rv = socket.SocketManager.UDBClient.dbFetchGet();
					if(rv==0)
					{
						bool isUnreg = false;

						int userId = BitConverter.ToInt32(uid, 0);
						int workingState = BitConverter.ToInt32(state, 0);
						int lateTime = BitConverter.ToInt32(LateTime, 0);
						
						// Passing the row's size trims each string to that row's bytes, because
						// the shared buffer can still hold trailing bytes from a longer earlier
						// row.
						string nameStr = Common.GetString(name, 0, BitConverter.ToInt32(name_size,0));
						string uniqueStr = Common.GetString(unique, 0, BitConverter.ToInt32(unique_size,0));
						string postStr = Common.GetString(postcode, 0, BitConverter.ToInt32(postcode_size,0));

						// Both lookups use the same userId. Only the user lookup decides whether
						// the row's own text is used.
						datamodel.User user = dravalix.datamodel.SystemConfig.UserInfo.GetUser(userId);
						datamodel.Employee emp = dravalix.datamodel.SystemConfig.EmployeeInfo.GetEmployee(userId);

						// When there is no registered user, the name, card number and department
						// come from the result row itself instead of the user and employee
						// records.
						if(user == null)
						{
							isUnreg = true;
						}							
						
						// The first two branches are joined by else-if, and the late branch is a
						// separate if. Since workState is fixed for the call, at most one branch
						// adds an item per row. For example, workState 3 with row state 1 and
						// lateTime 5 is added only by the late branch.
						if(workState==1 && workingState == 1)
						{
							// Zero-pads the ID to uidCipher digits, so 42 with uidCipher 4 shows
							// as "0042". lsvUsers_SelectedIndexChanged parses this text back to
							// 42.
							ListViewItem nlvi = new ListViewItem(userId.ToString().PadLeft(dravalix.datamodel.SystemConfig.ServerConfig.uidCipher,'0'));
							
							if(isUnreg)
							{	
								nlvi.SubItems.Add(nameStr);
								nlvi.SubItems.Add(uniqueStr);
								// For rows without a registered user, the department code comes
								// from the row's C_PostCode. It is mapped through
								// DepartmentInfo.GetCodeName and then formatted by
								// Common.GetCodeNameString.
								nlvi.SubItems.Add(Common.GetCodeNameString(dravalix.datamodel.SystemConfig.DepartmentInfo.GetCodeName(postStr)));
							}
							else
							{
								nlvi.SubItems.Add(user.Name);
								nlvi.SubItems.Add(user.Unique);
								// For registered users, the department code comes from the
								// employee record's Post instead.
								nlvi.SubItems.Add(Common.GetCodeNameString(dravalix.datamodel.SystemConfig.DepartmentInfo.GetCodeName(emp.Post)));
							}
							
							lsvUsers.Items.Add(nlvi);
						}
						else if(workState==2 && workingState == 2)
						{
							// Every branch adds exactly four cells in column order: ID, name, card
							// number, department. CreateGroupsTable and SetGroups index SubItems
							// by column, so each item needs all four cells.
							ListViewItem nlvi = new ListViewItem(userId.ToString().PadLeft(dravalix.datamodel.SystemConfig.ServerConfig.uidCipher,'0'));
							
							if(isUnreg)
							{	
								nlvi.SubItems.Add(nameStr);
								nlvi.SubItems.Add(uniqueStr);
								nlvi.SubItems.Add(Common.GetCodeNameString(dravalix.datamodel.SystemConfig.DepartmentInfo.GetCodeName(postStr)));
							}
							else
							{
								nlvi.SubItems.Add(user.Name);
								nlvi.SubItems.Add(user.Unique);
								nlvi.SubItems.Add(Common.GetCodeNameString(dravalix.datamodel.SystemConfig.DepartmentInfo.GetCodeName(emp.Post)));
							}
							
							lsvUsers.Items.Add(nlvi);
						}

						// Unlike the branches above, this test ignores workingState and only
						// checks lateTime.
						if(workState == 3 && lateTime > 0)
						{
							ListViewItem nlvi = new ListViewItem(userId.ToString().PadLeft(dravalix.datamodel.SystemConfig.ServerConfig.uidCipher,'0'));
							
							if(isUnreg)
							{	
								nlvi.SubItems.Add(nameStr);
								nlvi.SubItems.Add(uniqueStr);
								nlvi.SubItems.Add(Common.GetCodeNameString(dravalix.datamodel.SystemConfig.DepartmentInfo.GetCodeName(postStr)));
							}
							else
							{
								nlvi.SubItems.Add(user.Name);
								nlvi.SubItems.Add(user.Unique);
								nlvi.SubItems.Add(Common.GetCodeNameString(dravalix.datamodel.SystemConfig.DepartmentInfo.GetCodeName(emp.Post)));
							}
							
							lsvUsers.Items.Add(nlvi);
						}
					}
				}
			}
			catch(Exception ex)
			{
				ex.ToString();
			}
			finally
			{
				// Ends the fetch even when reading fails. The title counts only the items added
				// before that point.
				socket.SocketManager.UDBClient.dbFetchEnd();
				// For any workState other than 1 to 3 the title stays empty, so the caption starts
				// with the comma.
				string title = "";
				if(workState==1)
					title = MultiLanguage.GetText(MultiLanUnique.GO_WORK);
				else if(workState == 2)
					title = MultiLanguage.GetText(MultiLanUnique.OVERTIME_WORK);
				else if(workState == 3)
					title = MultiLanguage.GetText(MultiLanUnique.WORKLATE);

				// For example, workState 3 with 12 items gives the WORKLATE text followed by ",
				// User Count:12".
				this.Text = string.Format("{0},  User Count:{1}", title, lsvUsers.Items.Count);	
			}
		}

		private void lsvUsers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The event also fires when the selection is cleared. In that case the method returns
			// and the current picture stays.
			if(lsvUsers.SelectedItems.Count<1)return;

			// Parses the zero-padded ID text, so "0042" gives 42.
			int uid = Convert.ToInt32(lsvUsers.SelectedItems[0].SubItems[0].Text);
			dravalix.socket.DBFunction dbf = new dravalix.socket.DBFunction();
			// A new DBFunction is created for each selection change.
			dravalix.datamodel.UserPicture usp = dbf.GetUserPictuer(uid);
			// Clears the previous person's photo when the new selection has none.
			if(usp==null) 
			{
				this.picUser.Image = null;
				return;
			}

			this.picUser.Image = usp.GetImage();			
		}


		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#region Sorting
		/// <summary>
		/// Groups by the first character of the column text, so "Kim" falls in group "K". All empty
		/// cells share one group keyed by the empty string.
		/// </summary>
		private Hashtable CreateGroupsTable(int column)
		{
			// Keys are strings, and the first item seen for a key creates its group. Later items
			// with the same key reuse it.
			Hashtable table = new Hashtable();
			string group;
			foreach(ListViewItem lvi in lsvUsers.Items)
			{
				group = lvi.SubItems[column].Text;
				if(group.CompareTo("")!=0)
				{
					// Substring(0, 1) takes the first UTF-16 character of the cell text.
					group = group.Substring(0, 1);				
				}

				if(!table.Contains(group))
					table.Add(group, new ListViewGroup(group, HorizontalAlignment.Left));
			}
			return table;
		}

		private void SetGroups(int column) 
		{
			// Clears the groups of the previous column before adding the groups for the new one.
			lsvUsers.Groups.Clear();
			// Get the hashtable for the column
			Hashtable theNewTable = groupTables[column];					

			// Get listview groups out of the hashtable and sort it.
			ListViewGroup[] theGroups = new ListViewGroup[theNewTable.Count];
			// Hashtable.Values has no defined order, so the sort below sets the header order.
			theNewTable.Values.CopyTo(theGroups,0);
			// With SortOrder.Descending, ListViewGroupSorter returns the plain String.Compare
			// result. Headers therefore appear in ascending culture-sensitive order.
			Array.Sort(theGroups, new ListViewGroupSorter(SortOrder.Descending));

			lsvUsers.Groups.AddRange(theGroups);

			// Attach items to their groups
			string group;
			foreach(ListViewItem lvi in lsvUsers.Items)
			{
				// This must use the same key rule as CreateGroupsTable, or the lookup misses and
				// the item is left without a group.
				group = lvi.SubItems[column].Text;
				if(group.CompareTo("")!=0)
				{
					group = group.Substring(0, 1);
				}
				// The Hashtable indexer returns null for a key it does not hold, which gives the
				// item a null group.
				lvi.Group = (ListViewGroup)theNewTable[group];
			}
		}

		/// <summary>
		/// The column indexes follow the order of lsvUsers.Columns: ID, name, card number,
		/// department. Grid lines are shown only while the list is ungrouped.
		/// </summary>
		private void rdbGroupBy_Click(object sender, System.EventArgs e)
		{
			// The checks run in a fixed order and the first checked button wins. A radio group has
			// one checked button, so only one branch runs.
			if(rdbNone.Checked)
			{
				lsvUsers.Groups.Clear();
				lsvUsers.GridLines = true;
				return;
			}

			if(rdbID.Checked)
			{
				SetGroups(0);
				lsvUsers.GridLines = false;
				return;
			}

			if(rdbName.Checked)
			{
				SetGroups(1);
				lsvUsers.GridLines = false;
				return;
			}

			if(rdbUnique.Checked)
			{
				SetGroups(2);
				lsvUsers.GridLines = false;
				return;
			}

			if(rdbDept.Checked)
			{
				SetGroups(3);
				lsvUsers.GridLines = false;
			}
		}

		// Sorting the vGroups
		private class ListViewGroupSorter : IComparer
		{
			private SortOrder order;

			public ListViewGroupSorter(SortOrder theOrder)
			{
				order = theOrder;
			}

			public int Compare(object x, object y)
			{
				// String.Compare is culture-sensitive. Any order other than Descending negates the
				// result, which gives descending headers.
				int result = String.Compare(((ListViewGroup)x).Header, ((ListViewGroup)y).Header);
				if (order == SortOrder.Descending)
					return result;
				else
					return -result;
			}
		}

		#endregion		
		
		#region 기본코드

		/// <summary>
		/// Disposes the components container only when disposing is true, then always calls the
		/// base Dispose.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form 디자이너에서 생성한 코드
		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this.lsvUsers = new dravalix.controls.ListViewEx();
            this.col_id = new System.Windows.Forms.ColumnHeader();
            this.col_name = new System.Windows.Forms.ColumnHeader();
            this.col_unique = new System.Windows.Forms.ColumnHeader();
            this.col_dept = new System.Windows.Forms.ColumnHeader();
            this.picUser = new System.Windows.Forms.PictureBox();
            this.lblPicture = new System.Windows.Forms.Label();
            this.btnClose = new dravalix.controls.ColorButton();
            this.btnPrint = new dravalix.controls.ColorButton();
            this.btnSave = new dravalix.controls.ColorButton();
            this.label1 = new System.Windows.Forms.Label();
            this.rdbNone = new System.Windows.Forms.RadioButton();
            this.rdbDept = new System.Windows.Forms.RadioButton();
            this.rdbID = new System.Windows.Forms.RadioButton();
            this.rdbName = new System.Windows.Forms.RadioButton();
            this.rdbUnique = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.picUser)).BeginInit();
            this.SuspendLayout();
            // 
            // lsvUsers
            // 
            this.lsvUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_id,
            this.col_name,
            this.col_unique,
            this.col_dept});
            this.lsvUsers.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.lsvUsers.FullRowSelect = true;
            this.lsvUsers.GridLines = true;
            this.lsvUsers.GridLinesColor = System.Drawing.Color.FromArgb(233, 233, 233);
            this.lsvUsers.Location = new System.Drawing.Point(8, 60);
            this.lsvUsers.Message = null;
            this.lsvUsers.Name = "lsvUsers";
            this.lsvUsers.Size = new System.Drawing.Size(479, 460);
            this.lsvUsers.SortList = true;
            this.lsvUsers.TabIndex = 0;
            this.lsvUsers.UseCompatibleStateImageBehavior = false;
            this.lsvUsers.View = System.Windows.Forms.View.Details;
            this.lsvUsers.SelectedIndexChanged += new System.EventHandler(this.lsvUsers_SelectedIndexChanged);
            // 
            // col_id
            // 
            this.col_id.Text = "# ID";
            this.col_id.Width = 80;
            // 
            // col_name
            // 
            this.col_name.Text = "# 이름";
            this.col_name.Width = 120;
            // 
            // col_unique
            // 
            this.col_unique.Text = "# 사원번호";
            this.col_unique.Width = 120;
            // 
            // col_dept
            // 
            this.col_dept.Text = "#부서";
            this.col_dept.Width = 133;
            // 
            // picUser
            // 
            this.picUser.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picUser.Location = new System.Drawing.Point(493, 370);
            this.picUser.Name = "picUser";
            this.picUser.Size = new System.Drawing.Size(152, 150);
            this.picUser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picUser.TabIndex = 1;
            this.picUser.TabStop = false;
            // 
            // lblPicture
            // 
            this.lblPicture.AutoSize = true;
            this.lblPicture.Location = new System.Drawing.Point(497, 355);
            this.lblPicture.Name = "lblPicture";
            this.lblPicture.Size = new System.Drawing.Size(39, 12);
            this.lblPicture.TabIndex = 2;
            this.lblPicture.Text = "# 사진";
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = "";
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnClose.ButtonColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnClose.ButtonDownColor = System.Drawing.Color.FromArgb(92, 82, 92);
            this.btnClose.ButtonText = "#닫기";
            this.btnClose.ButtonTextColor = System.Drawing.Color.White;
            this.btnClose.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnClose.Location = new System.Drawing.Point(506, 66);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(127, 27);
            this.btnClose.TabIndex = 31;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.AccessibleDescription = "";
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnPrint.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnPrint.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnPrint.ButtonText = "#인쇄";
            this.btnPrint.ButtonTextColor = System.Drawing.Color.White;
            this.btnPrint.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnPrint.Location = new System.Drawing.Point(506, 212);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(127, 27);
            this.btnPrint.TabIndex = 31;
            this.btnPrint.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = "";
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSave.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSave.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnSave.ButtonText = "#저장";
            this.btnSave.ButtonTextColor = System.Drawing.Color.White;
            this.btnSave.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnSave.Location = new System.Drawing.Point(506, 179);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(127, 27);
            this.btnSave.TabIndex = 31;
            this.btnSave.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 12);
            this.label1.TabIndex = 32;
            this.label1.Text = "Group by : ";
            // 
            // rdbNone
            // 
            this.rdbNone.AutoSize = true;
            this.rdbNone.Checked = true;
            this.rdbNone.Location = new System.Drawing.Point(83, 35);
            this.rdbNone.Name = "rdbNone";
            this.rdbNone.Size = new System.Drawing.Size(53, 16);
            this.rdbNone.TabIndex = 33;
            this.rdbNone.TabStop = true;
            this.rdbNone.Text = "None";
            this.rdbNone.UseVisualStyleBackColor = true;
            this.rdbNone.Click += new System.EventHandler(this.rdbGroupBy_Click);
            // 
            // rdbDept
            // 
            this.rdbDept.AutoSize = true;
            this.rdbDept.Location = new System.Drawing.Point(363, 35);
            this.rdbDept.Name = "rdbDept";
            this.rdbDept.Size = new System.Drawing.Size(94, 16);
            this.rdbDept.TabIndex = 33;
            this.rdbDept.Text = "Departments";
            this.rdbDept.UseVisualStyleBackColor = true;
            this.rdbDept.Click += new System.EventHandler(this.rdbGroupBy_Click);
            // 
            // rdbID
            // 
            this.rdbID.AutoSize = true;
            this.rdbID.Location = new System.Drawing.Point(162, 35);
            this.rdbID.Name = "rdbID";
            this.rdbID.Size = new System.Drawing.Size(34, 16);
            this.rdbID.TabIndex = 33;
            this.rdbID.Text = "ID";
            this.rdbID.UseVisualStyleBackColor = true;
            this.rdbID.Click += new System.EventHandler(this.rdbGroupBy_Click);
            // 
            // rdbName
            // 
            this.rdbName.AutoSize = true;
            this.rdbName.Location = new System.Drawing.Point(204, 35);
            this.rdbName.Name = "rdbName";
            this.rdbName.Size = new System.Drawing.Size(57, 16);
            this.rdbName.TabIndex = 33;
            this.rdbName.Text = "Name";
            this.rdbName.UseVisualStyleBackColor = true;
            this.rdbName.Click += new System.EventHandler(this.rdbGroupBy_Click);
            // 
            // rdbUnique
            // 
            this.rdbUnique.AutoSize = true;
            this.rdbUnique.Location = new System.Drawing.Point(270, 35);
            this.rdbUnique.Name = "rdbUnique";
            this.rdbUnique.Size = new System.Drawing.Size(62, 16);
            this.rdbUnique.TabIndex = 33;
            this.rdbUnique.Text = "Unique";
            this.rdbUnique.UseVisualStyleBackColor = true;
            this.rdbUnique.Click += new System.EventHandler(this.rdbGroupBy_Click);
            // 
            // ShowUserWorkList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Animation = true;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.ClientSize = new System.Drawing.Size(656, 529);
            this.Controls.Add(this.rdbUnique);
            this.Controls.Add(this.rdbName);
            this.Controls.Add(this.rdbID);
            this.Controls.Add(this.rdbDept);
            this.Controls.Add(this.rdbNone);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblPicture);
            this.Controls.Add(this.picUser);
            this.Controls.Add(this.lsvUsers);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "ShowUserWorkList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "# 근태 결과자";
            this.Controls.SetChildIndex(this.lsvUsers, 0);
            this.Controls.SetChildIndex(this.picUser, 0);
            this.Controls.SetChildIndex(this.lblPicture, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.rdbNone, 0);
            this.Controls.SetChildIndex(this.rdbDept, 0);
            this.Controls.SetChildIndex(this.rdbID, 0);
            this.Controls.SetChildIndex(this.rdbName, 0);
            this.Controls.SetChildIndex(this.rdbUnique, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picUser)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
