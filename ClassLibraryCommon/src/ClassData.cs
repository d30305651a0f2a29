/*
 * Static helpers shared across the program: numeric and text checks for user input,
 * Chinese-to-letter and pinyin code generation from GB byte codes, a reversible XOR text encoding,
 * splitting of file names and list strings, WinForms combo box and file dialog helpers, WMI
 * lookups of machine identifiers, and DataSet checksum and merge routines. Apart from the cached
 * computer serial, the methods keep no state between calls. The validation methods build on one
 * another: the bool overload of IsValidNumber calls the single-argument one, which ends in
 * IsValidDecimalDigits, and MoneyFormat and ToDecimal parse only after that check passes. The
 * checksum routines form a chain. A Struct method builds the summary layout, GetCheckSumDataSet
 * fills it with one CRC32 per source row sorted by checksum, and the AdjustmentLocalListDS
 * overloads rebuild a local DataSet by dropping listed keys and appending new rows.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Web;
using System.Web.Services;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Management;                           
using System.Net.NetworkInformation;
using Microsoft.Reporting;
using Microsoft.Reporting.WinForms;
using Microsoft.SqlServer;
using System.Runtime.Serialization.Formatters.Binary;
namespace ClassLibraryCommon
{
    public partial class ClassData
    {
        /// <summary>
        /// Builds an initial-letter code for Chinese text. Each character is encoded with code page
        /// 936; when it becomes two bytes, the bytes are combined into one number and matched
        /// against fixed ascending ranges, each tied to one capital letter. Characters that encode
        /// to any other byte count are copied through unchanged.
        /// </summary>
        public static string ChineseCap(string ChineseStr)
        {
            byte[] array = new byte[2];
            long asc;
            string temp;
            string ascstr = "";
            string reChar = "";
            for (int i = 0; i <= ChineseStr.Length - 1; i++)
            {
                temp = ChineseStr.Substring(i, 1).ToString();
                // A two-byte result marks a double-byte character; ASCII letters, digits and
                // spaces give one byte and take the else branch.
                array = Encoding.GetEncoding(936).GetBytes(temp);
                if (array.Length == 2)
                {
                    int asc1 = (short)(array[0]);
                    int asc2 = (short)(array[1]);
                    // The value is the lead byte times 256 plus the trail byte. For example, bytes
                    // 0xB0 and 0xA1 give 176*256+161 = 45217, the first value of the A range.
                    asc = asc1 * 256 + asc2;
                    // Reset for each character, so a code outside every range adds nothing instead
                    // of repeating the previous letter; no range yields I, U or V.
                    ascstr = "";
                    if ((asc >= 45217) && (asc <= 45252))
                    {
                        ascstr = "A";
                    }
                    else if ((asc >= 45253) && (asc <= 45760))
                    {
                        ascstr = "B";
                    }
                    else if ((asc >= 45761) && (asc <= 46317))
                    {
                        ascstr = "C";
                    }
                    else if ((asc >= 46318) && (asc <= 46825))
                    {
                        ascstr = "D";
                    }
                    else if ((asc >= 46826) && (asc <= 47009))
                    {
                        ascstr = "E";
                    }
                    else if ((asc >= 47010) && (asc <= 47296))
                    {
                        ascstr = "F";
                    }
                    else if ((asc >= 47297) && (asc <= 47613))
                    {
                        ascstr = "G";
                    }
                    else if ((asc >= 47614) && (asc <= 48118))
                    {
                        ascstr = "H";
                    }
                    else if ((asc >= 48119) && (asc <= 49061))
                    {
                        ascstr = "J";
                    }
                    else if ((asc >= 49062) && (asc <= 49323))
                    {
                        ascstr = "K";
                    }
                    else if ((asc >= 49324) && (asc <= 49895))
                    {
                        ascstr = "L";
                    }
                    else if ((asc >= 49896) && (asc <= 50370))
                    {
                        ascstr = "M";
                    }
                    else if ((asc >= 50371) && (asc <= 50613))
                    {
                        ascstr = "N";
                    }
                    else if ((asc >= 50614) && (asc <= 50621))
                    {
                        ascstr = "O";
                    }
                    else if ((asc >= 50622) && (asc <= 50905))
                    {
                        ascstr = "P";
                    }
                    else if ((asc >= 50906) && (asc <= 51386))
                    {
                        ascstr = "Q";
                    }
                    else if ((asc >= 51387) && (asc <= 51445))
                    {
                        ascstr = "R";
                    }
                    else if ((asc >= 51446) && (asc <= 52217))
                    {
                        ascstr = "S";
                    }
                    else if ((asc >= 52218) && (asc <= 52697))
                    {
                        ascstr = "T";
                    }
                    else if ((asc >= 52698) && (asc <= 52979))
                    {
                        ascstr = "W";
                    }
                    else if ((asc >= 52980) && (asc <= 53688))
                    {
                        ascstr = "X";
                    }
                    else if ((asc >= 53689) && (asc <= 54480))
                    {
                        ascstr = "Y";
                    }
                    else if ((asc >= 54481) && (asc <= 55289))
                    {
                        ascstr = "Z";
                    }
                    reChar += ascstr;
                }
                else
                {
                    // Single-byte characters such as digits and Latin letters keep their original
                    // form inside the result.
                    reChar += temp;
                }
            }
            return reChar;
        }
        /// <summary>
        /// Encodes text reversibly. Each character code is XORed with the EncodeStr character at
        /// position i mod 50, and the result is written as a zero-padded six-digit decimal. The
        /// output is therefore six times the input length and contains only digits; DataDecode
        /// reverses it.
        /// </summary>
        public static string DataEncode(string Data)
        {
            string returnData = "";
            string returnData1 = "";
            string EncodeStr = "作者信息：示例作者，别名示例，证件号码000000000000000000。联系方式：author@mail.example。";
            // Empty input skips the loop and returns an empty string.
            int dataLength = Data.Length;
            if (dataLength > 0)
            {
                for (int i = 0; i < dataLength; i++)
                {
                    // The key repeats every 50 characters, so the 51st input character is XORed
                    // with the same key character as the first.
                    int j = i % 50;
                    long t1 = Data[i];
                    long t2 = EncodeStr[j];
                    long t3 = t1 ^ t2;
                    returnData = returnData + (char)t3;
                    // A char is at most 65535, so the XOR of two chars always fits in six digits;
                    // for example, a result of 1234 is written as 001234.
                    returnData1 = returnData1 + t3.ToString("000000");
                }
            }
            return returnData1;
        }
        /// <summary>
        /// Reverses DataEncode: it reads the input in six-digit groups, XORs each group with the
        /// same repeating key character and appends the resulting char.
        /// </summary>
        public static string DataDecode(string Data)
        {
            string returnData = "";
            string EncodeStr = "作者信息：示例作者，别名示例，证件号码000000000000000000。联系方式：author@mail.example。";
            int dataLength = Data.Length;
            try
            {
                if (dataLength > 0)
                {
                    // Integer division drops any trailing group shorter than six characters, so a
                    // 13-character input decodes two characters and ignores the last one.
                    for (int i = 0; i < dataLength / 6; i++)
                    {
                        int j = i % 50;
                        // A non-numeric group makes long.Parse throw, and the catch then returns
                        // an empty result instead of a partly decoded string.
                        long t1 = long.Parse(Data.Substring(i * 6, 6));
                        long t2 = EncodeStr[j];
                        long t3 = t1 ^ t2;
                        returnData = returnData + (char)t3;
                    }
                }
            }
            catch
            {
                returnData = "";
            }
            return returnData;
        }
        /// <summary>
        /// 整数检查。
        /// </summary>
        /// <param name="s">要检查的字符串。</param>
        public static bool IsValidInteger(string s)
        {
            // Accepts only 1 to 14 characters, each an ASCII digit 0-9, so the largest value
            // accepted is 99999999999999. Signs, dots, spaces and empty input all fail, while
            // leading zeros such as 007 pass.
            bool returnFlag = true;
            if (s.Length > 0 && s.Length <= 14)
            {
                for (int i = 0; i < s.Length; i++)
                {
                    if (s[i] < 48 || s[i] > 57)
                    {
                        returnFlag = false;
                        break;
                    }
                }
            }
            else
            {
                returnFlag = false;
            }
            return returnFlag;
        }
        /// <summary>
        /// 更改Web Service WSDL的地址。
        /// </summary>
        /// <param name="Url">需要更改的Url。</param>
        /// <param name="ServerAddress">IP地址。</param>
        public static void SetUrl(ref string Url, string ServerAddress)
        {
            // Replaces the host part of Url in place. Everything up to and including the first
            // "//" is kept as the prefix, everything from the first "/" after it is kept as the
            // tail, and ServerAddress goes between them. A port written beside the old host is
            // therefore replaced as well.
            string http_tail = "";
            string site_number = "";
            int http_tail_index = 0;//http标头结尾字符位置；
            int last_index = 0;//IP地址结尾位置；
            //取HTTP结束处：
            for (int i = 0; i < Url.Length - 1; i++)
            {
                // The loop stops one character short of the end because each test reads two
                // characters.
                if (Url.Substring(i, 2) == "//")
                {
                    http_tail_index = i + 2;
                    break;
                }
            }
            //取HTTP标头：
            if (http_tail_index > 0)
            {
                // Without a "//" the prefix stays empty and the tail search below starts at index
                // 0.
                http_tail = Url.Substring(0, http_tail_index);
            }
            //取URL结束处：
            for (int i = http_tail_index; i < Url.Length; i++)
            {
                if (Url.Substring(i, 1) == "/")
                {
                    last_index = i;
                    break;
                }
            }
            //取URL的尾部字符串：
            if (last_index > 0)
            {
                // With no slash after the host the tail is empty, so Url becomes prefix plus
                // ServerAddress. A slash found at index 0 is also treated as no tail because of
                // the > 0 test.
                site_number = Url.Substring(last_index, Url.Length - last_index);
            }
            //生成地址：
            Url = http_tail + ServerAddress + site_number;
        }
        /// <summary>
        /// 判断指定的字符串在ComboBox中的位置。
        /// </summary>
        /// <param name="CB">ComboBox。</param>
        /// <param name="S">指定的字符串。</param>
        /// <returns>指定字符串在ComboBox中的位置。如果存在，返回值从0开始；如不存在，返回值为-1。</returns>
        public static int GetItemIndex(ComboBox CB, string S)
        {
            // Returns the index of the first item whose trimmed ToString text equals S exactly.
            // The comparison is case-sensitive and S itself is not trimmed, so searching for " a"
            // never matches.
            int returnValue = -1;
            int itemCount = CB.Items.Count;
            if (itemCount > 0)
            {
                for (int i = 0; i < itemCount; i++)
                {
                    if (CB.Items[i].ToString().Trim() == S)
                    {
                        returnValue = i;
                        break;
                    }
                }
            }
            return returnValue;
        }
        /// <summary>
        /// 检查是否是能表示数值的字符串，包括负数和小数，包括金钱格式。
        /// </summary>
        /// <param name="NumberString">需要检查的字符串。</param>
        /// <returns>判断结果。如果返回值为真，表示是合法字符串，如果返回值为假，表示不是合法字符串。</returns>
        public static bool IsValidNumber(string NumberString)
        {
            // Works on a normalized copy of the input. Leading zeros and surplus trailing fraction
            // zeros are removed, and a bare leading or trailing dot is padded with 0. The result
            // must then match an optional sign, digits and an optional dot with digits, and hold
            // at most 14 counted digits and at most 6 fraction digits. Example: "0002.500" becomes
            // "2.5", matches, counts 2 digits and passes.
            bool r = true;

            // If the default code page needs more bytes than characters, the string holds at least
            // one multi-byte character, such as a full-width digit, and is rejected outright.
            if (Encoding.Default.GetByteCount(NumberString) > NumberString.Length)
            {
                r = false;
            }
            // A lone dot would otherwise be padded into "0.0" below and pass.
            if (NumberString == ".")
            {
                r = false;
            }
            //单独数字，去掉最左侧的"0"："0002"--"2"
            if (r == true)
            {
                while (NumberString.Length > 1)
                {
                    // A zero is dropped only when the next character is not a dot or a sign, so
                    // "0002" becomes "2" and "0.5" keeps its zero. A sign in front stops the loop
                    // at once, so "+007" keeps its zeros.
                    if (NumberString.Substring(0, 1) == "0" && NumberString.Substring(1, 1) != "." && NumberString.Substring(1, 1) != "+" && NumberString.Substring(1, 1) != "-")
                    {
                        NumberString = NumberString.Substring(1, NumberString.Length - 1);
                    }
                    else
                    {
                        break;
                    }
                }
                //去掉小数的右边“0”："01.000"--"1."
                int dotIndex = NumberString.IndexOf(".");
                // dotIndex is taken after the leading zeros are gone but before the padding steps
                // below, and the later length checks keep using this value.
                if (dotIndex >= 0)
                {
                    while (NumberString.Length > 1)
                    {
                        // The loop stops when the zero sits right after the dot, so "1.000"
                        // shrinks to "1.0", not "1.".
                        if (NumberString.Substring(NumberString.Length - 1, 1) == "0" && NumberString.Substring(NumberString.Length - 2, 1) != ".")
                        {
                            NumberString = NumberString.Substring(0, NumberString.Length - 1);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                //"1."--"1.0"：
                if (NumberString.Length > 0 && NumberString.Substring(NumberString.Length - 1, 1) == ".")
                {
                    // Turns a trailing dot such as "5." into "5.0", so the regex, which needs
                    // digits after a dot, accepts it.
                    NumberString = NumberString + "0";
                }
                //".1"--"0.1"：
                if (NumberString.Length > 1 && NumberString.Substring(0, 1) == ".")
                {
                    // Turns ".5" into "0.5"; the Length > 1 test leaves a single character alone.
                    NumberString = "0" + NumberString;
                }
                //检查非法字符 包括符号的位置。
                r = System.Text.RegularExpressions.Regex.IsMatch(NumberString, "^((-|\\+)?\\d+)(\\.\\d+)?$");
                //检查小数点后的位数及总长度：
                if (r == true)
                {
                    // The regex allows one leading sign and at most one dot, so the digit count
                    // below subtracts one for a dot and one for a sign.
                    int dotCount = 0;
                    int signPCount = 0;
                    int signMCount = 0;
                    if (dotIndex > 0)
                    {
                        // Length minus the dot position counts the dot plus the fraction digits,
                        // so more than 10 fraction digits fails here; IsValidDecimalDigits at the
                        // end narrows that limit to 6.
                        if (NumberString.Trim().Length - dotIndex > 11)//检查小数点之后的位数。
                        {
                            r = false;
                        }
                        dotCount = 1;
                    }
                    if (r == true && dotCount == 1)//如果小数点之后全为0，则不计入这些0。
                    {
                        // When every fraction digit is 0, the dot and those zeros are all left out
                        // of the digit count. For example, "12.0" has dotIndex 2 and length 4, so
                        // dotCount becomes 2 and only 2 digits are counted.
                        bool isZero = true;
                        for (int i = dotIndex + 1; i < NumberString.Length; i++)
                        {
                            if (NumberString.Substring(i, 1).Equals("0") == false)
                            {
                                isZero = false;
                                break;
                            }
                        }
                        if (isZero)
                        {
                            dotCount = NumberString.Length - dotIndex;
                        }
                    }
                    if (r == true)//检查整数位数和符号是否合法
                    {
                        // Only one sign can pass the regex, so at most one of the two counters is
                        // set.
                        if (NumberString.IndexOf('+') >= 0)
                        {
                            signPCount = 1;
                        }
                        else if (NumberString.IndexOf('-') >= 0)
                        {
                            signMCount = 1;
                        }
                        // Example: "-12345678901234.5" has length 17; subtracting 1 for the dot
                        // and 1 for the sign leaves 15 digits, which exceeds 14 and fails.
                        if (NumberString.Trim().Length - dotCount - signPCount - signMCount > 14)//数字位数不能超过14位；
                        {
                            r = false;
                        }
                    }
                }
                //检查小数位数
                if (r == true)
                {
                    // The final check limits the normalized string to 6 fraction digits.
                    r = ClassData.IsValidDecimalDigits(NumberString, 6);
                }
            }
            return r;
        }
        /// <summary>
        /// 检查是否是能表示数值的字符串，包括负数和小数，包括金钱格式，或只能输入非负数。
        /// </summary>
        /// <param name="NumberString">需要检查的字符串。</param>
        /// <param name="IsNegativeValid">如果为真，不接受负数，反之接受。</param>
        /// <returns>判断结果。如果返回值为真，表示是合法字符串，如果返回值为假，表示不是合法字符串。</returns>
        public static bool IsValidNumber(string NumberString, bool IsNegativeValid)
        {
            // The full check runs first, so decimal.Parse is reached only for strings that already
            // match the numeric pattern.
            bool r = ClassData.IsValidNumber(NumberString);
            if (r)
            {
                // True refuses negative values: -0.5 fails, while "-0" parses to zero and passes.
                if (IsNegativeValid)
                {
                    decimal n = decimal.Parse(NumberString);
                    if (n < 0)
                    {
                        r = false;
                    }
                }
            }
            return r;
        }
        /// <summary>
        /// 检查含有小数点字符的字符串是否含有一个以上的小数点。
        /// </summary>
        /// <param name="NumberString">需要检查的字符串。</param>
        /// <returns>检查结果：真（True）代表含有多个小数点，假（False）代表含含有一个小数点。</returns>
        private static bool IncludeMultDot(string NumberString)
        {
            // The first and last positions of "." differ only when the string has two or more
            // dots; with no dot both are -1 and the result is false.
            bool r = false;
            if (NumberString.IndexOf(".") != NumberString.LastIndexOf("."))
            {
                r = true;
            }
            return r;
        }
        /// <summary>
        /// 检查是否是能表示数值的字符串，包括负数和小数，包括金钱格式。
        /// </summary>
        /// <param name="NumberString">需要检查的字符串。</param>
        /// <param name="L">整数长度。</param>
        /// <returns>判断结果。如果返回值为真，表示是合法字符串，如果返回值为假，表示不是合法字符串。</returns>
        public static bool IsValidNumber(string NumberString, int L)
        {
            // A simpler check without normalization. The trimmed text must match an optional sign,
            // digits and an optional dot with digits, with at most 6 fraction digits. The count of
            // all digits, integer and fraction together, must not exceed L.
            bool R = true;

            R = System.Text.RegularExpressions.Regex.IsMatch(NumberString.Trim(), "^((-|\\+)?\\d+)(\\.\\d+)?$");
            if (R == true)
            {
                int i = NumberString.IndexOf('.');
                int DotCount = 0;
                int SignPCount = 0;
                int SignMCount = 0;
                // The regex rejects a leading dot, so i > 0 here means a dot is present.
                if (i > 0)
                {
                    // Length minus the dot index counts the dot plus the fraction digits, so a
                    // value above 7 means more than 6 fraction digits; for example, "1.1234567"
                    // gives 9 - 1 = 8 and fails.
                    if (NumberString.Trim().Length - i > 7)//小数点之后只能为6位；
                    {
                        R = false;
                    }
                    DotCount = 1;
                }
                if (R == true)
                {
                    if (NumberString.IndexOf('+') >= 0)
                    {
                        SignPCount = 1;
                    }
                    else if (NumberString.IndexOf('-') >= 0)
                    {
                        SignMCount = 1;
                    }
                    // Example with L = 3: "-123.45" has length 7; subtracting the dot and the sign
                    // leaves 5, which exceeds 3 and fails even though only 3 digits come before
                    // the dot.
                    if (NumberString.Trim().Length - DotCount - SignPCount - SignMCount > L)//整数只能为L位；
                    {
                        R = false;
                    }
                }
            }
            return R;
        }
        /// <summary>
        /// 检查一个数值的小数位数是否在规定范围之类。
        /// </summary>
        /// <param name="s">需要检查的数字字符串。</param>
        /// <param name="count">小数位数。</param>
        /// <returns>检查结果。</returns>
        public static bool IsValidDecimalDigits(string s, int count)
        {
            // Counts the characters after the first dot, and more than count of them fails; for
            // example, "1.2345678" with count 6 gives 9 - 1 = 8 > 7 and returns false. A string
            // with no dot, or with the dot at index 0, always passes.
            bool r = true;//正确性
            int index = s.IndexOf(".");//小数点位置
            //小数点后的位数：
            if (index > 0 && s.Length - index > count + 1)
            {
                r = false;
            }
            return r;
        }
        /// <summary>
        /// 格式金钱数额为常规的0.00形式。
        /// </summary>
        /// <param name="Text">要格式化的数额字符串。</param>
        /// <returns>格式化完毕的数值字符串。</returns>
        public static string MoneyFormat(string Text)
        {
            // Returns an empty string for anything IsValidNumber rejects. Otherwise the pattern
            // "0.00####" forces at least two fraction digits and keeps up to six, so "2.5" gives
            // "2.50" and "1.234567" keeps all six.
            string ReturnValue = "";
            if (ClassData.IsValidNumber(Text))
            {
                ReturnValue = decimal.Parse(Text).ToString("0.00####");
            }
            return ReturnValue;
        }
        /// <summary>
        /// 判断字符串中是否包含小数点，不包括数学小数点。
        /// </summary>
        /// <param name="s">字符串。</param>
        /// <returns>检查结果。真（True)代表包含小数点，假（False）代表不包含小数点。</returns>
        public static bool IncludeDot(string s)
        {
            // Scans the whole string without stopping early and returns true for any "." anywhere,
            // whatever its position or count.
            bool returnValue = false;
            for (int i = 0; i < s.Length; i++)
            {
                if (((string)s.Substring(i, 1)) == ".")
                {
                    returnValue = true;
                }
            }
            return returnValue;
        }
        /// <summary>
        /// 判断字符串中是否包含数学字符以外的字符。
        /// </summary>
        /// <param name="s">字符串。</param>
        /// <returns>检查结果。真（True)代表包含非数字字符，假（False）代表不包含。</returns>
        public static bool IncludeWord(string s)
        {
            // Anything other than ASCII digits, ".", "+" and "-" counts as a word character. Signs
            // and dots are allowed in any number or position, so "+-.." returns false, and an
            // empty string also returns false.
            bool returnValue = false;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] < '0' || s[i] > '9')
                {
                    if (s[i] != '.' && s[i] != '+' && s[i] != '-')
                    {
                        returnValue = true;
                    }
                }
            }
            return returnValue;
        }
        /// <summary>
        /// 输入字符检查。
        /// </summary>
        /// <param name="String">要检查的字符串。</param>
        /// <param name="MaxLength">允许的最大长度。</param>
        /// <param name="TipString">检查字符串错误时的提示信息中要显示的字符。</param>
        /// <param name="ErrorMessage">检查不通过的错误信息。</param>
        /// <returns>真代表检查通过，假代表检查不通过。</returns>
        public static bool CheckStringLength(string String, int MaxLength, string TipString, ref string ErrorMessage)
        {
            // Both checks run and append to the caller's ErrorMessage, so one call can add up to
            // two messages, each ending in two newlines. The return value is true only when
            // neither check fails.
            bool result = true;
            //检查非法字符：
            for (int i = 0; i < String.Length; i++)
            {
                string string_temp = String.Substring(i, 1);
                // Double quote, single quote, backslash and semicolon are refused. The loop stops
                // at the first one, so this check adds at most one message however many occur.
                if (string_temp == "\"" || string_temp == "'" || string_temp == "\\" || string_temp == ";")
                {
                    result = false;
                    ErrorMessage = ErrorMessage + "“" + TipString + "” 中包含非法字符单引号、双引号、分号或斜线，请去除。" + "\n\n";
                    break;
                }
            }
            // Length counts characters, not bytes, so a Chinese character counts as one.
            if (String.Length > MaxLength)
            {
                result = false;
                string RetStr = "“" + TipString + "” 的内容超过了最大长度，最大长度为" + MaxLength.ToString() + "个字符。\n\n";
                ErrorMessage = ErrorMessage + RetStr;
            }
            return result;
        }
        /// <summary>
        /// 将字符串转换为Decimal型数值。
        /// </summary>
        /// <param name="DecimalString">要转换的数值字符串。</param>
        /// <returns>转换后的Decimal型数值。</returns>
        public static decimal ToDecimal(string DecimalString)
        {
            // Invalid input yields 0, so a caller cannot tell "0" apart from text that failed
            // IsValidNumber.
            decimal ReturnValue;
            if (IsValidNumber(DecimalString))
            {
                ReturnValue = decimal.Parse(DecimalString);
            }
            else
            {
                ReturnValue = 0;
            }
            return ReturnValue;
        }
        /// <summary>
        /// 设置ComboBox的值，若ComboBox的列表中没有设定的值，则直接设置其文本。
        /// </summary>
        /// <param name="CB">需要设值的组合框。</param>
        /// <param name="CBText">需要设定的字符串值。</param>
        public static void SetText(ref ComboBox CB, string CBText)
        {
            // The match ignores surrounding spaces and letter case, and the first matching item is
            // selected; when no item matches, the given text is written into the box directly.
            bool r = false;
            for (int i = 0; i < CB.Items.Count; i++)
            {
                if (CB.Items[i].ToString().Trim().ToUpper() == CBText.Trim().ToUpper())
                {
                    CB.SelectedIndex = i;
                    r = true;
                    break;
                }
            }
            if (!r)
            {
                CB.Text = CBText;
            }
        }
        /// <summary>
        /// 去掉指定数值型字符串左侧无效的 “0” 和右侧小数点后无效的“0”。
        /// </summary>
        /// <param name="NumberString">要去掉无效的 “0”字符串。</param>
        /// <returns>去掉无效的"0"后的字符串。</returns>
        public static string CutZero(string NumberString)
        {

            // Normalizes a number string without validating it. It trims the text, drops a leading
            // "+", sets aside a leading "-" and removes leading zeros. For strings with a dot it
            // also removes trailing zeros and a dangling dot, then puts the minus sign back.
            // Example: "-007.500" becomes "007.500", then "7.500", then "7.5", and finally "-7.5".
            string r = NumberString.Trim();
            // Empty or all-space input skips every step and returns an empty string.
            if (r.Length > 0)
            {
                string minusSign = "";
                if (r.Substring(0, 1) == "+")
                {
                    r = r.Substring(1, r.Length - 1);
                }
                else if (r.Substring(0, 1) == "-")
                {
                    minusSign = "-";
                    r = r.Substring(1, r.Length - 1);
                }
                //去掉左侧的无效的 “0”：
                for (int i = 0; i < r.Length; i++)
                {
                    // The cut happens at the first non-zero character, which may be the dot, so
                    // "00.5" becomes ".5" without a leading zero; an all-zero string is not cut
                    // here.
                    if (r.Substring(i, 1) != "0")
                    {
                        r = r.Substring(i, r.Length - i);
                        break;
                    }
                }
                //若全为0，则去掉保留一个“0”：
                if (r.TrimStart('0').Length == 0)
                {
                    // A string made only of zeros collapses to "0"; the minus sign is still added
                    // afterwards, so "-000" gives "-0".
                    r = "0";
                }
                else if (r.IndexOf(".") >= 0)
                {
                    //去掉右侧小数点后的“0”：
                    for (int i = r.Length - 1; i >= 0; i--)
                    {
                        // Scans from the end for the last non-zero character. This runs only when
                        // a dot exists, so the zeros of a whole number such as "100" are kept.
                        if (r.Substring(i, 1) != "0")
                        {
                            r = r.Substring(0, i + 1);
                            break;
                        }
                    }
                    if (r.Length == 1)
                    {
                        if (r == ".")
                        {
                            // A value such as "000.000" reaches this point as "." after both trims
                            // and becomes "0".
                            r = "0";
                        }
                    }
                    else if (r.Substring(r.Length - 1, 1) == ".")
                    {
                        // Removes a dot left at the end, so "12.00" gives "12".
                        r = r.Substring(0, r.Length - 1);
                    }
                }
                r = minusSign + r;
            }
            return r;
        }
        /// <summary>
        /// 将中文生成为拼音码。
        /// </summary>
        /// <param name="stText">要解释的字符串。</param>
        /// <param name="isPickPYAll">是否以“全拼”方式生成。如果为True，则以“全拼”方式生成；如果返回False，则以“简拼”方式生成。</param>
        /// <param name="isConvertAll">是否进行转换处理：如果为True，则对非法字符用“？”代替，以使返回的字符全部为ASCII码；如果返回False，则非法字符丢弃，只返回合法字符。</param>
        /// <param name="isIncludeAll">是否返回全部的合法代码（包括字母和数字）：如果为True，则包含字符和数字，如果返回False，则只包含字符。</param>
        /// <returns>拼音码：全部是英文大写字母，如果参数有设定，则还可能包括非法字符“？”。例如“中国人12”，如果返回全拼，“isIncludeAll”和“isConvertAll”参数均未False，则返回“ZHONGGUOREN12”；如果返回简拼，“isIncludeAll”和“isConvertAll”参数均为False，则返回“ZGR12”；如果返回全拼，“isIncludeAll”为False，“isConvertAll”参数为True，则返回“ZHONGGUOREN？？”；如果返回简拼，“isIncludeAll”为True，“isConvertAll”参数为False，则返回“ZGR12”。</returns>
        public static string MakeSpellCode(string stText, bool isPickPYAll, bool isConvertAll, bool isIncludeAll)
        {

            // Walks the GB18030 bytes of the text. A pair whose lead byte is at least 0x81 and
            // whose trail byte is at least 0x40 is treated as one double-byte character; any other
            // byte is a single character. Double-byte characters are looked up by lead byte: rows
            // 0xA2 and 0xA6 map through CharIndex and CharIndex2, row 0xA3 is turned back into its
            // single-byte counterpart, and every other row indexes PyCodeIndex to find an entry in
            // PyMusicCode. Spaces are dropped, and isIncludeAll and characterANDnum decide which
            // other single bytes are kept.
            string tmpText = "", strCode = "";
            int i;
            int j;

            Encoding encoder = Encoding.GetEncoding("GB18030");

            i = 0;
            byte[] st = encoder.GetBytes(stText);
            int stLength = st.Length;
            while (i < stLength)
            {
                if (st[i] >= 0x81 && st[i + 1] >= 0x40)
                {
                    switch (st[i])
                    {
                        case 0xa3:
                            {
                                // Row 0xA3 holds full-width forms. Subtracting 0x80 from the trail
                                // byte gives the matching single byte; for example, trail 0xC1
                                // gives 0x41, "A".
                                byte[] tt = { (byte)(st[i + 1] - 0x80) };
                                tmpText = encoder.GetString(tt);
                                // When isIncludeAll is false, the characterANDnum lookup decides
                                // whether this character is cleared.
                                if (!isIncludeAll && (isInCharacterANDnum(tmpText.Substring(0, 1))))
                                {
                                    tmpText = "";
                                }
                                break;
                            }
                        case 0xA2:
                            if (st[i + 1] > 0xA0)
                            {
                                // Trail bytes from 0xA1 up map to CharIndex entries starting at 0,
                                // so 0xA1 reads CharIndex[0]. Lower trail bytes give "?" or
                                // nothing, depending on isConvertAll.
                                tmpText = CharIndex[st[i + 1] - 0xA0 - 1];
                            }
                            else
                            {
                                if (isConvertAll)
                                {
                                    tmpText = "?";
                                }
                                else
                                {
                                    tmpText = "";
                                }
                            }
                            break;
                        case 0xA6:
                            // Two trail ranges of 24 values each, 0xA1-0xB8 and 0xC1-0xD8, index
                            // the same CharIndex2 entries. Both 0xA1 and 0xC1 therefore read
                            // CharIndex2[0] and yield the same upper-case text.
                            if (st[i + 1] >= 0xA1 && st[i + 1] <= 0xB8)
                            {
                                tmpText = CharIndex2[st[i + 1] - 0xA0 - 1].ToUpper();
                            }
                            else if (st[i + 1] >= 0xC1 && st[i + 1] <= 0xD8)
                            {
                                tmpText = CharIndex2[st[i + 1] - 0xC0 - 1].ToUpper();
                            }
                            else
                            {
                                if (isConvertAll)
                                {
                                    tmpText = "?";
                                }
                                else
                                {
                                    tmpText = "";
                                }
                            }
                            break;
                    }
                    // Any lead byte other than the three handled rows falls through to the table
                    // lookup.
                    if (st[i] != 0xA2 && st[i] != 0xA3 && st[i] != 0xA6)
                    {
                        // PyCodeIndex is indexed by lead byte minus 0x81 and trail byte minus
                        // 0x40, so the pair 0x81 0x40 reads element [0, 0]. A stored value j is a
                        // one-based index into PyMusicCode, and 0 means no entry.
                        j = PyCodeIndex[(st[i] - 0x81), (st[i + 1] - 0x40)];
                        if (j == 0)
                        {
                            if (isConvertAll)
                            {
                                tmpText = "?";
                            }
                            else
                            {
                                tmpText = "";
                            }
                        }
                        else
                        {
                            // When isPickPYAll is false only the first letter of the entry is
                            // kept, giving abbreviated codes; when true the whole entry is kept in
                            // upper case.
                            if (!isPickPYAll)
                                tmpText = PyMusicCode[j - 1].ToUpper().Substring(0, 1);
                            else
                                tmpText = PyMusicCode[j - 1].ToUpper();
                        }

                    }
                    // tmpText is set on every path of this branch, so each double-byte character
                    // adds its text, a "?" or nothing, and then both bytes are consumed.
                    strCode = strCode + tmpText;
                    i = i + 2;
                }
                else if (st[i] == 0x20)
                {//去掉空格
                    i = i + 1;
                }
                else
                {
                    byte[] tt1 = { (byte)(st[i]) };
                    // A single byte is kept when isIncludeAll is true or it appears in
                    // characterANDnum. Letters are upper-cased, so "a" becomes "A".
                    if (isIncludeAll || isInCharacterANDnum(encoder.GetString(tt1)))
                    {
                        byte[] tt = { (st[i]) };
                        strCode = strCode + encoder.GetString(tt).ToUpper();
                    }
                    i = i + 1;
                }
            }
            return strCode;
        }
        private static bool isInCharacterANDnum(string tempStr)
        {
            // Linear search for an exact string match in characterANDnum; callers here pass
            // one-character strings.
            bool returnVal = false;
            int tempStrLength = characterANDnum.Length;
            for (int i = 0; i < tempStrLength; i++)
            {
                if (tempStr == characterANDnum[i])
                {
                    returnVal = true;
                    break;
                }
            }
            return returnVal;
        }
        /// <summary>
        /// 将字符串转换为ArrayList，字符串之间以“\”分割。
        /// </summary>
        /// <param name="ListString">要转换为ArrayList的字符串，字符串之间以“\”分割。</param>
        /// <returns>转换后的ArrayList结果。</returns>
        public static ArrayList GetStringList(string ListString)
        {
            // Splits on backslashes. Empty items are kept between adjacent separators and before a
            // leading one, but none is added after a trailing one. Example: a, backslash,
            // backslash, b, backslash yields "a", "" and "b"; an empty input yields an empty list.
            ArrayList returnValue = new ArrayList();
            string NewItem = "";
            if (ListString.Length > 0)
            {
                int index1 = 0;
                int index2 = ListString.IndexOf('\\', index1);
                while (index2 >= 0)
                {
                    // index2 equal to index1 means two separators in a row or one at the start,
                    // which produces an empty item.
                    if (index2 > index1)
                    {
                        NewItem = ListString.Substring(index1, index2 - index1);
                        returnValue.Add(NewItem);
                        index1 = index2 + 1;
                        // A separator in the last position ends the loop, so no empty trailing
                        // item is added.
                        if (index2 + 1 >= ListString.Length)
                        {
                            break;
                        }
                    }
                    else
                    {
                        NewItem = "";
                        returnValue.Add(NewItem);
                        index1 = index2 + 1;
                        if (index2 + 1 >= ListString.Length)
                        {
                            break;
                        }
                    }
                    index2 = ListString.IndexOf('\\', index1);
                }
                // Whatever follows the last separator becomes the final item.
                if (index1 < ListString.Length)
                {
                    NewItem = ListString.Substring(index1, ListString.Length - index1);
                    returnValue.Add(NewItem);
                }
            }
            return returnValue;
        }
        /// <summary>
        /// 将ArrayList以一定格式转换为字符串。
        /// </summary>
        /// <param name="StringList">需要转换为字符串的ArrayList。</param>
        /// <returns>转换后的字符串，字符串之间以“\”分割。</returns>
        public static string GetListString(ArrayList StringList)
        {
            // Joins each item's ToString with a backslash between items and none at the ends; an
            // empty list gives "". GetStringList restores the items unless the last item is empty
            // or an item contains a backslash. For example, "a" and "" join to a followed by a
            // backslash, which splits back to just "a".
            string ReturnValue = "";
            if (StringList.Count > 0)
            {
                ReturnValue = StringList[0].ToString();
                if (StringList.Count > 1)
                {
                    for (int i = 1; i < StringList.Count; i++)
                    {
                        ReturnValue = ReturnValue + "\\" + StringList[i].ToString();
                    }
                }
            }
            return ReturnValue;
        }
        /// <summary>
        /// 检查输入文件的扩展名。如果判断为没有扩展名，将自动加上.MDB
        /// </summary>
        /// <param name="FileName">需要检查的文件名。</param>
        /// <returns>结果文件名。</returns>
        public static string FixExternFileName(string FileName)
        {
            // Looks at the text from the last dot to the end. Only an exact ".MDB" or ".mdb"
            // leaves the name unchanged. Any other case, such as ".Mdb" or ".txt", or a name with
            // no dot, gets ".MDB" appended, so "data.txt" becomes "data.txt.MDB".
            string ReturnValue = "";
            int lastDot = 0;
            bool IsHasSubFileName = false;
            for (int i = FileName.Length - 1; i >= 0; i--)
            {
                if (FileName.Substring(i, 1) == ".")
                {
                    IsHasSubFileName = true;
                    lastDot = i;
                    break;
                }
            }
            if (IsHasSubFileName)
            {
                // A dot inside a folder name also counts, because the search does not stop at
                // backslashes. The extracted text then includes a separator, and ".MDB" is still
                // appended.
                string extFilename = FileName.Substring(lastDot, FileName.Length - lastDot);
                if (extFilename == ".MDB" || extFilename == ".mdb")
                {
                    ReturnValue = FileName;
                }
                else
                {
                    ReturnValue = FileName + ".MDB";
                }
            }
            else
            {
                ReturnValue = FileName + ".MDB";
            }
            return ReturnValue;
        }
        /// <summary>
        /// 检查输入文件的短的文件名。
        /// </summary>
        /// <param name="FileName">需要检查的文件名。</param>
        /// <returns>结果文件名。</returns>
        public static string GetShortFileName(string FileName)
        {
            // Returns the text after the last backslash, so "dir\a.txt" gives "a.txt". With no
            // backslash, or when the backslash is the last character, the input is returned
            // unchanged.
            string shotfilename = "";
            int lastSlimsh = 0;
            bool IsHasSlimsh = false;
            for (int i = FileName.Length - 1; i >= 0; i--)
            {
                if (FileName.Substring(i, 1) == "\\")
                {
                    IsHasSlimsh = true;
                    lastSlimsh = i;
                    break;
                }
            }
            if (IsHasSlimsh && lastSlimsh != FileName.Length - 1)
            {
                shotfilename = FileName.Substring(lastSlimsh + 1, FileName.Length - lastSlimsh - 1);
            }
            else
            {
                shotfilename = FileName;
            }
            return shotfilename;
        }
        /// <summary>
        /// 检查输入文件的路径。
        /// </summary>
        /// <param name="FileName">需要检查的文件名。</param>
        /// <returns>结果文件名。</returns>
        public static string GetFilePath(string FileName)
        {
            // Returns the text before the last backslash, without the separator, so "dir\a.txt"
            // gives "dir". It returns "" when there is no backslash or the last one is at index 0.
            string shotfilename = "";
            int lastSlimsh = 0;
            bool IsHasSlimsh = false;
            for (int i = FileName.Length - 1; i >= 0; i--)
            {
                if (FileName.Substring(i, 1) == "\\")
                {
                    IsHasSlimsh = true;
                    lastSlimsh = i;
                    break;
                }
            }
            if (IsHasSlimsh && lastSlimsh != 0)
            {
                shotfilename = FileName.Substring(0, lastSlimsh);
            }
            else
            {
                shotfilename = "";
            }
            return shotfilename;
        }
        /// <summary>
        /// 创建数据库密码
        /// </summary>
        /// <returns>数据库密码。</returns>
        public static string GetDBPWD()
        {
            // Takes the characters at positions 0, 2 and 4 of the five InitialAry strings, going
            // through all five strings for each position. The result has 15 characters, and every
            // string must have at least 5.
            string rt = "";
            string[] InitialAry = {"PLACEHOLDER_1", "PLACEHOLDER_2", "PLACEHOLDER_3", "PLACEHOLDER_4", "PLACEHOLDER_5" };
            for (int i = 0; i < 6; i = i + 2)
            {
                for (int j = 0; j < 5; j++)
                {
                    rt = rt + InitialAry[j].Substring(i, 1);
                }
            }
            return rt;
        }
        /// <summary>
        /// 比较两个字符串的大小。
        /// </summary>
        public static int StringCompare(string Str1, string Str2)
        {
            // Ordinal comparison returning -1, 0 or 1. The first differing char code decides; if
            // the shorter string is a prefix of the longer, the shorter is smaller. So "ab"
            // against "abc" gives -1, and "b" against "abc" gives 1.
            int rt = 0;
            //获取最短的字符串的长度。
            int TargetLength = Str1.Length;
            if (Str2.Length < Str1.Length)
            {
                TargetLength = Str2.Length;
            }
            for (int i = 0; i < TargetLength; i++)
            {
                if (Str1[i] > Str2[i])
                {
                    rt = 1;
                    break;
                }
                else if (Str1[i] < Str2[i])
                {
                    rt = -1;
                    break;
                }
            }
            if (rt == 0)
            {
                //如果以目标字符串前面的字符串全部相同，则长度较短的字符串较小。
                if (Str1.Length > Str2.Length)
                {
                    rt = 1;
                }
                else if (Str1.Length < Str2.Length)
                {
                    rt = -1;
                }
            }
            return rt;
        }
        /// <summary>
        /// 获取CPU的ID。
        /// </summary>
        /// <returns>CPU的ID。</returns>
        public static string GetCPUID()
        {
            // Queries WMI Win32_Processor and concatenates the trimmed ProcessorId of each
            // processor found, with no separator. Any exception is swallowed, and whatever was
            // collected before it is returned, which may be an empty string.
            string cpuid = "";
            cpuid = "";
            try
            {
                //获取CPU序列号代码  
                ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
                ManagementObjectCollection moc = mos.Get();
                foreach (ManagementObject mo in moc)
                {
                    cpuid += mo["ProcessorId"].ToString().Trim();
                }
            }
            catch
            {
            }
            return cpuid;
        }
        /// <summary>
        /// Lower-case alias that returns exactly what GetCPUID returns.
        /// </summary>
        public static string getCPUID()
        {
            return GetCPUID();
        }

        /// <summary>
        /// 获取HardDisk ID 
        /// </summary>
        /// <returns>硬盘的ID。</returns>
        public static string GetHardDiskID()
        {
            //获取硬盘ID 
            try
            {
                // Uses the trimmed SerialNumber of the first Win32_PhysicalMedia instance only. No
                // instances, or any exception such as a missing serial value, give an empty
                // string.
                ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                string HardDiskID = "";
                foreach (ManagementObject mo in mos.Get())
                {

                    HardDiskID = mo["SerialNumber"].ToString().Trim();
                    break;
                }
                return HardDiskID;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// 获取BIOS序列号。
        /// </summary>
        /// <returns>BIOS序列号。</returns>
        public static string GetBIOSNumber()
        {
            // Has no exception handling, so query failures reach the caller. With several
            // instances the last SerialNumber wins, and with none the result is null.
            ManagementObjectSearcher ComputerSystemSearcher = new ManagementObjectSearcher("Select SerialNumber From Win32_BIOS");
            String BIOSNumber = null;
            foreach (ManagementObject ComputerSystemManagementObject in ComputerSystemSearcher.Get())
            {
                BIOSNumber = ComputerSystemManagementObject["SerialNumber"].ToString();
            }
            return BIOSNumber;
        }
        /// <summary>
        /// 判断是否是正确的IP地址。
        /// </summary>
        /// <param name="strIn">要判断的字符串。</param>
        /// <returns>判断结果。</returns>
        public static bool IsValidIP(string strIn)
        {
            // Requires exactly four dot-separated parts, each 0 to 255. One- to three-digit forms
            // with leading zeros, such as 7, 07 or 007, are accepted, while 256 or a four-digit
            // part is not.
            string patten = @"^((([01])?\d\d?)|(2[0-4]\d)|(25[0-5]))\.((([01])?\d\d?)|(2[0-4]\d)|(25[0-5]))" + @"\.((([01])?\d\d?)|(2[0-4]\d)|(25[0-5]))\.((([01])?\d\d?)|(2[0-4]\d)|(25[0-5]))$";
            return Regex.IsMatch(strIn, patten);
        }
        /// <summary>
        /// 判断是否是正确的EMail地址。
        /// </summary>
        /// <param name="strIn">要判断的字符串。</param>
        /// <returns>判断结果。</returns>
        public static bool IsValidEmail(string strIn)
        {
            // The part before "@" allows word characters, hyphens and dots. The domain is either
            // dotted labels or a bracketed start of a numeric address, and it must end in 2 to 4
            // letters or 1 to 3 digits, optionally followed by "]".
            return Regex.IsMatch(strIn, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
        }
        /// <summary>
        /// 判断字符串是否是为正确的手机号。
        /// </summary>
        /// <param name="strIn">字符串。</param>
        /// <returns>检查结果：true代表用户输入是正确的手机号。</returns>
        public static bool IsValidMobilePhoneID(string strIn)
        {
            // Valid means 11 or 12 characters, all ASCII digits, not starting with "106". The
            // prefix test runs first, so "106" followed by any digits fails.
            bool returnValue = true;//正确性
            int i = 0;
            if (strIn.Length == 11 || strIn.Length == 12)
            {
                if (strIn.Substring(0, 3).Equals("106"))
                {
                    returnValue = false;
                }
                else
                {
                    for (i = i; i < strIn.Length; i++)
                    {
                        if (strIn[i] < 48 || strIn[i] > 57)
                        {
                            returnValue = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                returnValue = false;
            }
            return returnValue;
        }
        /// <summary>
        /// 全角转半角。
        /// </summary>
        /// <param name="QJstr">要转换的数据字符串。</param>
        /// <returns>转换后的字符串。</returns>
        public static String ToDBCCase(String QJstr)
        {
            //全角转半角:
            char[] c = QJstr.ToCharArray();
            // Unicode full-width forms U+FF01 to U+FF5E are shifted to ASCII U+0021 to U+007E. In
            // little-endian UTF-16, b[1] is the high byte, so high byte 255 with a low byte of 1
            // to 0x5E selects that block. Adding 32 to the low byte and clearing the high byte
            // makes the shift; for example, U+FF21 becomes 0x41, "A". The full-width space U+3000
            // is outside the block and stays as it is.
            for (int i = 0; i < c.Length; i++)
            {
                byte[] b = System.Text.Encoding.Unicode.GetBytes(c, i, 1);
                if (b.Length == 2)
                {
                    if (b[1] == 255 && b[0] >= 1 && b[0] <= 0x5E)
                    {
                        b[0] = (byte)(b[0] + 32);
                        b[1] = 0;
                        c[i] = System.Text.Encoding.Unicode.GetChars(b)[0];
                    }
                }
            }
            String strNew = new string(c);
            return strNew;
        }
        /// <summary>
        /// 获取MAC地址。
        /// </summary>
        /// <returns>MAC地址。</returns>
        public static string GetMacAddress()
        {
            // Lists the MACAddress of each adapter whose IPEnabled flag is true, each followed by
            // "/", so two adapters give "X/Y/". Other adapters are skipped, and no match yields
            // "".
            ManagementClass mgmt = new ManagementClass("Win32_NetworkAdapterConfiguration");
            string NetCardMACAddress = "";
            foreach (ManagementObject mo in mgmt.GetInstances())
            {
                if ((bool)mo["IPEnabled"] == true)
                {
                    NetCardMACAddress = NetCardMACAddress + mo.Properties["MACAddress"].Value.ToString() + "/";
                }
            }
            return NetCardMACAddress;
        }
        /// <summary>
        /// Holds the first non-empty GetMacAddress result for the life of the process; an empty
        /// value means nothing has been fetched yet.
        /// </summary>
        private static string computerSN = "";//计算机序列缓存
        /// <summary>
        /// 获取计算机序列。
        /// </summary>
        /// <returns>计算机序列。</returns>
        public static string GetComputerSN()
        {
            // An empty result is not cached, so the WMI query repeats on every call until one
            // returns text.
            if (ClassData.computerSN == "")
            {
                ClassData.computerSN = GetMacAddress();
            }
            return ClassData.computerSN;
        }

        /// <summary>
        /// 将数据集中的数据插入Excel文件。
        /// </summary>
        /// <param name="DS">数据集。</param>
        /// <param name="filePath">Excel文件的全路径文件名。</param>
        /// <param name="ErrorMessage">错误信息。</param>
        /// <returns>执行结果。</returns>
        public static bool ExportDSToExcel(DataSet DS, string filePath, ref string ErrorMessage)
        {
            // Writes only the first table as tab-separated text in GB2312: a header line of column
            // names, then one line per row with trimmed values. Each field, including the last, is
            // followed by a tab. The file is opened for appending, so an existing file keeps its
            // content and the new text goes below it. Any exception appends a message with the
            // exception text to ErrorMessage and returns false.
            bool returnValue = false;
            try
            {
                StreamWriter sw = new StreamWriter(filePath, true, Encoding.GetEncoding("GB2312"));
                for (int i = 0; i < DS.Tables[0].Columns.Count; i++)
                {
                    sw.Write(DS.Tables[0].Columns[i].ColumnName + "\t");//这里使用的是COLUMNS的列名。
                }
                sw.WriteLine();
                for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
                {
                    for (int j = 0; j < DS.Tables[0].Columns.Count; j++)
                    {
                        sw.Write(DS.Tables[0].Rows[i][j].ToString().Trim() + "\t");
                    }
                    sw.WriteLine();
                }
                sw.Close();
                returnValue = true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + "错误代码：0803131202。将数据集插入Excel文件失败！" + "\n" + ex.ToString();
            }
            return returnValue;
        }
        /// <summary>
        /// Shows a modal open dialog that starts in the user's Documents folder and is limited to
        /// .xls and .xlsx files. It returns the chosen path, or "" when the user cancels.
        /// </summary>
        public static string OpenExcelFile()
        {
            string fileName = "";
            OpenFileDialog op = new OpenFileDialog();
            op.Title = "Excel文件";
            op.FileName = "";
            op.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            op.Filter = "Excel文件(*.xls,*.xlsx)|*.xls;*.xlsx";
            op.ValidateNames = true;
            op.CheckFileExists = true;
            op.CheckPathExists = true;
            if (op.ShowDialog() == DialogResult.OK)
            {
                fileName = op.FileName;
            }
            return fileName;
        }
        /// <summary>
        /// 计算数据行的摘要数据。
        /// </summary>
        /// <param name="dr">数据行。</param>
        /// <returns>数据行的摘要。</returns>
        public static uint GetCheckSum(DataRow dr)
        {
            // Concatenates each column's ToString with no separator and returns ClassCRC.CRC32 of
            // that text. DBNull adds an empty string, and rows whose joined text is identical,
            // such as "ab","c" and "a","bc", get the same value.
            uint returnValue = 0;
            string tempString = "";
            for (int i = 0; i < dr.Table.Columns.Count; i++)
            {
                tempString = tempString + dr[i].ToString();
            }
            returnValue = ClassCRC.CRC32(tempString);
            return returnValue;
        }
        /// <summary>
        /// 将一个对象编码为一个字节数组。 
        /// </summary>
        /// <param name="data">要编码的数据。</param>
        /// <returns>编码后的数据。</returns>
        public static byte[] Serialize(object data)
        {
            // Serializes with BinaryFormatter into a memory stream. GetBuffer returns the stream's
            // internal array, which can be longer than the bytes written and padded with zero
            // bytes after the data.
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            bf.Serialize(ms, data);
            return ms.GetBuffer();        
        }
        /// <summary>
        /// 将数据反序列化成对象。
        /// </summary>
        /// <param name="data">编码数据。</param>
        /// <returns>被编码的对象。</returns>
        public static object Deserialize(byte[] data)
        {
            // Reads one object graph from the start of the array; setting data to null only clears
            // the local parameter and leaves the caller's array untouched.
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream(data);
            data = null;
            return bf.Deserialize(ms);
        }
        /// <summary>
        /// 取字符流长度。
        /// </summary>
        /// <param name="zipStream">字符流。</param>
        /// <returns>字符流长度。</returns>
        public static int GetStreamLength(Stream zipStream)
        {
            // Counts bytes by reading one at a time from the current position to the end. The
            // result excludes bytes already read, and the stream is left at its end, so a seekable
            // stream must be rewound before its content is read again.
            int ReturnValue = 0;
            while (zipStream.ReadByte() != -1)
            {
                ReturnValue++;
            }
            return ReturnValue;
        }
        /// <summary>
        /// 取摘要结构集，结构为单键。
        /// </summary>
        /// <returns>结构集。</returns>
        public static DataSet GetCheckSumDataSetStruct1()
        {
            // Empty single-table layout that the single-key GetCheckSumDataSet expects: a string
            // key column named 内码 and a UInt32 checksum column named 摘要.
            DataSet ReturnValue = new DataSet("摘要");
            DataTable dt = new DataTable();
            DataColumn dc1 = new DataColumn("内码", System.Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("摘要", System.Type.GetType("System.UInt32"));
            dt.Columns.Add(dc1);
            dt.Columns.Add(dc2);
            ReturnValue.Tables.Add(dt);
            return ReturnValue;
        }
        /// <summary>
        /// 取摘要结构集，结构为双键。
        /// </summary>
        /// <returns>结构集。</returns>
        public static DataSet GetCheckSumDataSetStruct2()
        {
            // Same layout with two string key columns, 内码1 and 内码2, as the two-key
            // GetCheckSumDataSet overload expects.
            DataSet ReturnValue = new DataSet("摘要");
            DataTable dt = new DataTable();
            DataColumn dc1 = new DataColumn("内码1", System.Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("内码2", System.Type.GetType("System.String"));
            DataColumn dc3 = new DataColumn("摘要", System.Type.GetType("System.UInt32"));
            dt.Columns.Add(dc1);
            dt.Columns.Add(dc2);
            dt.Columns.Add(dc3);
            ReturnValue.Tables.Add(dt);
            return ReturnValue;
        }
        /// <summary>
        /// 获取数据集的摘要数据集，数据按照校验和排序。
        /// </summary>
        /// <param name="sourceDataSet">原始数据集。</param>
        /// <param name="keyColumnName">要生成摘要数据的列名，一般为内码或编号。</param>
        /// <param name="checkDataSet">生成的摘要数据集。</param>
        public static void GetCheckSumDataSet(DataSet sourceDataSet, string keyColumnName, ref DataSet checkDataSet)
        {
            // Replaces the contents of checkDataSet, which must have the Struct1 column names,
            // with one row per source row holding the key value and that row's CRC32. The rows are
            // sorted ascending by checksum. They are first built in a structural clone, so Select
            // can sort them before they are imported into the emptied target.
            checkDataSet.Tables[0].Rows.Clear();
            // Clone copies the structure only, giving an empty table with the same columns.
            DataSet tmpDataSet = checkDataSet.Clone();
            for (int i = 0; i < sourceDataSet.Tables[0].Rows.Count; i++)
            {
                //获取Crc32校验值：
                uint checkValue = ClassData.GetCheckSum(sourceDataSet.Tables[0].Rows[i]);
                string keyID = sourceDataSet.Tables[0].Rows[i][keyColumnName].ToString();
                DataRow newDataRow = tmpDataSet.Tables[0].NewRow();
                newDataRow["内码"] = keyID;
                newDataRow["摘要"] = checkValue;
                tmpDataSet.Tables[0].Rows.Add(newDataRow);
            }
            // The filter 1=1 selects every row, and the sort argument orders them by the checksum
            // column.
            DataRow[] DRArray = tmpDataSet.Tables[0].Select("1=1", "摘要");
            for (int i = 0; i < DRArray.Length; i++)
            {
                checkDataSet.Tables[0].ImportRow(DRArray[i]);
            }
        }
        /// <summary>
        /// 获取数据集的摘要数据集，数据按照校验和排序。
        /// </summary>
        /// <param name="sourceDataSet">原始数据集。</param>
        /// <param name="keyColumnName1">要生成摘要数据的列名，一般为内码或编号。</param>
        /// <param name="keyColumnName2">要生成摘要数据的列名，一般为内码或编号。</param>
        /// <param name="checkDataSet">生成的摘要数据集。</param>
        public static void GetCheckSumDataSet(DataSet sourceDataSet, string keyColumnName1, string keyColumnName2, ref DataSet checkDataSet)
        {
            // Same process as the single-key overload, but checkDataSet must have the Struct2
            // columns, and each row records both key values.
            checkDataSet.Tables[0].Rows.Clear();
            DataSet tmpDataSet = checkDataSet.Clone();
            for (int i = 0; i < sourceDataSet.Tables[0].Rows.Count; i++)
            {
                //获取Crc32校验值：
                uint checkValue = ClassData.GetCheckSum(sourceDataSet.Tables[0].Rows[i]);
                string keyID1 = sourceDataSet.Tables[0].Rows[i][keyColumnName1].ToString();
                string keyID2 = sourceDataSet.Tables[0].Rows[i][keyColumnName2].ToString();
                DataRow newDataRow = tmpDataSet.Tables[0].NewRow();
                newDataRow["内码1"] = keyID1;
                newDataRow["内码2"] = keyID2;
                newDataRow["摘要"] = checkValue;
                tmpDataSet.Tables[0].Rows.Add(newDataRow);
            }
            DataRow[] DRArray = tmpDataSet.Tables[0].Select("1=1", "摘要");
            for (int i = 0; i < DRArray.Length; i++)
            {
                checkDataSet.Tables[0].ImportRow(DRArray[i]);
            }
        }
        /// <summary>
        /// 调整目的集中数据，目的集尽可能地与源集一致。
        /// </summary>
        /// <param name="deleteCommand">待删除内码，以反斜杠分隔。</param>
        /// <param name="keyColumnName">内码列名。</param>
        /// <param name="addDS">新增的数据集。</param>
        /// <param name="localListDS">待调整目的集。</param>
        public static void AdjustmentLocalListDS(string deleteCommand, string keyColumnName, DataSet addDS, ref DataSet localListDS)
        {
            // Rebuilds localListDS in place. Rows whose key appears in the backslash-separated
            // deleteCommand are dropped, the rows of addDS's first table are appended, and the
            // result is copied back in that order. Added rows are not checked against existing
            // keys, so a key can appear twice. The work happens on a Copy because the original
            // table is cleared before the result is imported back.
            DataSet tmpDataSet = localListDS.Copy();
            localListDS.Tables[0].Rows.Clear();
            if (deleteCommand.Length > 0)
            {
                int i = 0;
                while (i < tmpDataSet.Tables[0].Rows.Count)
                {
                    string keyID = tmpDataSet.Tables[0].Rows[i][keyColumnName].ToString();
                    // Keys are compared as strings after ToString, and empty entries from doubled
                    // separators are removed, so a blank key is never matched. The split is
                    // repeated for each row.
                    if (Array.IndexOf(deleteCommand.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries), keyID) >= 0)
                    {
                        // The index is not advanced after a removal, because the next row moves
                        // into position i.
                        tmpDataSet.Tables[0].Rows.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            // addDS may have no tables, so both conditions are checked before its first table is
            // read.
            if (addDS.Tables.Count > 0 && addDS.Tables[0].Rows.Count > 0)
            {
                DataRow[] DRArray = addDS.Tables[0].Select("1=1");
                for (int i = 0; i < DRArray.Length; i++)
                {
                    tmpDataSet.Tables[0].ImportRow(DRArray[i]);
                }
            }
            if (tmpDataSet.Tables[0].Rows.Count > 0)
            {
                DataRow[] DRArray = tmpDataSet.Tables[0].Select("1=1");
                for (int i = 0; i < DRArray.Length; i++)
                {
                    localListDS.Tables[0].ImportRow(DRArray[i]);
                }
            }
        }
        /// <summary>
        /// 调整目的集中数据，目的集尽可能地与源集一致。
        /// </summary>
        /// <param name="deleteID1">待删除的内码1。</param>
        /// <param name="deleteID2">待删除的内码2。</param>
        /// <param name="keyColumnName1">内码列1名。</param>
        /// <param name="keyColumnName2">内码列2名。</param>
        /// <param name="addDS">新增的数据集。</param>
        /// <param name="localListDS">待调整目的集。</param>
        public static void AdjustmentLocalListDS(ArrayList deleteID1, ArrayList deleteID2, string keyColumnName1, string keyColumnName2, DataSet addDS, ref DataSet localListDS)
        {
            // Same rebuild as the string overload, but a row is removed when ExistDataID matches
            // its pair of key values against deleteID1 and deleteID2. The removal pass is skipped
            // whenever deleteID1 is empty, whatever deleteID2 holds.
            DataSet tmpDataSet = localListDS.Copy();
            localListDS.Tables[0].Rows.Clear();
            if (deleteID1.Count > 0)
            {
                int i = 0;
                while (i < tmpDataSet.Tables[0].Rows.Count)
                {
                    string keyID1 = tmpDataSet.Tables[0].Rows[i][keyColumnName1].ToString();
                    string keyID2 = tmpDataSet.Tables[0].Rows[i][keyColumnName2].ToString();
                    if (ClassData.ExistDataID(deleteID1, deleteID2, keyID1, keyID2))
                    {
                        tmpDataSet.Tables[0].Rows.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            if (addDS.Tables.Count > 0 && addDS.Tables[0].Rows.Count > 0)
            {
                DataRow[] DRArray1 = addDS.Tables[0].Select("1=1");
                for (int i = 0; i < DRArray1.Length; i++)
                {
                    tmpDataSet.Tables[0].ImportRow(DRArray1[i]);
                }
            }
            if (tmpDataSet.Tables[0].Rows.Count > 0)
            {
                DataRow[] DRArray1 = tmpDataSet.Tables[0].Select("1=1");
                for (int i = 0; i < DRArray1.Length; i++)
                {
                    localListDS.Tables[0].ImportRow(DRArray1[i]);
                }
            }
        }
        /// <summary>
        /// 调整目的集中数据，目的集尽可能地与源集一致。
        /// </summary>
        /// <param name="deleteID1">待删除的内码（一单，可以单一内码列进行查询操作）。</param>
        /// <param name="keyColumnName1">内码列1名。</param>
        /// <param name="addDS">新添加的数据集。</param>
        /// <param name="localListDS">待调整的目的数据集。</param>
        public static void AdjustmentLocalListDS(ArrayList deleteID1, string keyColumnName1, DataSet addDS, ref DataSet localListDS)
        {
            // Same rebuild with a single key column checked through ExistDataID against deleteID1.
            DataSet tmpDataSet = localListDS.Copy();
            localListDS.Tables[0].Rows.Clear();
            if (deleteID1.Count > 0)
            {
                int i = 0;
                while (i < tmpDataSet.Tables[0].Rows.Count)
                {
                    string keyID1 = tmpDataSet.Tables[0].Rows[i][keyColumnName1].ToString();
                    if (ClassData.ExistDataID(deleteID1, keyID1))
                    {
                        tmpDataSet.Tables[0].Rows.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            if (addDS.Tables.Count > 0 && addDS.Tables[0].Rows.Count > 0)
            {
                DataRow[] DRArray1 = addDS.Tables[0].Select("1=1");
                for (int i = 0; i < DRArray1.Length; i++)
                {
                    tmpDataSet.Tables[0].ImportRow(DRArray1[i]);
                }
            }
            if (tmpDataSet.Tables[0].Rows.Count > 0)
            {
                // Unlike the other overloads, the copy back is sorted ascending by keyColumnName1
                // instead of keeping the surviving rows followed by the added ones.
                DataRow[] DRArray1 = tmpDataSet.Tables[0].Select("1=1", keyColumnName1);
                for (int i = 0; i < DRArray1.Length; i++)
                {
                    localListDS.Tables[0].ImportRow(DRArray1[i]);
                }
            }
        }
    }
}
