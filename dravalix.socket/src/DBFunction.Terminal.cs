/*
 * Looks up one terminal by its integer ID and maps the row into a Terminal object, in two public
 * variants that share the same column layout. Each method allocates one fixed-size value buffer
 * and one 4-byte length slot per column and builds a where-clause. It then passes 39 column groups
 * to SocketManager.UDBClient.dbRecordRead over a left outer join of tTerminal with iACUInfo. When
 * the call returns 0, integer columns are decoded from their 4-byte buffers and text columns
 * through Common.GetString using the reported lengths; any other return code yields null.
 * GetTerminal limits the lookup to the logged-on user's office unless the management scope is 2,
 * while GetTerminalInfo filters by ID alone.
 */
using System;
using System.Text;
using dravalix.datamodel;
using dravalix.socket.client;
using dravalix.common;

namespace dravalix.socket
{
    public partial class DBFunction
    {
        /// <summary>
        /// 根据终端ID获取终端设备信息
        /// </summary>
        /// <param name="tid">终端id</param>
        public Terminal GetTerminal(int tid)
        {
            // Value buffers for the columns read below. Each array's Length is passed as that
            // column's capacity in the read call, so resizing an array here changes how many bytes
            // the column may receive. The 4-byte arrays receive the integer (COL_LONG) columns and
            // the larger arrays the text columns.
            byte[] id = new byte[4];//Id
            byte[] name = new byte[31];
            byte[] type = new byte[4];
            byte[] fnwork = new byte[4];
            byte[] fnmeal = new byte[4];
            byte[] fnshool = new byte[4];
            byte[] version = new byte[256];
            byte[] office = new byte[31];
            byte[] place = new byte[256];
            byte[] reg = new byte[17];
            byte[] passback = new byte[4];
            byte[] areain = new byte[5];
            byte[] areaout = new byte[5];
            byte[] remote = new byte[4];
            byte[] tzuse = new byte[4];
            byte[] tzbias = new byte[4];
            byte[] tzidx = new byte[4];
            byte[] tzname = new byte[128];
            byte[] termtype = new byte[4];
            byte[] mac = new byte[13];
            byte[] regdate = new byte[15];
            byte[] remark = new byte[256];
            byte[] softpassback = new byte[4];
            byte[] status = new byte[4];
            // One 4-byte length slot per column. After a successful read, the Int32 in a text
            // column's slot is used as the byte count of its value. The slots of integer columns
            // are passed to the call but never read afterwards, because those values are decoded
            // straight from their own 4-byte buffers.
            byte[] idLength = new byte[4];
            byte[] nameLength = new byte[4];
            byte[] typeLength = new byte[4];
            byte[] fnworkLength = new byte[4];
            byte[] fnmealLength = new byte[4];
            byte[] fnshoolLength = new byte[4];
            byte[] versionLength = new byte[4];
            byte[] officeLength = new byte[4];
            byte[] placeLength = new byte[4];
            byte[] regLength = new byte[4];
            byte[] passbackLength = new byte[4];
            byte[] areainLength = new byte[4];
            byte[] areaoutLength = new byte[4];
            byte[] remoteLength = new byte[4];
            byte[] tzuseLength = new byte[4];
            byte[] tzbiasLength = new byte[4];
            byte[] tzidxLength = new byte[4];
            byte[] tznameLength = new byte[4];
            byte[] termtypeLength = new byte[4];
            byte[] macLength = new byte[4];
            byte[] regdateLength = new byte[4];
            byte[] remarkLength = new byte[4];
            byte[] softpassbackLength = new byte[4];
            byte[] statusLength = new byte[4];

            // The DVR ID and its two channel numbers also come from tTerminal, as integer columns,
            // and end up in DVRID, DVRChannel1 and DVRChannel2.
            byte[] dvrid = new byte[4];
            byte[] dvridLength = new byte[4];
            byte[] chnnl1 = new byte[4];
            byte[] chnnl1Length = new byte[4];
            byte[] chnnl2 = new byte[4];
            byte[] chnnl2Length = new byte[4];

            // Eight 128-byte buffers for the iACUInfo columns C_ReaderName0 to C_ReaderName7, so
            // readername[i] pairs with column C_ReaderName{i}.
            byte[][] readername = new byte[8][];
            for (int i = 0; i < 8; i++)
                readername[i] = new byte[128];

            // readernamelength[i] is the length slot of readername[i]; the two arrays must keep
            // the same index for the same column.
            byte[][] readernamelength = new byte[8][];
            for (int i = 0; i < 8; i++)
                readernamelength[i] = new byte[4];

            // Four buffers for C_WiegandName1 to C_WiegandName4. The column numbers start at 1 and
            // the array at 0, so wiegandname[0] receives C_WiegandName1 and wiegandname[3]
            // receives C_WiegandName4.
            byte[][] wiegandname = new byte[4][];
            for (int i = 0; i < 4; i++)
                wiegandname[i] = new byte[128];

            byte[][] wiegandnamelength = new byte[4][];
            for (int i = 0; i < 4; i++)
                wiegandnamelength[i] = new byte[4];

            string strWhere;
            // The filter depends on the logged-on user's management scope. Scope 2 can read any
            // terminal by ID, and every other value, 0 included, is limited by office.
            switch (SystemConfig.LogonInfo.auth.mgrScope)
            {
                case 2:
                    // For scope 2 only the ID is filtered, so tid = 15 gives "Where t.L_ID = 15
                    // Order by t.l_id". tid is an int, so it is inserted as a number and needs no
                    // quoting.
                    strWhere = String.Format("Where t.L_ID = {0} Order by t.l_id", tid);
                    break;
                default:
                    // Other scopes accept a terminal only when its C_Office equals either the
                    // fixed literal or the user's own office. Single quotes in the office are
                    // doubled so the name stays one SQL string literal: an office A'B becomes
                    // 'A''B'. If cOffice is null, String.Format writes an empty string, so the
                    // second test compares against ''.
                    strWhere = String.Format("where (t.C_Office = '{0}' or t.C_Office = '{1}') and t.L_ID = {2} order by t.l_id"
                        , "****",
                        SystemConfig.LogonInfo.cOffice == null ? null : SystemConfig.LogonInfo.cOffice.Replace("'", "''"), tid);
                    break;
            }


            // Each column is passed as five consecutive arguments: column expression, column type,
            // value buffer, capacity and length slot. The count 39 must equal the number of
            // groups: 27 tTerminal columns, 8 reader names and 4 Wiegand names. Adding or removing
            // a column means changing both the count and the groups. The tzUseFlag capacity is
            // written as the literal 4, which equals tzuse.Length. Because of the left outer join,
            // a terminal with no iACUInfo row can still match.
            byte err = SocketManager.UDBClient.dbRecordRead("tTerminal t left outer join iACUInfo i on t.L_ID = i.l_tid", 39, strWhere,
                "t.L_Id", UDBClient.DefColType.COL_LONG, id, id.Length, idLength,
                "t.C_Name", UDBClient.DefColType.COL_VCHAR, name, name.Length, nameLength,
                "t.L_FnWork", UDBClient.DefColType.COL_LONG, fnwork, fnwork.Length, fnworkLength,
                "t.L_FnMeal", UDBClient.DefColType.COL_LONG, fnmeal, fnmeal.Length, fnmealLength,
                "t.L_FnSchool", UDBClient.DefColType.COL_LONG, fnshool, fnshool.Length, fnshoolLength,
                "t.C_Office", UDBClient.DefColType.COL_VCHAR, office, office.Length, officeLength,
                "t.C_Place", UDBClient.DefColType.COL_VCHAR, place, place.Length, placeLength,
                "t.C_RegDate", UDBClient.DefColType.COL_CHAR, regdate, regdate.Length, regdateLength,
                "t.C_IPAddr", UDBClient.DefColType.COL_VCHAR, reg, reg.Length, regLength,
                "t.L_InstallType", UDBClient.DefColType.COL_LONG, type, type.Length, typeLength,
                "t.C_Version", UDBClient.DefColType.COL_VCHAR, version, version.Length, versionLength,
                "t.L_Passback", UDBClient.DefColType.COL_LONG, passback, passback.Length, passbackLength,
                "t.C_AreaIn", UDBClient.DefColType.COL_CHAR, areain, areain.Length, areainLength,
                "t.C_AreaOut", UDBClient.DefColType.COL_CHAR, areaout, areaout.Length, areaoutLength,
                "t.L_RemoteCtrl", UDBClient.DefColType.COL_LONG, remote, remote.Length, remoteLength,
                "t.C_Remark", UDBClient.DefColType.COL_VCHAR, remark, remark.Length, remarkLength,
                "t.L_SoftPassback", UDBClient.DefColType.COL_LONG, softpassback, softpassback.Length, softpassbackLength,
                "t.L_tzUseFlag", UDBClient.DefColType.COL_LONG, tzuse, 4, tzuseLength,
                "t.L_tzBias", UDBClient.DefColType.COL_LONG, tzbias, tzbias.Length, tzbiasLength,
                "t.L_tzIndex", UDBClient.DefColType.COL_LONG, tzidx, tzidx.Length, tzidxLength,
                "t.C_tzKeyName", UDBClient.DefColType.COL_VCHAR, tzname, tzname.Length, tznameLength,
                "t.L_Type", UDBClient.DefColType.COL_LONG, termtype, termtype.Length, termtypeLength,
                "t.L_Status", UDBClient.DefColType.COL_LONG, status, status.Length, statusLength,
                "t.C_MacAddr", UDBClient.DefColType.COL_CHAR, mac, mac.Length, macLength,
                "t.L_DVRID", UDBClient.DefColType.COL_LONG, dvrid, dvrid.Length, dvridLength,
                "t.L_Chnl1", UDBClient.DefColType.COL_LONG, chnnl1, chnnl1.Length, chnnl1Length,
                "t.L_Chnl2", UDBClient.DefColType.COL_LONG, chnnl2, chnnl2.Length, chnnl2Length,
                "i.C_ReaderName0", UDBClient.DefColType.COL_VCHAR, readername[0], readername[0].Length, readernamelength[0],
                "i.C_ReaderName1", UDBClient.DefColType.COL_VCHAR, readername[1], readername[1].Length, readernamelength[1],
                "i.C_ReaderName2", UDBClient.DefColType.COL_VCHAR, readername[2], readername[2].Length, readernamelength[2],
                "i.C_ReaderName3", UDBClient.DefColType.COL_VCHAR, readername[3], readername[3].Length, readernamelength[3],
                "i.C_ReaderName4", UDBClient.DefColType.COL_VCHAR, readername[4], readername[4].Length, readernamelength[4],
                "i.C_ReaderName5", UDBClient.DefColType.COL_VCHAR, readername[5], readername[5].Length, readernamelength[5],
                "i.C_ReaderName6", UDBClient.DefColType.COL_VCHAR, readername[6], readername[6].Length, readernamelength[6],
                "i.C_ReaderName7", UDBClient.DefColType.COL_VCHAR, readername[7], readername[7].Length, readernamelength[7],
                "i.C_WiegandName1", UDBClient.DefColType.COL_VCHAR, wiegandname[0], wiegandname[0].Length, wiegandnamelength[0],
                "i.C_WiegandName2", UDBClient.DefColType.COL_VCHAR, wiegandname[1], wiegandname[1].Length, wiegandnamelength[1],
                "i.C_WiegandName3", UDBClient.DefColType.COL_VCHAR, wiegandname[2], wiegandname[2].Length, wiegandnamelength[2],
                "i.C_WiegandName4", UDBClient.DefColType.COL_VCHAR, wiegandname[3], wiegandname[3].Length, wiegandnamelength[3]
                );
            // Only a return code of 0 builds a Terminal. Every other code returns null, so a
            // caller cannot tell from the result why no terminal came back.
            if (err == 0)
            {
                Terminal terminal = new Terminal();
                // Integer columns are read with BitConverter.ToInt32 from offset 0 of their 4-byte
                // buffer, in the machine's byte order; their length slots are not consulted.
                terminal.ID = BitConverter.ToInt32(id, 0);
                // Each text column is cut to the byte count in its length slot. If the name is
                // reported as 6 bytes, only name[0] to name[5] of the 31-byte buffer are used and
                // the rest is ignored.
                terminal.Name = Common.GetString(name, 0, BitConverter.ToInt32(nameLength, 0));
                terminal.InstallType = BitConverter.ToInt32(type, 0);
                terminal.FnWork = BitConverter.ToInt32(fnwork, 0);
                terminal.FnMeal = BitConverter.ToInt32(fnmeal, 0);
                terminal.FnSchool = BitConverter.ToInt32(fnshool, 0);
                terminal.Version = Common.GetString(version, 0, BitConverter.ToInt32(versionLength, 0));
                terminal.Office = Common.GetString(office, 0, BitConverter.ToInt32(officeLength, 0));
                terminal.Place = Common.GetString(place, 0, BitConverter.ToInt32(placeLength, 0));
                terminal.IPAddr = Common.GetString(reg, 0, BitConverter.ToInt32(regLength, 0));
                terminal.passback = BitConverter.ToInt32(passback, 0);
                terminal.AreaIn = Common.GetString(areain, 0, BitConverter.ToInt32(areainLength, 0));
                terminal.AreaOut = Common.GetString(areaout, 0, BitConverter.ToInt32(areaoutLength, 0));
                terminal.RemoteCtrl = BitConverter.ToInt32(remote, 0);
                terminal.tzUseFlag = BitConverter.ToInt32(tzuse, 0);
                terminal.tzBias = BitConverter.ToInt32(tzbias, 0);
                terminal.tzIndex = BitConverter.ToInt32(tzidx, 0);
                terminal.tzKeyName = Common.GetString(tzname, 0, BitConverter.ToInt32(tznameLength, 0));
                terminal.Type = BitConverter.ToInt32(termtype, 0);
                terminal.MacAddr = Common.GetString(mac, 0, BitConverter.ToInt32(macLength, 0));
                // RegDate arrives as a COL_CHAR text column and is kept as a string, with no date
                // parsing here.
                terminal.RegDate = Common.GetString(regdate, 0, BitConverter.ToInt32(regdateLength, 0));
                terminal.Remark = Common.GetString(remark, 0, BitConverter.ToInt32(remarkLength, 0));
                terminal.SoftPassback = BitConverter.ToInt32(softpassback, 0);
                terminal.Status = BitConverter.ToInt32(status, 0);
                terminal.DVRID = BitConverter.ToInt32(dvrid, 0);
                terminal.DVRChannel1 = BitConverter.ToInt32(chnnl1, 0);
                terminal.DVRChannel2 = BitConverter.ToInt32(chnnl2, 0);
                // The loop writes indexes 0 to 7, so Terminal.ReaderName must already hold at
                // least eight entries when the object is created.
                for (int i = 0; i < 8; i++)
                {
                    terminal.ReaderName[i] =
                        Common.GetString(readername[i], 0, BitConverter.ToInt32(readernamelength[i], 0));
                }
                // WiegandName must hold at least four entries. Index i receives column
                // C_WiegandName{i+1}, so WiegandName[0] holds C_WiegandName1.
                for (int i = 0; i < 4; i++)
                {
                    terminal.WiegandName[i] =
                        Common.GetString(wiegandname[i], 0, BitConverter.ToInt32(wiegandnamelength[i], 0));
                }

                return terminal;
            }
            else
            {
                // Any nonzero read result ends here, and no partly filled Terminal is returned.
                return null;
            }
        }


