using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ClassLibraryCommon;
using ClassLibraryData;
using Xunit;

namespace Tests
{
    /// <summary>ClassStaticData's marked server messages.</summary>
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
            // On Mono the logout's quit message goes to the thread that first used Windows Forms; when
            // that is this one, it is taken off here so this thread's next dialog stays open.
            Application.DoEvents();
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
    }
}
