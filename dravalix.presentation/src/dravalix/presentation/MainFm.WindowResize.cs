/*
 * Lays out and moves a borderless main window whose edges are thin panels. MainFm_Resize places
 * pnlMain between the side, top and bottom panels, narrowing it when the slide tab is expanded,
 * and records the size in Global. The mouse handlers on the top panel drag the window. The edge
 * panels resize it: sidePanel_MouseDown stores which edge was pressed in m_rLoc, the MouseMove
 * handlers pass that to resize while the left button is held, and the MouseUp handlers release the
 * cursor clip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.view;
using dravalix.socket;

namespace dravalix.presentation
{
    public partial class MainFm : Form
    {
        /// <summary>
        /// Runs on every size change and recomputes all layout from the current panel sizes, so the
        /// result does not depend on the previous size.
        /// </summary>
        private void MainFm_Resize(object sender, EventArgs e)
        {
            // Keeps pnlMain's top-left corner at the inner corner of the frame, just right of
            // pnlLeft and below pnlTop.
            if (pnlMain.Location.X != pnlLeft.Width || pnlMain.Location.Y != pnlTop.Height)
            {
                pnlMain.Location = new Point(pnlLeft.Width, pnlTop.Height);
            }
            // Space left inside the frame. For example, a 1200 by 800 form with 5 pixel panels on
            // each side gives 1190 by 790.
            int theWidth = this.Width - (pnlLeft.Width + pnlRight.Width);
            int theHeight = this.Size.Height - (pnlTop.Height + pnlBottom.Height);

            //在隐藏工具栏的情况下
            if (SystemConfig.RemoteConfig.General.MenuCollapsed)
            {
                //主区域大小
                if (pnlMain.Width != theWidth || pnlMain.Height != theHeight)
                {
                    pnlMain.Size = new Size(theWidth, theHeight);
                }

                //工具栏大小
                if (m_slideTab != null)
                {
                    // When collapsed, the tab is placed at the form's right edge, which puts it
                    // outside the visible client area.
                    m_slideTab.Location = new Point(this.Width, 25);
                }
            }
            else
            {
                if (m_slideTab != null)
                {
                    // With the slide tab expanded, 220 pixels on the right are taken from pnlMain.
                    // In the example pnlMain becomes 970 wide, and the tab sits at x 980, its
                    // right edge at the form's right edge if it is 220 wide.
                    if (pnlMain.Width != theWidth - 220 || pnlMain.Height != theHeight)
                    {
                        pnlMain.Size = new Size(theWidth - 220, theHeight);
                    }

                    //工具栏大小
                    m_slideTab.Size = new Size(m_slideTab.Width, this.Size.Height - (pnlTop.Height + pnlBottom.Height));
                    // The tab's height repeats the theHeight formula, so it always matches
                    // pnlMain's height.
                    m_slideTab.Location = new Point(this.Width - 220, 25);
                }
                else
                {
                    if (pnlMain.Width != theWidth || pnlMain.Height != theHeight)
                    {
                        pnlMain.Size = new Size(theWidth, theHeight);
                    }
                }
            }

            //resizenesw
            pnlNesw.Location = new Point(0, this.Height - 3);
            //resizenwse
            pnlNwse.Location = new Point(this.Width - 3, this.Height - 3);

            //关闭图标框体
            if (m_showSlideMenu == true)
            {
                // An open slide menu is hidden whenever the window is resized, so it is never left
                // at a stale position.
                m_slideTab.SlideHide();
                m_showSlideMenu = false;
            }

            //记录当前主窗体的大小
            Global.MainFormSize = this.Size;

        }

        /// <summary>
        /// Moving the window also closes an open slide menu and publishes the new position.
        /// </summary>
        private void MainFm_Move(object sender, EventArgs e)
        {
            //关闭图标框体
            if (m_showSlideMenu == true)
            {
                m_slideTab.SlideHide();
                m_showSlideMenu = false;
            }

            //记录当前主窗体的位置
            Global.MainFormLocation = this.Location;
            //记录当前主窗体在屏幕的位置
            Global.MainFormLocationEx = this.Location;
        }

        /// <summary>
        /// Double-clicking the title area switches between maximized and normal.
        /// </summary>
        private void pnlTop_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
                this.WindowState = FormWindowState.Normal;
            else
                this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Stores the negated press point so that MouseMove can subtract it from the cursor
        /// position.
        /// </summary>
        private void pnlTop_MouseDown(object sender, MouseEventArgs e)
        {
            mouse_offset = new Point(-e.X, -e.Y);
        }

        /// <summary>
        /// Places the form so that the point that was grabbed stays under the cursor. For example,
        /// a press at (30, 10) with the cursor at screen (500, 300) moves the form to (470, 290).
        /// </summary>
        private void pnlTop_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouse_offset.X, mouse_offset.Y);
                Location = mousePos;
            }
        }

        /// <summary>
        /// Each MouseMove handler starts a resize only while the left button is down and the window
        /// is not maximized. The edge it uses comes from the last sidePanel_MouseDown.
        /// </summary>
        private void pnlLeft_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseButtons.ToString() == "Left" && this.WindowState != FormWindowState.Maximized)
            {
                resize(m_rLoc);
            }
        }

        private void pnlLeft_MouseUp(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
        }

        /// <summary>
        /// Records the start state of a resize and picks the edge from the name of the panel that
        /// was pressed. Names not listed leave m_rLoc unchanged.
        /// </summary>
        private void sidePanel_MouseDown(object sender, MouseEventArgs e)
        {
            m_loc = e.Location;
            m_theWidth = this.Width;
            m_pright = this.Right;
            m_pbottom = this.Bottom;

            // The MouseUp handlers release the clip.
            System.Windows.Forms.Cursor.Clip = Screen.FromControl(this).WorkingArea;
            try
            {
                // The cast throws if the sender is not a Panel. The empty catch then skips the
                // edge selection, and the clip set above stays in place until a MouseUp.
                Panel thePnl = (Panel)sender;

                switch (thePnl.Name)
                {
                    case "toppnl":
                        m_rLoc = ResizeLocation.top;
                        break;
                    case "pnlLeft":
                        m_rLoc = ResizeLocation.left;
                        break;
                    case "leftpnl2":
                        m_rLoc = ResizeLocation.left;
                        break;
                    case "pnlRight":
                        m_rLoc = ResizeLocation.right;
                        break;
                    case "rightpnl2":
                        m_rLoc = ResizeLocation.right;
                        break;
                    case "pnlBottom":
                        m_rLoc = ResizeLocation.bottom;
                        break;
                    case "bottompnl2":
                        m_rLoc = ResizeLocation.bottom;
                        break;
                    case "pnlNesw":
                        m_rLoc = ResizeLocation.bottomleft;
                        break;
                    case "pnlNwse":
                        m_rLoc = ResizeLocation.bottomright;
                        break;
                    default:
                        break;

                }
            }
            catch { }
        }

        /// <summary>
        /// Maps the edge to a hit-test code and hands it to the window through SendMessage, after
        /// releasing mouse capture, so that Windows' own border handling carries out the drag.
        /// </summary>
        private void resize(ResizeLocation e)
        {

            int lCode = -1;
            {//点击位置
                switch (e)
                {
                    case ResizeLocation.top:
                        {
                            lCode = HTTOP;
                            break;
                        }
                    case ResizeLocation.left:
                        {
                            lCode = HTLEFT;
                            break;
                        }
                    case ResizeLocation.right:
                        {
                            lCode = HTRIGHT;
                            break;
                        }
                    case ResizeLocation.bottom:
                        {
                            lCode = HTBOTTOM;
                            break;
                        }
                    case ResizeLocation.bottomleft:
                        {
                            lCode = 16;
                            break;
                        }
                    case ResizeLocation.bottomright:
                        {
                            lCode = HTBOTTOMRIGHT;
                            break;
                        }

                }
            }
            // The value -1 means no edge case matched, so no message is sent. The clip is cleared
            // here as well, because the drag from then on is no longer tracked by these panel
            // handlers.
            if (lCode != -1 && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                WinAPI.ReleaseCapture();
                WinAPI.SendMessage(this.Handle, 0xA1, lCode, 0);
                System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
            }
        }

        private void pnlRight_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseButtons.ToString() == "Left" && this.WindowState != FormWindowState.Maximized)
            {
                resize(m_rLoc);
            }
        }

        private void pnlRight_MouseUp(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
        }

        private void pnlBottom_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseButtons.ToString() == "Left" && this.WindowState != FormWindowState.Maximized)
            {
                resize(m_rLoc);
            }
        }

        private void pnlBottom_MouseUp(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
        }

        private void pnlNw_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseButtons.ToString() == "Left" && this.WindowState != FormWindowState.Maximized)
            {
                resize(m_rLoc);
            }
        }

        private void pnlNw_MouseUp(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
        }

        private void pnlSwresize_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseButtons.ToString() == "Left" && this.WindowState != FormWindowState.Maximized)
            {
                resize(m_rLoc);
            }
        }

        private void pnlSwresize_MouseUp(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
        }

        /// <summary>
        /// Paints a separator between pnlMain and the expanded slide tab only while the menu is not
        /// collapsed.
        /// </summary>
        private void MainFm_Paint(object sender, PaintEventArgs e)
        {
            //给左侧菜单区 和 右侧主区域中间加一根线
            if (!SystemConfig.RemoteConfig.General.MenuCollapsed)
            {
                Pen p = new Pen(Color.FromArgb(43, 46, 55), 3);
                // The line is drawn at Width minus 222, just inside the 220 pixel strip reserved
                // for the tab. It is 3 pixels thick and runs from below pnlTop to the bottom of
                // the form.
                e.Graphics.DrawLine(p, new Point(this.Width - 222, pnlTop.Height), new Point(this.Width - 222,
                    this.Height));
            }
        }
    }
}
