/*
 * Exports login records from the tEnter table for a chosen date range and result filter into a
 * binary .dat file or an XML file. A click on the create button checks the dates and counts the
 * matching rows with a COUNT(*) read. It then asks for a file name and opens a fetch that refills
 * one set of bound column buffers for each row. In dat mode each row is appended as a fixed-size
 * record and a running byte checksum is kept; in XML mode each row is collected as an
 * AthenticationLog object and serialized at the end. A read error deletes the file, while success
 * writes the checksum or the XML and records an audit entry.
 */
using System;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.converter;
using dravalix.common.crypto;
using dravalix.common.file_IO;
using dravalix.datamodel;
using dravalix.presentation.Properties;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.menu
{
    /// <summary>
    /// Exports logs in Athentication Log DB by period and result
    /// </summary>
    public class ExportAthenLogFm : BasicStyleFm
    {
        /// <summary>
        /// Manager log; in this form it is written to only when the row fetch ends with RSP_ERROR.
        /// </summary>
        LogManager log = new LogManager(LogType.Manager);

        /// <summary>
        /// Only builds the controls; localized captions and the result filter items are filled by
        /// InitControlText.
        /// </summary>
        public ExportAthenLogFm()
        {
            InitializeComponent();
        }

        #region Method

        #region Common
        /// <summary>
        /// Sets the localized captions and fills the result filter with all, success and failure,
        /// starting on all so an export is unfiltered by default.
        /// </summary>
        public override void InitControlText()
        {
            this.Text = MultiLanguage.GetText(MultiLanUnique.MLU_ExportLoginLog);
            this.lblFromTo.Text = MultiLanguage.GetText(MultiLanUnique.MLU_FromTo);
            this.lblPeriod.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Period);
            this.lblResult.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Result);
            this.btnCreate.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Create);

            // Order matters: btnCreate_Click maps SelectedIndex 1 to success and 2 to failure.
            cbbResult.Items.Add(MultiLanguage.GetText(MultiLanUnique.MLU_All));
            cbbResult.Items.Add(MultiLanguage.GetText(MultiLanUnique.MLU_Success));
            cbbResult.Items.Add(MultiLanguage.GetText(MultiLanUnique.MLU_Failure));
            cbbResult.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs the base font setup, then gives the create button the form's Font, since that
        /// button is a custom picture-box control.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();

            this.Font = Font;
            this.btnCreate.Font = Font;
        }

        public void InitData()
        {
        }

        public void Destroy()
        {
        }
        #endregion

        /// <summary>
        /// Runs the whole export on the UI thread. Each early return (bad range, failed count, zero
        /// rows, refused file name) happens before any file is created or deleted. The where clause
        /// built here is shared by the COUNT(*) read and the row fetch, so both work on the same
        /// set of rows.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Clears the status text left by a previous export.
            lblStatus.Text = string.Empty;

            // Drop the time of day so the span counts whole days and the filter matches whole
            // dates.
            dtpStart.Value = new DateTime(dtpStart.Value.Year, dtpStart.Value.Month, dtpStart.Value.Day);
            dtpEnd.Value = new DateTime(dtpEnd.Value.Year, dtpEnd.Value.Month, dtpEnd.Value.Day); 

            // With the times cleared, TotalDays is a whole number: a start and end 99 days apart
            // give 99.0 and pass, while 100 days apart give 100.0 and are refused.
            TimeSpan span = dtpEnd.Value - dtpStart.Value;
            // An end before the start is refused; equal dates give 0 and pass, exporting a single
            // day.
            if (span.TotalDays < 0)
            {
                // Focus goes to the end picker so the user can correct the range there.
                dtpEnd.Focus();
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_LogPeriodErr));
                return;
            }
            // Up to 99 days between start and end is allowed, so at most 100 dates including both
            // ends.
            if (span.TotalDays > 99)
            {
                dtpEnd.Focus();
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_OverLime));
                return;
            }

            #region Get Count
            // *** Get Count ***
            string date1 = dtpStart.Value.ToString("yyyyMMdd");
            // date1 and date2 are reused at the end as the audit detail.
            string date2 = dtpEnd.Value.ToString("yyyyMMdd");
            // C_Date is compared as a yyyyMMdd string, where text order equals date order. Both
            // ends are inclusive.
            string where = string.Format(" where C_Date >= '{0}' and C_Date <= '{1}' ", date1, date2);
            // Indexes follow the order the items are added in InitControlText: 0 all, 1 success, 2
            // failure.
            if (cbbResult.SelectedIndex == 1) // Success
            {
                where += "and L_Result = 0";
            }
            else if (cbbResult.SelectedIndex == 2) // Failure
            {
                where += " and L_Result <> 0";
            }

            // COUNT(*) is read as a COL_LONG into this 4-byte buffer and decoded below with
            // BitConverter.ToInt32.
            byte[] cnt = new byte[sizeof(Int32)];
            byte[] length = new byte[sizeof(Int32)];

            // The second argument is 1 here and 16 in the dbFetchRead call below, which equals the
            // number of column bindings that follow in each call.
            byte ErrorCode = SocketManager.UDBClient.dbRecordRead(
                "tEnter",
                1,
                where,
                "COUNT(*)", UDBClient.DefColType.COL_LONG, cnt, cnt.Length, length);

            // Any code other than RSP_OK stops the export before a file dialog is shown.
            if (ErrorCode != (byte)UDBClient.DefRsp.RSP_OK)
            {
                MessageBoxEx.Show("[R:tEnter] Fail to get record count");
                return;
            }

            Int32 total = BitConverter.ToInt32(cnt, 0);
            // An empty range stops here, before any file dialog opens or any file is touched.
            if (total == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_NoRecord));
                return;
            }
            // The bar's maximum is the counted total; the progress value is clamped to it later,
            // since the fetch can hand back more rows than were counted.
            prbProcess.Maximum = total;
            #endregion

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The dat filter is listed first, so it is the dialog's initial choice.
            saveFileDialog.Filter = "Data Files (*.dat) |*.dat|XML Files (*.xml) |*.xml";
            saveFileDialog.Title = "Save log data";
            // The suggested name is log_ followed by today's date as eight digits.
            saveFileDialog.FileName = string.Format("log_{0}", DateTime.Now.ToString("yyyyMMdd"));
            
            // Only OK continues; cancelling ends the click with nothing written.
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The test is case-sensitive and does not look for a dot; only names that end in
                // lowercase dat or xml go on.
                if (!saveFileDialog.FileName.EndsWith("dat") && !saveFileDialog.FileName.EndsWith("xml"))
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_FileNameErr));
                    return;
                }

                // Delete if already exists
                System.IO.File.Delete(saveFileDialog.FileName);
                // The last three characters of the name, lowercased, choose the format, "dat" or
                // "xml".
                string type = saveFileDialog.FileName.Remove(0, saveFileDialog.FileName.Length - 3).ToLower();

                #region Get data from Athen.Log DB and save as file
                // result becomes false only when the fetch ends with RSP_ERROR; it decides whether
                // the file is finished or deleted.
                bool result = true;
                // Number of rows handled so far; it drives the status text and the progress bar.
                int index = 0;
                // Each dat record is a fixed 184 bytes: date 8, time 6, TID 4, UID 4, name 30,
                // unique ID 20, office 30, post 30, card 24, then seven 4-byte numbers (28).
                // Changing any width below changes this size and the file layout.
                byte[] dataBuffer = new byte[184];
                // Byte sum that wraps modulo 256. It covers the 4-byte count prefix and every
                // record, and is appended as the file's last byte. The dat file is count, then
                // records, then checksum.
                byte checksum = 0;

                // Only the dat format has a count prefix; the XML file gets no header.
                if (type == "dat")
                {
                    #region Count
                    // The count comes from the COUNT(*) query above, not from the rows fetched,
                    // and is written first as 4 bytes.
                    byte[] countByte = new byte[sizeof(Int32)];
                    // Packs the counted total into the four prefix bytes with Common.memcpy.
                    Common.memcpy(countByte, 0, total);

                    FileManager fm = new FileManager();
                    // This first write passes no FileMode; the records and the checksum byte that
                    // follow are written with FileMode.Append after it.
                    fm.WriteByteArray(saveFileDialog.FileName, countByte, countByte.Length);

                    // byte += wraps in C#'s default unchecked context, e.g. a running 250 plus a
                    // sum of 10 gives 4.
                    checksum += dravalix.common.converter.DataManager.GetExtraCheckSum(countByte, countByte.Length);
                    #endregion
                }

                // Collects rows for the XML format only; in dat mode it stays empty.
                AthenticationLogs l = new AthenticationLogs();

                // Variables to get data from DB
                byte[] Date = new byte[8+1];
                // Char buffers are one byte wider than the 8 and 6 characters copied into a dat
                // record. Each ...Len array receives the length reported for its column, which is
                // used to cut the text read from that buffer.
                byte[] DateLen = new byte[sizeof(Int32)];
                byte[] Time = new byte[6+1];
                byte[] TimeLen = new byte[sizeof(Int32)];
                // Long columns fill 4-byte buffers that are decoded with BitConverter.ToInt32 or
                // copied raw into the record.
                byte[] TID = new byte[sizeof(Int32)];
                byte[] TID_len = new byte[sizeof(Int32)];
                byte[] UID = new byte[sizeof(Int32)];
                byte[] UID_len = new byte[sizeof(Int32)];
                // Left unsized here; the config check below chooses its size.
                byte[] CName;
                byte[] CNameLen = new byte[sizeof(Int32)];
                byte[] CUserUniqueID;
                byte[] CUserUniqueIDLen = new byte[sizeof(Int32)];
                // With encrypted user info, name and unique ID arrive as longer ciphertext, so
                // they get 65-byte buffers. Otherwise the buffers are one byte wider than the 30-
                // and 20-byte widths written to the dat file.
                if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                {
                    CName = new byte[65];
                    CUserUniqueID = new byte[65];
                }
                else
                {
                    CName = new byte[31];
                    CUserUniqueID = new byte[21];
                }
                // Office, Post and Card are one byte wider than the 30, 30 and 24 bytes copied
                // into each dat record.
                byte[] Office = new byte[31];
                byte[] OfficeLen = new byte[sizeof(Int32)];
                byte[] Post = new byte[31];
                byte[] PostLen = new byte[sizeof(Int32)];
                byte[] Card = new byte[25];
                byte[] CardLen = new byte[sizeof(Int32)];
                byte[] Type = new byte[sizeof(Int32)];
                byte[] TypeLen = new byte[sizeof(Int32)];
                byte[] Mode = new byte[sizeof(Int32)];
                byte[] ModeLen = new byte[sizeof(Int32)];
                byte[] Method = new byte[sizeof(Int32)];
                byte[] MethodLen = new byte[sizeof(Int32)];
                byte[] Result = new byte[sizeof(Int32)];
                byte[] ResultLen = new byte[sizeof(Int32)];
                byte[] IsPicture = new byte[sizeof(Int32)];
                byte[] IsPictureLen = new byte[sizeof(Int32)];
                byte[] Device = new byte[sizeof(Int32)];
                byte[] DeviceLen = new byte[sizeof(Int32)];
                byte[] Etc = new byte[sizeof(Int32)];
                byte[] EtcLen = new byte[sizeof(Int32)];

                try
                {
                    // Each binding gives a column name, its type, the buffer to fill, its capacity
                    // and a length buffer. The same buffers are refilled for every row, so each
                    // value is copied out before the next dbFetchGet.
                    ErrorCode = SocketManager.UDBClient.dbFetchRead(
                    "tEnter",
                    16,
                    where,

                    // field
                    "C_Date", UDBClient.DefColType.COL_CHAR, Date, Date.Length, DateLen,
                    "C_Time", UDBClient.DefColType.COL_CHAR, Time, Time.Length, TimeLen,
                    "L_TID", UDBClient.DefColType.COL_LONG, TID, sizeof(Int32), TID_len,
                    "L_UID", UDBClient.DefColType.COL_LONG, UID, sizeof(Int32), UID_len,
                    "C_Name", UDBClient.DefColType.COL_VCHAR, CName, CName.Length, CNameLen,
                    "C_Unique", UDBClient.DefColType.COL_VCHAR, CUserUniqueID, CUserUniqueID.Length, CUserUniqueIDLen,
                    "C_Office", UDBClient.DefColType.COL_VCHAR, Office, Office.Length, OfficeLen,
                    "C_Post", UDBClient.DefColType.COL_VCHAR, Post, Post.Length, PostLen,
                    "C_Card", UDBClient.DefColType.COL_VCHAR, Card, Card.Length, CardLen,
                    "L_UserType", UDBClient.DefColType.COL_LONG, Type, sizeof(Int32), TypeLen,
                    "L_Mode", UDBClient.DefColType.COL_LONG, Mode, sizeof(Int32), ModeLen,
                    "L_MatchingType", UDBClient.DefColType.COL_LONG, Method, sizeof(Int32), MethodLen, 
                    "L_Result", UDBClient.DefColType.COL_LONG, Result, sizeof(Int32), ResultLen,
                    "L_IsPicture", UDBClient.DefColType.COL_LONG, IsPicture, sizeof(Int32), IsPictureLen,
                    "L_Device", UDBClient.DefColType.COL_LONG, Device, sizeof(Int32), DeviceLen,
                    "L_Etc", UDBClient.DefColType.COL_LONG, Etc, sizeof(Int32), EtcLen);

                    // The first call opens the fetch; each dbFetchGet loads the next row into the
                    // buffers bound above. The loop stops at the first non-OK code.
                    while (ErrorCode == (byte)UDBClient.DefRsp.RSP_OK)
                    {
                        ErrorCode = SocketManager.UDBClient.dbFetchGet();
                        if (ErrorCode == (byte)UDBClient.DefRsp.RSP_OK)
                        {
                            #region Decrypt
                            // Text is cut to the length reported for the column; with encrypted
                            // user info this text is still the ciphertext.
                            string name = Common.GetString(CName, 0, BitConverter.ToInt32(CNameLen, 0));
                            string uniqueID = Common.GetString(CUserUniqueID, 0, BitConverter.ToInt32(CUserUniqueIDLen, 0));
                            // Decrypted text fills a fixed 65-byte buffer, so trailing NULs are
                            // stripped before use.
                            if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                            {
                                byte[] decryptData1 = new byte[65];
                                // Decrypts the ciphertext string into the 65-byte buffer, which is
                                // then read back as text.
                                Seed256.RNativeAPI_DecrytoString(decryptData1, name);
                                name = Common.GetString(decryptData1);
                                name = name.Replace("\0", "");

                                // The buffer is reused for the unique ID, so it is cleared to keep
                                // name bytes from leaking into it.
                                Array.Clear(decryptData1, 0, decryptData1.Length);
                                Seed256.RNativeAPI_DecrytoString(decryptData1, uniqueID);
                                uniqueID = Common.GetString(decryptData1);
                                uniqueID = uniqueID.Replace("\0", "");
                            }
                            #endregion

                            // The format chosen from the file name decides, for each row, whether
                            // it is appended to the file now or collected for the XML.
                            if (type == "dat") 
                            {
                                #region Write dat file
                                // Write offset into dataBuffer; each field moves it by that
                                // field's fixed width.
                                int start = 0;
                                // Cleared for each row so shorter names and IDs are padded with
                                // zeros, not the previous row's bytes.
                                Array.Clear(dataBuffer, 0, dataBuffer.Length);

                                // Date and Time fill the first 14 bytes at their fixed widths,
                                // followed by TID at 14 and UID at 18.
                                Common.memcpy(dataBuffer, start, Date, 0, 8);
                                start += 8;
                                Common.memcpy(dataBuffer, start, Time, 0, 6);
                                start += 6;
                                Common.memcpy(dataBuffer, start, TID, 0, sizeof(Int32));
                                start += sizeof(Int32);
                                Common.memcpy(dataBuffer, start, UID, 0, sizeof(Int32));
                                start += sizeof(Int32);
                                // Name and unique ID are cut to their field widths, but the offset
                                // always moves by the full width, so every record stays 184 bytes.
                                int msgLen = Common.GetLength(name);
                                // Name starts at offset 22; a name measured at 40 by
                                // Common.GetLength copies only 30 bytes, and one measured at 12
                                // leaves 18 zero bytes.
                                Common.memcpy(dataBuffer, start, Common.GetBytes(name), 0,
                                    msgLen < 30 ? msgLen : 30);
                                start += 30;
                                // Unique ID occupies offsets 52 to 71; a longer ID is cut to 20
                                // bytes.
                                msgLen = Common.GetLength(uniqueID);
                                Common.memcpy(dataBuffer, start, Common.GetBytes(uniqueID), 0,
                                                                msgLen < 20 ? msgLen : 20);
                                start += 20;
                                // Office starts at 72, Post at 102 and Card at 132, ending at 156.
                                Common.memcpy(dataBuffer, start, Office, 0, 30);
                                start += 30;
                                Common.memcpy(dataBuffer, start, Post, 0, 30);
                                start += 30;
                                Common.memcpy(dataBuffer, start, Card, 0, 24);
                                start += 24;
                                // The seven numbers follow from offset 156 in this order: user
                                // type, mode, matching type, result, picture flag, device, etc.
                                // Etc ends at 184.
                                Common.memcpy(dataBuffer, start, Type, 0, sizeof(Int32));
                                start += sizeof(Int32);
                                Common.memcpy(dataBuffer, start, Mode, 0, sizeof(Int32));
                                start += sizeof(Int32);
                                Common.memcpy(dataBuffer, start, Method, 0, sizeof(Int32));
                                start += sizeof(Int32);
                                Common.memcpy(dataBuffer, start, Result, 0, sizeof(Int32));
                                start += sizeof(Int32);
                                Common.memcpy(dataBuffer, start, IsPicture, 0, sizeof(Int32));
                                start += sizeof(Int32);
                                Common.memcpy(dataBuffer, start, Device, 0, sizeof(Int32));
                                start += sizeof(Int32);
                                Common.memcpy(dataBuffer, start, Etc, 0, sizeof(Int32));
                                start += sizeof(Int32);

                                // start is 184 here, so the checksum covers exactly the bytes
                                // written.
                                checksum += dravalix.common.converter.DataManager.GetExtraCheckSum(dataBuffer, start);

                                // Save
                                FileManager fm = new FileManager();
                                // Each record is appended to the file as soon as it is built, so a
                                // dat file grows row by row during the fetch.
                                fm.WriteByteArray(saveFileDialog.FileName, dataBuffer, start, System.IO.FileMode.Append); 
                                #endregion
                            }
                            else
                            {
                                // XML rows are held in memory and written in one step only after
                                // the fetch succeeds.
                                dravalix.datamodel.AthenticationLog l2 = new dravalix.datamodel.AthenticationLog();
                                // Date and Time are cut to their reported lengths; unlike Office,
                                // Post and Card, they get no NUL stripping.
                                l2.Date = Common.GetString(Date, 0, BitConverter.ToInt32(DateLen, 0));
                                l2.Time = Common.GetString(Time, 0, BitConverter.ToInt32(TimeLen, 0));
                                l2.TID = BitConverter.ToInt32(TID, 0);
                                l2.UID = BitConverter.ToInt32(UID, 0);
                                l2.Name = name;
                                l2.Unique = uniqueID;
                                l2.Office = Common.GetString(Office, 0, BitConverter.ToInt32(OfficeLen, 0));
                                // Fetched text can carry NUL padding, which is stripped before it
                                // goes into the XML.
                                l2.Office = l2.Office.Replace("\0", "");
                                l2.Post = Common.GetString(Post, 0, BitConverter.ToInt32(PostLen, 0));
                                l2.Post = l2.Post.Replace("\0", "");
                                l2.Card = Common.GetString(Card, 0, BitConverter.ToInt32(CardLen, 0));
                                l2.Card = l2.Card.Replace("\0", "");
                                // Numeric columns are decoded from their 4-byte buffers with
                                // BitConverter.ToInt32.
                                l2.UserType = BitConverter.ToInt32(Type, 0);
                                l2.Mode = BitConverter.ToInt32(Mode, 0);
                                l2.MatchingType = BitConverter.ToInt32(Method, 0);
                                l2.Result = BitConverter.ToInt32(Result, 0);
                                l2.Device = BitConverter.ToInt32(Device, 0);
                                l2.Etc = BitConverter.ToInt32(Etc, 0);

                                // Rows stay in memory until the XML is written after the fetch.
                                l.Add(l2);
                            }

                            index++; // for Progeress bar

                            // With 120 counted rows, after the 37th row the label shows the
                            // processing text followed by 37/120.
                            this.lblStatus.Text = string.Format("{0} {1}/{2}", Global.strProcessing, index, total);
                            // Math.Min keeps Value within Maximum, since setting ProgressBar.Value
                            // above Maximum throws ArgumentOutOfRangeException.
                            prbProcess.Value = Math.Min(index, prbProcess.Maximum);
                            // The loop runs on the UI thread, so the label is repainted by hand to
                            // show progress.
                            this.lblStatus.Refresh();
                        }
                    } // End of while

                    // Only this code marks the export as failed. Any other code that ends the loop
                    // is taken as the end of the rows, and the file is kept.
                    if (ErrorCode == (byte)UDBClient.DefRsp.RSP_ERROR)
                    {
                        // The error goes to the manager log; the user sees the write-fail status
                        // set below.
                        this.log.Error("[FR:tEnter] Fail to read Access_LOG");
                        result = false;
                    }
                }
                finally
                {
                    // The fetch is closed even if reading or writing a row throws.
                    ErrorCode = SocketManager.UDBClient.dbFetchEnd();
                }
                #endregion

                #region Save file
                // Files are finished only when the fetch did not end with RSP_ERROR.
                if (result)
                {
                    if (type == "dat")
                    {
                        #region Checksum
                        // For example, if the count prefix and all records sum to 1000, the byte
                        // appended is 1000 mod 256 = 232.
                        byte[] checkSumByte = new byte[1];
                        checkSumByte[0] = checksum;

                        FileManager fm = new FileManager();
                        fm.WriteByteArray(saveFileDialog.FileName, checkSumByte, 1, System.IO.FileMode.Append);
                        #endregion
                    }
                    else
                    {
                        // The whole collected list is written in a single call, after the fetch
                        // has been closed.
                        XmlManager.XMLSerialize(saveFileDialog.FileName, l, typeof(AthenticationLogs));
                    }
                }
                else
                {
                    // A failed export removes the file so a partial dat file with no checksum byte
                    // is not left behind.
                    System.IO.File.Delete(saveFileDialog.FileName);
                }
                #endregion

                // The status label gives the outcome, since no message box is shown at the end.
                if (!result)
                {
                    lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.MLU_WriteFail);
                }
                else
                {
                    lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Complete);

                    // The audit entry uses the logged-on user's uid with the log-file-create
                    // detail code.
                    DBFunction dBFunction = new DBFunction();
                    // The audit detail is the two yyyyMMdd dates joined, 16 characters, start then
                    // end. Only successful exports are recorded.
                    dBFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_LOG, LOG.DETAIL_CREATE_LOGFILE,
                                                      LOG.PROC_APPLY, date1 + date2, "");
                }
            }
        }
        #endregion

        #region components

        #region Components
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label lblFromTo;
        private System.Windows.Forms.ComboBox cbbResult;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.ProgressBar prbProcess;
        private System.Windows.Forms.Label lblStatus; 
        #endregion

        /// <summary>
        /// Picture-box control used as the create button; its Click is wired to btnCreate_Click in
        /// InitializeComponent.
        /// </summary>
        private dravalix.controls.PictureBoxEx btnCreate;

        #region InitializeComponent
        /// <summary>
        /// Creates, places and sizes the controls and wires the create click. The captions set here
        /// for the period, range and result labels are overwritten by InitControlText.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.lblFromTo = new System.Windows.Forms.Label();
            this.cbbResult = new System.Windows.Forms.ComboBox();
            this.lblResult = new System.Windows.Forms.Label();
            this.prbProcess = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnCreate = new dravalix.controls.PictureBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.btnCreate)).BeginInit();
            this.SuspendLayout();
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(81, 39);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(170, 21);
            this.dtpStart.TabIndex = 1;
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(26, 43);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(29, 12);
            this.lblPeriod.TabIndex = 2;
            this.lblPeriod.Text = "기간";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(282, 39);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(170, 21);
            this.dtpEnd.TabIndex = 1;
            // 
            // lblFromTo
            // 
            this.lblFromTo.AutoSize = true;
            this.lblFromTo.Location = new System.Drawing.Point(257, 43);
            this.lblFromTo.Name = "lblFromTo";
            this.lblFromTo.Size = new System.Drawing.Size(14, 12);
            this.lblFromTo.TabIndex = 2;
            this.lblFromTo.Text = "~";
            // 
            // cbbResult
            // 
            this.cbbResult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbResult.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbResult.FormattingEnabled = true;
            this.cbbResult.Location = new System.Drawing.Point(81, 63);
            this.cbbResult.Name = "cbbResult";
            this.cbbResult.Size = new System.Drawing.Size(121, 20);
            this.cbbResult.TabIndex = 4;
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new System.Drawing.Point(26, 67);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(29, 12);
            this.lblResult.TabIndex = 2;
            this.lblResult.Text = "결과";
            // 
            // prbProcess
            // 
            this.prbProcess.Location = new System.Drawing.Point(3, 119);
            this.prbProcess.Name = "prbProcess";
            this.prbProcess.Size = new System.Drawing.Size(567, 20);
            this.prbProcess.TabIndex = 5;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(26, 89);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(25, 12);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "     ";

            // 
            // btnCreate
            // 
            this.btnCreate.BackColor = System.Drawing.Color.Transparent;
            this.btnCreate.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnCreate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCreate.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_blue_click;
            this.btnCreate.ButtonEnter = null;
            this.btnCreate.ButtonLeave = null;
            this.btnCreate.ButtonText = "#프로세스";
            this.btnCreate.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCreate.ButtonTextColor = System.Drawing.Color.White;
            this.btnCreate.ButtonTextSize = 9;
            this.btnCreate.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnCreate.Location = new System.Drawing.Point(461, 37);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(100, 24);
            this.btnCreate.TabIndex = 20;
            this.btnCreate.TabStop = false;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // ExportAthenLogFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(573, 142);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.cbbResult);
            this.Controls.Add(this.lblFromTo);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.prbProcess);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "ExportAthenLogFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ExportAthenLogFm";
            this.Controls.SetChildIndex(this.prbProcess, 0);
            this.Controls.SetChildIndex(this.dtpStart, 0);
            this.Controls.SetChildIndex(this.dtpEnd, 0);
            this.Controls.SetChildIndex(this.lblPeriod, 0);
            this.Controls.SetChildIndex(this.lblResult, 0);
            this.Controls.SetChildIndex(this.lblFromTo, 0);
            this.Controls.SetChildIndex(this.cbbResult, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.Controls.SetChildIndex(this.btnCreate, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnCreate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is non-null; base.Dispose
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #endregion
    }
}
