/*
 * Builds in memory, without touching a database, a DataSet with one NetworkChecker table holding a
 * single row of the given values. The short overload fills db and template with empty strings,
 * serialOld with serial, and extraLen with 0.
 */
using System.Data;

namespace dravalix.socket
{
    public partial class DBFunction
    {
        public DataSet GetNetworkChecker_1(string time, int tid, string ip, string mac, string serial)
        {
            return GetNetworkChecker_1(time, tid, ip, mac, serial, "", serial, "", 0);
        }

        /// <summary>
        /// Returns one terminal's network answer as a one-row NetworkChecker table.
        /// </summary>
        public DataSet GetNetworkChecker_1(string time, int tid, string ip, string mac, string serial,
                                           string db, string serialOld, string template, int extraLen)
        {
            // DataRowCollection.Add assigns values by position, so the column order here must
            // match the argument order in Rows.Add.
            DataTable table = new DataTable("NetworkChecker");
            table.Columns.Add("Time", typeof(string));
            table.Columns.Add("TerminalID", typeof(int));
            table.Columns.Add("IP", typeof(string));
            table.Columns.Add("MAC", typeof(string));
            table.Columns.Add("Serial", typeof(string));
            table.Columns.Add("DB", typeof(string));
            table.Columns.Add("SerialOld", typeof(string));
            table.Columns.Add("Template", typeof(string));
            table.Columns.Add("ExtraLen", typeof(int));
            table.Rows.Add(time, tid, ip, mac, serial, db, serialOld, template, extraLen);

            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }
    }
}
