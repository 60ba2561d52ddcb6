/*
 * Shows the work shift codes from SystemConfig.WorkShiftInfo in a two-column details list, with
 * the code in the first column and the name in the second. The constructor only builds the
 * controls. The list is filled in the Load handler, so it reflects the shift data as it stands
 * when the form is shown. InitControlText replaces the placeholder captions with localized text.
 */
using dravalix.presentation.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view.work
{
	public class SelectShiftFm : BasicStyleFm
	{
		private IContainer components;

		/// <summary>
		/// Anchored on all four sides, so the list grows and shrinks with the form.
		/// </summary>
		private ListView lsvData;

		private ColumnHeader col_code;

		private ColumnHeader col_name;
		#region designer
		 

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lsvData = new System.Windows.Forms.ListView();
			this.col_code = new System.Windows.Forms.ColumnHeader();
			this.col_name = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// lsvData
			// 
			this.lsvData.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
			this.lsvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_code,
            this.col_name});
			this.lsvData.Location = new System.Drawing.Point(4, 27);
			this.lsvData.Name = "lsvData";
			this.lsvData.Size = new System.Drawing.Size(243, 361);
			this.lsvData.TabIndex = 0;
			this.lsvData.UseCompatibleStateImageBehavior = false;
			this.lsvData.View = System.Windows.Forms.View.Details;
			this.lsvData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lsvData_MouseClick);
			// 
			// col_code
			// 
			this.col_code.Text = "#code";
			this.col_code.Width = 91;
			// 
			// col_name
			// 
			this.col_name.Text = "#name";
			this.col_name.Width = 147;
			// 
			// SelectShiftFm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(251, 392);
			this.Controls.Add(this.lsvData);
			this.Font = new System.Drawing.Font("굴림", 9F);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Name = "SelectShiftFm";
			this.Text = "SelectShiftFm";
			this.Load += new System.EventHandler(this.SelectShiftFm_Load);
			this.Controls.SetChildIndex(this.lsvData, 0);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// The list stays empty here. InitializeComponent wires Load to SelectShiftFm_Load, which
		/// fills it.
		/// </summary>
		public SelectShiftFm()
		{
			this.InitializeComponent();
		}

		private void SelectShiftFm_Load(object sender, EventArgs e)
		{
			this.lsvData.Items.Clear();
			// The list is cleared and refilled on every load, with the code as the item text and
			// the name as its subitem.
			foreach (CodeName current in SystemConfig.WorkShiftInfo.GetCodeNames())
			{
				ListViewItem listViewItem = new ListViewItem(current.Code);
				listViewItem.SubItems.Add(current.Name);
				this.lsvData.Items.Add(listViewItem);
			}
		}

		/// <summary>
		/// Column captions are replaced with localized text. Only the name caption shares its text
		/// with the employee dialog.
		/// </summary>
		public override void InitControlText()
		{
			base.InitControlText();
			this.Text = MultiLanguage.GetText(MultiLanUnique.UID_10323);
			this.col_code.Text = MultiLanguage.GetText(MultiLanUnique.UID_10322);
			this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.UID_1330);
		}

		public override void InitFont()
		{
			base.InitFont();
		}

		private void lsvData_MouseClick(object sender, MouseEventArgs e)
		{
			int count = this.lsvData.SelectedItems.Count;
		}
	}
}
