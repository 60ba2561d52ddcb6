/*
 * Lets the user pick a registered map code from the list, shows its background image with the
 * terminals placed on it, and edits that placement before saving. Selecting a row loads the image
 * bytes, file name, size and a private copy of each terminal position into the form's fields.
 * Right-clicks add terminals, and the terminal controls report moves and deletions back into
 * m_curMapTerminals and m_delTerminal. Register, modify and delete write tMapImage and
 * iMapTerminal rows through UDBClient, update the SystemConfig caches and the list, raise
 * onUpdate, broadcast the change, write an audit entry and then clear the editor.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using dravalix.datamodel;
using dravalix.common;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.map
{
	/// <summary>
	/// 지도의 배경 이미지를 등록하는 클래스
	/// </summary>
	public partial class RegTerminalDrawingFm : BasicStyle3Fm
	{
		/// <summary>
		/// Raised directly after a map is registered, changed or deleted, with the job and the map
		/// code.
		/// </summary>
		public event UpdateDelegate onUpdate;          // 결과 함수 호출 이벤트

        /// <summary>
        /// 지도 배경 이미지의 원본 Byte
        /// </summary>
        byte[] ImgBuffer;

        /// <summary>
        /// 결과 함수 호출 delegate
        /// </summary>
        /// <param name="proc"></param>
        /// <param name="code"></param>
        public delegate void UpdateDelegate(JOB proc, string code);

		// Display Size
		public System.Drawing.Size ImgSize
		{ get { return this.ptbDrawing.Size; } set { this.ptbDrawing.Size = value; } }

        /// <summary>
        /// 지도에 등록해야할 단말기 정보
        /// </summary>
        private MapTerminals m_curMapTerminals;
        /// <summary>
        /// 지도에서 삭제해야할 단말기 정보
        /// </summary>
        private List<string> m_delTerminal;

        /// <summary>
        /// Set from the selected map or from the dialog's SafeFileName; its last three characters
        /// become the image format passed to Common.ImageToByteArray, e.g. "floor.png" gives "png".
        /// </summary>
        private string m_fileName;
        /// <summary>
        /// Byte count written to L_FileSize: the cached size after a selection, or ImgBuffer.Length
        /// after a new image is picked.
        /// </summary>
        private int m_fileSize = 0;
        /// <summary>
        /// Set true only by btnGetImg_Click and reset by each list selection; btnModify_Click uses
        /// it to decide whether the image columns are rewritten.
        /// </summary>
        private bool m_imgChanged = false;

		private LogManager log = new LogManager(LogType.Manager);

		/// <summary>
		/// RefreshData only reads the SystemConfig cache and the list view, so running it before
		/// the two collections exist is harmless.
		/// </summary>
		public RegTerminalDrawingFm()
		{
			InitializeComponent();

			this.RefreshData();
            this.m_curMapTerminals = new MapTerminals();
            this.m_delTerminal = new List<string>();
            // Stays Cancel unless changed later, since closing through btnClose does not set it.
            this.DialogResult = DialogResult.Cancel;
		}

        /// <summary>
        /// 각컨트럴 컨트롤 Text를 언어에 맞도록 초기화한다.
        /// </summary>
		public override void InitControlText()
		{
			// The base runs first, so the texts assigned here replace whatever it set on these
			// controls.
			base.InitControlText();

            this.Text = MultiLanguage.GetText(MultiLanUnique.IDS_T_MAPREG); // "배경이미지 등록"
			this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.IDS_K_MAP_SETMAPIMAGE); // "단말기가 설치된 위치를 몱 구조에서 지정한다."

			this.lblCode.Text = MultiLanguage.GetText(MultiLanUnique.IDS_CODE); // "코드"
			this.lblName.Text = MultiLanguage.GetText(MultiLanUnique.IDS_CODE_NAME); // "이름"

            this.btnRegist.Text = MultiLanguage.GetText(MultiLanUnique.IDS_BTN_REGIST); // "등록"
            this.btnModify.Text = MultiLanguage.GetText(MultiLanUnique.IDS_BTN_MODIFY); // "변경"
            this.btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.IDS_BTN_DELETE); // "삭제"
            this.btnGetImg.Text = MultiLanguage.GetText(MultiLanUnique.IDS_BTN_SELECTIMAGE); // "이미지 지정"

            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.IDS_BTN_CLOSE); // "닫기"

            col_code.Text = MultiLanguage.GetText(MultiLanUnique.IDS_CODE); // "코드"
            col_name.Text = MultiLanguage.GetText(MultiLanUnique.IDS_CODE_NAME); // "이름"
            col_fileName.Text = MultiLanguage.GetText(MultiLanUnique.IDS_MAPIMAGE_P); // "이미지"
		}

        /// <summary>
        /// 각 버튼, 컨트럴의 폰트를 초기화한다.
        /// </summary>
		public override void InitFont()
		{
			base.InitFont();

			// Each button receives the form's font explicitly once the base has set it.
			this.Font = base.Font;
			this.btnGetImg.Font = this.Font;
			this.btnRegist.Font = this.Font;
			this.btnModify.Font = this.Font;
			this.btnDelete.Font = this.Font;
			this.btnClose.Font = this.Font;
		}

        /// <summary>
        /// 정보의 변화시 리스트컨트럴에 등록된 정보를 갱신한다.
        /// </summary>
		private void RefreshData()
		{
			System.Windows.Forms.ListViewItem item;

			// Cleared first so repeated calls do not duplicate rows.
			this.lsvRegData.Items.Clear();

            foreach (MapImage imgInfo in SystemConfig.MapImgs.GetMapImages())
			{
				// Entries whose code is exactly four asterisks are left out of the list.
				if (imgInfo.Code == "****")
                    continue;

                // Column order Code, Name, FileName must match the reads of SubItems[0], [1] and
                // [2] elsewhere in this form.
                item = new System.Windows.Forms.ListViewItem(imgInfo.Code);
                item.SubItems.Add(imgInfo.Name);
                item.SubItems.Add(imgInfo.FileName);

                this.lsvRegData.Items.Add(item);
			}
		}

        /// <summary>
        /// 이미지 배경위에 단말기정보를 지정할때 사용
        /// </summary>
		private void ptbDrawing_MouseClick(object sender, MouseEventArgs e)
		{
			// Only right-clicks place terminals; other buttons are ignored.
			if (e.Button == MouseButtons.Right)
			{
				// A background image and a code are both required before the terminal picker
				// opens.
				if (ptbDrawing.BackgroundImage == null)
				{
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.IDS_NOMAPIMAGE)); // "지도 배경 이미지를 먼저 지정해 주세요"

					return;
				}

				if (string.IsNullOrEmpty(txtCode.Text))
				{
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.IDS_NOINPUTCODE)); // "코드를 입력해 주세요."
					txtCode.Focus();

					return;
				}

				// The picker gets references to the same collections, not copies, so it sees the
				// terminals already placed and those removed in this session.
				SelectItemMapFm selectItemFm = new SelectItemMapFm(MapType.Terminal);
				selectItemFm.MapCode = txtCode.Text;
                selectItemFm.MapTerminals = this.m_curMapTerminals;
                selectItemFm.DelCode = this.m_delTerminal;
                if (selectItemFm.ShowDialog() != DialogResult.OK)
                    return;
                // The chosen terminal is placed again, so its TID text is taken off the deletion
                // list.
                this.m_delTerminal.Remove(selectItemFm.TID.ToString());
                ucMapTerminal map = new ucMapTerminal(selectItemFm.TID, selectItemFm.Name);
				// The handler belongs to ptbDrawing, so e.X and e.Y are already relative to the
				// picture and are stored unchanged as PosX and PosY.
				map.Location = new System.Drawing.Point(e.X, e.Y);
				map.ShowContextMenu = false;
				map.onUpdate += new ucMapTerminal.UpdateDelegate(map_onUpdate);
				map.onMoving += new ucMapTerminal.ControlMoveDelegate(map_onMoving);
                // The control name is the TID left-padded with zeros to tidCipher digits, e.g. TID
                // 7 with tidCipher 4 gives "0007"; map_onUpdate removes controls by this exact
                // key.
                map.Name = selectItemFm.TID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
				this.ptbDrawing.Controls.Add(map);

                // Size is not assigned here, so a newly placed terminal keeps MapTerminal's
                // default size.
                MapTerminal curMapTerminal = new MapTerminal();
                curMapTerminal.MapCode = txtCode.Text;
                curMapTerminal.TID = selectItemFm.TID;
                curMapTerminal.PosX = e.X;
                curMapTerminal.PosY = e.Y;
                // The type comes from the terminal cache entry for the chosen TID.
                curMapTerminal.Type = SystemConfig.TerminalInfo.GetTerminal(selectItemFm.TID).Type;
                this.m_curMapTerminals.Add(curMapTerminal);
			}
		}

        /// <summary>
        /// 리스트컨트럴 아이템 변경시 생기는 이벤트 처리
        /// 단말기를 지도에 표시한다.
        /// </summary>
		private void lsvRegData_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndexChanged also fires when a row is deselected, leaving no selected item
			// to read.
			if (lsvRegData.SelectedItems.Count < 1)
                return;

            string code = lsvRegData.SelectedItems[0].SubItems[0].Text.Trim();
            if (string.IsNullOrEmpty(code))
                return;
			
			this.txtCode.Text = code;
			this.txtName.Text = lsvRegData.SelectedItems[0].SubItems[1].Text.Trim();
            // Deletions tracked for the previous map do not carry over to this one.
            this.m_delTerminal.Clear();

            // The code comes from a row built from the same cache, so a matching MapImage is
            // expected here.
            MapImage curMapImage = SystemConfig.MapImgs.GetMapImage(code);
            this.ptbDrawing.BackgroundImage = curMapImage.FileImage;
            // A cloned buffer keeps later image changes in ImgBuffer apart from the cached
            // FileData array.
            this.ImgBuffer = (byte[])curMapImage.FileData.Clone();
            this.m_fileName = curMapImage.FileName;
            this.m_fileSize = curMapImage.FileSize;
            // A fresh selection counts as unchanged, so a modify without picking a file writes
            // only the name.
            this.m_imgChanged = false;
			
            // Old terminal controls and their records are removed before the chosen map's
            // terminals are loaded.
            this.ptbDrawing.Controls.Clear();
            this.m_curMapTerminals.Clear();
            foreach (MapTerminal mapItem in SystemConfig.MapTerminals.GetMapTerminals(code))
            {
                // Positions outside the 640 by 480 picture are moved to its centre, e.g. PosX 700
                // becomes 320 and PosY 500 becomes 240.
                if (mapItem.PosX > 640)
                    mapItem.PosX = 320;
                if (mapItem.PosY > 480)
                    mapItem.PosY = 240;

                ucMapTerminal map = new ucMapTerminal(mapItem.TID, SystemConfig.TerminalInfo.GetTerminal(mapItem.TID).Name);
                map.Location = new System.Drawing.Point(mapItem.PosX, mapItem.PosY);
                map.ShowContextMenu = false;
                map.UpdateSize(mapItem.Size);
                map.onUpdate += new ucMapTerminal.UpdateDelegate(this.map_onUpdate);
                map.onMoving += new ucMapTerminal.ControlMoveDelegate(this.map_onMoving);
                map.Name = mapItem.TID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
                this.ptbDrawing.Controls.Add(map);

                // A separate MapTerminal is built, so later moves change this copy held in
                // m_curMapTerminals rather than mapItem.
                MapTerminal curValue = new MapTerminal();
                curValue.MapCode = mapItem.MapCode;
                curValue.TID = mapItem.TID;
                curValue.Type = mapItem.Type;
                curValue.PosX = mapItem.PosX;
                curValue.PosY = mapItem.PosY;
                curValue.Size = mapItem.Size;
                this.m_curMapTerminals.Add(curValue);
            }

		}
		#region 매핑된 아이템에 대한 이벤트 처리

		/// <summary>
		/// Map Update
		/// 매핑된 아이템의 변화 발생 이벤트시
		/// </summary>
		private void map_onUpdate(JOB type, int tid)
		{
			// Only deletions are handled: the record, the control found by its padded name, and a
			// padded TID entry on the deletion list.
			if (type == JOB.DELETE)
            {
                this.m_curMapTerminals.Remove(tid);
                this.ptbDrawing.Controls.RemoveByKey(tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                this.m_delTerminal.Add(tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
            }
			// 수정 이벤트는 없다.
		}

		/// <summary>
		/// Map Move
		/// 매핑된 아이템의 위치 변화 발생 이벤트
		/// </summary>
		private void map_onMoving(int tid, int x, int y)
		{
            // The moved terminal is looked up by TID and its new coordinates written back through
            // Update.
            MapTerminal curValue = this.m_curMapTerminals.GetMapTerminal(tid);
            curValue.PosX = x;
            curValue.PosY = y;
            this.m_curMapTerminals.Update(curValue);
		}

		#endregion

		#region 버튼 이벤트 처리

		/// <summary>
		/// Get Image Btn
		/// 이미지 배경을 지정 버튼 클릭 이벤트
		/// </summary>
		private void btnGetImg_Click(object sender, System.EventArgs e)
		{
			// Filter entries are Bitmap, JPEG and PNG in that order; FilterIndex is 1-based, so 2
			// preselects JPEG.
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png";

			dlg.FilterIndex = 2;

			DialogResult result = dlg.ShowDialog(this);
			if (result == DialogResult.OK)
			{
                this.m_fileName = dlg.SafeFileName;
                System.IO.FileStream fileStream = new System.IO.FileStream(dlg.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
				// A GDI+ Bitmap built from a stream needs that stream kept open, so the picture is
				// redrawn into destBitmap, letting the stream and myBitmap be released below.
				System.Drawing.Bitmap myBitmap = new System.Drawing.Bitmap(fileStream);

				System.Drawing.Bitmap destBitmap = new System.Drawing.Bitmap(myBitmap.Width, myBitmap.Height);
				using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(destBitmap))
				{
					g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
					g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
					g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
					g.DrawImage(myBitmap, new System.Drawing.Rectangle(0, 0, myBitmap.Width, myBitmap.Height));
				}
				ptbDrawing.BackgroundImage = destBitmap;
				// Encoded from myBitmap before it is disposed, using the last three characters of
				// the file name as the format, e.g. "site.jpg" gives "jpg".
				ImgBuffer = Common.ImageToByteArray(myBitmap, dlg.SafeFileName.Remove(0, dlg.SafeFileName.Length - 3));
				this.m_imgChanged = true;
				// L_FileSize is the length of the bytes stored, which the location view reads back
				// by it.
				this.m_fileSize = ImgBuffer.Length;

				// The stream and source bitmap are released only after ImgBuffer has been filled
				// from them.
				fileStream.Close();
				fileStream = null;

				myBitmap.Dispose();
				myBitmap = null;
			}
		}

		/// <summary>
		/// Regist Btn
		/// 등록 버튼 클릭 이벤트 처리
		/// </summary>
		private void btnRegist_Click(object sender, System.EventArgs e)
		{
            // Registration needs a code, at least one placed terminal and a code not yet in the
            // image cache.
            if (string.IsNullOrEmpty(this.txtCode.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.IDS_NOINPUTCODE)); // "코드를 입력해 주세요."
                return;
            }

            if (this.m_curMapTerminals.Count < 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.IDS_NOMAP_DISPLAY)); // "지도에 표시된 아이템이 하나도 없습니다."
                return;
            }

			// 코드 중복 체크
            if (SystemConfig.MapImgs.Contains(this.txtCode.Text))
			{
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.IDS_CONFLICT_MAPCODE)); // "지도코드가 중복되었습니다."
				return;
			}

			byte[] fileData = ImgBuffer;
            // The count 5 matches the five groups that follow, each giving column name, type,
            // value and byte length; long columns use sizeof(int), which is 4.
            byte ret = SocketManager.UDBClient.dbRecordWrite("tMapImage", 5, new object[] {
                "C_Code", UDBClient.DefColType.COL_CHAR,  this.txtCode.Text,      Common.GetLength(this.txtCode.Text),
                "C_Name",  UDBClient.DefColType.COL_VCHAR,  this.txtName.Text,    Common.GetLength(this.txtName.Text),
                "C_FileName",       UDBClient.DefColType.COL_VCHAR,    this.m_fileName,              Common.GetLength(this.m_fileName),
                "L_FileSize",       UDBClient.DefColType.COL_LONG,       this.m_fileSize,              sizeof(int), 
                "B_FileData",       UDBClient.DefColType.COL_LVBINARY,    fileData,           fileData.Length
			});

            // A non-zero result counts as failure; nothing has been cached yet when it returns.
            if (ret != 0)
            {
                this.log.Error("[W:iMapItem] Fail to Regist Map Item");
                return;
            }

			MapImage curValue = new MapImage();
            curValue.Code = this.txtCode.Text.Trim();
            curValue.Name = this.txtName.Text;
            curValue.FileName = this.m_fileName;
            curValue.FileSize = this.m_fileSize;
            // The cache keeps its own clone of the bytes written.
            curValue.FileData = (byte[])fileData.Clone();
            SystemConfig.MapImgs.Add(curValue);


            // Each terminal gets the new map code; a failed row is logged and skipped, so only
            // rows written successfully enter SystemConfig.MapTerminals.
            foreach (MapTerminal mapItem in this.m_curMapTerminals.GetMapTerminals())
            {
                mapItem.MapCode = curValue.Code;
                ret = SocketManager.UDBClient.dbRecordWrite("iMapTerminal", 6, new object[] {
                        "C_MapCode", UDBClient.DefColType.COL_VCHAR,   mapItem.MapCode,    Common.GetLength(mapItem.MapCode),
                        "L_TID",     UDBClient.DefColType.COL_LONG,      mapItem.TID,        sizeof(int), 
                        "L_Type",    UDBClient.DefColType.COL_LONG,      mapItem.Type,       sizeof(int), 
                        "L_PosX",    UDBClient.DefColType.COL_LONG,      mapItem.PosX,       sizeof(int), 
                        "L_PosY",    UDBClient.DefColType.COL_LONG,      mapItem.PosY,       sizeof(int),
                        "L_Size",    UDBClient.DefColType.COL_LONG,      mapItem.Size,       sizeof(int)
                    });

                if (ret != 0)
                {
                    this.log.Error("[W:iMapItem] Fail to Regist Map Item");
                    continue;
                }

                SystemConfig.MapTerminals.Add(mapItem);
            }

            
            // The new row is appended directly rather than rebuilding the whole list.
            ListViewItem item = new ListViewItem(this.txtCode.Text);
            item.SubItems.Add(this.txtName.Text);
            item.SubItems.Add(this.m_fileName);
            this.lsvRegData.Items.Add(item);

			// onUpdate is called without a null check, so it needs a subscriber before any save.
			this.onUpdate(JOB.ADD, this.txtCode.Text);

			SocketFunction function = new SocketFunction();
			// Register, modify and delete all broadcast a JOB.MAP change (JOB.MODIFY), with 0
			// as the id.
			function.BroadcastClientModify(JOB.MAP, JOB.MODIFY, 0, CHANGED_USERDATA_PROPERTY_1.NONE, CHANGED_USERDATA_PROPERTY_2.NONE);

			DBFunction dacom = new DBFunction();
			// The audit entry records the user, the insert action and the map code.
			dacom.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_LOCATION, LOG.DETAIL_DRAWINGPOSITION, LOG.PROC_INSERT, this.txtCode.Text, "");

			// Only the picture, terminals and text boxes are reset; ImgBuffer, m_fileName and
			// m_fileSize keep their last values.
			ptbDrawing.Controls.Clear();
			ptbDrawing.BackgroundImage = null;

			txtCode.Text = "";
			txtName.Text = "";
			txtCode.Focus();
            this.m_curMapTerminals.Clear();
		}

		/// <summary>
		/// Modify Btn
		/// 변경 버튼 클릭 이벤트
		/// </summary>
		private void btnModify_Click(object sender, System.EventArgs e)
		{
            // Modify needs at least one placed terminal, an existing map code and the user's
            // confirmation.
            if (this.m_curMapTerminals.Count < 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.IDS_NOMAP_DISPLAY)); // "지도에 표시된 아이템이 하나도 없습니다."
                return;
            }

            if (!SystemConfig.MapImgs.Contains(this.txtCode.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.IDS_NO_MAP)); // "존재하지 않는 지도 입니다."
                return;
            }

            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.IDS_CHANGEQUESTION), "", MessageBoxButtons.OKCancel) == DialogResult.Cancel) // "변경 하시겠습니까?"
                return;

			string code = this.txtCode.Text;
			string name = this.txtName.Text;

            // Byte length of L_FileSize, 4 for an int.
            int imgBinaryLen = sizeof(int);
            byte ret;
            // Single quotes in the code are doubled inside the literal, e.g. code A'1 gives where
            // c_code = 'A''1'.
            string tWhere = string.Format("where c_code = '{0}'", this.txtCode.Text.Replace("'", "''"));
            MapImage curValue = SystemConfig.MapImgs.GetMapImage(txtCode.Text);
            // The image columns are sent only when a new image was picked or the file name differs
            // from the cached one. Otherwise only the name is written.
            if (this.m_imgChanged || curValue.FileName != this.m_fileName)
            {
                // Four columns including the image bytes are written here, against one column, the
                // name, in the else branch.
                byte[] fileData = ImgBuffer;
                ret = SocketManager.UDBClient.dbRecordUpdate("tMapImage", 4, tWhere, new object[] {
                        "c_Name",     UDBClient.DefColType.COL_VCHAR, name,            Common.GetLength(name),
                        "C_FileName", UDBClient.DefColType.COL_VCHAR,   this.m_fileName, Common.GetLength(this.m_fileName),
                        "L_FileSize", UDBClient.DefColType.COL_LONG,      this.m_fileSize,  imgBinaryLen, 
                        "B_FileData", UDBClient.DefColType.COL_LVBINARY,   fileData,        fileData.Length
                    });
            }
            else
            {
                ret = SocketManager.UDBClient.dbRecordUpdate("tMapImage", 1, tWhere, new object[] {
                        "c_Name",     UDBClient.DefColType.COL_VCHAR, name,            Common.GetLength(name)
                    });
            }

			if (ret != 0)
			{
				this.log.Error("[W:iMapItem] Fail to Regist Map Item");
				return;
			}

            // The cache is updated only after the tMapImage write succeeds; FileData is re-encoded
            // from the displayed background, not taken from ImgBuffer.
            curValue.Name = txtName.Text;
            curValue.FileName = this.m_fileName;
            curValue.FileSize = this.m_fileSize;
            curValue.FileData = (byte[])Common.ImageToByteArray(ptbDrawing.BackgroundImage, this.m_fileName.Remove(0, this.m_fileName.Length - 3)).Clone();
            SystemConfig.MapImgs.Update(curValue);

			// Terminal rows are replaced wholesale: all rows for the code are deleted and each
			// current terminal is written again; a failure here returns with tMapImage and its
			// cache already changed.
			tWhere = string.Format("where C_MapCode = '{0}'", this.txtCode.Text.Replace("'", "''"));
			ret = SocketManager.UDBClient.dbRecordDelete("iMapTerminal", tWhere);

			if (ret != 0)
			{
				this.log.Error("[D:iMapTerminal] Fail to Delete Map Item");
				return;
			}

            // The cached terminals of this map are dropped and rebuilt only from the rows written
            // below.
            SystemConfig.MapTerminals.Remove(this.txtCode.Text);

            foreach (MapTerminal mapItem in this.m_curMapTerminals.GetMapTerminals())
            {
                // Each terminal keeps the MapCode it already carries, which is txtCode.Text for
                // right-click placements and the loaded map code for the rest.
                ret = SocketManager.UDBClient.dbRecordWrite("iMapTerminal", 6, new object[] {
                        "C_MapCode",    UDBClient.DefColType.COL_VCHAR,   mapItem.MapCode,    Common.GetLength(mapItem.MapCode),
                        "L_TID",        UDBClient.DefColType.COL_LONG,      mapItem.TID,        sizeof(int), 
                        "L_Type",       UDBClient.DefColType.COL_LONG,      mapItem.Type,       sizeof(int), 
                        "L_PosX",       UDBClient.DefColType.COL_LONG,      mapItem.PosX,       sizeof(int), 
                        "L_PosY",       UDBClient.DefColType.COL_LONG,      mapItem.PosY,       sizeof(int),
                        "L_Size",       UDBClient.DefColType.COL_LONG,      mapItem.Size,       sizeof(int)
                    });

                if (ret != 0)
                {
                    this.log.Error("[W:iMapTerminal] Fail to Regist Map Item");
                    continue;
                }

                SystemConfig.MapTerminals.Add(mapItem);
            }
			
            // Relies on the code having a row in lsvRegData, as Items[-1] throws when it is
            // missing.
            int idx = GetListItemWithCode(this.txtCode.Text);
            lsvRegData.Items[idx].SubItems[1].Text = this.txtName.Text;
            lsvRegData.Items[idx].SubItems[2].Text = this.m_fileName;

            this.onUpdate(JOB.MODIFY, this.txtCode.Text);

			SocketFunction function = new SocketFunction();
			function.BroadcastClientModify(JOB.MAP, JOB.MODIFY, 0, CHANGED_USERDATA_PROPERTY_1.NONE, CHANGED_USERDATA_PROPERTY_2.NONE);

			DBFunction dacom = new DBFunction();
			dacom.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_LOCATION, LOG.DETAIL_DRAWINGPOSITION, LOG.PROC_MODIFY, this.txtCode.Text, "");

			ptbDrawing.Controls.Clear();
			ptbDrawing.BackgroundImage = null;

			txtCode.Text = "";
			txtName.Text = "";
			txtCode.Focus();
            this.m_curMapTerminals.Clear();
		}

		/// <summary>
		/// Delete Btn
		/// 삭제 버튼 클릭 이벤트 처리
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
            // Deletion needs a code, an existing map and confirmation before any table is touched.
            if (string.IsNullOrEmpty(this.txtCode.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.IDS_NOINPUTCODE)); // "코드를 입력해 주세요."
                return;
            }

            if (!SystemConfig.MapImgs.Contains(this.txtCode.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.IDS_NO_MAP)); // "존재하지 않는 지도 입니다."
                return;
            }

            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.IDS_DELETEQUESTION), "", MessageBoxButtons.OKCancel) == DialogResult.Cancel) // "삭제 하시겠습니까?"
                return;

			// Three deletes run in order, tMapImage, iMapDrawing, iMapTerminal, and each failure
			// logs and returns leaving the later steps undone.
			string tWhere = string.Format("where c_code = '{0}'", this.txtCode.Text.Replace("'", "''"));
			byte ret = SocketManager.UDBClient.dbRecordDelete("tMapImage", tWhere);

            if (ret != 0)
            {
				this.log.Error("[D:tMapImage] Fail to Delete Map Image");
                return;
            }

            // This where clause is shared by the iMapDrawing and iMapTerminal deletes.
            tWhere = string.Format("where C_MapCode = '{0}'", this.txtCode.Text.Replace("'", "''"));
			ret = SocketManager.UDBClient.dbRecordDelete("iMapDrawing", tWhere);

            if (ret != 0)
            {
                this.log.Error("[D:iMapTerminal] Fail to Delete Map Item(Terminal)");
                return;
            }

            // The image leaves the cache only after both tMapImage and iMapDrawing deletes
            // succeed.
            SystemConfig.MapImgs.Remove(this.txtCode.Text);

            ret = SocketManager.UDBClient.dbRecordDelete("iMapTerminal", tWhere);
            if (ret != 0)
            {
                this.log.Error("[D:iMapTerminal] Fail to Delete Map Item(Terminal)");
                return;
            }

            SystemConfig.MapTerminals.Remove(this.txtCode.Text);
            // The in-form collection is cleared by map code as well as the shared cache.
            this.m_curMapTerminals.Remove(this.txtCode.Text);

            this.onUpdate(JOB.DELETE, this.txtCode.Text);


            SocketFunction function = new SocketFunction();
            function.BroadcastClientModify(JOB.MAP, JOB.MODIFY, 0, CHANGED_USERDATA_PROPERTY_1.NONE, CHANGED_USERDATA_PROPERTY_2.NONE);

			DBFunction dacom = new DBFunction();
			dacom.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_LOCATION, LOG.DETAIL_DRAWINGPOSITION, LOG.PROC_DELETE, this.txtCode.Text, "");

			// The row is found by code and removed; this relies on the code being listed, as
			// RemoveAt(-1) throws.
			int idx = GetListItemWithCode(this.txtCode.Text);
			lsvRegData.Items.RemoveAt(idx);

			ptbDrawing.Controls.Clear();
			ptbDrawing.BackgroundImage = null;

			txtCode.Text = "";
			txtName.Text = "";
			txtCode.Focus();
            this.m_curMapTerminals.Clear();
		}

        /// <summary>
        /// 테이블의 코드를 갖는 리스트 컨트럴의 index를 얻는다.
        /// </summary>
        /// <param name="code">얻고자하는 테이블정보의 코드</param>
        /// <returns>리스트의 index값</returns>
		private int GetListItemWithCode(string code)
		{
			// Scans rows in order, trimming both sides, and returns the first match or -1; e.g. a
			// row " A01 " matches code "A01".
			int nCnt = lsvRegData.Items.Count;

			for (int i = 0; i < nCnt; i++)
			{
				if (lsvRegData.Items[i].SubItems[0].Text.Trim().Equals(code.Trim()))
                    return i;
			}

			return -1;
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Closing here leaves DialogResult as the Cancel set in the constructor.
			this.Close();
		}

		#endregion
	}
}
