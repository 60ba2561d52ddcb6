/*
 * Keeps an in-memory list of cards, each tying a card number to an ID. One ID may own many cards,
 * but the same ID and number pair is stored at most once. Every Add overload drops empty numbers
 * and IDs below 1, strips NUL characters from the stored number, and skips a pair already present.
 * Update and Updates work by removing and then re-adding, so a replacement is passed in as a new
 * card or card set rather than edited in place. Writers share one lock object, which Update and
 * the read-by-ID copy re-enter on the same thread when they call Remove or Add.
 */
using System.Collections.Generic;
using System.Linq;

namespace dravalix.datamodel
{
    //卡片
    public class UserCard
    {
        //卡片号
        public string CardNum { get; set; }
        //ID
        public int ID { get; set; }
        //卡片索引号
        public int Index { get; set; }
        //卡片校验数据
        public int CheckData { get; set; }
    }

    //卡片集
    public class UserCards
    {
        /// <summary>
        /// Can hold several cards with one ID; the (ID, CardNum) pair is what Add keeps unique.
        /// </summary>
        List<UserCard> Members = new List<UserCard>();

        private readonly object _syncLock = new object();

        //判断是否包含ID
        public bool Contains(int id)
        {
            foreach (UserCard uc in Members)
            {
                if (uc.ID == id)
                    return true;
            }
            return false;
        }
        //判断是否包含卡片号
        public bool Contains(string card)
        {
            foreach (UserCard uc in Members)
            {
                if (uc.CardNum == card)
                    return true;
            }
            return false;
        }
        //判断是否包含ID和卡片号
        public bool Contains(int id, string card)
        {
            foreach (UserCard uc in Members)
            {
                // Both ID and number must match, so the same number under another ID counts as
                // absent and Add will store it.
                if (uc.ID == id && uc.CardNum == card)
                    return true;
            }
            return false;
        }
        //添加
        public void Add(UserCard uc)
        {
            lock (_syncLock)
            {
                // Cards with no number, or with an ID of zero or below, are dropped without an
                // error.
                if (string.IsNullOrEmpty(uc.CardNum))
                    return;
                if (uc.ID < 1)
                    return;
                if (!Contains(uc.ID, uc.CardNum))
                {
                    // The NUL characters are removed from the caller's own UserCard object, which
                    // is then stored by reference, so later edits to that object show up in the
                    // list.
                    uc.CardNum = uc.CardNum.Replace("\0", "");
                    Members.Add(uc);
                }
            }
        }
        //添加
        public void Add(List<UserCard> ucs)
        {
            lock (_syncLock)
            {
                if (ucs == null || ucs.Count == 0)
                    return;
                foreach (UserCard uc in ucs)
                {
                    // Skips an invalid card, so cards after it in the list are still added.
                    if (string.IsNullOrEmpty(uc.CardNum))
                        continue;
                    if (uc.ID < 1)
                        continue;
                    if (!Contains(uc.ID, uc.CardNum))
                    {
                        uc.CardNum = uc.CardNum.Replace("\0", "");
                        Members.Add(uc);
                    }
                }
            }
        }
        //添加
        public void Adds(UserCards ucs)
        {
            lock (_syncLock)
            {
                // After the copy, both collections hold the same UserCard objects, so the NUL
                // stripping below also changes the cards seen through the source collection.
                foreach (UserCard uc in ucs.GetUserCards())
                {
                    // Like Add(List), an invalid card is skipped and the copy goes on.
                    if (string.IsNullOrEmpty(uc.CardNum))
                        continue;
                    if (uc.ID < 1)
                        continue;
                    if (!Contains(uc.ID, uc.CardNum))
                    {
                        uc.CardNum = uc.CardNum.Replace("\0", "");
                        Members.Add(uc);
                    }
                }
            }
        }
        //修改
        public void Update(UserCard uc)
        {
            lock (_syncLock)
            {
                // Removes only the entry with this exact ID and number, then adds the card again;
                // if the card fails Add's checks, the pair is left absent.
                Remove(uc.ID, uc.CardNum);
                Add(uc);
            }
        }
        //修改
        public void Updates(int id, UserCards ucs)
        {
            Updates(id, ucs.GetUserCards());
        }
        //修改
        public void Updates(int id, List<UserCard> ucs)
        {
            // Drops every card of this ID first, so the list given becomes the ID's complete card
            // set; each Add takes the lock on its own.
            Remove(id);
            foreach (UserCard uc in ucs)
            {
                Add(uc);
            }
        }
        //获取
        public List<UserCard> GetUserCards()
        {
            lock (_syncLock)
            {
                return Members;
            }
        }
        //获取
        public List<UserCard> GetUserCardList(int id)
        {
            lock (_syncLock)
            {
                var items = Members.Where(usrCard => usrCard.ID == id).ToList();
                return items;
            }
        }
        //获取
        public UserCards GetUserCards(int id)
        {
            lock (_syncLock)
            {
                UserCards ucs = new UserCards();
                foreach (UserCard uc in Members)
                {
                    if (uc.ID == id)
                    {
                        // The new collection holds the same UserCard objects, not copies.
                        ucs.Add(uc);
                    }
                }
                return ucs;
            }
        }
        //卡片数
        public int Count()
        {
            return Members.Count;
        }
        //卡片数
        public int Count(int id)
        {
            lock (_syncLock)
            {
                var items = Members.Where(usrCard => usrCard.ID == id).ToList();
                return items.Count();
            }
        }
        //删除
        public bool Remove(int id)
        {
            lock (_syncLock)
            {
                bool bRet = false;
                // Each pass removes one match and breaks out, because removing from a List inside
                // foreach makes its enumerator throw; the loop restarts until a pass finds
                // nothing. Example: three cards with ID 5 take four passes.
                do
                {
                    bRet = false;
                    foreach (UserCard uc in Members)
                    {
                        if (uc.ID == id)
                        {
                            bRet = Members.Remove(uc);
                            break;
                        }
                    }
                }
                while (bRet);
                return false;
            }
        }
        //删除
        public bool Remove(int id, string card)
        {
            lock (_syncLock)
            {
                foreach (UserCard uc in Members)
                {
                    if (uc.ID == id && uc.CardNum == card)
                    {
                        // Only the first matching pair is removed, and breaking right after stops
                        // the foreach from going on over the changed list.
                        Members.Remove(uc);
                        break;
                    }
                }
                return true;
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
