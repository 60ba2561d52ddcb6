/*
 * Lets the user place zone markers on a whole-area drawing and save their positions. On load,
 * RefreshData reads the shared SystemConfig.MapImgs cache. The entry with code "****" supplies the
 * background and its file bytes, and each other entry that has a position becomes a draggable
 * ucMapZone on the picture box, with a copy kept in m_curMapImages. Right-clicking adds zones
 * through SelectItemMapFm, and marker events move or remove entries, with removed codes collected
 * in m_delCode. Save rewrites tMapImage (only when the image changed) and every iMapDrawing row,
 * then updates the cache, broadcasts a map change and writes an audit log; Delete clears the
 * background and all positions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;
using dravalix.controls;
using dravalix.socket;
using dravalix.socket.client;
namespace dravalix.presentation.view.map
{
    public partial class RegDrawingFm : BasicStyle3Fm
    {
        /// <summary>
        /// The dialog result starts as Cancel, so closing without a save or delete reports Cancel;
        /// btnSave_Click and btnDelete_Click set OK.
        /// </summary>
        public RegDrawingFm()
        {
            InitializeComponent();

            // The list must exist before Load runs, because the marker delete handler and the
            // selector form both use it.
            m_delCode = new List<string>();
            DialogResult = DialogResult.Cancel;
        }

        #region Field

        LogManager log = new dravalix.common.LogManager(LogType.Manager);
        /// <summary>
        /// Working copy of the zone positions shown on the drawing; moves and deletes change this
        /// list, and they reach SystemConfig.MapImgs only in btnSave_Click.
        /// </summary>
        MapImages m_curMapImages = new dravalix.datamodel.MapImages();
        /// <summary>
        /// Codes of zones removed in this session. On save, their cached positions are reset to -1,
        /// and re-adding a zone through the right-click selector takes its code out again.
        /// </summary>
        List<string> m_delCode;
        /// <summary>
        /// Bytes written to B_FileData; filled from the cached "****" entry on load or from a
        /// chosen file in btnGetImg_Click.
        /// </summary>
        byte[] ImgBuffer;
        /// <summary>
        /// btnSave_Click compares this name and m_fileSize with the cached whole image to decide
        /// whether tMapImage must be rewritten.
        /// </summary>
        string m_fileName;
        int m_fileSize;

        #endregion

        #region Event

        private void RegDrawingFm_Load(object sender, EventArgs e)
        {
            RefreshData();
        }

        #endregion

        #region Override Method

        public override void InitControlText()
        {
            base.InitControlText();
            Text = MultiLanguage.GetText(MultiLanUnique.TDT_MAPSETDRAWING);
            BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDC_METHOD_SET_DRAWING);
            btnSave.Text = MultiLanguage.GetText(MultiLanUnique.TDM_SAVE);
            btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.TDM_DELETE);
            btnGetImg.Text = MultiLanguage.GetText(MultiLanUnique.TDS_GETIMAGE);
            btnClose.Text = MultiLanguage.GetText(MultiLanUnique.TDM_CLOSE);
        }

        /// <summary>
        /// Copies the base form's font onto each button so the ColorButtons match the rest of the
        /// form.
        /// </summary>
        public override void InitFont()
        {

            base.InitFont();
            this.Font = base.Font;
            btnGetImg.Font = this.Font;
            btnSave.Font = this.Font;
            btnDelete.Font = this.Font;
            btnClose.Font = this.Font;

        }
        #endregion

        #region Private Method

     
        private void RefreshData()
        {
            // The "****" entry and the positioned zones are all taken from one pass over the
            // cache.
            foreach (MapImage item in SystemConfig.MapImgs.GetMapImages())
            {
                // The "****" code marks the whole-drawing entry. Its bytes are cloned into a new
                // array, so later changes to ImgBuffer leave the cached array alone.
                if (item.Code == "****")
                {
                    //전체 도면 표시
                    ptbDrawing.BackgroundImage = item.FileImage;
                    ImgBuffer = (byte[])item.FileData.Clone();
                    m_fileName = item.FileName;
                    m_fileSize = item.FileSize;
                }
                else
                {
                    // A -1 in either coordinate means the zone is not placed on the drawing, so it
                    // gets no marker.
                    if (item.PosX != -1 && item.PosY != -1)
                    {
                        // Clamps positions beyond the 640x480 picture box: PosX 700 becomes 600
                        // and PosY 500 becomes 400. The assignment changes the cached item itself.
                        if (item.PosX > 640)
                            item.PosX = 600;
                        if (item.PosY > 480)
                            item.PosY = 400;

                        //도면 위치로 상관관계가 되어 있는 객체 표시
                        ucMapZone map = new ucMapZone(item.Code, item.Name);
                        map.Location = new Point(item.PosX, item.PosY);
                        map.onUpdate += new ucMapZone.UpdateDelegate(map_onUpdate);
                        map.onMoving += new ucMapZone.ControlMoveDelegate(map_onMoving);
                        // The marker is named by its code so that map_onUpdate can remove it with
                        // Controls.RemoveByKey.
                        map.Name = item.Code;
                        ptbDrawing.Controls.Add(map);
                        // A separate MapImage object holds the position, so drags change only the
                        // working list until the user saves.
                        MapImage mapImg = new MapImage();
                        mapImg.Code = item.Code;
                        mapImg.Name = item.Name;
                        mapImg.FileName = item.FileName;
                        mapImg.FileSize = item.FileSize;
                        mapImg.FileData = item.FileData;
                        mapImg.PosX = item.PosX;
                        mapImg.PosY = item.PosY;
                        m_curMapImages.Add(mapImg);

                    }
                }
            }
        }

        #endregion

        #region ucMapZone Event

        /// <summary>
        /// Only DELETE is handled: the zone leaves the working list and the picture box, and its
        /// code is recorded so that saving clears its cached position.
        /// </summary>
        void map_onUpdate(JOB type, string code)
        {
            if (type == JOB.DELETE)
            {
                m_curMapImages.Remove(code);
                ptbDrawing.Controls.RemoveByKey(code);
                m_delCode.Add(code);
            }
        }

        void map_onMoving(string code, int x, int y)
        {
           
            // Ignores a move whose point lies within 50 pixels of the right or bottom edge. For
            // example, with width 640 and x 600, 650 > 640, so the stored position stays at the
            // last accepted one.
            if (ptbDrawing.Width < x + 50 || ptbDrawing.Height < y + 50)
                return;

            MapImage img = m_curMapImages.GetMapImage(code);
            img.PosX = x;
            img.PosY = y;
            m_curMapImages.Update(img);
            
         
        }

        #endregion

        #region Button Click

        private void btnGetImg_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png|GIF (*.gif)|*.gif";
            // FilterIndex is 1-based, so 2 preselects the JPEG filter.
            dialog.FilterIndex = 2;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // Only the file name, without its folder, is stored in C_FileName.
                m_fileName = dialog.SafeFileName;
                FileStream stream = new FileStream(dialog.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                // The image is redrawn into a new bitmap of the same size, so the displayed image
                // does not depend on the stream, which is closed further down.
                Bitmap source = new Bitmap(stream);
                Bitmap target = new Bitmap(source.Width, source.Height);
                using (Graphics g = Graphics.FromImage(target))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic; 
                    g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    g.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height));
                }


                ptbDrawing.BackgroundImage = target;
                // The last three characters of the file name are passed as the format, e.g.
                // "plan.png" gives "png". The bytes are encoded from source, so the stream and
                // source are released only afterwards.
                ImgBuffer = Common.ImageToByteArray(source, dialog.SafeFileName.Remove(0, dialog.SafeFileName.Length - 3));
                // L_FileSize is the length of the bytes stored, which the location view reads back
                // by it.
                m_fileSize = ImgBuffer.Length;
                stream.Close();
                stream = null;
                source.Dispose();
                source = null;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            byte ret;
            string selWhere;
            //화일에 대한 처리 
            if (ptbDrawing.BackgroundImage != null)
            {
                // At least one zone must be placed before anything is written.
                if (m_curMapImages.Count < 1)
                {
                    //최소한 하나이상의 구역이 지정되어 있어야 한다.
                    MessageBoxEx.Show("There is no selected zone map.");
                    return;
                }
                
                // 전체 도면 변경 사항이 있으면
                if (m_fileName != (SystemConfig.MapImgs.GetMapImage("****") != null ? SystemConfig.MapImgs.GetMapImage("****").FileName : "")
                    || m_fileSize != (SystemConfig.MapImgs.GetMapImage("****") != null ? SystemConfig.MapImgs.GetMapImage("****").FileSize : 0))
                    {
                 
                        // When no "****" entry is cached, the comparison uses an empty name and
                        // size 0, so any chosen image counts as a change.
                        MapImage img = new MapImage();
                        img.Code = "****";
                        img.Name = "Whole Image";
                        img.FileName = m_fileName;
                        img.FileSize = m_fileSize;
                        
                        selWhere = string.Format("where C_Code = '{0}'", "****");
                        // Delete-then-write replaces the row. Only the write's result is checked;
                        // a failure returns before the cache is touched.
                        ret = SocketManager.UDBClient.dbRecordDelete("tMapImage", selWhere);

                        ret = SocketManager.UDBClient.dbRecordWrite("tMapImage", 5,
                            "C_Code", UDBClient.DefColType.COL_CHAR, img.Code, Common.GetLength(img.Code),
                            "C_Name", UDBClient.DefColType.COL_VCHAR, img.Name, Common.GetLength(img.Name),
                            "C_FileName", UDBClient.DefColType.COL_VCHAR, img.FileName, Common.GetLength(img.FileName),
                            "L_FileSize", UDBClient.DefColType.COL_LONG, img.FileSize, 4,
                            "B_FileData", UDBClient.DefColType.COL_LVBINARY, ImgBuffer, ImgBuffer.Length);

                        if (ret != 0)
                        {
                            log.Error("[W:tMapImage] Fail to Save Map Image");
                            return;
                        }
                        // The cache receives its own copy of the bytes, and only after the write
                        // succeeds.
                        img.FileData = (byte[])ImgBuffer.Clone();
                        SystemConfig.MapImgs.Update(img);
                    }

                // Every iMapDrawing row is deleted and one row is written per zone. A failed write
                // returns early, leaving the rows written so far and the dialog open.
                ret = SocketManager.UDBClient.dbRecordDelete("iMapDrawing", "");
                foreach (MapImage img in m_curMapImages.GetMapImages())
                {
                    //도면 좌표
                    ret = SocketManager.UDBClient.dbRecordWrite("iMapDrawing", 3,
                        "C_MapCode", UDBClient.DefColType.COL_VCHAR, img.Code, Common.GetLength(img.Code),
                        "L_PosX", UDBClient.DefColType.COL_LONG, img.PosX, 4,
                        "L_PosY", UDBClient.DefColType.COL_LONG, img.PosY, 4);

                    if (ret != 0)
                    {
                        log.Error("[W:iMapDrawing] Fail to Save Map Item(Drawing)");
                        return;
                    }

                    // Copies the saved position onto the cache entry. The result is used without a
                    // null check, so each code in the working list must exist in the cache.
                    MapImage old = SystemConfig.MapImgs.GetMapImage(img.Code);
                    old.PosX = img.PosX;
                    old.PosY = img.PosY;
                }

                // Other clients are notified and the audit entry is written only after every
                // position row is saved.
                SocketFunction func = new SocketFunction();
                func.BroadcastClientModify(JOB.MAP, JOB.MODIFY, 0);
                dravalix.socket.DBFunction fun = new dravalix.socket.DBFunction();
                fun.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_LOCATION, LOG.DETAIL_DRAWINGPOSITION, LOG.PROC_MODIFY, "", m_fileName);
            }

            // Runs even without a background image: zones removed here get -1 positions, so
            // RefreshData will skip them next time.
            foreach (string code in m_delCode)
            {
                MapImage img = SystemConfig.MapImgs.GetMapImage(code);
                img.PosX = -1;
                img.PosY = -1;
                SystemConfig.MapImgs.Update(img);
            }

            DialogResult = DialogResult.OK;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user confirms.
            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_CONF_DELETE), "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            string selwhere = string.Format("where c_code = '{0}'", "****");
            // The "****" row and its cache entry go first; if that delete fails, positions and the
            // display are left unchanged.
            byte ret = SocketManager.UDBClient.dbRecordDelete("tMapImage", selwhere);

            if (ret != 0)
            {
                log.Error("[D:tMapImage] Fail to Delete Map Image");
                return;
            }

            SystemConfig.MapImgs.Remove("****");

            //전체 도면을 삭제 한다면 다른 도면들의 좌표도 놀처야 한다.
            ret = SocketManager.UDBClient.dbRecordDelete("iMapDrawing", "");
            if (ret != 0)
            {
                log.Error("[D:iMapDrawing] Fail to Delete Map Item(Drawing)");
                return;
            }

            List<MapImage> imgs = SystemConfig.MapImgs.GetMapImages();
            // Marks cached zones as unplaced so RefreshData will not show them again.
            for (int i = 0; i < SystemConfig.MapImgs.Count; i++)
            {
                imgs[i].PosX = -1;
                imgs[i].PosY = -1;
            }

            ptbDrawing.BackgroundImage = null;
            m_curMapImages.Clear();

            SocketFunction func = new SocketFunction();
            func.BroadcastClientModify(JOB.MAP, JOB.MODIFY, 0);

            dravalix.socket.DBFunction fun = new dravalix.socket.DBFunction();
            fun.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_LOCATION, LOG.DETAIL_DRAWINGPOSITION, LOG.PROC_DELETE, "", "");
            DialogResult = DialogResult.OK;
        }

        #endregion


        private void ptbDrawing_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a right click adds a zone, and only once a background image is set.
            if (e.Button == MouseButtons.Right)
            {
                if (ptbDrawing.BackgroundImage == null)
                {

                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_SET_MAPIMAGE));
                    return;
                }
                SelectItemMapFm frm = new SelectItemMapFm(MapType.Drawing);

                // MapCode starts as "****". After OK, MapCode and Name are read back as the chosen
                // zone's code and name.
                frm.MapCode = ("****");
                frm.DelCode = m_delCode;
                frm.MapImages = m_curMapImages;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Taking the code out of m_delCode keeps btnSave_Click from resetting the
                    // position of a zone that was removed and then placed again.
                    m_delCode.Remove(frm.MapCode);
                    ucMapZone map = new ucMapZone(frm.MapCode, frm.Name);
                    map.Location = new Point(e.X, e.Y);
                    map.onUpdate += new ucMapZone.UpdateDelegate(map_onUpdate);
                    map.onMoving += new ucMapZone.ControlMoveDelegate(map_onMoving);
                    map.Name = frm.MapCode;
                    ptbDrawing.Controls.Add(map);
                    MapImage img = new MapImage();
                    img.Code = frm.MapCode;
                    img.Name = frm.Name;
                    // The click point inside the picture box becomes the zone's stored position.
                    img.PosX = e.X;
                    img.PosY = e.Y;
                    m_curMapImages.Add(img);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // DialogResult is not changed here, so it stays Cancel unless a save or delete already
            // set OK.
            Close();
        }
    }
}
