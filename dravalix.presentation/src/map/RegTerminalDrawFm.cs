/*
 * Dialog for creating or editing a map: a four-character code, a name, a background image, and
 * terminals placed on it by dragging rows from the list onto the drawing panel. Type 0 creates a
 * new map; any other Type loads the map named by Code from MapImages, along with its terminals
 * from MapTerminals. Load reads AvailableTerminals, MapTerminals and MapImages, so they must be
 * set before the form is shown. While the form is open, it edits these collections in place:
 * terminals move between the list and the panel, and positions are recorded on drop, move and
 * delete. OK validates the input, adds or updates the MapImage, and closes with DialogResult.OK.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.Properties;

namespace dravalix.presentation.view.map
{
    public partial class RegTerminalDrawFm : BasicStyle3Fm
    {
        /// <summary>
        /// 0 means a new map; any other value edits the map identified by Code, which the caller
        /// sets. For a new map, Code is assigned from txtCode when saved.
        /// </summary>
        public int Type;
        public string Code;

        public Terminals AvailableTerminals = new Terminals();
        public MapTerminals MapTerminals = new MapTerminals();
        public MapImages MapImages = new MapImages();

        /// <summary>
        /// Encoded bytes of the chosen image, stored as MapImage.FileData on OK. In edit mode they
        /// are cloned from the existing image.
        /// </summary>
        private byte[] ImgBuffer;
        /// <summary>
        /// Drag preview drawn by pnlDrawing_Paint while a list item is over the panel; null hides
        /// it.
        /// </summary>
        private Image picture;
        /// <summary>
        /// Where the preview is drawn; Point.Empty suppresses drawing.
        /// </summary>
        private Point pictureLocation;

        public RegTerminalDrawFm()
        {
            InitializeComponent();
        }

        private void RegTerminalDrawFm_Load(object sender, EventArgs e)
        {
            #region only update
            // Edit mode locks code and name, so the map's identity stays the one passed in.
            if (this.Type != 0)
            {
                this.txtCode.Text = this.Code;

                MapImage image = this.MapImages.GetMapImage(this.Code);

                this.txtCode.Enabled = false;
                this.txtName.Enabled = false;

                // If no image matches Code, the name and background stay empty, and OK then opens
                // the image picker because BackgroundImage is null.
                if (image != null)
                {
                    this.txtName.Text = image.Name;
                    this.pnlDrawing.Name = image.FileName;
                    this.pnlDrawing.BackgroundImage = image.FileImage;
                    this.ImgBuffer = (byte[])image.FileData.Clone();
                }

                this.pnlDrawing.Controls.Clear();

                foreach (MapTerminal mTerminal in this.MapTerminals.GetMapTerminals(this.Code))
                {
                    // 위치가 정상적이지 않은 경우.
                    if (mTerminal.PosX > 640) mTerminal.PosX = 320;
                    // Positions beyond the 640x480 panel are reset to its centre on the returned
                    // object. For example, PosX 700 becomes 320; values at or below the limit are
                    // kept.
                    if (mTerminal.PosY > 480) mTerminal.PosY = 240;

                    ucMapTerminal map = new ucMapTerminal(mTerminal.TID, SystemConfig.TerminalInfo.GetTerminal(mTerminal.TID).Name);
                    map.Location = new Point(mTerminal.PosX, mTerminal.PosY);
                    map.onUpdate += new ucMapTerminal.UpdateDelegate(map_onUpdate);
                    map.onMoving += new ucMapTerminal.ControlMoveDelegate(map_onMoving);

                    Control obj = map;
                    // The control's key is the TID zero-padded to tidCipher digits (for example, 7
                    // with 4 digits gives "0007"). map_onUpdate removes controls by this key, so
                    // it must match.
                    obj.Name = mTerminal.TID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
                    this.pnlDrawing.Controls.Add(map);
                }
            }
            #endregion

            #region 
            // Lists the terminals not yet placed. Text and Name are the padded TID, which lets
            // RemoveByKey in picDrawing_DragDrop find the row.
            foreach (Terminal terminal in this.AvailableTerminals.GetTerminals())
            {
                ListViewItem item = new ListViewItem(terminal.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                item.Name = terminal.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
                item.SubItems.Add(terminal.Name);
                this.lsvRegData.Items.Add(item);
            }
            #endregion
        }

        #region override
        public override void InitControlText()
        {
            base.InitControlText();
            
            this.Text = MultiLanguage.GetText(MultiLanUnique.Title_RegTerminalMapDrawing);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.Title_DragAndDrop);            
            this.lblCode.Text = MultiLanguage.GetText(MultiLanUnique.Label_MapCode);
            this.lblName.Text = MultiLanguage.GetText(MultiLanUnique.Label_Name);
            this.btnGetImg.Text = MultiLanguage.GetText(MultiLanUnique.Button_GetImg);
            this.col_tid.Text = MultiLanguage.GetText(MultiLanUnique.TID);
            this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.Label_Name);

            // The OK caption reflects the mode: save for new, modify for edit.
            if (this.Type == 0)
            {
                this.btnOk.Text = MultiLanguage.GetText(MultiLanUnique.Button_Save);
            }
            else
            {
                this.btnOk.Text = MultiLanguage.GetText(MultiLanUnique.Button_Modify);
            }

            this.btnCancel.Text = MultiLanguage.GetText(MultiLanUnique.Button_Cancel);
        }

        public override void InitFont()
        {
            base.InitFont();

            this.btnGetImg.Font = this.Font;
            this.btnOk.Font = this.Font;
            this.btnCancel.Font = this.Font;
        }
        #endregion
    
        #region btn Event
        private void btnGetImg_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();

            open.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png|GIF (*.gif)|*.gif";
            // FilterIndex is 1-based, so 2 preselects the JPEG filter.
            open.FilterIndex = 2;

            if (open.ShowDialog(this) == DialogResult.OK)
            {
                FileStream fileStream = new FileStream(open.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                Bitmap orgImage = new Bitmap(fileStream);

                // 마우스로 팬 굴곡을 이용하여 원형의 깨짐현상 완화하기 위해 그림을 새로 준비 한다.
                Bitmap drawImage = new Bitmap(orgImage.Width, orgImage.Height);

                // 준비된 그림에 새로운 그림을 붙이고 픽셀과 색상 품질을 향상 시킨다.
                using (Graphics g = Graphics.FromImage(drawImage))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    // Copies the original onto a fresh bitmap of the same size; the copy is
                    // displayed, while orgImage is the one encoded for storage.
                    g.DrawImage(orgImage, new Rectangle(0, 0, orgImage.Width, orgImage.Height));
                }

                pnlDrawing.BackgroundImage = drawImage;

                // The panel's Name carries the file name, later saved as MapImage.FileName.
                pnlDrawing.Name = open.SafeFileName;

                // The last three characters of the file name are passed as the format, e.g.
                // "floor.png" gives "png".
                this.ImgBuffer = Common.ImageToByteArray(orgImage, open.SafeFileName.Remove(0, open.SafeFileName.Length - 3));

                // GDI+ needs the stream open while a Bitmap built from it is used, so it is closed
                // only after encoding. drawImage is an independent copy, so closing does not
                // affect it.
                fileStream.Close();
                fileStream = null;

                orgImage.Dispose();
                orgImage = null;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The code must be exactly four characters; the designer's MaxLength of 4 caps it from
            // above.
            if (string.IsNullOrEmpty(this.txtCode.Text) || this.txtCode.Text.Length != 4)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Message_MapCode));
                this.txtCode.Focus();
                
                return;
            }
            
            if (string.IsNullOrEmpty(this.txtName.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Message_InputName));
                this.txtName.Focus();

                return;
            }
            
            // Without an image, OK opens the picker instead of saving, and the user must press OK
            // again.
            if (this.pnlDrawing.BackgroundImage == null)
            {
                this.btnGetImg.PerformClick();
                return;
            }

            // A new map is rejected if MapImages already holds its code.
            if (this.Type == 0)
            {
                if (this.MapImages.Contains(this.txtCode.Text))
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Message_MapCodeOverlap));
                    this.txtCode.Focus();

                    return;
                }

                MapImage image = new MapImage();
                // Also sets the Code field, so the caller can read the new map's code after OK.
                image.Code = Code = this.txtCode.Text;
                image.Name = this.txtName.Text;
                image.FileData = this.ImgBuffer;
                image.FileSize = this.ImgBuffer.Length;
                image.FileName = pnlDrawing.Name;

                MapImages.Add(image);
            }
            else
            {
                // Edit overwrites the existing entry; code and name are disabled, so they still
                // equal the originals.
                MapImage image = MapImages.GetMapImage(this.Code);
                image.Code = this.txtCode.Text;
                image.Name = this.txtName.Text;
                image.FileData = this.ImgBuffer;
                image.FileSize = this.ImgBuffer.Length;
                image.FileName = pnlDrawing.Name;

                MapImages.Update(image);
            }

            // Cancel closes without OK. Terminal placements already written to MapTerminals and
            // AvailableTerminals during dragging are not reverted by either button.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region ListView Event
        private void lsvRegData_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Dragging is refused until a code exists, because each dropped terminal records
            // txtCode as its MapCode.
            if (string.IsNullOrEmpty(this.txtCode.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Message_MapCode));
                this.txtCode.Focus();

                return;
            }

            // The drag data is the selected-items collection, the only type the panel accepts.
            // MultiSelect is off, so it holds at most one row.
            this.lsvRegData.DoDragDrop(this.lsvRegData.SelectedItems, DragDropEffects.Move);
        }

        private void lsvRegData_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void lsvRegData_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        #endregion

        #region picDrawing Event

        private void picDrawing_DragEnter(object sender, DragEventArgs e)
        {
            // Only list-row drags get the terminal icon preview.
            if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
            {
                e.Effect = DragDropEffects.Move;
                this.picture = Resources.mapTerminal;
            }
            else
            {
                this.picture = null;
            }
        }

        private void picDrawing_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
            {
                try
                {
                    this.picture = null;
                    this.pnlDrawing.Invalidate();

                    ListView.SelectedListViewItemCollection collection = e.Data.GetData(typeof(ListView.SelectedListViewItemCollection)) as ListView.SelectedListViewItemCollection;

                    // Uses the first selected row: SubItems[0] is the padded TID, SubItems[1] the
                    // name. Convert.ToInt32 turns "0007" into 7.
                    string tid = collection[0].SubItems[0].Text;
                    string name = collection[0].SubItems[1].Text;

                    // The terminal leaves the available pool and the list before its control is
                    // created.
                    this.AvailableTerminals.Remove(Convert.ToInt32(tid));
                    this.lsvRegData.Items.RemoveByKey(tid);

                    ucMapTerminal map = new ucMapTerminal(Convert.ToInt32(tid), name);
                    // e.X/e.Y are screen coordinates; this yields a point relative to the panel.
                    // Example: form client origin at screen (100,100), panel at (226,163), drop at
                    // (500,400) gives PointToClient(274,237) = (174,137), which equals 500-100-226
                    // and 400-100-163.
                    map.Location = this.PointToClient(new Point((e.X - this.pnlDrawing.Location.X), (e.Y - this.pnlDrawing.Location.Y)));
                    map.onUpdate += new ucMapTerminal.UpdateDelegate(map_onUpdate);
                    map.onMoving += new ucMapTerminal.ControlMoveDelegate(map_onMoving);

                    Control obj = map;
                    obj.Name = tid;
                    obj.BringToFront();
                    pnlDrawing.Controls.Add(obj);

                    MapTerminal mTerminal = new MapTerminal();
                    mTerminal.MapCode = this.txtCode.Text.Trim();
                    mTerminal.TID = Convert.ToInt32(tid);
                    mTerminal.PosX = map.Location.X;
                    mTerminal.PosY = map.Location.Y;
                    // The placement's Type is copied from the configured terminal info.
                    mTerminal.Type = SystemConfig.TerminalInfo.GetTerminal(Convert.ToInt32(tid)).Type;

                    this.MapTerminals.Add(mTerminal);

                    // The code is locked once a terminal is placed, since placements carry this
                    // MapCode.
                    this.txtCode.Enabled = false;
                }
                catch (Exception ex)
                {
                    // A failure is only shown as a message; steps already done, such as removing
                    // the list row, stay done.
                    MessageBoxEx.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Handles a placed control's delete: it drops the record and control, then returns the
        /// terminal to the pool and the list under the same padded key. Other JOB values are
        /// ignored.
        /// </summary>
        private void map_onUpdate(JOB type, int tid)
        {
            if (type == JOB.DELETE)
            {
                this.MapTerminals.Remove(tid);
                this.pnlDrawing.Controls.RemoveByKey(tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));

                Terminal terminal = SystemConfig.TerminalInfo.GetTerminal(tid);
                this.AvailableTerminals.Add(terminal);

                ListViewItem item = new ListViewItem(terminal.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                item.Name = terminal.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
                item.SubItems.Add(terminal.Name);
                this.lsvRegData.Items.Add(item);
            }
        }

        /// <summary>
        /// Keeps the stored position in step with the control as it is dragged inside the panel.
        /// </summary>
        private void map_onMoving(int tid, int x, int y)
        {
            MapTerminal mTerminal = this.MapTerminals.GetMapTerminal(tid);
            mTerminal.PosX = x;
            mTerminal.PosY = y;

            this.MapTerminals.Update(mTerminal);
        }
        #endregion

        #region pnlDrawing Event
        private void pnlDrawing_DragOver(object sender, DragEventArgs e)
        {
            // Uses the same conversion as the drop. Refresh repaints at once, so the preview
            // follows the cursor.
            this.pictureLocation = this.PointToClient(new Point((e.X - this.pnlDrawing.Location.X), (e.Y - this.pnlDrawing.Location.Y)));
            this.pnlDrawing.Refresh();
        }

        private void pnlDrawing_DragLeave(object sender, EventArgs e)
        {
            // Leaving the panel clears the preview.
            this.picture = null;
            this.pnlDrawing.Refresh();
        }

        private void pnlDrawing_Paint(object sender, PaintEventArgs e)
        {
            if (this.picture != null && this.pictureLocation != Point.Empty)
            {
                // The image's top-left corner sits at the cursor point, matching where a drop
                // would place the control.
                e.Graphics.DrawImage(picture, pictureLocation);
            }
        }
        #endregion

    }
}
