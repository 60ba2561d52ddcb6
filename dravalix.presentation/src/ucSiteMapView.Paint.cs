/*
 * Draws short diagonal connector lines on the site map panel, each pointing at the top-left corner
 * of one of the navigation buttons. Clicking the enter picture reuses the search box's key
 * handler. Disposing releases the designer's component container before the base control.
 */
using System.Drawing;
using System.Windows.Forms;
using dravalix.controls;
using System.Data.OleDb;

namespace dravalix.presentation.view
{
    /// <summary>
    /// 站点地图
    /// </summary>
    public partial class ucSiteMapView : UserControl , IBasicStyle
    {


        private void pnlSiteMap_Paint(object sender, PaintEventArgs e)
        {
            // One pen in the blue line color is shared by all nine connector lines.
            Pen p = new Pen(Color.FromArgb(2, 115, 181));
            // Each line runs from 30 px left and 20 px above a button's Location to 5 px left and
            // 5 px above it. For example, a button at (100, 50) gets a line from (70, 30) to (95,
            // 45). The lines are computed from live button positions, so moving a button in the
            // designer moves its line too.
            e.Graphics.DrawLine(p, new Point(this.btnMonitor.Location.X - 30, this.btnMonitor.Location.Y - 20),
                                    new Point(this.btnMonitor.Location.X - 5, this.btnMonitor.Location.Y - 5));
            e.Graphics.DrawLine(p, new Point(this.btnTerminal.Location.X - 30, this.btnTerminal.Location.Y - 20),
                                    new Point(this.btnTerminal.Location.X - 5, this.btnTerminal.Location.Y - 5));
            e.Graphics.DrawLine(p, new Point(this.btnEmployee.Location.X - 30, this.btnEmployee.Location.Y - 20),
                                   new Point(this.btnEmployee.Location.X - 5, this.btnEmployee.Location.Y - 5));
            e.Graphics.DrawLine(p, new Point(this.btnVisitor.Location.X - 30, this.btnVisitor.Location.Y - 20),
                                   new Point(this.btnVisitor.Location.X - 5, this.btnVisitor.Location.Y - 5));
            e.Graphics.DrawLine(p, new Point(this.btnBlacklist.Location.X - 30, this.btnBlacklist.Location.Y - 20),
                                   new Point(this.btnBlacklist.Location.X - 5, this.btnBlacklist.Location.Y - 5));
            e.Graphics.DrawLine(p, new Point(this.btnAccess.Location.X - 30, this.btnAccess.Location.Y - 20),
                                   new Point(this.btnAccess.Location.X - 5, this.btnAccess.Location.Y - 5));
            e.Graphics.DrawLine(p, new Point(this.btnMap.Location.X - 30, this.btnMap.Location.Y - 20),
                                   new Point(this.btnMap.Location.X - 5, this.btnMap.Location.Y - 5));
            e.Graphics.DrawLine(p, new Point(this.btnTNA.Location.X - 30, this.btnTNA.Location.Y - 20),
                                   new Point(this.btnTNA.Location.X - 5, this.btnTNA.Location.Y - 5));
            e.Graphics.DrawLine(p, new Point(this.btnMeal.Location.X - 30, this.btnMeal.Location.Y - 20),
                                   new Point(this.btnMeal.Location.X - 5, this.btnMeal.Location.Y - 5));
        }

        private void picEnter_MouseClick(object sender, MouseEventArgs e)
        {
            // Sends the carriage-return character that an Enter key press produces, so clicking
            // the picture goes through the same handler as typing in the search box.
            this.txtSearch_KeyPress(this, new KeyPressEventArgs('\r'));
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container may be null, so it is only disposed when it
            // exists and disposal is explicit.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call still runs during finalization so the control releases its own handle.
            base.Dispose(disposing);
        }
    }
}
