// Stand-in for the backend's database: in memory, one DataSet per user (用户编号, read from the
// UserInfoString with the project's ClassUserInfo). Each service creates the tables it owns on first
// use, named and shaped as the client reads them. These helpers read and write them; they decide no
// business rule. Write helpers return "" or the error message for the client's ErrorMessage.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using ClassLibraryUserInfo;

namespace Server
{
    public static class Store
    {
        private static readonly Dictionary<string, DataSet> users = new Dictionary<string, DataSet>();

        // The user's DataSet, created empty on first use.
        public static DataSet Data(string userInfoString)
        {
            string userID = new ClassUserInfo(userInfoString ?? "").UserID;
            DataSet data;
            if (!users.TryGetValue(userID, out data))
            {
                data = new DataSet();
                users.Add(userID, data);
            }
            return data;
        }

        // The user's table, created with these columns on first use; missing columns are added.
        // Example: Store.Table(UserInfoString, "错误报告", new DataColumn("时间", typeof(DateTime)), new DataColumn("错误信息"))
        public static DataTable Table(string userInfoString, string tableName, params DataColumn[] columns)
        {
            DataSet data = Data(userInfoString);
            DataTable table = data.Tables[tableName] ?? data.Tables.Add(tableName);
            foreach (DataColumn column in columns)
            {
                if (!table.Columns.Contains(column.ColumnName))
                {
                    table.Columns.Add(column);
                }
            }
            return table;
        }

        // Rows whose key columns (names separated by commas) hold these values.
        public static DataRow[] Find(DataTable table, string keyColumns, params object[] keyValues)
        {
            string[] keys = keyColumns.Split(',');
            List<DataRow> found = new List<DataRow>();
            foreach (DataRow row in table.Rows)
            {
                bool same = true;
                for (int i = 0; i < keys.Length && same; i++)
                {
                    same = Same(row[keys[i]], keyValues[i]);
                }
                if (same)
                {
                    found.Add(row);
                }
            }
            return found.ToArray();
        }

        // Adds a row with the values of source (same-named columns) unless its key is already there.
        public static string Insert(DataTable table, string keyColumns, DataRow source)
        {
            object[] key = KeyOf(source, keyColumns);
            if (Find(table, keyColumns, key).Length > 0)
            {
                return Describe(table, keyColumns, key) + "已存在";
            }
            DataRow row = table.NewRow();
            CopyValues(source, row);
            table.Rows.Add(row);
            table.AcceptChanges();
            return "";
        }

        // Overwrites the rows with source's key by source's values (same-named columns).
        public static string Update(DataTable table, string keyColumns, DataRow source)
        {
            object[] key = KeyOf(source, keyColumns);
            DataRow[] rows = Find(table, keyColumns, key);
            if (rows.Length == 0)
            {
                return Describe(table, keyColumns, key) + "不存在";
            }
            foreach (DataRow row in rows)
            {
                CopyValues(source, row);
            }
            table.AcceptChanges();
            return "";
        }

        // Removes the rows with this key.
        public static string Delete(DataTable table, string keyColumns, params object[] keyValues)
        {
            DataRow[] rows = Find(table, keyColumns, keyValues);
            if (rows.Length == 0)
            {
                return Describe(table, keyColumns, keyValues) + "不存在";
            }
            foreach (DataRow row in rows)
            {
                table.Rows.Remove(row);
            }
            return "";
        }

        // Merges each table of rows into the user's tables of the same name (new tables and columns are added).
        public static void Merge(string userInfoString, DataSet rows)
        {
            DataSet data = Data(userInfoString);
            data.Merge(rows, false, MissingSchemaAction.Add);
            data.AcceptChanges();
        }

        // A copy of table holding only these rows.
        public static DataTable Copy(DataTable table, DataRow[] rows)
        {
            DataTable copy = table.Clone();
            foreach (DataRow row in rows)
            {
                copy.ImportRow(row);
            }
            return copy;
        }

        // A new DataSet holding copies of the tables, as a service returns it.
        public static DataSet Result(params DataTable[] tables)
        {
            DataSet result = new DataSet();
            foreach (DataTable table in tables)
            {
                result.Tables.Add(table.Copy());
            }
            result.AcceptChanges();
            return result;
        }

        private static bool Same(object stored, object value)
        {
            if (stored == DBNull.Value || value == null || value == DBNull.Value)
            {
                return stored == DBNull.Value && (value == null || value == DBNull.Value);
            }
            return stored.Equals(Convert.ChangeType(value, stored.GetType(), CultureInfo.InvariantCulture));
        }

        private static object[] KeyOf(DataRow row, string keyColumns)
        {
            string[] keys = keyColumns.Split(',');
            object[] values = new object[keys.Length];
            for (int i = 0; i < keys.Length; i++)
            {
                values[i] = row[keys[i]];
            }
            return values;
        }

        private static void CopyValues(DataRow source, DataRow target)
        {
            foreach (DataColumn column in source.Table.Columns)
            {
                if (target.Table.Columns.Contains(column.ColumnName))
                {
                    target[column.ColumnName] = source[column];
                }
            }
        }

        private static string Describe(DataTable table, string keyColumns, object[] keyValues)
        {
            return table.TableName + "中" + keyColumns + "为" + string.Join(",", keyValues) + "的记录";
        }
    }
}
