/*
 * Checks ClassData's static helpers by passing fixed inputs and asserting exact outputs: pinyin
 * spell codes, first-letter caps, number, phone, email and IP checks, zero trimming, money
 * formatting, URL host replacement, backslash-joined string lists, full-width conversion,
 * checksum-based list synchronisation, DataSet compression and tab-separated export. It also
 * checks the round trip of ClassUserInfo's user string. Most tests make single static calls. The
 * synchronisation test chains them: it builds checksum DataSets for two lists, derives delete and
 * load key lists, applies them to the local list, and checks that a second comparison finds
 * nothing left to do. The List helper builds the two-column tables that the synchronisation,
 * compression and export tests share.
 */
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using ClassLibraryCommon;
using ClassLibraryUserInfo;
using Xunit;

namespace Tests
{
    /// <summary>The text, number and list helpers of ClassData, and ClassUserInfo's user string.</summary>
    public class CommonTests
    {
        [Fact]
        public void MakeSpellCodeGivesShortAndFullCodes()
        {
            // With the second flag false, each character gives only the first letter of its
            // reading, so 中国人 gives Z, G and R, and the digits pass through unchanged.
            Assert.Equal("ZGR12", ClassData.MakeSpellCode("中国人12", false, false, false));
            // With the second flag true, each character gives its whole reading in upper case
            // (ZHONG, GUO, REN), followed by 12.
            Assert.Equal("ZHONGGUOREN12", ClassData.MakeSpellCode("中国人12", true, false, false));
            // 0x8140 (丂) lies outside GB2312 but inside GBK; ① is read as its number.
            Assert.Equal("KAO1", ClassData.MakeSpellCode("丂①", true, false, false));
        }

        [Fact]
        public void MakeSpellCodeConvertsOrDropsWhatHasNoReadingAndKeepsOnlyLettersUnlessAll()
        {
            // The ideographic comma (GB 0xA1A2) has no reading: "?" when isConvertAll, dropped otherwise.
            Assert.Equal("Z?", ClassData.MakeSpellCode("中、", false, true, false));
            Assert.Equal("Z", ClassData.MakeSpellCode("中、", false, false, false));
            // So has a GB 0xA6 character outside the two Greek ranges.
            Assert.Equal("Z?", ClassData.MakeSpellCode("中︵", false, true, false));
            Assert.Equal("Z", ClassData.MakeSpellCode("中︵", false, false, false));
            // Single-byte punctuation is dropped unless isIncludeAll; letters are upper-cased.
            Assert.Equal("ZAB", ClassData.MakeSpellCode("中a-b", false, false, false));
            Assert.Equal("ZA-B", ClassData.MakeSpellCode("中a-b", false, false, true));
        }

        [Fact]
        public void ChineseCapGivesFirstLetters()
        {
            // Only the Chinese characters are turned into letters; the Latin AB is expected to be
            // copied unchanged after ZG.
            Assert.Equal("ZGAB", ClassData.ChineseCap("中国AB"));
            Assert.Equal("XS", ClassData.ChineseCap("学生"));
            // Two characters sharing the initial X both give X, so the result cannot tell them
            // apart.
            Assert.Equal("XX", ClassData.ChineseCap("选雪"));
            // The full-width comma has no first letter and is left out, so the result has two
            // letters for three characters.
            Assert.Equal("ZG", ClassData.ChineseCap("中，国"));
        }