        /// <summary>
        /// 根据终端ID获取终端设备信息
        /// </summary>
        /// <param name="tid">终端id</param>
        public Terminal GetTerminalInfo(int tid)
        {
            // The buffers, their sizes, the 39 column groups and the mapping below match
            // GetTerminal one for one. A column change made in one method must be repeated in the
            // other, or the two lookups will return differently filled terminals.
            byte[] id = new byte[4];//Id
            byte[] name = new byte[31];
            byte[] type = new byte[4];
            byte[] fnwork = new byte[4];
            byte[] fnmeal = new byte[4];
            byte[] fnshool = new byte[4];
            byte[] version = new byte[256];
            byte[] office = new byte[31];
            byte[] place = new byte[256];
            byte[] reg = new byte[17];
            byte[] passback = new byte[4];
            byte[] areain = new byte[5];
            byte[] areaout = new byte[5];
            byte[] remote = new byte[4];
            byte[] tzuse = new byte[4];
            byte[] tzbias = new byte[4];
            byte[] tzidx = new byte[4];
            byte[] tzname = new byte[128];
            byte[] termtype = new byte[4];
            byte[] mac = new byte[13];
            byte[] regdate = new byte[15];
            byte[] remark = new byte[256];
            byte[] softpassback = new byte[4];
            byte[] status = new byte[4];
            // As in GetTerminal, only the length slots of text columns are read after the call;
            // the integer columns' slots are passed but never read.
            byte[] idLength = new byte[4];
            byte[] nameLength = new byte[4];
            byte[] typeLength = new byte[4];
            byte[] fnworkLength = new byte[4];
            byte[] fnmealLength = new byte[4];
            byte[] fnshoolLength = new byte[4];
            byte[] versionLength = new byte[4];
            byte[] officeLength = new byte[4];
            byte[] placeLength = new byte[4];
            byte[] regLength = new byte[4];
            byte[] passbackLength = new byte[4];
            byte[] areainLength = new byte[4];
            byte[] areaoutLength = new byte[4];
            byte[] remoteLength = new byte[4];
            byte[] tzuseLength = new byte[4];
            byte[] tzbiasLength = new byte[4];
            byte[] tzidxLength = new byte[4];
            byte[] tznameLength = new byte[4];
            byte[] termtypeLength = new byte[4];
            byte[] macLength = new byte[4];
            byte[] regdateLength = new byte[4];
            byte[] remarkLength = new byte[4];
            byte[] softpassbackLength = new byte[4];
            byte[] statusLength = new byte[4];

            byte[] dvrid = new byte[4];
            byte[] dvridLength = new byte[4];
            byte[] chnnl1 = new byte[4];
            byte[] chnnl1Length = new byte[4];
            byte[] chnnl2 = new byte[4];
            byte[] chnnl2Length = new byte[4];

            // Reader-name buffers, where readername[i] receives C_ReaderName{i}.
            byte[][] readername = new byte[8][];
            for (int i = 0; i < 8; i++)
                readername[i] = new byte[128];

            byte[][] readernamelength = new byte[8][];
            for (int i = 0; i < 8; i++)
                readernamelength[i] = new byte[4];

            // Wiegand-name buffers, where wiegandname[i] receives C_WiegandName{i+1}.
            byte[][] wiegandname = new byte[4][];
            for (int i = 0; i < 4; i++)
                wiegandname[i] = new byte[128];

            byte[][] wiegandnamelength = new byte[4][];
            for (int i = 0; i < 4; i++)
                wiegandnamelength[i] = new byte[4];

            // Unlike GetTerminal, this adds no office condition and no ordering, so the result
            // does not depend on the logged-on user's scope or office. For example, tid = 15 gives
            // "Where t.L_ID = 15 ".
            string strWhere = String.Format("Where t.L_ID = {0} ", tid);

            // This uses the same join, column count and column order as GetTerminal; only the
            // where-clause differs. The count 39 again must equal the five-argument groups that
            // follow.
            byte err = SocketManager.UDBClient.
                dbRecordRead("tTerminal t left outer join iACUInfo i on t.L_ID = i.l_tid", 39, strWhere,
                    "t.L_Id", UDBClient.DefColType.COL_LONG, id, id.Length, idLength,
                    "t.C_Name", UDBClient.DefColType.COL_VCHAR, name, name.Length, nameLength,
                    "t.L_FnWork", UDBClient.DefColType.COL_LONG, fnwork, fnwork.Length, fnworkLength,
                    "t.L_FnMeal", UDBClient.DefColType.COL_LONG, fnmeal, fnmeal.Length, fnmealLength,
                    "t.L_FnSchool", UDBClient.DefColType.COL_LONG, fnshool, fnshool.Length, fnshoolLength,
                    "t.C_Office", UDBClient.DefColType.COL_VCHAR, office, office.Length, officeLength,
                    "t.C_Place", UDBClient.DefColType.COL_VCHAR, place, place.Length, placeLength,
                    "t.C_RegDate", UDBClient.DefColType.COL_CHAR, regdate, regdate.Length, regdateLength,
                    "t.C_IPAddr", UDBClient.DefColType.COL_VCHAR, reg, reg.Length, regLength,
                    "t.L_InstallType", UDBClient.DefColType.COL_LONG, type, type.Length, typeLength,
                    "t.C_Version", UDBClient.DefColType.COL_VCHAR, version, version.Length, versionLength,
                    "t.L_Passback", UDBClient.DefColType.COL_LONG, passback, passback.Length, passbackLength,
                    "t.C_AreaIn", UDBClient.DefColType.COL_CHAR, areain, areain.Length, areainLength,
                    "t.C_AreaOut", UDBClient.DefColType.COL_CHAR, areaout, areaout.Length, areaoutLength,
                    "t.L_RemoteCtrl", UDBClient.DefColType.COL_LONG, remote, remote.Length, remoteLength,
                    "t.C_Remark", UDBClient.DefColType.COL_VCHAR, remark, remark.Length, remarkLength,
                    "t.L_SoftPassback", UDBClient.DefColType.COL_LONG, softpassback, softpassback.Length, softpassbackLength,
                    "t.L_tzUseFlag", UDBClient.DefColType.COL_LONG, tzuse, 4, tzuseLength,
                    "t.L_tzBias", UDBClient.DefColType.COL_LONG, tzbias, tzbias.Length, tzbiasLength,
                    "t.L_tzIndex", UDBClient.DefColType.COL_LONG, tzidx, tzidx.Length, tzidxLength,
                    "t.C_tzKeyName", UDBClient.DefColType.COL_VCHAR, tzname, tzname.Length, tznameLength,
                    "t.L_Type", UDBClient.DefColType.COL_LONG, termtype, termtype.Length, termtypeLength,
                    "t.L_Status", UDBClient.DefColType.COL_LONG, status, status.Length, statusLength,
                    "t.C_MacAddr", UDBClient.DefColType.COL_CHAR, mac, mac.Length, macLength,
                    "t.L_DVRID", UDBClient.DefColType.COL_LONG, dvrid, dvrid.Length, dvridLength,
                    "t.L_Chnl1", UDBClient.DefColType.COL_LONG, chnnl1, chnnl1.Length, chnnl1Length,
                    "t.L_Chnl2", UDBClient.DefColType.COL_LONG, chnnl2, chnnl2.Length, chnnl2Length,
                    "i.C_ReaderName0", UDBClient.DefColType.COL_VCHAR, readername[0], readername[0].Length, readernamelength[0],
                    "i.C_ReaderName1", UDBClient.DefColType.COL_VCHAR, readername[1], readername[1].Length, readernamelength[1],
                    "i.C_ReaderName2", UDBClient.DefColType.COL_VCHAR, readername[2], readername[2].Length, readernamelength[2],
                    "i.C_ReaderName3", UDBClient.DefColType.COL_VCHAR, readername[3], readername[3].Length, readernamelength[3],
                    "i.C_ReaderName4", UDBClient.DefColType.COL_VCHAR, readername[4], readername[4].Length, readernamelength[4],
                    "i.C_ReaderName5", UDBClient.DefColType.COL_VCHAR, readername[5], readername[5].Length, readernamelength[5],
                    "i.C_ReaderName6", UDBClient.DefColType.COL_VCHAR, readername[6], readername[6].Length, readernamelength[6],
                    "i.C_ReaderName7", UDBClient.DefColType.COL_VCHAR, readername[7], readername[7].Length, readernamelength[7],
                    "i.C_WiegandName1", UDBClient.DefColType.COL_VCHAR, wiegandname[0], wiegandname[0].Length, wiegandnamelength[0],
                    "i.C_WiegandName2", UDBClient.DefColType.COL_VCHAR, wiegandname[1], wiegandname[1].Length, wiegandnamelength[1],
                    "i.C_WiegandName3", UDBClient.DefColType.COL_VCHAR, wiegandname[2], wiegandname[2].Length, wiegandnamelength[2],
                    "i.C_WiegandName4", UDBClient.DefColType.COL_VCHAR, wiegandname[3], wiegandname[3].Length, wiegandnamelength[3]
                    );
            // Only a return code of 0 produces a Terminal; any other code goes to the null branch.
            if (err == 0)
            {
                Terminal terminal = new Terminal();
                // Integers are decoded with BitConverter.ToInt32 from their 4-byte buffers.
                // Strings are cut to the lengths in their slots, exactly as in GetTerminal.
                terminal.ID = BitConverter.ToInt32(id, 0);
                terminal.Name = Common.GetString(name, 0, BitConverter.ToInt32(nameLength, 0));
                terminal.InstallType = BitConverter.ToInt32(type, 0);
                terminal.FnWork = BitConverter.ToInt32(fnwork, 0);
                terminal.FnMeal = BitConverter.ToInt32(fnmeal, 0);
                terminal.FnSchool = BitConverter.ToInt32(fnshool, 0);
                terminal.Version = Common.GetString(version, 0, BitConverter.ToInt32(versionLength, 0));
                terminal.Office = Common.GetString(office, 0, BitConverter.ToInt32(officeLength, 0));
                terminal.Place = Common.GetString(place, 0, BitConverter.ToInt32(placeLength, 0));
                terminal.IPAddr = Common.GetString(reg, 0, BitConverter.ToInt32(regLength, 0));
                terminal.passback = BitConverter.ToInt32(passback, 0);
                terminal.AreaIn = Common.GetString(areain, 0, BitConverter.ToInt32(areainLength, 0));
                terminal.AreaOut = Common.GetString(areaout, 0, BitConverter.ToInt32(areaoutLength, 0));
                terminal.RemoteCtrl = BitConverter.ToInt32(remote, 0);
                terminal.tzUseFlag = BitConverter.ToInt32(tzuse, 0);
                terminal.tzBias = BitConverter.ToInt32(tzbias, 0);
                terminal.tzIndex = BitConverter.ToInt32(tzidx, 0);
                terminal.tzKeyName = Common.GetString(tzname, 0, BitConverter.ToInt32(tznameLength, 0));
                terminal.Type = BitConverter.ToInt32(termtype, 0);
                terminal.MacAddr = Common.GetString(mac, 0, BitConverter.ToInt32(macLength, 0));
                terminal.RegDate = Common.GetString(regdate, 0, BitConverter.ToInt32(regdateLength, 0));
                terminal.Remark = Common.GetString(remark, 0, BitConverter.ToInt32(remarkLength, 0));
                terminal.SoftPassback = BitConverter.ToInt32(softpassback, 0);
                terminal.Status = BitConverter.ToInt32(status, 0);
                terminal.DVRID = BitConverter.ToInt32(dvrid, 0);
                terminal.DVRChannel1 = BitConverter.ToInt32(chnnl1, 0);
                terminal.DVRChannel2 = BitConverter.ToInt32(chnnl2, 0);
                // Needs at least eight ReaderName entries on the new Terminal, one per
                // C_ReaderName column.
                for (int i = 0; i < 8; i++)
                {
                    terminal.ReaderName[i] =
                        Common.GetString(readername[i], 0, BitConverter.ToInt32(readernamelength[i], 0));
                }
                // Needs at least four WiegandName entries; column C_WiegandName{i+1} lands at
                // index i.
                for (int i = 0; i < 4; i++)
                {
                    terminal.WiegandName[i] =
                        Common.GetString(wiegandname[i], 0, BitConverter.ToInt32(wiegandnamelength[i], 0));
                }

                return terminal;
            }
            else
            {
                // A failed read or a nonzero code returns null, never a partly filled Terminal.
                return null;
            }
        }
    }

}
