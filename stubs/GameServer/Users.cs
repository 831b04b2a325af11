// Stand-in of the game's HTTP server (not rebuilt): each user's player data, kept in memory and, with
// --data DIR, in DIR/<user>.json.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using ProtoMsg;
using VelbeRio.Table;

/// <summary>One user's data: what the PD_* replies carry, plus the fight in progress and the cloud save.</summary>
public sealed class User
{
	public PlayerData_ PlayerData { get; set; }
	public List<GateData_> Gates { get; set; } = new List<GateData_>();
	public List<ItemInfo_> MaterialItems { get; set; } = new List<ItemInfo_>();
	public List<ItemInfo_> NormalItems { get; set; } = new List<ItemInfo_>();
	public List<ItemInfo_> InitiativeItems { get; set; } = new List<ItemInfo_>();
	public List<ItemInfo_> PasstiveItems { get; set; } = new List<ItemInfo_>();
	public int RandomReadyItem { get; set; }
	public List<int> FixedReadyItems { get; set; } = new List<int>();
	public List<CharacterAttributeYW_> Characters { get; set; } = new List<CharacterAttributeYW_>();
	public bool FirstDiamondDrawDone { get; set; }
	public int FightRecordId { get; set; }
	/// <summary>The last uploaded SaveData_ (protobuf, base64) and its Data_Versions.</summary>
	public string CloudSave { get; set; }
	public string CloudVersion { get; set; } = "0";
}

public sealed class Users
{
	static readonly JsonSerializerOptions Json = new JsonSerializerOptions
	{
		WriteIndented = true,
		PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate,
	};

	readonly string m_Folder;
	readonly Dictionary<string, User> m_Users = new Dictionary<string, User>();

	public Users(string folder)
	{
		m_Folder = folder;
		if (folder != null)
		{
			Directory.CreateDirectory(folder);
		}
	}

	/// <summary>The user's data; a user first seen (or a file that leaves parts out) gets a new player's
	/// values for the missing parts.</summary>
	public User Get(string id)
	{
		if (!m_Users.TryGetValue(id, out User user))
		{
			string file = FileOf(id);
			user = file != null && File.Exists(file) ? JsonSerializer.Deserialize<User>(File.ReadAllText(file), Json) : new User();
			m_Users[id] = Fill(user, id);
		}
		return user;
	}

	public void Save(string id)
	{
		string file = FileOf(id);
		if (file != null && m_Users.TryGetValue(id, out User user))
		{
			File.WriteAllText(file, JsonSerializer.Serialize(user, Json));
		}
	}

	string FileOf(string id)
	{
		if (m_Folder == null)
		{
			return null;
		}
		string name = new string(id.Select(c => char.IsLetterOrDigit(c) || c == '-' || c == '_' ? c : '_').ToArray());
		return Path.Combine(m_Folder, (name.Length > 0 ? name : "_") + ".json");
	}

	/// <summary>A new player as the offline game starts one: character 1 chosen, the characters the
	/// PlayerUnitAttribute table marks bought, full stamina, the first gate of chapter 1 open, and the funds
	/// the offline tutorial seeds (100 gold, 10 HC).</summary>
	static User Fill(User user, string id)
	{
		if (user.PlayerData == null)
		{
			user.PlayerData = new PlayerData_
			{
				Player_Gold = 100,
				Player_HC = 10,
				Player_Strength = Global.GetGameConfigInt(Global.GameConfigType.StrengthUpperLimit),
				Player_SelectTempId = 1,
			};
		}
		user.PlayerData.user_id = id;
		if (user.PlayerData.Player_SelectTempId == 0)
		{
			user.PlayerData.Player_SelectTempId = 1;
		}
		if (user.Characters.Count == 0)
		{
			foreach (Tab_PlayerUnitAttribute pua in TableManager.GetPlayerUnitAttribute().Values.OrderBy(p => p.ID))
			{
				// Three empty initiative slots (saveId 0): the client equips the skill books held, as on a new offline profile.
				user.Characters.Add(new CharacterAttributeYW_ { id = pua.ID, Level = 1, isbuy = pua.BuyingStatus == 1 ? 1 : 0,
					InitiativeSlot = { new SlotInfo_ { SlotId = 0 }, new SlotInfo_ { SlotId = 1 }, new SlotInfo_ { SlotId = 2 } } });
			}
		}
		if (user.Gates.Count == 0)
		{
			int first = TableManager.GetChapterByID(1).GetNormalGatebyIndex(0);
			user.Gates.Add(new GateData_ { chapterId = 1, gateId = first, Difficulty = 0, GateOrder = 0, Status = (int)Global.ServersGateStatus.Unlock });
		}
		return user;
	}
}
