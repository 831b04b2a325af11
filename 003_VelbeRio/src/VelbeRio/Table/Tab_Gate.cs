/*
 * Holds one row of the gate table and builds rows from two sources. LoadTable hands
 * SerializableTable to TableManager.ReaderPList, which calls it once per file row with that row's
 * column values. The other source is network records: GetData on any instance stores them in the
 * static Table_List, and the static LoadTableByNet later parses each record into a new Tab_Gate
 * keyed by its ID. Both paths add into a dictionary the caller supplies. Callers then read the
 * values through plain getters and through by-index accessors that return -1 for an index outside
 * the array.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace VelbeRio.Table
{
	/// <summary>
	/// Table_Gate 关卡表.
	/// </summary>
	[Serializable]
	public class Tab_Gate
	{
		/// <summary>
		/// Relative path that LoadTable gives to the file reader and that both error messages
		/// quote.
		/// </summary>
		const string TAB_FILE_DATA = @"Table/public/gate/Gate.txt";
		/// <summary>
		/// Created lazily by Init; it carries no row data and only serves as the object GetData is
		/// called on.
		/// </summary>
		private static Tab_Gate m_init; 
		private float m_AdditionalDropProbability;
		/// <summary>
		/// Five drop slots held in four parallel arrays (m_DropItem, m_DropWeight, m_MinNumber,
		/// m_MaxNumber) that share one index per slot, so index 0 describes slot 1 in all four.
		/// </summary>
		private int[] m_DropItem = new int[5]; 
		private int m_AlwaysDropItem;
		private int[] m_DropWeight = new int[5]; 
		private int m_AlwaysMinNumber;
		private int[] m_MinNumber = new int[5]; 
		private int m_AlwaysMaxNumber;
		private int[] m_MaxNumber = new int[5]; 
		private float m_CoinDropRatio;
		private int m_DamageAppraise;
		private int m_DefaultNpcTeam;
		private int m_DefaultRegionEvent;
		private int m_DefenseAppraise;
		private int m_Description;
		private string m_DropShow;
		private float m_ExpDropRatio;
		private int m_FinishChapterNpcTeam;
		private int m_FinishRegionEvent;
		private int m_FirstNpcTeam;
		private int m_FirstRegionEvent;
		private int m_HitAppraise;
		private int m_ID;
		private int m_Icon;
		private int m_Name;
		private int m_NeedPowerPoint;
		private int m_PowerLevel;
		private string m_Sences;
		private string m_SencesSetting;
		/// <summary>
		/// Three star entries; m_Star[k] and m_StarPar[k] are filled from the paired columns
		/// ID_STAR_k+1 and ID_STARPAR_k+1.
		/// </summary>
		private int[] m_StarPar = new int[3];
		private int[] m_Star = new int[3];
		private int m_TimeAppraise;
		private int m_TimeLimit;
		private int m_Type;


		/// <summary>
		/// 表结构Enum
		/// </summary>
		enum _ID
		{
			INVLAID_INDEX = -1,
			/// <summary>
			/// Column position of each field in a file row; ID_ID is column 0.
			/// </summary>
			ID_ID,
			/// <summary>
			/// Pinned to 2, so column 1 of a row is never read; every member after this counts on
			/// by one, e.g. ID_TYPE is 5 and ID_DROPSHOW is 29.
			/// </summary>
			ID_NAME	= 2,
			ID_DESCRIPTION,
			ID_ICON,
			ID_TYPE,
			ID_TIMELIMIT,
			ID_POWERLEVEL,
			ID_NEEDPOWERPOINT,
			ID_SENCES,
			ID_SENCESSETTING,
			ID_TIMEAPPRAISE,
			ID_DAMAGEAPPRAISE,
			ID_DEFENSEAPPRAISE,
			ID_HITAPPRAISE,
			ID_STAR_1,
			ID_STARPAR_1,
			ID_STAR_2,
			ID_STARPAR_2,
			ID_STAR_3,
			ID_STARPAR_3,
			ID_FIRSTNPCTEAM,
			ID_DEFAULTNPCTEAM,
			ID_FINISHCHAPTERNPCTEAM,
			ID_FIRSTREGIONEVENT,
			ID_DEFAULTREGIONEVENT,
			ID_FINISHREGIONEVENT,
			ID_EXPDROPRATIO,
			ID_COINDROPRATIO,
			ID_DROPSHOW,
			ID_ALWAYSDROPITEM,
			ID_ALWAYSMINNUMBER,
			ID_ALWAYSMAXNUMBER,
			ID_ADDITIONALDROPPROBABILITY,
			/// <summary>
			/// Each drop slot takes four consecutive columns in item, weight, min, max order: slot
			/// 1 spans 34 to 37 and slot 5 spans 50 to 53.
			/// </summary>
			ID_DROPITEM_1,
			ID_DROPWEIGHT_1,
			ID_MINNUMBER_1,
			ID_MAXNUMBER_1,
			ID_DROPITEM_2,
			ID_DROPWEIGHT_2,
			ID_MINNUMBER_2,
			ID_MAXNUMBER_2,
			ID_DROPITEM_3,
			ID_DROPWEIGHT_3,
			ID_MINNUMBER_3,
			ID_MAXNUMBER_3,
			ID_DROPITEM_4,
			ID_DROPWEIGHT_4,
			ID_MINNUMBER_4,
			ID_MAXNUMBER_4,
			ID_DROPITEM_5,
			ID_DROPWEIGHT_5,
			ID_MINNUMBER_5,
			ID_MAXNUMBER_5,
			/// <summary>
			/// Equals 54, one past the last column read, and is the minimum row length
			/// SerializableTable accepts.
			/// </summary>
			MAX_RECORD
		}

		public Tab_Gate(){
			
		}


		/// <summary>
		/// Network records shared by every instance; GetData replaces the list and LoadTableByNet
		/// reads it. It starts empty, so calling LoadTableByNet before any GetData adds nothing and
		/// still returns true.
		/// </summary>
		private static List<ProtoMsg.T_Gate> Table_List=new List<ProtoMsg.T_Gate>();

		/// <summary>
		/// 单实例来
		/// </summary>
		public static Tab_Gate Init {
			// Builds the instance on first read and returns that same object on every later read.
			get {
				if (m_init == null) {
					m_init = new Tab_Gate ();
				}
				return m_init;
			}
		}
	    public void GetData(ProtoMsg.Data_GateBack data_back)
		{
			// Assigns the class-wide static list rather than instance state, so whichever call
			// comes last before LoadTableByNet decides which records get loaded.
			Table_List=data_back.table_Gate;
		}



		public static bool LoadTableByNet(Dictionary<int,object> _tab)
		{

			// Scalar fields arrive as strings and are parsed here: int.Parse for integers, and
			// float.Parse with the invariant culture for the three ratio fields. A malformed
			// number throws partway through, leaving the rows already added in _tab.
			for (int i = 0; i < Table_List.Count; i++)
			{
				Tab_Gate v = new Tab_Gate();
				v.m_AdditionalDropProbability = float.Parse(Table_List[i].m_AdditionalDropProbability, CultureInfo.InvariantCulture);
				v.m_AlwaysDropItem = int.Parse(Table_List[i].m_AlwaysDropItem);

				v.m_AlwaysMaxNumber = int.Parse(Table_List[i].m_AlwaysMaxNumber);
				v.m_AlwaysMinNumber = int.Parse(Table_List[i].m_AlwaysMinNumber);
				v.m_CoinDropRatio = float.Parse(Table_List[i].m_CoinDropRatio, CultureInfo.InvariantCulture);
				v.m_DamageAppraise = int.Parse(Table_List[i].m_DamageAppraise);
				v.m_DefaultNpcTeam = int.Parse(Table_List[i].m_DefaultNpcTeam);
				v.m_DefaultRegionEvent = int.Parse(Table_List[i].m_DefaultRegionEvent);
				v.m_DefenseAppraise = int.Parse(Table_List[i].m_DefenseAppraise);
				v.m_Description = int.Parse(Table_List[i].m_Description);
				// Copies the network list into the fixed five-slot array. A list longer than five
				// throws IndexOutOfRangeException; a shorter one leaves the remaining slots at 0.
				for (int j=0;j < Table_List[i].m_DropItem.Count;j++)
				{
					v.m_DropItem[j] = Table_List[i].m_DropItem[j];
				}
				v.m_DropShow = Table_List[i].m_DropShow;
				for (int j=0;j < Table_List[i].m_DropWeight.Count;j++)
				{
					v.m_DropWeight[j] = Table_List[i].m_DropWeight[j];
				}
				v.m_ExpDropRatio = float.Parse(Table_List[i].m_ExpDropRatio, CultureInfo.InvariantCulture);
		
				v.m_FinishChapterNpcTeam = int.Parse(Table_List[i].m_FinishChapterNpcTeam);
				v.m_FinishRegionEvent = int.Parse(Table_List[i].m_FinishRegionEvent);
				
				v.m_FirstNpcTeam = int.Parse(Table_List[i].m_FirstNpcTeam);
				v.m_FirstRegionEvent = int.Parse(Table_List[i].m_FirstRegionEvent);
				v.m_HitAppraise = int.Parse(Table_List[i].m_HitAppraise);
				v.m_ID = int.Parse(Table_List[i].m_ID);
				v.m_Icon = int.Parse(Table_List[i].m_Icon);
				// This loop is bounded by the DropItem list's count, so the MaxNumber list must
				// have at least that many entries. The MinNumber loop below uses the same bound.
				for (int j=0;j < Table_List[i].m_DropItem.Count;j++)
				{
					v.m_MaxNumber[j] = Table_List[i].m_MaxNumber[j];
				}
				
				for (int j=0;j < Table_List[i].m_DropItem.Count;j++)
				{
					v.m_MinNumber[j] = Table_List[i].m_MinNumber[j];
				}

				v.m_Name = int.Parse(Table_List[i].m_Name);
				v.m_NeedPowerPoint = int.Parse(Table_List[i].m_NeedPowerPoint);
				v.m_PowerLevel = int.Parse(Table_List[i].m_PowerLevel);
				v.m_Sences = Table_List[i].m_Sences;
				v.m_SencesSetting = Table_List[i].m_SencesSetting;
				// Star values are read at the fixed indexes 0 to 2, so both network lists need at
				// least three entries.
				v.m_StarPar[0] = Table_List[i].m_StarPar[0];
				v.m_StarPar[1] = Table_List[i].m_StarPar[1];
				v.m_StarPar[2] = Table_List[i].m_StarPar[2];
				v.m_Star[0] = Table_List[i].m_Star[0];
				v.m_Star[1] = Table_List[i].m_Star[1];
				v.m_Star[2] = Table_List[i].m_Star[2];
				v.m_TimeAppraise = int.Parse(Table_List[i].m_TimeAppraise);
				v.m_TimeLimit = int.Parse(Table_List[i].m_TimeLimit);
				v.m_Type = int.Parse(Table_List[i].m_Type);
				// The dictionary key is the record's own ID, parsed a second time here.
				int key = int.Parse(Table_List[i].m_ID);
				// A duplicate ID is logged first; Dictionary.Add then throws ArgumentException, so
				// the duplicate is never stored and the loop stops.
				if (_tab.ContainsKey(key))
				{
					UnityEngine.Debug.Log(key);
				}
				_tab.Add(key, v);
			}
			return true;
		}


		//数据结构序列表
		public static string GetInstanceFile()
		{
			// Shared by LoadTable for opening the file and by both loaders' error messages.
			return TAB_FILE_DATA;
		}
 	
		 			/// <summary>
				/// 怪被击杀时额外掉落概率，万分比 - float.
				/// </summary> 
		public float AdditionalDropProbability
		{
		    get
			{
				return m_AdditionalDropProbability;
			}
		}
		
					 			/// <summary>
				/// 怪物全局掉落，掉落道具，空为不掉落 - int.
				/// </summary> 
		public int AlwaysDropItem
		{
		    get
			{
				return m_AlwaysDropItem;
			}
		}
		
					 			/// <summary>
				/// 怪物全局掉落时最大掉落数量，minNum>0 - int.
				/// </summary> 
		public int AlwaysMaxNumber
		{
		    get
			{
				return m_AlwaysMaxNumber;
			}
		}
		
					 			/// <summary>
				/// 怪物全局掉落，最小掉落数量 - int.
				/// </summary> 
		public int AlwaysMinNumber
		{
		    get
			{
				return m_AlwaysMinNumber;
			}
		}
		
					 			/// <summary>
				/// 金币ID获得的系数，这里是万分比，对应物品ID中的数量 - float.
				/// </summary> 
		public float CoinDropRatio
		{
		    get
			{
				return m_CoinDropRatio;
			}
		}
		
					 			/// <summary>
				/// 伤害评价百分比 结算阶段作为分值的百分比判断 - int.
				/// </summary> 
		public int DamageAppraise
		{
		    get
			{
				return m_DamageAppraise;
			}
		}
		
					 			/// <summary>
				/// 首通时默认关卡ID - int.
				/// </summary> 
		public int DefaultNpcTeam
		{
		    get
			{
				return m_DefaultNpcTeam;
			}
		}
		
					 			/// <summary>
				/// 首通过之后的默认的关卡ID - int.
				/// </summary> 
		public int DefaultRegionEvent
		{
		    get
			{
				return m_DefaultRegionEvent;
			}
		}
		
					 			/// <summary>
				/// 防御评价百分比 结算阶段作为分值的百分比判断 - int.
				/// </summary> 
		public int DefenseAppraise
		{
		    get
			{
				return m_DefenseAppraise;
			}
		}
		
					 			/// <summary>
				/// 关卡描述指引 - int.
				/// </summary> 
		public int Description
		{
		    get
			{
				return m_Description;
			}
		}
		
		/// <summary>
		/// 根据索引获取掉落产出项 - int.
		/// </summary> 
		public int GetDropItembyIndex(int idx)
		{
		    // Valid indexes are 0 to 4; anything else returns -1 instead of throwing, e.g.
		    // GetDropItembyIndex(5) gives -1.
		    if(0 > idx || 5 <= idx)
				return -1;
			return m_DropItem[idx];
		}
	    
		/// <summary>
		/// 总掉落项数
		/// </summary>
		public int GetDropItemCount()
		{
		    // Fixed at the array length, so a loop running i from 0 while i < GetDropItemCount()
		    // stays within the accessor's valid range.
		    return 5;
		}
					 			/// <summary>
				/// 掉落格子预览, 0使用宏表串 - string.
				/// </summary> 
		public string DropShow
		{
		    get
			{
				return m_DropShow;
			}
		}
		
		/// <summary>
		/// 根据索引获取类型掉落权重任意整数数字 - int.
		/// </summary> 
		public int GetDropWeightbyIndex(int idx)
		{
		    // Same 0 to 4 range as the drop item accessor, since the weight at index i belongs to
		    // the item at index i.
		    if(0 > idx || 5 <= idx)
				return -1;
			return m_DropWeight[idx];
		}
	    
		/// <summary>
		/// 总掉落项数
		/// </summary>
		public int GetDropWeightCount()
		{
		    return 5;
		}
					 			/// <summary>
				/// 经验ID获得的系数，万分比，对应物品ID中的数量 - float.
				/// </summary> 
		public float ExpDropRatio
		{
		    get
			{
				return m_ExpDropRatio;
			}
		}
		
					 			/// <summary>
				/// 章节通关后默认布怪ID - int.
				/// </summary> 
		public int FinishChapterNpcTeam
		{
		    get
			{
				return m_FinishChapterNpcTeam;
			}
		}
		
					 			/// <summary>
				/// 关卡通关获得的默认EVENT组 - int.
				/// </summary> 
		public int FinishRegionEvent
		{
		    get
			{
				return m_FinishRegionEvent;
			}
		}
		
					 			/// <summary>
				/// 首次挑战时布怪对应的组ID - int.
				/// </summary> 
		public int FirstNpcTeam
		{
		    get
			{
				return m_FirstNpcTeam;
			}
		}
		
					 			/// <summary>
				/// 首次挑战获得的EVENT组 - int.
				/// </summary> 
		public int FirstRegionEvent
		{
		    get
			{
				return m_FirstRegionEvent;
			}
		}
		
					 			/// <summary>
				/// 命中评价百分比 结算阶段作为分值的百分比判断 - int.
				/// </summary> 
		public int HitAppraise
		{
		    get
			{
				return m_HitAppraise;
			}
		}
		
					 			/// <summary>
				/// id - int.
				/// </summary> 
		public int ID
		{
		    get
			{
				return m_ID;
			}
		}
		
					 			/// <summary>
				/// 图标表现图集路径 - int.
				/// </summary> 
		public int Icon
		{
		    get
			{
				return m_Icon;
			}
		}
		
		/// <summary>
		/// 根据索引获取掉落产出项最大个数 - int.
		/// </summary> 
		public int GetMaxNumberbyIndex(int idx)
		{
		    // Upper bound of the count range for the drop slot at the same index; -1 outside 0 to
		    // 4.
		    if(0 > idx || 5 <= idx)
				return -1;
			return m_MaxNumber[idx];
		}
	    
		/// <summary>
		/// 总掉落项数
		/// </summary>
		public int GetMaxNumberCount()
		{
		    return 5;
		}
		
		/// <summary>
		/// 根据索引获取掉落产出项最小个数 - int.
		/// </summary> 
		public int GetMinNumberbyIndex(int idx)
		{
		    // Lower bound of the count range for the drop slot at the same index; -1 outside 0 to
		    // 4.
		    if(0 > idx || 5 <= idx)
				return -1;
			return m_MinNumber[idx];
		}
	    
		/// <summary>
		/// 总掉落项数
		/// </summary>
		public int GetMinNumberCount()
		{
		    return 5;
		}
					 			/// <summary>
				/// 关卡名称 - int.
				/// </summary> 
		public int Name
		{
		    get
			{
				return m_Name;
			}
		}
		
					 			/// <summary>
				/// 消耗体力 - int.
				/// </summary> 
		public int NeedPowerPoint
		{
		    get
			{
				return m_NeedPowerPoint;
			}
		}
		
					 			/// <summary>
				/// 战力数值 - int.
				/// </summary> 
		public int PowerLevel
		{
		    get
			{
				return m_PowerLevel;
			}
		}
		
					 			/// <summary>
				/// 地图名称 - string.
				/// </summary> 
		public string Sences
		{
		    get
			{
				return m_Sences;
			}
		}
		
					 			/// <summary>
				/// 地图碰撞数据路径 - string.
				/// </summary> 
		public string SencesSetting
		{
		    get
			{
				return m_SencesSetting;
			}
		}
		
		/// <summary>
		/// 根据索引获取全程无伤星级 - int.
		/// </summary> 
		public int GetStarParbyIndex(int idx)
		{
		    // Star accessors accept 0 to 2 only; 3 or a negative index returns -1.
		    if(0 > idx || 3 <= idx)
				return -1;
			return m_StarPar[idx];
		}
	    
		/// <summary>
		/// 总星级项数
		/// </summary>
		public int GetStarParCount()
		{
		    return 3;
		}
		
		/// <summary>
		/// 根据索引获取 - int.
		/// </summary> 
		public int GetStarbyIndex(int idx)
		{
		    // Pairs by index with GetStarParbyIndex, since both arrays are filled from adjacent
		    // columns.
		    if(0 > idx || 3 <= idx)
				return -1;
			return m_Star[idx];
		}
	    
		/// <summary>
		/// 总星级项数
		/// </summary>
		public int GetStarCount()
		{
		    return 3;
		}
		
					 			/// <summary>
				/// 时间评价百分比 结算阶段作为分值的百分比判断 - int.
				/// </summary> 
		public int TimeAppraise
		{
		    get
			{
				return m_TimeAppraise;
			}
		}
		
					 			/// <summary>
				/// 时间上限 - int.
				/// </summary> 
		public int TimeLimit
		{
		    get
			{
				return m_TimeLimit;
			}
		}
		
					 			/// <summary>
				/// 关卡类型,0剧情关卡、elite精英1关卡、boss2关卡、4世界boss、5活动关卡、6活动关卡 - int.
				/// </summary> 
		public int Type
		{
		    get
			{
				return m_Type;
			}
		}
		
 
		/// <summary>
		/// 加载表 
		/// </summary>
		public static bool LoadTable(Dictionary<int,object> _tab)
		{
			// ReaderPList is given SerializableTable as its per-row callback. A false result is
			// turned into a thrown TableException, so this method either returns true or throws.
			if (false == TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!",GetInstanceFile());
			}
			return true;
		}
		
		public static void SerializableTable(ArrayList valuesList,int nkey,Dictionary<int,object> _object)
		{
			// Only rows shorter than MAX_RECORD (54 values) are rejected; longer rows pass and
			// their extra columns are ignored.
			if ((int)_ID.MAX_RECORD > valuesList.Count)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD,valuesList.Count);
			}

			Tab_Gate v = new Tab_Gate();
			// Each cell is cast with "as string", so a cell that is not a string becomes null,
			// which Convert.ToInt32 and Convert.ToSingle turn into 0. The float columns use the
			// invariant culture, so "0.5" reads as a half on any device.
			v.m_AdditionalDropProbability = Convert.ToSingle(valuesList[(int)_ID.ID_ADDITIONALDROPPROBABILITY] as string, CultureInfo.InvariantCulture);
			v.m_AlwaysDropItem = Convert.ToInt32(valuesList[(int)_ID.ID_ALWAYSDROPITEM] as string);
			v.m_AlwaysMaxNumber = Convert.ToInt32(valuesList[(int)_ID.ID_ALWAYSMAXNUMBER] as string);
			v.m_AlwaysMinNumber = Convert.ToInt32(valuesList[(int)_ID.ID_ALWAYSMINNUMBER] as string);
			v.m_CoinDropRatio = Convert.ToSingle(valuesList[(int)_ID.ID_COINDROPRATIO] as string, CultureInfo.InvariantCulture);
			v.m_DamageAppraise = Convert.ToInt32(valuesList[(int)_ID.ID_DAMAGEAPPRAISE] as string);
			v.m_DefaultNpcTeam = Convert.ToInt32(valuesList[(int)_ID.ID_DEFAULTNPCTEAM] as string);
			v.m_DefaultRegionEvent = Convert.ToInt32(valuesList[(int)_ID.ID_DEFAULTREGIONEVENT] as string);
			v.m_DefenseAppraise = Convert.ToInt32(valuesList[(int)_ID.ID_DEFENSEAPPRAISE] as string);
			v.m_Description = Convert.ToInt32(valuesList[(int)_ID.ID_DESCRIPTION] as string);
			// The drop columns sit four apart in the row (item 1 at 34, item 2 at 38, and so on)
			// but land in consecutive array slots 0 to 4.
			v.m_DropItem[0]=Convert.ToInt32(valuesList[(int)_ID.ID_DROPITEM_1] as string);
			v.m_DropItem[1]=Convert.ToInt32(valuesList[(int)_ID.ID_DROPITEM_2] as string);
			v.m_DropItem[2]=Convert.ToInt32(valuesList[(int)_ID.ID_DROPITEM_3] as string);
			v.m_DropItem[3]=Convert.ToInt32(valuesList[(int)_ID.ID_DROPITEM_4] as string);
			v.m_DropItem[4]=Convert.ToInt32(valuesList[(int)_ID.ID_DROPITEM_5] as string);
			// String columns are stored unchanged, or as null when the cell is not a string.
			v.m_DropShow = valuesList[(int)_ID.ID_DROPSHOW] as string;
			v.m_DropWeight[0]=Convert.ToInt32(valuesList[(int)_ID.ID_DROPWEIGHT_1] as string);
			v.m_DropWeight[1]=Convert.ToInt32(valuesList[(int)_ID.ID_DROPWEIGHT_2] as string);
			v.m_DropWeight[2]=Convert.ToInt32(valuesList[(int)_ID.ID_DROPWEIGHT_3] as string);
			v.m_DropWeight[3]=Convert.ToInt32(valuesList[(int)_ID.ID_DROPWEIGHT_4] as string);
			v.m_DropWeight[4]=Convert.ToInt32(valuesList[(int)_ID.ID_DROPWEIGHT_5] as string);
			v.m_ExpDropRatio = Convert.ToSingle(valuesList[(int)_ID.ID_EXPDROPRATIO] as string, CultureInfo.InvariantCulture);
			v.m_FinishChapterNpcTeam = Convert.ToInt32(valuesList[(int)_ID.ID_FINISHCHAPTERNPCTEAM] as string);
			v.m_FinishRegionEvent = Convert.ToInt32(valuesList[(int)_ID.ID_FINISHREGIONEVENT] as string);
			v.m_FirstNpcTeam = Convert.ToInt32(valuesList[(int)_ID.ID_FIRSTNPCTEAM] as string);
			v.m_FirstRegionEvent = Convert.ToInt32(valuesList[(int)_ID.ID_FIRSTREGIONEVENT] as string);
			v.m_HitAppraise = Convert.ToInt32(valuesList[(int)_ID.ID_HITAPPRAISE] as string);
			// Only sets the ID property; the dictionary key is nkey, which the reader passes in.
			v.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
			v.m_Icon = Convert.ToInt32(valuesList[(int)_ID.ID_ICON] as string);
			v.m_MaxNumber[0]=Convert.ToInt32(valuesList[(int)_ID.ID_MAXNUMBER_1] as string);
			v.m_MaxNumber[1]=Convert.ToInt32(valuesList[(int)_ID.ID_MAXNUMBER_2] as string);
			v.m_MaxNumber[2]=Convert.ToInt32(valuesList[(int)_ID.ID_MAXNUMBER_3] as string);
			v.m_MaxNumber[3]=Convert.ToInt32(valuesList[(int)_ID.ID_MAXNUMBER_4] as string);
			v.m_MaxNumber[4]=Convert.ToInt32(valuesList[(int)_ID.ID_MAXNUMBER_5] as string);
			v.m_MinNumber[0]=Convert.ToInt32(valuesList[(int)_ID.ID_MINNUMBER_1] as string);
			v.m_MinNumber[1]=Convert.ToInt32(valuesList[(int)_ID.ID_MINNUMBER_2] as string);
			v.m_MinNumber[2]=Convert.ToInt32(valuesList[(int)_ID.ID_MINNUMBER_3] as string);
			v.m_MinNumber[3]=Convert.ToInt32(valuesList[(int)_ID.ID_MINNUMBER_4] as string);
			v.m_MinNumber[4]=Convert.ToInt32(valuesList[(int)_ID.ID_MINNUMBER_5] as string);
			v.m_Name = Convert.ToInt32(valuesList[(int)_ID.ID_NAME] as string);
			v.m_NeedPowerPoint = Convert.ToInt32(valuesList[(int)_ID.ID_NEEDPOWERPOINT] as string);
			v.m_PowerLevel = Convert.ToInt32(valuesList[(int)_ID.ID_POWERLEVEL] as string);
			v.m_Sences = valuesList[(int)_ID.ID_SENCES] as string;
			v.m_SencesSetting = valuesList[(int)_ID.ID_SENCESSETTING] as string;
			v.m_StarPar[0]=Convert.ToInt32(valuesList[(int)_ID.ID_STARPAR_1] as string);
			v.m_StarPar[1]=Convert.ToInt32(valuesList[(int)_ID.ID_STARPAR_2] as string);
			v.m_StarPar[2]=Convert.ToInt32(valuesList[(int)_ID.ID_STARPAR_3] as string);
			v.m_Star[0]=Convert.ToInt32(valuesList[(int)_ID.ID_STAR_1] as string);
			v.m_Star[1]=Convert.ToInt32(valuesList[(int)_ID.ID_STAR_2] as string);
			v.m_Star[2]=Convert.ToInt32(valuesList[(int)_ID.ID_STAR_3] as string);
			v.m_TimeAppraise = Convert.ToInt32(valuesList[(int)_ID.ID_TIMEAPPRAISE] as string);
			v.m_TimeLimit = Convert.ToInt32(valuesList[(int)_ID.ID_TIMELIMIT] as string);
			v.m_Type = Convert.ToInt32(valuesList[(int)_ID.ID_TYPE] as string);
			// A duplicate nkey is logged, and Add then throws ArgumentException, so the earlier
			// row stays stored.
			if (_object.ContainsKey(nkey))
			{
				UnityEngine.Debug.Log(nkey);
			}

			_object.Add(nkey,v);
		}

	}
		
}
