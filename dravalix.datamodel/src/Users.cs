/*
 * Keeps the in-memory list of people and hands out filtered copies of it, matching on ID, Unique,
 * Type, Blacklist, AuthValue and PassbackStatus. Add appends without checking for duplicates,
 * while Update removes the first entry with the ID, adds the new one and re-sorts. The query
 * methods build new lists under the lock, and the two type-based removal methods replace the list
 * with a filtered copy. UserType numbers the two kinds: 0 for employee and 1 for visitor.
 */
using System.Collections.Generic;
using System.Linq;

namespace dravalix.datamodel
{
    //人员集合
    public class Users
    {
        /// <summary>
        /// Not readonly, because RemoveForEmployees and RemoveForVisitors swap in a new list
        /// object.
        /// </summary>
        List<User> Members;

        private readonly object _synLock = new object();

        public enum UserType
        {
            Employee = 0,
            Visitor = 1,
        };
        //初始化
        public Users()
        {
            Members = new List<User>();
        }
        /// <summary>
        /// nCount only sets the starting capacity; the list still starts empty.
        /// </summary>
        public Users(int nCount)
        {
            Members = new List<User>(nCount);
        }
        //判断是否包含ID
        public bool Contains(int id)
        {
            var count = Members.Where(usr => usr.ID == id).Count();
            if (count > 0)
            {
                return true;
            }
            return false;
        }
        //判断是否包含身份证号
        public bool Contains(string unique)
        {
            var count = Members.Where(usr => usr.Unique == unique).Count();
            if (count > 0)
            {
                return true;
            }
            return false;
        }
        //判断是否包含ID和身份证号
        public bool Contains(int id, string unique)
        {
            var count = Members.Where(usr => usr.ID == id && usr.Unique == unique).Count();
            if (count > 0)
            {
                return true;
            }
            return false;
        }
        //添加
        public void Add(User user)
        {
            lock (_synLock)
            {
                if (user == null || user.ID < 0)
                    return;
                // No duplicate check is made here, so the same ID can be stored twice; Update is
                // the path that keeps one entry for an ID.
                Members.Add(user);
            }
        }
        //添加
        public void Add(int id, string name, string unique)
        {
            User user = new User();
            user.ID = id;
            user.Name = name;
            user.Unique = unique;
            Add(user);
        }
        //修改
        public void Update(User user)
        {
            if (user == null || user.ID < 0)
                return;
            lock (_synLock)
            {
                // Remove takes out only the first entry with this ID, and Members.Sort() orders
                // the list by User's default comparison. Remove and Add re-enter the lock on the
                // same thread.
                Remove(user.ID);
                Add(user);
                Members.Sort();
            }
        }
        //获取
        public List<User> GetUsers()
        {
            // Returns a snapshot of the list, copied under the lock.
            lock (_synLock)
            {
                return new List<User>(Members);
            }
        }
        //获取
        public List<User> GetUsers(int blacklist)
        {
            lock (_synLock)
            {
                var list = Members.Where(usr => usr.Blacklist == blacklist).ToList();
                return list;
            }
        }
        //获取
        public List<User> GetUsers(int type, int blacklist, int AuthValue = 0)
        {
            lock (_synLock)
            {
                // The filters stack: AuthValue 0 skips the authority test, blacklist 0 skips the
                // blacklist test, and a type above 2 skips the type test. A non-zero blacklist
                // matches Blacklist equal to blacklist minus 1, so 1 selects Blacklist 0 and 2
                // selects Blacklist 1.
                if (AuthValue == 0)
                {
                    if (blacklist == 0)
                    {
                        if (type > 2)
                        {
                            var items = Members.Select(usr => usr).ToList();
                            return items;
                        }
                        else
                        {
                            var items = Members.Where(usr => usr.Type == type).ToList();
                            return items;
                        }
                    }
                    else
                    {
                        if (type > 2)
                        {
                            var items = Members.Where(usr => usr.Blacklist == blacklist - 1).ToList();
                            return items;
                        }
                        else
                        {
                            var items = Members.Where(usr => usr.Type == type && usr.Blacklist == blacklist - 1).ToList();
                            return items;
                        }
                    }
                }
                else
                {
                    if (blacklist == 0)//非黑名单
                    {
                        if (type > 2)
                        {
                            // A non-zero AuthValue matches that value or that value plus 64, 128
                            // or 192; for AuthValue 3 the accepted values are 3, 67, 131 and 195.
                            var items = Members.Where(usr => usr.AuthValue == AuthValue || usr.AuthValue == AuthValue + 128 || usr.AuthValue == AuthValue + 64 || usr.AuthValue == (AuthValue + 128 + 64)).ToList();
                            return items;
                        }
                        else
                        {
                            var items = Members.Where(usr => (usr.Type == type && (usr.AuthValue == AuthValue || usr.AuthValue == (AuthValue + 128) || usr.AuthValue == (AuthValue + 64) || usr.AuthValue == (AuthValue + 128 + 64)))).ToList();
                            return items;
                        }
                    }
                    else//黑名单
                    {
                        if (type > 2)
                        {
                            var items = Members.Where(usr => (usr.Blacklist == blacklist - 1 && (usr.AuthValue == AuthValue || usr.AuthValue == AuthValue + 128 || usr.AuthValue == AuthValue + 64 || usr.AuthValue == AuthValue + 128 + 64))).ToList();
                            return items;
                        }
                        else
                        {
                            var items = Members.Where(usr => usr.Type == type && usr.Blacklist == blacklist - 1 && (usr.AuthValue == AuthValue || usr.AuthValue == AuthValue + 128 || usr.AuthValue == AuthValue + 64 || usr.AuthValue == (AuthValue + 128 + 64))).ToList();
                            return items;
                        }
                    }
                }
            }
        }
        //获取
        public List<User> GetUsers(int type, string location)
        {
            lock (_synLock)
            {
                // Type 0 or 1 filters on both type and PassbackStatus, while any other type value
                // matches on location only.
                if (type == (int)UserType.Visitor || type == (int)UserType.Employee)
                {
                    var items = Members.Where(usr => usr.Type == type && usr.PassbackStatus == location).ToList();
                    return items;
                }
                else
                {
                    var items = Members.Where(usr => usr.PassbackStatus == location).ToList();
                    return items;
                }
            }
        }
        //获取
        public User GetUser(int id)
        {
            lock (_synLock)
            {
                var items = Members.Where(usr => usr.ID == id).ToArray();
                // Array.Clone is shallow, so the returned User is the same object held in the
                // list, and edits to it change the stored entry.
                User[] clones = (User[])items.Clone();
                foreach (var item in clones)
                    return item;
                return null;
            }
        }
        //成员数
        public int Count()
        {
            return Members.Count;
        }
        //删除
        public bool Remove(int id)
        {
            lock (_synLock)
            {
                int size = Members.Count;
                for (int i = 0; i < size; i++)
                {
                    if (Members[i].ID == id)
                    {
                        // Returns right after the first removal, so the now-stale size is never
                        // used to index the shortened list.
                        return Members.Remove(Members[i]);
                    }
                }
            }
            return false;
        }
        //删除
        public bool Remove(int id, string unique)
        {
            lock (_synLock)
            {
                int size = Members.Count;
                for (int i = 0; i < size; i++)
                {
                    if (Members[i].ID == id && Members[i].Unique == unique)
                    {
                        return Members.Remove(Members[i]);
                    }
                }
            }
            return false;
        }
        //删除
        public bool RemoveForEmployees()
        {
            lock (_synLock)
            {
                // Keeps only visitors (Type 1), so entries whose type is neither 0 nor 1 are
                // dropped as well. The old list object is left unchanged for any code still
                // holding it.
                List<User> members = new List<User>();
                int size = Members.Count;
                for (int i = 0; i < size; i++)
                {
                    if (Members[i].Type == (int)UserType.Visitor)
                    {
                        members.Add(Members[i]);
                    }
                }
                Members = members;
            }
            return true;
        }
        //删除
        public bool RemoveForVisitors()
        {
            lock (_synLock)
            {
                // The reverse of RemoveForEmployees: only Type 0 entries are carried into the new
                // list.
                List<User> members = new List<User>();
                int size = Members.Count;
                for (int i = 0; i < size; i++)
                {
                    if (Members[i].Type == (int)UserType.Employee)
                    {
                        members.Add(Members[i]);
                    }
                }
                Members = members;
            }
            return true;
        }
        //排序
        public void Sort()
        {
            lock (_synLock)
            {
                Members.Sort();
            }
        }
        //清空
        public void Clear()
        {
            lock (_synLock)
            {
                Members.Clear();
            }
        }
    }
}
