/*
 * Edits a user's VOIP settings held in VoipInfo. On Load, GetVoipData copies VoipInfo into the
 * controls and applies the enable state of the Use checkbox. Apply runs SaveVoipData, which copies
 * the controls back into VoipInfo, raises onUpdate with it and then closes the form, while Cancel
 * just closes. InitControlText sets the localized texts and hides every SIP address and ring count
 * control and the second login box. That leaves the first login box visible under a login ID
 * caption.
 */
using System;
using System.Windows.Forms;

using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view.employee
{
    //사용자에 대한 현장 단말기 VOIP 설정 및 권한 설정

    public partial class InfoUserVoipFm : BasicStyle3Fm
    {
        /// <summary>
        /// The caller sets this before showing the form to load existing values; SaveVoipData
        /// writes into the same object, creating one only when it is null.
        /// </summary>
        public UserVoipInfo VoipInfo { get; set; }

        //델리게이트 정의
        public delegate void UpdateDelegate(UserVoipInfo voip);
        //델리게이트 이벤트 선언
        public event UpdateDelegate onUpdate;


        public InfoUserVoipFm()
        {
            InitializeComponent();
        }

        #region Form Events

        private void InfoUserVoipFm_Load(object sender, EventArgs e)
        {
            GetVoipData();
        }

        public override void InitControlText()
        {
            base.InitControlText();
            this.Text = MultiLanguage.GetText(MultiLanUnique.DISALBE_RESISTUSER_VOIP);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.CONFIGURATION_USER_VOIP);
            chkUsed.Text = MultiLanguage.GetText(MultiLanUnique.USED); 
            btnApply.Text = MultiLanguage.GetText(MultiLanUnique.APPLY_BUTTON);
            btnCancel.Text = MultiLanguage.GetText(MultiLanUnique.CANCEL_BUTTON);
            grbPermission.Text = MultiLanguage.GetText(MultiLanUnique.ACCESS_RIGHTS);
            chkDoorOpen.Text = MultiLanguage.GetText(MultiLanUnique.USE_OF_DOOR_OPEN);
            chkAutoAnswer.Text = MultiLanguage.GetText(MultiLanUnique.USE_OF_AUTO_ANSWER);
            grbSipAddr1.Text = MultiLanguage.GetText(MultiLanUnique.SIP_ADDRESS_01);
            grbSIpAddr2.Text = MultiLanguage.GetText(MultiLanUnique.SIP_ADDRESS_02);
            lblRingCount1.Text = MultiLanguage.GetText(MultiLanUnique.RING_COUNT);
            lblRingCount2.Text = MultiLanguage.GetText(MultiLanUnique.RING_COUNT);

            cbbSIpAddr1.Items.Add("sip.voip-server.example:9060");
            cbbSIpAddr2.Items.Add("sip.voip-server.example:9060");

            // Hidden controls are still filled by GetVoipData and read back by SaveVoipData, so
            // their VoipInfo values go through Apply as well.
            grbSIpAddr2.Hide();
            txtLoginId2.Hide();
            cbbSIpAddr2.Hide();
            lblRingCount2.Hide();
            nudRingCount2.Hide();
            nudRingCount1.Hide();
            cbbSIpAddr1.Hide();
            lblRingCount1.Hide();
            // Overrides the SIP Address1 caption set above, so this assignment must stay after it
            // for the group to read as login ID.
            grbSipAddr1.Text = MultiLanguage.GetText(MultiLanUnique.LOGIN_ID);

        }

        public override void InitFont()
        {
            base.InitFont();
        }

        /// <summary>
        /// Disabling a group box disables its children, but their values are kept and are still
        /// saved by SaveVoipData.
        /// </summary>
        private void chkUsed_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUsed.Checked)
            {
                grbPermission.Enabled = true;
                grbSipAddr1.Enabled = true;
                grbSIpAddr2.Enabled = true;
                
            }
            else
            {     
                grbPermission.Enabled = false;
                grbSipAddr1.Enabled = false;
                grbSIpAddr2.Enabled = false;
            }
        }

        #endregion

        #region Functions
        /// <summary>
        /// Voip 정보 장치
        /// </summary>
        private void GetVoipData()
        {
            if (VoipInfo != null)
            {
                // Any nonzero value checks the box, e.g. 2, and SaveVoipData writes it back as 1;
                // a zero leaves the box as it was, which is unchecked from the designer on the
                // first load.
                if (VoipInfo.Voipused != 0) chkUsed.Checked = true;
                if (VoipInfo.Dooropen != 0) chkDoorOpen.Checked = true;
                if (VoipInfo.Autoanswer != 0) chkAutoAnswer.Checked = true;
                txtLoginID1.Text = VoipInfo.Loginid1;
                txtLoginId2.Text = VoipInfo.Loginid2;
                cbbSIpAddr1.Text = VoipInfo.Sipaddr1;
                cbbSIpAddr2.Text = VoipInfo.Sipaddr2;
                // NumericUpDown throws ArgumentOutOfRangeException when the stored count is
                // outside its range of 0 to 255.
                nudRingCount1.Value = VoipInfo.Ringcount1;
                nudRingCount2.Value = VoipInfo.Ringcount2;
            }
            else
            {
                chkUsed.Checked = false;
            }

            // Called directly so the group boxes follow the loaded state whether or not setting
            // Checked raised CheckedChanged.
            this.chkUsed_CheckedChanged(this, new EventArgs());
        }

        private void SaveVoipData()
        {
            if (VoipInfo == null)
                VoipInfo = new UserVoipInfo();
            VoipInfo.Voipused = chkUsed.Checked?1:0;
            VoipInfo.Dooropen = chkDoorOpen.Checked?1:0;
            VoipInfo.Autoanswer = chkAutoAnswer.Checked?1:0;
            VoipInfo.Loginid1 = txtLoginID1.Text;
            VoipInfo.Loginid2 = txtLoginId2.Text;
            VoipInfo.Sipaddr1 = cbbSIpAddr1.Text;
            VoipInfo.Sipaddr2 = cbbSIpAddr2.Text;
            // Fixed values, not taken from any control.
            VoipInfo.EnableMeta1 = 1;
            VoipInfo.EnableMeta2 = 2;
            // The controls hold 0 to 255, so the cast always fits an int.
            VoipInfo.Ringcount1 = (int)nudRingCount1.Value;
            VoipInfo.Ringcount2 = (int)nudRingCount2.Value;

            // Subscribers receive the same VoipInfo instance this form holds.
            if ( onUpdate != null )
            {
                onUpdate(VoipInfo);
            }
        }

        private void CheckID(int nType, string sID)
        {
            Uri _uri = new Uri("http://server:8080/func2/SubFunc2?query=somevalue");

            var authority = _uri.Authority;         // server:8080
            var path_and_query = _uri.PathAndQuery; // /func2/SubFunc2?query=somevalue
            var segments = _uri.Segments;           // 0=/, 1=func2/, 2=SubFunc2
            var query = _uri.Query;                 // ?query=somevalue
        }
        #endregion

        /// <summary>
        /// onUpdate handlers run before the form closes.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            SaveVoipData();
            this.Close();
        }

        /// <summary>
        /// Closes without calling SaveVoipData, so VoipInfo is left untouched and onUpdate is not
        /// raised.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
