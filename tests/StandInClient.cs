// SOAP proxy of the stand-in server's own StandIn.asmx (stubs/Server/StandIn.cs), for tests that
// store rows in a user's tables before a job reads them, or read a table back after a job wrote it.
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Tests
{
    [WebServiceBinding(Name = "StandInSoap", Namespace = "http://tempuri.org/")]
    public class StandInClient : SoapHttpClientProtocol
    {
        // serverAddress as ServerFixture.ServerAddress gives it ("127.0.0.1:<port>").
        public StandInClient(string serverAddress)
        {
            Url = "http://" + serverAddress + "/SCBE00V2008Service/StandIn.asmx";
        }

        // Merges each table of rows into the user's table of the same name.
        [SoapDocumentMethod("http://tempuri.org/StoreRows", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public bool StoreRows(string UserInfoString, DataSet rows)
        {
            return (bool)Invoke("StoreRows", new object[] { UserInfoString, rows })[0];
        }

        // A copy of the user's table; an empty DataSet when the user has no such table.
        [SoapDocumentMethod("http://tempuri.org/GetStoredTable", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public DataSet GetStoredTable(string UserInfoString, string TableName)
        {
            return (DataSet)Invoke("GetStoredTable", new object[] { UserInfoString, TableName })[0];
        }
    }
}
