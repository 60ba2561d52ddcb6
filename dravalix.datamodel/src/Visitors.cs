/*
 * Holds visitor details keyed by ID, with at most one Visitor per ID. Add skips negative and
 * already present IDs, and Update replaces an entry by removing then adding. GetVisitors hands out
 * a copied list, while GetVisitor returns the stored object itself.
 */
using System.Collections.Generic;
using System.Linq;

namespace dravalix.datamodel
{
    //访客信息
    public class Visitor
    {
        //ID
        public int ID { get; set; }
        //身份证号
        public string Unique { get; set; }
        //职务
        public string Office { get; set; }
        //职称
        public string Post { get; set; }
        //访问对象
        public string Target { get; set; }
        //访问目的
        public string Goal { get; set; }
        //公司
        public string Company { get; set; }
        //信息
        public string Info { get; set; }
        //电话
        public string Phone { get; set; }
        //邮箱
        public string Email { get; set; }
        //地址
        public string Address { get; set; }
        //备注
        public string Remark { get; set; }

        /// <summary>
        /// All fields are ints or strings, and strings are immutable, so this shallow copy can be
        /// edited without touching the original.
        /// </summary>
        public Visitor Clone()
        {
            return (Visitor)MemberwiseClone();
        }
    }

    //访客集
    public class Visitors
    {
        List<Visitor> Members;

        private readonly object _syncLock = new object();

        //初始化
        public Visitors()
        {
            Members = new List<Visitor>();
        }
        /// <summary>
        /// nCount only reserves capacity; the list starts empty.
        /// </summary>
        public Visitors(int nCount)
        {
            Members = new List<Visitor>(nCount);
        }
        //判断是否包含ID
        public bool Contains(int id)
        {
            for (int i = 0; i < Members.Count(); i++)
            {
                if (Members[i].ID == id)
                    return true;
            }
            return false;
        }
        //添加
        public void Add(Visitor visitor)
        {
            lock (_syncLock)
            {
                // A null visitor is not screened out here, unlike in the other collections, so
                // reading its ID throws NullReferenceException.
                if (visitor.ID < 0)
                    return;
                if (!Contains(visitor.ID))
                    Members.Add(visitor);
            }
        }
        //修改
        public void Update(Visitor visitor)
        {
            lock (_syncLock)
            {
                // Both calls take the lock again on the same thread, and together they put the
                // given object in place of the one stored for its ID.
                Remove(visitor.ID);
                Add(visitor);
            }
        }
        //获取
        public List<Visitor> GetVisitors()
        {
            // Returns a snapshot of the list, copied under the lock.
            lock (_syncLock)
            {
                return new List<Visitor>(Members);
            }
        }
        //获取
        public Visitor GetVisitor(int id)
        {
            lock (_syncLock)
            {
                for (int i = 0; i < Members.Count(); i++)
                {
                    // Hands back the stored Visitor; a caller wanting an independent copy can call
                    // Clone on it.
                    if (Members[i].ID == id)
                        return Members[i];
                }
                return null;
            }
        }
        //成员数
        public int Count
        {
            // Count is a property here, where the other collections use a Count() method.
            get { return Members.Count; }
        }
        //删除
        public bool Remove(int id)
        {
            lock (_syncLock)
            {
                int size = Members.Count();
                for (int i = 0; i < size; i++)
                {
                    if (Members[i].ID == id)
                    {
                        // Returns right after the first removal; Add keeps IDs unique, so no
                        // second match exists.
                        return Members.Remove(Members[i]);
                    }
                }
                return false;
            }
         }

        //清空
        public void Clear()
        {
            lock (_syncLock)
            {
                Members.Clear();
            }
        }
    }
}
