/*
 * Shows a borderless, topmost, slightly transparent wait window with a spinner and a status line,
 * centred over either the main form or a parent dialog. The public members route their work to the
 * form's own UI thread through SafeInvoke, so another thread can change the text, show the form or
 * close it. OnShown raises onShow once the window is visible. A one-minute timer then reveals a
 * close picture so the user can dismiss a wait that never ends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;

namespace dravalix.presentation.view
{
    public partial class LoadingFm : Form
    {
        public delegate void ShowDelegate();
        /// <summary>
        /// Raised from OnShown after the base handler runs, so subscribers learn the window is
        /// actually on screen.
        /// </summary>
        public event ShowDelegate onShow;

        /// <summary>
        /// Read only in Load, so it must be set before the form is shown; false centres over the
        /// main form, true over the parent dialog.
        /// </summary>
        public bool m_bParentFm = false;
        public LoadingFm()
        {
            InitializeComponent();
            loadingCircle1.Active = true;
            loadingCircle1.InnerCircleRadius = 10;
            loadingCircle1.OuterCircleRadius = 15;
            loadingCircle1.SpokeThickness = 3;
            try
            {
                // Clips the window to a rectangle with corners of radius 5; if this fails, the
                // window stays rectangular.
                this.Region = System.Drawing.Region.FromHrgn(WinAPI.CreateRoundRectRgn(0, 0, this.Width, this.Height, 5, 5));
            }
            catch { }
        }

        private void LoadingFm_Load(object sender, EventArgs e)
        {
            int right = 0, bottom = 0;
            if (!(m_bParentFm))
            {
                right = Global.MainFormLocationEx.X + Global.MainFormSize.Width;
                bottom = Global.MainFormLocationEx.Y + Global.MainFormSize.Height;
            }
            else
            {
                right = Global.ParentDlgPoint.X + Global.ParentDlgSize.Width;
                bottom = Global.ParentDlgPoint.Y + Global.ParentDlgSize.Height;
            }

            // Equals host left plus half the host width minus half this form's width, using
            // integer division; with the host at X=100 and width 800, and this width 338, right is
            // 900 and x is 900-400-169=331, centred on 500.
            int x = right - (m_bParentFm ? Global.ParentDlgSize.Width : Global.MainFormSize.Width) / 2 - this.Width / 2;
            int y = bottom - (m_bParentFm ? Global.ParentDlgSize.Height : Global.MainFormSize.Height) / 2 - this.Height / 2;
            this.Location = new Point(x, y);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (onShow != null)
                onShow();
        }


        public string StatusMsg
        {
            get { return lblMsg.Text; }
            set
            {
                this.SafeInvoke<LoadingFm, string>(l =>
                {
                    return this.lblMsg.Text = value;
                });
            }
        }



        public void SetMessage(string msg, int cCount,int tCount)
        {          
            this.SafeInvoke<LoadingFm>(l =>
            {
                string m = "";
                // A positive cCount appends a counter, so ("Copy",3,10) shows "Copy 3/10"; a zero
                // count shows the message alone.
                if (cCount > 0)
                    m = String.Format("{0} {1}/{2}", msg, cCount, tCount);
                else
                    m = msg;
                this.lblMsg.Text = m;
                this.Text = m;
            });
            // With a total, the taskbar shows cCount out of tCount and clears once they are equal;
            // without one, progress is cleared.
            if (tCount > 0)
            {
                TaskbarProgress.SetValue(this.Handle,cCount,tCount);
                TaskbarProgress.SetState(this.Handle, TaskbarProgress.TaskbarStates.Normal);
                if (cCount == tCount)
                    TaskbarProgress.SetState(this.Handle, TaskbarProgress.TaskbarStates.NoProgress);
            }
            else
                TaskbarProgress.SetState(this.Handle, TaskbarProgress.TaskbarStates.NoProgress);
        }
        
        public void InvokeShow()
        {
            this.SafeInvoke<LoadingFm, DialogResult>(l =>
                                         {
                                             // ShowDialog blocks the thread that runs it until the
                                             // form closes.
                                             return this.ShowDialog();
                                         });


        }

        public void CloseWnd()
        {
            this.SafeInvoke<LoadingFm>(l =>
            {
                this.Close();
            });

        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void stopTimer_Tick(object sender, EventArgs e)
        {
            // The timer is enabled at design time with a 60000 ms interval.
            picClose.Visible = true;
        }

    }
}
