/*
 * Reads user credential data (finger, card, picture, face, iris, mobile key) and visitor rows from
 * a database through a UDBClient, and turns fixed-size byte buffers into data-model objects. Each
 * method gives every column its own byte buffer plus a 4-byte buffer for the column's length, and
 * passes them to the client along with the column names and types. The results are then decoded
 * with BitConverter and Common.GetString. Lookups by ID use dbRecordRead with a where clause on
 * L_UID and return null on any nonzero result. List reads open a cursor with dbFetchRead, call
 * dbFetchGet until it returns nonzero, then call dbFetchEnd. A result of 0 means success,
 * RSP_ERROR is logged, and any other nonzero code ends the read with no log entry.
 */
using System;
using System.Collections.Generic;
using System.Text;

using dravalix.common;
using dravalix.datamodel;
using dravalix.socket.client;
using System.Security.Cryptography;

namespace dravalix.socket
{
    public partial class DBFunction
    {
        /// <summary>
        /// Looks up the finger record for one user ID and returns a UserFinger when dbRecordRead
        /// returns 0. Otherwise it returns null, and it logs only when the code is RSP_ERROR.
        /// </summary>
        public UserFinger GetUserFinger(int uid)
        {
            byte[] L_UID = new byte[4];
            byte[] L_isWideChar = new byte[4];
            byte[] B_textFIR = new byte[20001];
            byte[] textLen = new byte[4];
            // returnVal receives the length output for both four-byte columns and is never read
            // afterwards, so the two columns sharing it does not change the result.
            byte[] returnVal = new byte[4];

            // uid is an int, so the clause holds its decimal form, for example uid 42 gives "
            // where L_UID = 42".
            string queryData = String.Format(" where L_UID = {0}", uid);

            // The count 3 matches the three column groups that follow, each with a name, type,
            // target buffer, capacity and length buffer. dbRecordRead fills these buffers, which
            // are decoded below.
            byte ret = SocketManager.UDBClient.dbRecordRead(DBTable.iUserFinger, 3, queryData,
                    "L_UID", UDBClient.DefColType.COL_LONG, L_UID, L_UID.Length, returnVal,
                        "L_isWideChar", UDBClient.DefColType.COL_LONG, L_isWideChar, L_isWideChar.Length, returnVal,
                        "B_textFIR", UDBClient.DefColType.COL_LVBINARY, B_textFIR, B_textFIR.Length, textLen
                        );

            if (ret == 0)
            {
                UserFinger finger = new UserFinger();
                // BitConverter.ToInt32 reads the first four bytes of the buffer in the platform's
                // byte order.
                finger.ID = BitConverter.ToInt32(L_UID, 0);
                finger.IsWideChar = BitConverter.ToInt32(L_isWideChar, 0);
                // Only as many bytes as textLen reports are decoded from the 20001-byte buffer,
                // for example a length of 512 decodes bytes 0 to 511.
                finger.strTextFIR = Common.GetString(B_textFIR, 0, BitConverter.ToInt32(textLen, 0));
                return finger;
            }
            else if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                log.Error("[R:tEmploye] Fail to get Employe Item.!!!");
            }
            return null;
        }

        public UserCards GetUserCards()
        {
            // Uses the shared SocketManager.UDBClient, so callers that have their own client must
            // use the overload that takes one.
            return GetUserCards(SocketManager.UDBClient);
        }

