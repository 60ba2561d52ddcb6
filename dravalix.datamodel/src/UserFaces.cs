/*
 * Holds face templates keyed by ID, with at most one UserFace per ID. Add ignores null entries,
 * negative IDs and IDs already present, so Update removes the old entry before adding the new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace dravalix.datamodel
{
    //人脸
    public class UserFace
    {
        //ID
        public int ID { get; set; }
        //人脸
        public byte[] Face { get; set; }
        //长度
        public int FaceLen { get; set; }
        //初始化
        public UserFace()
        {
            // Every new UserFace starts with an 80000-byte buffer, while FaceLen starts at 0 and
            // is not tied to the buffer's size.
            Face = new Byte[80000];
        }
    }

    //人脸集
    public class UserFaces
    {
        List<UserFace> Members = new List<UserFace>();

        private readonly object _syncLock = new object();

        //判断是否包含ID
        public bool Contains(int id)
        {
            var count = Members.Where(uf => uf.ID == id).Count();
            if (count > 0)
            {
                return true;
            }
            return false;
        }
        //添加
        public void Add(UserFace uf)
        {
            lock (_syncLock)
            {
                // ID 0 is accepted here, unlike the card collection, which needs 1 or more.
                if (uf == null || uf.ID < 0)
                    return;
                if (!Contains(uf.ID))
                    Members.Add(uf);
            }
        }
        //修改
        public void Update(UserFace uf)
        {
            lock (_syncLock)
            {
                // The lock is re-entrant for the same thread, so Remove and Add can take it again
                // inside; together they replace the face stored for this ID.
                Remove(uf.ID);
                Add(uf);
            }
        }
        //获取
        public List<UserFace> GetUserFaces()
        {
            lock (_syncLock)
            {
                return Members;
            }
        }
        //获取
        public UserFace GetUserFace(int id)
        {
            lock (_syncLock)
            {
                // Returns the first face with this ID, or null; Add keeps IDs unique, so at most
                // one can match.
                var items = Members.Where(uf => uf.ID == id);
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
                foreach (UserFace uf in Members)
                {
                    if (uf.ID == id)
                    {
                        // Returns straight after removing, so the foreach never advances over the
                        // changed list.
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
