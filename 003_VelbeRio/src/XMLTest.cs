/*
 * Writes and reads back a sample XML file named xmlTest through ResTool: SaveXML builds a
 * configures root holding one configure element, and GetXML prints each item's attributes and
 * child values to ShowBugMgr.inst line by line.
 */
using UnityEngine;

using System.Xml;

public class XMLTest
{
	public static void SaveXML()
	{
		ResTool.XMLData data = new ResTool.XMLData();

		XmlNode docs = data.node.CreateElement("configures");
		XmlElement doc1 = data.node.CreateElement("configure");
		doc1.SetAttribute("fields1", "someString1");
		doc1.SetAttribute("fields2", "someString2");
		// Two passes give configure four children, alternating seconds and three.
		for(int i = 0; i<2; i++)
		{
			XmlElement second = data.node.CreateElement("seconds");
			second.SetAttribute("secfields1", "someString3");
			second.SetAttribute("secfields2", "someString4");
			doc1.AppendChild(second);
			
			XmlElement third = data.node.CreateElement("three");
			third.SetAttribute("thrfields1", "someString5");
			third.InnerText ="测试。。。。。。。。。。";
			doc1.AppendChild(third);
		}
		
		
		
		docs.AppendChild(doc1);
		data.node.AppendChild(docs);
		
		string name = "xmlTest";
		ResTool.XMLMgr.SaveXML(data,name);
	}

	public static void GetXML()
	{
		string name = "xmlTest";
		// A missing file returns null, which is reported on screen instead of read.
		ResTool.XMLData data = ResTool.XMLMgr.GetXMLFromOut(name);
		if(data == null)
		{
			ShowBugMgr.inst.ShowBug("没有找到xml -- "+name);
			return;
		}
		for(int i=0; i< data.list.Count; i++)
		{
			// Each item must carry fields1 and fields2, since a missing attribute indexes to null
			// and .Value throws.
			ShowBugMgr.inst.ShowBug(data.list[i].Attributes["fields1"].Value);
			ShowBugMgr.inst.ShowBug(data.list[i].Attributes["fields2"].Value);
			
			XmlNodeList secNodeList = data.list[i].ChildNodes;
			for(int j = 0; j < secNodeList.Count; j++)
			{
				
				// Children with other names, including text or comment nodes, are skipped.
				if(secNodeList[j].LocalName =="seconds")
				{
					ShowBugMgr.inst.ShowBug(secNodeList[j].Attributes["secfields1"].Value);
					ShowBugMgr.inst.ShowBug(secNodeList[j].Attributes["secfields2"].Value);
				}else
					if(secNodeList[j].LocalName =="three")
				{
					ShowBugMgr.inst.ShowBug(secNodeList[j].Attributes["thrfields1"].Value);
					ShowBugMgr.inst.ShowBug(secNodeList[j].InnerText);
				}
			}
		}
	}
}
