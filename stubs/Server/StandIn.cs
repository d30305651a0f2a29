// Stand-in only (no such service on the real backend): lets a test store rows in a user's tables
// and read a table back (StandIn.asmx).
using System.Data;
using System.Web.Services;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class StandIn : WebService
    {
        // A copy of the user's table; an empty DataSet when the user has no such table.
        [WebMethod]
        public DataSet GetStoredTable(string UserInfoString, string TableName)
        {
            DataTable table = Store.Data(UserInfoString).Tables[TableName];
            return table == null ? new DataSet() : Store.Result(table);
        }

        // Merges each table of rows into the user's table of the same name.
        [WebMethod]
        public bool StoreRows(string UserInfoString, DataSet rows)
        {
            Store.Merge(UserInfoString, rows);
            return true;
        }
    }
}
