using System;
using System.Collections.Generic;

namespace dravalix.datamodel
{
    /// <summary>
    /// Result codes of the libraries and services the program calls; 0 is success in each.
    /// </summary>
    public static class Defines
    {
        //fingerprint SDK
        public enum BSP_ERROR_CODE : uint
        {
            BSP_SUCCESS = 0,
        }

        //UDB fetch of a field
        public enum IFieldAttrib : byte
        {
            CD_SUCCESS = 0,
        }

        //UDB calls
        public enum RET_CODE
        {
            RET_SUCCESS = 0,
        }
    }

    /// <summary>
    /// Result of a UDB call (0 success) or, TIMEOUT, the error code a reply that never came is
    /// given ("1010 Response timeout").
    /// </summary>
    public static class ErrorCode
    {
        public const int Success = 0;
        public const int Fail = 1;
        public const int TIMEOUT = 1010;
    }

    /// <summary>
    /// Header commands the screens of this part name (values of SocketManager.CMD).
    /// </summary>
    public static class Command
    {
        /// <summary>
        /// SEND_FACE_REG (0x2D): a terminal's face capture.
        /// </summary>
        public const byte CMD_GET_FINGER_IMAGE = 0x2D;
        /// <summary>
        /// REQUEST_DUPLICATE_FACE (0x1E): the user a face already belongs to, in Param2.
        /// </summary>
        public const byte CMD_TERMINAL_EMPLOYEEINFORMATION = 0x1E;
    }

    public static class Constant
    {
        /// <summary>
        /// USER_FILE_DOWNLOAD (0x55): a user file sent to a terminal.
        /// </summary>
        public const byte REQ_SET_USER_FILE = 0x55;
        /// <summary>
        /// The code that stands for every branch, department, group ...
        /// </summary>
        public const string ALL = "****";
    }

    /// <summary>
    /// User kinds: Users.UserType 0 and 1, and the administrator.
    /// </summary>
    public static class USER_TYPE
    {
        public const int EMPLOYEE = 0;
        public const int GUEST = 1;
        public const int ADMIN = 2;
    }

    /// <summary>
    /// The blacklist filter of Users.GetUsers (offset by one): Use keeps users not blacklisted.
    /// </summary>
    public enum BlackType
    {
        Use = 1,
    }

    /// <summary>
    /// How UDBClient.dbExecuteTransact ends a transaction.
    /// </summary>
    public enum DBTransactMode
    {
        Commit = 0,
        Cancel = 1,
    }

    /// <summary>
    /// Where a user was registered (tUser.L_RegServer).
    /// </summary>
    public enum REGISTER
    {
        CARD = 1,
    }

    /// <summary>
    /// A terminal's connection state as the server reports it (Terminal.Status); the value is
    /// also the index of the zone icon.
    /// </summary>
    public enum TerminalStatus
    {
        OFFLINE = 0,
        COMMERROR = 1,
        ONILNE = 2,
        ERROR = 3,
    }

    //列表列 ("name/size/visible")
    public class ColumnInfo
    {
        public string Name { get; set; }
        public int Size { get; set; }
        public bool Visible { get; set; }
    }

    /// <summary>
    /// The columns of a list view as its ...ListColumn.dat file keeps them, in display order.
    /// </summary>
    public class ColumnInfos
    {
        List<ColumnInfo> Members = new List<ColumnInfo>();

        public int Count
        {
            get { return Members.Count; }
        }

        /// <summary>
        /// Reads entries of the form "NAME/size/visible"; an entry without a readable size or
        /// flag is skipped.
        /// </summary>
        public void Set(string[] columns)
        {
            Members.Clear();
            foreach (string column in columns)
            {
                string[] parts = column.Split('/');
                int size;
                bool visible;
                if (parts.Length < 3 || !int.TryParse(parts[1], out size) || !bool.TryParse(parts[2], out visible))
                    continue;
                Members.Add(new ColumnInfo { Name = parts[0].Trim(), Size = size, Visible = visible });
            }
        }

        public List<ColumnInfo> Gets()
        {
            return Members;
        }

        public int IndexOf(string name)
        {
            return Members.FindIndex(c => c.Name == name);
        }

        public bool Visible(string name)
        {
            ColumnInfo col = Members.Find(c => c.Name == name);
            return col != null && col.Visible;
        }
    }

    /// <summary>
    /// One authentication log row as the log export writes it to XML.
    /// </summary>
    [Serializable]
    public class AthenticationLog
    {
        public string Date { get; set; }
        public string Time { get; set; }
        public int TID { get; set; }
        public int UID { get; set; }
        public string Name { get; set; }
        public string Unique { get; set; }
        public string Office { get; set; }
        public string Post { get; set; }
        public string Card { get; set; }
        public int UserType { get; set; }
        public int Mode { get; set; }
        public int MatchingType { get; set; }
        public int Result { get; set; }
        public int Device { get; set; }
        public int Etc { get; set; }
        // Read with the row by the meal processing; not part of the export.
        [System.Xml.Serialization.XmlIgnore] public string Property { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int JobCode { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int IsPicture { get; set; }
    }
}
