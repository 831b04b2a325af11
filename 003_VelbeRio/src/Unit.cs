/*
 * Describes one unit type: ids, stats, costs, a count, and separate id and level lists for each
 * skill kind. Copy takes another unit's identity and stats but starts the count at 0. CreateRes
 * lists the result codes Failure, CreateNew and AlreadyExist.
 */
using System.Collections.Generic;
using ProtoBuf;
using static DataTables;

// 玩家士兵种类(骑兵)
public class Unit
{
	public static string Path = "Actor/";
	public int id;
	public int troopClass;//类型
	public int extraId1;
	public int extraId2;
	public int name;
	public int level;
	public int headIcon;
	public int hp;
	public int power;
	public float death;//死亡时间
    public int coinCost;
	public int soulCost;
    public int soldierCost;
    public int npcPointLv;
    public int model;
    public int itemCommondId;
    public int itemSacristyId;
    public int itemSacristyCount;
	public int num;//数量
	public List<int> autoSkillIdList = new List<int>();//自动技能Id列表（已装备）
    public List<int> autoSkillLvList = new List<int>();//自动技能等级列表
	public List<int> autoSkillItemIdList = new List<int>();//自动技能对应技能书Id列表
	public List<int> commandSkillIdList = new List<int>();//指挥技能Id列表
    public List<int> commandSkillLvList = new List<int>();//指挥技能等级列表
    public List<int> passiveSkillIdList = new List<int>();//被动技能Id列表
    public List<int> passiveSkillLvList = new List<int>();//被动技能等级列表
	public List<int> costumeSkillIdList = new List<int>();//玩道具获取的技能Id列表
    public List<int> costumeSkillLvList = new List<int>();//玩道具获取的技能等级列表

	/// <summary>
	/// Overwrites the assigned fields and builds fresh copies of the auto and command skill id
	/// lists, so later edits to either unit's lists do not affect the other; num becomes 0. The
	/// level, item-id, passive and costume lists, model, and the three item fields keep this unit's
	/// current values.
	/// </summary>
	public void Copy(Unit unit)
	{
		id = unit.id;
		troopClass = unit.troopClass;
		extraId1 = unit.extraId1;
		extraId2 = unit.extraId2;
		name = unit.name;
		level = unit.level;
		headIcon = unit.headIcon;
		hp = unit.hp;
		power = unit.power;
		coinCost = unit.coinCost;
		soulCost = unit.soulCost;
        soldierCost = unit.soldierCost;
		autoSkillIdList = new List<int> (unit.autoSkillIdList);
		commandSkillIdList = new List<int> (unit.commandSkillIdList);
		num = 0;
		death = unit.death;
        npcPointLv = unit.npcPointLv;
	}

	#region 枚举
	public enum CreateRes
	{
		/// <summary>
		/// Failure is 0, so CreateNew is 1 and AlreadyExist is 2.
		/// </summary>
		Failure=0,
		CreateNew,
		AlreadyExist,
	}
	#endregion
}
