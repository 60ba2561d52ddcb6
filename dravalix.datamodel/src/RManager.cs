namespace dravalix.datamodel{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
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
        
        private FingerPrintConfig fingerPrintField;
        
        private AutoUpdateConfig autoUpdateField;
        
        /// <remarks/>
        public GeneralConfig General {
            get {
                return this.generalField;
            }
            set {
                this.generalField = value;
            }
        }
        
        /// <remarks/>
        public ConnectionConfig Connection {
            get {
                return this.connectionField;
            }
            set {
                this.connectionField = value;
            }
        }
        
        /// <remarks/>
        public PicturePopupConfig PicturePopup {
            get {
                return this.picturePopupField;
            }
            set {
                this.picturePopupField = value;
            }
        }
        
        /// <remarks/>
        public AlarmPopupConfig AlarmPopup {
            get {
                return this.alarmPopupField;
            }
            set {
                this.alarmPopupField = value;
            }
        }
        
        /// <remarks/>
        public CardSerialFormatConfig CardSerialFormat {
            get {
                return this.cardSerialFormatField;
            }
            set {
                this.cardSerialFormatField = value;
            }
        }
        
        /// <remarks/>
        public WorkLastProcConfig WorkLastProc {
            get {
                return this.workLastProcField;
            }
            set {
                this.workLastProcField = value;
            }
        }
        
        /// <remarks/>
        public AutoUpdateConfig AutoUpdate {
            get {
                return this.autoUpdateField;
            }
            set {
                this.autoUpdateField = value;
            }
        }
        private OtherConfig otherField;
        public OtherConfig Other
        {
            get
            {
                return this.otherField;
            }
            set
            {
                this.otherField = value;
            }
        }
    }
}
