using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using dravalix.datamodel;
using dravalix.presentation.view.employee;
using dravalix.presentation.view.user;
using Xunit;

namespace Dravalix.Tests
{
    /// <summary>
    /// The employee list (ucEmployee, MainFm's view of employees) with the fixture of
    /// EmployeeTests: registered employees are listed, found by name and deleted from the list.
    /// </summary>
    public partial class EmployeeTests
    {
        private static void Call(object owner, string method)
        {
            owner.GetType().GetMethod(method, Private).Invoke(owner, null);
        }

        [Fact]
        public void TheListShowsFindsAndDeletesEmployees()
        {
            ucEmployee view = new ucEmployee();
            view.CreateControl();
            view.InitControlText();
            view.InitData();
            ListView list = Field<ListView>(view, "lsvEmployee");

            // Registered as from the view's add button, whose form reports the new ID.
            InfoEmployeeFm add = NewEmployee("Employee Ten");
            int id = ID(add);
            add.onUpdate += (job, uid) => { if (job == JOB.ADD) view.InsertViewItemWithID(uid); };
            Save(add);
            add.Close();
            ListViewItem row = list.Items.Cast<ListViewItem>().Single(item => item.Name == id.ToString());
            Assert.Equal("Employee Ten", row.SubItems[2].Text);
            Assert.Equal("1", row.SubItems[14].Text);

            // The search dialog finds the employee by name and selects the row.
            Answering(() => Call(view, "FindEmployee"), dialog =>
            {
                Field<ComboBox>(dialog, "cbbFind").Text = "Employee Ten";
                Click(dialog, "btnFind_Click");
                ListView found = Field<ListView>(dialog, "lsvFind");
                found.Items[0].Selected = true;
                dialog.GetType().GetMethod("lsvFind_MouseClick", Private).Invoke(dialog, new object[] { dialog, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                dialog.Close();
            });
            Assert.Equal(new[] { row }, list.SelectedItems.Cast<ListViewItem>());

            // Delete: the checked row goes through DeleteConfirmFm and leaves the list.
            row.Checked = true;
            Answering(() => Click(view, "btnDelete_Click"), dialog =>
            {
                Click(dialog, "btnDelete_Click");
                dialog.Close();
            });
            Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), item => item.Name == id.ToString());
            Assert.Equal(0, Count("tUser", string.Format("where L_ID = {0}", id)));
        }
    }
}
