/*
 * Edits in-memory settings for eight programmable outputs and four MCP inputs, held in two public
 * arrays that the caller fills and reads back. InitData fills every combo box, and it must run
 * before UpdateTab because the selection handlers use each stored type byte directly as an index
 * into the type lists. Choosing an output or input number loads that slot's type, time and
 * parameter into the editors. Its Apply button parses the edited text and writes the values back
 * into the same slot. Nothing here sends data anywhere; only the arrays change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using dravalix.controls;
using dravalix.common;
using dravalix.socket;
using dravalix.datamodel;

namespace dravalix.presentation.view.terminal
{
    public partial class ucTerminalMCPOption_InOut : UserControl, IBasicStyle
    {
        #region 멤버변수

        //출력 인덱스
        private int m_outputIndex = 0;
        /// <summary>
        /// Input slot shown by the input editors and written by btnInApply. Like m_outputIndex, it
        /// changes only in the selection handlers.
        /// </summary>
        private int m_inputIndex = 0;

        #endregion

        #region 생성자
        /// <summary>
        /// The output number shown in cbbOutput is the array index plus one, so choosing "3" edits
        /// m_pgmOutputs[2]. Inputs follow the same rule over four entries.
        /// </summary>
        public MCP_Output[] m_pgmOutputs = new MCP_Output[8];
        public MCP_Input[] m_pgmInputs = new MCP_Input[4];

        /// <summary>
        /// 생성자
        /// </summary>
        public ucTerminalMCPOption_InOut()
        {
            InitializeComponent();

            //초기
            m_outputIndex = 0;
            m_inputIndex = 0;


        }
        #endregion

        #region 인터페이스 메소드

        /// <summary>
        /// Replaces the designer placeholder texts with localized strings. Both Apply buttons share
        /// one key, and both type labels use the event key.
        /// </summary>
        public void InitControlText()
        {
            btnOutApply.Text = MultiLanguage.GetText(MultiLanUnique.LAN_M02_APPLY);

            grbOutput.GroupTitle = MultiLanguage.GetText(MultiLanUnique.LAN_U09_OUTPUT);
            lblOutput.Text = MultiLanguage.GetText(MultiLanUnique.LAN_U09_OUTPUT);
            lblOutType.Text = MultiLanguage.GetText(MultiLanUnique.LAN_EVENT);
            lblOutTime.Text = MultiLanguage.GetText(MultiLanUnique.LAN_EVT_TIME);
            lblOutParam.Text = MultiLanguage.GetText(MultiLanUnique.LAN_U09_PARAM);
            chkOutInverted.Text = MultiLanguage.GetText(MultiLanUnique.LAN_U09_INVERTED_OUTPUT);


            btnInApply.Text = MultiLanguage.GetText(MultiLanUnique.LAN_M02_APPLY);

            grbInput.GroupTitle = MultiLanguage.GetText(MultiLanUnique.LAN_U09_MCP_INPUT);
            lblInput.Text = MultiLanguage.GetText(MultiLanUnique.LAN_U09_MCP_INPUT);
            lblInType.Text = MultiLanguage.GetText(MultiLanUnique.LAN_EVENT);
            lblInTime.Text = MultiLanguage.GetText(MultiLanUnique.LAN_EVT_TIME);
            lblInParam.Text = MultiLanguage.GetText(MultiLanUnique.LAN_U09_PARAM);
        }

        public void InitFont(System.Drawing.Font font)
        {

        }



        /// <summary>
        /// The number lists are not cleared before filling, unlike the two type lists.
        /// </summary>
        public void InitData()
        {

            for (int i = 1; i <= 8; i++)
            {
                cbbOutput.Items.Add(i.ToString());
            }
            cbbOutput.SelectedIndex = 0;


            for (int i = 1; i <= 4; i++)
            {
                cbbInput.Items.Add(i.ToString());
            }
            cbbInput.SelectedIndex = 0;
            //Output type
            cbbOutType.Items.Clear();
            // An item's position is the type byte that Apply stores and that the handler uses as
            // SelectedIndex on load. Reordering these lists changes the meaning of stored values,
            // and a stored type above 10 (or above 6 for inputs) has no matching item.
            cbbOutType.Items.Add("UNUSED");				// @Output, type 0
            cbbOutType.Items.Add("AUTHORIZED");			// @Output, type 1
            cbbOutType.Items.Add("UNAUTHORIZED");	// @Output, type 2
            cbbOutType.Items.Add("SCHEDULE");			// @Output, type 3
            cbbOutType.Items.Add("ALARM");				// @Output, type 4
            cbbOutType.Items.Add("TROUBLE");			// @Output, type 5
            cbbOutType.Items.Add("ARM STATUS");		// @Output, type 6
            cbbOutType.Items.Add("FIRE");				// @Output, type 7
            cbbOutType.Items.Add("SILENT");				// @Output, type 8
            cbbOutType.Items.Add("OPEN TOO LONG");// @Output, type 9
            cbbOutType.Items.Add("FORCED");			// @Output, type 10
            cbbOutType.SelectedIndex = 0;

            //Input type
            cbbInType.Items.Clear();
            cbbInType.Items.Add("NOT USED");		// @Input, type 0
            cbbInType.Items.Add("EXIT BUTTON NC");	// @Input, type 1
            cbbInType.Items.Add("EXIT BUTTON NO");	// @Input, type 2
            cbbInType.Items.Add("FIRE NC");		//	@Input, type 3
            cbbInType.Items.Add("FIRE NO");		//	@Input, type 4
            cbbInType.Items.Add("SECURITY NC");	// @Input, type 5
            cbbInType.Items.Add("SECURITY NO");	// @Input, type 6
            cbbInType.SelectedIndex = 0;

            //TIME 설정문자열 최대입력길이
            txtOutTime.MaxLength = 3;

            //PARAM 설정문자열 최대입력길이
            txtOutParam.MaxLength = 3;

            // A three-character limit still admits 256 to 999. TryParse in the Apply handlers
            // rejects those values.
            txtInTime.MaxLength = 3;
            txtInParam.MaxLength = 3;
        }

        public void Destroy()
        {
        }
        #endregion

        #region 공개 메소드

        /// <summary>
        /// Re-runs both selection handlers so the editors reload the current slots from the arrays,
        /// for example after the caller has replaced their contents.
        /// </summary>
        public void UpdateTab()
        {
            cbbOutput_SelectedIndexChanged(this, new EventArgs());
            cbbInput_SelectedIndexChanged(this, new EventArgs());
        }

        #endregion

        #region 이벤트 및 핸들러

        private void cbbOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_outputIndex = cbbOutput.SelectedIndex;

            cbbOutType.SelectedIndex = m_pgmOutputs[m_outputIndex].type;
            txtOutTime.Text = m_pgmOutputs[m_outputIndex].time.ToString();
            txtOutParam.Text = m_pgmOutputs[m_outputIndex].param1.ToString();
            // Any nonzero param2 shows as checked. Apply writes back only 0 or 1, so a stored 5
            // becomes 1 once the slot is applied.
            chkOutInverted.Checked = m_pgmOutputs[m_outputIndex].param2 == 0 ? false : true;

        }

        /// <summary>
        /// Writes the edited output settings into slot m_outputIndex. The type is the combo box
        /// position cast to a byte.
        /// </summary>
        private void btnOutApply_Click(object sender, EventArgs e)
        {
            // Nothing is stored for an empty box, non-digit text, or a value over 255
            // (e.g. "300", which MaxLength 3 still allows).
            byte outTime, outParam;
            if (!byte.TryParse(txtOutTime.Text, out outTime) || !byte.TryParse(txtOutParam.Text, out outParam))
                return;
            m_pgmOutputs[m_outputIndex].type = (byte)cbbOutType.SelectedIndex;
            m_pgmOutputs[m_outputIndex].time = outTime;
            m_pgmOutputs[m_outputIndex].param1 = outParam;
            m_pgmOutputs[m_outputIndex].param2 = chkOutInverted.Checked == true ? (byte)1 : (byte)0;
        }

        private void cbbInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_inputIndex = cbbInput.SelectedIndex;

            cbbInType.SelectedIndex = m_pgmInputs[m_inputIndex].type;
            txtInTime.Text = m_pgmInputs[m_inputIndex].time.ToString();
            txtInParam.Text = m_pgmInputs[m_inputIndex].option.ToString();
        }

        /// <summary>
        /// Mirrors the output Apply: both fields must parse as 0 to 255, otherwise nothing is
        /// stored, not even the type. The parameter text goes to option, and inputs have no
        /// inverted flag.
        /// </summary>
        private void btnInApply_Click(object sender, EventArgs e)
        {
            byte inTime, inParam;
            if (!byte.TryParse(txtInTime.Text, out inTime) || !byte.TryParse(txtInParam.Text, out inParam))
                return;
            m_pgmInputs[m_inputIndex].type = (byte)cbbInType.SelectedIndex;
            m_pgmInputs[m_inputIndex].time = inTime;
            m_pgmInputs[m_inputIndex].option = inParam;
        }

        #endregion










    }
}
