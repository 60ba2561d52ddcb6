/*
 * Reads and writes the settings of one selected panel over the shared socket client and shows each
 * part of them on its own tab. Picking a panel, switching tabs or pressing Get sends a read, and
 * pressing Set sends a write built from the current tab's control. Replies come back through
 * Client_onSocketReceive and are routed by command to SetMCP040, SetConfigEx or SetSiren. Those
 * handlers stop the timer, unpack the extra data into the tab controls, restore the buttons and
 * record successful writes in the audit log. If no reply arrives within the timer interval,
 * timer_event_Tick feeds a failed reply through the same handlers, using the request recorded in
 * m_cmdType and m_cmdPara.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.converter;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.terminal
{
	/// <summary>
	/// Settings dialog for one selected panel. Each tab's position in customTabControl1 fixes the
	/// number every handler switches on: 0-6 are sections of one option block, 7 is lock schedules,
	/// 8 is holidays and 9 is sirens. Reordering the Items.Add calls or the designer Tabs array
	/// would send the wrong command for a tab.
	/// </summary>
	public class SetTerminalMCPOptionFm : BasicStyle3Fm
	{
		/// <summary>
		/// Stays -1 until a panel is picked in the combo box. GetTerminalOption and the tab-change
		/// handler send nothing while it is not positive.
		/// </summary>
		private int m_TerminalID = -1;

		private ucTerminalMCPOption_Reader m_reader;

		private ucTerminalMCPOption_Partition m_partition;

		private ucTerminalMCPOption_Zone m_zone;

		private ucTerminalMCPOption_InOut m_inout;

		private ucTerminalMCPOption_LockSetting m_lockSetting;

		private ucTerminalMCPOption_Network m_network;

		private ucTerminalMCPOption_System m_system;

		private ucTerminalMCPOption_Lock m_lock;

		private ucTerminalOption_Holiday m_holiday;

		private ucTerminalMCPOption_Alarm m_alarm;

		/// <summary>
		/// Compared in SetTerminalOptionFm_Load with the zero-padded ID prefix of each combo item,
		/// so it must hold that prefix and be assigned before the form loads for a panel to be
		/// preselected.
		/// </summary>
		public string m_selectTerminal;

		/// <summary>
		/// 0 for a read and 1 for a write. It is written together with m_cmdType, so the timeout
		/// reply echoes the same direction the real reply would have.
		/// </summary>
		private byte m_cmdPara;

		/// <summary>
		/// The last command sent. timer_event_Tick replays it as a failed reply, so every send must
		/// assign this and m_cmdPara.
		/// </summary>
		private SocketManager.CMD m_cmdType;

		/// <summary>
		/// Reused to turn flag structs into the bytes placed in Param3[3] and Param3[4]. TCF and
		/// TCF_Ex1 are read right after each SetTerminalConfigFlag call, so they reflect only the
		/// most recent call.
		/// </summary>
		private TerminalConfig_Flag m_tcFlag;

		/// <summary>
		/// Filled only by a successful option read. A write on tabs 0-6 sends the whole block back
		/// with only one section replaced, so it depends on an earlier read having finished.
		/// </summary>
		private MCP040_Appconfig m_appConfig;

		private IContainer components;

		private Label lblTerminal;

		private ComboBox cbbTerminal;

		private Timer timer_event;

		private Label lblMsg;

		private CustomTabControl customTabControl1;

		private CustomTabButton tab_reader;

		private CustomTabButton tab_partition;

		private CustomTabButton tab_zone;

		private CustomTabButton tab_inout;

		private CustomTabButton tab_lockSetting;

		private CustomTabButton tab_network;

		private CustomTabButton tab_system;

		private ColorButton btnSet;

		private ColorButton btnClose;

		private ColorButton btnGet;

		private CustomTabButton tab_lock;

		private CustomTabButton tab_holiday;

		private CustomTabButton tab_schedules;

		public SetTerminalMCPOptionFm()
		{
			InitializeComponent();
			// The wait dialog covers building all ten tab controls and filling the panel list. It
			// is closed only after InitData returns.
			WaitDialog.Show(false);
			WaitDialog.Message("Init reader control..");
			m_reader = new ucTerminalMCPOption_Reader();
			customTabControl1.Items.Add(m_reader);
			WaitDialog.Message("Init partition control..");
			m_partition = new ucTerminalMCPOption_Partition();
			customTabControl1.Items.Add(m_partition);
			WaitDialog.Message("Init zone control..");
			m_zone = new ucTerminalMCPOption_Zone();
			customTabControl1.Items.Add(m_zone);
			WaitDialog.Message("Init inout control..");
			m_inout = new ucTerminalMCPOption_InOut();
			customTabControl1.Items.Add(m_inout);
			WaitDialog.Message("Init lock setting control..");
			m_lockSetting = new ucTerminalMCPOption_LockSetting();
			customTabControl1.Items.Add(m_lockSetting);
			WaitDialog.Message("Init network control..");
			m_network = new ucTerminalMCPOption_Network();
			customTabControl1.Items.Add(m_network);
			WaitDialog.Message("Init system control..");
			m_system = new ucTerminalMCPOption_System();
			customTabControl1.Items.Add(m_system);
			WaitDialog.Message("Init lock control..");
			m_lock = new ucTerminalMCPOption_Lock();
			customTabControl1.Items.Add(m_lock);
			WaitDialog.Message("Init holiday control..");
			m_holiday = new ucTerminalOption_Holiday();
			customTabControl1.Items.Add(m_holiday);
			WaitDialog.Message("Init alarm control..");
			m_alarm = new ucTerminalMCPOption_Alarm();
			customTabControl1.Items.Add(m_alarm);
			// Setting the index here can raise the tab-change handler, but m_TerminalID is still
			// -1 at this point, so no request goes out.
			customTabControl1.SelectedIndex = 0;
			// Created before any send so GetTerminalOption and GetAllLockConfig can encode flag
			// bytes through it.
			m_tcFlag = new TerminalConfig_Flag();
			// The socket client is shared, so this subscription must be removed in
			// SetTerminalOptionFm_FormClosing. Otherwise replies keep reaching a closed form.
			SocketManager.Client.onSocketReceive += Client_onSocketReceive;
			// InitData only fills the list and the tab controls. The first read is triggered
			// later, when the Load handler selects the matching entry and the combo box raises its
			// change event.
			InitData();
			WaitDialog.Close();
		}

		/// <summary>
		/// If no item's prefix equals m_selectTerminal, nothing is selected and no read is sent
		/// until the operator picks a panel.
		/// </summary>
		private void SetTerminalOptionFm_Load(object sender, EventArgs e)
		{
			for (int i = 0; i < cbbTerminal.Items.Count; i++)
			{
				// Remove(tidCipher) keeps only the zero-padded ID prefix of each item. With
				// tidCipher 4, the item "0007 : Door" matches m_selectTerminal "0007".
				if (cbbTerminal.Items[i].ToString().Remove(SystemConfig.ServerConfig.tidCipher) == m_selectTerminal)
				{
					cbbTerminal.SelectedIndex = i;
					break;
				}
			}
		}

		/// <summary>
		/// Sets the localized captions for the form, the buttons and all ten tabs, then lets each
		/// tab control localize its own contents.
		/// </summary>
		public override void InitControlText()
		{
			Text = MultiLanguage.GetText(MultiLanUnique.TDT_SETUP_TERMINAL);
			BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_TERMINAL_OPTION);
			lblTerminal.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TERMINAL);
			btnGet.Text = MultiLanguage.GetText(MultiLanUnique.TDM_REFRESH);
			btnSet.Text = MultiLanguage.GetText(MultiLanUnique.TDM_APPLY);
			btnClose.Text = MultiLanguage.GetText(MultiLanUnique.TDM_CLOSE);
			tab_reader.TabButtonText = MultiLanguage.GetText(MultiLanUnique.TDS_CONSOLE_OPTION);
			tab_partition.TabButtonText = MultiLanguage.GetText(MultiLanUnique.TDS_PARTITION);
			tab_zone.TabButtonText = MultiLanguage.GetText(MultiLanUnique.TDS_ZONE);
			tab_inout.TabButtonText = MultiLanguage.GetText(MultiLanUnique.TDS_PROGRAMMABLE);
			tab_lockSetting.TabButtonText = MultiLanguage.GetText(MultiLanUnique.TDS_MCP040_DOOR);
			tab_network.TabButtonText = MultiLanguage.GetText(MultiLanUnique.TDS_NETWORK);
			tab_system.TabButtonText = MultiLanguage.GetText(MultiLanUnique.TDS_MCP040_SYSTEM);
			tab_lock.TabButtonText = MultiLanguage.GetText(MultiLanUnique.TDS_LOCK);
			tab_holiday.TabButtonText = MultiLanguage.GetText(MultiLanUnique.TDS_HOLIDAY);
			tab_schedules.TabButtonText = MultiLanguage.GetText(MultiLanUnique.TDS_MCP040_SIREN);
			m_reader.InitControlText();
			m_partition.InitControlText();
			m_zone.InitControlText();
			m_inout.InitControlText();
			m_lockSetting.InitControlText();
			m_network.InitControlText();
			m_system.InitControlText();
			m_lock.InitControlText();
			m_holiday.InitControlText();
			m_alarm.InitControlText();
		}

		public override void InitFont()
		{
			// Adds nothing to the base font setup.
			base.InitFont();
		}

		/// <summary>
		/// The combo box is sorted, and the IDs are padded to tidCipher digits, so entries sort by
		/// ID. With tidCipher 4, "0007 : A" comes before "0012 : B".
		/// </summary>
		public void InitData()
		{
			// A manager scope of 1 limits the list to terminals in the operator's office or in
			// office "****". Only Type 2 terminals are listed in either case.
			if (SystemConfig.LogonInfo.auth.mgrScope == 1)
			{
				foreach (Terminal terminal in SystemConfig.TerminalInfo.GetTerminals())
				{
					if (terminal.Type == (int)TerminalType.MCP040 && (terminal.Office == "****" || terminal.Office == SystemConfig.LogonInfo.cOffice))
					{
						// The "ID : Name" format must stay in step with the Remove(tidCipher)
						// parsing in cbbTerminal_SelectedIndexChanged and
						// SetTerminalOptionFm_Load.
						cbbTerminal.Items.Add($"{terminal.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0')} : {terminal.Name}");
					}
				}
			}
			else
			{
				foreach (Terminal terminal in SystemConfig.TerminalInfo.GetTerminals())
				{
					if (terminal.Type == (int)TerminalType.MCP040)
					{
						cbbTerminal.Items.Add($"{terminal.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0')} : {terminal.Name}");
					}
				}
			}
			// Each tab control prepares its own data after the panel list is built. None of this
			// touches the socket.
			m_reader.InitData();
			m_partition.InitData();
			m_zone.InitData();
			m_inout.InitData();
			m_lockSetting.InitData();
			m_network.InitData();
			m_system.InitData();
			m_lock.InitData();
			m_holiday.InitData();
			m_alarm.InitData();
		}

		public void Destroy()
		{
		}

		/// <summary>
		/// Handlers update controls, so each one is dispatched through SafeCallMethod.SafeInvoke on
		/// this form. Commands not listed here are ignored.
		/// </summary>
		private void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
		{
			// The header is captured here so the delegates below pass it to the handler together
			// with the extra data of the same event.
			PACKET_HEADER ph = e.PacketHeader;
			SocketManager.CMD commnand = (SocketManager.CMD)e.PacketHeader.Command;
			switch (commnand)
			{
			case SocketManager.CMD.SET_MCP040:
				SafeCallMethod.SafeInvoke(this, delegate
				{
					SetMCP040(ph, e.ExtraData);
				});
				break;
			case SocketManager.CMD.SEND_CONFIG_EX:
				SafeCallMethod.SafeInvoke(this, delegate
				{
					SetConfigEx(ph, e.ExtraData);
				});
				break;
			case SocketManager.CMD.SEND_SIREN:
				SafeCallMethod.SafeInvoke(this, delegate
				{
					SetSiren(ph, e.ExtraData);
				});
				break;
			}
		}

		private void btnGet_Click(object sender, EventArgs e)
		{
			try
			{
				// Rereads whatever the current tab shows. Tabs 7 and 8 use the extended config
				// read here, not the per-reader loop that a tab switch uses.
				GetTerminalOption();
			}
			catch
			{
				// Only Close is re-enabled. Get and Set stay as GetTerminalOption left them.
				btnClose.Enabled = true;
			}
		}

		private void btnSet_Click(object sender, EventArgs e)
		{
			try
			{
				// Writes only the section, schedule or siren list of the current tab.
				SetTerminalOption();
			}
			catch
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_SETTING), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				// The form itself is re-enabled along with Close, so the operator can retry or
				// leave after the failure message.
				Enabled = true;
				btnClose.Enabled = true;
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// Closing raises FormClosing, which removes the socket subscription.
			Close();
		}

		private void GetTerminalOption()
		{
			// -1 means no terminal has been picked yet, so nothing is sent.
			if (m_TerminalID <= 0)
			{
				return;
			}
			lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MSG_PLEASEWAIT);
			ChangeControlStatus(status: false);
			// Each send builds a fresh header. The command is first set for an option read and is
			// replaced below for tabs 7, 8 and 9.
			PACKET_HEADER ph = new PACKET_HEADER
			{
				Start = SocketManager.START_MARK,
				Command = (byte)(m_cmdType = SocketManager.CMD.SET_MCP040),
				ClientID = SystemConfig.CID,
				TerminalID = m_TerminalID
			};
			// Param3[0] is 0 for a read and 1 for a write. The reply handlers branch on the echoed
			// value.
			ph.Param3[0] = (m_cmdPara = 0);
			// Set for every read sent from here, whichever tab is showing.
			ph.Param3[1] = 1;
			// Tabs 7 and 8 share the extended config command and differ only in Param3[7]. It
			// carries the reader whose schedule is wanted; holidays always use 0. Tab 9 uses the
			// siren command. All other tabs keep the option command.
			switch (customTabControl1.SelectedIndex)
			{
			case 7:
			{
				ph.Command = (byte)(m_cmdType = SocketManager.CMD.SEND_CONFIG_EX);
				// Only the sc flag is set, so Param3[3] requests the schedule block alone.
				// Param3[4] is then built from an all-default Ex1 flag.
				Terminal_Config_Flag tcf = default(Terminal_Config_Flag);
				tcf.sc = 1;
				m_tcFlag.SetTerminalConfigFlag(tcf);
				ph.Param3[3] = m_tcFlag.TCF;
				ph.Param3[2] = 1;
				m_tcFlag.SetTerminalConfigFlag(default(Terminal_Config_Flag_Ex1));
				ph.Param3[4] = m_tcFlag.TCF_Ex1;
				// m_readerIndex is the reader currently chosen on the lock tab. Its reply comes
				// back with the same index in Param3[7] and fills that slot.
				ph.Param3[7] = (byte)m_lock.m_readerIndex;
				break;
			}
			case 8:
			{
				ph.Command = (byte)(m_cmdType = SocketManager.CMD.SEND_CONFIG_EX);
				Terminal_Config_Flag tcf = default(Terminal_Config_Flag);
				tcf.sc = 1;
				m_tcFlag.SetTerminalConfigFlag(tcf);
				ph.Param3[3] = m_tcFlag.TCF;
				ph.Param3[2] = 1;
				m_tcFlag.SetTerminalConfigFlag(default(Terminal_Config_Flag_Ex1));
				ph.Param3[4] = m_tcFlag.TCF_Ex1;
				ph.Param3[7] = 0;
				break;
			}
			case 9:
				// The siren read carries no section flags. Its reply gives the record count in
				// Param2.
				ph.Command = (byte)(m_cmdType = SocketManager.CMD.SEND_SIREN);
				break;
			}
			// The header checksum is taken before ExtraCheckSum is assigned. Every send in this
			// form uses that order.
			ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
			ph.ExtraCheckSum = 0;
			// A read sends the header alone, with no extra data.
			SocketManager.Client.SendMessage(DataManager.StructToByte(ph), false);
			// The tabs stay disabled until a reply handler or the timeout restores them.
			ChangeChildControlStatus(status: false);
			timer_event.Start();
		}

		private void SetTerminalOption()
		{
			lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MSG_PLEASEWAIT);
			ChangeControlStatus(status: false);
			// This path does not check m_TerminalID itself, so the buttons that call it must
			// already be enabled only after a panel was picked.
			if (customTabControl1.SelectedIndex == 9)
			{
				// Count times the record size must stay within 65535 to fit the ushort
				// ExtraDataLen.
				int alarmCount = m_alarm.AlarmList.Count;
				PACKET_HEADER ph = new PACKET_HEADER
				{
					Start = SocketManager.START_MARK,
					Command = (byte)(m_cmdType = SocketManager.CMD.SEND_SIREN),
					ClientID = SystemConfig.CID,
					TerminalID = m_TerminalID,
					Param2 = alarmCount,
					Param3 = 
					{
						[0] = 1
					},
					ExtraDataLen = (ushort)(alarmCount * Marshal.SizeOf((object)new Alarm_Config()))
				};
				ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
				// The record buffer is built after the header checksum, because that checksum does
				// not cover the extra data.
				byte[] extraData = SetSirenOption();
				ph.ExtraCheckSum = DataManager.GetExtraCheckSum(extraData, ph.ExtraDataLen);
				SocketManager.Client.SendMessage(DataManager.StructToByte(ph), extraData, false);
				timer_event.Start();
			}
			else
			{
				// The extra data is four blocks in this order: Ex1, Ex2, Terminal_Config,
				// Schedule_Config_Ex. SetConfigEx reads them back at the same offsets. Block sizes
				// 10, 20, 30 and 40 would give offsets 0, 10, 30 and 60 and a length of 100.
				if (customTabControl1.SelectedIndex == 7 || customTabControl1.SelectedIndex == 8)
				{
					// Only sx is filled before sending. tc and data are sent as newly constructed
					// instances.
					Terminal_Config tc = new Terminal_Config();
					Terminal_Config_Ex1 tx = new Terminal_Config_Ex1();
					Terminal_Config_Ex2 data = new Terminal_Config_Ex2();
					Schedule_Config_Ex sx= new Schedule_Config_Ex();
					int sizeOfTc1 = Marshal.SizeOf((object)tc);
					int sizeOfTx = Marshal.SizeOf((object)tx);
					int sizeOfData = Marshal.SizeOf((object)data);
					int sizeOfSc = Marshal.SizeOf((object)sx);
					// Both the current reader's schedule and the holiday buffer go into sx. A
					// write from either tab therefore also sends whatever the other one holds.
					SetExpandOption(tx, sx);
					PACKET_HEADER ph = new PACKET_HEADER
					{
						Start = SocketManager.START_MARK,
						Command = (byte)(m_cmdType = SocketManager.CMD.SEND_CONFIG_EX),
						ClientID = SystemConfig.CID,
						TerminalID = m_TerminalID
					};
					ph.Param3[0] = (m_cmdPara = 1);
					ph.Param3[2] = 1;
					// The reader index is sent even from the holiday tab, so the panel receives
					// the schedule of whichever reader the lock tab last chose.
					ph.Param3[7] = (byte)m_lock.m_readerIndex;
					Terminal_Config_Flag tcf = default(Terminal_Config_Flag);
					tcf.sc = 1;
					// Here the flag byte comes from PrimitiveConversion, not from m_tcFlag as in
					// the read path. Ex1 flags go out as 0.
					ph.Param3[3] = PrimitiveConversion.ToByte(tcf);
					ph.Param3[4] = 0;
					ph.ExtraDataLen = (ushort)(sizeOfTx + sizeOfData + sizeOfTc1 + sizeOfSc);
					ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
					ph.ExtraCheckSum = 0;
					// The extra checksum is the sum of the four per-block checksums.
					ph.ExtraCheckSum += DataManager.GetExtraCheckSum(DataManager.StructToByte(tx));
					ph.ExtraCheckSum += DataManager.GetExtraCheckSum(DataManager.StructToByte(data));
					ph.ExtraCheckSum += DataManager.GetExtraCheckSum(DataManager.StructToByte(tc));
					ph.ExtraCheckSum += DataManager.GetExtraCheckSum(DataManager.StructToByte(sx));
					// Only the first ExtraDataLen bytes of this buffer are sent. The total must
					// fit the ushort length anyway.
					byte[] array = new byte[65535];
					int offset = 0;
					Common.memcpy(array, offset, DataManager.StructToByte(tx), 0, sizeOfTx);
					offset += sizeOfTx;
					Common.memcpy(array, offset, DataManager.StructToByte(data), 0, sizeOfData);
					offset += sizeOfData;
					Common.memcpy(array, offset, DataManager.StructToByte(tc), 0, sizeOfTc1);
					offset += sizeOfTc1;
					Common.memcpy(array, offset, DataManager.StructToByte(sx), 0, sizeOfSc);
					offset += sizeOfSc;
					// The length passed here is the same sum as ExtraDataLen, so the 65535-byte
					// buffer is trimmed to the four blocks.
					SocketManager.Client.SendMessage(DataManager.StructToByte(ph), array, sizeOfTc1 + sizeOfTx + sizeOfData + sizeOfSc, false);
					timer_event.Start();
				}
				else
				{
					// Exactly one section flag pair is set below, matching the tab whose data
					// replaces its part of m_appConfig.
					MCP040_OPTION_FLAG optionFlag = new MCP040_OPTION_FLAG();
					if (customTabControl1.SelectedIndex == 0)
					{
						optionFlag.Console = true;
						// The reader tab's array is placed into the block before the database loop
						// reads from it, so the anti-passback rows match what is being sent.
						m_appConfig.reader = m_reader.m_reader;
						// All anti-passback rows for this terminal are deleted and then rewritten,
						// one per reader index 0-11. This needs at least 12 reader entries. It
						// runs before the packet is sent, so the database changes even if the
						// panel later rejects the write.
						string sql = $"delete from iPassback where L_TID={m_TerminalID}";
						SocketManager.UDBClient.dbExecuteQuery(sql);
						for (int j = 0; j < 12; j++)
						{
							byte[] entry = new byte[4];
							byte[] exit = new byte[4];
							string lockoutTime = string.Empty;
							string remark = string.Empty;
							Common.memcpy(entry, 0, m_appConfig.reader[j].pb.entry, 0, 4);
							Common.memcpy(exit, 0, m_appConfig.reader[j].pb.exit, 0, 4);
							// Lockout time is stored as HHMMSS, two digits each. For example, 1 h
							// 5 min 0 s gives "010500".
							lockoutTime = $"{m_appConfig.reader[j].pb.time_hour:d2}{m_appConfig.reader[j].pb.time_min:d2}{m_appConfig.reader[j].pb.time_sec:d2}";
							int type = m_appConfig.reader[j].pb.type;
							// Seven column groups follow the table name. Each group is column
							// name, type, value and byte length, and the count argument must match
							// the number of groups.
							SocketManager.UDBClient.dbRecordWrite("iPassback", 7, "L_TID", UDBClient.DefColType.COL_LONG, m_TerminalID, 4, "L_RID", UDBClient.DefColType.COL_LONG, j, 4, "C_AreaIn", UDBClient.DefColType.COL_CHAR, entry, 4, "C_AreaOut", UDBClient.DefColType.COL_CHAR, exit, 4, "L_Type", UDBClient.DefColType.COL_LONG, type, 4, "C_LockoutTime", UDBClient.DefColType.COL_VCHAR, lockoutTime, Common.GetLength(lockoutTime), "C_Remark", UDBClient.DefColType.COL_CHAR, remark, Common.GetLength(remark));
						}
					}
					else if (customTabControl1.SelectedIndex == 1)
					{
						optionFlag.Partition = true;
						m_appConfig.part = m_partition.m_partition;
					}
					else if (customTabControl1.SelectedIndex == 2)
					{
						optionFlag.Zone = true;
						m_appConfig.zone = m_zone.m_zone;
					}
					else if (customTabControl1.SelectedIndex == 3)
					{
						optionFlag.PgmOutput = true;
						optionFlag.PgmInput = true;
						// Outputs and inputs share one tab, so both flags are set and both arrays
						// are replaced together.
						m_appConfig.pgm = m_inout.m_pgmOutputs;
						m_appConfig.inputs = m_inout.m_pgmInputs;
					}
					else if (customTabControl1.SelectedIndex == 4)
					{
						optionFlag.Door = true;
						m_appConfig.door = m_lockSetting.m_door;
					}
					else if (customTabControl1.SelectedIndex == 5)
					{
						optionFlag.Network = true;
						// Network and system sections are taken through GetValue rather than a
						// field, unlike the other tabs.
						m_appConfig.netSettings = m_network.GetValue();
					}
					else if (customTabControl1.SelectedIndex == 6)
					{
						optionFlag.System = true;
						m_appConfig.sysOpt = m_system.GetValue();
					}
					PACKET_HEADER ph = new PACKET_HEADER
					{
						Start = SocketManager.START_MARK,
						Command = (byte)(m_cmdType = SocketManager.CMD.SET_MCP040),
						ClientID = SystemConfig.CID,
						TerminalID = m_TerminalID
					};
					ph.Param3[0] = (m_cmdPara = 1);
					// The flag tells the panel which section of the full block to apply.
					ph.Param2 = optionFlag.GetValue();
					// The length is the marshaled size of the whole block, not of the one section
					// being changed.
					ph.ExtraDataLen = (ushort)Marshal.SizeOf((object)m_appConfig);
					ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
					ph.ExtraCheckSum = DataManager.GetExtraCheckSum(DataManager.StructToByte(m_appConfig));
					// Header and block are serialized separately from the same m_appConfig used
					// for the checksum above.
					SocketManager.Client.SendMessage(DataManager.StructToByte(ph), DataManager.StructToByte(m_appConfig), false);
					timer_event.Start();
				}
			}
		}

		private void SetBasicOption(Terminal_Config tc)
		{
		}

		/// <summary>
		/// The schedule comes from the slot of m_lock chosen by m_readerIndex. The holiday buffer
		/// is taken as a whole.
		/// </summary>
		private void SetExpandOption(Terminal_Config_Ex1 tx1, Schedule_Config_Ex sx)
		{
			sx.bSchedule = m_lock.m_schedule[m_lock.m_readerIndex].scheduletmp;
			sx.bHoliday = m_holiday.m_holidaytmp;
		}

		/// <summary>
		/// Stopping the timer first keeps a late timeout from replaying a failed reply after this
		/// real one.
		/// </summary>
		private void SetMCP040(PACKET_HEADER ph, byte[] extraData)
		{
			timer_event.Stop();
			// Param3[0] echoes the request: 0 is a read reply and 1 is a write reply. A first
			// error-code byte of 48 is taken as success.
			switch (ph.Param3[0])
			{
			case 0:
				ChangeControlStatus(status: true);
				if (ph.ErrorCode[0] == 48)
				{
					lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS);
					ChangeControlStatus(status: true);
					ChangeChildControlStatus(status: true);
					// A new block replaces the old one only on a successful read, and SetConfig
					// then refreshes all seven section tabs, not only the one showing.
					m_appConfig = new MCP040_Appconfig();
					m_appConfig.Set(extraData);
					SetConfig(m_appConfig);
				}
				else
				{
					lblMsg.Text = string.Format(MultiLanguage.GetText(MultiLanUnique.TDF_ERR_PROCESS), Common.GetString(ph.ErrorCode));
					ChangeControlStatus(status: false);
					// After a failed read, Set stays off so the block held from an earlier read is
					// not written back. Get and Close stay usable for a retry.
					btnSet.Enabled = false;
					btnGet.Enabled = true;
					btnClose.Enabled = true;
				}
				break;
			case 1:
				ChangeControlStatus(status: true);
				if (ph.ErrorCode[0] == 48)
				{
					lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS);
					DBFunction dBFunction = new DBFunction();
					// The audit entry names the panel by its zero-padded ID, in the same format as
					// the combo box.
					dBFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL, LOG.DETAIL_MCP_OPTION, LOG.PROC_APPLY, ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "CONFIG");
				}
				else
				{
					lblMsg.Text = string.Format(MultiLanguage.GetText(MultiLanUnique.TDF_ERR_PROCESS), Common.GetString(ph.ErrorCode));
				}
				break;
			}
		}

		/// <summary>
		/// Each control's field is assigned before that control's UpdateTab call, so every tab
		/// redraws from the newly read block.
		/// </summary>
		private void SetConfig(MCP040_Appconfig config)
		{
			m_reader.m_reader = config.reader;
			m_reader.UpdateTab();
			m_partition.m_partition = config.part;
			m_partition.UpdateTab();
			m_zone.m_zone = config.zone;
			m_zone.UpdateTab();
			m_inout.m_pgmOutputs = config.pgm;
			m_inout.m_pgmInputs = config.inputs;
			m_inout.UpdateTab();
			m_lockSetting.m_door = config.door;
			m_lockSetting.UpdateTab();
			m_network.m_netInfo = config.netSettings;
			m_network.UpdateTab();
			m_system.m_option = config.sysOpt;
			m_system.UpdateTab();
		}

		/// <summary>
		/// Reply blocks are unpacked in the same order the write packs them: Ex1, Ex2,
		/// Terminal_Config, then Schedule_Config_Ex. Only the last one is passed on to the tabs.
		/// </summary>
		private void SetConfigEx(PACKET_HEADER ph, byte[] extraData)
		{
			timer_event.Stop();
			if (ph.Param3[0] == 0)
			{
				ChangeControlStatus(status: true);
				if (ph.ErrorCode[0] == 48)
				{
					lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DONE_PROCESS);
					int sizeOfEx1 = Marshal.SizeOf((object)new Terminal_Config_Ex1());
					int sizeOfEx2 = Marshal.SizeOf((object)new Terminal_Config_Ex2());
					int sizeOfConfig = Marshal.SizeOf((object)new Terminal_Config());
					Marshal.SizeOf((object)new Schedule_Config());
					int sizeOfScheduleEx = Marshal.SizeOf((object)new Schedule_Config_Ex());
					Terminal_Config_Ex1 ex1 = new Terminal_Config_Ex1();
					Terminal_Config_Ex2 ex2 = new Terminal_Config_Ex2();
					Terminal_Config config = new Terminal_Config();
					Schedule_Config data4 = new Schedule_Config();
					Schedule_Config_Ex sc= new Schedule_Config_Ex();
					// Each block is copied into its own buffer of exactly its marshaled size
					// before ByteToStruct, starting at the running sum of the earlier sizes.
					byte[] array = new byte[sizeOfEx1];
					Common.memcpy(array, 0, extraData, 0, sizeOfEx1);
					DataManager.ByteToStruct(array, ex1);
					array = new byte[sizeOfEx2];
					Common.memcpy(array, 0, extraData, sizeOfEx1, sizeOfEx2);
					DataManager.ByteToStruct(array, ex2);
					array = new byte[sizeOfConfig];
					Common.memcpy(array, 0, extraData, sizeOfEx1 + sizeOfEx2, sizeOfConfig);
					DataManager.ByteToStruct(array, config);
					array = new byte[sizeOfScheduleEx];
					Common.memcpy(array, 0, extraData, sizeOfEx1 + sizeOfEx2 + sizeOfConfig, sizeOfScheduleEx);
					DataManager.ByteToStruct(array, sc);
					// Param3[7] in the reply picks the schedule slot. GetAllLockConfig relies on
					// this to fill slots 0-3 from separate replies.
					GetExpandOption(ph.Param3[7], sc);
					ChangeChildControlStatus(status: true);
				}
				else
				{
					lblMsg.Text = string.Format(MultiLanguage.GetText(MultiLanUnique.TDF_ERR_PROCESS), Common.GetString(ph.ErrorCode));
					// On a failed read only Close is re-enabled explicitly. The tabs are disabled.
					btnClose.Enabled = true;
					ChangeChildControlStatus(status: false);
				}
			}
			else if (ph.Param3[0] == 1)
			{
				ChangeControlStatus(status: true);
				if (ph.ErrorCode[0] == 48)
				{
					lblMsg.Text = string.Format(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_PROCESS));
					DBFunction dBFunction = new DBFunction();
					dBFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL, LOG.DETAIL_MCP_OPTION, LOG.PROC_APPLY, ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "CONFIG EX");
				}
				else
				{
					// A failed extended write shows the first four error bytes as one integer. The
					// other failure paths show them as a string.
					int errorCode = BitConverter.ToInt32(ph.ErrorCode, 0);
					lblMsg.Text = string.Format(MultiLanguage.GetText(MultiLanUnique.TDF_ERR_PROCESS), errorCode);
				}
			}
		}

		private void SetSiren(PACKET_HEADER ph, byte[] extraData)
		{
			timer_event.Stop();
			if (ph.Param3[0] == 0)
			{
				ChangeControlStatus(status: true);
				if (ph.ErrorCode[0] == 48)
				{
					lblMsg.Text = string.Format(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_PROCESS));
					// Param2 gives the record count. GetSirenOption limits it to what the buffer
					// actually holds.
					GetSirenOption(extraData, ph.Param2);
					ChangeChildControlStatus(status: true);
				}
				else
				{
					lblMsg.Text = string.Format(MultiLanguage.GetText(MultiLanUnique.TDF_ERR_PROCESS), Common.GetString(ph.ErrorCode));
					btnClose.Enabled = true;
					ChangeChildControlStatus(status: false);
				}
			}
			else if (ph.Param3[0] == 1)
			{
				ChangeControlStatus(status: true);
				if (ph.ErrorCode[0] == 48)
				{
					lblMsg.Text = string.Format(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_PROCESS));
					DBFunction dBFunction = new DBFunction();
					dBFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL, LOG.DETAIL_MCP_OPTION, LOG.PROC_APPLY, ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "SIREN");
				}
				else
				{
					lblMsg.Text = string.Format(MultiLanguage.GetText(MultiLanUnique.TDF_ERR_PROCESS), Common.GetString(ph.ErrorCode));
				}
			}
		}

		/// <summary>
		/// A null block leaves both the lock and holiday tabs unchanged.
		/// </summary>
		private void GetExpandOption(int scheduleIndex, Schedule_Config_Ex sx)
		{
			if (sx ==null)
			{
				return;
			}
			// The tab is checked when the reply arrives, not when it was requested. Switching tabs
			// meanwhile sends the data to whichever tab is now showing.
			if (customTabControl1.SelectedIndex == 7)
			{
				// The received buffers are cloned, so the tab's copy is not shared with sx.
				m_lock.m_schedule[scheduleIndex].scheduletmp = (byte[])sx.bSchedule.Clone();
				m_lock.UpdateSchedule();
			}
			else if (customTabControl1.SelectedIndex == 8)
			{
				m_holiday.m_holidaytmp = (byte[])sx.bHoliday.Clone();
				m_holiday.SetHoliday();
			}
		}

		/// <summary>
		/// Only an ID of 0 stops this early. The tab-change handler calls it only when m_TerminalID
		/// is positive.
		/// </summary>
		private void GetAllLockConfig()
		{
			if (m_TerminalID == 0)
			{
				return;
			}
			lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MSG_PLEASEWAIT);
			ChangeControlStatus(status: false);
			if (customTabControl1.SelectedIndex == 7 || customTabControl1.SelectedIndex == 8)
			{
				// Four reads go out, one per reader 0-3, with a single timer. The first reply
				// stops the timer.
				for (int i = 0; i < 4; i++)
				{
					PACKET_HEADER ph = new PACKET_HEADER
					{
						Start = SocketManager.START_MARK,
						Command = (byte)SocketManager.CMD.SET_MCP040,
						ClientID = SystemConfig.CID,
						TerminalID = m_TerminalID
					};
					ph.Param3[0] = (m_cmdPara = 0);
					// The command set at construction is replaced here, so every request in the
					// loop is an extended config read recorded in m_cmdType.
					ph.Command = (byte)(m_cmdType = SocketManager.CMD.SEND_CONFIG_EX);
					Terminal_Config_Flag tcf = default(Terminal_Config_Flag);
					tcf.sc = 1;
					m_tcFlag.SetTerminalConfigFlag(tcf);
					ph.Param3[3] = m_tcFlag.TCF;
					ph.Param3[2] = 1;
					m_tcFlag.SetTerminalConfigFlag(default(Terminal_Config_Flag_Ex1));
					ph.Param3[4] = m_tcFlag.TCF_Ex1;
					// The loop counter becomes the slot index echoed back in the reply. Four
					// requests give slots 0, 1, 2 and 3.
					ph.Param3[7] = (byte)i;
					// No extra data follows, and ExtraCheckSum keeps its default value.
					ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
					SocketManager.Client.SendMessage(DataManager.StructToByte(ph), false);
				}
			}
			// Only the buttons and the combo box are disabled here. The tab control keeps its
			// current state.
			ChangeControlStatus(status: false);
			timer_event.Start();
		}

		/// <summary>
		/// Enables or disables the whole tab control, and with it every tab's editing.
		/// </summary>
		private void ChangeChildControlStatus(bool status)
		{
			customTabControl1.Enabled = status;
		}

		/// <summary>
		/// Covers the panel selector and the three buttons together. Callers that need one button
		/// in a different state change it afterwards.
		/// </summary>
		private void ChangeControlStatus(bool status)
		{
			cbbTerminal.Enabled = status;
			btnGet.Enabled = status;
			btnSet.Enabled = status;
			btnClose.Enabled = status;
		}

		/// <summary>
		/// Each record takes the marshaled size of Alarm_Config, and exactly that many bytes are
		/// copied from each serialized list entry.
		/// </summary>
		private byte[] SetSirenOption()
		{
			int count = m_alarm.AlarmList.Count;
			int size = Marshal.SizeOf((object)new Alarm_Config());
			// Records are packed back to back at i * size. An empty list gives a zero-length
			// array.
			byte[] array = new byte[count * size];
			for (int i = 0; i < count; i++)
			{
				byte[] src = DataManager.StructToByte(m_alarm.AlarmList[i]);
				Common.memcpy(array, i * size, src, 0, size);
			}
			return array;
		}

		/// <summary>
		/// Both the list view and the backing list are emptied before parsing. This also happens
		/// when the count is zero.
		/// </summary>
		private void GetSirenOption(byte[] pData, int nCount)
		{
			MCP_Alarm_Config mCP_Alarm_Config = new MCP_Alarm_Config();
			int count = Marshal.SizeOf((object)mCP_Alarm_Config);
			// nCount is limited to the whole records in pData. A null buffer gives zero records,
			// which still clears the list. For example, 100 bytes of 24-byte records yields 4, and
			// the leftover bytes are ignored.
			int available = (pData == null || count <= 0) ? 0 : pData.Length / count;
			if (nCount > available)
			{
				nCount = available;
			}
			m_alarm.lsvAlarm.Items.Clear();
			m_alarm.AlarmList.Clear();
			for (int i = 0; i < nCount; i++)
			{
				mCP_Alarm_Config = new MCP_Alarm_Config();
				byte[] dst = new byte[count];
				// Record i starts at i times the record size. For example, with 24-byte records,
				// record 2 starts at byte 48.
				Common.memcpy(dst, 0, pData, i * count, count);
				mCP_Alarm_Config = (MCP_Alarm_Config)DataManager.ByteToStruct(dst, mCP_Alarm_Config);
				if (m_alarm.AlarmList == null)
				{
					m_alarm.AlarmList = new List<MCP_Alarm_Config>();
				}
				m_alarm.AlarmList.Add(mCP_Alarm_Config);
			}
			// The list view is redrawn from AlarmList only after all records are added.
			m_alarm.RefreshList();
		}

		/// <summary>
		/// Timeout after 5000 ms. A reply is built from m_cmdType and m_cmdPara with a non-success
		/// error code and no extra data. It goes through the normal handler, which shows the error
		/// and restores the controls.
		/// </summary>
		private void timer_event_Tick(object sender, EventArgs e)
		{
			// Stopped first so the tick fires once per request.
			timer_event.Stop();
			PACKET_HEADER ph = new PACKET_HEADER
			{
				Start = SocketManager.START_MARK,
				Command = (byte)m_cmdType,
				ClientID = SystemConfig.CID,
				TerminalID = m_TerminalID,
				Param3 = 
				{
					[0] = m_cmdPara
				},
				ErrorCode = Common.GetBytes("1010"),
				ExtraDataLen = 0
			};
			ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
			ph.ExtraCheckSum = 0;
			SocketReceivedInfoEvent socketReceivedInfoEvent = new SocketReceivedInfoEvent();
			socketReceivedInfoEvent.PacketHeader = ph;
			SocketReceivedInfoEvent e2 = socketReceivedInfoEvent;
			// The fake event carries no extra data. Only the failure branches run, and they do not
			// read it.
			Client_onSocketReceive(this, e2);
			// Runs after the handler, so all buttons end up enabled even where a failure branch
			// enabled only some of them.
			ChangeControlStatus(status: true);
			// After a timed-out read, Set stays off as SetMCP040 left it, so no stale block is
			// written back.
			if (m_cmdType == SocketManager.CMD.SET_MCP040 && m_cmdPara == 0)
			{
				btnSet.Enabled = false;
			}
		}

		/// <summary>
		/// Returning on empty text keeps the ID conversion from running on a cleared selection.
		/// </summary>
		private void cbbTerminal_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(cbbTerminal.Text))
			{
				return;
			}
			// The ID is the zero-padded prefix written by InitData. Changing the terminal starts a
			// read at once.
			m_TerminalID = Convert.ToInt32(cbbTerminal.Text.Remove(SystemConfig.ServerConfig.tidCipher));
			GetTerminalOption();
		}

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void customTabControl1_SelectedIndexChanged(int index, string name)
		{
			// Switching tabs rereads only that tab's data, and only once a terminal is picked. The
			// lock tab asks for all four readers.
			if (m_TerminalID > 0)
			{
				if (customTabControl1.SelectedIndex < 7)
				{
					// Tabs 0-6 all read the full option block, so any of them refreshes every
					// section tab.
					GetTerminalOption();
				}
				else if (customTabControl1.SelectedIndex == 7)
				{
					GetAllLockConfig();
				}
				else if (customTabControl1.SelectedIndex == 8)
				{
					// The holiday tab reads with Param3[7] set to 0, not per reader.
					GetTerminalOption();
				}
				else if (customTabControl1.SelectedIndex > 8)
				{
					// Covers tab 9, the siren list.
					GetTerminalOption();
				}
			}
		}

		private void SetTerminalOptionFm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Pairs with the subscription made in the constructor.
			SocketManager.Client.onSocketReceive -= Client_onSocketReceive;
		}

		private void SetTerminalMCPOptionFm_Move(object sender, EventArgs e)
		{
			// Stores the current position so other dialogs can use it through Global.
			Global.ParentDlgPoint = base.Location;
		}

		private void SetTerminalMCPOptionFm_Resize(object sender, EventArgs e)
		{
			// Stores the current size in Global, the same way the Move handler stores the
			// position.
			Global.ParentDlgSize = base.Size;
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container, which owns the timer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the designer controls and wires the handlers used above: the combo box is a
		/// sorted drop-down list, the timer ticks every 5000 ms, and each tab button's Tag equals
		/// its position in Tabs.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblTerminal = new System.Windows.Forms.Label();
			this.cbbTerminal = new System.Windows.Forms.ComboBox();
			this.timer_event = new System.Windows.Forms.Timer(this.components);
			this.lblMsg = new System.Windows.Forms.Label();
			this.customTabControl1 = new dravalix.controls.CustomTabControl();
			this.tab_reader = new dravalix.controls.CustomTabButton();
			this.tab_partition = new dravalix.controls.CustomTabButton();
			this.tab_zone = new dravalix.controls.CustomTabButton();
			this.tab_inout = new dravalix.controls.CustomTabButton();
			this.tab_lockSetting = new dravalix.controls.CustomTabButton();
			this.tab_network = new dravalix.controls.CustomTabButton();
			this.tab_system = new dravalix.controls.CustomTabButton();
			this.tab_lock = new dravalix.controls.CustomTabButton();
			this.tab_holiday = new dravalix.controls.CustomTabButton();
			this.tab_schedules = new dravalix.controls.CustomTabButton();
			this.btnSet = new dravalix.controls.ColorButton();
			this.btnClose = new dravalix.controls.ColorButton();
			this.btnGet = new dravalix.controls.ColorButton();
			this.SuspendLayout();
			// 
			// lblTerminal
			// 
			this.lblTerminal.AutoSize = true;
			this.lblTerminal.ForeColor = System.Drawing.Color.Black;
			this.lblTerminal.Location = new System.Drawing.Point(54, 125);
			this.lblTerminal.Name = "lblTerminal";
			this.lblTerminal.Size = new System.Drawing.Size(47, 12);
			this.lblTerminal.TabIndex = 3;
			this.lblTerminal.Text = "#단말기";
			// 
			// cbbTerminal
			// 
			this.cbbTerminal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbTerminal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbbTerminal.FormattingEnabled = true;
			this.cbbTerminal.Location = new System.Drawing.Point(132, 120);
			this.cbbTerminal.Name = "cbbTerminal";
			this.cbbTerminal.Size = new System.Drawing.Size(287, 20);
			this.cbbTerminal.Sorted = true;
			this.cbbTerminal.TabIndex = 2;
			this.cbbTerminal.SelectedIndexChanged += new System.EventHandler(this.cbbTerminal_SelectedIndexChanged);
			// 
			// timer_event
			// 
			this.timer_event.Interval = 5000;
			this.timer_event.Tick += new System.EventHandler(this.timer_event_Tick);
			// 
			// lblMsg
			// 
			this.lblMsg.Location = new System.Drawing.Point(35, 639);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(830, 15);
			this.lblMsg.TabIndex = 8;
			this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// customTabControl1
			// 
			this.customTabControl1.BackColor = System.Drawing.Color.Transparent;
			this.customTabControl1.Location = new System.Drawing.Point(40, 154);
			this.customTabControl1.Name = "customTabControl1";
			this.customTabControl1.SelectedIndex = 0;
			this.customTabControl1.Size = new System.Drawing.Size(810, 440);
			this.customTabControl1.TabColor = System.Drawing.Color.FromArgb(198, 203, 209);
			this.customTabControl1.TabColor_BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
			this.customTabControl1.TabColor_BackColorClick = System.Drawing.Color.Black;
			this.customTabControl1.TabColor_textColor = System.Drawing.Color.FromArgb(178, 178, 178);
			this.customTabControl1.TabColor_textColorClick = System.Drawing.Color.FromArgb(0, 205, 0);
			this.customTabControl1.TabColor_TopColor = System.Drawing.Color.FromArgb(103, 103, 103);
			this.customTabControl1.TabColor_TopColorClick = System.Drawing.Color.FromArgb(0, 205, 0);
			this.customTabControl1.TabHeight = 30;
			this.customTabControl1.TabIndex = 9;
			this.customTabControl1.Tabs = new dravalix.controls.CustomTabButton[] {
        this.tab_reader,
        this.tab_partition,
        this.tab_zone,
        this.tab_inout,
        this.tab_lockSetting,
        this.tab_network,
        this.tab_system,
        this.tab_lock,
        this.tab_holiday,
        this.tab_schedules};
			this.customTabControl1.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.customTabControl1.TabWidth = 80;
			this.customTabControl1.SelectedIndexChanged += new dravalix.controls.CustomTabControl.SelectedIndexChangedEvent(this.customTabControl1_SelectedIndexChanged);
			// 
			// tab_reader
			// 
			this.tab_reader.BackColor = System.Drawing.Color.Black;
			this.tab_reader.IsClick = true;
			this.tab_reader.Location = new System.Drawing.Point(0, 0);
			this.tab_reader.Name = "tab_reader";
			this.tab_reader.Size = new System.Drawing.Size(80, 30);
			this.tab_reader.TabButtonText = "#리더";
			this.tab_reader.TabIndex = 0;
			this.tab_reader.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.tab_reader.Tag = 0;
			// 
			// tab_partition
			// 
			this.tab_partition.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
			this.tab_partition.IsClick = false;
			this.tab_partition.Location = new System.Drawing.Point(80, 0);
			this.tab_partition.Name = "tab_partition";
			this.tab_partition.Size = new System.Drawing.Size(80, 30);
			this.tab_partition.TabButtonText = "#파티션";
			this.tab_partition.TabIndex = 0;
			this.tab_partition.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.tab_partition.Tag = 1;
			// 
			// tab_zone
			// 
			this.tab_zone.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
			this.tab_zone.IsClick = false;
			this.tab_zone.Location = new System.Drawing.Point(160, 0);
			this.tab_zone.Name = "tab_zone";
			this.tab_zone.Size = new System.Drawing.Size(80, 30);
			this.tab_zone.TabButtonText = "#지역";
			this.tab_zone.TabIndex = 0;
			this.tab_zone.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.tab_zone.Tag = 2;
			// 
			// tab_inout
			// 
			this.tab_inout.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
			this.tab_inout.IsClick = false;
			this.tab_inout.Location = new System.Drawing.Point(240, 0);
			this.tab_inout.Name = "tab_inout";
			this.tab_inout.Size = new System.Drawing.Size(80, 30);
			this.tab_inout.TabButtonText = "#입/출력";
			this.tab_inout.TabIndex = 0;
			this.tab_inout.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.tab_inout.Tag = 3;
			// 
			// tab_lockSetting
			// 
			this.tab_lockSetting.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
			this.tab_lockSetting.IsClick = false;
			this.tab_lockSetting.Location = new System.Drawing.Point(320, 0);
			this.tab_lockSetting.Name = "tab_lockSetting";
			this.tab_lockSetting.Size = new System.Drawing.Size(80, 30);
			this.tab_lockSetting.TabButtonText = "#잠금설정";
			this.tab_lockSetting.TabIndex = 0;
			this.tab_lockSetting.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.tab_lockSetting.Tag = 4;
			// 
			// tab_network
			// 
			this.tab_network.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
			this.tab_network.IsClick = false;
			this.tab_network.Location = new System.Drawing.Point(400, 0);
			this.tab_network.Name = "tab_network";
			this.tab_network.Size = new System.Drawing.Size(80, 30);
			this.tab_network.TabButtonText = "#네트워크";
			this.tab_network.TabIndex = 0;
			this.tab_network.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.tab_network.Tag = 5;
			// 
			// tab_system
			// 
			this.tab_system.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
			this.tab_system.IsClick = false;
			this.tab_system.Location = new System.Drawing.Point(480, 0);
			this.tab_system.Name = "tab_system";
			this.tab_system.Size = new System.Drawing.Size(80, 30);
			this.tab_system.TabButtonText = "#시스템";
			this.tab_system.TabIndex = 0;
			this.tab_system.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.tab_system.Tag = 6;
			// 
			// tab_lock
			// 
			this.tab_lock.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
			this.tab_lock.IsClick = false;
			this.tab_lock.Location = new System.Drawing.Point(560, 0);
			this.tab_lock.Name = "tab_lock";
			this.tab_lock.Size = new System.Drawing.Size(80, 30);
			this.tab_lock.TabButtonText = "#잠금";
			this.tab_lock.TabIndex = 0;
			this.tab_lock.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.tab_lock.Tag = 7;
			// 
			// tab_holiday
			// 
			this.tab_holiday.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
			this.tab_holiday.IsClick = false;
			this.tab_holiday.Location = new System.Drawing.Point(640, 0);
			this.tab_holiday.Name = "tab_holiday";
			this.tab_holiday.Size = new System.Drawing.Size(80, 30);
			this.tab_holiday.TabButtonText = "#공휴일";
			this.tab_holiday.TabIndex = 0;
			this.tab_holiday.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.tab_holiday.Tag = 8;
			// 
			// tab_schedules
			// 
			this.tab_schedules.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
			this.tab_schedules.IsClick = false;
			this.tab_schedules.Location = new System.Drawing.Point(720, 0);
			this.tab_schedules.Name = "tab_schedules";
			this.tab_schedules.Size = new System.Drawing.Size(80, 30);
			this.tab_schedules.TabButtonText = "#일정";
			this.tab_schedules.TabIndex = 0;
			this.tab_schedules.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.tab_schedules.Tag = 9;
			// 
			// btnSet
			// 
			this.btnSet.AccessibleDescription = "";
			this.btnSet.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
			this.btnSet.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
			this.btnSet.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
			this.btnSet.ButtonText = "#적용";
			this.btnSet.ButtonTextColor = System.Drawing.Color.White;
			this.btnSet.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
			this.btnSet.Location = new System.Drawing.Point(624, 606);
			this.btnSet.Name = "btnSet";
			this.btnSet.Size = new System.Drawing.Size(110, 27);
			this.btnSet.TabIndex = 32;
			this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
			// 
			// btnClose
			// 
			this.btnClose.AccessibleDescription = "";
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
			this.btnClose.ButtonColor = System.Drawing.Color.FromArgb(92, 92, 92);
			this.btnClose.ButtonDownColor = System.Drawing.Color.FromArgb(114, 114, 116);
			this.btnClose.ButtonText = "#닫기";
			this.btnClose.ButtonTextColor = System.Drawing.Color.White;
			this.btnClose.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
			this.btnClose.Location = new System.Drawing.Point(740, 606);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(110, 27);
			this.btnClose.TabIndex = 31;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnGet
			// 
			this.btnGet.AccessibleDescription = "";
			this.btnGet.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
			this.btnGet.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
			this.btnGet.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
			this.btnGet.ButtonText = "#새로 고침";
			this.btnGet.ButtonTextColor = System.Drawing.Color.White;
			this.btnGet.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
			this.btnGet.Location = new System.Drawing.Point(508, 606);
			this.btnGet.Name = "btnGet";
			this.btnGet.Size = new System.Drawing.Size(110, 27);
			this.btnGet.TabIndex = 31;
			this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
			// 
			// SetTerminalMCPOptionFm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BasicStyleMessage = "단말기가 연결 상태일 때 단말기의 옵션 설정을 확인하고, 적용합니다.";
			this.BasicStyleTopSize = new System.Drawing.Size(812, 50);
			this.ClientSize = new System.Drawing.Size(892, 669);
			this.Controls.Add(this.btnSet);
			this.Controls.Add(this.btnGet);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.customTabControl1);
			this.Controls.Add(this.lblTerminal);
			this.Controls.Add(this.cbbTerminal);
			this.Controls.Add(this.lblMsg);
			this.Font = new System.Drawing.Font("굴림", 9F);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Name = "SetTerminalMCPOptionFm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "#단말기 옵션 설정";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetTerminalOptionFm_FormClosing);
			this.Load += new System.EventHandler(this.SetTerminalOptionFm_Load);
			this.Move += new System.EventHandler(this.SetTerminalMCPOptionFm_Move);
			this.Resize += new System.EventHandler(this.SetTerminalMCPOptionFm_Resize);
			this.Controls.SetChildIndex(this.lblMsg, 0);
			this.Controls.SetChildIndex(this.cbbTerminal, 0);
			this.Controls.SetChildIndex(this.lblTerminal, 0);
			this.Controls.SetChildIndex(this.customTabControl1, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnGet, 0);
			this.Controls.SetChildIndex(this.btnSet, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
