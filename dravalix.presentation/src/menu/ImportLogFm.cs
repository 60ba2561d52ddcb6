/*
 * Imports terminal access-log records from a folder the user picks, shows them in a list view, and
 * then uploads them to the server one at a time over the shared socket client. An import click
 * finds the terminal ID from the folder path, slices each .dat file into fixed-size Pk_log_data_30
 * records, and drops any record the database already holds. It adds the rest as list rows whose
 * Tag carries the record plus any matching local picture. A save click starts a chain: SendLogData
 * sends the row at m_ProcessingIndex and starts a timer, and each success reply advances the index
 * and sends the next row. A failure reply stops the chain, and a timer tick sends a separate
 * timeout message. The form subscribes to the socket receive event on Load and unsubscribes on
 * FormClosing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.crypto;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;

namespace dravalix.presentation.view.menu
{
	public class ImportLogFm : BasicStyle3Fm
	{
		/// <summary>
		/// Folder chosen on the last import; FindPictureFromLocalDisk uses it to pick the same
		/// layout (with or without "_logdata") when it looks for pictures.
		/// </summary>
		private string m_strFolderPath;

		/// <summary>
		/// Terminal ID parsed from the folder name; it is used for the duplicate check, for the
		/// list rows and for the header of each upload packet.
		/// </summary>
		private int m_TerminalID;

		/// <summary>
		/// Row count fixed when save starts; the reply handler and SendLogData compare
		/// m_ProcessingIndex against it to end the chain.
		/// </summary>
		private int m_LogTotalCount;

		/// <summary>
		/// Index of the list row being uploaded; only a success reply advances it, so after a
		/// failure it still points at the failed row.
		/// </summary>
		private int m_ProcessingIndex;

		/// <summary>
		/// Per-import counters, reset only by the import click, so they add up across all .dat
		/// files of one import and feed the status label.
		/// </summary>
		private int m_nSaveCount;

		private int m_nSkipCount;

		private int m_nTotalCount;

		private IContainer components;

		private ListView lsvLog;

		private ColumnHeader col_time;

		private ColumnHeader col_tid;

		private ColumnHeader col_uid;

		private ColumnHeader col_name;

		private ColumnHeader col_uniqueID;

		private ColumnHeader col_class;

		private ColumnHeader col_mode;

		private ColumnHeader col_type;

		private ColumnHeader col_result;

		private ColumnHeader col_status;

		private Label lblStatus;

		private ImageList imageList1;

		private Timer timer_event;

		private ColorButton btnImport;

		private ColorButton btnSave;

		private ColorButton btnClose;

		public ImportLogFm()
		{
			InitializeComponent();
			// Sizes the form to 90% of the main form in each dimension.
			base.Size = new Size((int)(dravalix.common.Global.MainFormSize.Width * 0.9), (int)(dravalix.common.Global.MainFormSize.Height * 0.9));
		}

		public override void InitControlText()
		{
			base.InitControlText();
			// Localized texts are assigned here; the column headers follow the same order as the
			// subitems SaveTerminalAccessLog adds.
			base.Text = MultiLanguage.GetText(7381uL);
			base.BasicStyleMessage = MultiLanguage.GetText(13841uL);
			btnImport.Text = MultiLanguage.GetText(360uL);
			btnSave.Text = MultiLanguage.GetText(320uL);
			btnClose.Text = MultiLanguage.GetText(150uL);
			col_time.Text = MultiLanguage.GetText(4245uL);
			col_tid.Text = MultiLanguage.GetText(4020uL);
			col_uid.Text = MultiLanguage.GetText(4030uL);
			col_name.Text = MultiLanguage.GetText(1330uL);
			col_uniqueID.Text = MultiLanguage.GetText(1335uL);
			col_class.Text = MultiLanguage.GetText(4285uL);
			col_mode.Text = MultiLanguage.GetText(4265uL);
			col_type.Text = MultiLanguage.GetText(4270uL);
			col_result.Text = MultiLanguage.GetText(1495uL);
			col_status.Text = MultiLanguage.GetText(4295uL);
		}

		public override void InitFont()
		{
			base.InitFont();
		}

		private void ImportLogFm_Load(object sender, EventArgs e)
		{
			// Subscribing on Load and removing the handler in FormClosing keeps replies to this
			// command from reaching a closed form.
			dravalix.socket.SocketManager.Client.onSocketReceive += Client_onSocketReceive;
		}

		private void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
		{
			dravalix.datamodel.PACKET_HEADER header = e.PacketHeader;
			// Only replies to the upload command matter; the timer stops first, so a reply that
			// arrives in time cancels the timeout message.
			if (header.Command == (byte)SocketManager.CMD.SEND_USBACCESSLOG)
			{
				SafeCallMethod.SafeInvoke(this, delegate
				{
					timer_event.Stop();
				});
				// A first error-code byte of 48 counts as success; the row at m_ProcessingIndex
				// gets the success text in subitem 9, the status column.
				if (header.ErrorCode[0] == 48)
				{
					SafeCallMethod.SafeInvoke(this, delegate
					{
						lsvLog.Items[m_ProcessingIndex].SubItems[9].Text = MultiLanguage.GetText(2595uL);
						// The index advances and the next row is sent from inside the invoked
						// delegate, so the whole upload chain runs one request per reply.
						m_ProcessingIndex++;
						if (m_ProcessingIndex < m_LogTotalCount)
						{
							SendLogData();
						}
						else
						{
							lblStatus.Text = MultiLanguage.GetText(6430uL);
						}
					});
				}
				else
				{
					SafeCallMethod.SafeInvoke(this, delegate
					{
						// The four error-code bytes are read as an Int32 and shown next to the
						// failure text; the index is not advanced and nothing more is sent, so the
						// chain stops here.
						string text = string.Format("{0}(Error:{1})", MultiLanguage.GetText(2600uL), BitConverter.ToInt32(header.ErrorCode, 0));
						lsvLog.Items[m_ProcessingIndex].SubItems[9].Text = text;
						lblStatus.Text = MultiLanguage.GetText(10401uL);
					});
				}
			}
		}

		private void btnImport_Click(object sender, EventArgs e)
		{
			// Each import starts with an empty list and zeroed counters; the button is disabled
			// until the import finishes.
			lsvLog.Items.Clear();
			m_nTotalCount = 0;
			m_nSkipCount = 0;
			m_nSaveCount = 0;
			btnImport.Enabled = false;
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
			{
				WaitDialog.Show(true);
				m_strFolderPath = folderBrowserDialog.SelectedPath;
				// A folder with "_logdata" in its path uses the dump layout, with logs under
				// mnt\nand\database\log.
				if (folderBrowserDialog.SelectedPath.Contains("_logdata"))
				{
					int index = folderBrowserDialog.SelectedPath.IndexOf("_logdata");
					// The eight characters just before "_logdata" are the terminal ID: for
					// "...\12345678_logdata" everything before index-8 is removed and the string
					// is cut to 8 characters, leaving "12345678".
					string terminalIDText = folderBrowserDialog.SelectedPath.Remove(0, index - 8);
					terminalIDText = terminalIDText.Remove(8);
					m_TerminalID = Convert.ToInt32(terminalIDText);
					if (m_TerminalID > 0)
					{
						string strPath = folderBrowserDialog.SelectedPath + "\\mnt\\nand\\database\\log\\";
						// The pattern list split on '|' holds only "*.dat", so this collects the
						// .dat files in the log folder, or none if that folder does not exist.
						string[] files = Directory.Exists(strPath) ? "*.dat".Split('|').SelectMany((string searchPattern) => Directory.GetFiles(strPath, searchPattern)).ToArray() : new string[0];
						for (int i = 0; i < files.Length; i++)
						{
							ProcessLogData(files[i], terminalIDText);
						}
					}
				}
				else if (folderBrowserDialog.SelectedPath.Length > 8)
				{
					string folderSuffix = ((folderBrowserDialog.SelectedPath.Length > 8) ? folderBrowserDialog.SelectedPath.Substring(folderBrowserDialog.SelectedPath.Length - 8, 8) : "");
					if (Common.IsNumeric(folderSuffix))
					{
						m_TerminalID = Convert.ToInt32(folderSuffix);
						if (m_TerminalID > 0)
						{
							string strPath2 = folderBrowserDialog.SelectedPath + "\\log\\";
							string[] files2 = Directory.Exists(strPath2) ? "*.dat".Split('|').SelectMany((string searchPattern) => Directory.GetFiles(strPath2, searchPattern)).ToArray() : new string[0];
							for (int j = 0; j < files2.Length; j++)
							{
								ProcessLogData(files2[j], folderSuffix);
							}
						}
					}
				}
				// Records have already been added to the list by the time the wait dialog closes;
				// nothing is sent to the server until the save click.
				WaitDialog.Close();
			}
			btnImport.Enabled = true;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// Uploads every row in list order, whatever its check state, starting from row 0.
			m_LogTotalCount = lsvLog.Items.Count;
			if (m_LogTotalCount > 0)
			{
				btnSave.Enabled = false;
				m_ProcessingIndex = 0;
				SendLogData();
				// The audit entry is written once, right after the first packet is sent, and does
				// not wait for the replies.
				new dravalix.socket.DBFunction().DBSaveAuditServerLog(dravalix.datamodel.SystemConfig.LogonInfo.uid, LOG.SECTION_LOG, LOG.DETAIL_IMPORTLOG_FILE, LOG.PROC_INSERT, string.Empty, string.Empty);
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Reads the whole file and walks it in steps of the marshalled record size; trailing bytes
		/// shorter than one record are ignored, so a file 2.5 records long yields two records. It
		/// always returns 0 and refreshes the status label after each file, even when the file does
		/// not exist.
		/// </summary>
		private int ProcessLogData(string strFilePath, string strTerminalID)
		{
			if (File.Exists(strFilePath))
			{
				byte[] fileData = new dravalix.common.file_IO.FileManager().ReadByteArray(strFilePath, FileAccess.Read);
				int offset = 0;
				int recordSize = Marshal.SizeOf(new dravalix.datamodel.Pk_log_data_30());
				while (fileData.Length - offset >= recordSize)
				{
					byte[] record = new byte[recordSize];
					Common.memcpy(record, 0, fileData, offset, recordSize);
					dravalix.datamodel.Pk_log_data_30 logData = new dravalix.datamodel.Pk_log_data_30();
					dravalix.common.converter.DataManager.ByteToStruct(record, logData);
					// Records found in the database by IsExistLog count as skipped.
					if (!IsExistLog(logData, Convert.ToInt32(strTerminalID)))
					{
						// When savemode is 0 every new record is kept; otherwise only records with
						// Result 0 are kept and the rest count as skipped.
						if (dravalix.datamodel.SystemConfig.ServerConfig.Gerneral.savemode == 0 || logData.Result == 0)
						{
							// Builds the picture key as yyyyMMddHHmmss followed by the user ID,
							// padded to three digits unless the ID is -1, which is appended as
							// "-1".
							string strLog = ((logData.UserID != -1) ? $"{logData.TimeInfo.year:d4}{logData.TimeInfo.mon:d2}{logData.TimeInfo.day:d2}{logData.TimeInfo.hour:d2}{logData.TimeInfo.min:d2}{logData.TimeInfo.sec:d2}{logData.UserID:d3}" : $"{logData.TimeInfo.year:d4}{logData.TimeInfo.mon:d2}{logData.TimeInfo.day:d2}{logData.TimeInfo.hour:d2}{logData.TimeInfo.min:d2}{logData.TimeInfo.sec:d2}{logData.UserID}");
							byte[] pPictureData = FindPictureFromLocalDisk(strLog);
							SaveTerminalAccessLog(m_TerminalID, logData, pPictureData);
							m_nSaveCount++;
						}
						else
						{
							m_nSkipCount++;
						}
					}
					else
					{
						m_nSkipCount++;
					}
					m_nTotalCount++;
					offset += recordSize;
				}
			}
			lblStatus.Text = $"Total Log : {m_nTotalCount},  Old Log : {m_nSkipCount},  New Log : {m_nSaveCount}";
			return 0;
		}

		/// <summary>
		/// Looks up tEnter for a row with the same date, time, terminal and user. Only a return
		/// value of 1 from dbRecordRead means "not present"; any other value is treated as
		/// existing, and the record is skipped.
		/// </summary>
		private bool IsExistLog(dravalix.datamodel.Pk_log_data_30 logData, int terminalID)
		{
			byte[] buffer = new byte[4];
			byte[] dataLength = new byte[4];
			string date = $"{logData.TimeInfo.year:d4}{logData.TimeInfo.mon:d2}{logData.TimeInfo.day:d2}";
			string time = $"{logData.TimeInfo.hour:d2}{logData.TimeInfo.min:d2}{logData.TimeInfo.sec:d2}";
			string condition = $"where C_Date = '{date}' and C_Time = '{time}' and L_TID = {terminalID} and L_UID = {logData.UserID}";
			byte result = SocketManager.UDBClient.dbRecordRead("tEnter", 1, condition, "L_UID", dravalix.socket.client.UDBClient.DefColType.COL_LONG, buffer, 4, dataLength);
			if (result == 1)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Searches every subdirectory of the pictures folder for UU&lt;key&gt;.jpg when the key
		/// contains "-1" and UR&lt;key&gt;.jpg otherwise. It returns the first hit as a
		/// Picture_header followed by the JPEG bytes, or null if there is none.
		/// </summary>
		private byte[] FindPictureFromLocalDisk(string strLog)
		{
			byte[] pictureData = null;
			string pictureFolder = string.Empty;
			int index = m_strFolderPath.IndexOf("_logdata");
			if (index >= 0)
			{
				pictureFolder = m_strFolderPath + "\\mnt\\nand\\database\\log\\pictures\\";
			}
			else
			{
				pictureFolder = m_strFolderPath + "\\log\\pictures\\";
			}
			DirectoryInfo directoryInfo = new DirectoryInfo(pictureFolder);
			if (directoryInfo.Exists)
			{
				DirectoryInfo[] directories = directoryInfo.GetDirectories("*", SearchOption.AllDirectories);
				foreach (DirectoryInfo subDirectory in directories)
				{
					// The file name is built from the pictures folder plus the subdirectory's
					// Name, not its full path.
					string picturePath = ((strLog.Contains("-1")) ? $"{pictureFolder}{subDirectory.Name}\\UU{strLog}.jpg" : $"{pictureFolder}{subDirectory.Name}\\UR{strLog}.jpg");
					if (File.Exists(picturePath))
					{
						dravalix.common.file_IO.FileManager fileManager = new dravalix.common.file_IO.FileManager();
						byte[] imageData = fileManager.ReadByteArray(picturePath, FileAccess.Read);
						dravalix.datamodel.Picture_header picture_header = new dravalix.datamodel.Picture_header();
						// The buffer holds the header followed by the image; a 5000-byte JPEG
						// gives 5000 plus the header size in bytes.
						pictureData = new byte[imageData.Length + Marshal.SizeOf(picture_header)];
						picture_header.Type = new byte[4];
						// Type is four bytes with "jpg" in the first three; Size holds the image
						// length only, not the header.
						Common.memcpy(picture_header.Type, 0, Common.GetBytes("jpg"), 0, 3);
						picture_header.Size = imageData.Length;
						byte[] headerBytes = dravalix.common.converter.DataManager.StructToByte(picture_header);
						Common.memcpy(pictureData, 0, headerBytes, 0, Marshal.SizeOf(picture_header));
						Common.memcpy(pictureData, Marshal.SizeOf(picture_header), imageData, 0, imageData.Length);
						return pictureData;
					}
				}
			}
			return pictureData;
		}

		/// <summary>
		/// Turns one record into a list row whose Tag holds a Usb_log_info for upload. A record
		/// whose year is ushort.MaxValue gets no row. It always returns 0.
		/// </summary>
		private int SaveTerminalAccessLog(int TerminalID, dravalix.datamodel.Pk_log_data_30 pLogData, byte[] pPictureData)
		{
			byte[] nameBuffer = new byte[65];
			byte[] uniqueBuffer = new byte[65];
			byte[] officeBuffer = new byte[31];
			byte[] postBuffer = new byte[31];
			byte[] typeBuffer = new byte[4];
			byte[] lengthBuffer = new byte[4];
			if (pLogData.TimeInfo.year != ushort.MaxValue)
			{
				string date = $"{pLogData.TimeInfo.year:d4}{pLogData.TimeInfo.mon:d2}{pLogData.TimeInfo.day:d2}";
				string time = $"{pLogData.TimeInfo.hour:d2}{pLogData.TimeInfo.min:d2}{pLogData.TimeInfo.sec:d2}";
				int terminalID = TerminalID;
				int userID = pLogData.UserID;
				int matchingType = pLogData.MatchingType;
				int result = pLogData.Result;
				int mode = pLogData.Mode;
				bool hasPicture = pPictureData != null;
				int userType = 1;
				string userName = "";
				string uniqueID = "";
				string condition = $"where L_ID = {pLogData.UserID}";
				byte[] nameLength = new byte[4];
				byte[] uniqueLength = new byte[4];
				// A return of 0 means the tUser row was found. Without it the name and unique ID
				// stay empty and userType stays 1.
				if (SocketManager.UDBClient.dbRecordRead("tUser", 3, condition, "C_Name", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, nameBuffer, nameBuffer.Length, nameLength, "C_Unique", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, uniqueBuffer, uniqueBuffer.Length, uniqueLength, "L_Type", dravalix.socket.client.UDBClient.DefColType.COL_LONG, typeBuffer, 4, lengthBuffer) == 0)
				{
					userName = Common.GetString(nameBuffer, 0, BitConverter.ToInt32(nameLength, 0));
					uniqueID = Common.GetString(uniqueBuffer, 0, BitConverter.ToInt32(uniqueLength, 0));
					// When encryptedUserinfo is 1, the name and the unique ID each go through
					// Seed256.RNativeAPI_DecrytoString into a 65-byte buffer, and the NULs are
					// stripped; the buffer is cleared between the two calls.
					if (dravalix.datamodel.SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
					{
						byte[] decrypted = new byte[65];
						Seed256.RNativeAPI_DecrytoString(decrypted, userName);
						userName = Common.GetString(decrypted);
						userName = userName.Replace("\0", "");
						Array.Clear(decrypted, 0, decrypted.Length);
						Seed256.RNativeAPI_DecrytoString(decrypted, uniqueID);
						uniqueID = Common.GetString(decrypted);
						uniqueID = uniqueID.Replace("\0", "");
					}
					userType = BitConverter.ToInt32(typeBuffer, 0);
					if (userType == 0)
					{
						condition = $"where L_UID = {pLogData.UserID}";
						SocketManager.UDBClient.dbRecordRead("tEmploye", 2, condition, "C_Office", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, officeBuffer, officeBuffer.Length, lengthBuffer, "C_Post", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, postBuffer, postBuffer.Length, lengthBuffer);
					}
					else
					{
						condition = $"where L_UID = {pLogData.UserID}";
						SocketManager.UDBClient.dbRecordRead("tVisitor", 2, condition, "C_Office", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, officeBuffer, officeBuffer.Length, lengthBuffer, "C_Post", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, postBuffer, postBuffer.Length, lengthBuffer);
					}
				}
				// Inserts at the higher index first so the lower index stays valid: "12345678"
				// becomes "1234-56-78", and "123456" becomes "12:34:56".
				string dateTime = $"{date.Insert(6, "-").Insert(4, "-")} {time.Insert(4, ":").Insert(2, ":")}";
				ListViewItem listViewItem = new ListViewItem(dateTime);
				listViewItem.Checked = true;
				// The terminal ID is zero-padded to tidCipher digits; a negative user ID is shown
				// as "****" instead of being padded to uidCipher.
				listViewItem.SubItems.Add(terminalID.ToString().PadLeft(dravalix.datamodel.SystemConfig.ServerConfig.tidCipher, '0'));
				string text = ((userID >= 0) ? userID.ToString().PadLeft(dravalix.datamodel.SystemConfig.ServerConfig.uidCipher, '0') : "****");
				listViewItem.SubItems.Add(text);
				listViewItem.SubItems.Add(userName);
				listViewItem.SubItems.Add(uniqueID);
				text = ((userType == 0) ? MultiLanguage.GetText(1250uL) : ((userType == 1) ? MultiLanguage.GetText(1437uL) : "****"));
				listViewItem.SubItems.Add(text);
				// Modes 1–5, 48–57 and 64–73 map to fixed texts; 101–160 show as "Ext:" plus
				// mode-100 in two digits, so 105 gives "Ext:05"; anything else shows "****".
				text = ((mode == 1) ? MultiLanguage.GetText(2656uL) : ((mode == 2) ? MultiLanguage.GetText(2661uL) : ((mode == 3) ? MultiLanguage.GetText(2665uL) : ((mode == 4) ? MultiLanguage.GetText(2671uL) : ((mode == 5) ? MultiLanguage.GetText(2676uL) : ((mode == 48) ? MultiLanguage.GetText(2680uL) : ((mode == 49) ? MultiLanguage.GetText(2685uL) : ((mode == 50) ? MultiLanguage.GetText(2690uL) : ((mode == 51) ? MultiLanguage.GetText(2695uL) : ((mode == 52) ? MultiLanguage.GetText(2700uL) : ((mode == 53) ? MultiLanguage.GetText(2705uL) : ((mode == 54) ? MultiLanguage.GetText(2710uL) : ((mode == 55) ? MultiLanguage.GetText(2715uL) : ((mode == 56) ? MultiLanguage.GetText(2720uL) : ((mode == 57) ? MultiLanguage.GetText(2725uL) : ((mode == 64) ? MultiLanguage.GetText(2730uL) : ((mode == 65) ? MultiLanguage.GetText(2735uL) : ((mode == 66) ? MultiLanguage.GetText(2740uL) : ((mode == 67) ? MultiLanguage.GetText(2745uL) : ((mode == 68) ? MultiLanguage.GetText(2750uL) : ((mode == 69) ? MultiLanguage.GetText(2755uL) : ((mode == 70) ? MultiLanguage.GetText(2760uL) : ((mode == 71) ? MultiLanguage.GetText(2765uL) : ((mode == 72) ? MultiLanguage.GetText(2770uL) : ((mode == 73) ? MultiLanguage.GetText(2775uL) : ((mode <= 100 || mode > 160) ? "****" : $"Ext:{mode - 100:d2}"))))))))))))))))))))))))));
				listViewItem.SubItems.Add(text);
				text = ((matchingType == 0) ? MultiLanguage.GetText(2505uL) : ((matchingType == 1) ? MultiLanguage.GetText(2510uL) : ((matchingType == 2) ? MultiLanguage.GetText(2515uL) : ((matchingType == 3) ? MultiLanguage.GetText(2520uL) : ((matchingType == 4) ? MultiLanguage.GetText(2525uL) : ((matchingType == 5) ? MultiLanguage.GetText(13358uL) : ((matchingType != 6) ? "****" : MultiLanguage.GetText(13359uL))))))));
				listViewItem.SubItems.Add(text);
				// Result codes without a case of their own fall back to the generic failure text.
				switch (result)
				{
				case 0:
					listViewItem.SubItems.Add(MultiLanguage.GetText(2595uL));
					break;
				case 1:
					listViewItem.SubItems.Add(MultiLanguage.GetText(2605uL));
					break;
				case 2:
					listViewItem.SubItems.Add(MultiLanguage.GetText(2610uL));
					break;
				case 3:
					listViewItem.SubItems.Add(MultiLanguage.GetText(2615uL));
					break;
				case 4:
					listViewItem.SubItems.Add(MultiLanguage.GetText(2620uL));
					break;
				case 5:
					listViewItem.SubItems.Add(MultiLanguage.GetText(2625uL));
					break;
				case 6:
					listViewItem.SubItems.Add(MultiLanguage.GetText(2630uL));
					break;
				case 9:
					listViewItem.SubItems.Add(MultiLanguage.GetText(2635uL));
					break;
				case 10:
					listViewItem.SubItems.Add(MultiLanguage.GetText(10858uL));
					break;
				case 32:
					listViewItem.SubItems.Add(MultiLanguage.GetText(2631uL));
					break;
				case 33:
					listViewItem.SubItems.Add(MultiLanguage.GetText(14017uL));
					break;
				default:
					listViewItem.SubItems.Add(MultiLanguage.GetText(2600uL));
					break;
				}
				dravalix.datamodel.Usb_log_info logInfo = new dravalix.datamodel.Usb_log_info();
				logInfo.LogData = pLogData;
				// The picture is copied only if its header's Size is non-negative and header plus
				// Size fits in both the source buffer and logInfo.PictureData. The sum is taken as
				// long so a large Size cannot wrap.
				if (hasPicture && pPictureData.Length >= Marshal.SizeOf(new dravalix.datamodel.Picture_header()))
				{
					dravalix.datamodel.Picture_header pictureHeader = new dravalix.datamodel.Picture_header();
					byte[] headerBytes = new byte[Marshal.SizeOf(pictureHeader)];
					Common.memcpy(headerBytes, 0, pPictureData, 0, Marshal.SizeOf(pictureHeader));
					dravalix.common.converter.DataManager.ByteToStruct(headerBytes, pictureHeader);
					long pictureLength = (long)pictureHeader.Size + Marshal.SizeOf(pictureHeader);
					if (pictureHeader.Size >= 0 && pictureLength <= pPictureData.Length && logInfo.PictureData != null && pictureLength <= logInfo.PictureData.Length)
					{
						// Image index 0 marks rows that carry a picture.
						listViewItem.ImageIndex = 0;
						logInfo.PictureDataLength = (int)pictureLength;
						Common.memcpy(logInfo.PictureData, 0, pPictureData, 0, logInfo.PictureDataLength);
					}
				}
				listViewItem.Tag = logInfo;
				// The empty tenth subitem is the status cell that the reply handler writes at
				// index 9.
				listViewItem.SubItems.Add("");
				lsvLog.Items.Add(listViewItem);
			}
			return 0;
		}

		/// <summary>
		/// Sends the row at m_ProcessingIndex and scrolls to it. The extra data is the record's
		/// bytes followed by PictureDataLength picture bytes.
		/// </summary>
		private void SendLogData()
		{
			if (m_ProcessingIndex >= m_LogTotalCount)
			{
				return;
			}
			lsvLog.EnsureVisible(m_ProcessingIndex);
			dravalix.datamodel.Usb_log_info logInfo = new dravalix.datamodel.Usb_log_info();
			logInfo = (dravalix.datamodel.Usb_log_info)lsvLog.Items[m_ProcessingIndex].Tag;
			int dataLength = Marshal.SizeOf(logInfo.LogData) + logInfo.PictureDataLength;
			dravalix.datamodel.PACKET_HEADER header = new dravalix.datamodel.PACKET_HEADER();
			header.Start = SocketManager.START_MARK;
			header.Command = (byte)SocketManager.CMD.SEND_USBACCESSLOG;
			header.ClientID = dravalix.datamodel.SystemConfig.CID;
			header.TerminalID = m_TerminalID;
			header.Param1 = 0;
			header.Param2 = 1;
			header.Param3[0] = 2;
			header.Param3[1] = 0;
			// Param3[3] flags whether the attached picture passes IsValidPicture.
			header.Param3[3] = (Common.IsValidPicture(logInfo.PictureData, logInfo.PictureDataLength) ? ((byte)1) : ((byte)0));
			header.ErrorCode = Common.GetBytes("0000");
			header.ExtraDataLen = (ushort)dataLength;
			// The header checksum is computed before ExtraCheckSum is set, so it covers the header
			// with that field still empty. The extra checksum is the record's sum plus the
			// picture's sum.
			header.HeaderCheckSum = dravalix.common.converter.DataManager.GetHeaderCheckSum(dravalix.common.converter.DataManager.StructToByte(header));
			header.ExtraCheckSum = dravalix.common.converter.DataManager.GetExtraCheckSum(dravalix.common.converter.DataManager.StructToByte(logInfo.LogData));
			header.ExtraCheckSum += dravalix.common.converter.DataManager.GetExtraCheckSum(logInfo.PictureData, logInfo.PictureDataLength);
			byte[] extraData = new byte[Marshal.SizeOf(logInfo.LogData) + logInfo.PictureDataLength];
			Common.memcpy(extraData, 0, dravalix.common.converter.DataManager.StructToByte(logInfo.LogData), 0, Marshal.SizeOf(logInfo.LogData));
			Common.memcpy(extraData, Marshal.SizeOf(logInfo.LogData), logInfo.PictureData, 0, logInfo.PictureDataLength);
			SocketManager.Client.SendMessage(dravalix.common.converter.DataManager.StructToByte(header), extraData, false);
			// The 10-second timer runs until a reply stops it or it fires once.
			timer_event.Start();
		}

		/// <summary>
		/// On timeout, sends a header-only message for the same command with error code "1010" and
		/// no extra data. It does not resend the row or advance the index, so the chain waits on a
		/// later reply.
		/// </summary>
		private void timer_event_Tick(object sender, EventArgs e)
		{
			timer_event.Stop();
			dravalix.datamodel.PACKET_HEADER header = new dravalix.datamodel.PACKET_HEADER();
			header.Start = SocketManager.START_MARK;
			header.Command = (byte)SocketManager.CMD.SEND_USBACCESSLOG;
			header.ClientID = dravalix.datamodel.SystemConfig.CID;
			header.ErrorCode = Common.GetBytes("1010");
			header.ExtraDataLen = 0;
			header.HeaderCheckSum = dravalix.common.converter.DataManager.GetHeaderCheckSum(dravalix.common.converter.DataManager.StructToByte(header));
			SocketManager.Client.SendMessage(dravalix.common.converter.DataManager.StructToByte(header), false);
		}

		private void ImportLogFm_FormClosing(object sender, FormClosingEventArgs e)
		{
			dravalix.socket.SocketManager.Client.onSocketReceive -= Client_onSocketReceive;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: ten columns in the order of the row subitems, an image list whose entry
		/// 0 marks rows with pictures, and the 10-second upload timer.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportLogFm));
			lsvLog = new ListView();
			col_time = new ColumnHeader();
			col_tid = new ColumnHeader();
			col_uid = new ColumnHeader();
			col_name = new ColumnHeader();
			col_uniqueID = new ColumnHeader();
			col_class = new ColumnHeader();
			col_mode = new ColumnHeader();
			col_type = new ColumnHeader();
			col_result = new ColumnHeader();
			col_status = new ColumnHeader();
			imageList1 = new ImageList(components);
			lblStatus = new Label();
			timer_event = new Timer(components);
			btnImport = new ColorButton();
			btnSave = new ColorButton();
			btnClose = new ColorButton();
			SuspendLayout();
			lsvLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lsvLog.Columns.AddRange(new ColumnHeader[] { col_time, col_tid, col_uid, col_name, col_uniqueID, col_class, col_mode, col_type, col_result, col_status });
			lsvLog.Location = new Point(40, 125);
			lsvLog.Name = "lsvLog";
			lsvLog.Size = new Size(848, 613);
			lsvLog.SmallImageList = imageList1;
			lsvLog.TabIndex = 8;
			lsvLog.UseCompatibleStateImageBehavior = false;
			lsvLog.View = View.Details;
			col_time.Width = 132;
			imageList1.Images.Add(new Bitmap(16, 16)); // the image file never came: a blank placeholder
			imageList1.TransparentColor = Color.Transparent;
			imageList1.Images.SetKeyName(0, "tnl_came.ico");
			lblStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lblStatus.Location = new Point(12, 738);
			lblStatus.Name = "lblStatus";
			lblStatus.Size = new Size(1000, 18);
			lblStatus.TabIndex = 10;
			lblStatus.TextAlign = ContentAlignment.MiddleCenter;
			timer_event.Interval = 10000;
			timer_event.Tick += timer_event_Tick;
			btnImport.AccessibleDescription = "";
			btnImport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnImport.BackColor = Color.FromArgb(109, 70, 123);
			btnImport.ButtonColor = Color.FromArgb(109, 70, 123);
			btnImport.ButtonDownColor = Color.FromArgb(109, 60, 123);
			btnImport.ButtonText = "#가져오기";
			btnImport.ButtonTextColor = Color.White;
			btnImport.ButtonTextDownColor = Color.FromArgb(146, 205, 25);
			btnImport.Location = new Point(894, 134);
			btnImport.Name = "btnImport";
			btnImport.Size = new Size(90, 25);
			btnImport.TabIndex = 54;
			btnImport.Click += btnImport_Click;
			btnSave.AccessibleDescription = "";
			btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnSave.BackColor = Color.FromArgb(109, 70, 123);
			btnSave.ButtonColor = Color.FromArgb(109, 70, 123);
			btnSave.ButtonDownColor = Color.FromArgb(109, 60, 123);
			btnSave.ButtonText = "#저장하기";
			btnSave.ButtonTextColor = Color.White;
			btnSave.ButtonTextDownColor = Color.FromArgb(146, 205, 25);
			btnSave.Location = new Point(894, 165);
			btnSave.Name = "btnSave";
			btnSave.Size = new Size(90, 25);
			btnSave.TabIndex = 53;
			btnSave.Click += btnSave_Click;
			btnClose.AccessibleDescription = "";
			btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnClose.BackColor = Color.FromArgb(92, 92, 92);
			btnClose.ButtonColor = Color.FromArgb(92, 92, 92);
			btnClose.ButtonDownColor = Color.FromArgb(114, 114, 116);
			btnClose.ButtonText = "#닫기";
			btnClose.ButtonTextColor = Color.White;
			btnClose.ButtonTextDownColor = Color.FromArgb(146, 205, 25);
			btnClose.Location = new Point(894, 196);
			btnClose.Name = "btnClose";
			btnClose.Size = new Size(90, 25);
			btnClose.TabIndex = 53;
			btnClose.Click += btnClose_Click;
			AutoScaleMode = AutoScaleMode.None;
			BasicStyleMessage = "#파일에서 인증 기록을 가져옵니다.";
			BasicStyleTopSize = new Size(944, 65);
			ClientSize = new Size(1024, 768);
			Controls.Add(btnImport);
			Controls.Add(btnClose);
			Controls.Add(btnSave);
			Controls.Add(lblStatus);
			Controls.Add(lsvLog);
			Font = new Font("굴림", 9f);
			ForeColor = SystemColors.ControlText;
			IsResize = true;
			MinimumSize = new Size(900, 700);
			Name = "ImportLogFm";
			StartPosition = FormStartPosition.CenterParent;
			Text = "ImportLogFm";
			FormClosing += ImportLogFm_FormClosing;
			Load += ImportLogFm_Load;
			Controls.SetChildIndex(lsvLog, 0);
			Controls.SetChildIndex(lblStatus, 0);
			Controls.SetChildIndex(btnSave, 0);
			Controls.SetChildIndex(btnClose, 0);
			Controls.SetChildIndex(btnImport, 0);
			ResumeLayout(false);
		}
	}
}
