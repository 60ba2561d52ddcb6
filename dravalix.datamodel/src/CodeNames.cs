using System.Collections.Generic;
using System.Linq;

namespace dravalix.datamodel
{
    //代码和名称
    public class CodeName
    {
        public string Code { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Extra data of the code kind: ShiftData, WorkData, MoneyInfo, AuthorityItem, or the
        /// zone-out flag (int) of an anti-passback zone.
        /// </summary>
        public object ExInfo { get; set; }
    }

    //代码集
    public class CodeNames
    {
        List<CodeName> Members = new List<CodeName>();

        private readonly object _syncLock = new object();

        public int Count
        {
            get { return Members.Count; }
        }

        public bool Contains(string code)
        {
            lock (_syncLock)
            {
                return Members.Any(cn => cn.Code == code);
            }
        }

        public void Add(CodeName cn)
        {
            if (cn == null)
                return;
            lock (_syncLock)
            {
                Members.Add(cn);
            }
        }

        public void Add(string code, string name)
        {
            Add(new CodeName { Code = code, Name = name });
        }

        public void Add(string code, string name, int exInfo)
        {
            Add(new CodeName { Code = code, Name = name, ExInfo = exInfo });
        }

        public void Add(CodeNames codes)
        {
            if (codes == null)
                return;
            foreach (CodeName cn in codes.GetCodeNames())
                Add(cn);
        }

        //修改: replaces the entry with the same code
        public void Update(CodeName cn)
        {
            if (cn == null)
                return;
            lock (_syncLock)
            {
                int idx = Members.FindIndex(m => m.Code == cn.Code);
                if (idx < 0)
                    Members.Add(cn);
                else
                    Members[idx] = cn;
            }
        }

        public bool Remove(string code)
        {
            lock (_syncLock)
            {
                return Members.RemoveAll(cn => cn.Code == code) > 0;
            }
        }

        public CodeName GetCodeName(string code)
        {
            lock (_syncLock)
            {
                return Members.FirstOrDefault(cn => cn.Code == code);
            }
        }

        /// <summary>
        /// The rights held by an authority group's entry.
        /// </summary>
        public AuthorityItem Get(string code)
        {
            CodeName cn = GetCodeName(code);
            AuthorityItem item = cn == null ? null : cn.ExInfo as AuthorityItem;
            if (item != null)
                item.Code = code;
            return item;
        }

        /// <summary>
        /// Returns the live list, as the other collections of this part do.
        /// </summary>
        public List<CodeName> GetCodeNames()
        {
            return Members;
        }

        //按代码排序
        public void Sort()
        {
            lock (_syncLock)
            {
                Members.Sort((a, b) => string.CompareOrdinal(a.Code, b.Code));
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

    //餐类
    public class MealType : CodeName
    {
        public int DayLimit { get; set; }
        public int MonthLimit { get; set; }
        public string Period { get; set; }
    }

    //餐类集
    public class MealTypes
    {
        List<MealType> Members = new List<MealType>();

        private readonly object _syncLock = new object();

        public int Count
        {
            get { return Members.Count; }
        }

        public void Add(MealType mt)
        {
            if (mt == null)
                return;
            lock (_syncLock)
            {
                Members.Add(mt);
            }
        }

        public void Update(MealType mt)
        {
            if (mt == null)
                return;
            lock (_syncLock)
            {
                int idx = Members.FindIndex(m => m.Code == mt.Code);
                if (idx < 0)
                    Members.Add(mt);
                else
                    Members[idx] = mt;
            }
        }

        public bool Remove(string code)
        {
            lock (_syncLock)
            {
                return Members.RemoveAll(m => m.Code == code) > 0;
            }
        }

        public MealType GetMealType(string code)
        {
            lock (_syncLock)
            {
                return Members.FirstOrDefault(m => m.Code == code);
            }
        }

        public List<MealType> GetMealTypes()
        {
            return Members;
        }

        public void Clear()
        {
            lock (_syncLock)
            {
                Members.Clear();
            }
        }
    }

    //工资单价 (ExInfo of a pay code)
    public class MoneyInfo
    {
        public int PayUnit { get; set; }
        public double WT1 { get; set; }
        public double WT2 { get; set; }
        public double WT3 { get; set; }
        public double WT4 { get; set; }
        public double WT5 { get; set; }
        public double WT6 { get; set; }
    }
}
