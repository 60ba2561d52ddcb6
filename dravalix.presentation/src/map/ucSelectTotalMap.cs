/*
 * Serves as the wizard's first page: the user picks a whole-map image file, the page shows it and
 * keeps its encoded bytes in ImgBuffer. WizardMapFm reads txtMapPath and ImgBuffer when moving
 * past this page to build the "****" map image. InitData preloads the saved "****" image from
 * SystemConfig if one exists.
 */
namespace dravalix.presentation.view.map
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Windows.Forms;
    using dravalix.common;
    using dravalix.datamodel;

    public class ucSelectTotalMap : UserControl, IBasicStyle
	{
		/// <summary>
		/// Encoded bytes of the selected image; null until a file is picked or a saved image is
		/// loaded.
		/// </summary>
		public byte[] ImgBuffer;
		private IContainer components;
		private Label lblSelect;
		private dravalix.controls.AeroButton btnSelect;
		public System.Windows.Forms.TextBox txtMapPath;
		public System.Windows.Forms.PictureBox picMap;

		public ucSelectTotalMap()
		{
			InitializeComponent();
		}

		public void InitControlText()
		{
			lblSelect.Text = MultiLanguage.GetText(MultiLanUnique.LC_IMAGE);
			btnSelect.Text = MultiLanguage.GetText(MultiLanUnique.LC_SELECT);
		}

		public void InitFont(Font font)
		{
		}


		/// <summary>
		/// If no "****" image is saved, the path, picture and buffer keep whatever they already
		/// held.
		/// </summary>
		public void InitData()
		{
			MapImage image = SystemConfig.MapImgs.GetMapImage("****");

			if (image == null)
				return;

			txtMapPath.Text = image.FileName;
			picMap.Image = image.FileImage;
			ImgBuffer = image.FileData;
		}


		public void Destroy()
		{
		}


		/// <summary>
		/// Opens a file dialog that starts on the JPEG filter, shows a redrawn copy of the chosen
		/// picture and encodes the source into ImgBuffer, with the file name's last three
		/// characters as the format. Example: "map.png" gives "png".
		/// </summary>
		private void btnSelect_Click(object sender, EventArgs e)
		{
			OpenFileDialog fDlg = new OpenFileDialog();
			fDlg.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png|GIF (*.gif)|*.gif";
			//1 -> bmp, 2 -> jpg , 3 -> png, 4 -> gif
			fDlg.FilterIndex = 2;

			if (fDlg.ShowDialog(this) == DialogResult.OK)
			{
				// Only the file name, not the full path, is shown, and next() later stores this
				// text as the image's FileName.
				txtMapPath.Text = fDlg.SafeFileName;

				FileStream stream = new FileStream(fDlg.FileName, FileMode.Open, FileAccess.Read);
				Bitmap source = new Bitmap(stream);
				// The picture box gets a copy drawn into a new bitmap, so it does not rely on the
				// source bitmap and stream that are closed below.
				Bitmap imgResult = new Bitmap(source.Width, source.Height);

				using (Graphics graphics = Graphics.FromImage(imgResult))
				{
					graphics.SmoothingMode = SmoothingMode.HighQuality;
					graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
					graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
					graphics.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height));
				}

				picMap.Image = imgResult;
				ImgBuffer = Common.ImageToByteArray(source, fDlg.SafeFileName.Remove(0, fDlg.SafeFileName.Length - 3));

				stream.Close();
				stream = null;
				source.Dispose();
				source = null;
			}

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{

			txtMapPath = new TextBox();
			lblSelect = new Label();
			picMap = new PictureBox();
			btnSelect = new dravalix.controls.AeroButton();
			((ISupportInitialize)picMap).BeginInit();
			base.SuspendLayout();
			this.txtMapPath.Enabled = false;
			this.txtMapPath.Location = new Point(225, 12);
			this.txtMapPath.Name = "txtMapPath";
			this.txtMapPath.Size = new Size(328, 21);
			this.txtMapPath.TabIndex = 0;
			this.lblSelect.AutoSize = true;
			this.lblSelect.Location = new Point(153, 16);
			this.lblSelect.Name = "lblSelect";
			this.lblSelect.Size = new Size(47, 12);
			this.lblSelect.TabIndex = 1;
			this.lblSelect.Text = "#이미지";
			this.picMap.Location = new Point(119, 45);
			this.picMap.Name = "picMap";
			this.picMap.Size = new Size(588, 435);
			this.picMap.SizeMode = PictureBoxSizeMode.StretchImage;
			this.picMap.TabIndex = 3;
			this.picMap.TabStop = false;
			this.btnSelect.BackColor = Color.FromArgb(208, 208, 208);
			this.btnSelect.ForeColor = Color.FromArgb(80, 80, 80);
			this.btnSelect.GlowColor = Color.FromArgb(255, 255, 255);
			this.btnSelect.InnerBorderColor = Color.FromArgb(255, 255, 255);
			this.btnSelect.Location = new Point(569, 10);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.OuterBorderColor = Color.FromArgb(160, 160, 160);
			this.btnSelect.ShineColor = Color.FromArgb(255, 255, 255);
			this.btnSelect.Size = new Size(75, 23);
			this.btnSelect.TabIndex = 2;
			this.btnSelect.Text = "#선택";
			this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
			base.AutoScaleMode = AutoScaleMode.None;
			base.BackColor = Color.White;
			base.Controls.Add(this.picMap);
			base.Controls.Add(this.btnSelect);
			base.Controls.Add(this.lblSelect);
			base.Controls.Add(this.txtMapPath);
			base.Name = "ucSelectTotalMap";
			base.Size = new Size(825, 490);
			((ISupportInitialize)this.picMap).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
        }
	}
}