        /// <summary>
        /// Streams every row of the user card table into a UserCards collection and reports
        /// progress through ReportProgress after each row. A card number with characters other than ASCII
        /// letters and digits is still added, and it is also logged.
        /// </summary>
        public UserCards GetUserCards(UDBClient udbClient)
        {
            UserCards cs = new UserCards();
            // The card buffer holds up to 41 bytes. Only the length reported in C_CardNumLen is
            // decoded from it.
            byte[] C_CardNum = new byte[41];
            byte[] C_CardNumLen = new byte[4];
            byte[] L_UID = new byte[4];
            byte[] returnVal = new byte[4];
            int cnt = 0;
            int totCnt = 0;
            // totCnt is used only as the denominator passed to ReportProgress. If the count call fails, totCnt
            // stays 0, and progress is reported against a total of 0.
            udbClient.dbGetRecordCount("iUserCard", "", ref totCnt);

            // An empty where clause opens a cursor over every card row with two columns bound. The
            // rows reach the buffers only through the dbFetchGet calls below.
            byte ret = udbClient.dbFetchRead(DBTable.iUserCard, 2, "",
                    "C_CardNum", UDBClient.DefColType.COL_VCHAR, C_CardNum, C_CardNum.Length, C_CardNumLen,
                        "L_UID", UDBClient.DefColType.COL_LONG, L_UID, L_UID.Length, returnVal);

            int fetchCnt = 0;
            // Allows only ASCII letters and digits. Because of the star, an empty string also
            // matches: "AB12" passes, while "AB-12" fails and gets logged.
            string pattern = @"^[a-zA-Z0-9]*$";

            // Runs while the cursor opened and every get has succeeded. The first nonzero
            // dbFetchGet result ends the loop and is kept in ret for the error check after it.
            while (ret == 0)
            {
                ret = udbClient.dbFetchGet();

                if (ret == 0)
                {
                    int uid = BitConverter.ToInt32(L_UID, 0);
                    // Decodes up to the reported length, then strips NUL characters, so padding
                    // zeros inside that length do not end up in CardNum.
                    string cardnum = Common.GetString(C_CardNum, 0, BitConverter.ToInt32(C_CardNumLen, 0)).Replace("\0", "");
                    UserCard card = new UserCard();
                    card.CardNum = cardnum;
                    card.ID = uid;
                    
                    bool isRightText = System.Text.RegularExpressions.Regex.IsMatch(cardnum, pattern);

                    cs.Add(card);

                    cnt++;
                    // The null check skips reporting when no handler is attached. For example, the
                    // third row of ten reports ("TDS_CARD_INFO", 3, 10).
                    if (ReportProgress != null)
                    {
                        ReportProgress("TDS_CARD_INFO", cnt, totCnt);    
                    }
                    // The card was already added, so failing the pattern only produces a log entry
                    // and never drops the card.
                    if (isRightText == false)
                    {
                        log.Info(String.Format("[DBFunction] Invalid card value : {0}, User ID :{1}", cardnum, uid));
                    }
                    // Zeroes the card and UID buffers before the next fetch so they do not carry
                    // leftover bytes from this row. C_CardNumLen is not cleared here.
                    Array.Clear(C_CardNum, 0, C_CardNum.Length);
                    Array.Clear(L_UID, 0, L_UID.Length);
                }
            }

            // Only RSP_ERROR is logged. Any other nonzero code returns the cards collected so far
            // without a message.
            if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                log.Error("[R:iUserCard] Fail to get User Card List.!!!");
            }

