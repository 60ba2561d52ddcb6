namespace SmartAutoUpdater {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class RManager {
        
        private GeneralConfig generalField;
        
        private ConnectionConfig connectionField;
        
        private PicturePopupConfig picturePopupField;
        
        private AlarmPopupConfig alarmPopupField;
        
        private CardSerialFormatConfig cardSerialFormatField;
        
        private WorkLastProcConfig workLastProcField;
        
        private AutoUpdateConfig autoUpdateField;
        
        private OtherConfig otherField;
        
        public GeneralConfig General {
            get {
                return this.generalField;
            }
            set {
                this.generalField = value;
            }
        }
        
        public ConnectionConfig Connection {
            get {
                return this.connectionField;
            }
            set {
                this.connectionField = value;
            }
        }
        
        public PicturePopupConfig PicturePopup {
            get {
                return this.picturePopupField;
            }
            set {
                this.picturePopupField = value;
            }
        }
        
        public AlarmPopupConfig AlarmPopup {
            get {
                return this.alarmPopupField;
            }
            set {
                this.alarmPopupField = value;
            }
        }
        
        public CardSerialFormatConfig CardSerialFormat {
            get {
                return this.cardSerialFormatField;
            }
            set {
                this.cardSerialFormatField = value;
            }
        }
        
        public WorkLastProcConfig WorkLastProc {
            get {
                return this.workLastProcField;
            }
            set {
                this.workLastProcField = value;
            }
        }
        
        public AutoUpdateConfig AutoUpdate {
            get {
                return this.autoUpdateField;
            }
            set {
                this.autoUpdateField = value;
            }
        }
        
        public OtherConfig Other {
            get {
                return this.otherField;
            }
            set {
                this.otherField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GeneralConfig {
        
        private int languageField;
        
        private string fontNameField;
        
        private float fontSizeField;
        
        private string fontColorField;
        
        private bool fontBoldField;
        
        private int doorRemoteCtrolField;
        
        private int monitorLstMaxCntField;
        
        private int searchLstMaxCntField;
        
        private bool clientMonitorField;
        
        private bool terminalMonitorField;
        
        private bool mapDisplayNameField;
        
        private int initMonitorLstViewCntField;
        
        private string encodingField;
        
        private int autoUpdateField;
        
        private int captureQulityField;
        
        private int faceRegTerminalField;
        
        private int fpRegTerminalField;
        
        private string authFailListColorField;
        
        private string noAuthUserListColorField;
        
        private string mainLogoPathField;
        
        private string logLevelField;
        
        public int Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        public string FontName {
            get {
                return this.fontNameField;
            }
            set {
                this.fontNameField = value;
            }
        }
        
        public float FontSize {
            get {
                return this.fontSizeField;
            }
            set {
                this.fontSizeField = value;
            }
        }
        
        public string FontColor {
            get {
                return this.fontColorField;
            }
            set {
                this.fontColorField = value;
            }
        }
        
        public bool FontBold {
            get {
                return this.fontBoldField;
            }
            set {
                this.fontBoldField = value;
            }
        }
        
        public int DoorRemoteCtrol {
            get {
                return this.doorRemoteCtrolField;
            }
            set {
                this.doorRemoteCtrolField = value;
            }
        }
        
        public int MonitorLstMaxCnt {
            get {
                return this.monitorLstMaxCntField;
            }
            set {
                this.monitorLstMaxCntField = value;
            }
        }
        
        public int SearchLstMaxCnt {
            get {
                return this.searchLstMaxCntField;
            }
            set {
                this.searchLstMaxCntField = value;
            }
        }
        
        public bool ClientMonitor {
            get {
                return this.clientMonitorField;
            }
            set {
                this.clientMonitorField = value;
            }
        }
        
        public bool TerminalMonitor {
            get {
                return this.terminalMonitorField;
            }
            set {
                this.terminalMonitorField = value;
            }
        }
        
        public bool MapDisplayName {
            get {
                return this.mapDisplayNameField;
            }
            set {
                this.mapDisplayNameField = value;
            }
        }
        
        public int InitMonitorLstViewCnt {
            get {
                return this.initMonitorLstViewCntField;
            }
            set {
                this.initMonitorLstViewCntField = value;
            }
        }
        
        public string Encoding {
            get {
                return this.encodingField;
            }
            set {
                this.encodingField = value;
            }
        }
        
        public int AutoUpdate {
            get {
                return this.autoUpdateField;
            }
            set {
                this.autoUpdateField = value;
            }
        }
        
        public int CaptureQulity {
            get {
                return this.captureQulityField;
            }
            set {
                this.captureQulityField = value;
            }
        }
        
        public int FaceRegTerminal {
            get {
                return this.faceRegTerminalField;
            }
            set {
                this.faceRegTerminalField = value;
            }
        }
        
        public int FPRegTerminal {
            get {
                return this.fpRegTerminalField;
            }
            set {
                this.fpRegTerminalField = value;
            }
        }
        
        public string AuthFailListColor {
            get {
                return this.authFailListColorField;
            }
            set {
                this.authFailListColorField = value;
            }
        }
        
        public string NoAuthUserListColor {
            get {
                return this.noAuthUserListColorField;
            }
            set {
                this.noAuthUserListColorField = value;
            }
        }
        
        public string MainLogoPath {
            get {
                return this.mainLogoPathField;
            }
            set {
                this.mainLogoPathField = value;
            }
        }
        
        public string LogLevel {
            get {
                return this.logLevelField;
            }
            set {
                this.logLevelField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WorkLastProcConfig {
        
        private string lastProcResultDateField;
        
        private string lastProcSummDateField;
        
        private int lastProcSummWeekField;
        
        private string lastTransDateField;
        
        public string LastProcResultDate {
            get {
                return this.lastProcResultDateField;
            }
            set {
                this.lastProcResultDateField = value;
            }
        }
        
        public string LastProcSummDate {
            get {
                return this.lastProcSummDateField;
            }
            set {
                this.lastProcSummDateField = value;
            }
        }
        
        public int LastProcSummWeek {
            get {
                return this.lastProcSummWeekField;
            }
            set {
                this.lastProcSummWeekField = value;
            }
        }
        
        public string LastTransDate {
            get {
                return this.lastTransDateField;
            }
            set {
                this.lastTransDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CardSerialFormatConfig {
        
        private byte totalSerialByteNumField;
        
        private byte byteIndex_0Field;
        
        private byte byteIndex_1Field;
        
        private byte byteIndex_2Field;
        
        private byte byteIndex_3Field;
        
        private byte byteIndex_4Field;
        
        private byte byteIndex_5Field;
        
        private byte byteIndex_6Field;
        
        private byte byteIndex_7Field;
        
        public byte TotalSerialByteNum {
            get {
                return this.totalSerialByteNumField;
            }
            set {
                this.totalSerialByteNumField = value;
            }
        }
        
        public byte ByteIndex_0 {
            get {
                return this.byteIndex_0Field;
            }
            set {
                this.byteIndex_0Field = value;
            }
        }
        
        public byte ByteIndex_1 {
            get {
                return this.byteIndex_1Field;
            }
            set {
                this.byteIndex_1Field = value;
            }
        }
        
        public byte ByteIndex_2 {
            get {
                return this.byteIndex_2Field;
            }
            set {
                this.byteIndex_2Field = value;
            }
        }
        
        public byte ByteIndex_3 {
            get {
                return this.byteIndex_3Field;
            }
            set {
                this.byteIndex_3Field = value;
            }
        }
        
        public byte ByteIndex_4 {
            get {
                return this.byteIndex_4Field;
            }
            set {
                this.byteIndex_4Field = value;
            }
        }
        
        public byte ByteIndex_5 {
            get {
                return this.byteIndex_5Field;
            }
            set {
                this.byteIndex_5Field = value;
            }
        }
        
        public byte ByteIndex_6 {
            get {
                return this.byteIndex_6Field;
            }
            set {
                this.byteIndex_6Field = value;
            }
        }
        
        public byte ByteIndex_7 {
            get {
                return this.byteIndex_7Field;
            }
            set {
                this.byteIndex_7Field = value;
            }
        }
        
        public byte[] GetByteIndex()
        {
            byte[] byteIndex = new byte[8];
            byteIndex[0] = this.ByteIndex_0;
            byteIndex[1] = this.ByteIndex_1;
            byteIndex[2] = this.ByteIndex_2;
            byteIndex[3] = this.ByteIndex_3;
            byteIndex[4] = this.ByteIndex_4;
            byteIndex[5] = this.ByteIndex_5;
            byteIndex[6] = this.ByteIndex_6;
            byteIndex[7] = this.ByteIndex_7;

            return byteIndex;
        }
}
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AlarmPopupConfig {
        
        private int popupMaxField;
        
        private int popupSizeField;
        
        private int popupTimeField;
        
        private int soundTypeField;
        
        private string soundFileField;
        
        private bool disconnectField;
        
        private bool matchingFailField;
        
        private bool coverOpenField;
        
        private bool doorPickField;
        
        private bool notCloseField;
        
        private bool lockErrorField;
        
        private bool blacklistField;
        
        private bool duressFingerField;
        
        public int PopupMax {
            get {
                return this.popupMaxField;
            }
            set {
                this.popupMaxField = value;
            }
        }
        
        public int PopupSize {
            get {
                return this.popupSizeField;
            }
            set {
                this.popupSizeField = value;
            }
        }
        
        public int PopupTime {
            get {
                return this.popupTimeField;
            }
            set {
                this.popupTimeField = value;
            }
        }
        
        public int SoundType {
            get {
                return this.soundTypeField;
            }
            set {
                this.soundTypeField = value;
            }
        }
        
        public string SoundFile {
            get {
                return this.soundFileField;
            }
            set {
                this.soundFileField = value;
            }
        }
        
        public bool Disconnect {
            get {
                return this.disconnectField;
            }
            set {
                this.disconnectField = value;
            }
        }
        
        public bool MatchingFail {
            get {
                return this.matchingFailField;
            }
            set {
                this.matchingFailField = value;
            }
        }
        
        public bool CoverOpen {
            get {
                return this.coverOpenField;
            }
            set {
                this.coverOpenField = value;
            }
        }
        
        public bool DoorPick {
            get {
                return this.doorPickField;
            }
            set {
                this.doorPickField = value;
            }
        }
        
        public bool NotClose {
            get {
                return this.notCloseField;
            }
            set {
                this.notCloseField = value;
            }
        }
        
        public bool LockError {
            get {
                return this.lockErrorField;
            }
            set {
                this.lockErrorField = value;
            }
        }
        
        public bool Blacklist {
            get {
                return this.blacklistField;
            }
            set {
                this.blacklistField = value;
            }
        }
        
        public bool DuressFinger {
            get {
                return this.duressFingerField;
            }
            set {
                this.duressFingerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PicturePopupConfig {
        
        private int maxPopupField;
        
        private int closeTimeField;
        
        private int popupSizeField;
        
        private bool regPictureMainField;
        
        private bool topMostField;
        
        private bool autoPostionField;
        
        private int posXField;
        
        private int posYField;
        
        private string terminalListField;
        
        private bool onlySuccessField;
        
        public int MaxPopup {
            get {
                return this.maxPopupField;
            }
            set {
                this.maxPopupField = value;
            }
        }
        
        public int CloseTime {
            get {
                return this.closeTimeField;
            }
            set {
                this.closeTimeField = value;
            }
        }
        
        public int PopupSize {
            get {
                return this.popupSizeField;
            }
            set {
                this.popupSizeField = value;
            }
        }
        
        public bool RegPictureMain {
            get {
                return this.regPictureMainField;
            }
            set {
                this.regPictureMainField = value;
            }
        }
        
        public bool TopMost {
            get {
                return this.topMostField;
            }
            set {
                this.topMostField = value;
            }
        }
        
        public bool AutoPostion {
            get {
                return this.autoPostionField;
            }
            set {
                this.autoPostionField = value;
            }
        }
        
        public int PosX {
            get {
                return this.posXField;
            }
            set {
                this.posXField = value;
            }
        }
        
        public int PosY {
            get {
                return this.posYField;
            }
            set {
                this.posYField = value;
            }
        }
        
        public string TerminalList {
            get {
                return this.terminalListField;
            }
            set {
                this.terminalListField = value;
            }
        }
        
        public bool OnlySuccess {
            get {
                return this.onlySuccessField;
            }
            set {
                this.onlySuccessField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConnectionConfig {
        
        private string dravaLix_ServerIPField;
        
        private int dravaLix_ServerPortField;
        
        private UDBAccount uDBAccountField;
        
        private string uDBServerIPField;
        
        private int uDBServerPortField;
        
        private int serviceManagerPortField;
        
        [System.Xml.Serialization.XmlElementAttribute("UDBAccount", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public UDBAccount UdbAccount {
            get {
                return this.uDBAccountField;
            }
            set {
                this.uDBAccountField = value;
            }
        }
        
        public string UDBServerIP {
            get {
                return this.uDBServerIPField;
            }
            set {
                this.uDBServerIPField = value;
            }
        }
        
        public int UDBServerPort {
            get {
                return this.uDBServerPortField;
            }
            set {
                this.uDBServerPortField = value;
            }
        }
        
        public string DRAVALIX_ServerIP {
            get {
                return this.dravaLix_ServerIPField;
            }
            set {
                this.dravaLix_ServerIPField = value;
            }
        }
        
        public int ServiceManagerPort {
            get {
                return this.serviceManagerPortField;
            }
            set {
                this.serviceManagerPortField = value;
            }
        }
        
        public int DRAVALIX_ServerPort {
            get {
                return this.dravaLix_ServerPortField;
            }
            set {
                this.dravaLix_ServerPortField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class UDBAccount {
        
        private bool isEncryptField;
        
        private string odbcNameField;
        
        private string uDBAccIdField;
        
        private string uDBAccPwdField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsEncrypt {
            get {
                return this.isEncryptField;
            }
            set {
                this.isEncryptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OdbcName {
            get {
                return this.odbcNameField;
            }
            set {
                this.odbcNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UDBAccId {
            get {
                return this.uDBAccIdField;
            }
            set {
                this.uDBAccIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UDBAccPwd {
            get {
                return this.uDBAccPwdField;
            }
            set {
                this.uDBAccPwdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AutoUpdateConfig {
        
        private string updateAddressField;
        
        private string updateListField;

        private string afterExeFileField;

        public string UpdateAddress {
            get {
                return this.updateAddressField;
            }
            set {
                this.updateAddressField = value;
            }
        }
        
        public string UpdateList {
            get {
                return this.updateListField;
            }
            set {
                this.updateListField = value;
            }
        }

        public string AfterExeFile {
            get {
                return this.afterExeFileField;
            }
            set {
                this.afterExeFileField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OtherConfig {
        
        private bool net2UsedField;
        
        private string net2UserIdField;
        
        private string net2UserPwField;

        private string net2IPAddressField;

        private int net2PortField;

        public bool Net2Used {
            get {
                return this.net2UsedField;
            }
            set {
                this.net2UsedField = value;
            }
        }

        public string Net2IpAddress {
            get {
                return this.net2IPAddressField;
            }
            set {
                this.net2IPAddressField = value;
            }
        }

        public int Net2Port {
            get {
                return this.net2PortField;
            }
            set {
                this.net2PortField = value;
            }
        }
        
        public string Net2UserID {
            get {
                return this.net2UserIdField;
            }
            set {
                this.net2UserIdField = value;
            }
        }
        
        public string Net2UserPw {
            get {
                return this.net2UserPwField;
            }
            set {
                this.net2UserPwField = value;
            }
        }
    }
}
