/*
 * Shows a late-arrival report: work result rows whose late time is above zero, filtered by branch,
 * department and a date range, listed in a column layout the user can configure, then printed or
 * saved as CSV. The constructor builds the default column catalogue, reads the user's layout from
 * the per-user registry (or falls back to the defaults), builds the list columns from that layout
 * and fills the branch and department pickers according to the logon's manager scope. A search
 * builds a where clause and streams rows from the remote database client into WorkResult objects.
 * GetContentString then turns each visible column of a row into text. The settings dialog edits
 * the shared layout arrays, which are written back to the registry before the columns are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

using dravalix.socket;
using dravalix.socket.client;
using dravalix.controls;
using dravalix.common;
using dravalix.common.work;
using dravalix.datamodel;

namespace dravalix.presentation.view.work
{
    public partial class ucOutputStateLate : UserControl, IBasicStyle
    {
        /// <summary>
        /// Catalogue positions of the report columns. Each value equals the nDefIndex that
        /// CreateDefaultOutputConfig gives the entry at the same position (0 through 23).
        /// GetContentString casts a stored nDefIndex back to this enum to pick the field to format.
        /// To add a column, add an enum member, a matching entry in CreateDefaultOutputConfig at
        /// the same position and a case in GetContentString.
        /// </summary>
        public enum IDX : int
        {
            STATE_LATE_ID = 0,
            STATE_LATE_NAME,
            STATE_LATE_UNIQUE,
            STATE_LATE_OFFICE,
            STATE_LATE_POST,
            STATE_LATE_STAFF,
            STATE_LATE_WORKDATE,
            STATE_LATE_WEEKOFDAY,
            STATE_LATE_SHIFT,

            /// <summary>
            /// Entries from here on hold minute-based times. GetContentString formats the in/out
            /// values with ConvDHHMMfromMinute and the late values with ConvHHMMfromMinute.
            /// </summary>
            STATE_LATE_INTIME,
            STATE_LATE_OUTTIME,
            STATE_LATE_LATETIME,
            /// <summary>
            /// Six pairs of in time and late time, in the order WT1 through WT6. They map to the
            /// wtin and wtlate array slots 0 through 5 of WorkResult.
            /// </summary>
            STATE_LATE_WT1IN, STATE_LATE_WT1LATE,
            STATE_LATE_WT2IN, STATE_LATE_WT2LATE,
            STATE_LATE_WT3IN, STATE_LATE_WT3LATE,
            STATE_LATE_WT4IN, STATE_LATE_WT4LATE,
            STATE_LATE_WT5IN, STATE_LATE_WT5LATE,
            STATE_LATE_WT6IN, STATE_LATE_WT6LATE,
        }


        /// <summary>
        /// Used only to record a failed fetch in btnSearch_Click.
        /// </summary>
        LogManager log = new LogManager(LogType.Manager);

        /// <summary>
        /// Column catalogue built by CreateDefaultOutputConfig, indexed by nDefIndex. It has room
        /// for 50 entries, and only the first m_cntContent (24) are filled. RefreshListLayout reads
        /// titles from it, and the settings dialog receives it as the list of available columns.
        /// </summary>
        private stDefContent[] m_stDefContent = new stDefContent[50];
        /// <summary>
        /// User layout in display order. Entry i names a catalogue column through nDefIndex,
        /// together with its visibility flag (any nonzero fOutput shows the column) and its width.
        /// The list columns and each row's subitems both follow this array, so they stay aligned.
        /// </summary>
        private stDefContent[] m_stUseContent = new stDefContent[50];
        /// <summary>
        /// Number of catalogue entries in use. It fixes the loop bounds everywhere and the expected
        /// length (6 × count) of the layout string saved in the registry.
        /// </summary>
        private int m_cntContent = 0;

        /// <summary>
        /// Page content and same-merge settings. They are only loaded and saved with the layout and
        /// passed through the settings dialog. They default to 100 and 0.
        /// </summary>
        private byte nPageContent;
        private byte fSameMerge;




        /// <summary>
        /// The order matters. The controls must exist before anything touches them. The defaults
        /// must be built before LoadUseOutputConfig, which falls back to copying them. The layout
        /// must be loaded before RefreshListLayout reads m_stUseContent.
        /// </summary>
        public ucOutputStateLate()
        {
            InitializeComponent();

            CreateDefaultOutputConfig();
            LoadUseOutputConfig();
            RefreshListLayout();

            // Fills the branch and department pickers. The status line starts empty until a search
            // reports a count.
            RefreshData();
            lblStatus.Text = "";
        }

        #region Interface IBasicStyle implementation

        /// <summary>
        /// Replaces the designer texts with strings from the language table. The date format of
        /// both pickers is also taken from that table.
        /// </summary>
        public void InitControlText()
        {
            this.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Report_T_30);

            btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Search);
            btnSave.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Save);
            btnPrint.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Print);
            btnSet.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Setting);
            btnReset.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Refresh);

            lblBranch.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Branch);
            lblDept.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Posting);

            ctmPreview.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Preview);
            ctmPageSetup.Text = MultiLanguage.GetText(MultiLanUnique.MLU_PageSetup);
            ctmPrint.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Print);

            grbPeriod.Text =  MultiLanguage.GetText(MultiLanUnique.MLU_Query_Period_DESC);

           
            dtpStart.CustomFormat = MultiLanguage.GetText(MultiLanUnique.MLU_Long_Date);
            dtpEnd.CustomFormat = MultiLanguage.GetText(MultiLanUnique.MLU_Long_Date);
            // Both pickers are set to the current moment, so the default search covers a single
            // day. Start equals end, which passes both range checks in btnSearch_Click.
            dtpEnd.Value = DateTime.Now;
            dtpStart.Value = dtpEnd.Value;

        }

        /// <summary>
        /// Only the four coloured action buttons take the supplied font. Labels and pickers keep
        /// their own.
        /// </summary>
        public void InitFont(Font font)
        {
            btnSearch.Font = font;
            btnSave.Font = font;
            btnPrint.Font = font;
            btnSet.Font = font;
        }

        public void InitData()
        {
        }

        public void Destroy()
        {
        }
        #endregion

        /// <summary>
        /// Builds the 24 catalogue entries in the same order as IDX. Each entry gets its index as
        /// nDefIndex, a language-table title, a width of 100 or 80 and an output flag. The first
        /// twelve entries are visible by default; the work-day entry uses flag 2, and the list
        /// shows any nonzero flag. The twelve WT entries start hidden with flag 0. The counter is
        /// reset first, so a repeated call rebuilds the same entries instead of appending.
        /// </summary>
        private void CreateDefaultOutputConfig()
        {
            m_cntContent = 0;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_ID);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 100;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Name);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 100;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Unique);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 100;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Branch);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Posting);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Staff);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_WorkDay);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 2;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Week);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_ShiftName);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;


            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Report_T_31);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Report_T_32);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Report_T_35);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;


            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Report_N_02);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Report_N_05);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Report_N_07);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Report_N_10);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Report_N_12);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Report_N_15);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Report_N_17);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Report_N_20);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Report_N_22);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Report_N_25);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Report_N_27);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_Report_N_29);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
        }

        /// <summary>
        /// Reads the layout string, page content and same-merge values. Each column takes 6
        /// characters: two digits of nDefIndex, one digit of fOutput and three digits of width. For
        /// example, "061080" means catalogue column 6, shown with flag 1, width 80. With 24 columns
        /// the string must be exactly 144 characters. Any other length, including a missing value,
        /// falls back to the defaults.
        /// </summary>
        private void LoadUseOutputConfig()
        {
            string strBuffer = "";

            RegistryKey reg;
            reg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\RalbeTor\Remote Manager\Column Width");
            if (reg != null)
            {
                // Convert.ToString of a missing value gives an empty string, so its length of 0
                // fails the check below and the defaults are used.
                strBuffer = Convert.ToString(reg.GetValue("COutputStateLackDlg"));
                reg.Close();
                // A saved layout from a catalogue of a different size has a different length and
                // is ignored, so a column added to the catalogue drops every user's saved layout
                // back to the defaults.
                if (strBuffer.Length == (6 * m_cntContent))
                {
                    for (int i = 0; i < m_cntContent; i++)
                    {
                        // Entries are created lazily. A layout array handed back by the settings
                        // dialog keeps its existing objects, which are overwritten in place.
                        if (m_stUseContent[i] == null)
                        {
                            m_stUseContent[i] = new stDefContent();
                        }
                        // Substring offsets for entry i are 6i, 6i+2 and 6i+3. Entry 2, for
                        // example, reads its index from characters 12 and 13, its flag from 14 and
                        // its width from 15 to 17.
                        m_stUseContent[i].nDefIndex = (byte)Convert.ToInt32(strBuffer.Substring(6 * i + 0, 2));
                        m_stUseContent[i].fOutput = (byte)Convert.ToInt32(strBuffer.Substring(6 * i + 2, 1));
                        m_stUseContent[i].nColSize = (byte)Convert.ToInt32(strBuffer.Substring(6 * i + 3, 3));
                    }
                    reg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\RalbeTor\Remote Manager\PageContent");
                    strBuffer = Convert.ToString(reg.GetValue("COutputStateLackDlg"));
                    // An empty stored value becomes 100 before parsing, so a key without this
                    // value still yields the default.
                    if (strBuffer.Equals(""))
                    {
                        strBuffer = "100";
                    }
                    nPageContent = (byte)int.Parse(strBuffer);
                    reg.Close();

                    reg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\RalbeTor\Remote Manager\SameMerge Option");
                    strBuffer = Convert.ToString(reg.GetValue("COutputStateLackDlg"));
                    // An empty stored value becomes 0, the same default the fallback branches use.
                    if (strBuffer.Equals(""))
                    {
                        strBuffer = "0";
                    }
                    fSameMerge = (byte)int.Parse(strBuffer);
                    reg.Close();
                }
                else
                {
                    // Fallback used when the stored string has the wrong length: the user layout
                    // becomes an exact copy of the catalogue order, flags and widths.
                    for (int i = 0; i < m_cntContent; i++)
                    {
                        if (m_stUseContent[i] == null)
                        {
                            m_stUseContent[i] = new stDefContent();
                        }
                        m_stUseContent[i].nDefIndex = m_stDefContent[i].nDefIndex;
                        m_stUseContent[i].fOutput = m_stDefContent[i].fOutput;
                        m_stUseContent[i].nColSize = m_stDefContent[i].nColSize;
                    }

                    nPageContent = 100;
                    fSameMerge = 0;
                }
            }
            else
            {
                // Same fallback as above, used when the column-width key does not exist at all.
                for (int i = 0; i < m_cntContent; i++)
                {
                    if (m_stUseContent[i] == null)
                    {
                        m_stUseContent[i] = new stDefContent();
                    }
                    m_stUseContent[i].nDefIndex = m_stDefContent[i].nDefIndex;
                    m_stUseContent[i].fOutput = m_stDefContent[i].fOutput;
                    m_stUseContent[i].nColSize = m_stDefContent[i].nColSize;
                }

                nPageContent = 100;
                fSameMerge = 0;
            }
        }

        /// <summary>
        /// Rebuilds the list's columns from the user layout and skips hidden entries. Items are
        /// cleared as well, so any shown result is dropped and a new search is needed after a
        /// layout change. Each header takes its title from the catalogue through nDefIndex. The
        /// final width comes from the user entry.
        /// </summary>
        private void RefreshListLayout()
        {
            lsvResult.Items.Clear();
            lsvResult.Columns.Clear();
            for (int i = 0; i < m_cntContent; i++)
            {
                if (m_stUseContent[i].fOutput != 0)
                {
                    ColumnHeader colHeader = new ColumnHeader();
                    colHeader.Text = m_stDefContent[m_stUseContent[i].nDefIndex].strTitle;
                    colHeader.TextAlign = HorizontalAlignment.Center;
                    colHeader.Width = m_stDefContent[m_stUseContent[i].nDefIndex].nColSize;
                    colHeader.Width = m_stUseContent[i].nColSize;
                    lsvResult.Columns.Add(colHeader);
                }
            }
        }

        /// <summary>
        /// Fills the branch and department combo boxes according to mgrScope. Scope 0 shows an all
        /// entry plus the user's own branch, with the branch box locked on the all entry, and
        /// selects the user's own department (index 1). Scope 1 lists every branch, selects the
        /// second one and selects the first department. Any other scope lists all branches and
        /// departments and selects the first of each. btnSearch_Click recognises the all entry by
        /// its first four characters, "****".
        /// </summary>
        private void RefreshData()
        {
            string sTemp = "";
            if (SystemConfig.LogonInfo.auth.mgrScope == 0)
            {
                // The "****" prefix marks the all entry. The search compares the first four
                // characters of the selected text against it.
                sTemp = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.MLU_All));
                cbbBranch.Items.Add(sTemp);
                cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
                cbbBranch.SelectedIndex = 0;
                cbbBranch.Enabled = false;

                sTemp = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.MLU_All));
                cbbDept.Items.Add(sTemp);
                cbbDept.Items.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost)));
                cbbDept.SelectedIndex = 1;
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                CodeName[] branch = SystemConfig.BranchInfo.GetCodeNames().ToArray();
                for (int i = 0; i < branch.Length; i++)
                {
                    sTemp = Common.GetCodeNameString(branch[i]);
                    cbbBranch.Items.Add(sTemp);
                }
                cbbBranch.SelectedIndex = 1;


                CodeName[] dept = SystemConfig.DepartmentInfo.GetCodeNames().ToArray();
                for (int i = 0; i < dept.Length; i++)
                {
                    sTemp = Common.GetCodeNameString(dept[i]);
                    cbbDept.Items.Add(sTemp);
                }
                cbbDept.SelectedIndex = 0;

            } 
            else
            {
                CodeName[] branch = SystemConfig.BranchInfo.GetCodeNames().ToArray();
                for (int i = 0; i < branch.Length; i++)
                {
                    sTemp = Common.GetCodeNameString(branch[i]);
                    cbbBranch.Items.Add(sTemp);
                }
                // SelectedText is assigned first, and the SelectedIndex line after it then selects
                // the first entry of each list.
                cbbBranch.SelectedText = Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice));
                cbbBranch.SelectedIndex = 0;


                CodeName[] dept = SystemConfig.DepartmentInfo.GetCodeNames().ToArray();
                for (int i = 0; i < dept.Length; i++)
                {
                    sTemp = Common.GetCodeNameString(dept[i]);
                    cbbDept.Items.Add(sTemp);
                }
                cbbDept.SelectedText = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost));
                cbbDept.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Doubles every single quote so that the value stays inside its quoted SQL literal. For
        /// example, O'Neil becomes O''Neil. A null value converts to an empty string.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Validates the date range, builds the where clause, fetches the matching rows and fills
        /// the list. The status line then reports the row count.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Focus is taken away from a picker that holds it and then given back, so that the
            // picker loses focus once before its Value is read below.
            if (dtpStart.Focused)
            {
                this.TopLevelControl.Focus();
                dtpStart.Focus();
            }
            if (dtpEnd.Focused)
            {
                this.TopLevelControl.Focus();
                dtpEnd.Focus();
            }

            // A start after the end is rejected with a message, and focus moves to the start
            // picker.
            if (dtpStart.Value > dtpEnd.Value)
            {
                dtpStart.Focus();
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_Msg3));
                return;
            }
            // The difference includes the time of day. With equal times, a span of 31 days is
            // accepted and a span of 32 days is rejected.
            TimeSpan dt = dtpEnd.Value - dtpStart.Value;
            if (dt.TotalDays > 31)
            {
                dtpEnd.Focus();
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_Query_TR_ErrorLimit));
                return;
            }

            string strStart, strEnd;
            // The dates are sent as yyyyMMdd strings, so the >= and <= comparisons on C_WorkDate
            // follow date order. Both ends are inclusive.
            strStart = dtpStart.Value.ToString("yyyyMMdd");
            strEnd = dtpEnd.Value.ToString("yyyyMMdd");

            lsvResult.Items.Clear();
            lblStatus.Text = "";

            string strQuery;

            // Fetch buffers. Each column binding gets a destination buffer, and each text column
            // also gets a 4-byte length buffer that is read back as an Int32. The long columns
            // share intBuffer as their length sink.
            byte[] intBuffer = new byte[4]; int nSize = 4;

            byte[] intUid = new byte[4];
            byte[] charName = new byte[31], intNameLength = new byte[4];
            byte[] charUnique = new byte[21], intUniqueLength = new byte[4];
            byte[] charDinclude = new byte[9], intDincludeLength = new byte[4];
            byte[] charDretired = new byte[9], intDretiredLength = new byte[4];
            byte[] charOfficeCode = new byte[31], intOfficeCodeLength = new byte[4];
            byte[] charOfficeName = new byte[31], intOfficeNameLength = new byte[4];
            byte[] charPostCode = new byte[31], intPostCodeLength = new byte[4];
            byte[] charPostName = new byte[31], intPostNameLength = new byte[4];
            byte[] charStaffCode = new byte[31], intStaffCodeLength = new byte[4];
            byte[] charStaffName = new byte[31], intStaffNameLength = new byte[4];
            byte[] charWorkDate = new byte[9], intWorkDateLength = new byte[4];
            byte[] charShift = new byte[3], intShiftLength = new byte[4];
            byte[] charShiftName = new byte[31], intShiftNameLength = new byte[4];
            byte[] in_time = new byte[4];
            byte[] out_time = new byte[4];
            byte[] late_time = new byte[4];
            byte[] lack_time = new byte[4];
            byte[] inWt1 = new byte[4], lateWt1 = new byte[4];
            byte[] inWt2 = new byte[4], lateWt2 = new byte[4];
            byte[] inWt3 = new byte[4], lateWt3 = new byte[4];
            byte[] inWt4 = new byte[4], lateWt4 = new byte[4];
            byte[] inWt5 = new byte[4], lateWt5 = new byte[4];
            byte[] inWt6 = new byte[4], lateWt6 = new byte[4];

            WorkResult wResult;
            byte nGetData;
            string strContent;


            bool newLine;
            ListViewItem newLvi;
            int k;

            // Only rows with a late time above zero are selected. Example with scope 0: the branch
            // box stays on the all entry, so no office filter is added. The department box on the
            // user's own entry adds C_PostCode equal to that code. Choosing the all department
            // still adds the user's own post code under scope 0.
            strQuery = string.Format(" where L_LateTime > 0 and C_WorkDate >= '{0}' and C_WorkDate <= '{1}'", strStart, strEnd);
            // Under scope 1 the all entry still restricts the search to the user's own office. Any
            // other scope with the all entry adds no office filter.
            if (cbbBranch.Text.Remove(4) == "****")
            {
                if (SystemConfig.LogonInfo.auth.mgrScope == 1)
                {
                    strQuery += string.Format(" and C_OfficeCode = '{0}'", EscapeSql(SystemConfig.LogonInfo.cOffice));
                }
            }
            else
            {
                // A specific entry contributes the code that Common.GetCode extracts from the
                // displayed text.
                strQuery += string.Format(" and C_OfficeCode = '{0}'", EscapeSql(Common.GetCode(cbbBranch.Text)));
            }

            if (cbbDept.Text.Remove(4) == "****")
            {
                if (SystemConfig.LogonInfo.auth.mgrScope == 0)
                {
                    strQuery += string.Format(" and C_PostCode = '{0}'", EscapeSql(SystemConfig.LogonInfo.cPost));
                }
            }
            else
            {
                strQuery += string.Format(" and C_PostCode = '{0}'", EscapeSql(Common.GetCode(cbbDept.Text)));
            }
            // Rows are sorted by UID and then by work date, so each person's late days appear
            // together in date order.
            strQuery += " order by L_UID, C_WorkDate";


            try
            {
                // Opens the fetch on wWorkResult. The 27 column bindings that follow match the
                // count argument, so the count must change together with the bindings. A return of
                // 0 starts the row loop below.
                nGetData = SocketManager.UDBClient.dbFetchRead("wWorkResult",
                                                   27, strQuery,
                                                   "L_UID", UDBClient.DefColType.COL_LONG, intUid, nSize, intBuffer,
                                                   "C_Name", UDBClient.DefColType.COL_VCHAR, charName, charName.Length, intNameLength,
                                                   "C_Unique", UDBClient.DefColType.COL_VCHAR, charUnique, charUnique.Length, intUniqueLength,
                                                   "C_OfficeCode", UDBClient.DefColType.COL_VCHAR, charOfficeCode, charOfficeCode.Length, intOfficeCodeLength,
                                                   "C_OfficeName", UDBClient.DefColType.COL_CHAR, charOfficeName, charOfficeName.Length, intOfficeNameLength,
                                                   "C_PostCode", UDBClient.DefColType.COL_CHAR, charPostCode, charPostCode.Length, intPostCodeLength,
                                                   "C_PostName", UDBClient.DefColType.COL_CHAR, charPostName, charPostName.Length, intPostNameLength,
                                                   "C_StaffCode", UDBClient.DefColType.COL_CHAR, charStaffCode, charStaffCode.Length, intStaffCodeLength,
                                                   "C_StaffName", UDBClient.DefColType.COL_CHAR, charStaffName, charStaffName.Length, intStaffNameLength,
                                                   "C_WorkDate", UDBClient.DefColType.COL_CHAR, charWorkDate, charWorkDate.Length, intWorkDateLength,
                                                   "C_ShiftCode", UDBClient.DefColType.COL_CHAR, charShift, charShift.Length, intShiftLength,
                                                   "C_ShiftName", UDBClient.DefColType.COL_CHAR, charShiftName, charShiftName.Length, intShiftNameLength,
                                                   "L_InTime", UDBClient.DefColType.COL_LONG, in_time, nSize, intBuffer,
                                                   "L_OutTime", UDBClient.DefColType.COL_LONG, out_time, nSize, intBuffer,
                                                   "L_LateTime", UDBClient.DefColType.COL_LONG, late_time, nSize, intBuffer,
                                                   "L_WT1In", UDBClient.DefColType.COL_LONG, inWt1, nSize, intBuffer,
                                                   "L_WT1Late", UDBClient.DefColType.COL_LONG, lateWt1, nSize, intBuffer,
                                                   "L_WT2In", UDBClient.DefColType.COL_LONG, inWt2, nSize, intBuffer,
                                                   "L_WT2Late", UDBClient.DefColType.COL_LONG, lateWt2, nSize, intBuffer,
                                                   "L_WT3In", UDBClient.DefColType.COL_LONG, inWt3, nSize, intBuffer,
                                                   "L_WT3Late", UDBClient.DefColType.COL_LONG, lateWt3, nSize, intBuffer,
                                                   "L_WT4In", UDBClient.DefColType.COL_LONG, inWt4, nSize, intBuffer,
                                                   "L_WT4Late", UDBClient.DefColType.COL_LONG, lateWt4, nSize, intBuffer,
                                                   "L_WT5In", UDBClient.DefColType.COL_LONG, inWt5, nSize, intBuffer,
                                                   "L_WT5Late", UDBClient.DefColType.COL_LONG, lateWt5, nSize, intBuffer,
                                                   "L_WT6In", UDBClient.DefColType.COL_LONG, inWt6, nSize, intBuffer,
                                                   "L_WT6Late", UDBClient.DefColType.COL_LONG, lateWt6, nSize, intBuffer
                                                   );
                // Each dbFetchGet fills the bound buffers with the next row and returns its
                // status. The buffers are decoded right away, but the row is added only when the
                // status is 0. Any other status ends the loop and leaves that last decode unused.
                while (nGetData == 0)
                {
                    nGetData = SocketManager.UDBClient.dbFetchGet();
                    wResult = new WorkResult();
                    wResult.uid = BitConverter.ToInt32(intUid, 0);
                    // Text columns are decoded from the start of their buffer for the length the
                    // fetch reported for that row.
                    wResult.name = Common.GetString(charName, 0, BitConverter.ToInt32(intNameLength, 0));
                    wResult.unique = Common.GetString(charUnique, 0, BitConverter.ToInt32(intUniqueLength, 0));
                    wResult.dInclude = Common.GetString(charDinclude, 0, BitConverter.ToInt32(intDincludeLength, 0));
                    wResult.dRetired = Common.GetString(charDretired, 0, BitConverter.ToInt32(intDretiredLength, 0));

                          wResult.cOffice = Common.GetString(charOfficeCode, 0, BitConverter.ToInt32(intOfficeCodeLength, 0));
                          wResult.nOffice = Common.GetString(charOfficeName, 0, BitConverter.ToInt32(intOfficeNameLength, 0));
                          wResult.cPost = Common.GetString(charPostCode, 0, BitConverter.ToInt32(intPostCodeLength, 0));
                          wResult.nPost = Common.GetString(charPostName, 0, BitConverter.ToInt32(intPostNameLength, 0));
                          wResult.cStaff = Common.GetString(charStaffCode, 0, BitConverter.ToInt32(intStaffCodeLength, 0));
                          wResult.nStaff = Common.GetString(charStaffName, 0, BitConverter.ToInt32(intStaffNameLength, 0));
                          wResult.workDate = Common.GetString(charWorkDate, 0, BitConverter.ToInt32(intWorkDateLength, 0));
                          wResult.cShift = Common.GetString(charShift, 0, BitConverter.ToInt32(intShiftLength, 0));
                          wResult.nShift = Common.GetString(charShiftName, 0, BitConverter.ToInt32(intShiftNameLength, 0));
                          // The time fields are 4-byte values read with BitConverter in the
                          // machine's byte order.
                          wResult.intime = BitConverter.ToInt32(in_time, 0);
                          wResult.outtime = BitConverter.ToInt32(out_time, 0);
                          wResult.latetime = BitConverter.ToInt32(late_time, 0);
                          wResult.lacktime = BitConverter.ToInt32(lack_time, 0);

                     wResult.wtin[0] = BitConverter.ToInt32(inWt1, 0);
                     wResult.wtlate[0] = BitConverter.ToInt32(lateWt1, 0);
                     wResult.wtin[1] = BitConverter.ToInt32(inWt2, 0);
                     wResult.wtlate[1] = BitConverter.ToInt32(lateWt2, 0);
                     wResult.wtin[2] = BitConverter.ToInt32(inWt3, 0);
                     wResult.wtlate[2] = BitConverter.ToInt32(lateWt3, 0);
                     wResult.wtin[3] = BitConverter.ToInt32(inWt4, 0);
                     wResult.wtlate[3] = BitConverter.ToInt32(lateWt4, 0);
                     wResult.wtin[4] = BitConverter.ToInt32(inWt5, 0);
                     wResult.wtlate[4] = BitConverter.ToInt32(lateWt5, 0);
                     wResult.wtin[5] = BitConverter.ToInt32(inWt6, 0);
                     wResult.wtlate[5] = BitConverter.ToInt32(lateWt6, 0);


                    if (nGetData == 0)
                    {


                        // Builds one list item per row. The first visible column becomes the item
                        // text, and each later visible column becomes a subitem. This keeps the
                        // cells in the same order as the headers made by RefreshListLayout.
                        newLine = true;
                        newLvi = null;
                        for (k = 0; k < m_cntContent; k++)
                        {
                            if (m_stUseContent[k].fOutput != 0)
                            {
                                strContent = GetContentString(m_stUseContent[k].nDefIndex, wResult);

                                if (newLine == true)
                                {
                                    newLvi = new ListViewItem(strContent);
                                    newLine = false;
                                }
                                else
                                {
                                    newLvi.SubItems.Add(strContent);
                                }
                            }
                        }
                        lsvResult.Items.Add(newLvi);
                    }
                }
                // An error status only writes a log line. The rows already listed stay in the
                // list.
                if (nGetData == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[FR:wWorkResult] Fail to get Period Result.!!!");
                }

            }
            finally
            {
                // The fetch is ended on every path, including an exception while rows are being
                // read or decoded.
                SocketManager.UDBClient.dbFetchEnd();
            }
            lblStatus.Text = string.Format("{0} : {1}", MultiLanguage.GetText(MultiLanUnique.MLU_Search_Result), lsvResult.Items.Count);

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Opens the print menu at the top-left corner of the print button.
            ctmPrint.Show(btnPrint, new Point(0, 0));
        }

        private void mnuPreview_Click(object sender, EventArgs e)
        {
            // Preview and print both use the text under the MLU_Barcode key as the document title.
            lsvResult.Preview(MultiLanguage.GetText(MultiLanUnique.MLU_Barcode));
        }

        private void mnuPageSetup_Click(object sender, EventArgs e)
        {
            lsvResult.PageSetup();
        }

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            lsvResult.Print(MultiLanguage.GetText(MultiLanUnique.MLU_Barcode));
        }

        /// <summary>
        /// Offers a timestamped CSV file name and writes the list contents through SaveTextFile.
        /// The boolean result chooses between the success message and the check-file message.
        /// Cancelling the dialog writes nothing.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Text Files (*.csv) |*.csv";
            saveFileDialog1.FileName = "OUTPUT_STATE_LATE" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".csv";

            if (saveFileDialog1.ShowDialog(this) == DialogResult.Cancel)
                return;

            if (lsvResult.SaveTextFile(saveFileDialog1.FileName))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_Msg1), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBoxEx.Show("Please, Check file.!!!");
            }
        }

        /// <summary>
        /// Hands the catalogue, the layout and the two options to the settings form. Cancel keeps
        /// the current state. After confirmation the returned layout and values replace the current
        /// ones, are saved to the registry and are applied by rebuilding the columns, which also
        /// clears any listed rows.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            SetConfigFm fm = new SetConfigFm();
            fm.m_nCntContent = m_cntContent;
            fm.m_stDefContent = m_stDefContent;

            fm.m_stUseContent = m_stUseContent;
            fm.m_nPageContent = nPageContent;
            fm.m_fSameMerge = fSameMerge;

            if (fm.ShowDialog() == DialogResult.Cancel)
                return;

            m_stUseContent = fm.m_stUseContent;
            nPageContent = fm.m_nPageContent;
            fSameMerge = fm.m_fSameMerge;

            SaveUseOutputConfig();

            RefreshListLayout();
        }

        /// <summary>
        /// Resizes every column to fit its header text, which undoes manual width changes for this
        /// session only. The stored widths in the registry are left as they are.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            lsvResult.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Turns one catalogue column of a row into display text. The stored byte index is cast to
        /// IDX, and any value outside the enum returns "error".
        /// </summary>
        private string GetContentString(byte idx, WorkResult wr)
        {
            string strContent;

            WorkUtil workUtil = new WorkUtil();
            DateTime dTime;

            IDX idx_item = (IDX)idx;
            switch (idx_item)
            {
                case IDX.STATE_LATE_ID:
                    // The UID is left-padded with zeros to the configured digit count. With
                    // uidCipher 8, the UID 42 becomes "00000042".
                    strContent = string.Format("{0}", wr.uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
                    break;
                case IDX.STATE_LATE_NAME:
                    strContent = wr.name;
                    break;
                case IDX.STATE_LATE_UNIQUE:
                    strContent = wr.unique;
                    break;
                case IDX.STATE_LATE_OFFICE:
                    strContent = wr.nOffice;
                    break;
                case IDX.STATE_LATE_POST:
                    strContent = wr.nPost;
                    break;
                case IDX.STATE_LATE_STAFF:
                    strContent = wr.nStaff;
                    break;
                case IDX.STATE_LATE_WORKDATE:
                    // Expects a work date of at least 8 characters in yyyyMMdd form and inserts
                    // dashes to give yyyy-MM-dd.
                    strContent = string.Format("{0}-{1}-{2}", wr.workDate.Substring(0, 4), wr.workDate.Substring(4, 2), wr.workDate.Substring(6, 2));
                    break;
                case IDX.STATE_LATE_WEEKOFDAY:
                    // The weekday name is looked up in SystemConfig.yoil by DayOfWeek, where
                    // Sunday is 0 and Saturday is 6.
                    dTime = new DateTime(Convert.ToInt32(wr.workDate.Substring(0, 4)), Convert.ToInt32(wr.workDate.Substring(4, 2)), Convert.ToInt32(wr.workDate.Substring(6, 2)));
                    strContent = SystemConfig.yoil[(int)dTime.DayOfWeek];
                    break;
                case IDX.STATE_LATE_SHIFT:
                    strContent = wr.nShift;
                    break;
                case IDX.STATE_LATE_INTIME:
                    strContent = workUtil.ConvDHHMMfromMinute(wr.intime);
                    break;
                case IDX.STATE_LATE_OUTTIME:
                    strContent = workUtil.ConvDHHMMfromMinute(wr.outtime);
                    break;
                case IDX.STATE_LATE_LATETIME:
                    // Late durations use ConvHHMMfromMinute with the configured minute digit
                    // setting. The in/out moments use ConvDHHMMfromMinute without it.
                    strContent = workUtil.ConvHHMMfromMinute(wr.latetime, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.STATE_LATE_WT1IN:
                    strContent = workUtil.ConvDHHMMfromMinute(wr.wtin[0]);
                    break;
                case IDX.STATE_LATE_WT1LATE:
                    strContent = workUtil.ConvHHMMfromMinute(wr.wtlate[0], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.STATE_LATE_WT2IN:
                    strContent = workUtil.ConvDHHMMfromMinute(wr.wtin[1]);
                    break;
                case IDX.STATE_LATE_WT2LATE:
                    strContent = workUtil.ConvHHMMfromMinute(wr.wtlate[1], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.STATE_LATE_WT3IN:
                    strContent = workUtil.ConvDHHMMfromMinute(wr.wtin[2]);
                    break;
                case IDX.STATE_LATE_WT3LATE:
                    strContent = workUtil.ConvHHMMfromMinute(wr.wtlate[2], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.STATE_LATE_WT4IN:
                    strContent = workUtil.ConvDHHMMfromMinute(wr.wtin[3]);
                    break;
                case IDX.STATE_LATE_WT4LATE:
                    strContent = workUtil.ConvHHMMfromMinute(wr.wtlate[3], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.STATE_LATE_WT5IN:
                    strContent = workUtil.ConvDHHMMfromMinute(wr.wtin[4]);
                    break;
                case IDX.STATE_LATE_WT5LATE:
                    strContent = workUtil.ConvHHMMfromMinute(wr.wtlate[4], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.STATE_LATE_WT6IN:
                    strContent = workUtil.ConvDHHMMfromMinute(wr.wtin[5]);
                    break;
                case IDX.STATE_LATE_WT6LATE:
                    strContent = workUtil.ConvHHMMfromMinute(wr.wtlate[5], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                default:
                    strContent = "error";
                    break;
            }
            return strContent;
        }
        /// <summary>
        /// Writes the layout in the 6-character-per-column format that LoadUseOutputConfig parses.
        /// For example, nDefIndex 12, flag 0 and width 80 format as "120080". Each of the three
        /// registry keys is created if it is missing and then closed after its value is set.
        /// </summary>
        private void SaveUseOutputConfig()
        {
            string strContent = "";
            string strBuffer;
            int i;

            for (i = 0; i < m_cntContent; i++)
            {
                // The zero-padded formats keep every entry at a fixed width. The loaded string
                // then has exactly 6 × m_cntContent characters, as long as the index stays below
                // 100, the flag below 10 and the width below 1000.
                strBuffer = string.Format("{0:00}{1:0}{2:000}", m_stUseContent[i].nDefIndex, m_stUseContent[i].fOutput, m_stUseContent[i].nColSize);
                strContent += strBuffer;
            }

            RegistryKey reg;
            reg = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\RalbeTor\Remote Manager\Column Width");
            if (reg != null)
            {
                reg.SetValue("COutputStateLackDlg", strContent);
                reg.Close();
            }

            // The page content and same-merge values are stored as plain decimal text under their
            // own keys, and LoadUseOutputConfig parses them back with int.Parse.
            strContent = string.Format("{0}", nPageContent);
            reg = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\RalbeTor\Remote Manager\PageContent");
            if (reg != null)
            {
                reg.SetValue("COutputStateLackDlg", strContent);
                reg.Close();
            }

            strContent = string.Format("{0}", fSameMerge);
            reg = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\RalbeTor\Remote Manager\SameMerge Option");
            if (reg != null)
            {
                reg.SetValue("COutputStateLackDlg", strContent);
                reg.Close();
            }
        }
    }
}