        [Fact]
        public void NumberChecks()
        {
            // Fourteen digits pass and fifteen fail, so these cases pin the longest accepted
            // integer string at fourteen characters.
            Assert.True(ClassData.IsValidInteger("12345678901234"));
            Assert.False(ClassData.IsValidInteger("123456789012345"));
            Assert.False(ClassData.IsValidInteger("12a"));
            // Leading zeros are accepted, but a lone point with no digit on either side is not.
            Assert.True(ClassData.IsValidNumber("0002.5"));
            Assert.False(ClassData.IsValidNumber("."));
            // Full-width digits do not count as digits here, although ToDBCCase below turns them
            // into ASCII ones.
            Assert.False(ClassData.IsValidNumber("１２"));
            // The second argument limits the integer part: with 3, -12.5 passes with two digits
            // (the sign is not counted) and 1234.5 fails with four.
            Assert.True(ClassData.IsValidNumber("-12.5", 3));
            Assert.False(ClassData.IsValidNumber("1234.5", 3));
            // The integer part fits here, yet seven decimal places fail, so a limit on the
            // fraction applies as well.
            Assert.False(ClassData.IsValidNumber("1.1234567", 3));
            // IsValidDecimalDigits looks only at the digits after the point: with 2, two places
            // are allowed and three are not.
            Assert.True(ClassData.IsValidDecimalDigits("1.25", 2));
            Assert.False(ClassData.IsValidDecimalDigits("1.255", 2));
        }

        [Fact]
        public void MobileEmailAndIPChecks()
        {
            // An eleven-digit number starting 13 passes. The second case has the right length but
            // fails on its prefix, the third fails on a letter and the fourth on its length.
            Assert.True(ClassData.IsValidMobilePhoneID("13800138000"));
            Assert.False(ClassData.IsValidMobilePhoneID("10690000000"));
            Assert.False(ClassData.IsValidMobilePhoneID("1380013800a"));
            Assert.False(ClassData.IsValidMobilePhoneID("1380013"));
            string error = "";
            // The arguments are a field label, whether an empty value is allowed, and the value.
            // Empty passes only when allowed, and the failure message is built from the label.
            Assert.True(ClassData.ValidPhoneNumber("手机", true, "", ref error));
            Assert.False(ClassData.ValidPhoneNumber("手机", false, "", ref error));
            Assert.Equal("手机不允许为空。", error);
            // This value has eleven digits but fails the mobile check, so it is rejected even
            // though empty values are not the problem.
            Assert.False(ClassData.ValidPhoneNumber("手机", false, "23800138000", ref error));
            // An address needs a domain after the at sign; dots in the local part and in the
            // domain are fine.
            Assert.True(ClassData.IsValidEmail("shop.owner@mail.example.com"));
            Assert.False(ClassData.IsValidEmail("shop.owner@"));
            // An address needs four parts, and a part above 255 fails whether it comes first or
            // last.
            Assert.True(ClassData.IsValidIP("192.168.0.1"));
            Assert.False(ClassData.IsValidIP("192.168.1"));
            Assert.False(ClassData.IsValidIP("256.1.1.1"));
            Assert.False(ClassData.IsValidIP("10.0.0.300"));
        }

        [Fact]
        public void CutZeroAndMoneyFormat()
        {
            // CutZero drops leading zeros of the integer part and trailing zeros of the fraction,
            // and drops the point when nothing follows it. The sign stays, and an all-zero string
            // collapses to 0.
            Assert.Equal("12.5", ClassData.CutZero("0012.500"));
            Assert.Equal("-3", ClassData.CutZero("-003.00"));
            Assert.Equal("0", ClassData.CutZero("000"));
            // MoneyFormat pads to at least two decimal places and keeps more when they are
            // significant, trimming only trailing zeros, so 3.1415930 keeps six places. Text that
            // is not a number gives an empty string.
            Assert.Equal("12.50", ClassData.MoneyFormat("12.5"));
            Assert.Equal("3.141593", ClassData.MoneyFormat("3.1415930"));
            Assert.Equal("", ClassData.MoneyFormat("abc"));
        }

        [Fact]
        public void SetUrlReplacesTheHost()
        {
            string url = "http://192.168.1.88/SCBE00V2008Service/ServiceUser.asmx";
            // Only the host and port between the scheme and the first path slash change; the path
            // stays as it was.
            ClassData.SetUrl(ref url, "127.0.0.1:8080");
            Assert.Equal("http://127.0.0.1:8080/SCBE00V2008Service/ServiceUser.asmx", url);
        }

