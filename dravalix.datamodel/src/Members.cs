/*
 * Holds plain data rows for users, employees, terminals, iris templates, VoIP settings, mobile
 * keys, visits, map images and terminals placed on maps. Collection classes store them by ID, code
 * or TID, and each takes a private lock for its add, update, lookup and remove calls. Count and
 * the Get...s accessors hand back the internal list or dictionary itself without locking. Clone
 * methods copy a row with MemberwiseClone and duplicate arrays only where the method does so
 * explicitly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace dravalix.datamodel
{
    //人员 (one tUser row; Users.cs holds the collection)
    public class User : IComparable<User>
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Unique { get; set; }
        /// <summary>
        /// Users.UserType: 0 employee, 1 visitor.
        /// </summary>
        public int Type { get; set; }
        public int Blacklist { get; set; }
        public int AuthValue { get; set; }
        public string PassbackStatus { get; set; }
        public string RegDate { get; set; }
        public string DateLimit { get; set; }
        public int OptDateLimit { get; set; }
        public int AccessType { get; set; }
        public string AccessGroup { get; set; }
        public string Password { get; set; }
        public string RemotePW { get; set; }
        public string UdatePassword { get; set; }
        public string MustChgPwd { get; set; }
        public int WrongCount { get; set; }
        public int Identify { get; set; }
        public int VerifyLevel { get; set; }
        public int IsNotice { get; set; }
        public string Notice { get; set; }
        public string UserMessage { get; set; }
        public int LogonLocked { get; set; }
        public int ExceptPassback { get; set; }
        public int Partition { get; set; }
        public int FaceIdentify { get; set; }
        public int IrisIdentify { get; set; }
        /// <summary>
        /// A byte array that User.Clone shares with the copy rather than duplicating.
        /// </summary>
        public byte[] DuressFinger { get; set; }
        public int RegServer { get; set; }
        public int CardCount { get; set; }
        public int FingerCount { get; set; }
        public int FaceCount { get; set; }
        public int IrisCount { get; set; }
        /// <summary>
        /// Never null for a new User, because the constructor creates it. Clone makes the copy
        /// refer to the same UserVoipInfo.
        /// </summary>
        public UserVoipInfo UserVoip { get; set; }

        public User()
        {
            UserVoip = new UserVoipInfo();
        }

        public User Clone()
        {
            // Shallow copy: ints and strings become independent, but UserVoip and DuressFinger are
            // shared. Changing clone.UserVoip.Voipused therefore also changes the original.
            return (User)MemberwiseClone();
        }

        //按ID排序
        public int CompareTo(User other)
        {
            // Ascending by ID, so ID 3 comes before ID 7. A null other sorts before this user.
            return other == null ? 1 : ID.CompareTo(other.ID);
        }
    }

    //员工
    public class Employee
    {
        public int ID { get; set; }
        public string Office { get; set; }
        public string Post { get; set; }
        public string Staff { get; set; }
        public string Authority { get; set; }
        public string Work { get; set; }
        public string Meal { get; set; }
        public string Money { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string Remark { get; set; }
        public string IncludeDate { get; set; }
        public string RetiredDate { get; set; }
    }

    //员工集
    public class Employees
    {
        /// <summary>
        /// Keyed by Employee.ID, so there is one entry per ID.
        /// </summary>
        Dictionary<int, Employee> Members;

        private readonly object _syncLock = new object();

        public Employees()
        {
            Members = new Dictionary<int, Employee>();
        }
        public Employees(int nCount)
        {
            // Sets capacity only; a negative count becomes 0 instead of throwing.
            Members = new Dictionary<int, Employee>(Math.Max(nCount, 0));
        }

        public void Add(Employee emp)
        {
            // null and negative IDs are ignored without error.
            if (emp == null || emp.ID < 0)
                return;
            lock (_syncLock)
            {
                // Indexer assignment replaces an employee with the same ID, where Dictionary.Add
                // would throw.
                Members[emp.ID] = emp;
            }
        }

        public void Update(Employee emp)
        {
            // Same as Add: inserts when the ID is new and replaces it when it exists.
            Add(emp);
        }

        /// <summary>
        /// Sets one code field by its index: 1 office, 2 post, 3 staff, 4 authority, 5 work,
        /// 6 meal, 7 money.
        /// </summary>
        public void Update(int id, int index, string value)
        {
            lock (_syncLock)
            {
                Employee emp;
                // Unknown IDs are ignored, and an index outside 1..7 changes nothing.
                if (!Members.TryGetValue(id, out emp))
                    return;
                switch (index)
                {
                    case 1: emp.Office = value; break;
                    case 2: emp.Post = value; break;
                    case 3: emp.Staff = value; break;
                    case 4: emp.Authority = value; break;
                    case 5: emp.Work = value; break;
                    case 6: emp.Meal = value; break;
                    case 7: emp.Money = value; break;
                }
            }
        }

        public Employee GetEmployee(int id)
        {
            lock (_syncLock)
            {
                Employee emp;
                return Members.TryGetValue(id, out emp) ? emp : null;
            }
        }

        public Dictionary<int, Employee> GetEmployees()
        {
            // Returns the dictionary itself, outside the lock. Entries added through it skip the
            // null and ID checks of Add.
            return Members;
        }

        public bool Remove(int id)
        {
            lock (_syncLock)
            {
                // True only when the ID was present.
                return Members.Remove(id);
            }
        }
    }

    //终端
    public class Terminal : IComparable<Terminal>
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int Type { get; set; }
        public int InstallType { get; set; }
        public int FnWork { get; set; }
        public int FnMeal { get; set; }
        public int FnSchool { get; set; }
        public string Version { get; set; }
        public string Office { get; set; }
        public string Place { get; set; }
        public string IPAddr { get; set; }
        public string MacAddr { get; set; }
        public int passback { get; set; }
        public string AreaIn { get; set; }
        public string AreaOut { get; set; }
        public int RemoteCtrl { get; set; }
        public int tzUseFlag { get; set; }
        public int tzBias { get; set; }
        public int tzIndex { get; set; }
        public string tzKeyName { get; set; }
        public string RegDate { get; set; }
        public string Remark { get; set; }
        public int SoftPassback { get; set; }
        /// <summary>
        /// Connection status as the server reports it (TerminalStatus).
        /// </summary>
        public int Status { get; set; }
        public int AuthType { get; set; }
        public int DVRID { get; set; }
        public int DVRChannel1 { get; set; }
        public int DVRChannel2 { get; set; }
        public string[] ReaderName { get; set; }
        public string[] WiegandName { get; set; }
        public Terminal_state TerminalStatus { get; set; }

        public Terminal()
        {
            // Eight reader names and four Wiegand names, each null until set.
            ReaderName = new string[8];
            WiegandName = new string[4];
        }

        public Terminal Clone()
        {
            // Copies the name arrays so that editing the clone's names leaves the original's
            // untouched. Other properties are copied as MemberwiseClone copies them.
            Terminal t = (Terminal)MemberwiseClone();
            t.ReaderName = (string[])ReaderName.Clone();
            t.WiegandName = (string[])WiegandName.Clone();
            return t;
        }

        public int CompareTo(Terminal other)
        {
            // Same ordering as User: ascending ID, with null first. Terminals.Sort relies on it.
            return other == null ? 1 : ID.CompareTo(other.ID);
        }
    }

    //终端集
    public class Terminals
    {
        /// <summary>
        /// Kept in insertion order until Sort is called; IDs are not forced to be unique.
        /// </summary>
        List<Terminal> Members = new List<Terminal>();

        private readonly object _syncLock = new object();

        public int Count
        {
            get { return Members.Count; }
        }

        public bool Contains(int id)
        {
            lock (_syncLock)
            {
                return Members.Any(t => t.ID == id);
            }
        }

        public void Add(Terminal t)
        {
            if (t == null)
                return;
            lock (_syncLock)
            {
                // Appends without checking for an existing ID; Update is the call that replaces.
                Members.Add(t);
            }
        }

        public void Update(Terminal t)
        {
            if (t == null)
                return;
            lock (_syncLock)
            {
                // Replaces the first terminal with the same ID, or appends when none has it.
                int idx = Members.FindIndex(m => m.ID == t.ID);
                if (idx < 0)
                    Members.Add(t);
                else
                    Members[idx] = t;
            }
        }

        public Terminal GetTerminal(int id)
        {
            lock (_syncLock)
            {
                // First match, or null when no terminal has the ID.
                return Members.FirstOrDefault(t => t.ID == id);
            }
        }

        public List<Terminal> GetTerminals()
        {
            // The internal list itself, read without the lock.
            return Members;
        }

        public bool Remove(int id)
        {
            lock (_syncLock)
            {
                // Removes every terminal with that ID, duplicates included, and reports whether
                // any was found.
                return Members.RemoveAll(t => t.ID == id) > 0;
            }
        }

        public bool Remove(Terminal t)
        {
            // Matches by ID, not by reference, so any terminal with t's ID is removed.
            return t != null && Remove(t.ID);
        }

        public void Sort()
        {
            lock (_syncLock)
            {
                // Sorts by ID through Terminal.CompareTo.
                Members.Sort();
            }
        }

        public void Clear()
        {
            lock (_syncLock)
            {
                Members.Clear();
            }
        }
    }

    //虹膜 (one iUserIris row)
    public class UserIris
    {
        public int ID { get; set; }
        public int IrisLen { get; set; }
        public byte[] Iris { get; set; }
    }

    //网络电话 (the L_VoipUsed ... columns of tUser)
    public class UserVoipInfo
    {
        public int Voipused { get; set; }
        public int Dooropen { get; set; }
        public int Autoanswer { get; set; }
        public int EnableMeta1 { get; set; }
        public int EnableMeta2 { get; set; }
        public int Ringcount1 { get; set; }
        public int Ringcount2 { get; set; }
        public string Loginid1 { get; set; }
        public string Loginid2 { get; set; }
        public string Sipaddr1 { get; set; }
        public string Sipaddr2 { get; set; }
    }

    //手机钥匙 (one iUserMobileKey row)
    public class UserMobileKey
    {
        public int ID { get; set; }
        public string MobilePhone { get; set; }
        public string CountryCode { get; set; }
        public int KeyType { get; set; }
        public string period { get; set; }
        public int IssueCount { get; set; }
        public string KeyNo { get; set; }
        public int NowIssue { get; set; }
        public byte[] UUID { get; set; }
    }

    //访问记录 (one tVisited row)
    public class Visited
    {
        public string Name { get; set; }
        public string Unique { get; set; }
        public string RegDate { get; set; }
        public string LastDate { get; set; }
        public string Company { get; set; }
        public string Info { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string Remark { get; set; }
    }

    //地图图片 (one tMapImage row)
    public class MapImage
    {
        /// <summary>
        /// The key MapImages uses to look up, replace and remove maps.
        /// </summary>
        public string Code { get; set; }
        public string Name { get; set; }
        public string FileName { get; set; }
        public int FileSize { get; set; }
        public byte[] FileData { get; set; }
        /// <summary>
        /// The zone's place on the whole map (iMapDrawing); -1 while it is not placed.
        /// </summary>
        public int PosX { get; set; } = -1;
        public int PosY { get; set; } = -1;

        /// <summary>
        /// The picture held in FileData; null when there is none or it is not an image.
        /// </summary>
        public Image FileImage
        {
            get
            {
                // No data gives null without trying to decode.
                if (FileData == null || FileData.Length == 0)
                    return null;
                try
                {
                    // Each read decodes a new Bitmap that the caller owns. The MemoryStream is
                    // left open, since a Bitmap made from a stream needs that stream for as long
                    // as it lives.
                    return new Bitmap(new MemoryStream(FileData));
                }
                catch (ArgumentException)
                {
                    // Bytes that are not a readable image make the Bitmap constructor throw
                    // ArgumentException, which becomes null here.
                    return null;
                }
            }
        }

        public MapImage Clone()
        {
            MapImage m = (MapImage)MemberwiseClone();
            // FileData is duplicated so the copy's bytes can change on their own; a null array
            // stays null.
            if (FileData != null)
                m.FileData = (byte[])FileData.Clone();
            return m;
        }
    }

    //地图图片集
    public class MapImages
    {
        List<MapImage> Members = new List<MapImage>();

        private readonly object _syncLock = new object();

        public int Count
        {
            get { return Members.Count; }
        }

        public bool Contains(string code)
        {
            lock (_syncLock)
            {
                return Members.Any(m => m.Code == code);
            }
        }

        public void Add(MapImage img)
        {
            if (img == null)
                return;
            lock (_syncLock)
            {
                // Appends without checking for an existing code; Update replaces instead.
                Members.Add(img);
            }
        }

        public void Update(MapImage img)
        {
            if (img == null)
                return;
            lock (_syncLock)
            {
                // Matches on Code, replacing the first map with that code or appending.
                int idx = Members.FindIndex(m => m.Code == img.Code);
                if (idx < 0)
                    Members.Add(img);
                else
                    Members[idx] = img;
            }
        }

        public MapImage GetMapImage(string code)
        {
            lock (_syncLock)
            {
                return Members.FirstOrDefault(m => m.Code == code);
            }
        }

        public List<MapImage> GetMapImages()
        {
            return Members;
        }

        public bool Remove(string code)
        {
            lock (_syncLock)
            {
                // Removes every map with that code and reports whether any was found.
                return Members.RemoveAll(m => m.Code == code) > 0;
            }
        }

        public void Clear()
        {
            lock (_syncLock)
            {
                Members.Clear();
            }
        }
    }

    //地图上的终端 (one iMapTerminal row)
    public class MapTerminal
    {
        public string MapCode { get; set; }
        /// <summary>
        /// The key MapTerminals matches on in Update, GetMapTerminal and Remove(int).
        /// </summary>
        public int TID { get; set; }
        public int PosX { get; set; }
        public int PosY { get; set; }
        public int Size { get; set; }
        public int Type { get; set; }

        public MapTerminal Clone()
        {
            // Every property is an int or a string, so the shallow copy is fully independent.
            return (MapTerminal)MemberwiseClone();
        }
    }

    //地图上的终端集
    public class MapTerminals
    {
        List<MapTerminal> Members = new List<MapTerminal>();

        private readonly object _syncLock = new object();

        public int Count
        {
            get { return Members.Count; }
        }

        public bool Contains(int tid)
        {
            lock (_syncLock)
            {
                return Members.Any(m => m.TID == tid);
            }
        }

        public void Add(MapTerminal mt)
        {
            if (mt == null)
                return;
            lock (_syncLock)
            {
                Members.Add(mt);
            }
        }

        public void Update(MapTerminal mt)
        {
            if (mt == null)
                return;
            lock (_syncLock)
            {
                // Matched by TID alone. Updating a terminal already placed on another map replaces
                // that entry with mt, map code included, rather than adding a second one.
                int idx = Members.FindIndex(m => m.TID == mt.TID);
                if (idx < 0)
                    Members.Add(mt);
                else
                    Members[idx] = mt;
            }
        }

        public MapTerminal GetMapTerminal(int tid)
        {
            lock (_syncLock)
            {
                return Members.FirstOrDefault(m => m.TID == tid);
            }
        }

        public List<MapTerminal> GetMapTerminals()
        {
            return Members;
        }

        //一张地图上的终端
        public List<MapTerminal> GetMapTerminals(string mapCode)
        {
            lock (_syncLock)
            {
                // Builds a new list under the lock, unlike GetMapTerminals(), which returns the
                // internal list.
                return Members.Where(m => m.MapCode == mapCode).ToList();
            }
        }

        public bool Remove(int tid)
        {
            lock (_syncLock)
            {
                // Removes every entry with that TID, on any map.
                return Members.RemoveAll(m => m.TID == tid) > 0;
            }
        }

        //删除一张地图上的所有终端
        public bool Remove(string mapCode)
        {
            lock (_syncLock)
            {
                // Reports true only when at least one placement was removed.
                return Members.RemoveAll(m => m.MapCode == mapCode) > 0;
            }
        }

        public void Clear()
        {
            lock (_syncLock)
            {
                Members.Clear();
            }
        }
    }
}
