// Example: starts the libraries as the client program does (server address, login string,
// InitStaticObject, SetUserInfoString), then loads the settings, adds two partners and a brand,
// loads them back and prints them with the server's time.
// Usage: mono Example.exe 127.0.0.1:PORT
using System;
using System.Data;
using ClassLibraryData;
using ClassLibraryUserInfo;

namespace Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            ClassUserInfo user = new ClassUserInfo();
            user.UserID = "DEMO001";
            user.UserName = "示例商店";
            user.LoginName = "admin";
            user.StaffName = "管理员";
            ClassStaticData.SystemParameter.ServerAddress = args.Length > 0 ? args[0] : "127.0.0.1:8085";
            ClassStaticData.SystemParameter.UserInfoString = user.GetUserInfoString();
            ClassStaticData.InitStaticObject();
            ClassStaticData.SetUserInfoString();

            string error = "";
            // A failure here only prints a message and the run goes on, unlike the failures below,
            // which end it with exit code 1.
            bool ok = ClassStaticData.SystemParameter.LoadAllParameters(false, ref error);
            Console.WriteLine("系统参数：" + (ok ? "已装载" : "装载失败 " + error));

            error = "";
            // The && chain stops at the first call that returns false, leaving error with that
            // call's message. Both lists are loaded again after the additions, so the rows printed
            // below come from a load made after them.
            ok = ClassStaticData.Bargainer.Load("%", "%", "%", "%", 1, ref error)
                && AddPartner("东方商贸", "是", "否", ref error)
                && AddPartner("西山百货", "否", "是", ref error)
                && ClassStaticData.MerchandiseBand.Load(ref error)
                && ClassStaticData.MerchandiseBand.Add("红星", "国产品牌", ref error)
                && ClassStaticData.Bargainer.Load("%", "%", "%", "%", 1, ref error)
                && ClassStaticData.MerchandiseBand.Load(ref error);
            if (!ok)
            {
                Console.WriteLine("失败：" + error);
                return 1;
            }
            // The columns are read by the names the server returned; a missing column makes the
            // indexer throw an ArgumentException.
            foreach (DataRow row in ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows)
            {
                Console.WriteLine("往来单位：" + row["往来单位名称"] + "（供货商：" + row["是否为供货商"] + "，顾客：" + row["是否为顾客"] + "）");
            }
            foreach (DataRow row in ClassStaticData.MerchandiseBand.MerchandiseBandListDS.Tables[0].Rows)
            {
                Console.WriteLine("商品品牌：" + row["商品品牌"] + "（" + row["说明"] + "）");
            }
            Console.WriteLine("服务器时间：" + ClassStaticData.GetServerDateTime().ToString("yyyy-MM-dd HH:mm:ss"));
            return 0;
        }

        private static bool AddPartner(string name, string isVendor, string isBuyer, ref string error)
        {
            // Only the name and the two flags vary. The spell code is made from the name, both
            // dates are today, and the other text fields are empty.
            return ClassStaticData.Bargainer.Add(name, isVendor, isBuyer, "否", "否", "", "", DateTime.Today, DateTime.Today, "", "", "", "",
                ClassLibraryCommon.ClassData.MakeSpellCode(name, false, false, true), "", "", "", "", "", "", "", "", "", "", ref error);
        }
    }
}
