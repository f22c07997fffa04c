/*
 * Reads and writes single settings in an XML file whose root element holds one child per setting,
 * named after the setting. Read gives "" for a missing file or a missing element. Write loads the
 * document or creates one with a 配置 root, sets the element's text and saves the whole file.
 */
using System;
using System.IO;
using System.Xml;

namespace ClassLibraryCommon
{
    /// <summary>
    /// 程序配置文件（XML）：根元素下每个参数一个子元素，元素名为参数名。
    /// </summary>
    public static class ClassXML
    {
        public static string Read(string fileName, string key)
        {
            if (!File.Exists(fileName))
                return "";
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            // The key is evaluated as an XPath relative to the root, so a plain name selects the
            // first direct child of that name.
            XmlNode node = doc.DocumentElement.SelectSingleNode(key);
            return node == null ? "" : node.InnerText;
        }

        public static bool Write(string fileName, string key, string value, ref string errorMessage)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                if (File.Exists(fileName))
                    doc.Load(fileName);
                else
                    doc.AppendChild(doc.CreateElement("配置"));
                XmlNode node = doc.DocumentElement.SelectSingleNode(key);
                if (node == null)
                    node = doc.DocumentElement.AppendChild(doc.CreateElement(key));
                node.InnerText = value;
                doc.Save(fileName);
                return true;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
        }
    }
}
