/*
 * Stores one picture buffer per ID and can turn a buffer into an Image. GetImage reads a 4-byte
 * length at offsets 4 to 7 and the image file bytes from offset 8 on. The collection follows the
 * same one-entry-per-ID rules as the face and finger collections, with Update removing before
 * re-adding.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace dravalix.datamodel
{
    //图片
    public class UserPicture
    {
        //ID
        public int ID { get; set; }
        //头像
        public byte[] Picture { get; set; }
        //构造函数
        public UserPicture()
        {
            // A new picture starts as a 30000-byte buffer of zeros, so GetImage on it reads a
            // length of 0 and passes Bitmap an empty stream that it cannot decode.
            Picture = new byte[30000];
        }
        //获取图片
        public Image GetImage()
        {
            byte[] FileBuffer = Picture;
            int i = 0;
            byte[] FileName = new byte[4];
            for (i = 0; i < 4; i++)
                FileName[i] = FileBuffer[i + 4];
            // BitConverter reads the bytes in the machine's byte order, which is little-endian on
            // common hardware. Example: bytes 4 to 7 holding 0x10 0x27 0x00 0x00 give 10000, so
            // Picture[8] through Picture[10007] are copied.
            Int32 photosize = BitConverter.ToInt32(FileName, 0);
            // A negative length makes this allocation throw OverflowException, and a length above
            // Picture.Length minus 8 makes the copy loop below throw IndexOutOfRangeException.
            byte[] photodata = new byte[photosize];
            for (i = 0; i < photodata.Length; i++)
                photodata[i] = FileBuffer[i + 8];
            // The stream is not disposed, because a Bitmap built from a stream keeps reading it
            // and needs it open while the image is in use.
            System.IO.MemoryStream ms = new System.IO.MemoryStream(photodata);
            Bitmap img = new Bitmap(ms);
            return img;
        }
    }

    //UserPictures
    public class UserPictures
    {
        List<UserPicture> Members = new List<UserPicture>();

        private readonly object _syncLock = new object();

        //判断是否包含ID
        public bool Contains(int id)
        {
            var count = Members.Where(upt => upt.ID == id).Count();
            if (count > 0)
            {
                return true;
            }
            return false;
        }
        //添加
        public void Add(UserPicture up)
        {
            lock (_syncLock)
            {
                if (up == null || up.ID < 0)
                    return;
                if (!Contains(up.ID))
                    Members.Add(up);
            }
        }
        //修改
        public void Update(UserPicture up)
        {
            lock (_syncLock)
            {
                Remove(up.ID);
                Add(up);
            }
        }
        //获取
        public List<UserPicture> GetUserPictures()
        {
            return Members;
        }
        //获取
        public UserPicture GetUserPicture(int id)
        {
            lock (_syncLock)
            {
                var items = Members.Where(upt => upt.ID == id);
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
                foreach (UserPicture up in Members)
                {
                    if (up.ID == id)
                    {
                        return Members.Remove(up);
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
