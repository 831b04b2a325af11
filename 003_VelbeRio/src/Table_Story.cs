/*
 * Loads the title comic story table from an XML text asset in Resources into a static list of
 * rows. Each row holds a sheet id, a background id, a sound name and one page's display data. The
 * static Active instance exposes the list through SheetInfo. Every instance returns the same
 * shared list, so calling LoadStoryData on any instance replaces the rows for all of them. Numbers
 * are parsed with the invariant culture, and positions come from "x,y,z" strings.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;

/// <summary>
/// 标题漫画故事表：每一行是一幅（sheet）中的一页（page）
/// </summary>
public class Table_Story
{
    /// <summary>
    /// Resources中的XML表，路径不带扩展名
    /// </summary>
    private const string StoryTablePath = "Table/public/Story/Story";

    /// <summary>
    /// This is the shared entry instance. LoadStoryData never fills its own sheet fields, so they
    /// keep their defaults.
    /// </summary>
    private static Table_Story _active = new Table_Story();

    /// <summary>
    /// Static, so it is shared by Active and by every row object.
    /// </summary>
    private static List<Table_Story> _sheetInfo = new List<Table_Story>();

    private int _sheetID;
    private int _backGroundID;
    private string _soundName;
    private pageInfo _pageinfo;

    /// <summary>
    /// 一页的显示数据
    /// </summary>
    public class pageInfo
    {
        public int pageID;
        //0表示这一幅的最后一页
        public int nextpageID;
        public int imageID;
        //图片移动的起点和终点（"x,y,z"）及移动时间
        public Vector3 initPostion;
        public Vector3 endPostion;
        public float speedMove;
        //透明度从intialpha渐变到endalpha用的时间
        public float intialpha;
        public float endalpha;
        public float speedAlpha;
        public string pageSoundName;
        public int pageTextID;
        //移动完成后停留的时间
        public float pageTime;
    }

    public static Table_Story Active
    {
        get { return _active; }
    }

    public List<Table_Story> SheetInfo
    {
        get { return _sheetInfo; }
    }

    public int sheetID
    {
        get { return _sheetID; }
    }

    public int backGroundID
    {
        get { return _backGroundID; }
    }

    public string soundName
    {
        get { return _soundName; }
    }

    public pageInfo pageinfo
    {
        get { return _pageinfo; }
    }

    /// <summary>
    /// 读取XML：根节点Storys，元素Story，第一个Story节点不读。重复读取时先清空。
    /// </summary>
    public void LoadStoryData()
    {
        _sheetInfo.Clear();
        XmlDocument doc = new XmlDocument();
        // A null resolver stops the XML loader from fetching external entities or DTDs.
        doc.XmlResolver = null;
        // ToString on the loaded text asset gives its text. If the asset is missing, Load returns
        // null and this line throws.
        doc.LoadXml(Resources.Load(StoryTablePath).ToString());
        XmlNodeList xmlList = doc.SelectNodes("Storys/Story");
        // The loop starts at 1, so element 0 is never read; with one element or none the list
        // stays empty.
        for (int i = 1; i < xmlList.Count; i++)
        {
            XmlNode node = xmlList[i];
            Table_Story story = new Table_Story();
            // Each child node must exist and parse. A missing node throws NullReferenceException
            // and a bad number throws FormatException, which stops the load but keeps the rows
            // already added.
            story._sheetID = int.Parse(node.SelectSingleNode("sheetID").InnerText);
            story._soundName = node.SelectSingleNode("soundName").InnerText;
            story._backGroundID = int.Parse(node.SelectSingleNode("backGroundID").InnerText);

            pageInfo page = new pageInfo();
            page.pageID = int.Parse(node.SelectSingleNode("pageID").InnerText);
            page.nextpageID = int.Parse(node.SelectSingleNode("nextpageID").InnerText);
            page.imageID = int.Parse(node.SelectSingleNode("imageID").InnerText);
            page.pageSoundName = node.SelectSingleNode("pageSoundName").InnerText;
            page.initPostion = SplitStringToVect3(node.SelectSingleNode("initPostion").InnerText);
            page.endPostion = SplitStringToVect3(node.SelectSingleNode("endPostion").InnerText);
            page.speedMove = float.Parse(node.SelectSingleNode("speedMove").InnerText, CultureInfo.InvariantCulture);
            // The XML element is named initalpha, which is spelled differently from the field.
            page.intialpha = float.Parse(node.SelectSingleNode("initalpha").InnerText, CultureInfo.InvariantCulture);
            page.endalpha = float.Parse(node.SelectSingleNode("endalpha").InnerText, CultureInfo.InvariantCulture);
            page.speedAlpha = float.Parse(node.SelectSingleNode("speedAlpha").InnerText, CultureInfo.InvariantCulture);
            page.pageTextID = int.Parse(node.SelectSingleNode("pageTextID").InnerText);
            page.pageTime = float.Parse(node.SelectSingleNode("pageTime").InnerText, CultureInfo.InvariantCulture);
            story._pageinfo = page;

            _sheetInfo.Add(story);
        }
    }

    //分割Vector3坐标字符串 "x,y,z"
    static Vector3 SplitStringToVect3(string text)
    {
        // Needs at least three comma-separated parts; fewer throw IndexOutOfRangeException, and
        // extra parts are ignored. For example, "1,2.5,0" gives (1, 2.5, 0).
        string[] p = text.Split(',');
        return new Vector3(float.Parse(p[0], CultureInfo.InvariantCulture), float.Parse(p[1], CultureInfo.InvariantCulture), float.Parse(p[2], CultureInfo.InvariantCulture));
    }
}
