/*
 * Saves and loads XML documents as persistentDataPath/name.xml. GetXMLFromOut loads a document
 * into XMLData and lists its root's element children; SaveXML writes back only the document.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ResTool
{
    /// <summary>
    /// 一份XML：node是文档，list是根节点下的元素
    /// </summary>
    public class XMLData
    {
        public XmlDocument node = new XmlDocument();
        public List<XmlNode> list = new List<XmlNode>();
    }

    /// <summary>
    /// XML存取，文件为 persistentDataPath/名字.xml
    /// </summary>
    public static class XMLMgr
    {
        static string GetPath(string name)
        {
            return Path.Combine(Application.persistentDataPath, name + ".xml");
        }

        public static void SaveXML(XMLData data, string name)
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            // list holds the document's own nodes, so edits made through them are saved; adding a
            // node to list alone is not.
            data.node.Save(GetPath(name));
        }

        /// <summary>
        /// 读取保存的XML，没有这个文件时返回null
        /// </summary>
        public static XMLData GetXMLFromOut(string name)
        {
            string path = GetPath(name);
            if (!File.Exists(path))
            {
                return null;
            }
            XMLData data = new XMLData();
            // With no resolver, external DTDs and entities aren't fetched while loading.
            data.node.XmlResolver = null;
            data.node.Load(path);
            if (data.node.DocumentElement != null)
            {
                foreach (XmlNode child in data.node.DocumentElement.ChildNodes)
                {
                    // Text, comment and whitespace children are skipped.
                    if (child.NodeType == XmlNodeType.Element)
                    {
                        data.list.Add(child);
                    }
                }
            }
            return data;
        }
    }
}
