// Stand-in for the backend's WebServiceDataTransport web service (WebServiceDataTransport.asmx): the
// downloads of ClassDataTransport from the user's table named tableName. whereString is applied as a
// DataTable filter ("" = all rows; T-SQL such as isnull(是否为会员,'否')='否' or like/<> reads the same),
// columnsName picks the columns ("*" = all). Rows come in pages of PageSize (pageNumber from 1), each a
// DataSet compressed with ClassData.CompressDataSet; more is false on the last page. The check lists
// are ClassData.GetCheckSumDataSet of the same rows (内码 / 内码1, 内码2, 摘要 UInt32, ascending by 摘要).
// The incremental loads give the rows whose key (or key pair, by position) is listed. A missing table,
// column or a filter that does not parse gives succeed=false and the message.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;
using ClassLibraryCommon;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceDataTransport : WebService
    {
        // Rows a page (also used by WebServiceBackup); the client uploads in blocks of the same size.
        internal const int PageSize = 1000;

        // The user's table, or an exception naming it when the user has none.
        internal static DataTable Stored(string userInfoString, string tableName)
        {
            DataTable table = Store.Data(userInfoString).Tables[tableName ?? ""];
            if (table == null)
            {
                throw new ArgumentException("表" + tableName + "不存在");
            }
            return table;
        }

        // A copy of the rows of the user's table that whereString selects, with the columns of columnsName.
        internal static DataTable Select(string userInfoString, string tableName, string columnsName, string whereString)
        {
            DataTable table = Stored(userInfoString, tableName);
            // In the table's own order (Mono's Select gives the order of whatever index it used).
            HashSet<DataRow> selected = new HashSet<DataRow>(table.Select(whereString ?? ""));
            DataTable rows = Store.Copy(table, table.Rows.Cast<DataRow>().Where(selected.Contains).ToArray());
            if (string.IsNullOrEmpty(columnsName) || columnsName.Trim() == "*")
            {
                return rows;
            }
            return new DataView(rows).ToTable(tableName, false, columnsName.Split(',').Select(c => c.Trim()).ToArray());
        }

        // Page pageNumber (from 1) of the rows of table, compressed; more tells whether rows follow it.
        internal static byte[] Page(DataTable table, int pageNumber, ref bool more)
        {
            DataRow[] page = table.Rows.Cast<DataRow>().Skip((pageNumber - 1) * PageSize).Take(PageSize).ToArray();
            more = pageNumber * PageSize < table.Rows.Count;
            return ClassData.CompressDataSet(Store.Result(Store.Copy(table, page)));
        }

        // The column of table, or an exception naming it.
        private static DataColumn Column(DataTable table, string columnName)
        {
            DataColumn column = table.Columns[columnName ?? ""];
            if (column == null)
            {
                throw new ArgumentException("表" + table.TableName + "中没有列" + columnName);
            }
            return column;
        }

        // Runs answer; an exception gives succeed=false and its message.
        private static byte[] Answer(Func<byte[]> answer, ref bool succeed, ref string errorMessage)
        {
            try
            {
                byte[] bytes = answer();
                succeed = true;
                errorMessage = "";
                return bytes;
            }
            catch (Exception ex)
            {
                succeed = false;
                errorMessage = ex.Message;
                return null;
            }
        }

        private static DataTable Listed(DataTable table, Func<DataRow, string> key, IEnumerable<string> keys)
        {
            HashSet<string> wanted = new HashSet<string>(keys);
            return Store.Copy(table, table.Rows.Cast<DataRow>().Where(r => wanted.Contains(key(r))).ToArray());
        }

        [WebMethod]
        public byte[] LoadServerData(string userInfoString, string tableName, string columnsName, string whereString, int pageNumber, ref bool succeed, ref bool more, ref string errorMessage)
        {
            bool next = false;
            byte[] bytes = Answer(() => Page(Select(userInfoString, tableName, columnsName, whereString), pageNumber, ref next), ref succeed, ref errorMessage);
            more = succeed && next;
            return bytes;
        }

        [WebMethod]
        public byte[] LoadServerDataCheck1(string userInfoString, string tableName, string columnsName, string whereString, string keyColumn1, ref bool succeed, ref string errorMessage)
        {
            return Answer(() =>
            {
                DataSet check = ClassData.GetCheckSumDataSetStruct1();
                ClassData.GetCheckSumDataSet(Store.Result(Select(userInfoString, tableName, columnsName, whereString)), keyColumn1, ref check);
                return ClassData.CompressDataSet(check);
            }, ref succeed, ref errorMessage);
        }

        [WebMethod]
        public byte[] LoadServerDataCheck2(string userInfoString, string tableName, string columnsName, string whereString, string keyColumn1, string keyColumn2, ref bool succeed, ref string errorMessage)
        {
            return Answer(() =>
            {
                DataSet check = ClassData.GetCheckSumDataSetStruct2();
                ClassData.GetCheckSumDataSet(Store.Result(Select(userInfoString, tableName, columnsName, whereString)), keyColumn1, keyColumn2, ref check);
                return ClassData.CompressDataSet(check);
            }, ref succeed, ref errorMessage);
        }

        [WebMethod]
        public byte[] LoadServerDataIncremental1(string userInfoString, string tableName, string columnsName, object[] loadID1, string keyColumnName1, int pageNumber, ref bool succeed, ref bool more, ref string errorMessage)
        {
            bool next = false;
            byte[] bytes = Answer(() =>
            {
                DataTable rows = Select(userInfoString, tableName, columnsName, "");
                DataColumn key = Column(rows, keyColumnName1);
                return Page(Listed(rows, r => r[key].ToString(), (loadID1 ?? new object[0]).Select(k => Convert.ToString(k))), pageNumber, ref next);
            }, ref succeed, ref errorMessage);
            more = succeed && next;
            return bytes;
        }

        [WebMethod]
        public byte[] LoadServerDataIncremental2(string userInfoString, string tableName, string columnsName, object[] loadID1, object[] loadID2, string keyColumnName1, string keyColumnName2, int pageNumber, ref bool succeed, ref bool more, ref string errorMessage)
        {
            bool next = false;
            byte[] bytes = Answer(() =>
            {
                DataTable rows = Select(userInfoString, tableName, columnsName, "");
                DataColumn key1 = Column(rows, keyColumnName1);
                DataColumn key2 = Column(rows, keyColumnName2);
                object[] ids1 = loadID1 ?? new object[0], ids2 = loadID2 ?? new object[0];
                return Page(Listed(rows, r => r[key1] + "\n" + r[key2], ids1.Zip(ids2, (a, b) => a + "\n" + b)), pageNumber, ref next);
            }, ref succeed, ref errorMessage);
            more = succeed && next;
            return bytes;
        }
    }
}
