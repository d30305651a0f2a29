/*
 * Builds, once per process, the tables that map a Chinese character to its pinyin syllable. An
 * embedded text resource is read line by line, and each line's first field becomes one syllable.
 * Every character on that line is encoded to GB18030, and its two bytes serve as coordinates into
 * a grid that holds the syllable's 1-based position. Two fixed tables give digit or letter
 * readings for numbered symbols and Greek capitals.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
namespace ClassLibraryCommon
{
    public partial class ClassData
    {
        //MakeSpellCode 用的码表。
        //拼音音节（不带声调，ü 写作 v），即嵌入资源 PinYin.txt 的各行行首，第 n 行为 PyMusicCode[n-1]：
        private static string[] PyMusicCode;
        //汉字读音索引：[GB18030 首字节-0x81, 尾字节-0x40]，0 为无读音，n 为 PyMusicCode[n-1]：
        private static short[,] PyCodeIndex = LoadPinYin(out PyMusicCode);
        //0xA2A1～0xA2FE（ⅰ～ⅹ、⒈～⒛、⑴～⒇、①～⑩、㈠～㈩、Ⅰ～Ⅻ）所表示的数字，空位为""：
        private static string[] CharIndex = {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10",
            "", "", "", "", "", "",
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20",
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20",
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10",
            "", "",
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10",
            "", "",
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12",
            "", "" };
        //希腊字母 Α～Ω（0xA6A1～、0xA6C1～）的拉丁转写：
        private static string[] CharIndex2 = {
            "A", "B", "G", "D", "E", "Z", "E", "TH", "I", "K", "L", "M",
            "N", "X", "O", "P", "R", "S", "T", "Y", "PH", "CH", "PS", "O" };
        //合法的字母和数字：
        private static string[] characterANDnum = {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9",
            "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z",
            "a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "m", "n", "o", "p", "q", "r", "s", "t", "u", "v", "w", "x", "y", "z" };
        /// <summary>
        /// 从嵌入资源 PinYin.txt（每行“音节&lt;Tab&gt;读该音的汉字”）生成拼音码表。
        /// </summary>
        /// <param name="musicCode">拼音音节表。</param>
        /// <returns>汉字读音索引。</returns>
        private static short[,] LoadPinYin(out string[] musicCode)
        {
            // The 126 rows cover lead bytes 0x81–0xFE and the 191 columns cover trail bytes
            // 0x40–0xFE, the GB18030 two-byte ranges; a cell left at 0 means no reading.
            short[,] index = new short[126, 191];
            List<string> codes = new List<string>();
            // If the resource is missing, the syllable list stays empty and every grid lookup
            // finds 0.
            Stream stream = typeof(ClassData).Assembly.GetManifestResourceStream("ClassLibraryCommon.PinYin.txt");
            if (stream != null)
            {
                Encoding encoder = Encoding.GetEncoding("GB18030");
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] parts = line.Split('\t');
                        // The syllable is added before its characters are indexed, so codes.Count
                        // is already its 1-based number: characters on the third line get 3,
                        // meaning musicCode[2]. A line with no tab, or an empty line, still takes
                        // a number.
                        codes.Add(parts[0]);
                        for (int i = 1; i < parts.Length; i++)
                        {
                            foreach (char c in parts[i])
                            {
                                byte[] b = encoder.GetBytes(c.ToString());
                                // Only two-byte encodings are stored, so single-byte and four-byte
                                // characters are skipped; a character listed on several lines
                                // keeps the last line's number.
                                if (b.Length == 2 && b[0] >= 0x81 && b[1] >= 0x40)
                                {
                                    index[b[0] - 0x81, b[1] - 0x40] = (short)codes.Count;
                                }
                            }
                        }
                    }
                }
            }
            musicCode = codes.ToArray();
            return index;
        }
    }
}