        [Fact]
        public void StringListRoundTrip()
        {
            // The C# literal holds two backslash characters, so the text splits into three items
            // and the empty middle item is kept.
            ArrayList list = ClassData.GetStringList("销售单\\\\进货单");
            Assert.Equal(new object[] { "销售单", "", "进货单" }, list.ToArray());
            // GetListString joins the three items with single backslashes, which reproduces the
            // original text exactly.
            Assert.Equal("销售单\\\\进货单", ClassData.GetListString(list));
            // A trailing backslash ends the last item without adding an empty one after it.
            Assert.Equal(new object[] { "a" }, ClassData.GetStringList("a\\").ToArray());
            // Because of that rule, an empty last item is lost on the round trip, while an empty
            // item between others survives.
            list = ClassData.GetStringList(ClassData.GetListString(new ArrayList { "a", "", "b", "" }));
            Assert.Equal(new object[] { "a", "", "b" }, list.ToArray());
        }

        [Fact]
        public void ToDBCCaseAndStringCompare()
        {
            // Full-width letters, digits and comma become their ASCII forms, while the full-width
            // yen sign in the next case is left unchanged.
            Assert.Equal("AB12,x", ClassData.ToDBCCase("ＡＢ１２，ｘ"));
            Assert.Equal("￥100", ClassData.ToDBCCase("￥１００"));
            // StringCompare returns -1, 0 or 1, and a prefix sorts before the longer string.
            Assert.Equal(1, ClassData.StringCompare("abd", "abc"));
            Assert.Equal(-1, ClassData.StringCompare("ab", "abc"));
            Assert.Equal(0, ClassData.StringCompare("abc", "abc"));
        }

        /// <summary>
        /// Takes the arguments in pairs, key then name, and adds one row per pair to a table with
        /// columns 内码 and 名称.
        /// </summary>
        private static DataSet List(params string[] rows)
        {
            DataSet ds = new DataSet();
            DataTable dt = ds.Tables.Add();
            dt.Columns.Add("内码");
            dt.Columns.Add("名称");
            for (int i = 0; i < rows.Length; i += 2)
            {
                dt.Rows.Add(rows[i], rows[i + 1]);
            }
            return ds;
        }

        [Fact]
        public void ChecksumSynchronisationBringsTheLocalListInLineWithTheServer()
        {
            DataSet local = List("1", "苹果", "2", "香蕉", "3", "橙子");
            DataSet server = List("1", "苹果", "2", "香蕉（进口）", "4", "葡萄");
            // GetCheckSumDataSetStruct1 gives an empty checksum DataSet. GetCheckSumDataSet then
            // fills it with one row per source row, keyed by 内码, with a uint checksum in 摘要.
            DataSet localCheck = ClassData.GetCheckSumDataSetStruct1();
            DataSet serverCheck = ClassData.GetCheckSumDataSetStruct1();
            ClassData.GetCheckSumDataSet(local, "内码", ref localCheck);
            ClassData.GetCheckSumDataSet(server, "内码", ref serverCheck);
            Assert.Equal(3, localCheck.Tables[0].Rows.Count);
            // The first two checksum rows are in non-decreasing 摘要 order, and the casts show that
            // the column holds uint values.
            Assert.True((uint)localCheck.Tables[0].Rows[0]["摘要"] <= (uint)localCheck.Tables[0].Rows[1]["摘要"]);

            ArrayList delete = new ArrayList();
            ArrayList load = new ArrayList();
            // Key 1 matches on both sides and is left out. Key 2 differs in name, so it is both
            // deleted and reloaded; key 3 exists only locally and is deleted; key 4 exists only on
            // the server and is loaded. No order is asserted for the results, hence the sorts.
            ClassData.GetSynchronizeCommand(localCheck, serverCheck, ref delete, ref load);
            delete.Sort();
            load.Sort();
            Assert.Equal(new object[] { "2", "3" }, delete.ToArray());
            Assert.Equal(new object[] { "2", "4" }, load.ToArray());

            // add holds the server's rows for the keys in load, as a download of those keys would
            // return them.
            DataSet add = List("2", "香蕉（进口）", "4", "葡萄");
            // Rows whose keys are in delete are removed and the rows of add are appended, so local
            // ends with the same keys and names as server.
            ClassData.AdjustmentLocalListDS(delete, "内码", add, ref local);
            // localCheck, delete and load are reused. The empty results show that the checksum set
            // and both key lists are refilled rather than appended to.
            ClassData.GetCheckSumDataSet(local, "内码", ref localCheck);
            ClassData.GetSynchronizeCommand(localCheck, serverCheck, ref delete, ref load);
            Assert.Empty(delete);
            Assert.Empty(load);

            // The string form deletes the keys named in the backslash-separated command text, whole keys only.
            DataSet local2 = List("1", "梨", "8", "桃");
            // 12 is not a key of local2 and removes nothing, not even key 1 as a prefix. Only 8 is
            // removed, and the empty DataSet adds no rows.
            ClassData.AdjustmentLocalListDS("12\\8\\", "内码", new DataSet(), ref local2);
            Assert.Single(local2.Tables[0].Rows);
            Assert.Equal("1", local2.Tables[0].Rows[0]["内码"]);
        }

