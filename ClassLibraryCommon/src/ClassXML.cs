/*
 * Sets one named value in a flat XML configuration file. The file is loaded, or created with a
 * Configuration root; the first child element named by the key is found or appended, its text is
 * replaced, and the whole document is saved back.
 */
using System;
using System.IO;
using System.Xml;

namespace ClassLibraryCommon
{
    /// <summary>
    /// 应用程序 XML 配置文件（如 Application.Config.XML）的读写
    /// </summary>
    public class ClassXML
    {
        /// <summary>
        /// 把 key 的值写为 value：文件存在时先装载，否则新建根元素；根元素下名为 key 的子元素不存在时新建。
        /// 成功返回 true，失败时错误信息追加到 errorMessage。
        /// </summary>
        public static bool Write(string fileName, string key, string value, ref string errorMessage)
        {
            bool Succeed = false;
            try
            {
                XmlDocument doc = new XmlDocument();
                if (File.Exists(fileName))
                {
                    doc.Load(fileName);
                }
                else
                {
                    doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                    doc.AppendChild(doc.CreateElement("Configuration"));
                }

                XmlElement root = doc.DocumentElement;
                // Only direct children of the root are matched, and an existing file keeps its own
                // root name. A key that is not a valid element name makes CreateElement throw,
                // which lands in the catch and returns false.
                XmlElement node = root[key];
                if (node == null)
                {
                    node = doc.CreateElement(key);
                    root.AppendChild(node);
                }
                node.InnerText = value;

                doc.Save(fileName);
                Succeed = true;
            }
            catch (Exception e)
            {
                // Errors are appended, so one errorMessage can gather failures from several calls.
                errorMessage = errorMessage + e.Message + "\n";
                errorMessage = errorMessage + "写入配置文件 " + fileName + " 失败。\n";
            }
            return Succeed;
        }
    }
}
