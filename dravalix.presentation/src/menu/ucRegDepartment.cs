/*
 * Keeps the department code list: the rows come from the cached SystemConfig.DepartmentInfo, and
 * the add, modify and delete buttons each send one change to the server through
 * SocketManager.UDBClient. A change is written to the server first. Only when that call returns 0
 * does the code update the ListView, the DepartmentInfo cache, the audit log, the onUpdate
 * subscribers and other clients, in that order. Selecting a row copies its values into the text
 * boxes, which then supply the code and name for the next button press. CheckCodeAndName holds the
 * input rules that add and modify share.
 */
namespace dravalix.presentation.view.menu
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using dravalix.common;
    using dravalix.controls;
    using dravalix.datamodel;
    using dravalix.datamodel.Definitions;
    using dravalix.presentation;
    using dravalix.socket;
    using dravalix.socket.client;

    /// <summary>
    /// The designer captions that begin with "#" on the labels, group box and columns are replaced
    /// when InitControlText runs. Nothing in this class calls InitControlText, so the host must
    /// call it.
    /// </summary>
    public class ucRegDepartment : UserControl, IBasicStyle
    {
        private ColorButton btnAdd;
        private ColorButton btnDelete;
        private ColorButton btnModify;
        private IContainer components;
        private ColumnHeader col_code;
        private ColumnHeader col_name;
        private Label lblCode;
        private Label lblName;
        private ListView lsvData;
        private GroupBox grbInput;
        private TextBox txtCode;
        private TextBox txtName;

        /// <summary>
        /// Raised with JOB.JOB_OFFICE and one of JOB.ADD, JOB.MODIFY or JOB.DELETE after the list
        /// and cache have been updated, and before other clients are told.
        /// </summary>
        public event UpdateDelegate onUpdate;

        public ucRegDepartment()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because it adds rows to lsvData, which is created
            // there.
            this.InitData();
        }

        public void InitControlText()
        {
            // The same MultiLanguage keys label both the input boxes and the matching list
            // columns, so labels and headers always read the same.
            this.lblCode.Text = MultiLanguage.GetText(MultiLanUnique.Code);
            this.lblName.Text = MultiLanguage.GetText(MultiLanUnique.Name);
            this.btnAdd.Text = MultiLanguage.GetText(MultiLanUnique.Add);
            this.btnModify.Text = MultiLanguage.GetText(MultiLanUnique.Modify);
            this.btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.Delete);
            this.grbInput.Text = MultiLanguage.GetText(MultiLanUnique.InputInfo);
            this.col_code.Text = MultiLanguage.GetText(MultiLanUnique.Code);
            this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.Name);
        }

        public void InitData()
        {
            // Each row's Name (its ListView key) is set to the code. ContainsKey, RemoveByKey and
            // IndexOfKey look codes up by that key later.
            foreach (CodeName name in SystemConfig.DepartmentInfo.GetCodeNames())
            {
                ListViewItem item = new ListViewItem(name.Code);
                item.SubItems.Add(name.Name);
                item.Name = name.Code;
                this.lsvData.Items.Add(item);
            }
            // "****" is the default department. It stays in DepartmentInfo but is hidden from the
            // list, so it cannot be selected for change or deletion.
            this.lsvData.Items.RemoveByKey("****");
            this.txtCode.Focus();
        }

        public void InitFont(Font font)
        {
            // Child controls that do not set their own Font take this one, as WinForms fonts pass
            // down to children.
            this.Font = font;
        }

        public void Destroy()
        {
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {

            // CheckCodeAndName has already shown the message and moved focus, so the handler only
            // has to stop.
            if (!this.CheckCodeAndName()) return;

            // ListView key lookup ignores case, so a code differing from an existing one only in
            // case counts as a duplicate.
            if (this.lsvData.Items.ContainsKey(this.txtCode.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.AlreadyExistCode));
                return;
            }

            // Each column takes four entries (name, type, value, length), and the count argument
            // matches the number of columns written.
            byte result = SocketManager.UDBClient.dbRecordWrite("cPost", 2, new object[] { 
                "c_code", UDBClient.DefColType.COL_CHAR, this.txtCode.Text, Common.GetLength(this.txtCode.Text), "c_name", UDBClient.DefColType.COL_VCHAR, this.txtName.Text, Common.GetLength(this.txtName.Text)
             });

            // A result of 0 means success. Any other value leaves the list and cache unchanged.
            if (result == 0)
            {
                // The new row gets the same layout and key as the rows InitData builds, so later
                // lookups by code find it.
                ListViewItem item = new ListViewItem(this.txtCode.Text);
                item.SubItems.Add(this.txtName.Text);
                item.Name = this.txtCode.Text;
                this.lsvData.Items.Add(item);
                CodeName name = new CodeName
                {
                    Code = this.txtCode.Text,
                    Name = this.txtName.Text
                };
                // Keeps the cache in step with the server row just written, so other readers of
                // DepartmentInfo see the new code without a reload.
                SystemConfig.DepartmentInfo.Add(name);
                DBFunction function = new DBFunction();
                // The audit entry records the acting user's uid and the new code, with an empty
                // final argument.
                function.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MANAGEMENT, LOG.DETAIL_COMPANY_DEPARTMENT, LOG.PROC_INSERT, this.txtCode.Text, "");
                this.onUpdate(JOB.JOB_OFFICE, JOB.ADD, this.txtCode.Text);
                
                SocketFunction socketFunction = new SocketFunction();
                // The code travels as bytes from Common.GetBytes, and the two property objects are
                // fresh default instances. Only the code tells the receiving clients which
                // department changed.
                socketFunction.BroadcastClientModify(JOB.JOB_OFFICE, JOB.ADD, "", new CHANGED_USERDATA_PROPERTY_1(), new CHANGED_USERDATA_PROPERTY_2(), Common.GetBytes(this.txtCode.Text));
                

                // Focus moves back to the code box before it is cleared, ready for the next entry.
                this.txtCode.Focus();
                // Clearing both boxes means a second click on Add fails the empty-code check
                // rather than sending the same code again.
                this.txtCode.Text = "";
                this.txtName.Text = "";


                
                  return;
            }


            // Shown for any nonzero result. The text boxes keep their values, so the user can try
            // again.
            MessageBoxEx.Show("[W:cPost] Fail to Regist Post");

        }

        /// <summary>
        /// Employees and visitors are moved to "****" before the cPost row is deleted, so no record
        /// is left pointing at a removed code. A failure at a later step does not undo earlier
        /// steps: the message names the step that failed.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Checked before the existence test, because "****" is never in the list and would
            // otherwise be reported as a missing code.
            if (this.txtCode.Text == "****")
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.CannotUseDefaultCode));
            }
            else if (!this.lsvData.Items.ContainsKey(this.txtCode.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.NotExistCode));
            }
            else if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ConfirmDelete), "", MessageBoxButtons.OKCancel) != DialogResult.Cancel)
            {
                byte num;
                // Single quotes are doubled for the SQL literal, so O'Neil becomes 'O''Neil'. The
                // same condition is used for both tEmploye and tVisitor.
                string condition = string.Format("where C_Post = '{0}'", this.txtCode.Text.Replace("'", "''"));
                // Moves every employee in this department to "****". The count 1 matches the
                // single column entry in the array.
                num = SocketManager.UDBClient.dbRecordUpdate("tEmploye", 1, condition, new object[] { "C_Post", UDBClient.DefColType.COL_VCHAR, "****", Common.GetLength("****") });

                if (num != 0)
                {
                    // Nothing further is attempted, so tVisitor and cPost are left as they were.
                    MessageBoxEx.Show("[U:tEmploye] Fail to Delete Post");
                }
                else
                {
                    num = SocketManager.UDBClient.dbRecordUpdate("tVisitor", 1, condition, new object[] { "C_Post", UDBClient.DefColType.COL_VCHAR, "****", Common.GetLength("****") });
                    if (num != 0)
                    {
                        // Employees have already been moved to "****" and stay there, while the
                        // department row still exists.
                        MessageBoxEx.Show("[U:tVisitor] Fail to Delete Post");
                    }
                    else
                    {
                        // The department table names its key column c_code, not C_Post, so the
                        // condition is rebuilt.
                        condition = string.Format("where c_code = '{0}'", this.txtCode.Text.Replace("'", "''"));
                        // Removes the department row only after both reassignments have returned
                        // 0.
                        num = SocketManager.UDBClient.dbRecordDelete("cPost", condition);
                        if (num == 0)
                        {
                            // The list, the cached DepartmentInfo, the audit log and other clients
                            // are updated only after all three server calls return 0.
                            this.lsvData.Items.RemoveByKey(this.txtCode.Text);
                            // Remove takes the code alone, as the cache is keyed by code.
                            SystemConfig.DepartmentInfo.Remove(this.txtCode.Text);
                            DBFunction function = new DBFunction();
                            function.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MANAGEMENT, LOG.DETAIL_COMPANY_DEPARTMENT, LOG.PROC_DELETE, this.txtCode.Text, "");
                            this.onUpdate(JOB.JOB_OFFICE, JOB.DELETE, this.txtCode.Text);
                            SocketFunction socketFunction = new SocketFunction();
                            socketFunction.BroadcastClientModify(JOB.JOB_OFFICE, JOB.DELETE, "", new CHANGED_USERDATA_PROPERTY_1(), new CHANGED_USERDATA_PROPERTY_2(), Common.GetBytes(this.txtCode.Text));

                            this.txtCode.Focus();
                            this.txtCode.Text = "";
                            this.txtName.Text = "";
                        }
                        else
                        {
                            // Employees and visitors already point at "****" at this point, but
                            // the cPost row and the list entry remain.
                            MessageBoxEx.Show("[D:cPost] Fail to Delete Post");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the name can change. The code is the row key and is used to find both the server
        /// row and the list item.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (this.CheckCodeAndName())
            {
                // An unknown code is refused, so Modify cannot create a new row. Add is the only
                // path that writes one.
                if (!this.lsvData.Items.ContainsKey(this.txtCode.Text))
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.NotExistCode));
                }
                else if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ConfirmModify), "", MessageBoxButtons.OKCancel) != DialogResult.Cancel)
                {
                    string condition = string.Format("where c_code = '{0}'", this.txtCode.Text.Replace("'", "''"));
                    // Writes only c_name. The count 1 matches the single column entry, and c_code
                    // is never sent.
                    byte result = SocketManager.UDBClient.dbRecordUpdate("cPost", 1, condition, new object[] { "c_name", UDBClient.DefColType.COL_VCHAR, this.txtName.Text, Common.GetLength(this.txtName.Text) });

                    if (result == 0)
                    {
                        
                        // The key check above means the index is found here. The sub-item at index
                        // 1 is the name column.
                        int index = this.lsvData.Items.IndexOfKey(this.txtCode.Text);
                        // Changes only the name cell. The row key and code cell stay the same,
                        // since the code did not change.
                        this.lsvData.Items[index].SubItems[1].Text = this.txtName.Text;
                        CodeName name = new CodeName
                        {
                            Code = this.txtCode.Text,
                            Name = this.txtName.Text
                        };
                        // Update replaces the cached name for this code, so it must follow the
                        // server write that succeeded.
                        SystemConfig.DepartmentInfo.Update(name);
                        DBFunction function = new DBFunction();
                        function.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MANAGEMENT, LOG.DETAIL_COMPANY_DEPARTMENT, LOG.PROC_MODIFY, this.txtCode.Text, "");
                        this.onUpdate(JOB.JOB_OFFICE, JOB.MODIFY, this.txtCode.Text);

                        SocketFunction socketFunction = new SocketFunction();
                        socketFunction.BroadcastClientModify(JOB.JOB_OFFICE, JOB.MODIFY, "", new CHANGED_USERDATA_PROPERTY_1(), new CHANGED_USERDATA_PROPERTY_2(), Common.GetBytes(this.txtCode.Text));

                        this.txtCode.Focus();
                        this.txtCode.Text = "";
                        this.txtName.Text = "";
                    }
                    else
                    {
                        // The list and cache still hold the old name.
                        MessageBoxEx.Show("[U:cPost] Fail to Modify Post");
                    }
                }
            }
        }

        /// <summary>
        /// These checks are shared by add and modify. Delete only checks the default code, because
        /// it does not use the name.
        /// </summary>
        private bool CheckCodeAndName()
        {
            // An empty code reuses the NotExistCode message. Focus returns to the box that failed.
            if (this.txtCode.Text.Length == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.NotExistCode));
                this.txtCode.Focus();
                return false;
            }
            // Uses an ordinal, case-sensitive comparison. Only the exact text "****" is refused
            // here.
            if (this.txtCode.Text == "****")
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.CannotUseDefaultCode));
                this.txtCode.Focus();
                return false;
            }
            // Only an empty name is refused, so a name made only of spaces passes.
            if (this.txtName.Text.Length == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.InputName));
                this.txtName.Focus();
                return false;
            }
            // The limit is measured with Common.GetLength, the same length sent to the server with
            // the name. It is checked separately from the text box's MaxLength.
            if (Common.GetLength(this.txtName.Text) > 30)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.NameTooLong));
                this.txtName.Focus();
                return false;
            }
            // Reached only when the code is non-empty and not "****", and the name is non-empty
            // and within 30 by Common.GetLength.
            return true;
        }
        protected override void Dispose(bool disposing)
        {
            // base.Dispose then disposes the child controls held in Controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the group box and on the control while sizes and positions are
        /// set, then resumed once at the end. Click and selection handlers are wired here, so they
        /// are active once the constructor returns.
        /// </summary>
        private void InitializeComponent()
        {
            this.col_code = new ColumnHeader();
            this.col_name = new ColumnHeader();
            this.lsvData = new ListView();
            this.lblName = new Label();
            this.lblCode = new Label();
            this.txtCode = new TextBox();
            this.txtName = new TextBox();
            this.grbInput = new GroupBox();
            this.btnAdd = new dravalix.controls.ColorButton();
            this.btnModify = new dravalix.controls.ColorButton();
            this.btnDelete = new dravalix.controls.ColorButton();
            this.grbInput.SuspendLayout();
            base.SuspendLayout();
            this.col_name.Width = 200;
            this.lsvData.Columns.AddRange(new ColumnHeader[] { this.col_code, this.col_name });
            this.lsvData.FullRowSelect = true;
            this.lsvData.Location = new Point(10, 0x62);
            this.lsvData.Name = "lsvData";
            this.lsvData.Size = new Size(0x11d, 0x127);
            this.lsvData.TabIndex = 5;
            this.lsvData.UseCompatibleStateImageBehavior = false;
            this.lsvData.View = View.Details;
            this.lsvData.SelectedIndexChanged += new System.EventHandler(this.lsvData_SelectedIndexChanged);
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(13, 50);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(0x23, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "#이름";
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new Point(13, 0x17);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new Size(0x23, 12);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "#코드";
            this.txtCode.Location = new Point(0x5d, 0x13);
            this.txtCode.MaxLength = 15;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(190, 0x15);
            this.txtCode.TabIndex = 1;
            this.txtName.Location = new Point(0x5d, 0x2e);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(190, 0x15);
            this.txtName.TabIndex = 2;
            this.grbInput.Controls.Add(this.lblName);
            this.grbInput.Controls.Add(this.lblCode);
            this.grbInput.Controls.Add(this.txtName);
            this.grbInput.Controls.Add(this.txtCode);
            this.grbInput.Location = new Point(10, 10);
            this.grbInput.Name = "grbInput";
            this.grbInput.Size = new Size(0x17d, 0x52);
            this.grbInput.TabIndex = 0;
            this.grbInput.TabStop = false;
            this.grbInput.Text = "#입력 정보";
            this.btnAdd.AccessibleDescription = "";
            this.btnAdd.BackColor = Color.FromArgb(0x6d, 70, 0x7b);
            this.btnAdd.ButtonColor = Color.FromArgb(0x6d, 70, 0x7b);
            this.btnAdd.ButtonDownColor = Color.FromArgb(0x6d, 60, 0x7b);
            this.btnAdd.ButtonText = "#추가";
            this.btnAdd.ButtonTextColor = Color.White;
            this.btnAdd.ButtonTextDownColor = Color.FromArgb(0x92, 0xcd, 0x19);
            this.btnAdd.Location = new Point(300, 100);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(90, 0x19);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnModify.AccessibleDescription = "";
            this.btnModify.BackColor = Color.FromArgb(0x6d, 70, 0x7b);
            this.btnModify.ButtonColor = Color.FromArgb(0x6d, 70, 0x7b);
            this.btnModify.ButtonDownColor = Color.FromArgb(0x6d, 60, 0x7b);
            this.btnModify.ButtonText = "#변경";
            this.btnModify.ButtonTextColor = Color.White;
            this.btnModify.ButtonTextDownColor = Color.FromArgb(0x92, 0xcd, 0x19);
            this.btnModify.Location = new Point(300, 0x83);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new Size(90, 0x19);
            this.btnModify.TabIndex = 0;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            this.btnDelete.AccessibleDescription = "";
            this.btnDelete.BackColor = Color.FromArgb(0x5c, 0x5c, 0x5c);
            this.btnDelete.ButtonColor = Color.FromArgb(0x5c, 0x5c, 0x5c);
            this.btnDelete.ButtonDownColor = Color.FromArgb(0x5c, 0x52, 0x5c);
            this.btnDelete.ButtonText = "#삭제";
            this.btnDelete.ButtonTextColor = Color.White;
            this.btnDelete.ButtonTextDownColor = Color.FromArgb(0x92, 0xcd, 0x19);
            this.btnDelete.Location = new Point(300, 0xa2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(90, 0x19);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lsvData);
            this.Controls.Add(this.grbInput);
            this.Font = new Font("굴림", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x81);
            this.Name = "ucRegDepartment";
            base.Size = new Size(400, 400);
            this.grbInput.ResumeLayout(false);
            this.grbInput.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Selecting a row copies its code and name into the input boxes, so modify and delete act
        /// on the selected code.
        /// </summary>
        private void lsvData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This event also fires when the selection is cleared, leaving no selected items.
            if (this.lsvData.SelectedItems.Count > 0)
            {
                // SubItems[0] is the row's own text, which is the code. SubItems[1] is the name
                // added in InitData or on add.
                this.txtCode.Text = this.lsvData.SelectedItems[0].SubItems[0].Text;
                this.txtName.Text = this.lsvData.SelectedItems[0].SubItems[1].Text;
            }
        }

        /// <summary>
        /// Invoked after each successful add, modify or delete, with the department code as the
        /// last argument.
        /// </summary>
        public delegate void UpdateDelegate(JOB clss, JOB type, string code);
    }


}
