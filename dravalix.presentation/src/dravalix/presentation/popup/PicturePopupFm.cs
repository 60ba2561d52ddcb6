/*
 * Shows a borderless popup with an event picture, the user's stored picture, and the terminal ID,
 * user ID, name and event time. The constructor or the properties supply the data. Load reads the
 * event picture from DataBuff and the stored picture from the database, and RegPictureMain decides
 * which picture box gets which. UpdateInfo and UpdatePicture refresh a popup that is already
 * loaded. closeTimer closes the form after a configured number of one-second ticks, and FormClosed
 * raises onClose. The context menu saves picLogPicture's image as the user's stored picture,
 * inserting or updating the iUserPicture record.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using System.Runtime.InteropServices;

using dravalix.common;
using dravalix.datamodel;

using dravalix.socket;
using dravalix.socket.client;
using dravalix.presentation.Properties;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace dravalix.presentation.popup
{
    public partial class PicturePopupFm : Form
    {
        public int TID { get; set; }
        public int UID { get; set; }
        /// <summary>
        /// This property hides the inherited control Name, which is why the designer assigns
        /// base.Name. It holds the person's name for txtName; when it is empty, the name is looked
        /// up by UID.
        /// </summary>
        public string Name { get; set; }
        public string Unique { get; set; }
        public string UserMessage { get; set; }

        /// <summary>
        /// Shown as the title text and copied into the hidden lblDate.
        /// </summary>
        public string EventTime { get; set; }

        /// <summary>
        /// Layout: bytes 4..7 hold an Int32 image length, read by BitConverter in platform byte
        /// order, and the image bytes start at offset 8. ctmRegPicture_Click writes this same
        /// layout.
        /// </summary>
        public byte[] DataBuff { get; set; }

        /// <summary>
        /// Holds the negated grab point in form coordinates. Adding it to the screen cursor
        /// position gives the new form Location, so the grabbed point stays under the cursor.
        /// </summary>
        private Point mouse_offset;

        /// <summary>
        /// Applied only in Load, so they must be assigned before the form is shown.
        /// </summary>
        public Point PopLocation;
        public Size PopSize;
        /// <summary>
        /// Counts closeTimer ticks at 1000 ms each, so it is roughly the number of seconds since
        /// the timer started.
        /// </summary>
        private int nStartInterval;
        
        /// <summary>
        /// Read by the four border Paint handlers. Changing it does not invalidate the panels, so a
        /// new colour appears at their next repaint.
        /// </summary>
        private Color m_PopupColor;
        private Color m_latestPopupColor = Color.FromArgb(156, 67, 173);
        private Color m_lastPopupColor = Color.FromArgb(109, 90, 123);

        /// <summary>
        /// Set to true only by the parameterized constructor, so only those popups appear without
        /// taking focus.
        /// </summary>
        private bool showWithoutActivation;

        /// <summary>
        /// TID, UID, Name, EventTime, DataBuff, PopLocation and PopSize must be assigned before
        /// Show, because Load reads them.
        /// </summary>
        public PicturePopupFm()
        {
            InitializeComponent();

            this.lblTID.Text = MultiLanguage.GetText(MultiLanUnique.PopLoginFmTID);
            this.lblUID.Text = MultiLanguage.GetText(MultiLanUnique.PopLoginFmUID);
            this.lblName.Text = MultiLanguage.GetText(MultiLanUnique.PopLoginFmName);
            closeTimer.Start();
        }

        /// <summary>
        /// Unique and UserMessage are left unset here.
        /// </summary>
        public PicturePopupFm(int tid, int uid, string name, string date, byte[] dataBuff)
        {
            InitializeComponent();

            this.lblTID.Text = MultiLanguage.GetText(MultiLanUnique.PopLoginFmTID);
            this.lblUID.Text = MultiLanguage.GetText(MultiLanUnique.PopLoginFmUID);
            this.lblName.Text = MultiLanguage.GetText(MultiLanUnique.PopLoginFmName);

            this.TID = tid;
            this.UID = uid;
            this.Name = name;

            this.EventTime = date;
            this.DataBuff = dataBuff;
            closeTimer.Start();
            this.showWithoutActivation = true;
        }

        /// <summary>
        /// PopupSize 1 gives 10 pt, 2 gives 12 pt, and any other value gives 8 pt. The single Font
        /// object is shared by all the info labels and the button.
        /// </summary>
        private void PicturePopupFm_Load(object sender, EventArgs e)
        {
            Font postfix;
            if (SystemConfig.RemoteConfig.PicturePopup.PopupSize == 1)
            {
                postfix = new Font(dravalix.datamodel.SystemConfig.RemoteConfig.General.FontName, 10, FontStyle.Bold);
            }
            else if (SystemConfig.RemoteConfig.PicturePopup.PopupSize == 2)
            {
                postfix = new Font(dravalix.datamodel.SystemConfig.RemoteConfig.General.FontName, 12, FontStyle.Bold);
            }
            else
            {
                postfix = new Font(dravalix.datamodel.SystemConfig.RemoteConfig.General.FontName, 8, FontStyle.Bold);
            }
            this.lblTID.Font = postfix;
            this.txtTID.Font = postfix;
            this.lblUID.Font = postfix;
            this.txtUID.Font = postfix;
            this.lblName.Font = postfix;
            this.txtName.Font = postfix;
            this.btnClose.Font = postfix;
            // Resets the colour at load, so an UpdateColor call made before Show is overwritten.
            m_PopupColor = m_latestPopupColor;
            btnClose.Text = MultiLanguage.GetText(MultiLanUnique.DFClose);
            this.Location = PopLocation;
            this.Size = PopSize;

            byte[] fieldLen = new byte[4];
            int len = 0;
            byte[] data;
            int i = 0;

            // Worked example: if bytes 4..7 decode to 4096, then DataBuff[8..4103] are copied out.
            // IsPictureBuffer has already checked that 8 + len does not exceed the buffer length,
            // so the copy stays in range.
            if (IsPictureBuffer(this.DataBuff))
            {
                for (i = 0; i < 4; i++)
                {
                    fieldLen[i] = DataBuff[i + 4];
                }

                len = BitConverter.ToInt32(fieldLen, 0);

                data = new byte[len];

                for (i = 0; i < data.Length; i++)
                {
                    data[i] = DataBuff[i + 8];
                }
                // If the bytes cannot be decoded, the exception is swallowed and the box keeps its
                // designer image (none). The MemoryStream stays open, which GDI+ requires for the
                // Bitmap's lifetime.
                try
                {
                    MemoryStream ms = new MemoryStream(data);
                    Image img = new Bitmap(ms);
                    // With RegPictureMain true, the event picture goes to the small pictureBox2
                    // and the stored picture to the large picLogPicture; otherwise they swap
                    // places.
                    if (dravalix.datamodel.SystemConfig.RemoteConfig.PicturePopup.RegPictureMain)
                    {
                        this.pictureBox2.Image = img;
                    }
                    else
                    {
                        this.picLogPicture.Image = img;
                    }
                }
                catch { }
            }


            // The stored picture record for this UID uses the same 8-byte header layout as
            // DataBuff.
            DBFunction dbFunction = new DBFunction();

            UserPicture userPic = dbFunction.GetUserPictuer(this.UID);
            
            if (userPic != null && IsPictureBuffer(userPic.Picture))
            {
                i = 0;

                fieldLen = new byte[4]; ;
                for (i = 0; i < 4; i++)
                {
                    fieldLen[i] = userPic.Picture[i + 4];
                }

                len = BitConverter.ToInt32(fieldLen, 0);

                data = new byte[len];

                for (i = 0; i < data.Length; i++)
                {
                    data[i] = userPic.Picture[i + 8];
                }
                try
                {
                    MemoryStream ms = new MemoryStream(data);
                    Image img = new Bitmap(ms);
                    if (dravalix.datamodel.SystemConfig.RemoteConfig.PicturePopup.RegPictureMain)
                    {
                        this.picLogPicture.Image = img;
                    }
                    else
                    {
                        this.pictureBox2.Image = img;
                    }
                }
                catch { }
            }

            // Pads to tidCipher digits. For example, TID 7 with tidCipher 4 gives "0007"; longer
            // numbers are left unchanged.
            this.txtTID.Text = this.TID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
            // A UID of 0 or below is masked as "****" instead of being padded.
            this.txtUID.Text = this.UID < 1 ? "****" : this.UID.ToString().PadLeft(dravalix.datamodel.SystemConfig.ServerConfig.uidCipher, '0');
            // A non-empty Name wins. Otherwise the user list is searched by UID, and an unknown
            // UID leaves the field blank.
            if (string.IsNullOrEmpty(this.Name))
            {
                User u = dravalix.datamodel.SystemConfig.UserInfo.GetUser(this.UID);
                if (u != null)
                {
                    this.txtName.Text = u.Name;
                }
                else
                {
                    this.txtName.Text = "";
                }
            }
            else
            {
                this.txtName.Text = this.Name;
            }
            this.lblDate.Text = this.EventTime;

            this.lblTitle.Text = this.EventTime;   
        }

        /// <summary>
        /// Clears both boxes first, then reloads only the stored picture, so any event picture
        /// shown disappears until UpdatePicture supplies it again. Call this after changing TID,
        /// UID, Name or EventTime on a popup that is already loaded.
        /// </summary>
        public void UpdateInfo()
        {
            byte[] fieldLen = new byte[4];
            int len = 0;
            byte[] data;

            int i = 0;

            this.picLogPicture.Image = null;
            this.pictureBox2.Image = null;

            DBFunction dbFunction = new DBFunction();
            UserPicture userPic = dbFunction.GetUserPictuer(this.UID);

            if (userPic != null && IsPictureBuffer(userPic.Picture))
            {
                i = 0;
                fieldLen = new byte[4]; ;
                for (i = 0; i < 4; i++)
                {
                    fieldLen[i] = userPic.Picture[i + 4];
                }

                len = BitConverter.ToInt32(fieldLen, 0);

                data = new byte[len];

                for (i = 0; i < data.Length; i++)
                {
                    data[i] = userPic.Picture[i + 8];
                }
                try
                {
                    MemoryStream ms = new MemoryStream(data);
                    Image img = new Bitmap(ms);
                    if (dravalix.datamodel.SystemConfig.RemoteConfig.PicturePopup.RegPictureMain)
                    {
                        this.picLogPicture.Image = img;
                    }
                    else
                    {
                        this.pictureBox2.Image = img;
                    }
                }
                catch { }
            }
            else
            {
                // Both boxes were already cleared above, so this branch leaves the stored-picture
                // box empty.
                if (dravalix.datamodel.SystemConfig.RemoteConfig.PicturePopup.RegPictureMain)
                {
                    this.picLogPicture.Image = null;
                }
                else
                {
                    this.pictureBox2.Image = null;
                }
            }

            this.txtTID.Text = this.TID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
            this.txtUID.Text = this.UID < 1 ? "****" : this.UID.ToString().PadLeft(dravalix.datamodel.SystemConfig.ServerConfig.uidCipher, '0');
            if (string.IsNullOrEmpty(this.Name))
            {
                User u = dravalix.datamodel.SystemConfig.UserInfo.GetUser(this.UID);
                if (u != null)
                {
                    this.txtName.Text = u.Name;
                }
                else
                {
                    this.txtName.Text = "";
                }
            }
            else
            {
                this.txtName.Text = this.Name;
            }
            this.lblDate.Text = this.EventTime;
            this.lblTitle.Text = this.EventTime;               
        }

        /// <summary>
        /// Replaces DataBuff and redraws only the event-picture box. A null argument changes
        /// nothing. A buffer that fails IsPictureBuffer is still stored, but both images are left
        /// as they were.
        /// </summary>
        public void UpdatePicture(byte[] dataBuff)
        {
            if (dataBuff == null)
                return;
            //解析出数据到对话框图片
            this.DataBuff = dataBuff;
            byte[] fieldLen = new byte[4];
            int len = 0;
            byte[] data;
            int i = 0;

            if (IsPictureBuffer(this.DataBuff))
            {
                for (i = 0; i < 4; i++)
                {
                    fieldLen[i] = DataBuff[i + 4];
                }

                len = BitConverter.ToInt32(fieldLen, 0);

                data = new byte[len];

                for (i = 0; i < data.Length; i++)
                {
                    data[i] = DataBuff[i + 8];
                }
                try
                {
                    MemoryStream ms = new MemoryStream(data);
                    Image img = new Bitmap(ms);
                    if (dravalix.datamodel.SystemConfig.RemoteConfig.PicturePopup.RegPictureMain)
                    {
                        this.pictureBox2.Image = img;
                    }
                    else
                    {
                        this.picLogPicture.Image = img;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Accepts a buffer only if it has the 8-byte header and the declared length fits after it.
        /// For example, a 100-byte buffer passes with length 92 but fails with 93 or with any
        /// negative value. Bytes 0..3 are not examined.
        /// </summary>
        private static bool IsPictureBuffer(byte[] buff)
        {
            if (buff == null || buff.Length < 8)
                return false;

            int len = BitConverter.ToInt32(buff, 4);
            return len >= 0 && len <= buff.Length - 8;
        }

        /// <summary>
        /// Lets the caller mark a popup as the newest (latest colour) or an older one (last
        /// colour).
        /// </summary>
        public void UpdateColor(bool isLatest)
        {
            if (isLatest)
            {
                this.m_PopupColor = m_latestPopupColor;
                return;
            }

            this.m_PopupColor = m_lastPopupColor;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs whether the form is closed by the button, the timer or any other route. It stops
        /// the timer so no further Tick calls Close on a closed form, then notifies subscribers.
        /// </summary>
        private void PicturePopupFm_FormClosed(object sender, FormClosedEventArgs e)
        {
            closeTimer.Stop();

            if (onClose != null)
                onClose(this);
        }

        /// <summary>
        /// Subscribers receive the closing popup itself.
        /// </summary>
        public delegate void CloseDelegate(PicturePopupFm obj);
        public event CloseDelegate onClose;

        /// <summary>
        /// Closes once the count exceeds CloseTime. For example, with CloseTime 5 the form closes
        /// on the sixth tick, about six seconds in. Counting starts when the constructor enables
        /// the timer, not when the form is shown.
        /// </summary>
        private void closeTimer_Tick(object sender, EventArgs e)
        {
            nStartInterval++;

            if (nStartInterval > SystemConfig.RemoteConfig.PicturePopup.CloseTime)
            {
                this.Close();
            }
        }

        /// <summary>
        /// WinForms reads this when the form is shown; true keeps the popup from stealing focus
        /// from the active window.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get
            {
                return showWithoutActivation;
            }
        }

        /// <summary>
        /// Draws 4-pixel bands in m_PopupColor along the title panel's top, left and right edges.
        /// Together with the other three panels, this forms a coloured frame around the form.
        /// </summary>
        private void pnlTitle_Paint(object sender, PaintEventArgs e)
        {
            Brush b = new SolidBrush(m_PopupColor);
            e.Graphics.FillRectangle(b, new Rectangle(
                0, 0, pnlTitle.Width, 4));

            e.Graphics.FillRectangle(b, new Rectangle(
                       0, 0, 4, pnlTitle.Height));

            e.Graphics.FillRectangle(b, new Rectangle(
                       pnlTitle.Width - 4, 0,
                       pnlTitle.Width, pnlTitle.Height));
        }

        /// <summary>
        /// Left border strip: a 4-pixel band on its left edge and its bottom 4 rows, meeting the
        /// bottom strip's band.
        /// </summary>
        private void pnlLeft_Paint(object sender, PaintEventArgs e)
        {
            Brush b = new SolidBrush(m_PopupColor);
            e.Graphics.FillRectangle(b, new Rectangle(
              0, 0,
              4, pnlLeft.Height));

            e.Graphics.FillRectangle(b, new Rectangle(
                       0, pnlLeft.Height-4,
                       pnlLeft.Width, pnlLeft.Height));
        }

        /// <summary>
        /// Bottom strip: only its lowest 4 rows are filled.
        /// </summary>
        private void pnlBottom_Paint(object sender, PaintEventArgs e)
        {
            Brush b = new SolidBrush(m_PopupColor);

            e.Graphics.FillRectangle(b, new Rectangle(
                      0, pnlBottom.Height - 4,
                      pnlBottom.Width, pnlBottom.Height));
        }

        /// <summary>
        /// Right border strip: a 4-pixel band on its right edge plus its bottom 4 rows.
        /// </summary>
        private void pnlRight_Paint(object sender, PaintEventArgs e)
        {
            Brush b = new SolidBrush(m_PopupColor);
            e.Graphics.FillRectangle(b, new Rectangle(
                      pnlRight.Width - 4, 0,
                      pnlRight.Width, pnlRight.Height));

            e.Graphics.FillRectangle(b, new Rectangle(
                       0, pnlRight.Height - 4,
                       pnlRight.Width, pnlRight.Height));
        }

        /// <summary>
        /// Used for the form and the title panel, whose client origins coincide with the form's.
        /// For example, a click at (30,10) stores (-30,-10).
        /// </summary>
        private void PicturePopupFm_MouseDown(object sender, MouseEventArgs e)
        {
            mouse_offset = new Point(-e.X, -e.Y);
        }

        /// <summary>
        /// Shared by the form, the title panel, panel1 and both picture boxes. Dragging happens
        /// only while the left button is held. For example, with offset (-30,-10) and the cursor at
        /// screen (500,300), the form moves to (470,290).
        /// </summary>
        private void PicturePopupFm_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Point mouse_pos = Control.MousePosition;
                mouse_pos.Offset(mouse_offset.X, mouse_offset.Y);
                Location = mouse_pos;
            }
        }

        /// <summary>
        /// Adds the control's Location plus one to the click point. For example, a click at (10,10)
        /// on picLogPicture, located at (3,3), stores (-14,-14).
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            mouse_offset = new Point(-e.X - this.picLogPicture.Location.X - 1, -e.Y - this.picLogPicture.Location.Y - 1);
        }

        /// <summary>
        /// For example, a click at (5,5) on panel1, located at (21,282), stores (-27,-288).
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            mouse_offset = new Point(-e.X - this.panel1.Location.X - 1, -e.Y - this.panel1.Location.Y - 1);
        }

        /// <summary>
        /// pictureBox2's Location (237,4) is relative to panel1, its parent.
        /// </summary>
        private void pictureBox2_MouseDown(object sender, MouseEventArgs e)
        {
            mouse_offset = new Point(-e.X - this.pictureBox2.Location.X - 1, -e.Y - this.pictureBox2.Location.Y - 1);
        }

        /// <summary>
        /// Always saves picLogPicture's image, which is the event picture or the stored one
        /// depending on RegPictureMain. The record is a 30000-byte buffer holding "JPG" at offset
        /// 0, the JPEG length at offset 4 and the JPEG bytes from offset 8.
        /// </summary>
        private void ctmRegPicture_Click(object sender, EventArgs e)
        {
            // Does nothing without an image or for a UID below 1, matching the masked "****"
            // display.
            if (picLogPicture.Image != null && this.UID > 0)
            {
                byte[] buf;
                int bufLen;

                MemoryStream fs = new MemoryStream();

                picLogPicture.Image.Save(fs, ImageFormat.Jpeg);

                byte[] dataFingerPhoto = fs.ToArray();
                // A JPEG of up to 7168 bytes is stored as is; anything larger is first shrunk to a
                // 160x120 thumbnail.
                if (dataFingerPhoto.Length <= 7168)
                {
                    buf = new byte[30000];

                    Buffer.BlockCopy(Encoding.Default.GetBytes("JPG"), 0, buf, 0, 3);
                    Buffer.BlockCopy(BitConverter.GetBytes(dataFingerPhoto.Length), 0, buf, 4, 4);
                    Buffer.BlockCopy(dataFingerPhoto, 0, buf, 8, dataFingerPhoto.Length);

                    // The record length is the JPEG size plus the size of Picture_header.
                    bufLen = dataFingerPhoto.Length + Marshal.SizeOf(typeof(Picture_header));
                }
                else
                {
                    // The thumbnail is a fixed 160x120 regardless of the source aspect ratio,
                    // drawn with high-quality bicubic scaling.
                    Bitmap bitMainBmp = new Bitmap((Image)picLogPicture.Image.Clone());

                    Bitmap bitMainBmpThum = new Bitmap(160, 120);

                    using (Graphics newGraphics = Graphics.FromImage(bitMainBmpThum))
                    {
                        newGraphics.SmoothingMode = SmoothingMode.HighQuality;
                        newGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        newGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

                        newGraphics.DrawImage(bitMainBmp, new Rectangle(0, 0, 160, 120));
                    }

                    // The displayed picture is replaced by the thumbnail, so the user sees exactly
                    // what is stored.
                    picLogPicture.Image = bitMainBmpThum;

                    // Empties the stream so the thumbnail's JPEG bytes do not follow the earlier
                    // encoding.
                    fs.SetLength(0);
                    picLogPicture.Image.Save(fs, ImageFormat.Jpeg);
                    dataFingerPhoto = fs.ToArray();

                    buf = new byte[30000];

                    Buffer.BlockCopy(Encoding.Default.GetBytes("JPG"), 0, buf, 0, 3);
                    Buffer.BlockCopy(BitConverter.GetBytes(dataFingerPhoto.Length), 0, buf, 4, 4);
                    Buffer.BlockCopy(dataFingerPhoto, 0, buf, 8, dataFingerPhoto.Length);

                    bufLen = dataFingerPhoto.Length + Marshal.SizeOf(typeof(Picture_header));
                }

                #region 写入图片

                // Whether a record already exists for this UID decides between insert and update.
                DBFunction dbFunction = new DBFunction();

                //获取指定ID的图像数据
                dravalix.datamodel.UserPicture picture = dbFunction.GetUserPictuer(this.UID);

                if (picture == null)
                {
                    // Each column in the object array takes four entries: name, column type, value
                    // and one further item. For L_UID the further item is this value; for
                    // B_Picture it is bufLen.
                    int dwCryptoType = 4;
                    byte ret = SocketManager.UDBClient.dbRecordWrite(
                        "iUserPicture",
                        2, // 列的总数
                        new object[] 
                                {
                                    "L_UID",            //用户ID
                                    UDBClient.DefColType.COL_LONG,
                                    this.UID,
                                    dwCryptoType,
                                    "B_Picture",           //数据
                                    UDBClient.DefColType.COL_BINARY,
                                    buf,    
                                    bufLen
                                }
                            );

                    // A non-zero return is treated as failure: a message is shown and the method
                    // stops.
                    if (ret != 0)
                    {
                        MessageBoxEx.Show("[W:iUserPicture] Fail to Regist Employe");
                        return;
                    }
                }
                else
                {
                    // The update targets only this UID's row and rewrites just B_Picture.
                    string strSQL = string.Format("Where L_UID={0}", this.UID);
                    byte ret = SocketManager.UDBClient.dbRecordUpdate(
                            "iUserPicture", // 表名
                            1, // 列的总数
                            strSQL, // SQL语句
                            new object[] 
                                {
                                    "B_Picture",           //数据
                                    UDBClient.DefColType.COL_BINARY,
                                    buf,    
                                    bufLen
                                }
                            );

                    // Update failures are reported the same way as insert failures; there is
                    // nothing left to run after this.
                    if (ret != 0)
                    {
                        MessageBoxEx.Show("[W:iUserPicture] Fail to Regist Employe");
                    }
                }

                #endregion
            }
        }
    }
}
