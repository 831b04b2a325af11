/*
 * Describes a gift entry: ID, name, item and count lists, buy type, price, art placement vectors,
 * and five text captions with their positions. LoadGiftData reads rows from an XML resource.
 * LoadTableByNet converts the network records that GetData stored in the static Table_List. Both
 * append to a caller-supplied list without keys, so duplicate IDs are kept. The static helpers
 * SplitString and SplitStringToVect3 turn "|"-separated integers and ","-separated coordinates
 * into lists and vectors for both paths.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Collections.Generic;

using UnityEngine;

namespace VelbeRio.Table
{
	/// <summary>
	/// Table_Gift 表.
	/// </summary>
	public class Table_Gift
	{
		private const string GiftTablePath = @"Table/public/Gift/Gift";
		private static Table_Gift m_init; 
		private int m_ID;
		private int m_Name;//标题
		private List<int> m_GiftContent;//卡牌建筑
		private List<int> m_GiftNum;//数目
		private int m_GiftBuyType;//购买类型
		private int m_GiftPrice;//购买费用
		private int m_Art2D3D;//模型类型
		private int m_Art2D3DPath;//2d模型路径
		private Vector3 m_ArtPos;//模型Pos
		private Vector3 m_ArtScale;//模型Scale

		private List<string> m_Text;
		private List<Vector3> m_TextPos;

		public Table_Gift(){
			
		}


		private static List<ProtoMsg.T_Gift> Table_List=new List<ProtoMsg.T_Gift>();

		/// <summary>
		/// 单实例来
		/// </summary>
		public static Table_Gift Init {
			get {
				if (m_init == null) {
					m_init = new Table_Gift ();
				}
				return m_init;
			}
		}
	    public void GetData(ProtoMsg.Data_GiftBack data_back)
		{
			// Replaces the static list shared by all instances; LoadTableByNet reads whatever was
			// set last.
			Table_List=data_back.table_Gift;
		}

		public static bool LoadTableByNet(List<Table_Gift> _tab)
		{

			for (int i = 0; i < Table_List.Count; i++)
			{
				Table_Gift v = new Table_Gift();

				v.m_ID = int.Parse(Table_List[i].m_ID);
				v.m_Name = int.Parse(Table_List[i].m_Name);
				// Content and count strings use "|" separators; GiftContent and GiftNum are parsed
				// separately, so nothing here checks that their lengths match.
				v.m_GiftContent = SplitString(Table_List[i].m_GiftContent);
				v.m_GiftNum = SplitString(Table_List[i].m_GiftNum);
				v.m_GiftBuyType = int.Parse(Table_List[i].m_GiftBuyType);
				v.m_GiftPrice = int.Parse(Table_List[i].m_GiftPrice);
				v.m_Art2D3D = int.Parse(Table_List[i].m_Art2D3D);
				v.m_Art2D3DPath = int.Parse(Table_List[i].m_Art2D3DPath);
				v.m_ArtPos = SplitStringToVect3(Table_List[i].m_ArtPos);
				v.m_ArtScale = SplitStringToVect3(Table_List[i].m_ArtScale);

				List<string> _Text = new List<string>();
				 // Assigns the network record's own list and discards the empty one just created,
				 // so the gift and the record share one List object.
				 _Text=Table_List[i].m_Text;
				v.m_Text = _Text;

				List<Vector3> _TextPos = new List<Vector3>();
				// Exactly five positions are read, so the network TextPos list needs at least five
				// entries.
				for(int j=0;j<5;j++){
					_TextPos.Add(SplitStringToVect3(Table_List[i].m_TextPos[j]));
				}
				v.m_TextPos = _TextPos;

				_tab.Add(v);
			}
			return true;
		}
				
		public int ID
		{
		    get
			{
				return m_ID;
			}
		}
		
		public int Name{
			get{
				return m_Name;
			}
		}
		
		
		public List<int> GiftContent{
			get{
				return m_GiftContent;
			}
		}
		
		
		public List<int> GiftNum{
			get{
				return m_GiftNum;
			}
		}

		public int GiftBuyType{
			get{
				return m_GiftBuyType;
			}
		}

		public int GiftPrice{
			get{
				return m_GiftPrice;
			}
		}
		
		
		public int Art2D3D{
			get{
				return m_Art2D3D;
			}
		}
		
		
		public int Art2D3DPath{
			get{
				return m_Art2D3DPath;
			}
		}
		
		
		public Vector3 ArtPos{
			get{
				return m_ArtPos;
			}
		}
		
		
		public Vector3 ArtScale{
			get{
				return m_ArtScale;
			}
		}
		
		
		public List<string> Text{
			get{
				return m_Text;
			}
		}
		
		
		public List<Vector3> TextPos{
			get{
				return m_TextPos;
			}
		}

		//加载表格数据，加入List
		public static void LoadGiftData(List<Table_Gift> List)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, external DTDs and entities referenced in the XML are not fetched.
			xmlDoc.XmlResolver = null;
			// Resources.Load returns null for a missing path, and calling ToString on that null
			// throws NullReferenceException.
			xmlDoc.LoadXml(Resources.Load(GiftTablePath).ToString());
			XmlNodeList nodes = xmlDoc.SelectNodes(@"Gifts/Gift");
			XmlNode node=null;

			// Starts at index 1, so the first Gifts/Gift node is never read into the list.
			for(int i=1;i<nodes.Count;i++){
				Table_Gift mTableGift = new Table_Gift();

 
				// Each child element is looked up by name; a missing element leaves node null and
				// the InnerText access throws.
				node = nodes[i].SelectSingleNode("ID");
				mTableGift.m_ID = int.Parse(node.InnerText);
				
				node = nodes[i].SelectSingleNode("Name");
				mTableGift.m_Name = int.Parse(node.InnerText);

				node = nodes[i].SelectSingleNode("GiftContent");
				mTableGift.m_GiftContent = SplitString(node.InnerText);
				
				node = nodes[i].SelectSingleNode("GiftNum");
				mTableGift.m_GiftNum = SplitString(node.InnerText);

				node = nodes[i].SelectSingleNode("GiftBuyType");
				mTableGift.m_GiftBuyType = int.Parse(node.InnerText);

				node = nodes[i].SelectSingleNode("GiftPrice");
				mTableGift.m_GiftPrice = int.Parse(node.InnerText);

				node = nodes[i].SelectSingleNode("Art2D3D");
				mTableGift.m_Art2D3D = int.Parse(node.InnerText);

				node = nodes[i].SelectSingleNode("Art2D3DPath");
				mTableGift.m_Art2D3DPath = int.Parse(node.InnerText);

 				node = nodes[i].SelectSingleNode("ArtPos");
				mTableGift.m_ArtPos = SplitStringToVect3(node.InnerText);

				node = nodes[i].SelectSingleNode("ArtScale");
				mTableGift.m_ArtScale = SplitStringToVect3(node.InnerText);

 
				List<string> _mText = new List<string>();
				for(int j=0;j<5;j++){
					// Captions come from the elements Text_0 to Text_4 and positions from
					// TextPos_0 to TextPos_4, always five of each.
					node = nodes[i].SelectSingleNode("Text_"+(j));
					_mText.Add(node.InnerText);
				}
				mTableGift.m_Text = _mText;
				
				List<Vector3> _m3DPos = new List<Vector3>();
				for(int j=0;j<5;j++){
					node = nodes[i].SelectSingleNode("TextPos_"+(j));
					_m3DPos.Add(SplitStringToVect3(node.InnerText));
				}
				mTableGift.m_TextPos = _m3DPos;
 
				List.Add(mTableGift);
			}

		}


		//分割数字字符串
		public static List<int> SplitString(string playdot){
			// "3|7|12" gives [3, 7, 12]; an empty string splits into one empty part, which
			// int.Parse rejects with FormatException.
			string[] p = playdot.Split('|');
			List<int> listpos = new List<int>();
			for(int i=0;i<p.Length;i++){
				listpos.Add(int.Parse(p[i]));
			}
			return listpos;
		}
		
		//分割Vector3坐标字符串
		public static Vector3 SplitStringToVect3(string playdot){
			// "1,2.5,0" gives (1, 2.5, 0); fewer than three parts throws IndexOutOfRangeException,
			// and any parts past the third are ignored.
			string[] p = playdot.Split (',');
			// float.Parse uses the invariant culture, so "0.5" parses as a half under any
			// device culture.
			Vector3 listpos = new Vector3 (float.Parse(p [0], CultureInfo.InvariantCulture), float.Parse(p [1], CultureInfo.InvariantCulture), float.Parse(p [2], CultureInfo.InvariantCulture));
			return listpos;
		}
		


	}
		
}
