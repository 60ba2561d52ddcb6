/*
 * Copies one chosen kind of attendance data for a date range into the DRAVALIX_Work database, and
 * writes one day of completed results as a '|'-separated text file. The data is read from the
 * local database through the shared SocketManager.UDBClient, and the target is opened on each
 * click through a new UDBClient. Load restores the period and requests the target logon, which
 * Client_onSocketReceive stores in two fields for btnSend_Click. Each transfer checks the period,
 * empties the target range, counts the source rows, binds buffers once and writes each fetched row
 * before the next fetch. FormClosing detaches the receive handler that Load attached.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace dravalix.presentation.view.work
{
  /// <summary>
  /// Form that copies one kind of attendance data for the chosen period from the local database
  /// into the attendance-system database. It also writes one day of completed results as a text
  /// file. Logon values for the target come from a socket reply requested at load.
  /// </summary>
  public class TransWorkResultFm : BasicStyleFm
  {
    /// <summary>
    /// The logger receives only the per-row write failures of the three transfers. The other
    /// failures this form checks for are shown in message boxes instead.
    /// </summary>
    dravalix.common.LogManager log = new dravalix.common.LogManager(dravalix.common.LogType.Manager);
    /// <summary>
    /// Logon ID and password for the target database. Only Client_onSocketReceive fills them, and
    /// until its reply arrives btnSend_Click uses fixed values.
    /// </summary>
    String m_strWorkID;
    String m_strWorkPw;

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// The pickers display only yyyy-MM-dd, but Value keeps a time of day. Every SQL range and the
    /// one-day check use yyyyMMdd strings, so the time matters only in the end-before-start
    /// comparisons.
    /// </summary>
    private System.Windows.Forms.DateTimePicker dtpStart;
    private System.Windows.Forms.DateTimePicker dtpEnd;
    /// <summary>
    /// btnSend_Click tests these radios in order: daily result, then summary, then except record.
    /// Only the checked one decides which transfer runs.
    /// </summary>
    private System.Windows.Forms.RadioButton rdbWorkResult;
    private System.Windows.Forms.RadioButton rdbSummary;
    private System.Windows.Forms.RadioButton rdbExceptRecord;
    private System.Windows.Forms.Label lblPeriod;
    private System.Windows.Forms.Label lblSendData;
    private System.Windows.Forms.Label label3;
    /// <summary>
    /// Each transfer resets Minimum and Maximum, but Value is not set back to zero at the start of
    /// a run. It changes only as rows are written successfully.
    /// </summary>
    private System.Windows.Forms.ProgressBar progressBar1;
    private dravalix.controls.PictureBoxEx btnClose;
    private dravalix.controls.PictureBoxEx btnSend;
    /// <summary>
    /// Starts as 0% and is not cleared between runs. A run that returns early, or whose writes all
    /// fail, leaves the previous run's Progress text in place.
    /// </summary>
    private System.Windows.Forms.Label lblStatus;
    /// <summary>
    /// Its Click goes to pictureBoxEx1_Click. Load enables or disables it from
    /// ServerConfig.TNA.nSidoUsed whenever the form loads.
    /// </summary>
    private dravalix.controls.PictureBoxEx btnSaveSidoTextFile;

    /// <summary>
    /// Only builds the controls and wires the Load and FormClosing handlers. Nothing touches the
    /// socket or the stored dates until Load runs.
    /// </summary>
    public TransWorkResultFm() 
    {
      InitializeComponent();
    }

    /// <summary>
    /// Restores the period from the stored dates, enables the Sido button per configuration, and
    /// requests the target logon over the socket.
    /// </summary>
    private void TransWorkResultFm_Load(object sender, EventArgs e)
    {
      // sDate is reused: first for the stored transfer date that sets the start picker, then for
      // the stored result date that sets the end picker.
      String sDate = String.Empty;
      DateTime dt;

      // 이전 전송 날짜
      sDate = dravalix.datamodel.SystemConfig.RemoteConfig.WorkLastProc.LastTransDate;
      // Null and empty are treated alike as nothing stored, and both fall to today's date.
      if (String.IsNullOrEmpty(sDate))
      {
        // With nothing stored, the start is today at 00:00:00 and the end below is today at
        // 23:59:59. The default period is then one whole day, which is also what the Sido export
        // accepts.
        DateTime dtNow = DateTime.Now;
        // Building the value from year, month and day gives a time of 00:00:00. A same-day end
        // therefore never fails the end-before-start check against this default.
        this.dtpStart.Value = new DateTime(dtNow.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
      }
      else
      {
        // The stored value is yyyyMMdd. Inserting at 6 first keeps index 4 unchanged, so YYYYMMDD
        // becomes YYYYMM-DD and then YYYY-MM-DD, which Convert.ToDateTime reads as that day at
        // midnight. Inserting at 4 first would give YYYY-M-MDD.
        sDate = sDate.Insert(6, "-").Insert(4, "-");
        // Convert.ToDateTime parses with the current culture. A stored value shorter than six
        // characters makes Insert throw, and one that does not form a date makes the conversion
        // throw; either way Load stops there, before the socket request.
        this.dtpStart.Value = System.Convert.ToDateTime(sDate);
      }

      // 이전 결과 처리 날짜
      sDate = dravalix.datamodel.SystemConfig.RemoteConfig.WorkLastProc.LastProcResultDate;
      if (String.IsNullOrEmpty(sDate))
      {
        DateTime dtNow = DateTime.Now;
        // Only the date part reaches the SQL ranges and the file name, so 23:59:59 affects nothing
        // but the end-before-start comparison.
        this.dtpEnd.Value = new DateTime(dtNow.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
      }
      else
      {
        // A restored end date is midnight of that day, unlike the 23:59:59 default below.
        sDate = sDate.Insert(6, "-").Insert(4, "-");
        // The same Insert-at-6-then-4 split as for the start date, so this stored value must also
        // be in yyyyMMdd form.
        this.dtpEnd.Value = System.Convert.ToDateTime(sDate);
      }

      //시도행정 자료 파일 저장 버튼 활성화 여부
      int iSidoUsed = dravalix.datamodel.SystemConfig.ServerConfig.TNA.nSidoUsed;
      // The Sido export button is available only when ServerConfig.TNA.nSidoUsed is nonzero.
      if( iSidoUsed == 0)
      {
        btnSaveSidoTextFile.Enabled = false;
      }
      else
      {
        btnSaveSidoTextFile.Enabled = true;
      }

      // 전송 계정을 확인
      dravalix.socket.SocketManager.Client.onSocketReceive += new EventHandler<dravalix.datamodel.SocketReceivedInfoEvent>(Client_onSocketReceive);

      // The receive handler is attached before the request goes out, so the reply cannot arrive
      // unheard. The reply comes later through Client_onSocketReceive, not within this method.
      dravalix.datamodel.PACKET_HEADER deviceStatusCheckPacket = new dravalix.datamodel.PACKET_HEADER();
      // Start, Command and ClientID identify the request. The reply handler later matches only on
      // Command and the two Param3 bytes, not on ClientID.
      deviceStatusCheckPacket.Start = dravalix.socket.SocketManager.START_MARK;
      deviceStatusCheckPacket.Command = (byte)dravalix.socket.SocketManager.CMD.DATABASE_CONFIG;
      deviceStatusCheckPacket.ClientID = dravalix.datamodel.SystemConfig.CID;   
      // Param3 is written by index, so a new PACKET_HEADER must already carry an allocated Param3
      // of at least two bytes.
      deviceStatusCheckPacket.Param3[0] = 0x00;
      deviceStatusCheckPacket.Param3[1] = 0x04;
      // The checksum is computed over the serialized header only after every other field is set.
      // The header is then serialized again with the checksum in place. Changing any field after
      // this line would send a header whose checksum no longer matches.
      deviceStatusCheckPacket.HeaderCheckSum = dravalix.common.converter.DataManager.GetHeaderCheckSum(dravalix.common.converter.DataManager.StructToByte(deviceStatusCheckPacket));
      dravalix.socket.SocketManager.Client.SendMessage(dravalix.common.converter.DataManager.StructToByte(deviceStatusCheckPacket), false);
    }

    /// <summary>
    /// Runs for every packet the shared SocketManager.Client reports while this form is subscribed.
    /// It writes only the two logon fields and touches no controls.
    /// </summary>
    void Client_onSocketReceive(object sender, dravalix.datamodel.SocketReceivedInfoEvent e)
    {
      // Only the reply to the request sent in TransWorkResultFm_Load is taken. Command and both
      // Param3 bytes must match the values set there, so changing one side means changing the
      // other. Every other packet on the shared client passes through untouched.
      if (e.PacketHeader.Command == (byte)dravalix.socket.SocketManager.CMD.DATABASE_CONFIG
        && e.PacketHeader.Param3[0] == 0x00
        && e.PacketHeader.Param3[1] == 0x04)
      {
        // A fresh DATABASE_INFO is filled for each matching reply, so a later reply fully replaces
        // the logon values stored from an earlier one.
        dravalix.datamodel.DATABASE_INFO dbInfo = new dravalix.datamodel.DATABASE_INFO();
        // ExtraData is read as a DATABASE_INFO, and only the logon ID and password are kept from
        // it.
        dravalix.common.converter.DataManager.ByteToStruct(e.ExtraData, dbInfo);
        String strDBODBC = dravalix.common.Common.GetString(dbInfo.OdbcName);
        // 근태 서버 디비는 근태가 된다.
        m_strWorkID = dravalix.common.Common.GetString(dbInfo.LogonID);
        // If the reply's ID or password converts to an empty string, btnSend_Click later
        // substitutes its fixed value for that field alone, because the two fields are checked
        // separately.
        m_strWorkPw = dravalix.common.Common.GetString(dbInfo.LogonPW);
      }
    }

    /// <summary>
    /// Replaces the designer texts with entries from the language table.
    /// </summary>
    public override void InitControlText()
    {
      // The base text setup runs first, so the assignments below override anything it set for
      // these controls.
      base.InitControlText();

      // The form title and eight controls take language-table text. label3 keeps its designer
      // tilde, and lblStatus keeps 0% until a transfer writes progress.
      this.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_SD_TRANS_WORK_RESULT);
      this.btnSend.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_SD_SEND);
      this.btnClose.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_SD_CLOSE);
      this.lblPeriod.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_BS_PERIOD_APPOINT);
      this.lblSendData.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_SD_SEND_DATA);
      this.rdbWorkResult.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_SD_WORK_RESULT);
      this.rdbSummary.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_SD_WORK_SUMMARY);
      this.rdbExceptRecord.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_SD_EXCEPT_RECORD);
      // The Sido button gets its text whether Load enables it or not.
      this.btnSaveSidoTextFile.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_WK_SIDO_FILE_SAVE);
    }

    /// <summary>
    /// Adds nothing to the base font setup.
    /// </summary>
    public override void InitFont()
    {
      base.InitFont();
    }

    /// <summary>
    /// Opens a server connection, then the DRAVALIX_Work database, and runs the transfer for whichever
    /// radio is checked. Only one can be checked, and rdbWorkResult starts checked.
    /// </summary>
    private void btnSend_Click(object sender, EventArgs e)
    {
      // bErrCode first holds the server connect result and then the database connect result. Zero
      // is treated as success in both cases.
      byte bErrCode = 0;

      // 근태 시스템의 DB 에 접속
      dravalix.socket.client.UDBClient udbWork = new dravalix.socket.client.UDBClient("TransWorkResult UDB");
      String strSvrMsg = String.Empty;
      // Host and port come from RemoteConfig.Connection. strSvrMsg is passed by ref to receive the
      // server's message, and that message is not displayed.
      bErrCode = udbWork.svrConnect(dravalix.datamodel.SystemConfig.RemoteConfig.Connection.UDBServerIP
	      , dravalix.datamodel.SystemConfig.RemoteConfig.Connection.UDBServerPort
	      , ref strSvrMsg);
      // A nonzero server result skips the database step and shows the connection error in the
      // outer else.
      if( bErrCode == 0 )
      {
        // When the reply has not arrived or had empty fields, fixed logon values are used. They
        // stay in the fields until a reply overwrites them.
        if( String.IsNullOrEmpty(m_strWorkID) ) {
          m_strWorkID = "unisuser";
        }
        if( String.IsNullOrEmpty(m_strWorkPw) ) {
          m_strWorkPw = "<DB_PASSWORD>";
        }
        // The database name is fixed; only the ID and password vary, coming from the socket reply
        // or from the fixed values above.
        bErrCode = udbWork.dbConnect("DRAVALIX_Work", m_strWorkID, m_strWorkPw);
        if( bErrCode == 0 )
        {
          // When fStateDB is false after a successful dbConnect, no transfer runs and no message
          // is shown.
          if( udbWork.fStateDB )
          {
            // The first checked radio in this order runs. If none were checked, nothing would be
            // transferred and no message would appear.
            if( this.rdbWorkResult.Checked )
            {
              // The bool result is not used here. Each transfer shows its own success or error
              // message before it returns.
              TransWorkResult(udbWork);
            }
            else if( this.rdbSummary.Checked )
            {
              TransWorkSummary(udbWork);
            }
            else if( this.rdbExceptRecord.Checked )
            {
              TransExceptRecord(udbWork);
            }
          }
        }
        else
        {
          // Reached when the server connection succeeded but dbConnect returned a nonzero code.
          dravalix.common.MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_SD_CONNETION_DB_ERROR), dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_BS_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
      else
      {
        // This is the same text as the dbConnect failure, so the message alone does not tell the
        // user which connection failed.
        dravalix.common.MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_SD_CONNETION_DB_ERROR), dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_BS_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      
      // Disconnect
      udbWork.dbDisconnect();
      // Both disconnect calls are reached on every path through this method, failed connects
      // included.
      udbWork.svrDisconnect();
    }

    /// <summary>
    /// Rejects a period longer than 31 days, replaces the target's wWorkResult rows for it, and
    /// copies rows one by one. Returns true only when every fetched row was written.
    /// </summary>
    private bool TransWorkResult(dravalix.socket.client.UDBClient udbWork)
    {
      // The comparison includes the time, so an end earlier on the same day than the start is also
      // rejected.
      if( this.dtpEnd.Value < this.dtpStart.Value )
      {
        // Nothing has been deleted yet, so a rejected period leaves the target rows untouched.
        dravalix.common.MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_SD_PERIOD_CHECK));
        return false;
      }
      // Both bounds become yyyyMMdd, which drops the time. With <= on the end string, the whole
      // end day is included in the delete, the count and the fetch.
      String sStartDate = this.dtpStart.Value.ToString("yyyyMMdd");
      String sEndDate = this.dtpEnd.Value.ToString("yyyyMMdd");
      // The 31-day limit is checked on the yyyyMMdd strings, not on the picker values with their
      // times.
      if( dravalix.common.Common.GetDiffDays(sStartDate, sEndDate) > 31 )
      {
        dravalix.common.MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_BS_ONEMONTH_PERIOD_CHECK));
        // This check also runs before the delete, so an overlong period changes nothing in the
        // target.
        return false;
      }

      // bConnectionID carries the status of each database call below. Zero is treated as success
      // and anything else as failure.
      byte bConnectionID = 0;
      // The target range is deleted before the source is even counted, so resending a period
      // replaces its rows instead of duplicating them. If the source then proves empty or
      // unreadable, the target range stays emptied. yyyyMMdd strings sort in date order, so plain
      // string comparison selects the period.
      String strDelTable = String.Format("delete from wWorkResult where C_WorkDate >= '{0}' and C_WorkDate <= '{1}'", sStartDate, sEndDate);
      // The delete goes to udbWork, the target connection. Source rows on SocketManager.UDBClient
      // are never deleted by this form.
      bConnectionID = udbWork.dbExecuteQuery(strDelTable);
      if( bConnectionID != 0 )
      {
        // strDelTable is reused to hold the fixed error text instead of the SQL.
        strDelTable = "[D:wWorkResult] Fail to delete period Work_Result.!!!";
        dravalix.common.MessageBoxEx.Show(strDelTable);
        // Returns before counting or fetching, so no fetch is open and no dbFetchEnd is needed on
        // this path.
        return false;
      }

      byte[] btAAA = new byte[4];
      byte[] btBBB = new byte[4];
      int iCount = 0;
      // strSel repeats the delete's bounds on the same column. The rows counted and fetched from
      // the source therefore match the target range just emptied.
      String strSel = String.Format("where C_WorkDate >= '{0}' and C_WorkDate <= '{1}'", sStartDate, sEndDate);
      // Two connections are in use here. udbWork writes to the attendance-system database, and
      // SocketManager.UDBClient reads the local one; each read and write below must keep to its
      // own connection. count(1) lands in btBBB, while btAAA is a scratch buffer reused for the
      // returned length of every fixed-width column and is never read.
      bConnectionID = dravalix.socket.SocketManager.UDBClient.dbRecordRead("wWorkResult", 1, strSel
        , "count(1)", dravalix.socket.client.UDBClient.DefColType.COL_LONG, btBBB, btBBB.Length, btAAA);
      // The dbRecordRead status is not checked. btBBB starts as four zero bytes, so if the read
      // leaves it untouched the count is 0 and the no-data message follows. BitConverter reads the
      // bytes in the machine's byte order.
      iCount = System.BitConverter.ToInt32(btBBB, 0);
      if( iCount <= 0 )
      {
        dravalix.common.MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_SD_NO_DATA));
        // Returns before dbFetchRead, so no fetch is left open on the local connection.
        return false;
      }

      // Minimum is set before Maximum. Since iCount is at least 1 here, Maximum is never below
      // Minimum.
      this.progressBar1.Minimum = 0;
      this.progressBar1.Maximum = iCount;

      // bSuccess starts true and turns false only on a failed fetch start or a failed write. A
      // fetch that yields no rows despite a positive count still ends in the success message.
      bool bSuccess = true;
      // iTel counts successful writes only. With 10 counted rows and 2 failed writes, the label
      // ends at Progress 8/10.
      int iTel = 0;
      // iPos is the 4-byte width passed for the COL_LONG columns, both when binding and when
      // writing. _8Pos is the 8-byte width of the single COL_DOUBLE column.
      int iPos = 4;
      int _8Pos = 8;

      // Load WorkResult
      byte bState = 0;
      // btWWorkResult receives L_UID, a 4-byte integer that is later read with
      // BitConverter.ToInt32.
      byte[] btWWorkResult = new byte[4];
      // Each text column has a data buffer, whose size caps what the fetch can place, and a 4-byte
      // _L buffer that receives the returned length. GetString cuts the data at that length, so
      // leftover bytes from a longer earlier row are not picked up.
      byte[] btWWorkResult_ = new byte[31]; byte[] btWWorkResult_L = new byte[4];
      // btCComName receives the C_Unique column and allows 21 bytes, against 31 for most other
      // text columns.
      byte[] btCComName = new byte[21]; byte[] btCComName_L = new byte[4];
      byte[] C_OfficeCode = new byte[31]; byte[] C_OfficeCode_L = new byte[4];
      byte[] C_OfficeName = new byte[31]; byte[] C_OfficeName_L = new byte[4];
      byte[] C_PostCode = new byte[31]; byte[] C_PostCode_L = new byte[4];
      byte[] C_PostName = new byte[31]; byte[] C_PostName_L = new byte[4];
      byte[] C_StaffCode = new byte[31]; byte[] C_StaffCode_L = new byte[4];
      byte[] C_StaffName = new byte[31]; byte[] C_StaffName_L = new byte[4];
      // C_WorkDate allows 9 bytes, one more than a yyyyMMdd value, and is the column the period
      // selects on.
      byte[] C_WorkDate = new byte[9]; byte[] C_WorkDate_L = new byte[4];
      // C_ShiftCode allows only 3 bytes, the smallest text buffer in this fetch.
      byte[] C_ShiftCode = new byte[3]; byte[] C_ShiftCode_L = new byte[4];
      byte[] C_ShiftName = new byte[31]; byte[] C_ShiftName_L = new byte[4];
      // The COL_LONG buffers from here down are 4 bytes each and have no length buffer of their
      // own. All their returned lengths go into btAAA.
      byte[] L_Complete = new byte[4];
      byte[] L_WorkState = new byte[4];
      byte[] L_MultiRange = new byte[4];
      byte[] L_InTime = new byte[4];
      byte[] L_OutTime = new byte[4];
      byte[] L_LateTime = new byte[4];
      byte[] L_LackTime = new byte[4];
      // Six groups of In, Out, Late, Lack and Time columns follow, one group per WT number. They
      // are copied into indexes 0 to 5 of the WorkResult arrays.
      byte[] L_WT1In = new byte[4]; byte[] L_WT1Out = new byte[4]; byte[] L_WT1Late = new byte[4]; byte[] L_WT1Lack = new byte[4]; byte[] L_WT1Time = new byte[4];
      byte[] L_WT2In = new byte[4]; byte[] L_WT2Out = new byte[4]; byte[] L_WT2Late = new byte[4]; byte[] L_WT2Lack = new byte[4]; byte[] L_WT2Time = new byte[4];
      byte[] L_WT3In = new byte[4]; byte[] L_WT3Out = new byte[4]; byte[] L_WT3Late = new byte[4]; byte[] L_WT3Lack = new byte[4]; byte[] L_WT3Time = new byte[4];
      byte[] L_WT4In = new byte[4]; byte[] L_WT4Out = new byte[4]; byte[] L_WT4Late = new byte[4]; byte[] L_WT4Lack = new byte[4]; byte[] L_WT4Time = new byte[4];
      byte[] L_WT5In = new byte[4]; byte[] L_WT5Out = new byte[4]; byte[] L_WT5Late = new byte[4]; byte[] L_WT5Lack = new byte[4]; byte[] L_WT5Time = new byte[4];
      byte[] L_WT6In = new byte[4]; byte[] L_WT6Out = new byte[4]; byte[] L_WT6Late = new byte[4]; byte[] L_WT6Lack = new byte[4]; byte[] L_WT6Time = new byte[4];
      byte[] D_PayMoney = new byte[8];
      // b_fModify receives the L_Modify column, and its value is written back to L_Modify in the
      // target.
      byte[] b_fModify = new byte[4];
      // The remark buffer is 251 bytes here and 256 in TransWorkSummary. b_Remark_ receives its
      // returned length.
      byte[] b_Remark = new byte[251]; byte[] b_Remark_ = new byte[4];
        // 52 must equal the number of name, type and buffer groups that follow, and the write
        // below uses the same 52 columns. dbFetchRead binds these buffers once, and every
        // dbFetchGet overwrites them with the next row.
        bState = dravalix.socket.SocketManager.UDBClient.dbFetchRead("wWorkResult", 52, strSel
          , "C_WorkDate", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_WorkDate, C_WorkDate.Length, C_WorkDate_L
          , "L_UID", dravalix.socket.client.UDBClient.DefColType.COL_LONG, btWWorkResult, btWWorkResult.Length, btAAA
          , "C_Name", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, btWWorkResult_, btWWorkResult_.Length, btWWorkResult_L
          , "C_Unique", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, btCComName, btCComName.Length, btCComName_L
          , "C_OfficeCode", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, C_OfficeCode, C_OfficeCode.Length, C_OfficeCode_L
          , "C_OfficeName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_OfficeName, C_OfficeName.Length, C_OfficeName_L
          , "C_PostCode", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_PostCode, C_PostCode.Length, C_PostCode_L
          , "C_PostName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_PostName, C_PostName.Length, C_PostName_L
          , "C_StaffCode", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_StaffCode, C_StaffCode.Length, C_StaffCode_L
          , "C_StaffName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_StaffName, C_StaffName.Length, C_StaffName_L
          , "C_ShiftCode", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_ShiftCode, C_ShiftCode.Length, C_ShiftCode_L
          , "C_ShiftName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_ShiftName, C_ShiftName.Length, C_ShiftName_L
          , "L_WorkState", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WorkState, iPos, btAAA
          , "L_Complete", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_Complete, iPos, btAAA
          , "L_InTime", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_InTime, iPos, btAAA
          , "L_OutTime", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_OutTime, iPos, btAAA
          , "L_LateTime", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_LateTime, iPos, btAAA
          , "L_LackTime", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_LackTime, iPos, btAAA
          , "L_MultiRange", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_MultiRange, iPos, btAAA
          , "L_WT1In", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT1In, iPos, btAAA
          , "L_WT1Out", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT1Out, iPos, btAAA
          , "L_WT1Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT1Late, iPos, btAAA
          , "L_WT1Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT1Lack, iPos, btAAA
          , "L_WT1Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT1Time, iPos, btAAA
          , "L_WT2In", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT2In, iPos, btAAA
          , "L_WT2Out", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT2Out, iPos, btAAA
          , "L_WT2Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT2Late, iPos, btAAA
          , "L_WT2Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT2Lack, iPos, btAAA
          , "L_WT2Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT2Time, iPos, btAAA
          , "L_WT3In", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT3In, iPos, btAAA
          , "L_WT3Out", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT3Out, iPos, btAAA
          , "L_WT3Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT3Late, iPos, btAAA
          , "L_WT3Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT3Lack, iPos, btAAA
          , "L_WT3Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT3Time, iPos, btAAA
          , "L_WT4In", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT4In, iPos, btAAA
          , "L_WT4Out", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT4Out, iPos, btAAA
          , "L_WT4Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT4Late, iPos, btAAA
          , "L_WT4Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT4Lack, iPos, btAAA
          , "L_WT4Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT4Time, iPos, btAAA
          , "L_WT5In", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT5In, iPos, btAAA
          , "L_WT5Out", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT5Out, iPos, btAAA
          , "L_WT5Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT5Late, iPos, btAAA
          , "L_WT5Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT5Lack, iPos, btAAA
          , "L_WT5Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT5Time, iPos, btAAA
          , "L_WT6In", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT6In, iPos, btAAA
          , "L_WT6Out", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT6Out, iPos, btAAA
          , "L_WT6Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT6Late, iPos, btAAA
          , "L_WT6Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT6Lack, iPos, btAAA
          , "L_WT6Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT6Time, iPos, btAAA
          , "D_PayMoney", dravalix.socket.client.UDBClient.DefColType.COL_DOUBLE, D_PayMoney, _8Pos, btAAA
          , "L_Modify", dravalix.socket.client.UDBClient.DefColType.COL_LONG, b_fModify, iPos, btAAA
          , "C_Remark", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, b_Remark, b_Remark.Length, b_Remark_
          );
        // Zero from dbFetchRead means the columns are bound, so rows can be pulled with
        // dbFetchGet.
        if( bState == 0 )
        {
          // bState doubles as the loop status. The loop treats every nonzero dbFetchGet result the
          // same way, as the end of rows.
          while( bState == 0 )
          {
            // Each successful dbFetchGet overwrites the bound buffers, so every value is copied
            // into a new WorkResult before the next fetch. A nonzero status ends the loop.
            bState = dravalix.socket.SocketManager.UDBClient.dbFetchGet();
            // Testing after the fetch keeps the last, unsuccessful fetch from being copied and
            // written.
            if( bState == 0 )
            {
              // A new WorkResult for each row, so no value carries over from the previous row's
              // object.
              datamodel.WorkResult workResult = new dravalix.datamodel.WorkResult();
              
              // uid comes from the 4-byte L_UID buffer.
              workResult.uid = System.BitConverter.ToInt32(btWWorkResult, 0);
              // Each text value is cut at its returned length. If btWWorkResult_L holds 5, only
              // the first 5 bytes of btWWorkResult_ become the name.
              workResult.name = dravalix.common.Common.GetString(btWWorkResult_, 0, System.BitConverter.ToInt32(btWWorkResult_L, 0));
              workResult.unique = dravalix.common.Common.GetString(btCComName, 0, System.BitConverter.ToInt32(btCComName_L, 0));
              workResult.cOffice = dravalix.common.Common.GetString(C_OfficeCode, 0, System.BitConverter.ToInt32(C_OfficeCode_L, 0));
              workResult.nOffice = dravalix.common.Common.GetString(C_OfficeName, 0, System.BitConverter.ToInt32(C_OfficeName_L, 0));
              workResult.cPost = dravalix.common.Common.GetString(C_PostCode, 0, System.BitConverter.ToInt32(C_PostCode_L, 0));
              workResult.nPost = dravalix.common.Common.GetString(C_PostName, 0, System.BitConverter.ToInt32(C_PostName_L, 0));
              workResult.cStaff = dravalix.common.Common.GetString(C_StaffCode, 0, System.BitConverter.ToInt32(C_StaffCode_L, 0));
              workResult.nStaff = dravalix.common.Common.GetString(C_StaffName, 0, System.BitConverter.ToInt32(C_StaffName_L, 0));
              // workDate comes from the fetched C_WorkDate, which lies within the selected
              // yyyyMMdd range.
              workResult.workDate = dravalix.common.Common.GetString(C_WorkDate, 0, System.BitConverter.ToInt32(C_WorkDate_L, 0));
              workResult.cShift = dravalix.common.Common.GetString(C_ShiftCode, 0, System.BitConverter.ToInt32(C_ShiftCode_L, 0));
              workResult.nShift = dravalix.common.Common.GetString(C_ShiftName, 0, System.BitConverter.ToInt32(C_ShiftName_L, 0));
              // The integer columns are copied as read, with no range check.
              workResult.complete = System.BitConverter.ToInt32(L_Complete, 0);
              workResult.workState = System.BitConverter.ToInt32(L_WorkState, 0);
              workResult.multiRange = System.BitConverter.ToInt32(L_MultiRange, 0);
              workResult.intime = System.BitConverter.ToInt32(L_InTime, 0);
              workResult.outtime = System.BitConverter.ToInt32(L_OutTime, 0);
              workResult.latetime = System.BitConverter.ToInt32(L_LateTime, 0);
              workResult.lacktime = System.BitConverter.ToInt32(L_LackTime, 0);
              // The wt arrays of a new WorkResult must already have at least six slots, since
              // indexes 0 to 5 are assigned here.
              workResult.wtin[0] = System.BitConverter.ToInt32(L_WT1In, 0);
              workResult.wtout[0] = System.BitConverter.ToInt32(L_WT1Out, 0);
              workResult.wtlate[0] = System.BitConverter.ToInt32(L_WT1Late, 0);
              workResult.wtlack[0] = System.BitConverter.ToInt32(L_WT1Lack, 0);
              workResult.wttime[0] = System.BitConverter.ToInt32(L_WT1Time, 0);
              workResult.wtin[1] = System.BitConverter.ToInt32(L_WT2In, 0);
              workResult.wtout[1] = System.BitConverter.ToInt32(L_WT2Out, 0);
              workResult.wtlate[1] = System.BitConverter.ToInt32(L_WT2Late, 0);
              workResult.wtlack[1] = System.BitConverter.ToInt32(L_WT2Lack, 0);
              workResult.wttime[1] = System.BitConverter.ToInt32(L_WT2Time, 0);
              workResult.wtin[2] = System.BitConverter.ToInt32(L_WT3In, 0);
              workResult.wtout[2] = System.BitConverter.ToInt32(L_WT3Out, 0);
              workResult.wtlate[2] = System.BitConverter.ToInt32(L_WT3Late, 0);
              workResult.wtlack[2] = System.BitConverter.ToInt32(L_WT3Lack, 0);
              workResult.wttime[2] = System.BitConverter.ToInt32(L_WT3Time, 0);
              workResult.wtin[3] = System.BitConverter.ToInt32(L_WT4In, 0);
              workResult.wtout[3] = System.BitConverter.ToInt32(L_WT4Out, 0);
              workResult.wtlate[3] = System.BitConverter.ToInt32(L_WT4Late, 0);
              workResult.wtlack[3] = System.BitConverter.ToInt32(L_WT4Lack, 0);
              workResult.wttime[3] = System.BitConverter.ToInt32(L_WT4Time, 0);
              workResult.wtin[4] = System.BitConverter.ToInt32(L_WT5In, 0);
              workResult.wtout[4] = System.BitConverter.ToInt32(L_WT5Out, 0);
              workResult.wtlate[4] = System.BitConverter.ToInt32(L_WT5Late, 0);
              workResult.wtlack[4] = System.BitConverter.ToInt32(L_WT5Lack, 0);
              workResult.wttime[4] = System.BitConverter.ToInt32(L_WT5Time, 0);
              workResult.wtin[5] = System.BitConverter.ToInt32(L_WT6In, 0);
              workResult.wtout[5] = System.BitConverter.ToInt32(L_WT6Out, 0);
              workResult.wtlate[5] = System.BitConverter.ToInt32(L_WT6Late, 0);
              workResult.wtlack[5] = System.BitConverter.ToInt32(L_WT6Lack, 0);
              workResult.wttime[5] = System.BitConverter.ToInt32(L_WT6Time, 0);
              // paymoney reads all 8 bytes of D_PayMoney as one double.
              workResult.paymoney = System.BitConverter.ToDouble(D_PayMoney, 0);
              workResult.fmodify = System.BitConverter.ToInt32(b_fModify, 0);
              // The remark follows the same cut-at-length rule as the other text columns, using
              // b_Remark_.
              workResult.remark = dravalix.common.Common.GetString(b_Remark, 0, System.BitConverter.ToInt32(b_Remark_, 0));

              // 수신 받은 근태 결과 기록을 DB 에 넣는 부분
              bConnectionID = udbWork.dbRecordWrite("wWorkResult", 52
                , "C_WorkDate", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, workResult.workDate, dravalix.common.Common.GetLength(workResult.workDate)
                , "L_UID", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.uid, iPos
                , "C_Name", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, workResult.name, dravalix.common.Common.GetLength(workResult.name)
                , "C_Unique", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, workResult.unique, dravalix.common.Common.GetLength(workResult.unique)
                , "C_OfficeCode", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, workResult.cOffice, dravalix.common.Common.GetLength(workResult.cOffice)
                , "C_OfficeName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, workResult.nOffice, dravalix.common.Common.GetLength(workResult.nOffice)
                , "C_PostCode", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, workResult.cPost, dravalix.common.Common.GetLength(workResult.cPost)
                , "C_PostName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, workResult.nPost, dravalix.common.Common.GetLength(workResult.nPost)
                , "C_StaffCode", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, workResult.cStaff, dravalix.common.Common.GetLength(workResult.cStaff)
                , "C_StaffName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, workResult.nStaff, dravalix.common.Common.GetLength(workResult.nStaff)
                , "C_ShiftCode", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, workResult.cShift, dravalix.common.Common.GetLength(workResult.cShift)
                , "C_ShiftName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, workResult.nShift, dravalix.common.Common.GetLength(workResult.nShift)
                , "L_WorkState", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.workState, iPos
                , "L_Complete", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.complete, iPos
                , "L_InTime", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.intime, iPos
                , "L_OutTime", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.outtime, iPos
                , "L_LateTime", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.latetime, iPos
                , "L_LackTime", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.lacktime, iPos
                , "L_MultiRange", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.multiRange, iPos
                , "L_WT1In", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtin[0], iPos
                , "L_WT1Out", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtout[0], iPos
                , "L_WT1Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtlate[0], iPos
                , "L_WT1Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtlack[0], iPos
                , "L_WT1Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wttime[0], iPos
                , "L_WT2In", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtin[1], iPos
                , "L_WT2Out", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtout[1], iPos
                , "L_WT2Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtlate[1], iPos
                , "L_WT2Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtlack[1], iPos
                , "L_WT2Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wttime[1], iPos
                , "L_WT3In", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtin[2], iPos
                , "L_WT3Out", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtout[2], iPos
                , "L_WT3Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtlate[2], iPos
                , "L_WT3Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtlack[2], iPos
                , "L_WT3Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wttime[2], iPos
                , "L_WT4In", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtin[3], iPos
                , "L_WT4Out", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtout[3], iPos
                , "L_WT4Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtlate[3], iPos
                , "L_WT4Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtlack[3], iPos
                , "L_WT4Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wttime[3], iPos
                , "L_WT5In", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtin[4], iPos
                , "L_WT5Out", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtout[4], iPos
                , "L_WT5Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtlate[4], iPos
                , "L_WT5Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtlack[4], iPos
                , "L_WT5Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wttime[4], iPos
                , "L_WT6In", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtin[5], iPos
                , "L_WT6Out", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtout[5], iPos
                , "L_WT6Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtlate[5], iPos
                , "L_WT6Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wtlack[5], iPos
                , "L_WT6Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.wttime[5], iPos
                , "D_PayMoney", dravalix.socket.client.UDBClient.DefColType.COL_DOUBLE, workResult.paymoney, _8Pos
                , "L_Modify", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workResult.fmodify, iPos
                , "C_Remark", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, workResult.remark, dravalix.common.Common.GetLength(workResult.remark)
                );
              // A failed write is logged with date, UID and name, and the loop goes on. Rows
              // already written stay in the target, and the run is reported as an error only at
              // the end.
              if( bConnectionID == 0 )
              {
                // ++iTel runs before formatting, so the label shows the 1-based count of rows
                // written so far. The bar's Maximum is the counted rows, and it advances only on
                // successful writes.
                this.lblStatus.Text = String.Format("Progress {0}/{1}", ++iTel, iCount);
                // Value equals iTel, the count of successful writes, so the bar matches the first
                // number on the label.
                this.progressBar1.Value = iTel;
              }
              else
              {
                // The log line carries the date, UID and name of the failed row, so the row can be
                // found in the source.
                log.Error(String.Format("[FW:wWorkResult] Fail to put Work_Result.!!! {0},{1},{2}", workResult.workDate, workResult.uid, workResult.name));
                // The flag only changes the final message. The loop continues, and later rows are
                // still written.
                bSuccess = false;
              }
            }
          }
        }
        else
        {
          // In this method any nonzero status from dbFetchRead is reported as a read failure.
          dravalix.common.MessageBoxEx.Show("[FR:wWorkResult] Fail to get Work_Result.!!!");
          // No row was written in this case, and the target range stays deleted from the step
          // above.
          bSuccess = false;
        }
      // dbFetchEnd runs whether or not the fetch started, closing the read on the local connection
      // before the result message.
      dravalix.socket.SocketManager.UDBClient.dbFetchEnd();

      // Only a fully successful run stores LastTransDate. A run with failed rows leaves the stored
      // start date where it was.
      if( bSuccess )
      {
        // Only the daily result transfer records how far it got. sEndDate is yyyyMMdd, the format
        // TransWorkResultFm_Load splits with Insert, so it becomes the default start date the next
        // time the form opens.
        dravalix.datamodel.SystemConfig.RemoteConfig.WorkLastProc.LastTransDate = sEndDate;
        // Shown after dbFetchEnd, so the fetch is closed by the time the user sees the result.
        dravalix.common.MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_BS_PROC_OK));
      }
      else
      {
        // Shown for a failed fetch start or for failed writes. Details of the failed rows are only
        // in the log.
        dravalix.common.MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_SD_PROCESS_ERROR));
      }

      return bSuccess;
    }

    /// <summary>
    /// Copies monthly summaries for whole months from the start month through the end month.
    /// Returns true only when no write failed.
    /// </summary>
    private bool TransWorkSummary(dravalix.socket.client.UDBClient udbWork)
    {
      // This is the same end-before-start test as the other transfers. It includes the time even
      // though the range below uses only year and month.
      if( this.dtpEnd.Value < this.dtpStart.Value )
      {
        dravalix.common.MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_SD_PERIOD_CHECK));
        return false;
      }
      // Digits in a .NET custom date format are copied literally, so these give yyyyMM followed by
      // 00 and 99. Compared as strings, the range takes every C_SumDate from the start month
      // through the end month, whatever its last two characters. The chosen days are ignored.
      String sStartDate = this.dtpStart.Value.ToString("yyyyMM00");
      String sEndDate = this.dtpEnd.Value.ToString("yyyyMM99");
      // Only the year numbers are compared. Start in the first month of one year and end in the
      // last month of the next, and the check passes over 24 months. Start in the last month of
      // one year and end in the first month two years later, and it is rejected over 14 months.
      if( this.dtpEnd.Value.Year-this.dtpStart.Value.Year > 1 )
      {
        dravalix.common.MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_OVER_ONEYEAR_PERIOD_CHECK));
        return false;
      }

      // Same status convention as in TransWorkResult: zero is success.
      byte bConnectionID = 0;
      // The delete uses the month-wide bounds. Every summary in the chosen months is removed, not
      // only those within the picked days.
      String strDelTable = String.Format("delete from wWorkSummary where C_SumDate >= '{0}' and C_SumDate <= '{1}'", sStartDate, sEndDate);
      bConnectionID = udbWork.dbExecuteQuery(strDelTable);
      if( bConnectionID != 0 )
      {
        // strDelTable again becomes the error text.
        strDelTable = "[D:wWorkSummary] Fail to delete period Work_Summary.!!!";
        dravalix.common.MessageBoxEx.Show(strDelTable);
        // Returns before counting, so no fetch is open on the local connection.
        return false;
      }

      byte[] btAAA = new byte[4];
      byte[] btBBB = new byte[4];
      int iCount = 0;
      // These are the same month-wide bounds as the delete, so the count and the fetch cover
      // exactly the emptied months.
      String strSel = String.Format("where C_SumDate >= '{0}' and C_SumDate <= '{1}'", sStartDate, sEndDate);
      bConnectionID = dravalix.socket.SocketManager.UDBClient.dbRecordRead("wWorkSummary", 1, strSel
        , "count(1)", dravalix.socket.client.UDBClient.DefColType.COL_LONG, btBBB, btBBB.Length, btAAA);
      // As in TransWorkResult, a btBBB left untouched gives a count of 0 and the no-data message.
      iCount = System.BitConverter.ToInt32(btBBB, 0);
      if( iCount <= 0 )
      {
        dravalix.common.MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_SD_NO_DATA));
        // The target months are already deleted when this return is reached.
        return false;
      }

      // The bar is sized to the counted summaries before any row is fetched.
      this.progressBar1.Minimum = 0;
      this.progressBar1.Maximum = iCount;

      // bSuccess turns false on an RSP_ERROR fetch start or on any failed write.
      bool bSuccess = true;
      int iTel = 0;
      // These are the 4- and 8-byte widths. Here the fetch binds D_PayMoney with its array length,
      // which is also 8, while the write passes _8Pos.
      int iPos = 4;
      int _8Pos = 8;

      // Load WorkSummary
      byte bState = 0;
      // C_SumDate is bound first and allows 9 bytes. Its stored value only has to fall between
      // yyyyMM00 and yyyyMM99 as a string to be selected.
      byte[] C_SumDate = new byte[9]; byte[] C_SumDate_L = new byte[4];
      // btWWorkSummary receives L_UID. Unlike TransWorkResult, its width is passed as iPos rather
      // than the array length, which is also 4.
      byte[] btWWorkSummary = new byte[4];
      byte[] btWWorkSummary_ = new byte[31]; byte[] btWWorkSummary_L = new byte[4];
      // CCom_Name receives C_Unique and allows 21 bytes, as in the other transfers.
      byte[] CCom_Name = new byte[21]; byte[] CCom_Name_L = new byte[4];
      byte[] C_OfficeCode = new byte[31]; byte[] C_OfficeCode_L = new byte[4];
      byte[] C_OfficeName = new byte[31]; byte[] C_OfficeName_L = new byte[4];
      byte[] C_PostCode = new byte[31]; byte[] C_PostCode_L = new byte[4];
      byte[] C_PostName = new byte[31]; byte[] C_PostName_L = new byte[4];
      byte[] C_StaffCode = new byte[31]; byte[] C_StaffCode_L = new byte[4];
      byte[] C_StaffName = new byte[31]; byte[] C_StaffName_L = new byte[4];
      // C_WorkCode allows 5 bytes and C_WorkName 31. A summary carries a work code where a daily
      // result carries a shift.
      byte[] C_WorkCode = new byte[5]; byte[] C_WorkCode_L = new byte[4];
      byte[] C_WorkName = new byte[31]; byte[] C_WorkName_L = new byte[4];
      // C_Period1 and C_Period2 each allow 9 bytes, with their returned lengths in the matching _L
      // buffers.
      byte[] C_Period1 = new byte[9]; byte[] C_Period1_L = new byte[4];
      byte[] C_Period2 = new byte[9]; byte[] C_Period2_L = new byte[4];
      // The late and lack totals come first, then six groups of Late, Lack and Time. Each is a
      // 4-byte integer whose length goes into btAAA.
      byte[] L_LateTime = new byte[4];
      byte[] L_LackTime = new byte[4];
      byte[] L_ST1Late = new byte[4]; byte[] L_ST1Lack = new byte[4]; byte[] L_ST1Time = new byte[4];
      byte[] L_ST2Late = new byte[4]; byte[] L_ST2Lack = new byte[4]; byte[] L_ST2Time = new byte[4];
      byte[] L_ST3Late = new byte[4]; byte[] L_ST3Lack = new byte[4]; byte[] L_ST3Time = new byte[4];
      byte[] L_ST4Late = new byte[4]; byte[] L_ST4Lack = new byte[4]; byte[] L_ST4Time = new byte[4];
      byte[] L_ST5Late = new byte[4]; byte[] L_ST5Lack = new byte[4]; byte[] L_ST5Time = new byte[4];
      byte[] L_ST6Late = new byte[4]; byte[] L_ST6Lack = new byte[4]; byte[] L_ST6Time = new byte[4];
      byte[] D_PayMoney = new byte[8];
      byte[] b_fModify = new byte[4];
      // 256 bytes for the remark, with its returned length in b_Remark_.
      byte[] b_Remark = new byte[256]; byte[] b_Remark_ = new byte[4];
      // 37 must equal the number of column groups that follow, and the write below uses the same
      // 37.
      bState = dravalix.socket.SocketManager.UDBClient.dbFetchRead("wWorkSummary", 37, strSel
        , "C_SumDate", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_SumDate, C_SumDate.Length, C_SumDate_L
        , "L_UID", dravalix.socket.client.UDBClient.DefColType.COL_LONG, btWWorkSummary, iPos, btAAA
        , "C_Name", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, btWWorkSummary_, btWWorkSummary_.Length, btWWorkSummary_L
        , "C_Unique", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, CCom_Name, CCom_Name.Length, CCom_Name_L
        , "C_OfficeCode", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, C_OfficeCode, C_OfficeCode.Length, C_OfficeCode_L
        , "C_OfficeName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_OfficeName, C_OfficeName.Length, C_OfficeName_L
        , "C_PostCode", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_PostCode, C_PostCode.Length, C_PostCode_L
        , "C_PostName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_PostName, C_PostName.Length, C_PostName_L
        , "C_StaffCode", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_StaffCode, C_StaffCode.Length, C_StaffCode_L
        , "C_StaffName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_StaffName, C_StaffName.Length, C_StaffName_L
        , "C_WorkCode", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_WorkCode, C_WorkCode.Length, C_WorkCode_L
        , "C_WorkName", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, C_WorkName, C_WorkName.Length, C_WorkName_L
        , "C_Period1", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_Period1, C_Period1.Length, C_Period1_L
        , "C_Period2", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_Period2, C_Period2.Length, C_Period2_L
        , "L_LateTime", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_LateTime, iPos, btAAA
        , "L_LackTime", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_LackTime, iPos, btAAA
        , "L_ST1Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ST1Late, iPos, btAAA
        , "L_ST1Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ST1Lack, iPos, btAAA
        , "L_ST1Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ST1Time, iPos, btAAA
        , "L_ST2Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ST2Late, iPos, btAAA
        , "L_ST2Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ST2Lack, iPos, btAAA
        , "L_ST2Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ST2Time, iPos, btAAA
        , "L_ST3Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ST3Late, iPos, btAAA
        , "L_ST3Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ST3Lack, iPos, btAAA
        , "L_ST3Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ST3Time, iPos, btAAA
        , "L_ST4Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ST4Late, iPos, btAAA
        , "L_ST4Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ST4Lack, iPos, btAAA
        , "L_ST4Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ST4Time, iPos, btAAA
        , "L_ST5Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ST5Late, iPos, btAAA
        , "L_ST5Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ST5Lack, iPos, btAAA
        , "L_ST5Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ST5Time, iPos, btAAA
        , "L_ST6Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ST6Late, iPos, btAAA
        , "L_ST6Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ST6Lack, iPos, btAAA
        , "L_ST6Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ST6Time, iPos, btAAA
        , "D_PayMoney", dravalix.socket.client.UDBClient.DefColType.COL_DOUBLE, D_PayMoney, D_PayMoney.Length, btAAA
        , "L_Modify", dravalix.socket.client.UDBClient.DefColType.COL_LONG, b_fModify, iPos, btAAA
        , "C_Remark", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, b_Remark, b_Remark.Length, b_Remark_
        );
        // Zero means the columns are bound. Any other status falls to the RSP_ERROR test below.
        if( bState == 0 )
        {
          // dbFetchGet is tested directly in the loop condition, with the same stop rule as the
          // other two transfers: the first nonzero status ends it.
          while( dravalix.socket.SocketManager.UDBClient.dbFetchGet() == 0 )
          {
            // A new WorkSummary for each row holds copies of the bound buffers before the next
            // fetch overwrites them.
            datamodel.WorkSummary workSummary = new dravalix.datamodel.WorkSummary();

            // Each text value is cut at the length in its _L buffer, as in TransWorkResult.
            workSummary.sumDate = dravalix.common.Common.GetString(C_SumDate, 0, System.BitConverter.ToInt32(C_SumDate_L, 0));
            workSummary.uid = System.BitConverter.ToInt32(btWWorkSummary, 0);
            workSummary.name = dravalix.common.Common.GetString(btWWorkSummary_, 0, System.BitConverter.ToInt32(btWWorkSummary_L, 0));
            workSummary.unique = dravalix.common.Common.GetString(CCom_Name, 0, System.BitConverter.ToInt32(CCom_Name_L, 0));
            workSummary.cOffice = dravalix.common.Common.GetString(C_OfficeCode, 0, System.BitConverter.ToInt32(C_OfficeCode_L, 0));
            workSummary.nOffice = dravalix.common.Common.GetString(C_OfficeName, 0, System.BitConverter.ToInt32(C_OfficeName_L, 0));
            workSummary.cPost = dravalix.common.Common.GetString(C_PostCode, 0, System.BitConverter.ToInt32(C_PostCode_L, 0));
            workSummary.nPost = dravalix.common.Common.GetString(C_PostName, 0, System.BitConverter.ToInt32(C_PostName_L, 0));
            workSummary.cStaff = dravalix.common.Common.GetString(C_StaffCode, 0, System.BitConverter.ToInt32(C_StaffCode_L, 0));
            workSummary.nStaff = dravalix.common.Common.GetString(C_StaffName, 0, System.BitConverter.ToInt32(C_StaffName_L, 0));
            // nWork is read before cWork here, while the write sends C_WorkCode first. Values are
            // tied to columns by the names in the write, not by the order of these assignments.
            workSummary.nWork = dravalix.common.Common.GetString(C_WorkName, 0, System.BitConverter.ToInt32(C_WorkName_L, 0));
            workSummary.cWork = dravalix.common.Common.GetString(C_WorkCode, 0, System.BitConverter.ToInt32(C_WorkCode_L, 0));
            workSummary.period1 = dravalix.common.Common.GetString(C_Period1, 0, System.BitConverter.ToInt32(C_Period1_L, 0));
            workSummary.period2 = dravalix.common.Common.GetString(C_Period2, 0, System.BitConverter.ToInt32(C_Period2_L, 0));
            workSummary.latetime = System.BitConverter.ToInt32(L_LateTime, 0);
            workSummary.lacktime = System.BitConverter.ToInt32(L_LackTime, 0);
            // st1late to st6late come from the six ST Late columns; the lack and time values below
            // follow the same pattern.
            workSummary.st1late = System.BitConverter.ToInt32(L_ST1Late, 0);
            workSummary.st2late = System.BitConverter.ToInt32(L_ST2Late, 0);
            workSummary.st3late = System.BitConverter.ToInt32(L_ST3Late, 0);
            workSummary.st4late = System.BitConverter.ToInt32(L_ST4Late, 0);
            workSummary.st5late = System.BitConverter.ToInt32(L_ST5Late, 0);
            workSummary.st6late = System.BitConverter.ToInt32(L_ST6Late, 0);
            workSummary.st1lack = System.BitConverter.ToInt32(L_ST1Lack, 0);
            workSummary.st2lack = System.BitConverter.ToInt32(L_ST2Lack, 0);
            workSummary.st3lack = System.BitConverter.ToInt32(L_ST3Lack, 0);
            workSummary.st4lack = System.BitConverter.ToInt32(L_ST4Lack, 0);
            workSummary.st5lack = System.BitConverter.ToInt32(L_ST5Lack, 0);
            workSummary.st6lack = System.BitConverter.ToInt32(L_ST6Lack, 0);
            workSummary.st1time = System.BitConverter.ToInt32(L_ST1Time, 0);
            workSummary.st2time = System.BitConverter.ToInt32(L_ST2Time, 0);
            workSummary.st3time = System.BitConverter.ToInt32(L_ST3Time, 0);
            workSummary.st4time = System.BitConverter.ToInt32(L_ST4Time, 0);
            workSummary.st5time = System.BitConverter.ToInt32(L_ST5Time, 0);
            workSummary.st6time = System.BitConverter.ToInt32(L_ST6Time, 0);
            // paymoney reads the full 8-byte buffer as a double.
            workSummary.paymoney = System.BitConverter.ToDouble(D_PayMoney, 0);
            workSummary.fmodify = System.BitConverter.ToInt32(b_fModify, 0);
            // The remark uses the length in b_Remark_.
            workSummary.remark = dravalix.common.Common.GetString(b_Remark, 0, System.BitConverter.ToInt32(b_Remark_, 0));
            // 수신 받은 근태 집계 기록을 DB 에 넣는 부분
            bConnectionID = udbWork.dbRecordWrite("wWorkSummary", 37
                , "C_SumDate", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, workSummary.sumDate, dravalix.common.Common.GetLength(workSummary.sumDate)
                , "L_UID", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.uid, iPos
                , "C_Name", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, workSummary.name, dravalix.common.Common.GetLength(workSummary.name)
                , "C_Unique", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, workSummary.unique, dravalix.common.Common.GetLength(workSummary.unique)
                , "C_OfficeCode", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, workSummary.cOffice, dravalix.common.Common.GetLength(workSummary.cOffice)
                , "C_OfficeName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, workSummary.nOffice, dravalix.common.Common.GetLength(workSummary.nOffice)
                , "C_PostCode", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, workSummary.cPost, dravalix.common.Common.GetLength(workSummary.cPost)
                , "C_PostName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, workSummary.nPost, dravalix.common.Common.GetLength(workSummary.nPost)
                , "C_StaffCode", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, workSummary.cStaff, dravalix.common.Common.GetLength(workSummary.cStaff)
                , "C_StaffName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, workSummary.nStaff, dravalix.common.Common.GetLength(workSummary.nStaff)
                , "C_WorkCode", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, workSummary.cWork, dravalix.common.Common.GetLength(workSummary.cWork)
                , "C_WorkName", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, workSummary.nWork, dravalix.common.Common.GetLength(workSummary.nWork)
                , "C_Period1", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, workSummary.period1, dravalix.common.Common.GetLength(workSummary.period1)
                , "C_Period2", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, workSummary.period2, dravalix.common.Common.GetLength(workSummary.period2)
                , "L_LateTime", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.latetime, iPos
                , "L_LackTime", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.lacktime, iPos
                , "L_ST1Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.st1late, iPos
                , "L_ST1Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.st1lack, iPos
                , "L_ST1Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.st1time, iPos
                , "L_ST2Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.st2late, iPos
                , "L_ST2Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.st2lack, iPos
                , "L_ST2Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.st2time, iPos
                , "L_ST3Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.st3late, iPos
                , "L_ST3Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.st3lack, iPos
                , "L_ST3Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.st3time, iPos
                , "L_ST4Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.st4late, iPos
                , "L_ST4Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.st4lack, iPos
                , "L_ST4Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.st4time, iPos
                , "L_ST5Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.st5late, iPos
                , "L_ST5Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.st5lack, iPos
                , "L_ST5Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.st5time, iPos
                , "L_ST6Late", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.st6late, iPos
                , "L_ST6Lack", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.st6lack, iPos
                , "L_ST6Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.st6time, iPos
                , "D_PayMoney", dravalix.socket.client.UDBClient.DefColType.COL_DOUBLE, workSummary.paymoney, _8Pos
                , "L_Modify", dravalix.socket.client.UDBClient.DefColType.COL_LONG, workSummary.fmodify, iPos
                , "C_Remark", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, workSummary.remark, dravalix.common.Common.GetLength(workSummary.remark)
                );
            // As in TransWorkResult, only successful writes advance the label and the bar.
            if( bConnectionID == 0 )
            {
              this.lblStatus.Text = String.Format("Progress {0}/{1}", ++iTel, iCount);
              // The bar follows iTel, so a failed row leaves it short of Maximum at the end.
              this.progressBar1.Value = iTel;
            }
            else
            {
              // The failed summary is logged with its sum date, UID and name, and the loop goes on
              // with the next row.
              log.Error(String.Format("[FW:wWorkSummary] Fail to write Work_Summary.!!! {0},{1},{2}", workSummary.sumDate, workSummary.uid, workSummary.name));
              // Only the final message changes. Rows already written stay in the target.
              bSuccess = false;
            }
          }
        }
        else if( bState == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR )
        {
          // Any nonzero status other than RSP_ERROR shows nothing here and leaves bSuccess true,
          // so the run is then reported as done.
          dravalix.common.MessageBoxEx.Show("[FR:wWorkSummary] Fail to get Work_Summary.!!!");
          bSuccess = false;
        }
      // Closes the fetch on the local connection whether or not any rows were read.
      dravalix.socket.SocketManager.UDBClient.dbFetchEnd();

      if( bSuccess )
      {
        dravalix.common.MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_BS_PROC_OK));
      }
      else
      {
        // Reported for an RSP_ERROR fetch start or for any failed write. The log holds the rows
        // that failed.
        dravalix.common.MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_SD_PROCESS_ERROR));
      }

      return bSuccess;
    }

    /// <summary>
    /// Same flow as TransWorkResult for wExceptRecord: at most 31 days, target range replaced, rows
    /// copied one by one.
    /// </summary>
    private bool TransExceptRecord(dravalix.socket.client.UDBClient udbWork)
    {
      // Rejected before anything is deleted, so the target keeps its rows.
      if( this.dtpEnd.Value < this.dtpStart.Value )
      {
        dravalix.common.MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_SD_PERIOD_CHECK));
        return false;
      }
      // Both bounds drop the time, so the end day is included whole in the delete, the count and
      // the fetch.
      String sStartDate = this.dtpStart.Value.ToString("yyyyMMdd");
      String sEndDate = this.dtpEnd.Value.ToString("yyyyMMdd");
      // This is the same 31-day limit as TransWorkResult, checked on the yyyyMMdd strings.
      if( dravalix.common.Common.GetDiffDays(sStartDate, sEndDate) > 31 )
      {
        dravalix.common.MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_BS_ONEMONTH_PERIOD_CHECK));
        return false;
      }

      byte bConnectionID = 0;
      // Deletes the wExceptRecord rows on the target by C_WorkDate before the source is counted.
      String strDelTable = String.Format("delete from wExceptRecord where C_WorkDate >= '{0}' and C_WorkDate <= '{1}'", sStartDate, sEndDate);
      bConnectionID = udbWork.dbExecuteQuery(strDelTable);
      if( bConnectionID != 0 )
      {
        // strDelTable is reused for the error text.
        strDelTable = "[D:wExceptRecord] Fail to delete period Except_Record.!!!";
        dravalix.common.MessageBoxEx.Show(strDelTable);
        // Returns before counting, so no fetch is left open.
        return false;
      }

      byte[] btAAA = new byte[4];
      byte[] btBBB = new byte[4];
      int iCount = 0;
      // These are the same bounds as the delete, so the rows counted and fetched match the emptied
      // range.
      String strSel = String.Format("where C_WorkDate >= '{0}' and C_WorkDate <= '{1}'", sStartDate, sEndDate);
      bConnectionID = dravalix.socket.SocketManager.UDBClient.dbRecordRead("wExceptRecord", 1, strSel, "count(1)", dravalix.socket.client.UDBClient.DefColType.COL_LONG, btBBB, btBBB.Length, btAAA);
      // A btBBB left untouched gives 0 and the no-data message, and the target range is already
      // empty by then.
      iCount = System.BitConverter.ToInt32(btBBB, 0);
      if( iCount <= 0 )
      {
        dravalix.common.MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_SD_NO_DATA));
        // Returns before dbFetchRead, so no dbFetchEnd is needed on this path.
        return false;
      }

      this.progressBar1.Minimum = 0;
      this.progressBar1.Maximum = iCount;

      // bSuccess becomes false on an RSP_ERROR fetch start or on a failed write.
      bool bSuccess = true;
      int iTel = 0;
      // This table has only 4-byte integer columns besides the text ones, so no 8-byte width is
      // needed.
      int iPos = 4;

      // Load Except_Record
      byte bState = 0;
      // btWExceptRecord receives L_UID, the first column bound in this fetch.
      byte[] btWExceptRecord = new byte[4];
      // 31 bytes for C_Name, with its returned length in btWExceptRecord_L.
      byte[] btWExceptRecord_ = new byte[31]; byte[] btWExceptRecord_L = new byte[4];
      byte[] btCComName = new byte[21]; byte[] btCComName_L = new byte[4];
      byte[] C_Include = new byte[9]; byte[] C_Include_L = new byte[4];
      byte[] C_Retired = new byte[9]; byte[] C_Retired_L = new byte[4];
      // The office, post and staff codes and names allow 31 bytes each, as in the other transfers.
      byte[] C_OfficeCode = new byte[31]; byte[] C_OfficeCode_L = new byte[4];
      byte[] C_OfficeName = new byte[31]; byte[] C_OfficeName_L = new byte[4];
      byte[] C_PostCode = new byte[31]; byte[] C_PostCode_L = new byte[4];
      byte[] C_PostName = new byte[31]; byte[] C_PostName_L = new byte[4];
      byte[] C_StaffCode = new byte[31]; byte[] C_StaffCode_L = new byte[4];
      byte[] C_StaffName = new byte[31]; byte[] C_StaffName_L = new byte[4];
      // C_WorkDate allows 9 bytes and is the column the period selects on.
      byte[] C_WorkDate = new byte[9]; byte[] C_WorkDate_L = new byte[4];
      // C_ShiftCode again allows only 3 bytes.
      byte[] C_ShiftCode = new byte[3]; byte[] C_ShiftCode_L = new byte[4];
      byte[] C_ShiftName = new byte[31]; byte[] C_ShiftName_L = new byte[4];
      // Four 4-byte integer columns for the except type, two times and a total. All their lengths
      // go into btAAA.
      byte[] L_ExceptType = new byte[4];
      byte[] L_ExceptTM1 = new byte[4];
      byte[] L_ExceptTM2 = new byte[4];
      byte[] L_ExceptTime = new byte[4];
      // 16 must equal the number of column groups that follow, and the write below uses the same
      // 16.
      bState = dravalix.socket.SocketManager.UDBClient.dbFetchRead("wExceptRecord", 16, strSel
        , "L_UID", dravalix.socket.client.UDBClient.DefColType.COL_LONG, btWExceptRecord, iPos, btAAA
        , "C_Name", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, btWExceptRecord_, btWExceptRecord_.Length, btWExceptRecord_L
        , "C_Unique", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, btCComName, btCComName.Length, btCComName_L
        , "C_OfficeCode", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, C_OfficeCode, C_OfficeCode.Length, C_OfficeCode_L
        , "C_OfficeName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_OfficeName, C_OfficeName.Length, C_OfficeName_L
        , "C_PostCode", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_PostCode, C_PostCode.Length, C_PostCode_L
        , "C_PostName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_PostName, C_PostName.Length, C_PostName_L
        , "C_StaffCode", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_StaffCode, C_StaffCode.Length, C_StaffCode_L
        , "C_StaffName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_StaffName, C_StaffName.Length, C_StaffName_L
        , "C_WorkDate", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_WorkDate, C_WorkDate.Length, C_WorkDate_L
        , "C_ShiftCode", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_ShiftCode, C_ShiftCode.Length, C_ShiftCode_L
        , "C_ShiftName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_ShiftName, C_ShiftName.Length, C_ShiftName_L
        , "L_ExceptType", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ExceptType, iPos, btAAA
        , "L_ExceptTM1", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ExceptTM1, iPos, btAAA
        , "L_ExceptTM2", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ExceptTM2, iPos, btAAA
        , "L_ExceptTime", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ExceptTime, iPos, btAAA
        );
        // Zero means the columns are bound. Other codes go to the RSP_ERROR test below.
        if( bState == 0 )
        {
          while( bState == 0 )
          {
            // bState carries each fetch status into the loop condition, and the first nonzero
            // result ends the loop.
            bState = dravalix.socket.SocketManager.UDBClient.dbFetchGet();
            if( bState == 0 )
            {
              // A new ExceptRecord for each row, filled from the bound buffers before the next
              // fetch.
              datamodel.ExceptRecord exceptRecord = new dravalix.datamodel.ExceptRecord();

              // uid comes from the 4-byte L_UID buffer.
              exceptRecord.uid = System.BitConverter.ToInt32(btWExceptRecord, 0);
              exceptRecord.name = dravalix.common.Common.GetString(btWExceptRecord_, 0, System.BitConverter.ToInt32(btWExceptRecord_L, 0));
              exceptRecord.unique = dravalix.common.Common.GetString(btCComName, 0, System.BitConverter.ToInt32(btCComName_L, 0));
              exceptRecord.dInclude = dravalix.common.Common.GetString(C_Include, 0, System.BitConverter.ToInt32(C_Include_L, 0));
              exceptRecord.dRetired = dravalix.common.Common.GetString(C_Retired, 0, System.BitConverter.ToInt32(C_Retired_L, 0));
              exceptRecord.cOffice = dravalix.common.Common.GetString(C_OfficeCode, 0, System.BitConverter.ToInt32(C_OfficeCode_L, 0));
              exceptRecord.nOffice = dravalix.common.Common.GetString(C_OfficeName, 0, System.BitConverter.ToInt32(C_OfficeName_L, 0));
              exceptRecord.cPost = dravalix.common.Common.GetString(C_PostCode, 0, System.BitConverter.ToInt32(C_PostCode_L, 0));
              exceptRecord.nPost = dravalix.common.Common.GetString(C_PostName, 0, System.BitConverter.ToInt32(C_PostName_L, 0));
              exceptRecord.cStaff = dravalix.common.Common.GetString(C_StaffCode, 0, System.BitConverter.ToInt32(C_StaffCode_L, 0));
              exceptRecord.nStaff = dravalix.common.Common.GetString(C_StaffName, 0, System.BitConverter.ToInt32(C_StaffName_L, 0));
              exceptRecord.workDate = dravalix.common.Common.GetString(C_WorkDate, 0, System.BitConverter.ToInt32(C_WorkDate_L, 0));
              exceptRecord.cShift = dravalix.common.Common.GetString(C_ShiftCode, 0, System.BitConverter.ToInt32(C_ShiftCode_L, 0));
              exceptRecord.nShift = dravalix.common.Common.GetString(C_ShiftName, 0, System.BitConverter.ToInt32(C_ShiftName_L, 0));
              // The four integers are copied as read, with no range check.
              exceptRecord.excepttype = System.BitConverter.ToInt32(L_ExceptType, 0);
              exceptRecord.excepttm1 = System.BitConverter.ToInt32(L_ExceptTM1, 0);
              exceptRecord.excepttm2 = System.BitConverter.ToInt32(L_ExceptTM2, 0);
              exceptRecord.excepttime = System.BitConverter.ToInt32(L_ExceptTime, 0);

              // 수신 받은 제외 기록을 DB 에 넣는 부분
              bConnectionID = udbWork.dbRecordWrite("wExceptRecord", 16
                , "L_UID", dravalix.socket.client.UDBClient.DefColType.COL_LONG, exceptRecord.uid, iPos
                , "C_Name", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, exceptRecord.name, dravalix.common.Common.GetLength(exceptRecord.name)
                , "C_Unique", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, exceptRecord.unique, dravalix.common.Common.GetLength(exceptRecord.unique)
                , "C_OfficeCode", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, exceptRecord.cOffice, dravalix.common.Common.GetLength(exceptRecord.cOffice)
                , "C_OfficeName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, exceptRecord.nOffice, dravalix.common.Common.GetLength(exceptRecord.nOffice)
                , "C_PostCode", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, exceptRecord.cPost, dravalix.common.Common.GetLength(exceptRecord.cPost)
                , "C_PostName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, exceptRecord.nPost, dravalix.common.Common.GetLength(exceptRecord.nPost)
                , "C_StaffCode", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, exceptRecord.cStaff, dravalix.common.Common.GetLength(exceptRecord.cStaff)
                , "C_StaffName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, exceptRecord.nStaff, dravalix.common.Common.GetLength(exceptRecord.nStaff)
                , "C_WorkDate", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, exceptRecord.workDate, dravalix.common.Common.GetLength(exceptRecord.workDate)
                , "C_ShiftCode", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, exceptRecord.cShift, dravalix.common.Common.GetLength(exceptRecord.cShift)
                , "C_ShiftName", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, exceptRecord.nShift, dravalix.common.Common.GetLength(exceptRecord.nShift)
                , "L_ExceptType", dravalix.socket.client.UDBClient.DefColType.COL_LONG, exceptRecord.excepttype, iPos
                , "L_ExceptTM1", dravalix.socket.client.UDBClient.DefColType.COL_LONG, exceptRecord.excepttm1, iPos
                , "L_ExceptTM2", dravalix.socket.client.UDBClient.DefColType.COL_LONG, exceptRecord.excepttm2, iPos
                , "L_ExceptTime", dravalix.socket.client.UDBClient.DefColType.COL_LONG, exceptRecord.excepttime, iPos
                );
              // This transfer advances only the label. The progress bar gets its Maximum but no
              // Value.
              if( bConnectionID == 0 ) this.lblStatus.Text = String.Format("Progress {0}/{1}", ++iTel, iCount);
              else
              {
                // Only UID and name are logged here, unlike the daily transfer, which also logs
                // the work date.
                log.Error(String.Format("[FW:wExceptRecord] Fail to write Except_Record.!!! {0},{1}", exceptRecord.uid, exceptRecord.name));
                // The loop continues, and rows written before and after this one stay in the
                // target.
                bSuccess = false;
              }
            }
          }
        }
        else if( bState == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR )
        {
          // Other nonzero codes show nothing, and with bSuccess still true the run is reported as
          // done.
          dravalix.common.MessageBoxEx.Show("[FR:wExceptRecord] Fail to get Except_Record.!!!");
          bSuccess = false;
        }
      // Closes the fetch on the local connection before the result message is shown.
      dravalix.socket.SocketManager.UDBClient.dbFetchEnd();

      if( bSuccess )
      {
        // Success here changes no stored date.
        dravalix.common.MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_BS_PROC_OK));
      }
      else
      {
        dravalix.common.MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_SD_PROCESS_ERROR));
      }

      return bSuccess;
    }

    /// <summary>
    /// Close raises FormClosing, which detaches the socket receive handler.
    /// </summary>
    private void btnClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Runs whenever the form closes, from btnClose or from the window frame.
    /// </summary>
    private void TransWorkResultFm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // SocketManager.Client is reached through the type, so its event outlives this form. Without
      // this removal the closed form would stay referenced and keep handling replies. Removing
      // with a new delegate works because delegates compare equal when target and method match.
      dravalix.socket.SocketManager.Client.onSocketReceive -= new EventHandler<dravalix.datamodel.SocketReceivedInfoEvent>(Client_onSocketReceive);
    }

    /// <summary>
    /// Click handler of btnSaveSidoTextFile, wired in InitializeComponent. It builds one line per
    /// completed result of a single day.
    /// </summary>
    private void pictureBoxEx1_Click(object sender, EventArgs e)
    {
      // The same end-before-start test as the transfers, with the time of day included.
      if (this.dtpEnd.Value < this.dtpStart.Value)  //기간 확인
      {
        dravalix.common.MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_SD_PERIOD_CHECK));
        return;
      }

      // The start date is the single day used both in the WHERE clause and in the file name.
      String sStartDate = this.dtpStart.Value.ToString("yyyyMMdd");
      String sEndDate = this.dtpEnd.Value.ToString("yyyyMMdd");
      // The file holds exactly one day, so any positive GetDiffDays result is rejected. Only dates
      // are compared, because the yyyyMMdd format drops the times.
      if (dravalix.common.Common.GetDiffDays(sStartDate, sEndDate) > 0)
      {
        // Rejected before any database call, so no file is touched.
        dravalix.common.MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.INUNIS_MESSAGE_ID_WK_SIDO_ONE_DAY_PERIOD_CHECK));
        return;
      }

      // bConnectionID takes the status of the count call.
      byte bConnectionID = 0;
      // btNouse receives the returned lengths of the integer columns and is not read.
      byte[] btNouse = new byte[4];
      // The 4-byte width for every COL_LONG column in this fetch.
      int iPos = 4;
      // iCount is filled by reference from dbGetRecordCount and sizes the result array.
      int iCount = 0;
      // iIndex is the next free slot. It advances only for rows that produce a line, so the lines
      // are packed at the front of the array.
      int iIndex = 0;
      String strSel = "";
      // Only rows with L_Complete = 1 for that single day are exported.
      strSel = String.Format( "where C_WorkDate = '{0}' and L_Complete = 1", sStartDate);
      // The count uses the same condition as the fetch below, so it counts the rows that fetch can
      // return.
      bConnectionID = dravalix.socket.SocketManager.UDBClient.dbGetRecordCount("wWorkResult", strSel, ref iCount);
      // The no-data message appears only when the count call succeeded. iCount also sizes the
      // result array below.
      if (bConnectionID == 0 && iCount <= 0)
      {
        // Returns before the file path is looked up, so no file is created or overwritten for an
        // empty day.
        dravalix.common.MessageBoxEx.Show( String.Format("저장 할 근태값이 없습니다!!" ));
        return;
      }

      //처리
      dravalix.common.work.WorkUtil workUtil = new dravalix.common.work.WorkUtil();

      // One slot per counted row. Rows skipped below leave their slot null, and MakeToSidoFile
      // drops those.
      String[] strArrayResult = new String[iCount];

      // bState is an int here and holds the byte results of dbFetchRead and dbFetchGet.
      int bState = 0;
      byte[] C_Name = new byte[31];
      byte[] C_Name_L = new byte[4];
      // C_Unique allows 21 bytes, the same as in the transfers, and supplies the first field of
      // each line.
      byte[] C_Unique = new byte[21];       //사번
      byte[] C_Unique_L = new byte[4];
      byte[] C_WorkDate = new byte[9];
      byte[] C_WorkDate_L = new byte[4];

      // The in and out times and the six WT times are 4-byte integers. Only the in and out values
      // are turned into text.
      byte[] L_InTime = new byte[4];
      byte[] L_OutTime = new byte[4];
      byte[] L_WT1Time = new byte[4];
      byte[] L_WT2Time = new byte[4];
      byte[] L_WT3Time = new byte[4];
      byte[] L_WT4Time = new byte[4];
      byte[] L_WT5Time = new byte[4];
      byte[] L_WT6Time = new byte[4];

      // These parsed copies of the buffers are reused across rows. The WT values are refreshed
      // only for rows that are exported.
      int iInTime = 0;
      int iOutTime = 0;
      int iWT1Time = 0;
      int iWT2Time = 0;
      int iWT3Time = 0;
      int iWT4Time = 0;
      int iWT5Time = 0;
      int iWT6Time = 0;

      // 11 must equal the number of column groups that follow.
      bState = dravalix.socket.SocketManager.UDBClient.dbFetchRead("wWorkResult", 11, strSel
        , "C_WorkDate", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_WorkDate, C_WorkDate.Length, C_WorkDate_L
        , "C_Name", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, C_Name, C_Name.Length, C_Name_L
        , "C_Unique", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, C_Unique, C_Unique.Length, C_Unique_L        //사번
        , "L_InTime", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_InTime, iPos, btNouse
        , "L_OutTime", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_OutTime, iPos, btNouse
        , "L_WT1Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT1Time, iPos, btNouse
        , "L_WT2Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT2Time, iPos, btNouse
        , "L_WT3Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT3Time, iPos, btNouse
        , "L_WT4Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT4Time, iPos, btNouse
        , "L_WT5Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT5Time, iPos, btNouse
        , "L_WT6Time", dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_WT6Time, iPos, btNouse
        );
      // A nonzero dbFetchRead status skips the loop and leaves every slot null. MakeToSidoFile
      // still runs, writes a file with no lines and shows the success message.
      if (bState == 0)
      {
        while (bState == 0)
        {
          // bState takes each fetch status, and the first nonzero one ends the loop.
          bState = dravalix.socket.SocketManager.UDBClient.dbFetchGet();
          if (bState == 0)
          {
            // The two totals start at 0 for each row.
            int iOpt1 = 0;
            int iOpt2 = 0;

            // 필요한 변수를 미리 빼오고 비교대상 시간을 스트링으로 만든다.
            iInTime = System.BitConverter.ToInt32(L_InTime, 0);   //출근시간
            iOutTime = System.BitConverter.ToInt32(L_OutTime, 0); //퇴근시간

            // The minute values are converted before the skip checks below. Colons are removed and
            // the first character of the converted text is dropped, and what remains is written as
            // the in and out time.
            String inTime = workUtil.ConvDHHMMfromMinute(iInTime);
            String outTime = workUtil.ConvDHHMMfromMinute(iOutTime);
            inTime = inTime.Replace(":", "");
            outTime = outTime.Replace(":", "");
            inTime = inTime.Substring(1);
            outTime = outTime.Substring(1);

            // A row whose in and out times are both 0, or both -1, produces no line. A row with
            // only one of them 0 or -1 is still exported.
            if (iInTime == 0 && iOutTime == 0)
            {
              //출근과 퇴근시간이 0인건 무시한다.
            }
            else
            {
              if( iInTime == -1 && iOutTime == -1)
              {
              }
              else
              {
                iOpt1 = 0;
                iOpt2 = 0;
                String strCName = "";
                String strCSumDate = "";
                String strResult = "";
                // strCName is filled from C_Unique and cut at its returned length.
                strCName = dravalix.common.Common.GetString(C_Unique, 0, System.BitConverter.ToInt32(C_Unique_L, 0));    //사번
                // strCSumDate holds C_WorkDate, which here equals the single selected day.
                strCSumDate = dravalix.common.Common.GetString(C_WorkDate, 0, System.BitConverter.ToInt32(C_WorkDate_L, 0));    //근무일

                // The WT times are read only for rows that reach this branch.
                iWT1Time = System.BitConverter.ToInt32(L_WT1Time, 0);
                iWT2Time = System.BitConverter.ToInt32(L_WT2Time, 0);
                iWT3Time = System.BitConverter.ToInt32(L_WT3Time, 0);
                iWT4Time = System.BitConverter.ToInt32(L_WT4Time, 0);
                iWT5Time = System.BitConverter.ToInt32(L_WT5Time, 0);
                iWT6Time = System.BitConverter.ToInt32(L_WT6Time, 0);
                // iOpt1 totals all six WT times, and iOpt2 is the same total without WT1. With WT1
                // at 480, WT2 at 60 and the rest 0, iOpt1 is 540 and iOpt2 is 60.
                iOpt2 = iWT2Time + iWT3Time + iWT4Time + iWT5Time + iWT6Time;
                iOpt1 = iWT1Time + iWT2Time + iWT3Time + iWT4Time + iWT5Time + iWT6Time;

                // Fields are separated by '|' in this order: unique code, work date, in time, out
                // time, a fixed label, iOpt1, iOpt2. D8 and D4 format only numbers. The date and
                // times here are strings, so String.Format ignores those specifiers and writes the
                // values as read.
                strResult = String.Format("{0}|{1:D8}|{2:D4}|{3:D4}|업무연장|{4}|{5}", strCName, strCSumDate, inTime, outTime, iOpt1, iOpt2);
                strArrayResult[iIndex] = strResult;
                iIndex++;
              }
            }
          }
        }
      }
      // The fetch is closed before MakeToSidoFile, whose GetSidoPath issues another read on the
      // same local connection.
      dravalix.socket.SocketManager.UDBClient.dbFetchEnd();

      // The whole array is passed, including the null slots left by skipped rows.
      MakeToSidoFile(strArrayResult);
    }

    /// <summary>
    /// Writes one line per non-empty entry, in the encoding tied to the server language setting.
    /// </summary>
    private void MakeToSidoFile(String[] strWorkResultArray)
    {
      String strFullPath = "";
      String sPerdate = "";
      // The file name takes the start date; the one-day check guarantees that start and end share
      // it.
      sPerdate = this.dtpStart.Value.ToString("yyyyMMdd");
      // GetSidoPath reads the folder and file prefix from wWorkConfig and appends this date and
      // .txt.
      strFullPath = GetSidoPath(sPerdate);

      // GetSidoPath returns an empty string when wWorkConfig cannot be read, and no file is
      // created then.
      if( strFullPath.CompareTo( "" ) == 0)
      {
        // Returns with no file written.
        dravalix.common.MessageBoxEx.Show("시도행정 저장 경로를 알 수 없습니다!");
        return;
      }

      // Chosen from RemoteConfig.General.Language, and every line of the file is written in this
      // one encoding.
      System.Text.Encoding textEncherding = null;
      // Values other than 1 and 2 fall to Encoding.Default.
      if (dravalix.datamodel.SystemConfig.RemoteConfig.General.Language == 1)
      {
        // 다국어 서버 코드 페이지 = 한국어 , Window 에서 한글을 위한 encoding 타입 코드 = Win 949 codepage
        textEncherding = System.Text.Encoding.GetEncoding("ks_c_5601-1987");
      }
      else if (dravalix.datamodel.SystemConfig.RemoteConfig.General.Language == 2)
      {
        // 다국어 서버 코드 페이지 = 일본어 , Window 에서 일본어 위한 encoding 타입 코드 = Win 932 codepage
        textEncherding = System.Text.Encoding.GetEncoding("shift_jis");
      }
      else
      {
        // Encoding.Default depends on the running platform and its settings, so files written for
        // other language values can differ between machines.
        textEncherding = System.Text.Encoding.Default;
      }

      // false means an existing file of the same name is overwritten, so exporting the same day
      // again replaces the earlier file.
      StreamWriter sw = new StreamWriter(strFullPath, false, textEncherding);


      // iArc walks every slot, null or not.
      int iArc;
      String strLogGirl;
      for (iArc = 0; iArc < strWorkResultArray.Length; iArc++)
      {
        strLogGirl = "";
        strLogGirl = String.Format("{0}", strWorkResultArray[iArc]);

        // String.Format turns a null slot into an empty string, and those are not written, so
        // skipped rows leave no blank lines.
        if (strLogGirl.CompareTo("") != 0)
        {
          // WriteLine ends each line with the writer's newline, which by default is
          // Environment.NewLine.
          sw.WriteLine(strLogGirl);
        }
      }

      // Close flushes the buffered lines and releases the file before the success message.
      sw.Close();

      String strL = "";
      strL = String.Format("저장이 완료되었습니다.");
      // Shown once the file is closed, even when no line was written.
      dravalix.common.MessageBoxEx.Show(strL);
    }

    /// <summary>
    /// 시도행정 파일 저장경로를 가져오는 함수
    /// </summary>
    private String GetSidoPath(string sPerdate)
    {
      // Starts empty, the value that MakeToSidoFile treats as a failure.
      String strFullPath = "";
      // Status of the wWorkConfig read; zero is treated as success.
      byte bErrCode = 0;
      // Up to 256 bytes of folder path, with its returned length in C_SidoSavePath_.
      byte[] C_SidoSavePath = new byte[256];
      byte[] C_SidoSavePath_ = new byte[4];

      // Up to 101 bytes of file prefix, with its returned length in C_FileName_.
      byte[] C_FileName = new byte[101];
      byte[] C_FileName_ = new byte[4];

      // The two columns are read with an empty condition, so the path depends on neither the day
      // nor the user.
      bErrCode = dravalix.socket.SocketManager.UDBClient.dbRecordRead("wWorkConfig", 2, ""
        , "C_SidoSavePath", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, C_SidoSavePath, C_SidoSavePath.Length, C_SidoSavePath_
        , "C_SidoFileName", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, C_FileName, C_FileName.Length, C_FileName_);
      // On a nonzero code strFullPath stays empty.
      if (bErrCode == 0)
      {
        String strPh = "";
        String strFileName = "";
        // Both values are cut at their returned lengths. An empty folder value gives a path that
        // starts with the backslash.
        strPh = dravalix.common.Common.GetString(C_SidoSavePath, 0, System.BitConverter.ToInt32(C_SidoSavePath_, 0));
        strFileName = dravalix.common.Common.GetString(C_FileName, 0, System.BitConverter.ToInt32(C_FileName_, 0));

        // The path is the configured folder, a backslash, the configured prefix, the yyyyMMdd date
        // and .txt. A prefix W becomes folder\WYYYYMMDD.txt.
        strFullPath = String.Format("{0}\\{1}{2}.txt", strPh, strFileName, sPerdate);
      }

      // Empty after a failed read. Otherwise it is the built path, whose folder is not checked
      // here for existence.
      return strFullPath;
    }

    /// <summary>
    /// Disposes the designer container when there is one, then lets the base form dispose its
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls and wires the three button clicks together with Load and FormClosing, so
    /// renaming a handler means changing its hookup here. The pickers use the yyyy-MM-dd custom
    /// format, and rdbWorkResult starts checked.
    /// </summary>
    private void InitializeComponent()
    {
      this.dtpStart = new System.Windows.Forms.DateTimePicker();
      this.dtpEnd = new System.Windows.Forms.DateTimePicker();
      this.rdbWorkResult = new System.Windows.Forms.RadioButton();
      this.rdbSummary = new System.Windows.Forms.RadioButton();
      this.rdbExceptRecord = new System.Windows.Forms.RadioButton();
      this.lblPeriod = new System.Windows.Forms.Label();
      this.lblSendData = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.progressBar1 = new System.Windows.Forms.ProgressBar();
      this.btnClose = new dravalix.controls.PictureBoxEx();
      this.btnSend = new dravalix.controls.PictureBoxEx();
      this.lblStatus = new System.Windows.Forms.Label();
      this.btnSaveSidoTextFile = new dravalix.controls.PictureBoxEx();
      ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnSend)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnSaveSidoTextFile)).BeginInit();
      this.SuspendLayout();
      // 
      // dtpStart
      // 
      this.dtpStart.CustomFormat = "yyyy-MM-dd";
      this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpStart.Location = new System.Drawing.Point(108, 40);
      this.dtpStart.Name = "dtpStart";
      this.dtpStart.Size = new System.Drawing.Size(98, 21);
      this.dtpStart.TabIndex = 0;
      // 
      // dtpEnd
      // 
      this.dtpEnd.CustomFormat = "yyyy-MM-dd";
      this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpEnd.Location = new System.Drawing.Point(227, 40);
      this.dtpEnd.Name = "dtpEnd";
      this.dtpEnd.Size = new System.Drawing.Size(98, 21);
      this.dtpEnd.TabIndex = 0;
      // 
      // rdbWorkResult
      // 
      this.rdbWorkResult.AutoSize = true;
      this.rdbWorkResult.Checked = true;
      this.rdbWorkResult.Location = new System.Drawing.Point(108, 84);
      this.rdbWorkResult.Name = "rdbWorkResult";
      this.rdbWorkResult.Size = new System.Drawing.Size(109, 16);
      this.rdbWorkResult.TabIndex = 1;
      this.rdbWorkResult.TabStop = true;
      this.rdbWorkResult.Text = "#근태 결과 전송";
      this.rdbWorkResult.UseVisualStyleBackColor = true;
      // 
      // rdbSummary
      // 
      this.rdbSummary.AutoSize = true;
      this.rdbSummary.Location = new System.Drawing.Point(108, 106);
      this.rdbSummary.Name = "rdbSummary";
      this.rdbSummary.Size = new System.Drawing.Size(109, 16);
      this.rdbSummary.TabIndex = 1;
      this.rdbSummary.Text = "#근태 집계 전송";
      this.rdbSummary.UseVisualStyleBackColor = true;
      // 
      // rdbExceptRecord
      // 
      this.rdbExceptRecord.AutoSize = true;
      this.rdbExceptRecord.Location = new System.Drawing.Point(108, 128);
      this.rdbExceptRecord.Name = "rdbExceptRecord";
      this.rdbExceptRecord.Size = new System.Drawing.Size(109, 16);
      this.rdbExceptRecord.TabIndex = 1;
      this.rdbExceptRecord.Text = "#제외 기록 전송";
      this.rdbExceptRecord.UseVisualStyleBackColor = true;
      // 
      // lblPeriod
      // 
      this.lblPeriod.AutoSize = true;
      this.lblPeriod.Location = new System.Drawing.Point(16, 44);
      this.lblPeriod.Name = "lblPeriod";
      this.lblPeriod.Size = new System.Drawing.Size(63, 12);
      this.lblPeriod.TabIndex = 2;
      this.lblPeriod.Text = "#기간 지정";
      // 
      // lblSendData
      // 
      this.lblSendData.AutoSize = true;
      this.lblSendData.Location = new System.Drawing.Point(16, 84);
      this.lblSendData.Name = "lblSendData";
      this.lblSendData.Size = new System.Drawing.Size(63, 12);
      this.lblSendData.TabIndex = 2;
      this.lblSendData.Text = "#전송 자료";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(209, 44);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(14, 12);
      this.label3.TabIndex = 2;
      this.label3.Text = "~";
      // 
      // progressBar1
      // 
      this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.progressBar1.Location = new System.Drawing.Point(3, 155);
      this.progressBar1.Name = "progressBar1";
      this.progressBar1.Size = new System.Drawing.Size(445, 20);
      this.progressBar1.TabIndex = 3;
      // 
      // btnClose
      // 
      this.btnClose.BackColor = System.Drawing.Color.Transparent;
      this.btnClose.BackgroundImage = dravalix.presentation.Properties.Resources.bt_gry;
      this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.btnClose.ButtonDown = dravalix.presentation.Properties.Resources.bt_gry_click;
      this.btnClose.ButtonEnter = null;
      this.btnClose.ButtonLeave = null;
      this.btnClose.ButtonText = "#닫기";
      this.btnClose.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.btnClose.ButtonTextColor = System.Drawing.Color.White;
      this.btnClose.ButtonTextSize = 9;
      this.btnClose.ButtonUp = dravalix.presentation.Properties.Resources.bt_gry;
      this.btnClose.Location = new System.Drawing.Point(359, 75);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(80, 25);
      this.btnClose.TabIndex = 34;
      this.btnClose.TabStop = false;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // btnSend
      // 
      this.btnSend.BackColor = System.Drawing.Color.Transparent;
      this.btnSend.BackgroundImage = dravalix.presentation.Properties.Resources.bt_blue;
      this.btnSend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.btnSend.ButtonDown = dravalix.presentation.Properties.Resources.bt_blue_click;
      this.btnSend.ButtonEnter = null;
      this.btnSend.ButtonLeave = null;
      this.btnSend.ButtonText = "#전송";
      this.btnSend.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.btnSend.ButtonTextColor = System.Drawing.Color.White;
      this.btnSend.ButtonTextSize = 9;
      this.btnSend.ButtonUp = dravalix.presentation.Properties.Resources.bt_blue;
      this.btnSend.Location = new System.Drawing.Point(359, 44);
      this.btnSend.Name = "btnSend";
      this.btnSend.Size = new System.Drawing.Size(80, 25);
      this.btnSend.TabIndex = 33;
      this.btnSend.TabStop = false;
      this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
      // 
      // lblStatus
      // 
      this.lblStatus.AutoSize = true;
      this.lblStatus.BackColor = System.Drawing.Color.Transparent;
      this.lblStatus.Location = new System.Drawing.Point(9, 160);
      this.lblStatus.Name = "lblStatus";
      this.lblStatus.Size = new System.Drawing.Size(21, 12);
      this.lblStatus.TabIndex = 35;
      this.lblStatus.Text = "0%";
      // 
      // btnSaveSidoTextFile
      // 
      this.btnSaveSidoTextFile.BackColor = System.Drawing.Color.Transparent;
      this.btnSaveSidoTextFile.BackgroundImage = dravalix.presentation.Properties.Resources.bt_blue;
      this.btnSaveSidoTextFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.btnSaveSidoTextFile.ButtonDown = dravalix.presentation.Properties.Resources.bt_blue_click;
      this.btnSaveSidoTextFile.ButtonEnter = null;
      this.btnSaveSidoTextFile.ButtonLeave = null;
      this.btnSaveSidoTextFile.ButtonText = "#시도행정 파일생성";
      this.btnSaveSidoTextFile.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.btnSaveSidoTextFile.ButtonTextColor = System.Drawing.Color.White;
      this.btnSaveSidoTextFile.ButtonTextSize = 9;
      this.btnSaveSidoTextFile.ButtonUp = dravalix.presentation.Properties.Resources.bt_blue;
      this.btnSaveSidoTextFile.Location = new System.Drawing.Point(299, 119);
      this.btnSaveSidoTextFile.Name = "btnSaveSidoTextFile";
      this.btnSaveSidoTextFile.Size = new System.Drawing.Size(140, 25);
      this.btnSaveSidoTextFile.TabIndex = 36;
      this.btnSaveSidoTextFile.TabStop = false;
      this.btnSaveSidoTextFile.Click += new System.EventHandler(this.pictureBoxEx1_Click);
      // 
      // TransWorkResultFm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(451, 178);
      this.Controls.Add(this.btnSaveSidoTextFile);
      this.Controls.Add(this.lblStatus);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnSend);
      this.Controls.Add(this.progressBar1);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.lblSendData);
      this.Controls.Add(this.lblPeriod);
      this.Controls.Add(this.rdbExceptRecord);
      this.Controls.Add(this.rdbSummary);
      this.Controls.Add(this.rdbWorkResult);
      this.Controls.Add(this.dtpEnd);
      this.Controls.Add(this.dtpStart);
      this.Font = new System.Drawing.Font("굴림", 9F);
      this.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Name = "TransWorkResultFm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "TransWorkResultFm";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TransWorkResultFm_FormClosing);
      this.Load += new System.EventHandler(this.TransWorkResultFm_Load);
      this.Controls.SetChildIndex(this.dtpStart, 0);
      this.Controls.SetChildIndex(this.dtpEnd, 0);
      this.Controls.SetChildIndex(this.rdbWorkResult, 0);
      this.Controls.SetChildIndex(this.rdbSummary, 0);
      this.Controls.SetChildIndex(this.rdbExceptRecord, 0);
      this.Controls.SetChildIndex(this.lblPeriod, 0);
      this.Controls.SetChildIndex(this.lblSendData, 0);
      this.Controls.SetChildIndex(this.label3, 0);
      this.Controls.SetChildIndex(this.progressBar1, 0);
      this.Controls.SetChildIndex(this.btnSend, 0);
      this.Controls.SetChildIndex(this.btnClose, 0);
      this.Controls.SetChildIndex(this.lblStatus, 0);
      this.Controls.SetChildIndex(this.btnSaveSidoTextFile, 0);
      ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnSend)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnSaveSidoTextFile)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
