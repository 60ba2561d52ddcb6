/*
 * Writes fingerprint data to a contactless card. On load it turns the supplied text-encoded
 * fingerprint record into templates and packs them after a header into one byte buffer. The Issue
 * button then writes that buffer to the card 48 bytes at a time, taking each target sector and its
 * key from the next iCardLayout row fetched through the socket client. The caller must set pUD and
 * m_curFIR before the form loads, because the load handler reads both. The card serial is read
 * before and after writing, and only a matching pair is published in CardSerial.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using UNIONCOMM.SDK.UCBioBSP;
using dravalix.common;
using dravalix.common.converter;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.controls;
using Type = UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type;
using Export = UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Export;
using SmartCard = UNIONCOMM.SDK.UCBioBSP.UCBioAPI.SmartCard;

namespace dravalix.presentation.view.employee
{
    public partial class IssueFPCardFm : BasicStyleFm
    {
        /// <summary>
        /// Serial read before writing starts; a second read after writing is compared with it to
        /// confirm the same card stayed on the reader.
        /// </summary>
        private string tempSerial;
        /// <summary>
        /// Count of meaningful bytes in WriteData: the marshalled header size plus TemplateCount
        /// times TemplateSize, set on load.
        /// </summary>
        private int DataLen;
        private int m_nTotLen;
        /// <summary>
        /// Number of 48-byte writes needed, rounded up from DataLen; it becomes the progress bar
        /// maximum.
        /// </summary>
        private int m_nSector;
        /// <summary>
        /// Offset in WriteData of the next 48-byte slice; it advances only after a successful
        /// sector write.
        /// </summary>
        private int WriteIndex;

        /// <summary>
        /// Packed card image of 8192 bytes, header first and templates back to back; bytes past
        /// DataLen stay zero, so a final partial slice is padded with zeros.
        /// </summary>
        private byte[] WriteData = new byte[2048 * 4];

        public int m_cardSize { get; set; }
        public int m_cardType { get; set; }
        public FpCard_Header pUD { get; set; }
        public Type.FIR_TEXTENCODE m_curFIR { get; set; }
        /// <summary>
        /// Stays empty unless an issue succeeds and the serial re-read matches; the caller reads it
        /// after the dialog closes.
        /// </summary>
        public string CardSerial { get; set; }

        public IssueFPCardFm()
        {
            InitializeComponent();
        }

        private void IssueFPCardFm_Load(object sender, EventArgs e)
        {
            // Cleared first so that a failed or cancelled issue leaves the caller an empty serial.
            CardSerial = "";
            bool bRet = true;
            uint ret;
            Type.INPUT_FIR fir = new Type.INPUT_FIR();
            fir.Form = Type.INPUT_FIR_FORM.TEXTENCODE;
            fir.InputFIR.TextFIR = m_curFIR;

            Export.EXPORT_DATA data = new Export.EXPORT_DATA();
            Export export = new Export(Global.ucBioAPI);

            // pUD.TemplateSize is cast directly to TEMPLATE_TYPE, so the header's size field also
            // selects the export format.
            ret = export.FIRToTemplate(fir, out data, (Type.TEMPLATE_TYPE)pUD.TemplateSize);
            if (ret != (uint)Defines.BSP_ERROR_CODE.BSP_SUCCESS)
            {
                BSPErrorMsg("Failed to ready Card Reader.!", ret);
                bRet = false;
            }
            if (bRet)
            {
                DataLen = 0;
                // The header struct is marshalled to bytes and copied to offset 0; its marshalled
                // size, not the array length, decides how far DataLen advances.
                byte[] data2 = DataManager.StructToByte(pUD);
                Common.memcpy(WriteData, DataLen, data2, 0, Marshal.SizeOf(new FpCard_Header()));
                DataLen += Marshal.SizeOf(new FpCard_Header());

                // Only the first template of each finger is copied, TemplateSize bytes each; with
                // a 16-byte header and two 400-byte templates, DataLen ends at 816.
                for (int i = 0; i < pUD.TemplateCount; i++)
                {
                    Common.memcpy(WriteData, DataLen, data.FingerInfo[i].Template[0].Data, 0, pUD.TemplateSize);
                    DataLen += pUD.TemplateSize;
                }
            }
            if (bRet)
            {
                btnIssue.Enabled = true;
                // Ceiling division by 48: a DataLen of 816 gives exactly 17 sectors, while 820
                // gives 17 remainder 4 and so 18.
                m_nSector = DataLen / 48;
                if (DataLen % 48 != 0)
                {
                    m_nSector++;
                }

                lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LANG_CCSC1036my);
            }
            else
            {
                // With no exported templates the Issue button stays disabled, so the user cannot
                // start a write from an empty buffer.
                btnIssue.Enabled = false;
                lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LANG_CCSC1080z6);
            }
        }

        public override void InitControlText()
        {
            base.InitControlText();

            Text = MultiLanguage.GetText(MultiLanUnique.LANG_CCSC2553h1);
            btnIssue.Text = MultiLanguage.GetText(MultiLanUnique.LANG_CCSC2528AF);
            btnClose.Text = MultiLanguage.GetText(MultiLanUnique.LANG_CCSC0007B_);

        }
        public override void InitFont()
        {
            base.InitFont();
        }


        /// <summary>
        /// Appends the SDK return code in lower-case hex, for example 0x1f, to the message before
        /// showing it.
        /// </summary>
        private void BSPErrorMsg(string szMsg, uint err)
        {
            string errMsg = string.Format("{0} (Error : 0x{1:x})", szMsg, err);
            MessageBoxEx.Show(errMsg);
        }


        private void btnIssue_Click(object sender, EventArgs e)
        {
            bool bContinue = true;

            try
            {
                // Progress counts sectors written; it starts at 1 and each successful write raises
                // it by one, capped at the maximum.
                progressBar1.Maximum = m_nSector;
                progressBar1.Value = 1;

                lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LANG_CCSC2592Wh);

                //발급시작
                tempSerial = ReadSerial();
                // ReadSerial opens and closes the device itself and returns an empty string after
                // showing its own message on any failure, so no card means nothing is written.
                if (string.IsNullOrEmpty(tempSerial))
                {
                    lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LANG_CCSC3059Xa);
                    return;
                }

                SmartCard smartCard = new SmartCard(Global.ucBioAPI);

                // The device is reopened here because ReadSerial closed it; the finally below
                // closes it again on every path.
                uint ret = Global.ucBioAPI.OpenDevice(255);
                ret = smartCard.RFPowerOn();
                if (ret != (uint)Defines.BSP_ERROR_CODE.BSP_SUCCESS)
                {
                    BSPErrorMsg("Failed to ready Card Reader.!", ret);
                    lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LANG_CCSC3059Xa);
                    return;
                }


                lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LANG_CCSC2587Ge);
                byte[] DefAuthKey = new byte[6];
                byte[] DefSecNo = new byte[4];
                byte[] DefKeyType = new byte[4];
                byte[] DefKeyValue = new byte[4];
                byte[] DefKeyValue2 = new byte[4];
                byte[] szKeyValue = new byte[20];
                byte[] KeyValueLen = new byte[4];

                WriteIndex = 0;
                byte resultCode;
                try
                {
                    // Starts a fetch of the iCardLayout rows ordered by L_Sector; after each
                    // dbFetchGet, the loop uses DefSecNo, DefKeyValue and szKeyValue as that row's
                    // values.
                    resultCode = SocketManager.UDBClient.dbFetchRead("iCardLayout", 3, "order by L_Sector", "L_Sector", dravalix.socket.client.UDBClient.DefColType.COL_LONG, DefSecNo, 4, DefKeyType,
                                "L_KeyType", dravalix.socket.client.UDBClient.DefColType.COL_LONG, DefKeyValue, 4, DefKeyValue2,
                                "C_KeyValue", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, szKeyValue, szKeyValue.Length, KeyValueLen);
                    // Each row supplies one sector and its key, so rows are used in sector order
                    // until the buffer is fully written, a write fails or the fetch stops
                    // returning RSP_OK.
                    while (resultCode == (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        resultCode = SocketManager.UDBClient.dbFetchGet();
                        if (resultCode == (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                        {
                            //Key값 변환
                            Common.StrToHex(szKeyValue, ref DefAuthKey, 12);

                            // Each write sends a fresh zeroed buffer that holds only the next 48
                            // bytes of WriteData.
                            byte[] WriteDataTemp = new byte[8196];
                            Common.memcpy(WriteDataTemp, 0, WriteData, WriteIndex, 48);

                            // The sector number comes from the first two bytes of DefSecNo; a
                            // DefKeyValue of 96 authenticates with key A and any other value with
                            // key B.
                            ret = smartCard.WriteSector((byte)BitConverter.ToInt16(DefSecNo, 0), WriteDataTemp, DefAuthKey, BitConverter.ToInt32(DefKeyValue, 0) == 96 ? SmartCard.AUTH_MODE.KEY_A : SmartCard.AUTH_MODE.KEY_B, SmartCard.LED_MODE.RED);

                            if (ret == (uint)Defines.BSP_ERROR_CODE.BSP_SUCCESS)
                            {
                                WriteIndex += 48;
                                progressBar1.Value = (progressBar1.Maximum <= progressBar1.Value + 1) ? progressBar1.Maximum : progressBar1.Value + 1;
                                // Writing stops once WriteIndex reaches DataLen; with DataLen 820
                                // it stops after the 18th slice, at index 864.
                                if (WriteIndex < DataLen)
                                {
                                    continue;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            else
                            {
                                // A failed sector write ends the loop and marks the issue as
                                // failed, so the serial check below is skipped.
                                BSPErrorMsg("Failed to get Card Data!", ret);
                                bContinue = false;
                                break;
                            }
                        }
                    }
                    // Only RSP_ERROR from the fetch counts as failure here; any other non-OK code
                    // leaves bContinue set.
                    if (resultCode == (int)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR)
                    {
                        MessageBoxEx.Show("[R:iCardLayout] Fail to Issue Card");
                        bContinue = false;
                    }
                }
                finally
                {
                    // dbFetchEnd runs even if a write throws, so the fetch on the socket client is
                    // always ended.
                    resultCode = SocketManager.UDBClient.dbFetchEnd();
                }

                ret = smartCard.RFPowerOff();

                if (bContinue)
                {
                    // Reading the serial again confirms that the card just written is the one read
                    // at the start; only then is CardSerial set and the form closed.
                    if (ReadSerial() == tempSerial)
                    {
                        CardSerial = tempSerial;
                        lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LANG_CCSC2578NY);
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LANG_CCSC2578NY));
                        btnClose_Click(sender, e);
                    }
                    else
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LANG_CCSC3054gV));
                        lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LANG_CCSC3059Xa);
                    }
                }
                else
                {
                    lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LANG_CCSC3059Xa);
                }
            }
            catch { }
            finally
            {
                // Closes the reader on every path, including early returns and exceptions
                // swallowed by the empty catch.
                Global.ucBioAPI.CloseDevice(255);
            }
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private string ReadSerial()
        {
            // Empty is the failure value on every path, including exceptions swallowed by the
            // catch below.
            string SerialNo = "";

            try
            {
                byte[] szOutput = new byte[128];

                byte[] TempBuffer = new byte[24];
                byte SerialLen;

                uint ret;
                ret = Global.ucBioAPI.OpenDevice(255);
                if (ret != (uint)Defines.BSP_ERROR_CODE.BSP_SUCCESS)
                {
                    BSPErrorMsg(MultiLanguage.GetText(MultiLanUnique.LANG_CCSC3122rk), ret);
                    SerialNo = "";
                    return SerialNo;
                }
                SmartCard smartCard = new SmartCard(Global.ucBioAPI);
                // The SDK replaces TempBuffer, so SerialLen is the length of the returned array,
                // not 24.
                ret = smartCard.ReadSerial(out TempBuffer);

                SerialLen = (byte)TempBuffer.Length;

                if (ret == (uint)Defines.BSP_ERROR_CODE.BSP_SUCCESS)
                {
                    byte[] RealBuffer = new byte[24];

                    // When the remote configuration defines a byte count, only those bytes are
                    // taken, in the order GetByteIndex gives; a count of 4 with indices 3,2,1,0
                    // yields the first four raw bytes reversed. An out-of-range index or a count
                    // over 24 throws, and the method returns an empty serial.
                    if (SystemConfig.RemoteConfig.CardSerialFormat.TotalSerialByteNum > 0)
                    {
                        for (int i = 0; i < SystemConfig.RemoteConfig.CardSerialFormat.TotalSerialByteNum; i++)
                        {
                            RealBuffer[i] = TempBuffer[SystemConfig.RemoteConfig.CardSerialFormat.GetByteIndex()[i]];
                        }
                        Common.HexToStr(szOutput, RealBuffer, SystemConfig.RemoteConfig.CardSerialFormat.TotalSerialByteNum);
                    }
                    else
                    {
                        // Without a configured format, every returned byte is formatted.
                        Common.HexToStr(szOutput, TempBuffer, SerialLen);
                    }


                    SerialNo = Common.GetString(szOutput);
                }
                else if (ret == 1538u ||
                        ret == 1539u)
                {
                    // These return codes get their own localized message instead of the hex error
                    // text.
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LANG_CCSC3257Ou));
                    SerialNo = "";
                }
                else if (ret == 4u)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LANG_CCSC3262Go));
                    SerialNo = "";
                }
                else
                {
                    // Any other code is shown together with its hex value.
                    BSPErrorMsg("Failed to get Card Serial Number!", ret);
                    SerialNo = "";
                }
            }
            catch { }
            finally
            {
                Global.ucBioAPI.CloseDevice(255);
            }

            return SerialNo;
        }

    }
}
