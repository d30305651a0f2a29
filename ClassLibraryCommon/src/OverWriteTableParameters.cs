using System;

namespace ClassLibraryCommon
{
    /// <summary>
    /// 覆盖本地数据表的参数（传给 ClassDatabase.OverWriteLocalDatabaseProcess 线程）。
    /// </summary>
    public class OverWriteTableParameters
    {
        public string LocalConnectionString = "";//本地数据库连接字符串
        public string LocalTableName = "";//本地数据表名称
        public string WhereString = "";//删除条件，为空时删除全部数据
        /// <summary>
        /// Plain field holder. The string fields start empty rather than null.
        /// </summary>
        public System.Data.DataSet DS = null;//要插入的数据
    }
}
