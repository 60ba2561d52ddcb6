/*
 * A TableLayoutPanel with double buffering turned on, plus a component container released on
 * dispose.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace dravalix.controls
{
    public class TableLayoutPanelEx : System.Windows.Forms.TableLayoutPanel
    {
        private System.ComponentModel.IContainer components;

        public TableLayoutPanelEx()
        {
            InitializeComponent();
            // Background erasing is folded into WM_PAINT and painting goes through an off-screen
            // buffer; UpdateStyles pushes the new styles to the window.
            SetStyle(ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
