/*
 * Validates and carries out the actions of the employee edit form. CheckSelectedAuthType and
 * IsInputNecessityField check the chosen authentication options and one required field at a time.
 * IsSameFingerInFIR compares every pair of captured fingers through the UCBioBSP matcher.
 * CreateCardData reads the card layout from the server database and hands a prepared header to the
 * card issuing dialog. btnBlackList_Click marks the employee blacklisted in a manual transaction
 * on SocketManager.UDBClient, then refreshes the local caches and notifies other clients, and
 * btnProcess_Click sends the main button to Regist or Modify according to m_procType.
 */
using System;
using System.Windows.Forms;

using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.common;
using dravalix.controls;

using UNIONCOMM.SDK.UCBioBSP;

namespace dravalix.presentation.view.employee
{
    public partial class InfoEmployeeFm : BasicStyle3Fm
    {
        /// <summary>
        /// Counts six checkboxes (chkFPCard is not one of them) and applies the rules in order. It
        /// shows only the message of the first rule that fails and returns false, and true means
        /// the selection may be saved. Example: fingerprint, password and card with combination
        /// index 0 give cnt 3 and stop at the first rule. The same three with index 1 pass both
        /// count rules, because 3 is below 4.
        /// </summary>
        private bool CheckSelectedAuthType()
        {
            int cnt = 0;

            if (chkFP.Checked) cnt++;
            if (chkPw.Checked) cnt++;
            if (chkCard.Checked) cnt++;
            if (chkFace.Checked) cnt++;
            if (chkIris.Checked) cnt++;

            if (chkMobileKey.Checked) cnt++;

            if (cnt >= 3 && chkPw.Checked == true && cbbAuthCombination.SelectedIndex == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.AuthTooManyWithPassword));
                return false;
            }