        [Fact]
        public void CompressDataSetRoundTrip()
        {
            // Compressing and then decompressing keeps the row count, the row order and the
            // Chinese text.
            DataSet back = ClassData.DecompressDataSet(ClassData.CompressDataSet(List("1", "苹果", "2", "香蕉")));
            Assert.Equal(2, back.Tables[0].Rows.Count);
            Assert.Equal("香蕉", back.Tables[0].Rows[1]["名称"]);
        }

        [Fact]
        public void ExportDSToExcelWritesTabSeparatedGB2312()
        {
            // GetTempFileName creates the file, so the test deletes it to start the export with
            // nothing at that path.
            string path = Path.GetTempFileName();
            File.Delete(path);
            string error = "";
            Assert.True(ClassData.ExportDSToExcel(List("1", "苹果"), path, ref error));
            // Read back as GB2312, every cell (headers included) is followed by a tab, so each
            // line ends with one.
            string[] lines = File.ReadAllLines(path, Encoding.GetEncoding("GB2312"));
            File.Delete(path);
            Assert.Equal(new[] { "内码\t名称\t", "1\t苹果\t" }, lines);
            // A DataSet with no tables fails, and the error text is expected to carry the code
            // 0803131202.
            Assert.False(ClassData.ExportDSToExcel(new DataSet(), path, ref error));
            Assert.Contains("0803131202", error);
        }

        [Fact]
        public void UserInfoStringCarriesEveryField()
        {
            ClassUserInfo user = new ClassUserInfo();
            user.UserID = "U001";
            user.UserName = "示例商店";
            user.LoginName = "admin";
            user.Password = "p@ss";
            user.StaffName = "张三";
            user.StaffPosition = "店长";
            user.AccessOtherStaffData = "全部";
            user.ChainStoreCategory = "单店";
            user.IsMessageConfirm = "是";
            user.LoginTimeFlag = "20261214";
            user.UserType = "正式";
            // All eleven fields are set to distinct values so that the round trip below shows each
            // one lands back in its own property.
            string userInfoString = user.GetUserInfoString();
            // The login name does not appear as plain text in the user string, yet parsing
            // restores it below.
            Assert.DoesNotContain("admin", userInfoString);

            // The string constructor parses the text back into all eleven fields in the same
            // order.
            ClassUserInfo back = new ClassUserInfo(userInfoString);
            Assert.Equal(new[] { "U001", "示例商店", "admin", "p@ss", "张三", "店长", "全部", "单店", "是", "20261214", "正式" },
                new[] { back.UserID, back.UserName, back.LoginName, back.Password, back.StaffName, back.StaffPosition, back.AccessOtherStaffData, back.ChainStoreCategory, back.IsMessageConfirm, back.LoginTimeFlag, back.UserType });
            // With only StaffName set, the parsed StaffName is expected to start with a space.
            Assert.Equal(" 管理员", new ClassUserInfo(new ClassUserInfo { StaffName = "管理员" }.GetUserInfoString()).StaffName);
        }
    }
}
