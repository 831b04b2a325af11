/*
 * Plays background music, UI sounds, story voice lines and battle action sounds through
 * AudioSource components on one GameObject that survives scene loads. Awake stores the component
 * in static fields and schedules Init, which loads the Table_music data, adds three fixed sources
 * and starts "main_theme". Battle and hit-box sounds each get a new AudioSource from
 * JudgeAudioSource. Looping battle sounds are tracked in loopClip, and delayed ones in
 * breakActionList, so a later action by the same actor can stop them. Update trims idle extra
 * sources every 10 seconds, and ErgodicStopLoopandBreak stops loops and destroys every AudioSource
 * component past the first three.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AudioMagnager : MonoBehaviour
{
    /// <summary>
    /// Assigned in every Awake, so the most recently awakened instance is the one reachable here.
    /// </summary>
    public static AudioMagnager Instance;
    /// <summary>
    /// The object that every AudioSource is added to; JudgeAudioSource and InitAddOneAudioPlay both
    /// read it.
    /// </summary>
    static GameObject Obj;
    bool isCloseMusic = false;// 是否静音
    float timerSum = 0f;
    /// <summary>
    /// Per-sound sources made by JudgeAudioSource; Update destroys idle ones but never examines the
    /// newest ten.
    /// </summary>
    private static List<AudioSource> audioSourceNum = new List<AudioSource>();//音效组listsource;
    /// <summary>
    /// Fixed sources in add order: 0 background, 1 button and UI dialogue, 2 story speech. It stays
    /// empty until Init runs, which is why callers check Count before indexing.
    /// </summary>
    private static List<AudioSource> audiosourceTwo = new List<AudioSource>();//背景音乐
    /// <summary>
    /// Looping battle sounds keyed by actor and action; ErgodicLoosList stops an actor's loops when
    /// that actor starts a different action.
    /// </summary>
    static List<sourceInfor> loopClip = new List<sourceInfor>();
    /// <summary>
    /// Delayed battle sounds registered by ControlPlay; StopPlay stops an actor's entries when a
    /// break action arrives.
    /// </summary>
    static List<sourceInfor> breakActionList = new List<sourceInfor>();
    /// <summary>
    /// Names whose volume JudgeVolume leaves untouched while effects are closed; every other sound
    /// is set to volume 0.
    /// </summary>
    private static string[] musicName = { "boss_stage", "failure", "main_theme", "normal_stage", "victory" };
    private static List<sourceInfor> breakIsPlaying = new List<sourceInfor>();
    /// <summary>
    /// Actions that make ErgodicBreakList stop all of that actor's delayed sounds.
    /// </summary>
    private string[] breakActionName = { "die", "hit", "knock_fly_start", "knock_fly_end", "stun", "knock_fly" };//打断技能
    private string perviousActionName = string.Empty;
    /// <summary>
    /// Scales the ControlPlay delay, e.g. length 1.2, Playdot[0] 0.5, speed 1 gives 1.2 × 0.5 × 1 ×
    /// 0.6 = 0.36 s.
    /// </summary>
    float revise = 0.6f;//音效播放修正值
    /// <summary>
    /// Accumulates Time.deltaTime and is reset to 0 after each cleanup pass in Update.
    /// </summary>
    float timeCount = 0f;//计时器
    /// <summary>
    /// Static so the static JudgeVolume can read it; it only affects sources configured after it
    /// changes.
    /// </summary>
    static bool isCloseEffect = false;//判断音效是否播放

    void Awake()
    {
        Instance = this;
        Obj = gameObject;
        DontDestroyOnLoad(gameObject);
        // Init is found by its name string, so renaming it breaks this call without a compile
        // error. Until it runs, audiosourceTwo is empty and the fixed-source play methods return
        // early.
        Invoke("Init", 0.1f);
    }
    void Init()
    {
        // Order matters: the table must be loaded before PlayeBG reads MusicDictionary, and the
        // sources must exist before PlayeBG checks audiosourceTwo.
        InitData();
        InitAddOneAudioPlay();
        PlayeBG("main_theme");
    }
    void Update()
    {
        timeCount += Time.deltaTime;
        /*****清理混乱typeAudioSource*********/
        if (timeCount > 10.0f)
        {
            timeCount = 0f;
            // The bound Count - 10 shrinks with each removal. With 15 idle sources, removals stop
            // once Count reaches 10, so the ten most recently added always survive.
            for (int i = 0; i < audioSourceNum.Count - 10; i++)
            {
                if (audioSourceNum[i].isPlaying == false)
                {
                    // The source is disabled, destroyed and unlisted. i-- makes the element that
                    // shifts into slot i get checked next.
                    audioSourceNum[i].enabled = false;
                    Destroy(audioSourceNum[i]);
                    audioSourceNum.RemoveAt(i);
                    i--;
                }
            }
            /*****清理断技能列表*********/
            for (int i = 0; i < breakActionList.Count - 15; i++)
            {
                if (breakActionList[i].source != null && breakActionList[i].source.isPlaying == false)
                {

                    breakActionList.RemoveAt(i);
                    i--;
                }
            }
        }

    }
    void InitAddOneAudioPlay()
    {
        // The three fixed sources are only added when the object has no AudioSource at all. If one
        // already exists, audiosourceTwo stays empty and every fixed-source method returns early.
        if (Obj.GetComponent<AudioSource>() == null)
        {
            AudioSource BGsource = Obj.AddComponent<AudioSource>();
            AudioSource     ButtonAudio   = Obj.AddComponent <AudioSource>();
            AudioSource speech = Obj.AddComponent<AudioSource>();
            BGsource.playOnAwake = false;
            ButtonAudio.playOnAwake = false;
            speech.playOnAwake = false;
            // The order of these Add calls defines indices 0, 1 and 2, which the play methods rely
            // on.
            audiosourceTwo.Add(BGsource);
            audiosourceTwo.Add(ButtonAudio);
            audiosourceTwo.Add(speech);
        }
    }
    void InitData()
    {
        if (ClientMgr.useNet)
            Table_music.LoadTableByNet();
        else
            Table_music.LoadMusicData();
    }
    #region story播放专用
    public void PlayActorSay(string Name)
    {
        // Index 2, the speech source, must exist.
        if (audiosourceTwo.Count < 3)
        {
            return;
        }
        if (audiosourceTwo[2] != null)
        {
            // The dictionary indexer throws KeyNotFoundException when Name is not in the table;
            // there is no ContainsKey guard here.
            Table_music music = Table_music.MusicDictionary[Name];
            JudgeIsLoop(music, audiosourceTwo[2], Name);
            JudgeVolume(music, audiosourceTwo[2], Name);

            // The clip is created into BGMusicClip on first use; later calls reuse the cached
            // clip.
            if (!Table_music.BGMusicClip.ContainsKey(Name))
            {
                Table_music.Create_musicClipDictionary(Name);
            }
            audiosourceTwo[2].clip = Table_music.BGMusicClip[Name];
            // Play restarts from the start, so a new line cuts off any line still playing on this
            // source.
            audiosourceTwo[2].Play();
        }
    }
    #endregion

    #region  判断音乐的属性
    /// <summary>
    /// Copies the table's IsLoop flag onto the source and returns it. JudgeDicPlay uses the result
    /// to decide whether to register the source in loopClip.
    /// </summary>
    static bool JudgeIsLoop(Table_music music, AudioSource source, string audioName)
    {
        if (music.IsLoop)
        {
            source.loop = true;
            return true;
        }
        else
        {
            source.loop = false;
            return false;
        }
    }
    /// <summary>
    /// When effects are open, the source gets the table volume. When they are closed, names in
    /// musicName keep the source's previous volume and all others get 0. For example, after
    /// CloseSoundEffect, PlayButton silences the button source, and the next PlayButton after
    /// OpenSoundEffect restores the table volume.
    /// </summary>
    static void JudgeVolume(Table_music music, AudioSource source, string name)
    {
        bool issame = false;
        if (!isCloseEffect)
        {
            source.volume = music.Volume;
        }
        else
        {

            for (int i = 0; i < musicName.Length; i++)
            {
                if (music.Name.Equals(musicName[i]))
                {
                    issame = true;
                    break;
                }
            }
            if (!issame)
            {

                source.volume = 0f;
            }
        }
    }

    /// <summary>
    /// Uses the MusicClipDictionary cache, filled by CreateBGMusicClip; the background paths use
    /// BGMusicClip instead.
    /// </summary>
    static AudioClip BackClip(string name)
    {
        if (!Table_music.MusicClipDictionary.ContainsKey(name))
        {
            Table_music.CreateBGMusicClip(name);
        }
        return Table_music.MusicClipDictionary[name];
    }
    #endregion

    #region //控制音乐播放
    public void CloseSoundMusic()
    {
        // Takes the first AudioSource component. When InitAddOneAudioPlay created the sources,
        // that is the background source it stored as audiosourceTwo[0]. It throws if the object
        // has no AudioSource.
        AudioSource[] sources = gameObject.GetComponents<AudioSource>();

        sources[0].enabled = false;
    }
    /// <summary>
    /// Re-enables that first source and calls Play, so background music resumes from the start of
    /// its current clip.
    /// </summary>
    public void OpenSoundMusic()
    {
        AudioSource[] sources = gameObject.GetComponents<AudioSource>();

        sources[0].enabled = true;
        sources[0].Play();
    }
    #endregion
    #region 控制音效播放
    public void CloseSoundEffect()
    {
        // Only a flag: sounds already playing keep their volume, and only later JudgeVolume calls
        // read it.
        isCloseEffect = true;
    }
    public void OpenSoundEffect()
    {
        isCloseEffect = false;
    }
    #endregion
    #region  播放背景音乐
    /// <summary>
    /// Always reassigns the clip and calls Play, so requesting the track already playing restarts
    /// it.
    /// </summary>
    public static void PlayeBG(string Name)
    {
        if (audiosourceTwo.Count > 0 && audiosourceTwo[0] != null)
        {
            Table_music music = Table_music.MusicDictionary[Name];
            JudgeIsLoop(music, audiosourceTwo[0], Name);
            JudgeVolume(music, audiosourceTwo[0], Name);

            if (!Table_music.BGMusicClip.ContainsKey(Name))
            {
                Table_music.Create_musicClipDictionary(Name);
            }
            audiosourceTwo[0].clip = Table_music.BGMusicClip[Name];
            audiosourceTwo[0].Play();
        }
    }
    //播放背景音乐 直接播放主菜单音乐
    public static void PlayeBGTitle(string Name)
    {
        if (audiosourceTwo.Count < 1)
        {
            return;
        }
        if (audiosourceTwo[0] != null)
        {
            Table_music music = Table_music.MusicDictionary[Name];
            JudgeIsLoop(music, audiosourceTwo[0], Name);
            JudgeVolume(music, audiosourceTwo[0], Name);

            if (!Table_music.BGMusicClip.ContainsKey(Name))
            {
                Table_music.Create_musicClipDictionary(Name);
            }
            audiosourceTwo[0].clip = Table_music.BGMusicClip[Name];
            // Unlike PlayeBG, Play is only called when the background source is not already
            // playing.
            if (!audiosourceTwo[0].isPlaying)
            {
                audiosourceTwo[0].Play();
            }
        }
    }
    #endregion

    #region 播放界面交互
    public void PlayHitBox(string name)
    {
        // Unknown names are ignored here, while PlayButton and PlayUIDialogue index the table
        // directly.
        if (Table_music.MusicDictionary.ContainsKey(name))
        {
            // A new component is added on every call and left for Update's periodic cleanup.
            AudioSource source = JudgeAudioSource();
            Table_music music = Table_music.MusicDictionary[name];
            JudgeIsLoop(music, source, name);
            JudgeVolume(music, source, name);

            source.clip = BackClip(name);
            source.Play();
        }
    }
    //直接播放按钮声音
    public static void PlayButton(string name)
    {
        // PlayButton and PlayUIDialogue share source 1, so each cuts off the other.
        if (audiosourceTwo.Count < 2)
        {
            return;
        }
        if (audiosourceTwo[1] != null)
        {
            Table_music music = Table_music.MusicDictionary[name];
            JudgeIsLoop(music, audiosourceTwo[1], name);
            JudgeVolume(music, audiosourceTwo[1], name);

            audiosourceTwo[1].clip = BackClip(name);
            audiosourceTwo[1].Play();
        }
    }
    public void PlayUIDialogue(string name)
    {
        if (audiosourceTwo.Count < 2)
        {
            return;
        }
        if (audiosourceTwo[1] != null)
        {
            Table_music music = Table_music.MusicDictionary[name];
           JudgeIsLoop(music,audiosourceTwo[1],name);
            JudgeVolume(music, audiosourceTwo[1], name);
            audiosourceTwo[1].clip = BackClip(name);
            audiosourceTwo[1].Play();
        }
    }
    AudioSource JudgeAudioSource()
    {
        // The component actually returned is the one added to Obj. It is registered in
        // audioSourceNum so Update and ErgodicStopLoopandBreak can find it.
        AudioSource source = new AudioSource();
        AudioSource audio = Obj.AddComponent<AudioSource>();
        source = audio;
        audioSourceNum.Add(source);
        source.playOnAwake = false;
        return source;
    }
    #endregion

    #region 播放战斗音效
    /// <summary>
    /// Checks each hit table in turn. JudgeDicPlay runs for every table containing actionName but
    /// only plays when that row's CharacterName matches ActorName. With ishit true the sound plays
    /// at once, with no delay and no break registration.
    /// </summary>
    public void PlayBattlehit(string actionName, float length, string ActorName, float speed)
    {
        AudioSource source = new AudioSource();
        if (Table_music.mainDichit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.mainDichit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.mainDic_2hit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.mainDic_2hit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.boss_Chenshihit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.boss_Chenshihit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.boss_Female_daggerhit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.boss_Female_daggerhit, actionName, ActorName, length, speed, true);
        }

        if (Table_music.boss_Female_leghit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.boss_Female_leghit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.boss_GengLiangChenhit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.boss_GengLiangChenhit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.boss_Linxiwenhit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.boss_Linxiwenhit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.boss_Male_fisthit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.boss_Male_fisthit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.boss_Male_weaponhit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.boss_Male_weaponhit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.boss_Thughit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.boss_Thughit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.boss_Zhengshanaohit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.boss_Zhengshanaohit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.elite_Apprenticehit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.elite_Apprenticehit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.elite_Assassinhit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.elite_Assassinhit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.elite_Femalehit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.elite_Femalehit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.elite_Gangsterhit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.elite_Gangsterhit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.elite_Gangster_Knifehit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.elite_Gangster_Knifehit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.elite_Porterhit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.elite_Porterhit, actionName, ActorName, length, speed, true);
        }

        if (Table_music.elite_Porter_Stickhit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.elite_Porter_Stickhit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.elite_Soldierhit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.elite_Soldierhit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.elite_Thughit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.elite_Thughit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.minion_Apprenticehit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.minion_Apprenticehit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.minion_Assassinhit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.minion_Assassinhit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.minion_Porterhit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.minion_Porterhit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.minion_Femalehit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.minion_Femalehit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.minion_Gangsterhit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.minion_Gangsterhit, actionName, ActorName, length, speed, true);
        }
        if (Table_music.minion_Soldierhit.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.minion_Soldierhit, actionName, ActorName, length, speed, true);
        }
    }
    /// <summary>
    /// Cleanup runs before new sources are created. That way an actor's other loops, and on a break
    /// action its delayed sounds, are stopped without touching the sources this call is about to
    /// start.
    /// </summary>
    public void PlayBattle(string actionName, float length, string ActorName, float speed)
    {
        AudioSource source = new AudioSource();
        ErgodicLoosList(ActorName, actionName);
        ErgodicBreakList(actionName, ActorName);
        // With ishit false, sounds from these tables are delayed through ControlPlay and
        // registered in breakActionList.
        if (Table_music.maindic.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.maindic, actionName, ActorName, length, speed, false);
        }
        if (Table_music.maindic_2.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.maindic_2, actionName, ActorName, length, speed, false);
        }
        if (Table_music.boss_Chenshi.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.boss_Chenshi, actionName, ActorName, length, speed, false);
        }
        if (Table_music.boss_Female_dagger.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.boss_Female_dagger, actionName, ActorName, length, speed, false);
        }

        if (Table_music.boss_Female_leg.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.boss_Female_leg, actionName, ActorName, length, speed, false);
        }
        if (Table_music.boss_GengLiangChen.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.boss_GengLiangChen, actionName, ActorName, length, speed, false);
        }
        if (Table_music.boss_Linxiwen.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.boss_Linxiwen, actionName, ActorName, length, speed, false);
        }
        if (Table_music.boss_Male_fist.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.boss_Male_fist, actionName, ActorName, length, speed, false);
        }
        if (Table_music.boss_Male_weapon.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.boss_Male_weapon, actionName, ActorName, length, speed, false);
        }
        if (Table_music.boss_Thug.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.boss_Thug, actionName, ActorName, length, speed, false);
        }
        if (Table_music.boss_Zhengshanao.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.boss_Zhengshanao, actionName, ActorName, length, speed, false);
        }
        if (Table_music.elite_Apprentice.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.elite_Apprentice, actionName, ActorName, length, speed, false);
        }
        if (Table_music.elite_Assassin.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.elite_Assassin, actionName, ActorName, length, speed, false);
        }
        if (Table_music.elite_Female.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.elite_Female, actionName, ActorName, length, speed, false);
        }
        if (Table_music.elite_Gangster.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.elite_Gangster, actionName, ActorName, length, speed, false);
        }
        if (Table_music.elite_Gangster_Knife.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.elite_Gangster_Knife, actionName, ActorName, length, speed, false);
        }
        if (Table_music.elite_Porter.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.elite_Porter, actionName, ActorName, length, speed, true);
        }

        if (Table_music.elite_Porter_Stick.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.elite_Porter_Stick, actionName, ActorName, length, speed, false);
        }
        if (Table_music.elite_Soldier.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.elite_Soldier, actionName, ActorName, length, speed, false);
        }
        if (Table_music.elite_Thug.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.elite_Thug, actionName, ActorName, length, speed, false);
        }
        if (Table_music.minion_Apprentice.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.minion_Apprentice, actionName, ActorName, length, speed, false);
        }
        if (Table_music.minion_Assassin.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.minion_Assassin, actionName, ActorName, length, speed, false);
        }
        if (Table_music.minion_Porter.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.minion_Porter, actionName, ActorName, length, speed, false);
        }
        if (Table_music.minion_Female.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.minion_Female, actionName, ActorName, length, speed, false);
        }
        if (Table_music.minion_Gangster.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.minion_Gangster, actionName, ActorName, length, speed, false);
        }
        if (Table_music.minion_Soldier.ContainsKey(actionName))
        {
            JudgeDicPlay(source, Table_music.minion_Soldier, actionName, ActorName, length, speed, false);
        }
    }
    /// <summary>
    /// Callers have already checked ContainsKey, so dic[actionName] is safe. The source argument is
    /// replaced by a fresh one from JudgeAudioSource.
    /// </summary>
    void JudgeDicPlay(AudioSource currentaudio, Dictionary<string, Table_music> dic, string actionName, string actorName, float length, float speed, bool ishit)
    {
        if (dic[actionName].CharacterName.Equals(actorName))
        {
            Table_music music = dic[actionName];
            AudioClip clip = null;
            // Loads the clip into MusicClipDictionary on first use, the same cache BackClip uses.
            if (!Table_music.MusicClipDictionary.ContainsKey(music.Name))
            {
                Table_music.CreateBGMusicClip(music.Name);
            }
            clip = Table_music.MusicClipDictionary[music.Name];


            currentaudio = JudgeAudioSource();
            // The loop flag decides whether this source joins loopClip before the clip is assigned
            // and played.
            bool isAdd = JudgeIsLoop(music, currentaudio, actionName);
            JudgeVolume(music, currentaudio, actionName);
            AddLoopCliplist(isAdd, currentaudio, actorName, actionName);
            AddClip(currentaudio, clip);
            if (ishit)
            {

                ControlPlayhit(dic, currentaudio, actionName, actorName, length, speed);
            }
            else
            {
                StartCoroutine(ControlPlay(dic, currentaudio, actionName, actorName, length, speed));
            }
        }
    }
    #region 维护循环音效列表
    /// <summary>
    /// Only looping sources are recorded; one-shot sounds are left to Update's cleanup.
    /// </summary>
    void AddLoopCliplist(bool isAdd, AudioSource source, string actorName, string actionName)
    {
        if (isAdd)
        {
            sourceInfor source1 = new sourceInfor();
            source1.source = source;
            source1.actorName = actorName;
            source1.actionName = actionName;
            loopClip.Add(source1);
        }
    }
    //清除之前的循环音效列表
    void ErgodicLoosList(string actorName, string actionName)
    {
        for (int i = 0; i < loopClip.Count; i++)
        {
            // Only the same actor's loops for a different action are stopped. Entries for the same
            // action are kept, and entries whose source is gone are removed without a Stop call.
            if (loopClip[i].actorName.Equals(actorName) && !loopClip[i].actionName.Equals(actionName))
            {
                if (loopClip[i].source != null)
                {
                    loopClip[i].source.loop = false;
                    loopClip[i].source.Stop();
                }
                loopClip.RemoveAt(i);
                i--;
            }
        }
    }
    //当tag发出时候清理掉所有的动作列表
    public void ErgodicStopLoopandBreak()
    {
        // Stops every tracked loop, then empties all three tracking lists. The components
        // themselves are destroyed by position in ClearCompant, not through audioSourceNum.
        for (int i = 0; i < loopClip.Count; i++)
        {
            loopClip[i].source.loop = false;
            loopClip[i].source.Stop();
        }
        loopClip.Clear();
        /*****清理断技能列表*********/
        breakActionList.Clear();
        /***********cleraononcomplete******/
        audioSourceNum.Clear();
        ClearCompant();
    }
    void ClearCompant()
    {
        AudioSource[] coms = gameObject.GetComponents<AudioSource>();
        // Starting at 3 keeps the fixed background, button and speech sources, as long as they are
        // the first three components on the object.
        for (int i = 3; i < coms.Length; i++)
        {
            Destroy(coms[i]);
        }
    }
    #endregion

    #region 维护打断音效列表
    /// <summary>
    /// Called only from ControlPlay, so only delayed battle sounds can be stopped by a break
    /// action.
    /// </summary>
    void AddClipList(AudioSource source, string actorName, string actionName)
    {
        sourceInfor source1 = new sourceInfor();
        source1.source = source;
        source1.actorName = actorName;
        source1.actionName = actionName;
        breakActionList.Add(source1);
    }
    //遍历这个列表直到这个角色触发打断动作
    void ErgodicBreakList(string actionName, string actorName)
    {
        // A linear match against breakActionName; any match stops every delayed sound of that
        // actor.
        for (int i = 0; i < breakActionName.Length; i++)
        {
            if (breakActionName[i].Equals(actionName))
            {
                StopPlay(actorName);
            }
        }
    }
    void StopPlay(string actorName)
    {
        // Sources are stopped but their entries stay in the list until Update trims it.
        foreach (sourceInfor source in breakActionList)
        {
            if (source.actorName.Equals(actorName) && source.source != null)
            {
                source.source.Stop();
            }
        }
    }
    #endregion
    #region 播放战斗音效
    void AddClip(AudioSource source, AudioClip clip)
    {
        source.clip = clip;
        source.playOnAwake = false;
    }
    /// <summary>
    /// Registers the source for breaking, then for each Playdot entry waits actionlength ×
    /// Playdot[0] × speed × revise and plays the source. An array of n entries therefore plays it n
    /// times, and an empty array never plays it.
    /// </summary>
    IEnumerator ControlPlay(Dictionary<string, Table_music> dic, AudioSource source, string actionName, string actorName, float actionlength, float speed)
    {
        float[] temp = dic[actionName].Playdot;
        AddClipList(source, actorName, actionName);
        for (int i = 0; i < temp.Length; i++)
        {
            {
                yield return new WaitForSeconds(actionlength * temp[0] * speed * revise);
                // The source may have been destroyed by cleanup during the wait, so it is only
                // played if still present.
                if (source != null)
                {
                    source.Play();
                }
            }
        }
    }
    //break 内专门处理打击
    void ControlPlayhit(Dictionary<string, Table_music> dic, AudioSource source, string actionName, string actorName, float actionlength, float speed)
    {
        source.Play();
    }
    #endregion
    /// <summary>
    /// Links a source to the actor and action that started it; used by loopClip and
    /// breakActionList.
    /// </summary>
    class sourceInfor
    {
        public string actorName;
        public string actionName;
        public AudioSource source;
    }
    #endregion
}
