using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryOperation.SCBHelp;
using Xunit;

namespace Tests
{
    /// <summary>ClassStaticData starting the operation objects, the server clock, the message text rules and the help list.</summary>
    [Collection("Server")]
    public class StaticDataTests
    {
        private readonly ServerFixture fixture;

        public StaticDataTests(ServerFixture fixture)
        {
            this.fixture = fixture;
            ClassStaticData.SystemParameter.ShowQQ = false;
            ClassStaticData.SystemParameter.ServerAddress = fixture.ServerAddress;
        }

        private static string ClosedAddress()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return "127.0.0.1:" + port;
        }

        [Fact]
        public void InitStaticObjectCreatesEveryObjectAndSetUserInfoStringHandsEachTheLogin()
        {
            ClassStaticData.SystemParameter.UserInfoString = "";
            ClassStaticData.InitStaticObject();
            string userInfoString = ServerFixture.UserInfoString("StaticDataTests.Init");
            ClassStaticData.SystemParameter.UserInfoString = userInfoString;
            ClassStaticData.SetUserInfoString();

            int objects = 0;
            foreach (FieldInfo field in typeof(ClassStaticData).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (field.FieldType.Namespace == null || !field.FieldType.Namespace.StartsWith("ClassLibraryOperation"))
                {
                    continue;
                }
                object operation = field.GetValue(null);
                Assert.True(operation != null, field.Name + " was not created");
                FieldInfo login = field.FieldType.GetField("UserInfoString", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (login != null)
                {
                    Assert.True(userInfoString.Equals(login.GetValue(operation)), field.Name + " kept another login string");
                    objects++;
                }
            }
            Assert.True(objects > 50, objects + " operation objects");
        }

        [Fact]
        public void ServerDateTimeComesFromTheServerOrLocalTimeWhenItIsDown()
        {
            Assert.InRange(ClassStaticData.GetServerDateTime(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            ClassStaticData.SystemParameter.ServerAddress = ClosedAddress();
            Assert.InRange(ClassStaticData.GetServerDateTime(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        // The logout ends the message loop of the thread it runs on (Application.ExitThread), so each
        // marked message is shown on a thread of its own, as on the program's UI thread.
        private static string ShowOnItsOwnThread(string text)
        {
            string shown = null;
            Thread thread = new Thread(() =>
            {
                FormsTests.WhenDialogOpens(form =>
                {
                    shown = FormsTests.Find<Label>(form, "label提示信息").Text.Trim();
                    FormsTests.Find<Button>(form, "button确定").PerformClick();
                });
                ClassStaticData.ShowMessage(null, text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            return shown;
        }

        [Fact]
        public void MarkedMessagesAreTrimmedThenTheProgramLogsOut()
        {
            string userInfoString = ServerFixture.UserInfoString("StaticDataTests.Marker");
            ClassStaticData.SystemParameter.UserInfoString = userInfoString;
            string config = Path.Combine(Path.GetTempPath(), "StaticDataTests-" + Guid.NewGuid().ToString("N") + ".xml");
            ClassStaticData.AppConfigFileName = config;
            Assert.Equal("检测到同名员工登录，您已被迫下线。", ShowOnItsOwnThread("服务器：检测到同名员工登录，您已被迫下线。cysalin-lqp#2026"));
            DataSet logouts = new StandInClient(fixture.ServerAddress).GetStoredTable(userInfoString, "用户注销记录");
            Assert.Equal(ClassStaticData.SoftwareVersion, logouts.Tables[0].Rows[0]["软件版本"]);
            XmlDocument written = new XmlDocument();
            written.Load(config);
            Assert.Equal("否", written.DocumentElement["IsRunningPOS"].InnerText);
            File.Delete(config);

            Assert.Equal("活跃连接数已经达到最大活跃链接数限制：3", ShowOnItsOwnThread("活跃连接数已经达到最大活跃链接数限制：3cysalin-lqp"));
            File.Delete(config);
            ClassStaticData.AppConfigFileName = "Application.Config.XML";
        }

        [Fact]
        public void HelpListLoadsFromTheServer()
        {
            string userInfoString = ServerFixture.UserInfoString("StaticDataTests.Help");
            DataSet rows = new DataSet();
            DataTable help = rows.Tables.Add("帮助文件信息");
            foreach (string column in new[] { "帮助文件", "说明", "网络文件全称", "关联窗口" })
            {
                help.Columns.Add(column);
            }
            help.Rows.Add("商品录入", "如何录入商品", "http://127.0.0.1/help/1.flv", "\\商品\\");
            help.Rows.Add("销售开单", "开销售单", "http://127.0.0.1/help/3.flv", "\\销售\\");
            Assert.True(new StandInClient(fixture.ServerAddress).StoreRows(userInfoString, rows));

            ClassStaticData.SystemParameter.UserInfoString = userInfoString;
            ClassSCBHelp helpList = new ClassSCBHelp(ClassStaticData.SystemParameter);
            string error = "";
            Assert.True(helpList.Load(ref error), error);
            Assert.Equal(2, helpList.HelpListDS.Tables[0].Rows.Count);
            Assert.Equal("开销售单", helpList.HelpListDS.Tables[0].Select("帮助文件='销售开单'")[0]["说明"]);

            ClassStaticData.SystemParameter.ServerAddress = ClosedAddress();
            Assert.False(new ClassSCBHelp(ClassStaticData.SystemParameter).Load(ref error));
            Assert.NotEqual("", error);
        }

        [Fact]
        public void XmlConfigKeysAreWrittenAndUpdated()
        {
            string config = Path.Combine(Path.GetTempPath(), "ClassXML-" + Guid.NewGuid().ToString("N") + ".xml");
            string error = "";
            Assert.True(ClassXML.Write(config, "IsRunningPOS", "是", ref error), error);
            Assert.True(ClassXML.Write(config, "ServerAddress", "127.0.0.1", ref error), error);
            Assert.True(ClassXML.Write(config, "IsRunningPOS", "否", ref error), error);
            XmlDocument written = new XmlDocument();
            written.Load(config);
            File.Delete(config);
            Assert.Equal("否", written.DocumentElement["IsRunningPOS"].InnerText);
            Assert.Equal("127.0.0.1", written.DocumentElement["ServerAddress"].InnerText);
            Assert.False(ClassXML.Write(Path.Combine(config, "missing", "a.xml"), "IsRunningPOS", "否", ref error));
            Assert.NotEqual("", error);
        }
    }
}
