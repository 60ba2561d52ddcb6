/*
 * Typed sections of the remote settings file for XML serialization. Each section class derives
 * from its base-library counterpart, adds the properties only this program reads, and takes a
 * distinct XmlType name so it does not clash with the base type's name. ACUAlarmConfig holds 28
 * alarm-class switches and converts them to and from one integer. Flags fixes the bit order that
 * GetValue reads, and SetBits repeats that order line by line, so the two must always change
 * together. UpdateList is the root of an update list document and holds its entries as repeated
 * Contents elements.
 */
using System.Xml.Serialization;

namespace dravalix.datamodel
{
    // The sections of RManager.xml (RManager.cs). Their members stand once, in
    // SmartAutoUpdater's RManager.cs; the program's own classes below take them over and add what
    // only the program reads. Each carries its own XML type name, because the serializer refuses
    // two types of one name; the file's element names come from the properties and do not change.

    [XmlType("RemoteGeneralConfig")]
    public class GeneralConfig : SmartAutoUpdater.GeneralConfig
    {
        public bool MenuCollapsed { get; set; }
        public bool SystemSyncMonitor { get; set; }
    }

    [XmlType("RemoteConnectionConfig")]
    public class ConnectionConfig : SmartAutoUpdater.ConnectionConfig
    {
        /// <summary>
        /// 1 when the main server is found through the DDNS number instead of its address.
        /// </summary>
        public int DRAVALIX_UseDDNS { get; set; }
        public string DRAVALIX_DDNSnumber { get; set; }
    }

    [XmlType("RemotePicturePopupConfig")]
    public class PicturePopupConfig : SmartAutoUpdater.PicturePopupConfig
    {
    }

    [XmlType("RemoteAlarmPopupConfig")]
    public class AlarmPopupConfig : SmartAutoUpdater.AlarmPopupConfig
    {
        /// <summary>
        /// Serialized as an ACUAlarm element with one child element per flag. If a loaded file has
        /// no such element, the instance made by the constructor stays in place with every flag
        /// false.
        /// </summary>
        public ACUAlarmConfig ACUAlarm { get; set; }

        public AlarmPopupConfig()
        {
            // XmlSerializer creates the section through this parameterless constructor before it
            // reads any elements. This makes ACUAlarm non-null after loading a file that lacks the
            // element.
            ACUAlarm = new ACUAlarmConfig();
        }
    }

    [XmlType("RemoteCardSerialFormatConfig")]
    public class CardSerialFormatConfig : SmartAutoUpdater.CardSerialFormatConfig
    {
    }

    [XmlType("RemoteWorkLastProcConfig")]
    public class WorkLastProcConfig : SmartAutoUpdater.WorkLastProcConfig
    {
    }

    [XmlType("RemoteAutoUpdateConfig")]
    public class AutoUpdateConfig : SmartAutoUpdater.AutoUpdateConfig
    {
    }

    [XmlType("RemoteOtherConfig")]
    public class OtherConfig : SmartAutoUpdater.OtherConfig
    {
        /// <summary>
        /// No constructor creates these two objects, so after loading a file without their elements
        /// both properties stay null.
        /// </summary>
        public PaxtonConfig Paxton { get; set; }
        public AvigilonConfig Avigilon { get; set; }
    }

    //Paxton Net2 access server link
    public class PaxtonConfig
    {
        public bool Used { get; set; }
        public string IpAddress { get; set; }
        public int Port { get; set; }
        public string UserID { get; set; }
        public string UserPw { get; set; }
    }

    //Avigilon video server link
    public class AvigilonConfig
    {
        public bool Used { get; set; }
        public string Address { get; set; }
        public int Port { get; set; }
        public string UserID { get; set; }
        public string UserPw { get; set; }
    }

    /// <summary>
    /// Which ACU alarm event classes pop up (and mail), one bit a class in the order below, bit 0
    /// first; GetValue and SetBits carry the whole set as one integer.
    /// </summary>
    public class ACUAlarmConfig
    {
        public bool Medical { get; set; }
        public bool FireAlarms { get; set; }
        public bool PanicAlarms { get; set; }
        public bool BurglarAlarms { get; set; }
        public bool GeneralAlarms { get; set; }
        public bool HourNonBurglary { get; set; }
        public bool FireSupervisory { get; set; }
        public bool SystemTroubles { get; set; }
        public bool SounderRelayTroubles { get; set; }
        public bool SystemPeripheralTroubles { get; set; }
        public bool CommunicationTroubles { get; set; }
        public bool ProtectionLoop { get; set; }
        public bool Sensor { get; set; }
        public bool OpenClose { get; set; }
        public bool RemoteAccess { get; set; }
        public bool AccessControl { get; set; }
        public bool SystemDisables { get; set; }
        public bool SounderRelayDisables { get; set; }
        public bool SystemPeripheralDisables { get; set; }
        public bool CommunicationDisables { get; set; }
        public bool Bypasses { get; set; }
        public bool TestMisc { get; set; }
        public bool EventLog { get; set; }
        public bool Scheduling { get; set; }
        public bool PersonnelMonitoring { get; set; }
        public bool SpecialCodes { get; set; }
        public bool Expand { get; set; }
        public bool Other { get; set; }