            // Closes the cursor opened by dbFetchRead before the collected cards are returned.
            udbClient.dbFetchEnd();
            return cs;
        }

        /// <summary>
        /// Returns null when dbFetchRead fails, because the list is only created inside the loop.
        /// It returns an empty list when the cursor opens but the user has no card rows. Otherwise
        /// it holds every card for uid, read through a 25-byte card buffer.
        /// </summary>
        public List<UserCard> GetUserCard(int uid)
        {
            List<UserCard> cards = null;
            byte[] C_CardNum = new byte[25];
            byte[] C_CardNumLen = new byte[4];
            byte[] L_UID = new byte[4];
            byte[] returnVal = new byte[4];

            // For example, uid 7 gives "Where L_UID = 7", so the cursor covers only that user's
            // rows.
            string queryData = String.Format("Where L_UID = {0}", uid);

            try
            {
                byte ret = SocketManager.UDBClient.dbFetchRead(DBTable.iUserCard, 2, queryData,
                           "C_CardNum", UDBClient.DefColType.COL_VCHAR, C_CardNum, C_CardNum.Length, C_CardNumLen,
                               "L_UID", UDBClient.DefColType.COL_LONG, L_UID, L_UID.Length, returnVal);
                
                string pattern = @"^[a-zA-Z0-9]*$";

                while (ret == 0)
                {
                    // Creating the list on the first pass is what separates a cursor that failed
                    // to open (null) from one that opened with no rows (empty list).
                    if (cards == null)
                    {
                        cards = new List<UserCard>();
                    }
                    ret = SocketManager.UDBClient.dbFetchGet();

                    if (ret == 0)
                    {
                        int user_id = BitConverter.ToInt32(L_UID, 0);
                        // As in the full card list, the value is decoded to the reported length
                        // and NUL characters are removed.
                        string cardnum = Common.GetString(C_CardNum, 0, BitConverter.ToInt32(C_CardNumLen, 0)).Replace("\0", "");
                        UserCard card = new UserCard();
                        card.CardNum = cardnum;
                        card.ID = user_id;
                        bool isRightText = System.Text.RegularExpressions.Regex.IsMatch(cardnum, pattern);

                        cards.Add(card);
                        // A card that fails the letters-and-digits check is logged but stays in
                        // the returned list.
                        if (isRightText == false)
                        {
                            log.Info(String.Format("[DBFunction] Invalid card value : {0}, User ID :{1}", cardnum, user_id));
                        }
                    }
                }

                if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[R:iUserCard] Fail to get User Card List.!!!");
                }
            }
            finally
            {
                // The finally block makes dbFetchEnd run even if an exception leaves the loop. It
                // also runs when dbFetchRead itself returned nonzero.
                SocketManager.UDBClient.dbFetchEnd();
            }

            return cards;
        }

        public void GetUserPictuerList()
        {
            // Passes an empty Query, which selects the built-in join clause below.
            GetUserPictuerList(SocketManager.UDBClient, "");
        }
        public void GetUserPictuerList(UDBClient udbClient, string Query)
        {
            string queryData = "";
            byte[] L_UID = new byte[4];
            byte[] B_Picture = new byte[30001];
            byte[] B_PictureLen = new byte[4];
            byte[] returnVal = new byte[4];

            if (Query == "")
            {
                // The clause joins a.L_ID with b.L_UID and c.L_UID and orders the rows by a.L_ID.
                queryData = "where a.L_ID=b.L_UID and a.L_ID=c.L_UID orderby a.L_ID";
            }

            byte ret = udbClient.dbFetchRead(DBTable.iUserPicture, 2, queryData,
                    "L_UID", UDBClient.DefColType.COL_LONG, L_UID, L_UID.Length, returnVal,
                        "B_Picture", UDBClient.DefColType.COL_LVBINARY, B_Picture, B_Picture.Length, B_PictureLen);

            // Fetches rows until dbFetchGet returns nonzero. Each successful get refills L_UID,
            // B_Picture and B_PictureLen.
            while (ret == 0)
            {
                ret = udbClient.dbFetchGet();

                if (ret == 0)
                {
                    UserPicture picture = new UserPicture();
                    picture.ID = BitConverter.ToInt32(L_UID, 0);
                    Common.memcpy(picture.Picture, 0, B_Picture, 0, BitConverter.ToInt32(B_PictureLen, 0));
                }
            }

            if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                log.Error("[R:iUserPicture] Fail to get User Picture List.!!!");
            }

            // Closes the picture cursor after the loop and the error check.
            udbClient.dbFetchEnd();
        }

        /// <summary>
        /// Returns the picture for one user ID, or null when dbRecordRead returns nonzero.
        /// </summary>
        public UserPicture GetUserPictuer(int uid)
        {
            byte[] L_UID = new byte[4];
            byte[] B_Picture = new byte[30001];
            byte[] B_PictureLen = new byte[4];
            byte[] returnVal = new byte[4];

            // For example, uid 42 gives "Where L_UID=42". Note there are no spaces around the
            // equals sign, unlike the finger query.
            string queryData = String.Format("Where L_UID={0}", uid);

            byte ret = SocketManager.UDBClient.dbRecordRead(DBTable.iUserPicture, 2, queryData,
                        "L_UID", UDBClient.DefColType.COL_LONG, L_UID, L_UID.Length, returnVal,
                        "B_Picture", UDBClient.DefColType.COL_LVBINARY, B_Picture, B_Picture.Length, B_PictureLen);

            if (ret == 0)
            {
                UserPicture picture = new UserPicture();
                picture.ID = BitConverter.ToInt32(L_UID, 0);
                // The new array has the full 30001-byte capacity, but only the reported length is
                // copied into it. For example, a 12000-byte picture leaves bytes 12000 to 30000 as
                // zero.
                picture.Picture = new byte[B_Picture.Length];
                Common.memcpy(picture.Picture, 0, B_Picture, 0, BitConverter.ToInt32(B_PictureLen, 0));
                return picture;
            }
            else if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                log.Error("[R:iUserPicture] Fail to get User Picture List.!!!");
            }
            return null;
        }

        public List<UserFace> GetUserFaceList()
        {
            return GetUserFaceList(SocketManager.UDBClient);
        }

        /// <summary>
        /// Returns every face row read from the cursor. The list is empty when there are no rows or
        /// when dbFetchRead fails.
        /// </summary>
        public List<UserFace> GetUserFaceList(UDBClient udbClient)
        {
            List<UserFace> face_list = new List<UserFace>();
            byte[] L_UID = new byte[4];
            // The face buffer holds up to 80001 bytes, and B_FaceLen reports how many of them the
            // current row filled.
            byte[] B_Face = new byte[80001];
            byte[] B_FaceLen = new byte[4];
            byte[] returnVal = new byte[4];

            byte ret = udbClient.dbFetchRead(DBTable.iUserFace, 2, "",
                        "L_UID", UDBClient.DefColType.COL_LONG, L_UID, L_UID.Length, returnVal,
                        "B_Face", UDBClient.DefColType.COL_LVBINARY, B_Face, B_Face.Length, B_FaceLen);

            while (ret == 0)
            {
                ret = udbClient.dbFetchGet();

                if (ret == 0)
                {
                    UserFace face = new UserFace();
                    face.ID = BitConverter.ToInt32(L_UID, 0);
                    // FaceLen is stored on the object so callers know how many leading bytes of
                    // Face are meaningful. The copy below uses the same count.
                    face.FaceLen = BitConverter.ToInt32(B_FaceLen, 0);
                    Common.memcpy(face.Face, 0, B_Face, 0, face.FaceLen);
                    face_list.Add(face);
                }
                // These clears run after every get, including the final nonzero one. They zero the
                // whole UID and face buffers, 4 and 80001 bytes, but leave B_FaceLen as it is.
                Array.Clear(L_UID, 0, 4);
                Array.Clear(B_Face, 0, 80001);
            }

            // Only RSP_ERROR is logged. Any other nonzero code ends the list quietly.
            if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                log.Error("[R:iUserFace] Fail to get User Face List.!!!");
            }

            // Closes the face cursor before the list is returned.
            udbClient.dbFetchEnd();

            return face_list;
        }

        /// <summary>
        /// This method passes the table name as the literal "iUserFace" rather than a DBTable
        /// constant. The list variant uses DBTable.iUserFace.
        /// </summary>
        public UserFace GetUserFace(int uid)
        {
            byte[] L_UID = new byte[4];
            byte[] B_Face = new byte[80001];
            byte[] B_FaceLen = new byte[4];
            byte[] returnVal = new byte[4];

            // For example, uid 42 gives "Where L_UID=42".
            string queryData = String.Format("Where L_UID={0}", uid);

            byte ret = SocketManager.UDBClient.dbRecordRead("iUserFace", 2, queryData,
                        "L_UID", UDBClient.DefColType.COL_LONG, L_UID, L_UID.Length, returnVal,
                        "B_Face", UDBClient.DefColType.COL_LVBINARY, B_Face, B_Face.Length, B_FaceLen);

            // A result of 0 means one row was read into the buffers. Any other code returns null,
            // and only RSP_ERROR is logged.
            if (ret == 0)
            {
                UserFace face = new UserFace();
                face.ID = BitConverter.ToInt32(L_UID, 0);
                face.FaceLen = BitConverter.ToInt32(B_FaceLen, 0);
                // Copies FaceLen bytes, the same way the list variant does, so Face and FaceLen
                // agree.
                Common.memcpy(face.Face, 0, B_Face, 0, face.FaceLen);
                return face;
            }
            else if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                log.Error("[R:iUserFace] Fail to get User Face List.!!!");
            }
            return null;
        }
        
        public List<UserIris> GetUserIrisList()
        {
            return GetUserIrisList(SocketManager.UDBClient);
        }

        /// <summary>
        /// Reads iris rows the same way the face list reads face rows, with an 80001-byte buffer
        /// and a reported length per row.
        /// </summary>
        public List<UserIris> GetUserIrisList(UDBClient udbClient)
        {
            List<UserIris> iris_list = new List<UserIris>();
            byte[] L_UID = new byte[4];
            byte[] B_Iris = new byte[80001];
            byte[] B_IrisLen = new byte[4];
            byte[] returnVal = new byte[4];

            byte ret = udbClient.dbFetchRead(DBTable.iUserIris, 2, "",
                        "L_UID", UDBClient.DefColType.COL_LONG, L_UID, L_UID.Length, returnVal,
                        "B_Iris", UDBClient.DefColType.COL_LVBINARY, B_Iris, B_Iris.Length, B_IrisLen);
            // Ends on the first nonzero result from dbFetchRead or dbFetchGet.
            while (ret == 0)
            {
                ret = udbClient.dbFetchGet();

                if (ret == 0)
                {
                    UserIris iris = new UserIris();
                    iris.ID = BitConverter.ToInt32(L_UID, 0);
                    // IrisLen comes from the length buffer and decides how many bytes are copied
                    // into Iris.
                    iris.IrisLen = BitConverter.ToInt32(B_IrisLen, 0);
                    Common.memcpy(iris.Iris, 0, B_Iris, 0, iris.IrisLen);
                    iris_list.Add(iris);
                }
                // Zeroes the UID and iris buffers after every get. B_IrisLen is not cleared.
                Array.Clear(L_UID, 0, 4);
                Array.Clear(B_Iris, 0, 80001);
            }

            if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                log.Error("[R:iUserIris] Fail to get User Iris List.!!!");
            }

            // Closes the iris cursor before the list is returned.
            udbClient.dbFetchEnd();

            return iris_list;
        }

        public UserIris GetUserIris(int uid)
        {
            byte[] L_UID = new byte[4];
            byte[] B_Iris = new byte[80001];
            byte[] B_IrisLen = new byte[4];
            byte[] returnVal = new byte[4];

            // For example, uid 9 gives "Where L_UID=9".
            string queryData = String.Format("Where L_UID={0}", uid);

            // Uses the literal table name "iUserIris". The list variant uses DBTable.iUserIris.
            byte ret = SocketManager.UDBClient.dbRecordRead("iUserIris", 2, queryData,
                        "L_UID", UDBClient.DefColType.COL_LONG, L_UID, L_UID.Length, returnVal,
                        "B_Iris", UDBClient.DefColType.COL_LVBINARY, B_Iris, B_Iris.Length, B_IrisLen);

            // Builds the result only on 0. Any other code leads to null after the optional error
            // log.
            if (ret == 0)
            {
                UserIris iris = new UserIris();
                iris.ID = BitConverter.ToInt32(L_UID, 0);
                iris.IrisLen = BitConverter.ToInt32(B_IrisLen, 0);
                // Copies IrisLen bytes from the fetched buffer, as the list variant does.
                Common.memcpy(iris.Iris, 0, B_Iris, 0, iris.IrisLen);
                return iris;
            }
            else if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                log.Error("[R:iUserIris] Fail to get User Iris List.!!!");
            }

            return null;
        }

        /// <summary>
        /// Reads all mobile-key rows over nine bound columns, each with its own length buffer. The
        /// length buffers for the four-byte LONG columns are never read.
        /// </summary>
        public List<UserMobileKey> GetUserMobileKeyList()
        {
            List<UserMobileKey> key_list = new List<UserMobileKey>();

            byte[] L_UID = new byte[4];
            byte[] L_UID_Len = new byte[4];
            byte[] C_MobilePhone = new byte[13];
            byte[] C_MobilePhone_Len = new byte[4];
            byte[] C_CountryCode = new byte[5];
            byte[] C_CountryCode_Len = new byte[4];
            byte[] L_KeyType = new byte[4];
            byte[] L_KeyType_Len = new byte[4];
            byte[] C_ImkeyPeriod = new byte[25];
            byte[] C_ImkeyPeriod_Len = new byte[4];
            byte[] L_Issuecount = new byte[4];
            byte[] L_Issuecount_Len = new byte[4];
            byte[] C_KeyNo = new byte[19];
            byte[] C_KeyNo_Len = new byte[4];
            byte[] L_NowIssue = new byte[4];
            byte[] L_NowIssue_Len = new byte[4];
            byte[] B_UUID = new byte[16];
            byte[] B_UUID_Len = new byte[4];


            try
            {
                // The count 9 matches the nine column groups below, and the empty where clause
                // covers every row.
                byte ret = SocketManager.UDBClient.dbFetchRead(DBTable.iUserMobileKey, 9, "",
                "L_UID", UDBClient.DefColType.COL_LONG, L_UID, L_UID.Length, L_UID_Len,
                "C_MobilePhone", UDBClient.DefColType.COL_VCHAR, C_MobilePhone, C_MobilePhone.Length, C_MobilePhone_Len,
                "C_CountryCode", UDBClient.DefColType.COL_VCHAR, C_CountryCode, C_CountryCode.Length, C_CountryCode_Len,
                "L_KeyType", UDBClient.DefColType.COL_LONG, L_KeyType, L_KeyType.Length, L_KeyType_Len,
                "C_ImkeyPeriod", UDBClient.DefColType.COL_VCHAR, C_ImkeyPeriod, C_ImkeyPeriod.Length, C_ImkeyPeriod_Len,
                "L_Issuecount", UDBClient.DefColType.COL_LONG, L_Issuecount, L_Issuecount.Length, L_Issuecount_Len,
                "C_KeyNo", UDBClient.DefColType.COL_VCHAR, C_KeyNo, C_KeyNo.Length, C_KeyNo_Len,
                "L_NowIssue", UDBClient.DefColType.COL_LONG, L_NowIssue, L_NowIssue.Length, L_NowIssue_Len,
                "B_UUID", UDBClient.DefColType.COL_LVBINARY, B_UUID, B_UUID.Length, B_UUID_Len);
                // Runs until dbFetchGet returns nonzero. Each successful get overwrites all nine
                // buffers.
                while (ret == 0)
                {
                    ret = SocketManager.UDBClient.dbFetchGet();

                    if (ret == 0)
                    {
                        UserMobileKey mkey = new UserMobileKey();
                        mkey.ID = BitConverter.ToInt32(L_UID, 0);
                        // The text columns are decoded to their reported lengths. Unlike card
                        // numbers, NUL characters are not stripped here.
                        mkey.MobilePhone = Common.GetString(C_MobilePhone, 0, BitConverter.ToInt32(C_MobilePhone_Len, 0));
                        mkey.CountryCode = Common.GetString(C_CountryCode, 0, BitConverter.ToInt32(C_CountryCode_Len, 0));
                        mkey.KeyType = BitConverter.ToInt32(L_KeyType, 0);
                        mkey.period = Common.GetString(C_ImkeyPeriod, 0, BitConverter.ToInt32(C_ImkeyPeriod_Len, 0));
                        mkey.IssueCount = BitConverter.ToInt32(L_Issuecount, 0);
                        mkey.KeyNo = Common.GetString(C_KeyNo, 0, BitConverter.ToInt32(C_KeyNo_Len, 0));
                        mkey.NowIssue = BitConverter.ToInt32(L_NowIssue, 0);
                        // Always copies 16 bytes of B_UUID, whatever B_UUID_Len reports.
                        Common.memcpy(mkey.UUID, 0, B_UUID, 0, 16);
                        key_list.Add(mkey);
                    }
                }

                // Only RSP_ERROR is logged. Any other nonzero code returns the keys collected so
                // far.
                if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[R:iUserMobileKey] Fail to get MobileKey List.!!!");
                }
            }
            finally
            {
                // The finally block makes dbFetchEnd run even if decoding a row throws.
                SocketManager.UDBClient.dbFetchEnd();
            }
            return key_list;
        }

        /// <summary>
        /// Reads one mobile-key row by user ID with the same nine columns as the list. It returns
        /// null on any nonzero result.
        /// </summary>
        public UserMobileKey GetUserMobileKey(int uid)
        {
            byte[] L_UID = new byte[4];
            byte[] L_UID_Len = new byte[4];
            byte[] C_MobilePhone = new byte[13];
            byte[] C_MobilePhone_Len = new byte[4];
            byte[] C_CountryCode = new byte[5];
            byte[] C_CountryCode_Len = new byte[4];
            byte[] L_KeyType = new byte[4];
            byte[] L_KeyType_Len = new byte[4];
            byte[] C_ImkeyPeriod = new byte[25];
            byte[] C_ImkeyPeriod_Len = new byte[4];
            byte[] L_Issuecount = new byte[4];
            byte[] L_Issuecount_Len = new byte[4];
            byte[] C_KeyNo = new byte[19];
            byte[] C_KeyNo_Len = new byte[4];
            byte[] L_NowIssue = new byte[4];
            byte[] L_NowIssue_Len = new byte[4];
            byte[] B_UUID = new byte[16];
            byte[] B_UUID_Len = new byte[4];

            // For example, uid 5 gives "Where L_UID=5".
            string queryData = String.Format("Where L_UID={0}", uid);

            byte ret = SocketManager.UDBClient.dbRecordRead(DBTable.iUserMobileKey, 9, queryData,
                        "L_UID", UDBClient.DefColType.COL_LONG, L_UID, L_UID.Length, L_UID_Len,
                        "C_MobilePhone", UDBClient.DefColType.COL_VCHAR, C_MobilePhone, C_MobilePhone.Length, C_MobilePhone_Len,
                        "C_CountryCode", UDBClient.DefColType.COL_VCHAR, C_CountryCode, C_CountryCode.Length, C_CountryCode_Len,
                        "L_KeyType", UDBClient.DefColType.COL_LONG, L_KeyType, L_KeyType.Length, L_KeyType_Len,
                        "C_ImkeyPeriod", UDBClient.DefColType.COL_VCHAR, C_ImkeyPeriod, C_ImkeyPeriod.Length, C_ImkeyPeriod_Len,
                        "L_Issuecount", UDBClient.DefColType.COL_LONG, L_Issuecount, L_Issuecount.Length, L_Issuecount_Len,
                        "C_KeyNo", UDBClient.DefColType.COL_VCHAR, C_KeyNo, C_KeyNo.Length, C_KeyNo_Len,
                        "L_NowIssue", UDBClient.DefColType.COL_LONG, L_NowIssue, L_NowIssue.Length, L_NowIssue_Len,
                        "B_UUID", UDBClient.DefColType.COL_LVBINARY, B_UUID, B_UUID.Length, B_UUID_Len);
            if (ret == 0)
            {
                UserMobileKey mkey = new UserMobileKey();
                mkey.ID = BitConverter.ToInt32(L_UID, 0);
                mkey.MobilePhone = Common.GetString(C_MobilePhone, 0, BitConverter.ToInt32(C_MobilePhone_Len, 0));
                mkey.CountryCode = Common.GetString(C_CountryCode, 0, BitConverter.ToInt32(C_CountryCode_Len, 0));
                mkey.KeyType = BitConverter.ToInt32(L_KeyType, 0);
                mkey.period = Common.GetString(C_ImkeyPeriod, 0, BitConverter.ToInt32(C_ImkeyPeriod_Len, 0));
                mkey.IssueCount = BitConverter.ToInt32(L_Issuecount, 0);
                mkey.KeyNo = Common.GetString(C_KeyNo, 0, BitConverter.ToInt32(C_KeyNo_Len, 0));
                mkey.NowIssue = BitConverter.ToInt32(L_NowIssue, 0);
                // A fresh 16-byte UUID array receives all 16 bytes of B_UUID, whatever the
                // reported length is.
                mkey.UUID = new byte[16];
                Common.memcpy(mkey.UUID, 0, B_UUID, 0, 16);
                return mkey;
            }
            else if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                // Only RSP_ERROR is logged. Other nonzero codes still return null.
                log.Error("[R:iUserMobileKey] Fail to get User MobileKey List.!!!");
            }
            return null;
        }

        /// <summary>
        /// Reads every visitor row into Visited objects over ten text columns. The list is empty
        /// when there are no rows or when the cursor fails to open.
        /// </summary>
        public List<Visited> GetVisitedList()
        {
            List<Visited> visitors = new List<Visited>();
            //tVisitor Table
            byte[] C_Name = new byte[31];
            byte[] C_Name_Len = new byte[4];
            byte[] C_Unique = new byte[21];
            byte[] C_Unique_Len = new byte[4];
            byte[] C_RegDate = new byte[15];
            byte[] C_RegDate_Len = new byte[4];
            byte[] C_LastDate = new byte[9];
            byte[] C_LastDate_Len = new byte[4];
            byte[] C_Company = new byte[31];
            byte[] C_Company_Len = new byte[4];
            byte[] C_Info = new byte[256];
            byte[] C_Info_Len = new byte[4];
            byte[] C_Phone = new byte[256];
            byte[] C_Phone_Len = new byte[4];
            byte[] C_Email = new byte[256];
            byte[] C_Email_Len = new byte[4];
            byte[] C_Address = new byte[256];
            byte[] C_Address_Len = new byte[4];
            byte[] C_Remark = new byte[256];
            byte[] C_Remark_Len = new byte[4];

            try
            {
                // The first three columns are bound as COL_VCHAR and the other seven as COL_CHAR.
                // All ten are decoded the same way, as strings cut to their reported lengths.
                byte ret = SocketManager.UDBClient.dbFetchRead(DBTable.tVisited , 10, "",
                        "C_Name", UDBClient.DefColType.COL_VCHAR, C_Name, C_Name.Length, C_Name_Len,
                        "C_Unique", UDBClient.DefColType.COL_VCHAR, C_Unique, C_Unique.Length, C_Unique_Len,
                        "C_RegDate", UDBClient.DefColType.COL_VCHAR, C_RegDate, C_RegDate.Length, C_RegDate_Len,
                        "C_LastDate", UDBClient.DefColType.COL_CHAR, C_LastDate, C_LastDate.Length, C_LastDate_Len,
                        "C_Company", UDBClient.DefColType.COL_CHAR, C_Company, C_Company.Length, C_Company_Len,
                        "C_Info", UDBClient.DefColType.COL_CHAR, C_Info, C_Info.Length, C_Info_Len,
                        "C_Phone", UDBClient.DefColType.COL_CHAR, C_Phone, C_Phone.Length, C_Phone_Len,
                        "C_Email", UDBClient.DefColType.COL_CHAR, C_Email, C_Email.Length, C_Email_Len,
                        "C_Address", UDBClient.DefColType.COL_CHAR, C_Address, C_Address.Length, C_Address_Len,
                        "C_Remark", UDBClient.DefColType.COL_CHAR, C_Remark, C_Remark.Length, C_Remark_Len);
            
                // Ends on the first nonzero fetch result. The buffers are not cleared between
                // rows.
                while (ret == 0)
                {

                    ret = SocketManager.UDBClient.dbFetchGet();

                    if (ret == 0)
                    {
                        Visited visitor = new Visited();

                        visitor.Name = Common.GetString(C_Name, 0, BitConverter.ToInt32(C_Name_Len, 0));
                        visitor.Unique = Common.GetString(C_Unique, 0, BitConverter.ToInt32(C_Unique_Len, 0));
                        // The registration and last dates stay as raw strings. No date parsing
                        // happens here.
                        visitor.RegDate = Common.GetString(C_RegDate, 0, BitConverter.ToInt32(C_RegDate_Len, 0));
                        visitor.LastDate = Common.GetString(C_LastDate, 0, BitConverter.ToInt32(C_LastDate_Len, 0));
                        visitor.Company = Common.GetString(C_Company, 0, BitConverter.ToInt32(C_Company_Len, 0));
                        visitor.Info = Common.GetString(C_Info, 0, BitConverter.ToInt32(C_Info_Len, 0));
                        visitor.Phone = Common.GetString(C_Phone, 0, BitConverter.ToInt32(C_Phone_Len, 0));
                        visitor.Email = Common.GetString(C_Email, 0, BitConverter.ToInt32(C_Email_Len, 0));
                        visitor.Address = Common.GetString(C_Address, 0, BitConverter.ToInt32(C_Address_Len, 0));
                        visitor.Remark = Common.GetString(C_Remark, 0, BitConverter.ToInt32(C_Remark_Len, 0));
                        visitors.Add(visitor);
                    }
                }

                // Only RSP_ERROR is logged. Any other nonzero code returns the visitors read so
                // far.
                if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[R:tVisitor] Fail to get Visitor List.!!!");
                }

            }
            finally
            {
                // The finally block closes the cursor even when an exception leaves the loop.
                SocketManager.UDBClient.dbFetchEnd();
            }

            return visitors;
        }
    }
}
