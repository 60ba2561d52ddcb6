/*
 * Registers a face template captured by a selected terminal. The constructor lists the terminals
 * whose authorization type includes face and hooks the shared socket receive event. Start sends a
 * registration request. Each CMD_GET_FINGER_IMAGE reply then carries one capture step, which
 * Client_onSocketReceive stores in m_fd and shows in the progress bar and picture. On the final
 * step the blocks are packed into m_pFaceData, with the used length in m_faceLen for the caller to
 * read. Cancel and closing send a stop request while m_isFaceRegisting is set, and closing unhooks
 * the handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using dravalix.datamodel;
using dravalix.common;
using System.Threading;
using dravalix.socket;
using dravalix.controls;
 
namespace dravalix.presentation.view.employee
{
	public class RegFaceFm : BasicStyle3Fm
	{
		/// <summary>
		/// Total capture steps (Param1) and zero-based current step (Param2) of the latest reply;
		/// accepted replies satisfy 0 &lt;= current &lt; total.
		/// </summary>
		private int m_nStepNum;
		private int m_nCurrStep;

		/// <summary>
		/// Blocks gathered during the current registration, one slot per step, rebuilt whenever
		/// step 0 arrives.
		/// </summary>
		private FACE_DATA m_fd;
		public int m_faceLen;
		private bool m_isFaceRegisting = false; //얼굴정보의 등록상태를 알려준다.
		private SocketFunction m_sockFunc;
		
        /// <summary>
        /// Packed result buffer. btnStart_Click reallocates it at 80000 bytes, the final step
        /// checks that the packed size fits, and cancel or an already-registered reply sets it to
        /// null with m_faceLen 0.
        /// </summary>
        public byte[] m_pFaceData = new byte[80000];

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox cbbTerminal;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.PictureBox pcbFace;
		private ColorButton btnClose;
		private ColorButton btnCancel;
		private ColorButton btnStart;
		private System.Windows.Forms.Timer timer_sync;
		public CheckBoxEx chkRegFaceCount;
		public CheckBoxEx chkAllowSimilarFace;
		private Label lblMsg;

		public RegFaceFm()
		{
			InitializeComponent();

			this.btnStart.Enabled = true;
			this.btnCancel.Enabled = false;
            this.chkRegFaceCount.Hide();

            SocketManager.Client.onSocketReceive += Client_onSocketReceive;

            byte ret = 0;
            byte[] lTid = new byte[4];
            byte[] albTid = new byte[4];
            byte[] bName = new byte[31];
            byte[] albName = new byte[4];
            byte[] bAuthType = new byte[4];
            byte[] albAuthType = new byte[4];
            // The default query lists every terminal. With mgrScope 1 it is limited to the
            // manager's office, and single quotes are doubled so the office text stays inside the
            // SQL literal.
            string wStrLaborRegList = "order by L_ID";

            if(SystemConfig.LogonInfo.auth.mgrScope == 1)
                wStrLaborRegList = string.Format("Where C_Office = '{0}' order by L_ID", (Convert.ToString(SystemConfig.LogonInfo.cOffice) ?? "").Replace("'", "''"));

			try
			{
                // Each column is bound as name, type, value buffer, buffer size and a 4-byte
                // buffer that receives the fetched length; ret 0 means the fetch opened.
                ret = SocketManager.UDBClient.dbFetchRead("tTerminal", 3, wStrLaborRegList, new object[] { "L_ID", dravalix.socket.client.UDBClient.DefColType.COL_LONG, lTid, lTid.Length, albTid, "C_Name", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, bName, bName.Length, albName, "L_AuthType", dravalix.socket.client.UDBClient.DefColType.COL_LONG, bAuthType, bAuthType.Length, albAuthType });
                // The loop ends when dbFetchGet returns non-zero: the continue jumps to the while
                // test, which then fails.
                while (ret == 0)
                {
                    // Clearing stops a shorter id or name from keeping bytes of the previous row.
                    Array.Clear(lTid, 0, lTid.Length);
                    Array.Clear(bName, 0, bName.Length);

                    ret = SocketManager.UDBClient.dbFetchGet();
                    if (ret != 0)
                        continue;

                    TERMINAL_AUTHTYPE authProperty = new TERMINAL_AUTHTYPE();
                    // Only the low 16 bits of the auth type are decoded, and rows without the face
                    // flag are skipped.
                    UInt16 tType = BitConverter.ToUInt16(bAuthType, 0);
                    authProperty.SetShort(tType);
                    if (!authProperty.bFace)
                        continue;

					Int32 nTid = BitConverter.ToInt32(lTid, 0);
					// The fetched length of C_Name, so only the bytes actually read become the
					// name.
					int count = BitConverter.ToInt32(albName, 0);
                    string strBName = Common.GetString(bName, 0, count);
                    // Ids are zero-padded to tidCipher digits, e.g. id 7 with tidCipher 4 gives
                    // "0007 : name"; the handlers below parse the part before the colon back to 7.
                    string strTerminal = string.Format("{0} : {1}", nTid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), strBName);
                    this.cbbTerminal.Items.Add(strTerminal);
					if (nTid == SystemConfig.RemoteConfig.General.FaceRegTerminal)
                        this.cbbTerminal.Text = string.Format("{0} : {1}", nTid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), strBName);
				}

				// With no terminal configured the first entry is selected; if no face terminal was
				// listed this throws and the empty catch ignores it.
				if(SystemConfig.RemoteConfig.General.FaceRegTerminal == 0)
					this.cbbTerminal.SelectedIndex = 0;
			}
			catch
			{ }
			finally
			{
                // Runs whether or not the loop threw, ending the fetch opened by dbFetchRead.
                SocketManager.UDBClient.dbFetchEnd();
			}
		}

		/// <summary>
		/// 동기화 처리
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">SocketEventArgs</param>
		private void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
		{
            // Handles both terminal replies and the synthetic timeout packet from timer_sync_Tick;
            // control updates are made through SafeInvoke.
            if(e.PacketHeader.Command == dravalix.datamodel.Command.CMD_GET_FINGER_IMAGE)
			{
                this.SafeInvoke(s =>
				{
					timer_sync.Stop();
				});

				//데어터 무결성이 깨어난 경우
                if (e.PacketHeader.ErrorCode[0] != '0')
				{
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanguage.MSG_ERROR_OCCURED));
                    this.SafeInvoke(s => this.btnStart.Enabled = true);
					return;
				}

                // Param3[1] values 1 and 2 end the registration and restore Start and Cancel.
                if (e.PacketHeader.Param3[1] == 1)//illegal access
				{
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanguage.MSG_UNQUALIFIED_OPERATION));
                    this.SafeInvoke(s => this.btnStart.Enabled = true);
                    this.SafeInvoke(s => this.btnCancel.Enabled = false);
					m_isFaceRegisting = false;
					return;
				}
                //버전 관련 정보가 일치하지 않은 경우
                else if (e.PacketHeader.Param3[1] == 2)
				{
					MessageBoxEx.Show(MultiLanguage.GetText(MultiLanguage.MSG_NO_MATCH_VERSION));
                    this.SafeInvoke(s => this.btnStart.Enabled = true);
                    this.SafeInvoke(s => this.btnCancel.Enabled = false);
					m_isFaceRegisting = false;
					return;
				}

				m_nStepNum = e.PacketHeader.Param1;
				m_nCurrStep = e.PacketHeader.Param2;

				// E.g. Param1 4 accepts Param2 0 to 3; anything else, or a non-positive total, is
				// reported and ignored.
				if((m_nStepNum <= 0) || (m_nCurrStep < 0) || (m_nCurrStep >= m_nStepNum))
				{
					OnInvalidFaceData();
					return;
				}

                this.SafeInvoke(l => this.progressBar1.Maximum = m_nStepNum);
				
				// Step 0 starts a fresh FACE_DATA with one slot per step, and later steps add to
				// it. The check below fails if m_fd or its FaceInfo is missing, for example after
				// InitFaceData.
				if(m_nCurrStep == 0)
				{
                    this.SafeInvoke(l => this.progressBar1.Value = m_nCurrStep);

					m_fd = new FACE_DATA();

					m_fd.Length = System.Runtime.InteropServices.Marshal.SizeOf(m_fd);
					m_fd.FaceInfo = new FACE_BLOCK[m_nStepNum];
					m_fd.FaceNumber = 0;
				}

				if((m_fd == null) || (m_fd.FaceInfo == null) || (m_nCurrStep >= m_fd.FaceInfo.Length))
				{
					OnInvalidFaceData();
					return;
				}

				// Data is present only when the first extra byte is 8. Bytes 1-2 then hold a
				// 16-bit size and the block starts at offset 3, so a size of 16 needs at least 19
				// bytes.
				if((e.ExtraData.Length > 0) && (e.ExtraData[0] == 8))
				{
					int wFaceSize = 0;
					byte[] wbtItem = new byte[2];

					if(e.ExtraData.Length < 3)
					{
						OnInvalidFaceData();
						return;
					}
					
					wbtItem[0] = e.ExtraData[1];
					wbtItem[1] = e.ExtraData[2];
					wFaceSize = BitConverter.ToInt16(wbtItem, 0);

					// Rejects a negative or oversized length, and a block count that would
					// overflow FaceInfo.
					if((wFaceSize < 0) || (wFaceSize > e.ExtraData.Length - 3) || (m_fd.FaceNumber >= m_fd.FaceInfo.Length))
					{
						OnInvalidFaceData();
						return;
					}

					// Stores a copy of the block at the step index. FaceNumber counts the stored
					// blocks, so the progress bar advances one per block.
					m_fd.FaceInfo[m_nCurrStep] = new FACE_BLOCK();
					m_fd.FaceInfo[m_nCurrStep].Data = new byte[wFaceSize];
					m_fd.FaceInfo[m_nCurrStep].Length = wFaceSize;

					wbtItem = new byte[wFaceSize];
					Common.memcpy(wbtItem, 0, e.ExtraData, 3, wFaceSize);
					m_fd.FaceInfo[m_nCurrStep].Data = (byte[])wbtItem.Clone();

					m_fd.FaceNumber++;

					this.SafeInvoke(l => progressBar1.Value = m_fd.FaceNumber);

					// Picks the guide image from the step just stored. Three-step runs have images
					// for steps 0 and 1, other runs for steps 0 to 3, and steps without a case
					// keep the current image.
					if(m_nStepNum == 3)
					{
						switch(m_nCurrStep)
						{
							case 0:	this.SafeInvoke(l => pcbFace.Image = Properties.Resources.face_uup);			break;
							case 1: this.SafeInvoke(l => pcbFace.Image = Properties.Resources.face_ddown);		break; 
						}
					}
					else
					{
						switch(m_nCurrStep)
						{
							case 0:	this.SafeInvoke(l => pcbFace.Image = Properties.Resources.face_up);				break;
							case 1: this.SafeInvoke(l => pcbFace.Image = Properties.Resources.face_uup);				break; 
							case 2: this.SafeInvoke(l => pcbFace.Image = Properties.Resources.face_down);				break;
							case 3: this.SafeInvoke(l => pcbFace.Image = Properties.Resources.face_ddown);			break;
						}
					}
				}
				
				//젤 마지막의 도형을 얻은 경우
				if(m_nCurrStep == m_nStepNum - 1)
				{
					// Sizes the result before packing: 12 header bytes plus 8 bytes and the data
					// for each block. For example, blocks of 100 and 200 bytes need 12 + 108 + 208
					// = 328 bytes.
					int wTotal = 12;
					bool wValid = (m_fd.FaceNumber >= 0) && (m_fd.FaceNumber <= m_fd.FaceInfo.Length);
					for(int i = 0; wValid && i < m_fd.FaceNumber; i++)
					{
						if((m_fd.FaceInfo[i].Data == null) || (m_fd.FaceInfo[i].Length < 0) || (m_fd.FaceInfo[i].Length > m_fd.FaceInfo[i].Data.Length))
							wValid = false;
						else
							wTotal += 8 + m_fd.FaceInfo[i].Length;
					}

					if(!wValid || (this.m_pFaceData == null) || (wTotal > this.m_pFaceData.Length))
					{
						OnInvalidFaceData();
						return;
					}

					// Layout: bytes 0-3 hold the total length, 4-7 FaceType and 8-11 FaceNumber.
					// Each block follows as a 4-byte length, 4 skipped bytes and the data. Offset
					// 0 is written last, once the total is known.
					int wTemp = 4;
					Common.memcpy(this.m_pFaceData, wTemp, m_fd.FaceType, 0, 4);
					wTemp += 4;
					Common.memcpy(this.m_pFaceData, wTemp, m_fd.FaceNumber, 0, 4);
					wTemp += 4;

					for(int i = 0; i < m_fd.FaceNumber; i++)
					{
						Common.memcpy(this.m_pFaceData, wTemp, m_fd.FaceInfo[i].Length, 0, 4);
						wTemp += 4;

                        wTemp += 4;

						Common.memcpy(this.m_pFaceData, wTemp, m_fd.FaceInfo[i].Data, 0, m_fd.FaceInfo[i].Length);
						wTemp += m_fd.FaceInfo[i].Length;

                        // The similar-face check is sent for every block except the first, and
                        // only when similar faces are not allowed.
                        if (i != 0 && !chkAllowSimilarFace.Checked)
                        {
                            m_sockFunc.SendRequestDuplicateFaceCheck((byte[])m_fd.FaceInfo[i].Data.Clone(), m_fd.FaceInfo[i].Length); 
                        }
					}

					// In the 100/200 example wTemp ends at 328, equal to wTotal; it is written at
					// offset 0 and kept in m_faceLen.
					Common.memcpy(m_pFaceData, 0, wTemp, 0, 4);
					this.m_faceLen = wTemp;

					// Drops the step blocks and resets the counters; the packed bytes stay in
					// m_pFaceData.
					InitFaceData(m_fd);

                    this.SafeInvoke(l =>
					{
						this.btnStart.Enabled = true;
						this.btnCancel.Enabled = false;
                        this.btnStart.Text = MultiLanguage.GetText(MultiLanguage.CID_REGIST);
                        this.btnClose.Text = MultiLanguage.GetText(MultiLanguage.CID_OK);
                        MessageBoxEx.Show(this, MultiLanguage.GetText(MultiLanguage.FRM_REGFACE_MSG2), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
					});
					m_isFaceRegisting = false; 
				}
			}
            else if ((e.PacketHeader.Command == dravalix.datamodel.Command.CMD_TERMINAL_EMPLOYEEINFORMATION) && (e.PacketHeader.Param2 > 0))
			{
                DBFunction dbFunction = new DBFunction();

                User user = dbFunction.GetUser(e.PacketHeader.Param2);

				if(user != null)
				{
					string sMsg = string.Format("{0}! ID:{1}, Name:{2}", MultiLanguage.GetText(MultiLanguage.CID_ALREADY_REGISTERFACE), user.ID, user.Name);

                    this.SafeInvoke(l =>
					{
						this.lblMsg.Text = sMsg;

						this.btnStart.Enabled = true;
						this.btnCancel.Enabled = true;
						this.btnClose.Enabled = false;

                        this.btnStart.Text = MultiLanguage.GetText(MultiLanguage.CID_REGIST);
                        this.btnClose.Text = MultiLanguage.GetText(MultiLanguage.CID_CLOSE);

						m_faceLen = 0;
						m_pFaceData = null;
					});
				}
			}
		}

		public override void InitControlText()
		{
			base.InitControlText();

			this.Text = MultiLanguage.GetText(MultiLanguage.FRM_TITLE_EMPLOYEE_REGFACE);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanguage.FRM_REGFACE_MSG1);
			this.chkRegFaceCount.Text = MultiLanguage.GetText(MultiLanguage.FRM_REGFACE_COUNTCHK);
			this.chkAllowSimilarFace.Text = MultiLanguage.GetText(MultiLanguage.FRM_USERINFO_ALLOWMATCHINGFACE);
            this.btnStart.Text = MultiLanguage.GetText(MultiLanguage.FRM_EMPLOYEE_REGISTER);
            this.btnCancel.Text = MultiLanguage.GetText(MultiLanguage.CID_CANCEL);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanguage.CID_CLOSE);
		}

		public override void InitFont()
		{
			base.InitFont();
		}

		/// <summary>
		/// Shared failure path: shows the generic error and re-enables Start, leaving
		/// m_isFaceRegisting, Cancel and m_fd unchanged.
		/// </summary>
		private void OnInvalidFaceData()
		{
			MessageBoxEx.Show(MultiLanguage.GetText(MultiLanguage.MSG_ERROR_OCCURED));
			this.SafeInvoke(s => this.btnStart.Enabled = true);
		}

		/// <summary>
		/// Resets the step counters and releases block data so the next registration starts again
		/// from step 0.
		/// </summary>
		private void InitFaceData(FACE_DATA fd)
		{
			m_nStepNum = 0;
			m_nCurrStep = 0;

			if((fd != null) && (fd.FaceInfo != null))
			{
				for(int i = 0; i < fd.FaceNumber; i++)
				{
					if(fd.FaceInfo[i].Data != null)
						m_fd.FaceInfo[i].Data = null;
				}

				fd.FaceInfo = null;
			}
		}

		/// <summary>
		/// Parses the id before the colon of the selected text, e.g. "0007 : name" gives 7. Empty
		/// text or an id below 1 does nothing.
		/// </summary>
		private void btnStart_Click(object sender, EventArgs e)
		{
			string[] wTerminal = this.cbbTerminal.Text.Split(':');
			if (string.IsNullOrEmpty(wTerminal[0])) return;

			int nTid = Convert.ToInt32(wTerminal[0]);
			if(nTid < 1) return;

			this.btnStart.Enabled = false;
			this.btnCancel.Enabled = true;

			m_nCurrStep = 0;
			m_nStepNum = 0;
			m_faceLen = 0;
            // A new buffer for each attempt, since cancel and the already-registered reply set it
            // to null.
            m_pFaceData = new byte[80000];

			this.progressBar1.Value = 0;
			// Stores the terminal so the constructor preselects it the next time the form opens.
			SystemConfig.RemoteConfig.General.FaceRegTerminal = nTid;
			if(m_sockFunc == null)
				m_sockFunc = new SocketFunction();

			// Flag 0 asks the terminal to start registering; FaceRegCancel sends the same call
			// with 1.
			m_sockFunc.SendRegFace(nTid, 0, 1); //command, flag
			this.btnStart.Enabled = false;

			m_isFaceRegisting = true;
		}

		/// <summary>
		/// Resets local state and discards any packed result, then FaceRegCancel sends the stop
		/// request if a registration is running.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.timer_sync.Stop();
			this.btnStart.Enabled = true;
			this.btnCancel.Enabled = false;
			this.btnClose.Enabled = true;

			InitFaceData(m_fd);
			m_nCurrStep = 0;
			this.progressBar1.Value = 0;

			FaceRegCancel();

			m_faceLen = 0;
			m_pFaceData = null;
		}

		private void FaceRegCancel()
		{
			// The stop request is sent only while registering, so nothing is sent after the final
			// step or a rejection has cleared the flag.
			if(false == m_isFaceRegisting) return;
			string[] wTerminal = this.cbbTerminal.Text.Split(':');
			if (string.IsNullOrEmpty(wTerminal[0])) return;

			int nTid = Convert.ToInt32(wTerminal[0]);

			if(nTid < 1)
				return;

			this.m_sockFunc.SendRegFace(nTid, 1, 1); //command, flag
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Builds a CMD_GET_FINGER_IMAGE header carrying the TIMEOUT error code for the selected
		/// terminal. It passes that header to Client_onSocketReceive, so a timeout takes the same
		/// path as a terminal reply.
		/// </summary>
		private void timer_sync_Tick(object sender, EventArgs e)
		{
			string[] wTerminal = this.cbbTerminal.Text.Split(':');
			if(string.IsNullOrEmpty(wTerminal[0])) return;

			int nTid = Convert.ToInt32(wTerminal[0]);

			if(nTid < 1) return;

			timer_sync.Stop();

			PACKET_HEADER packetHeader = new PACKET_HEADER();
			packetHeader.Start = SocketManager.START_MARK; //!
			packetHeader.Command = Command.CMD_GET_FINGER_IMAGE;
			packetHeader.ClientID = SystemConfig.CID;
			packetHeader.TerminalID = nTid;
			packetHeader.ErrorCode = Common.ConvertErrorCode(ErrorCode.TIMEOUT);
			packetHeader.ExtraDataLen = 0;

			Client_onSocketReceive(this, new SocketReceivedInfoEvent { PacketHeader = packetHeader });
		}

		/// <summary>
		/// Sends any needed stop request and stops the timer. It then unhooks the handler so the
		/// shared client no longer calls into the closed form.
		/// </summary>
		private void RegFaceFm_FormClosing(object sender, FormClosingEventArgs e)
		{
			FaceRegCancel();

			if(timer_sync != null)
				this.timer_sync.Stop();

            SocketManager.Client.onSocketReceive -= Client_onSocketReceive;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container, which owns timer_sync.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cbbTerminal = new System.Windows.Forms.ComboBox();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.pcbFace = new System.Windows.Forms.PictureBox();
			this.btnClose = new dravalix.controls.ColorButton();
			this.btnCancel = new dravalix.controls.ColorButton();
			this.btnStart = new dravalix.controls.ColorButton();
			this.timer_sync = new System.Windows.Forms.Timer(this.components);
			this.chkRegFaceCount = new dravalix.controls.CheckBoxEx();
			this.chkAllowSimilarFace = new dravalix.controls.CheckBoxEx();
			this.lblMsg = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pcbFace)).BeginInit();
			this.SuspendLayout();
			// 
			// cbbTerminal
			// 
			this.cbbTerminal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbTerminal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbbTerminal.FormattingEnabled = true;
			this.cbbTerminal.Location = new System.Drawing.Point(43, 356);
			this.cbbTerminal.Name = "cbbTerminal";
			this.cbbTerminal.Size = new System.Drawing.Size(362, 20);
			this.cbbTerminal.TabIndex = 9;
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(40, 329);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(366, 15);
			this.progressBar1.TabIndex = 10;
			// 
			// pcbFace
			// 
			this.pcbFace.Image = global::dravalix.presentation.Properties.Resources.face_start;
			this.pcbFace.Location = new System.Drawing.Point(40, 125);
			this.pcbFace.Name = "pcbFace";
			this.pcbFace.Size = new System.Drawing.Size(366, 204);
			this.pcbFace.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pcbFace.TabIndex = 11;
			this.pcbFace.TabStop = false;
			// 
			// btnClose
			// 
			this.btnClose.AccessibleDescription = "";
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
			this.btnClose.ButtonColor = System.Drawing.Color.FromArgb(92, 92, 92);
			this.btnClose.ButtonDownColor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.btnClose.ButtonText = "#Close";
			this.btnClose.ButtonTextColor = System.Drawing.Color.White;
			this.btnClose.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
			this.btnClose.Location = new System.Drawing.Point(303, 437);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(100, 25);
			this.btnClose.TabIndex = 31;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = "";
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(124, 124, 126);
			this.btnCancel.ButtonColor = System.Drawing.Color.FromArgb(124, 124, 126);
			this.btnCancel.ButtonDownColor = System.Drawing.Color.FromArgb(114, 114, 116);
			this.btnCancel.ButtonText = "#Cancel";
			this.btnCancel.ButtonTextColor = System.Drawing.Color.White;
			this.btnCancel.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
			this.btnCancel.Location = new System.Drawing.Point(197, 437);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 25);
			this.btnCancel.TabIndex = 31;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnStart
			// 
			this.btnStart.AccessibleDescription = "";
			this.btnStart.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
			this.btnStart.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
			this.btnStart.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
			this.btnStart.ButtonText = "#Start";
			this.btnStart.ButtonTextColor = System.Drawing.Color.White;
			this.btnStart.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
			this.btnStart.Location = new System.Drawing.Point(91, 437);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(100, 25);
			this.btnStart.TabIndex = 32;
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// timer_sync
			// 
			this.timer_sync.Interval = 30000;
			this.timer_sync.Tick += new System.EventHandler(this.timer_sync_Tick);
			// 
			// chkRegFaceCount
			// 
			this.chkRegFaceCount.AutoSize = true;
			this.chkRegFaceCount.BackColor = System.Drawing.Color.Transparent;
			this.chkRegFaceCount.Checked = true;
			this.chkRegFaceCount.CheckedImg = null;
			this.chkRegFaceCount.CheckText = "#5 Face registration";
			this.chkRegFaceCount.Location = new System.Drawing.Point(43, 384);
			this.chkRegFaceCount.Name = "chkRegFaceCount";
			this.chkRegFaceCount.NotCheckedImg = null;
			this.chkRegFaceCount.Size = new System.Drawing.Size(137, 19);
			this.chkRegFaceCount.TabIndex = 33;
			// 
			// chkAllowSimilarFace
			// 
			this.chkAllowSimilarFace.AutoSize = true;
			this.chkAllowSimilarFace.BackColor = System.Drawing.Color.Transparent;
			this.chkAllowSimilarFace.Checked = false;
			this.chkAllowSimilarFace.CheckedImg = null;
			this.chkAllowSimilarFace.CheckText = "#Allows registration of similar faces";
			this.chkAllowSimilarFace.Location = new System.Drawing.Point(43, 409);
			this.chkAllowSimilarFace.Name = "chkAllowSimilarFace";
			this.chkAllowSimilarFace.NotCheckedImg = null;
			this.chkAllowSimilarFace.Size = new System.Drawing.Size(228, 19);
			this.chkAllowSimilarFace.TabIndex = 33;
			// 
			// lblMsg
			// 
			this.lblMsg.Location = new System.Drawing.Point(18, 466);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(410, 18);
			this.lblMsg.TabIndex = 34;
			// 
			// RegFaceFm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BasicStyleMessage = "#얼굴을 등록합니다.";
			this.BasicStyleTopSize = new System.Drawing.Size(367, 65);
			this.ClientSize = new System.Drawing.Size(447, 499);
			this.Controls.Add(this.lblMsg);
			this.Controls.Add(this.chkAllowSimilarFace);
			this.Controls.Add(this.chkRegFaceCount);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.pcbFace);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.cbbTerminal);
			this.Font = new System.Drawing.Font("굴림", 9F);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Name = "RegFaceFm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "RegFaceFm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RegFaceFm_FormClosing);
			this.Controls.SetChildIndex(this.cbbTerminal, 0);
			this.Controls.SetChildIndex(this.progressBar1, 0);
			this.Controls.SetChildIndex(this.pcbFace, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnStart, 0);
			this.Controls.SetChildIndex(this.chkRegFaceCount, 0);
			this.Controls.SetChildIndex(this.chkAllowSimilarFace, 0);
			this.Controls.SetChildIndex(this.lblMsg, 0);
			((System.ComponentModel.ISupportInitialize)(this.pcbFace)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
