/*
 * Builds draw-table rows as Table_Draw objects and sorts each row into static lists by
 * PackageType. Rows come either from a server reply, where GetData stores the list and
 * LoadTableByNet converts it, or from an XML resource read by LoadDrawData. The row lists and the
 * four gold and diamond counts are static, so every instance shares the same data, whether it is
 * reached through Init or through instance. Neither loader clears the lists first, so each load
 * adds its rows to those already held.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// 抽取对象经验表
/// </summary>
public class Table_Draw
{
	private const string DrawTablePath = "Table/public/draw/Draw";

	/// <summary>
	/// Created lazily by Init, and a different object from _instance. Both expose the same lists
	/// and counts because those are static.
	/// </summary>
	private static Table_Draw m_init = null;

	private int _ID;
	private int _sure;
	private string _name;
	private int _MinNumGoods;
	private int _MaxNumGoods;
	private int _Probability;
	private int _PackageType;
	/// <summary>
	/// Static, so the most recent load sets these four counts once for the whole table. OneGoldNum
	/// and the other count getters return the same value on every row.
	/// </summary>
	private static int _OneGoldNum;
	private static int _TenGoldNum;
	private static int _OneDiamondNum;
	private static int _TenDiamondNum;
	/// <summary>
	/// Neither loader writes this value. It stays 0 until a caller sets currentNum.
	/// </summary>
	private int _currentNum;
	private int _iconId;
	private int _ItemID;

    private static List<ProtoMsg.T_Draw> Table_List = new List<ProtoMsg.T_Draw>();

    public static Table_Draw Init
    {
        get
        {
            if (m_init == null)
                m_init = new Table_Draw();
            return m_init;
        }
    }
    public void GetData(ProtoMsg.Data_DrawBack data_back)
    {
        // Keeps the reply's list object itself. LoadTableByNet must run after this call, or it
        // reads whatever list was stored before, which starts out empty.
        Table_List = data_back.table_Draw;
    }
    /// <summary>
    /// The four counts come from row 0 only, so an empty list makes that index throw
    /// ArgumentOutOfRangeException before any row is built. int.Parse throws FormatException on
    /// non-numeric text, and rows added before the failing row stay in the lists.
    /// </summary>
    public bool LoadTableByNet()
    { 
        //处理 金币 钻石 4种抽奖的额外数据
        _OneGoldNum = int.Parse(Table_List[0]._OneGoldNum);
        _TenGoldNum = int.Parse(Table_List[0]._TenGoldNum);
        _OneDiamondNum = int.Parse(Table_List[0]._OneDiamondNum);
        _TenDiamondNum = int.Parse(Table_List[0]._TenDiamondNum);
        
        //生成成员 
        for(int i=0;i<Table_List.Count;i++)
        {
            Table_Draw Temp = new Table_Draw();
            Temp._ID = int.Parse(Table_List[i]._ID);
            Temp._name = Table_List[i]._name;
            Temp._sure = int.Parse(Table_List[i]._sure);
            Temp._MinNumGoods = int.Parse(Table_List[i]._MinNumGoods);
            Temp._MaxNumGoods = int.Parse(Table_List[i]._MaxNumGoods);
            Temp._Probability = int.Parse(Table_List[i]._Probability);
            Temp._PackageType = int.Parse(Table_List[i]._PackageType);
            Temp._iconId = int.Parse(Table_List[i]._iconId);
            Temp._ItemID = int.Parse(Table_List[i]._ItemID);

            // PackageType 1 goes to the gold list, 2 to the diamond list and 3 to the
            // first-diamond list. Any other value is kept only in _DrawDataList, which receives
            // every row.
            if (Temp.PackageType == 1)
            {
                _GoldDrawDataList.Add(Temp);
            }
            else if (Temp.PackageType == 2)
            {
                _DiamondDrawDataList.Add(Temp);
            }
            else if (Temp.PackageType == 3)
            {
                _FirstDiamondDrawDataList.Add(Temp);
            }
            _DrawDataList.Add(Temp);
        }
        return true;
    }


	/// <summary>
	/// Created eagerly when the type initialises, unlike m_init, which waits for the first read of
	/// Init.
	/// </summary>
	private static Table_Draw _instance = new Table_Draw ();

	private static List<Table_Draw> _GoldDrawDataList = new List<Table_Draw> ();

	private static List<Table_Draw> _DiamondDrawDataList = new List<Table_Draw> ();

	private static List<Table_Draw> _FirstDiamondDrawDataList = new List<Table_Draw> ();

	private static List<Table_Draw> _DrawDataList = new List<Table_Draw> ();

	public static Table_Draw instance{
		get{ return _instance;}
	}

	public int ID{
		get{return _ID;}
	}

	public int sure{
		get{return _sure;}
	}

	public string name{
		get{return _name;}
	}

	public int MinNumGoods{
		get{return _MinNumGoods;}
	}

	public int MaxNumGoods{
		get{return _MaxNumGoods;}
	}

	public int Probability{
		get{return _Probability;}
	}

	public int PackageType{
		get{return _PackageType;}
	}

	public int OneGoldNum{
		get{return _OneGoldNum;}
	}

	public int TenGoldNum{
		get{return _TenGoldNum;}
	}

	public int OneDiamondNum{
		get{return _OneDiamondNum;}
	}

   public int TenDiamondNum{
		get{return _TenDiamondNum;}
	}


	public int currentNum{
		get{return _currentNum;}
        set{_currentNum=value;}
	}

	public int iconid{
		get{return _iconId;}
	}

	public int ItemID{
		get{return _ItemID;}
	}

	public List<Table_Draw> GoldDrawDataList{
		get{return _GoldDrawDataList;}
	}

	public List<Table_Draw> DiamondDrawDataList{
		get{return _DiamondDrawDataList;}
	}

	public List<Table_Draw> FirstDiamondDrawDataList{
		get{return _FirstDiamondDrawDataList;}
	}

    public List<Table_Draw> DrawDataList
    {
        get { return _DrawDataList; }
    }

		/// <summary>
		/// Reads the Draw elements under Draws. Element 1 supplies the four counts, elements 2
		/// onward become rows, and element 0 is not read. With fewer than two elements, xmlList[1]
		/// is null and the first SelectSingleNode call throws. A row missing one of the child nodes
		/// makes xmlNode null, and reading InnerText then throws.
		/// </summary>
		public void LoadDrawData(){
			XmlDocument doc = new XmlDocument ();
            // With no resolver, external DTDs or entities named in the text are not fetched while
            // parsing.
            doc.XmlResolver = null;
            // Resources.Load returns null for a missing asset, so a wrong path fails here with
            // NullReferenceException. The asset's ToString must yield the XML text, as a
            // TextAsset's does.
            doc.LoadXml(Resources.Load(DrawTablePath).ToString());
			XmlNodeList xmlList = doc.SelectNodes ("Draws/Draw");
            //额外取出的抽奖数据（第二个根节点）
            XmlNode xmlNode = xmlList[1].SelectSingleNode("OneGoldNum");
            _OneGoldNum = int.Parse(xmlNode.InnerText);
            xmlNode = xmlList[1].SelectSingleNode("TenGoldNum");
            _TenGoldNum = int.Parse(xmlNode.InnerText);
            xmlNode = xmlList[1].SelectSingleNode("OneDiamondNum");
            _OneDiamondNum = int.Parse(xmlNode.InnerText);
            xmlNode = xmlList[1].SelectSingleNode("TenDiamondNum");
            _TenDiamondNum = int.Parse(xmlNode.InnerText);

			for(int i=2;i<xmlList.Count;i++)
			{
				Table_Draw cardData = new Table_Draw();
                xmlNode = xmlList[i].SelectSingleNode("ID");
                cardData._ID = int.Parse(xmlNode.InnerText);
                xmlNode = xmlList[i].SelectSingleNode("Name");
                cardData._name = xmlNode.InnerText;
                xmlNode = xmlList[i].SelectSingleNode("sure");
                cardData._sure = int.Parse(xmlNode.InnerText);
                xmlNode = xmlList[i].SelectSingleNode("MinNumGoods");
                cardData._MinNumGoods = int.Parse(xmlNode.InnerText);
                xmlNode = xmlList[i].SelectSingleNode("MaxNumGoods");
                cardData._MaxNumGoods = int.Parse(xmlNode.InnerText);
                xmlNode = xmlList[i].SelectSingleNode("Probability");
                cardData._Probability = int.Parse(xmlNode.InnerText);
                xmlNode = xmlList[i].SelectSingleNode("PackageType");
                cardData._PackageType = int.Parse(xmlNode.InnerText);
                xmlNode = xmlList[i].SelectSingleNode("IconID");
                cardData._iconId = int.Parse(xmlNode.InnerText);
                xmlNode = xmlList[i].SelectSingleNode("ItemID");
                cardData._ItemID = int.Parse(xmlNode.InnerText);

				// Uses the same routing by PackageType as LoadTableByNet, so rows from either
				// source land in the same static lists.
				if(cardData.PackageType == 1){
					_GoldDrawDataList.Add(cardData);
				}else if(cardData.PackageType == 2){
					_DiamondDrawDataList.Add(cardData);
				}else if(cardData.PackageType == 3){
					_FirstDiamondDrawDataList.Add(cardData);
				}
				// Rows are appended. Running this after LoadTableByNet, or running it twice,
				// leaves each row in the lists more than once.
				_DrawDataList.Add (cardData);
			}
		}

	/// <summary>
	/// Writes one log line per row in _DrawDataList, containing that row's ID only.
	/// </summary>
	public void TestData(){
		foreach(Table_Draw draw in _DrawDataList)
		{
			Debug.Log(draw.ID);
		}
	}
}
