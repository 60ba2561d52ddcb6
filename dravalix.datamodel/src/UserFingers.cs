/*
 * Holds one fingerprint record per ID, stored as text in strTextFIR with an IsWideChar flag beside
 * it. Add drops null entries, negative IDs and IDs already present, and Update swaps an entry by
 * removing and then adding under the shared lock.
 */
using System.Collections.Generic;
using System.Linq;

namespace dravalix.datamodel
{
    //指纹
    public class UserFinger
    {
        //ID
        public int ID { get; set; }
        //是否为宽字节
        public int IsWideChar { get; set; }
        //指纹信息
        public string strTextFIR { get; set; }
        //初始化
        public UserFinger()
        {
            // Starts the text as empty rather than null, so code reading strTextFIR on a new
            // record gets a string.
            strTextFIR = "";
        }
    }

    //指纹集
    public class UserFingers
    {
        List<UserFinger> Members = new List<UserFinger>();

        private readonly object _syncLock = new object();
        //判断是否包含ID
        public bool Contains(int id)
        {
            var count = Members.Where(ufg => ufg.ID == id).Count();
            if (count > 0)
            {
                return true;
            }
            return false;
        }
        //添加
        public void Add(UserFinger uf)
        {
            lock (_syncLock)
            {
                if (uf == null || uf.ID < 0)
                    return;
                // A second record for an existing ID is ignored, not merged; Update is the way to
                // replace it.
                if (!Contains(uf.ID))
                    Members.Add(uf);
            }
        }
        //修改
        public void Update(UserFinger uf)
        {
            lock (_syncLock)
            {
                // Remove and Add take the same lock again, which the same thread may do; a record
                // with a negative ID is removed by ID but not added back.
                Remove(uf.ID);
                Add(uf);
            }
        }
        //获取
        public List<UserFinger> GetUserFingers()
        {
            return Members;
        }
        //获取
        public UserFinger GetUserFinger(int id)
        {
            lock (_syncLock)
            {
                var items = Members.Where(ufg => ufg.ID == id);
                foreach (var item in items)
                    return item;
                return null;
            }
        }
        //用户数
        public int Count()
        {
            return Members.Count;
        }
        //删除
        public bool Remove(int id)
        {
            lock (_syncLock)
            {
                // Because IDs are unique, the first match is the only one, and returning right
                // after Remove keeps the enumeration from continuing.
                foreach (UserFinger uf in Members)
                {
                    if (uf.ID == id)
                    {
                        return Members.Remove(uf);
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