        /// <summary>
        /// The position of each flag in this array is its bit number in GetValue: Medical is bit 0
        /// and Other is bit 27. SetBits assigns bits in the same order by hand, so a new alarm
        /// class must be added to both at the same position. Adding it at the end keeps integers
        /// already stored meaning the same classes.
        /// </summary>
        private bool[] Flags()
        {
            return new[] { Medical, FireAlarms, PanicAlarms, BurglarAlarms, GeneralAlarms, HourNonBurglary,
                FireSupervisory, SystemTroubles, SounderRelayTroubles, SystemPeripheralTroubles,
                CommunicationTroubles, ProtectionLoop, Sensor, OpenClose, RemoteAccess, AccessControl,
                SystemDisables, SounderRelayDisables, SystemPeripheralDisables, CommunicationDisables,
                Bypasses, TestMisc, EventLog, Scheduling, PersonnelMonitoring, SpecialCodes, Expand, Other };
        }

        /// <summary>
        /// Example: if only Medical and PanicAlarms are set, bits 0 and 2 give 1 | 4 = 5. If all 28
        /// flags are set, the value is 0x0FFFFFFF = 268435455, so the result is never negative.
        /// </summary>
        public int GetValue()
        {
            bool[] flags = Flags();
            int value = 0;
            for (int i = 0; i < flags.Length; i++)
            {
                if (flags[i])
                    value |= 1 << i;
            }
            return value;
        }

        /// <summary>
        /// Every flag is overwritten, including those whose bit is clear, and bits 28 to 31 of
        /// value are ignored. Example: SetBits(5) turns on Medical and PanicAlarms and turns off
        /// the other 26 flags. A value from GetValue therefore round-trips unchanged.
        /// </summary>
        public void SetBits(int value)
        {
            // i is incremented after each shift, so the lines walk bits 0 to 27 in order.
            // Reordering the lines remaps the bits, and the new mapping would no longer match
            // Flags.
            int i = 0;
            Medical = (value & (1 << i++)) != 0;
            FireAlarms = (value & (1 << i++)) != 0;
            PanicAlarms = (value & (1 << i++)) != 0;
            BurglarAlarms = (value & (1 << i++)) != 0;
            GeneralAlarms = (value & (1 << i++)) != 0;
            HourNonBurglary = (value & (1 << i++)) != 0;
            FireSupervisory = (value & (1 << i++)) != 0;
            SystemTroubles = (value & (1 << i++)) != 0;
            SounderRelayTroubles = (value & (1 << i++)) != 0;
            SystemPeripheralTroubles = (value & (1 << i++)) != 0;
            CommunicationTroubles = (value & (1 << i++)) != 0;
            ProtectionLoop = (value & (1 << i++)) != 0;
            Sensor = (value & (1 << i++)) != 0;
            OpenClose = (value & (1 << i++)) != 0;
            RemoteAccess = (value & (1 << i++)) != 0;
            AccessControl = (value & (1 << i++)) != 0;
            SystemDisables = (value & (1 << i++)) != 0;
            SounderRelayDisables = (value & (1 << i++)) != 0;
            SystemPeripheralDisables = (value & (1 << i++)) != 0;
            CommunicationDisables = (value & (1 << i++)) != 0;
            Bypasses = (value & (1 << i++)) != 0;
            TestMisc = (value & (1 << i++)) != 0;
            EventLog = (value & (1 << i++)) != 0;
            Scheduling = (value & (1 << i++)) != 0;
            PersonnelMonitoring = (value & (1 << i++)) != 0;
            SpecialCodes = (value & (1 << i++)) != 0;
            Expand = (value & (1 << i++)) != 0;
            Other = (value & (1 << i++)) != 0;
        }
    }

    //自动更新清单 (the update server's list, and update log\LastUpdateList.txt)
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class UpdateList
    {
        public bool IsUsed { get; set; }

        /// <summary>
        /// Without a wrapper element, each entry is written as a Contents element directly under
        /// the root, and repeated elements are read back into the array.
        /// </summary>
        [XmlElement("Contents")]
        public Contents[] Contents { get; set; }
    }

    /// <summary>
    /// The element name comes from the Contents property of UpdateList. XmlType only gives this
    /// type a name distinct from its base class's name.
    /// </summary>
    [XmlType("UpdateContents")]
    public class Contents : SmartAutoUpdater.Contents
    {
    }
}
