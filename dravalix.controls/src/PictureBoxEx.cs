/*
 * A PictureBox that works as an image button: it swaps its BackgroundImage among four user-set
 * images as the mouse enters, presses, releases and leaves, and shows text in a child label. The
 * label fills the control, so its mouse events are passed on. Enter and leave go through
 * OnMouseEnter and OnMouseLeave, down and up go straight to the same image-swap handlers, and a
 * label click raises this control's Click. Text, Font and ButtonText write through to the label at
 * once, while ButtonTextColor and ButtonTextAlign reach it only when the control is resized.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace dravalix.controls
{
    public class PictureBoxEx : PictureBox
    {
        /// <summary>
        /// Docked to fill the whole control, so it covers the picture and receives most mouse
        /// input.
        /// </summary>
        private Label m_label;

        [Description("Button Enter Image"), Category("PictureBoxEx")]
        public Image ButtonEnter { get; set; }

        [Description("Button Down Image"), Category("PictureBoxEx")]
        public Image ButtonDown { get; set; }

        [Description("Button Up Image"), Category("PictureBoxEx")]
        public Image ButtonUp { get; set; }

        [Description("Button Leave Image"), Category("PictureBoxEx")]
        public Image ButtonLeave { get; set; }

        [Description("ButtonText Text"), Category("PictureBoxEx")]
        public string ButtonText
        {
            get
            {
                return m_label.Text;
            }
            set
            {
                m_label.Text = value;
            }
        }
        /// <summary>
        /// The label's font is kept in step with this control's font on every set.
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                m_label.Font = value;
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                m_label.Text = value;
            }
        }
        [Description("ButtonText Text Size"), Category("PictureBoxEx")]
        public float ButtonTextSize { get; set; }
        [Description("ButtonText Text Color"), Category("PictureBoxEx")]
        public Color ButtonTextColor { get; set; }
        [Description("ButtonText Text TextAlign"), Category("PictureBoxEx")]
        public ContentAlignment ButtonTextAlign { get; set; }


        public PictureBoxEx()
        {
            InitializeComponent();
            this.MouseEnter += new EventHandler(event_MouseEnter);
            this.MouseDown += new MouseEventHandler(event_MouseDown);
            this.MouseUp += new MouseEventHandler(event_MouseUp);
            this.MouseLeave += new EventHandler(event_MouseLeave);
            // The auto-property starts at 0, so this always sets it to 1.
            if (ButtonTextSize < 1)
            {
                ButtonTextSize = 1;
            }
            // The label already starts MiddleCenter; a new value here reaches it only on the next
            // Resize.
            ButtonTextAlign = ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Creates m_label, which the ButtonText, Text and Font accessors dereference, so the
        /// constructor calls this first.
        /// </summary>
        void InitializeComponent()
        {
            this.m_label = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // m_label
            // 
            this.m_label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_label.Location = new System.Drawing.Point(0, 0);
            this.m_label.Name = "m_label";
            this.m_label.Size = new System.Drawing.Size(100, 50);
            this.m_label.TabIndex = 0;
            this.m_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_label.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_label_MouseClick);
            this.m_label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.event_MouseDown);
            this.m_label.MouseEnter += new System.EventHandler(this.m_label_MouseEnter);
            this.m_label.MouseLeave += new System.EventHandler(this.m_label_MouseLeave);
            this.m_label.MouseUp += new System.Windows.Forms.MouseEventHandler(this.event_MouseUp);
            // 
            // PictureBoxEx
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.m_label);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RefreshPictureBox_Paint);
            this.Resize += new System.EventHandler(this.RefreshPictureBox_Resize);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each swap handler keeps the current image when its own image is null; with only
        /// ButtonDown and ButtonUp set, hovering changes nothing.
        /// </summary>
        private void event_MouseDown(object sender, MouseEventArgs e)
        {
            if (ButtonDown != null)
            {
                this.BackgroundImage = ButtonDown;
            }
        }

        private void event_MouseUp(object sender, MouseEventArgs e)
        {
            if (ButtonUp != null)
            {
                this.BackgroundImage = ButtonUp;
            }
        }

        private void event_MouseEnter(object sender, EventArgs e)
        {
            if (ButtonEnter != null)
            {
                this.BackgroundImage = ButtonEnter;
            }
        }

        private void event_MouseLeave(object sender, EventArgs e)
        {
            if (ButtonLeave != null)
            {
                this.BackgroundImage = ButtonLeave;
            }
        }

        private void m_label_MouseEnter(object sender, EventArgs e)
        {
            // Raising MouseEnter here runs event_MouseEnter, so hovering over the label still
            // swaps the image.
            this.OnMouseEnter(e);
        }
        private void m_label_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }


        private void RefreshPictureBox_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Changing ButtonTextColor alone shows nothing until the control is resized; reassigning
        /// ButtonText reads the label's own text back.
        /// </summary>
        private void RefreshPictureBox_Resize(object sender, EventArgs e)
        {
            m_label.ForeColor = this.ButtonTextColor;
            m_label.Text = ButtonText;
            m_label.TextAlign = ButtonTextAlign;
        }

        private void m_label_MouseClick(object sender, MouseEventArgs e)
        {
            this.OnClick(new EventArgs());
        }

        /// <summary>
        /// Raises Click with no mouse input, the same way a label click does.
        /// </summary>
        public void PerformClick()
        {
            this.OnClick(new EventArgs());
        }
    }

}
