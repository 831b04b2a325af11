/*
 * Creates battle actors and keeps inactive enemy GameObjects pooled in stacks keyed by prefab
 * name. Start fills the pool from the current NPC team table, registers this instance as
 * Spawner.Active, spawns the player and preloads a configured range of animation effects.
 * CreateActor pops a pooled enemy when one exists, otherwise it loads and instantiates the prefab,
 * then initialises the Actor from tables and registers it with BattleScene; UnitDestroy pushes it
 * back. A command-skill timer counted down each frame makes newly spawned actors with a matching
 * unit id and tag queue a command skill.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using VelbeRio.Table;

public class Spawner : MonoBehaviour {
	public static string Path = "Actor/";
	public Camera AttackCamera;
	public GameObject CameraGroupObj;
	/// <summary>
	/// Assigned in Start; UpdateCommandSkillTimer reads the update flag through this static rather
	/// than through the instance.
	/// </summary>
	public static Spawner Active;
	public GameObject m_myselfPos;
	private static GameObject m_shadowPrefab;
	private Actor m_HeroActor;
	private int createCount;
	private float m_commandSkillTimer;
	private bool m_commandSkillTimerUpdate;
	private int m_commandSkillUnitId;
	private string m_commandSkillUnitTag = string.Empty;
	private int m_commandSkillIndex;
	public static GameObject shadowPrefab {
		get {
			// Loaded from Resources on first access and cached in the static field, so every
			// spawner shares one prefab.
			if (m_shadowPrefab == null) {
				m_shadowPrefab = Resources.Load("Art/shadow") as GameObject;
			}
			return m_shadowPrefab;
		}
	}
	public GameObject ShakeEffect = null;
	[HideInInspector]
	public List<GameObject> Effects = new List<GameObject>();
	public int testUnitIdMyself = 1101;
	/// <summary>
	/// Each stack is keyed by the name from GlobalFunction.GetNpcPrefabName, so the object pushed
	/// last is the first one reused.
	/// </summary>
	public Dictionary<string, Stack<GameObject>> actorPool = new Dictionary<string, Stack<GameObject>>();
	// Use this for initialization
	void Awake() {
		// Awake runs before this object's Start, so the battle scene instance already exists when
		// Start searches for AttackCamera by name.
		GameObject BattleSceneGo = Instantiate(Resources.Load("Battle/BattleScene")) as GameObject;
	}
	void Start () {

		// The pool is filled before BeginBattle so that enemy creation can draw from it, and
		// Active is set before the player is created.
		InitActorPool();
		AttackCamera = GameObject.Find("AttackCamera").GetComponent<Camera>();
		CameraGroupObj = AttackCamera.gameObject.transform.parent.gameObject;
		Spawner.Active = this;
		BeginBattle();
		CreateEffectList();
	}
	public void BeginBattle() {
		// The player is created with unit id 0, so its m_npcUnitAttributId and m_unitModeId are 0,
		// and its template comes from PlayerData.Inst.selectTempId.
		Actor playerActor = CreateActor(0, PlayerData.Inst.Level, m_myselfPos, true);
		playerActor.name = "Main_Player_" + PlayerData.Inst.selectTempId;
		BattleScene.Active.ActiveTeamAi();
		m_HeroActor = playerActor;
	}
	public Actor GetHeroActor()
	{
		return m_HeroActor;
	}
	// Update is called once per frame
	void Update () {
		UpdateCommandSkillTimer();
	}

	void LateUpdate() {
		if (ShakeEffect != null) {
			// Once the shake animation stops, the camera is moved back under its group before the
			// effect is destroyed. The destroyed object then compares equal to null, which lets
			// PlayShake start again.
			if (!ShakeEffect.GetComponent<Animation>().isPlaying) {
				AttackCamera.transform.parent = CameraGroupObj.transform;
				Destroy(ShakeEffect);
			}
		}
	}

	public Actor CreateActor(int npcUnitId, int level, GameObject postionObj, bool isPlayer) {
		GameObject prefab = null;
		GameObject go;
		if (isPlayer) {
			prefab = Resources.Load(Path + GlobalFunction.GetPlayerPrefabName(PlayerData.Inst.selectTempId)) as GameObject;
			go = GameObject.Instantiate(prefab) as GameObject;
		}
		else {
			string name = GlobalFunction.GetNpcPrefabName(npcUnitId);
			// Pooled objects are inactive; the SetActive(true) further down brings a reused one
			// back.
			go = GetActorFromPool(name);
			if (go == null) {
				prefab = Resources.Load(Path + name) as GameObject;
				go = GameObject.Instantiate(prefab) as GameObject;
			}
		}
		Actor actor = go.GetComponent<Actor>();
		actor.m_npcUnitAttributId = npcUnitId;
		if (isPlayer) {
			Tab_PlayerUnitAttribute playerTab = TableManager.GetPlayerUnitAttributeByID(PlayerData.Inst.selectTempId);
			actor.m_unitTemplateId = playerTab.UnitTemplate;
		}
		else {
			Tab_NpcUnitAttribute tempUnitTab = TableManager.GetNpcUnitAttributeByID(actor.m_npcUnitAttributId);
			actor.m_unitTemplateId = tempUnitTab.UnitTemplate;
		}
		// Managers are created before InitDataFromTable and Start, which run on the same actor
		// afterwards.
		actor.CreateManagers();
		
		go.transform.rotation = postionObj.transform.rotation;
		go.SetActive(true);
		go.tag = isPlayer ? Global.TAG_MYSELF : Global.TAG_ENEMY;
		actor.m_forward = postionObj.transform.forward;
		actor.LagTime = 0;
		actor.ReadyToDie = false;
		actor.isDead = false;
		go.layer = isPlayer ? Global.LAYER_MYSELF : Global.LAYER_ENEMY;

		actor.m_level = level;
		actor.InitDataFromTable(isPlayer);
		actor.m_unitModeId = npcUnitId;

		actor.Start ();
		actor.Reset();
		actor.m_actionManager.Play(Global.ActionIdle);
		actor.SetArtSkinRenderLayer(go.layer);
		Vector3 pos = postionObj.transform.position;
		go.transform.position = pos;
		// For example, an enemy spawned while the timer is 2.5 and whose id and tag both match the
		// stored values gets CommandSkillIndex pushed to its AI.
		if (CommandSkillTimer > 0f && actor.m_npcUnitAttributId == CommandSkillUnitId && go.tag == CommandSkillUnitTag) {
			actor.m_aiManager.PushCommandSkill(CommandSkillIndex);
		}
		BattleScene.Active.CheckActorCareUnitCreate(actor);
		BattleScene.Active.AddActorObj(go, actor);
		return actor;
	}

	public Actor CreateNpc(int unitId, int level, GameObject postionObj) {
		return CreateActor(unitId, level, postionObj, false);
	}
	public void ResurrectionMyPlayer()
	{
		// Reuses the existing hero object instead of instantiating a new one, resetting its flags
		// and data the same way CreateActor does.
		Actor actor = m_HeroActor;
		GameObject go = actor.gameObject;
		
		actor.CreateManagers();
		
		go.SetActive(true);
		// Keeps the x and z of the death spot but sets the height to 0.
		go.transform.position = new Vector3(go.transform.position.x , 0, go.transform.position.z);
		Debug.Log("go.transform.position:-----" + go.transform.position);
		actor.LagTime = 0;
		actor.ReadyToDie = false;
		actor.isDead = false;
		actor.InitDataFromTable(true);
		actor.Start ();
		actor.Reset();
		actor.m_actionManager.Play(Global.ActionIdle);

		if (CommandSkillTimer > 0f && actor.m_npcUnitAttributId == CommandSkillUnitId && go.tag == CommandSkillUnitTag) {
			actor.m_aiManager.PushCommandSkill(CommandSkillIndex);
		}
		BattleScene.Active.CheckActorCareUnitCreate(actor);
		BattleScene.Active.AddActorObj(go, actor);
		
		// The extra passive skill depends on how many times the player has died; an id of 0 or
		// less adds none.
		int resurrectionSkillId = PlayerShop.GetResurrectionSkillByTime(Gate.Active.DieCount);
		if (resurrectionSkillId > 0)
		{
			Debug.Log(resurrectionSkillId);
			actor.AddPassiveSkillToActor(resurrectionSkillId);
		}
		// HP is set last, after table data and the passive skill have been applied, so MAX_HP
		// reflects them.
		actor.CUR_HP = actor.MAX_HP;
	}
	public float CommandSkillTimer {
		set {
			m_commandSkillTimer = value;
		}
		get {
			return m_commandSkillTimer;
		}
	}

	public bool CommandSkillTimerUpdate {
		set {
			m_commandSkillTimerUpdate = value;
		}
		get {
			return m_commandSkillTimerUpdate;
		}
	}

	public int CommandSkillUnitId {
		set {
			m_commandSkillUnitId = value;
		}
		get {
			return m_commandSkillUnitId;
		}
	}

	public string CommandSkillUnitTag {
		set {
			m_commandSkillUnitTag = value;
		}
		get {
			return m_commandSkillUnitTag;
		}
	}

	public int CommandSkillIndex {
		set {
			m_commandSkillIndex = value;
		}
		get {
			return m_commandSkillIndex;
		}
	}

	private void UpdateCommandSkillTimer() {
		// Counts down only while the update flag is on, and clamps at zero: with 0.05 left and
		// deltaTime 0.1 the value drops to -0.05 and is then set to 0.
		if (CommandSkillTimer > 0f && Active.CommandSkillTimerUpdate) {
			CommandSkillTimer -= Time.deltaTime;
			if (CommandSkillTimer <= 0f) {
				CommandSkillTimer = 0f;
			}
		}
	}
	public void UnitDestroy(Actor actor) {
		// The key comes from m_npcUnitAttributId, the same name CreateActor uses to pop from the
		// pool.
		string name = GlobalFunction.GetNpcPrefabName(actor.m_npcUnitAttributId);
		AddToPool(name, actor.gameObject);
	}

	/// <summary>
	/// Sorts the team's unit slots into ranges at the NpcNumber thresholds. Each prefab is counted
	/// once per range, at 6 before Permit8, 4 from Permit12 to before Permit14, and 1 in each other
	/// range. The totals are then summed across ranges, so a prefab in both the first and the
	/// second range gets 7 pooled copies. A missing team table leaves the pool empty.
	/// </summary>
	private void InitActorPool() {
		int tempid = RefreshDevice.GetCurNpcTeamID();
		Tab_NpcTeam tab = TableManager.GetNpcTeamByID(tempid);
		Dictionary<string, int> resultDic = new Dictionary<string, int>();
		if (tab != null) {
			Dictionary<string, int> warriorDic = new Dictionary<string, int>();
			Dictionary<string, int> shooterDic = new Dictionary<string, int>();
			Dictionary<string, int> wizardDic = new Dictionary<string, int>();
			Dictionary<string, int> priestDic = new Dictionary<string, int>();
			Dictionary<string, int> MageDic = new Dictionary<string, int>();
			Dictionary<string, int> cavalryDic = new Dictionary<string, int>();
			Dictionary<string, int> leaderDic = new Dictionary<string, int>();
			
			List<Dictionary<string, int>> allDicList = new List<Dictionary<string, int>>();
			allDicList.Add(warriorDic);
			allDicList.Add(shooterDic);
			allDicList.Add(wizardDic);
			allDicList.Add(priestDic);
			allDicList.Add(MageDic);
			allDicList.Add(cavalryDic);
			allDicList.Add(leaderDic);
			
			for (NpcNumber num = NpcNumber.N1; num < NpcNumber.MAX; ++num) {
				int unitId = RefreshDevice.GetUnitIdByUnitNumber(num, tab);
				if (unitId > 0) {
					string preName = GlobalFunction.GetNpcPrefabName(unitId);
					if (num < NpcNumber.Permit8) {
						// A prefab repeated within the same range is counted only once.
						if (!warriorDic.ContainsKey(preName)) {
							warriorDic.Add(preName, 6);
						}
					}
					else if (num < NpcNumber.Permit10) {
						if (!shooterDic.ContainsKey(preName)) {
							shooterDic.Add(preName, 1);
						}
					}
					else if (num < NpcNumber.Permit12) {
						if (!wizardDic.ContainsKey(preName)) {
							wizardDic.Add(preName, 1);
						}
					}
					else if (num < NpcNumber.Permit14) {
						if (!priestDic.ContainsKey(preName)) {
							priestDic.Add(preName, 4);
						}
					}
					else if (num < NpcNumber.Permit16) {
						if (!MageDic.ContainsKey(preName)) {
							MageDic.Add(preName, 1);
						}
					}
					else if (num < NpcNumber.Permit17) {
						if (!cavalryDic.ContainsKey(preName)) {
							cavalryDic.Add(preName, 1);
						}
					}
					else if (num < NpcNumber.MAX) {
						if (!leaderDic.ContainsKey(preName)) {
							leaderDic.Add(preName, 1);
						}
					}
				}
			}
			
			foreach (Dictionary<string, int> typedic in allDicList)
			{
				foreach (string key in typedic.Keys)
				{
					if (resultDic.ContainsKey(key))
					{
						resultDic[key] += typedic[key];
					}
					else
					{
						resultDic.Add(key, typedic[key]);
					}
				}
			}
		}
		// Each copy gets its prefab managers and is deactivated before being pushed, so pooled
		// objects wait hidden.
		foreach (KeyValuePair<string, int> k in resultDic) {
			int num = k.Value;
			for (int i = 0; i < num; i++)
			{
				GameObject prefab = Resources.Load(Path + k.Key) as GameObject;
				GameObject go = GameObject.Instantiate(prefab) as GameObject;
				
				Actor actor = go.GetComponent<Actor>();

				actor.CreatePrefabManagers();
				go.SetActive(false);

				AddToPool(k.Key, go);
			}
		}
	}

	private void ClearActorPool() {
		// Destroys every pooled object and then empties the dictionary, so later lookups find no
		// stacks.
		foreach (Stack<GameObject> stack in actorPool.Values) {
			foreach (GameObject go in stack) {
				Destroy(go);
			}
		}
		actorPool.Clear();
	}

	private void AddToPool(string name, GameObject go) {
		if (!actorPool.ContainsKey(name)) {
			actorPool.Add(name, new Stack<GameObject>());
		}
		actorPool[name].Push(go);
	}

	private GameObject GetActorFromPool(string name) {
		GameObject actor = null;
		// Returns null when the name has no stack or its stack is empty; CreateActor then
		// instantiates a fresh prefab.
		if (actorPool.ContainsKey(name) && actorPool[name].Count > 0) {
			actor = actorPool[name].Pop();
		}
		return actor;
	}

	public void EndBattle() {
		BattleScene.Active.RemoveAllEnemies();
		BattleScene.Active.RemoveAllMyTroops();
		CameraControl.Active.ResetCamera();
	}

	public void PlayShake(int id) {
		// Only one shake runs at a time; requests made while one is playing are ignored.
		if (ShakeEffect != null) {
			return;
		}
		Tab_CameraEffect tab = TableManager.GetCameraEffectByID(id);
		if (tab != null) {
			ShakeEffect = GameObject.Instantiate(Resources.Load("Effect/" + tab.CameraPath)) as GameObject;
			ShakeEffect.transform.parent = CameraGroupObj.transform;
			ShakeEffect.transform.localPosition = Vector3.zero;

			// The camera is parented under the effect, which sits at the group's origin, so the
			// effect's animation moves the camera until LateUpdate restores it.
			AttackCamera.transform.parent = ShakeEffect.transform;
		}
	}

	private void CreateEffectList() {
		Effects = new List<GameObject>();
		Dictionary<int, Tab_AnimationEffect> AnimationDict = TableManager.GetAnimationEffect();

		// The two entries of the LoadEffectRange config give an inclusive id range; table effects
		// outside it are not preloaded.
		int minEffectId = Global.GetGameConfigInt(Global.GameConfigType.LoadEffectRange, 0);
		int maxEffectId = Global.GetGameConfigInt(Global.GameConfigType.LoadEffectRange, 1);
		foreach (KeyValuePair<int, Tab_AnimationEffect> p in AnimationDict) {
			if (p.Key <= maxEffectId && p.Key >= minEffectId)
			{
				GameObject effectObj = GlobalFunction.CreateEffectObjFromResource(p.Value.EffectPath, p.Key);
				// Null results from effect creation are skipped, so Effects holds only created
				// objects named after their path.
				if (effectObj) effectObj.name = p.Value.EffectPath;
				if (effectObj) Effects.Add(effectObj);
			}
		}
	}
}