            if (cnt >= 4)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.AuthTooManyTypes));
                return false;
            }

            // An empty selection is allowed only when chkFPCard is checked, since that box adds
            // nothing to cnt.
            if (cnt == 0 && chkFPCard.Checked == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.AuthNoneSelected));
                return false;
            }

            // Combination index 1 needs at least two counted types, so with cnt 1 it is refused.
            if (cnt == 1 && cbbAuthCombination.SelectedIndex == 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.AuthAndNeedsTwoTypes));
                return false;
            }

            // With the mobile key checked, combination index 1 is refused whether or not card is
            // also checked; the two branches differ only in which message is shown.
            if (chkMobileKey.Checked && chkCard.Checked)
            {
                int combination = cbbAuthCombination.SelectedIndex;
                if (combination == 1)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.AuthMobileKeyCardAnd));
                    return false;
                }
            }
            else if (chkMobileKey.Checked && cbbAuthCombination.SelectedIndex == 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.AuthMobileKeyAnd));
                return false;
            }

            // The mobile key is also refused when authority index 2 is selected, whatever the
            // other choices are.
            if (chkMobileKey.Checked && cbbAuthority.SelectedIndex == 2)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.AuthMobileKeyAuthority));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reports whether the required field at position index (0 to 13, per the case labels) has
        /// a value; any other index returns true, so unknown positions never block saving. Text
        /// boxes fail when empty. Combo boxes fail on their first entry or on text starting with
        /// "****", the same marker btnBlackList_Click writes into C_Authority.
        /// </summary>
        private bool IsInputNecessityField(int index)
        {
            switch (index)
            {
                case 0:   // id
                    if (string.IsNullOrEmpty(txtID.Text)) return false;
                    break;
                case 1:   // name
                    if (string.IsNullOrEmpty(txtName.Text)) return false;
                    break;
                case 2:   // unique
                    if (string.IsNullOrEmpty(txtUnique.Text)) return false;
                    break;
                case 3:   // branch
                    if (cbbBranch.SelectedIndex == 0 || cbbBranch.Text.StartsWith("****")) return false;
                    break;
                case 4:   // dept
                    if (cbbDept.SelectedIndex == 0 || cbbDept.Text.StartsWith("****")) return false;
                    break;
                case 5:   // position
                    if (cbbPosition.SelectedIndex == 0 || cbbPosition.Text.StartsWith("****")) return false;
                    break;
                case 6:   // authority
                    if (cbbAuthority.SelectedIndex == 0 || cbbAuthority.Text.StartsWith("****")) return false;
                    break;
                case 7:   // access group
                    if (cbbAccGroup.SelectedIndex == 0 || cbbAccGroup.Text.StartsWith("****")) return false;
                    break;
                case 8:   // tna
                    if (cbbTna.SelectedIndex == 0 || cbbTna.Text.StartsWith("****")) return false;
                    break;
                case 9:   // meal
                    if (cbbMeal.SelectedIndex == 0 || cbbMeal.Text.StartsWith("****")) return false;
                    break;
                case 10:  // pay
                    if (cbbPay.SelectedIndex == 0 || cbbPay.Text.StartsWith("****")) return false;
                    break;
                case 11:  // tel
                    if (string.IsNullOrEmpty(txtTel.Text)) return false;
                    break;
                case 12:  // e-mail
                    if (string.IsNullOrEmpty(txtEmail.Text)) return false;
                    break;
                case 13:  // address
                    if (string.IsNullOrEmpty(txtAddress.Text)) return false;
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Returns true as soon as any two fingers in ExportData match, after showing a message
        /// naming both fingers, and returns false if no pair matches. Each finger's two templates
        /// are copied back to back into one buffer, using the numeric value of templateType as each
        /// template's byte length, so for a value N the FIR is built from 2N bytes. Each pair is
        /// tried once, in order: with FingerNum 3 the pairs are (0,1), (0,2) and (1,2), which is
        /// why i stops one before the last finger.
        /// </summary>
        private bool IsSameFingerInFIR(UCBioAPI.Export.EXPORT_DATA ExportData, UCBioAPI.Type.TEMPLATE_TYPE templateType)
        {
            bool bFind = false;
            byte[] template = new byte[20001];
            uint tmpOffset = 0;

            UCBioAPI.Type.INPUT_FIR inputFir1 = new UCBioAPI.Type.INPUT_FIR();
            UCBioAPI.Type.HFIR hFir1 = null;
            UCBioAPI.Type.INPUT_FIR inputFir2 = new UCBioAPI.Type.INPUT_FIR();
            UCBioAPI.Type.HFIR hFir2 = null;

            for (int i = 0; bFind != true && i < ExportData.FingerNum - 1; ++i)
            {
                // tmpOffset is reset for each finger because the same buffer is reused; after the
                // two copies it equals the total length passed to TemplateToFIREx.
                tmpOffset = 0;
                Common.memcpy(template, (int)tmpOffset, ExportData.FingerInfo[i].Template[0].Data, 0, (int)templateType);
                tmpOffset += (uint)templateType;
                Common.memcpy(template, (int)tmpOffset, ExportData.FingerInfo[i].Template[1].Data, 0, (int)templateType);
                tmpOffset += (uint)templateType;

                // The FIR for finger i is built once here and then matched against every later
                // finger j.
                UCBioAPI.Export exportEx = new UCBioAPI.Export(Global.ucBioAPI);
                exportEx.TemplateToFIREx(template, tmpOffset, templateType, UCBioAPI.Type.FIR_PURPOSE.VERIFY, out hFir1);
                inputFir1.Form = UCBioAPI.Type.INPUT_FIR_FORM.FIR_HANDLE;
                inputFir1.InputFIR.FIRinBSP = hFir1;

                /* Match */
                for (int j = i + 1; bFind != true && j < ExportData.FingerNum; ++j)
                {
                    tmpOffset = 0;
                    Common.memcpy(template, (int)tmpOffset, ExportData.FingerInfo[j].Template[0].Data, 0, (int)templateType);
                    tmpOffset += (uint)templateType;
                    Common.memcpy(template, (int)tmpOffset, ExportData.FingerInfo[j].Template[1].Data, 0, (int)templateType);
                    tmpOffset += (uint)templateType;

                    exportEx.TemplateToFIREx(template, tmpOffset, templateType, UCBioAPI.Type.FIR_PURPOSE.VERIFY, out hFir2);
                    inputFir2.Form = UCBioAPI.Type.INPUT_FIR_FORM.FIR_HANDLE;
                    inputFir2.InputFIR.FIRinBSP = hFir2;

                    bool result = false;

                    // An exception from the matcher counts as no match, so the scan goes on with
                    // the next pair.
                    try
                    {
                        Global.ucBioAPI.VerifyMatch(inputFir1, inputFir2, out result, null);
                    }
                    catch (Exception)
                    {
                        result = false;
                    }

                    if (result)
                    {
                        bFind = true;

                        string str = MultiLanguage.GetText(MultiLanUnique.SameFingerRegistered);
                        str += "\r\n";
                        str += "[";
                        str += Common.GetFingerName(ExportData.FingerInfo[i].FingerID);
                        str += " , ";
                        str += Common.GetFingerName(ExportData.FingerInfo[j].FingerID);
                        str += "]";
                        MessageBoxEx.Show(str);
                    }
                }
            }
            return bFind;
        }


        /// <summary>
        /// Reads the card layout from iCardInfo and requires card type 1. It then fills an
        /// FpCard_Header from the form's saved data and opens IssueFPCardFm with it and the current
        /// FIR. A serial returned with OK is added to lsbCard unless it is empty or already listed.
        /// </summary>
        private bool CreateCardData()
        {
            byte[] CardSize = new byte[4];
            byte[] CardSizeLen = new byte[4];
            byte[] CardType = new byte[4];
            byte[] CardTypeLen = new byte[4];
            byte[] ReadType = new byte[4];
            byte[] ReadTypeLen = new byte[4];
            byte[] TemplateSize = new byte[4];
            byte[] TemplateSizeLen = new byte[4];
            byte[] TemplateCount = new byte[4];
            byte[] TemplateCountLen = new byte[4];

            byte rtn;
            rtn = SocketManager.UDBClient.dbRecordRead(
                "iCardInfo", 5, "", new object[] { 
                    "L_CardSize", UDBClient.DefColType.COL_LONG, CardSize, 4, CardSizeLen, 
                    "L_CardType", UDBClient.DefColType.COL_LONG, CardType, 4, CardTypeLen, 
                    "L_ReadType", UDBClient.DefColType.COL_LONG, ReadType, 4, ReadTypeLen, 
                    "L_TemplateSize", UDBClient.DefColType.COL_LONG, TemplateSize, 4, TemplateSizeLen, 
                    "L_TemplateCount", UDBClient.DefColType.COL_LONG, TemplateCount, 4, TemplateCountLen, 
                });
            // Only RSP_ERROR stops here; any other response goes on to decode the buffers.
            if (rtn == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                MessageBoxEx.Show("[R:iFpCardLayout] Fail to Get CardInfo");
                return false;
            }

            // Each column arrives in a 4-byte buffer and is decoded with BitConverter.ToInt32,
            // which uses the machine's byte order.
            int TempCardSize = BitConverter.ToInt32(CardSize, 0);
            int TempCardType = BitConverter.ToInt32(CardType, 0);
            int TempReadType = BitConverter.ToInt32(ReadType, 0);
            int TempTemplateSize = BitConverter.ToInt32(TemplateSize, 0);
            int TempTemplateCount = BitConverter.ToInt32(TemplateCount, 0);


            if (TempCardType != 1) // Smart Card
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.NotSmartCard));
                return false;
            }


            FpCard_Header UD = new FpCard_Header();

            UD.UserID = UID;
            UD.AuthType = 0; // AuthMethod 0:BioCard
            UD.AccessGroup = Common.GetBytes(d_accessgroup);
            Common.memcpy(UD.Password, 0, Common.GetBytes(d_password), 0, Common.GetLength(d_password));
            UD.TemplateSize = TempTemplateSize;
            // The header keeps the template count in one byte; the cast keeps only the low 8 bits.
            UD.TemplateCount = (byte)TempTemplateCount;
            UD.OptDateLimit = (byte)d_optdatelimit;
            // The start and end dates come from the same d_datelimit bytes, read at offsets 0 and
            // 8.
            UD.StartDate = Common.ConvertDateLimit(Common.GetBytes(d_datelimit), (0));
            UD.EndDate = Common.ConvertDateLimit(Common.GetBytes(d_datelimit), (8));
            


            IssueFPCardFm issueFPCardFm = new IssueFPCardFm();

            issueFPCardFm.m_cardSize = BitConverter.ToInt32(CardSize, 0);
            issueFPCardFm.m_cardType = BitConverter.ToInt32(CardType, 0);
            issueFPCardFm.pUD = UD;

            issueFPCardFm.m_curFIR = m_curFIR;

            if (issueFPCardFm.ShowDialog(this) == DialogResult.OK)
            {
                txtCardNumber.Text = issueFPCardFm.CardSerial;
                d_cardnum = txtCardNumber.Text;

                if (string.IsNullOrEmpty(txtCardNumber.Text))
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.CardNumberEmpty));
                    return false;
                }
                // A serial already present in lsbCard is refused, so the list holds each card
                // number once.
                if (lsbCard.FindStringExact(txtCardNumber.Text, 0) >= 0)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.CardNumberDuplicate));
                    return false;
                }
                lsbCard.Items.Add(txtCardNumber.Text);
            }
            return false;
        }


        /// <summary>
        /// After a Yes confirmation and the input check, confirms the employee still exists in
        /// tUser. In one transaction it then sets L_Blacklist to 1 and C_RegDate to the current
        /// time, sets the employee authority to "****" and removes any terminal administrator row.
        /// Each step runs only if the previous one returned 0, and the first failure's message is
        /// kept in strErr for the rollback path.
        /// </summary>
        private void btnBlackList_Click(object sender, EventArgs e)
        {
            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ConfirmBlacklist), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            if (CheckValidInput(JOB.BLACKLIST) == false) return;

            //////////////////////////////////////////////////////////////////////////
            // Check
            ////
            byte[] tName = new byte[65];
            byte[] rtrn = new byte[4];
            String strWhere = string.Format("where L_Id = {0}", Convert.ToInt32(txtID.Text));
            byte rtnc = SocketManager.UDBClient.dbRecordRead(
                DBTable.tUser, 1, strWhere, new object[] { 
                    "C_Name", UDBClient.DefColType.COL_VCHAR, tName, tName.Length, rtrn 
                });

            // RSP_NODATA means no tUser row has this ID and 0 means the row exists; any other code
            // is only logged at the end.
            if (rtnc == (byte)UDBClient.DefRsp.RSP_NODATA)  // alrady deleted
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.AlreadyDeleted));
                return;
            }
            else if (rtnc == 0)
            {
                GetDataFromView();

                bool bOkDBProc = true;
                User user       = SystemConfig.UserInfo.GetUser(UID);
                Employee emp    = SystemConfig.EmployeeInfo.GetEmployee(UID);

                int blacklist   = 1;

                string emString = "****";
                int nEmpLength  = Common.GetLength(emString);

                // The yyyyMMddHHmmss pattern gives a 14-character timestamp, and currLength
                // carries that length to the C_RegDate column.
                string currTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                int currLength  = Common.GetLength(currTime);

                string strErr   = "";

                try
                {
                    // Autocommit is turned off so the three writes commit or roll back together;
                    // every later path, whether it succeeds, fails or throws, tries to turn it
                    // back on.
                    rtnc = SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);       // Set Transaction Off
                    if (rtnc != 0)
                    {
                        log.Error("[SetTransact Off] Fail to Change Blacklist");
                        return;
                    }


                    strWhere = string.Format("where L_ID = {0}", UID);
                    // Each assignment inside the array stores the new value on user or emp and
                    // also passes it as the column value, so the objects carry the same values
                    // that are written.
                    rtnc = SocketManager.UDBClient.dbRecordUpdate("tUser", 2, strWhere, new object[] { 
                        "L_Blacklist", UDBClient.DefColType.COL_LONG, user.Blacklist = blacklist, longSize,
                        "C_RegDate", UDBClient.DefColType.COL_CHAR, user.RegDate = currTime, currLength
                    });
                    if (rtnc != 0)
                    {
                        strErr = "[U:tUser] Fail to Change Blacklist";
                        bOkDBProc = false;
                    }
                    else
                    {
                        strWhere = string.Format("where L_UID = {0}", UID);
                        rtnc = SocketManager.UDBClient.dbRecordUpdate("tEmploye", 1, strWhere, new object[] { 
                            "C_Authority", UDBClient.DefColType.COL_CHAR, emp.Authority = emString, nEmpLength
                        });
                        if (rtnc != 0)
                        {
                            strErr = "[U:tEmploye] Fail to Change Blacklist";
                            bOkDBProc = false;
                        }
                        else
                        {
                            /* And delete administrator if terminal is */
                            strWhere = string.Format("where L_UID = {0}", UID);
                            // Only RSP_ERROR counts as failure here, so an employee with no
                            // iTerminalAdmin row still passes.
                            rtnc = SocketManager.UDBClient.dbRecordDelete("iTerminalAdmin", strWhere);
                            if (rtnc == (byte)UDBClient.DefRsp.RSP_ERROR)
                            {
                                strErr = "[W:iTerminalAdmin] Fail to Change Blacklist.";
                                bOkDBProc = false;
                            }
                        }
                    }

                    if (bOkDBProc)
                    {
                        rtnc = SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_COMMIT);      // Commit
                        // If the commit fails, the transaction is rolled back and autocommit
                        // restored before returning, with the form still open.
                        if (rtnc != 0)
                        {
                            SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);     // Rollback
                            SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);     // Set Transaction On
                            MessageBoxEx.Show("[Commit] Fail to Change Blacklist");
                            return;
                        }

                        rtnc = SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);       // Set Transaction On
                        if (rtnc != 0)
                        {
                            MessageBoxEx.Show("[SetTransact On] Fail to Change Blacklist");
                            return;
                        }

                        // The audit entry records the ID left-padded with zeros to uidCipher
                        // digits; for example, "42" with uidCipher 8 becomes "00000042".
                        m_dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_INFOMATION, LOG.PROC_BLACKLIST, txtID.Text.PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), "");

                        // Waits 500 ms when the server database is DB_ACCESS and 100 ms otherwise
                        // before the caches and other clients are updated.
                        if (SocketManager.UDBClient.dbType == (int)UDBClient.DefDB.DB_ACCESS) System.Threading.Thread.Sleep(500);
                        else System.Threading.Thread.Sleep(100);

                        // The local caches are updated only after a successful commit. After that
                        // the owner form is told through onUpdate, other clients are notified, and
                        // an entry is queued through InsertAutoDownList.
                        SystemConfig.UserInfo.Update(user);
                        SystemConfig.EmployeeInfo.Update(emp);

                        if (onUpdate != null) onUpdate(JOB.BLACKLIST, int.Parse(txtID.Text));

                        m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.BLACKLIST, int.Parse(txtID.Text));
                        m_dbFunc.InsertAutoDownList(JOB.JOB_USER, JOB.MODIFY, int.Parse(txtID.Text), d_accessgroup, "****");

                        Close();
                    }
                    else
                    {
                        // When a step has failed, rolls back, restores autocommit and then shows
                        // the first failure's text from strErr; if restoring fails, that text is
                        // not shown.
                        rtnc = SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);     // Rollback

                        rtnc = SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);     // Set Transaction On
                        if (rtnc != 0)
                        {
                            MessageBoxEx.Show("[SetTransact On] Fail to Change Blacklist");
                            return;
                        }

                        MessageBoxEx.Show(strErr);
                    }

                }
                catch (Exception err)
                {
                    // An exception anywhere in the transaction is rolled back the same way and
                    // logged rather than shown.
                    rtnc = SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);     // Rollback

                    rtnc = SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);     // Set Transaction On
                    if (rtnc != 0)
                    {
                        MessageBoxEx.Show("[SetTransact On] Fail to Change Blacklist");
                        return;
                    }
                    log.Error("[R:tUser] Fail to Change Blacklist", err, new System.Diagnostics.StackTrace());
                }
            }
            else
            {
                // Any read response other than 0 or RSP_NODATA is only logged.
                log.Error("[R:tUser] Fail to Change Blacklist");
            }
        }


        /// <summary>
        /// Runs Regist for a new employee or Modify for an existing one, after checking the
        /// logged-on user's add or modify permission. A successful registration clears the form for
        /// the next entry, while a successful modify closes it.
        /// </summary>
        private void btnProcess_Click(object sender, EventArgs e)
        {
            if (m_procType == JOB.ADD)
            {
                if (!SystemConfig.LogonInfo.auth.Emp_add)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.NoPermission), MultiLanguage.GetText(MultiLanUnique.RegistEmployee));
                    return;
                }

                if (Regist())
                {
                    InitializeData();
                }
            }
            else if (m_procType == JOB.MODIFY)
            {
                if (!SystemConfig.LogonInfo.auth.Emp_mod)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.NoPermission), MultiLanguage.GetText(MultiLanUnique.ModifyEmployee));
                    return;
                }

                if (Modify())
                {
                    Close();
                }
            }
            // Reached after Regist or Modify whatever their result, but not after a permission
            // refusal, which returns earlier.
            m_bInitRemotePwd = false;
        }
    }
}
