/*
 * Sends an SMS by making an HTTP GET to an SMS gateway, with account id, key, phone number and
 * text as query parameters, and then reads the plain-text reply. A reply longer than five
 * characters is handed back as the error. A shorter reply is parsed as a status code, where 1
 * means sent and several negative codes map to Chinese messages. GetHtmlFromUrl returns exception
 * text instead of throwing, so network failures arrive as long replies and end up in errorMessage.
 */
using System;
using System.Text;
using System.IO;
using System.Net;

namespace ClassLibraryOperation.MobileMessage
{
    public class ClassHttpSendMessage
    {
        String Uid = "";
        String Key = "";

        public ClassHttpSendMessage(String uid, String key)
        {
            this.Uid = uid;
            this.Key = key;
        }

        /// <summary>
        ///发送短信息
        /// </summary>
        /// <param name="phoneNumber">手机号码</param>
        /// <param name="content">发送内容</param>
        /// <param name="errorMessage">如果发送失败原因</param>
        /// <returns>发送成功返回true，否则返回false</returns>
        public bool sendMessage(String phoneNumber, String content, ref String errorMessage)
        {
            bool sendResult = false;
            string url, str;
            int res;

            // Each value is escaped with Uri.EscapeDataString so that spaces, ampersands or
            // non-ASCII text cannot break the query, and a null value becomes an empty string.
            url = "http://utf8.sms.webchinese.cn/?Uid=" + Uri.EscapeDataString(Uid ?? "")
                + "&Key=" + Uri.EscapeDataString(Key ?? "")
                + "&smsMob=" + Uri.EscapeDataString(phoneNumber ?? "")
                + "&smsText=" + Uri.EscapeDataString(content ?? "");
            str = GetHtmlFromUrl(url);

            // For example, a reply of "1" goes to the parse branch, while exception text from
            // GetHtmlFromUrl is long and goes straight into errorMessage.
            if (str.Length > 5) //返回了内容，一般为错误时返回
            {
                errorMessage = str;
            }
            else    //只返回了一个代码
            {
                res = 0;
                try
                {
                    res = Int32.Parse(str);
                }
                catch
                {
                    // After a failed parse, res stays 0, which no case matches, so this message
                    // stands and the result is false.
                    errorMessage = "错误代码：201111302116.返回参数不合法。\n" + str; 
                }

                // Codes not listed here, such as 0 or any other positive value, leave sendResult
                // false and errorMessage unchanged.
                switch (res)
                {
                    case 1:
                        sendResult = true;
                        break;
                    case -41:
                    case -42:
                        errorMessage = "手机号码为空";
                        break;
                    case -14:
                        errorMessage = "短信内容出现非法字符";
                        break;
                    case -11:
                        errorMessage = "该用户被禁用";
                        break;
                    case -3:
                        errorMessage = "短信数量不足";
                        break;
                    case -2:
                        errorMessage = "密钥不正确（不是用户密码）";
                        break;
                    case -1:
                        errorMessage = "没有该用户账户" + Uid;
                        break;
                }
            }

            return sendResult;
        }

        private String GetHtmlFromUrl(String url)
        {
            string result = "";
            // A blank URL yields an empty reply, which the caller then fails to parse as a number.
            if (url == null || url.Trim().ToString() == "")
            {
                return result;
            }
            String urlStr = url.Trim().ToString();
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(urlStr);
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)";
                request.Method = "GET";
                // 120000 × 15 = 1,800,000 ms, which is a 30-minute timeout.
                request.Timeout = 120000 * 15;

                using (WebResponse wr = request.GetResponse())
                {
                    Stream s = wr.GetResponseStream();
                    // Encoding.Default decodes with the platform's default encoding, which is not
                    // necessarily UTF-8.
                    using (StreamReader sr = new StreamReader(s, Encoding.Default))
                    {
                        result = sr.ReadToEnd();
                    }
                }
            }
            catch (Exception e)
            {
                result = e.ToString();
            }
            return result;
        }
    }
}
