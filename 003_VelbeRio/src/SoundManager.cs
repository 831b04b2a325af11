/*
 * Plays background music and sound effects for the game through one persistent instance reached by
 * the static Active field. Start adds 30 effect AudioSources and one music AudioSource to this
 * object and then fills two name-keyed clip dictionaries. Effects pick a channel by clip name,
 * repeat settings and priority. Music changes are queued in fade fields, and Update moves the
 * volume along each frame. Start must run before effects play or stop, because the channel array
 * and effect dictionary exist only after it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// sound manager
/// </summary>
public class SoundManager : MonoBehaviour
{
    public float sfxVolume = 1.0f;						// Volume of the sound effects
    public float bgmVolume = 1.0f;						// Volume of background music

    public SoundClipList backgroundMusicList;			// List of background music audio clips
    public SoundClipList soundClipList;					// List of sound effects audio clips

    [HideInInspector]
    public Dictionary<string, SoundClip> bgSoundClipMap;// Dictionary for all the audio clips

    /// <summary>
    /// Keys are clip names trimmed of surrounding whitespace, built by BuildDictionary from
    /// soundClipList.
    /// </summary>
    private Dictionary<string, SoundClip> effectSoundClipMap;

    private AudioSource bgmSource;						// Current music being played

    private int sfxChannelsNumber = 30;		// The total amount of sound effects that can play in a single frame
    private AudioSource[] sfxChannel;				// Array of sound effects being played

    /// <summary>
    /// PlayBGM stores this even while music is disabled, so turning music back on through EnableBGM
    /// starts the most recently requested track.
    /// </summary>
    private string lastMusicName = null;        // Used for continuing the last BGM when enable the BGM again

    /// <summary>
    /// Holds the clip to switch to once a fade-out finishes in UpdateBGMusic.
    /// </summary>
    private AudioClip m_nextSoundClip;

    /// <summary>
    /// Static, so the flag is shared by every SoundManager and survives a new instance being
    /// created.
    /// </summary>
    public static bool enableBGM = true;       // Used for turning the background music on and off
    public static bool enableSFX = true;       // Used for turning the sound effects on and off

    public static SoundManager Active;

    private string loadingMusicName;
    private bool isLoadingBGMusic = false;

    public bool EnableSFX
    {
        get { return enableSFX; }
        set
        {
            // Stopping effects is not done here: playing channels keep going, and only new
            // PlaySoundEffect calls are refused.
            enableSFX = value;
        }
    }

    public bool EnableBGM
    {
        get { return enableBGM; }
        // The setter stops or restarts playback, then stores the new value in the static flag.
        set
        {
            if (enableBGM && !value)
            {
                if (bgmSource != null && bgmSource.isPlaying)
                {
                    bgmSource.Stop();
                }
            }
            else if (!enableBGM && value && bgmSource != null)
            {
                // Resumes with a 0.1 second fade-in and no fade-out, because the source is not
                // playing at this point.
                PlayBGMWithFade(lastMusicName, 0.1f, 0);
            }
            enableBGM = value;
        }
    }

    private void PlayBGMWithFade(string clipName, float fadeInTime, float fadeOutTime)
    {
        // Builds the maps on demand when music is requested before Start has run.
        if (bgSoundClipMap == null)
        {
            BuildDictionary();
        }

        string targetMusicName = null;
        SoundClipList soundClipList = backgroundMusicList;
        targetMusicName = clipName;

        SoundClip targetSoundClip = null;
        if (soundClipList != null)
        {
            int count = soundClipList.soundList.Length;
            if (count > 0)
            {
                // An empty or unknown name selects a random track; for example, with 4 tracks
                // Random.Range(0, 4) returns an index from 0 to 3.
                if (targetMusicName == string.Empty || !bgSoundClipMap.ContainsKey(targetMusicName))
                {
                    int newIndex = UnityEngine.Random.Range(0, count);
                    targetMusicName = soundClipList.soundList[newIndex]._name;
                    targetSoundClip = soundClipList.soundList[newIndex];
                }
                else
                {
                    targetSoundClip = bgSoundClipMap[targetMusicName];
                }
            }
        }
        // Stays null only when the list is missing or empty, since both other branches assign a
        // clip.
        if (targetSoundClip == null)
        {
            Debug.Log("[BG Music] Music not found: " + clipName);
            return;
        }

        // Recorded before the loading check so the latest request name is kept even when this call
        // returns early.
        loadingMusicName = targetMusicName;
        
        if (isLoadingBGMusic)
        {
            Debug.Log("loading bg msc~~~");
            return;
        }
        // When the music source does not exist yet, which is the case before Start, nothing is
        // played.
        if (bgmSource)
        {
            if (bgmSource.isPlaying)
            {
                m_fadeOutTime = fadeOutTime;
                m_fadeInTime = fadeInTime;
                m_fadeOutTimer = 0;
                m_fadeInTimer = 0;

                // With no fade-out the new clip replaces the current one at once and may still
                // fade in.
                if (m_fadeOutTime <= 0)
                {
                    bgmSource.clip = targetSoundClip.Clip;
                    if (m_fadeInTime <= 0)
                    {
                        bgmSource.volume = bgmVolume;
                        bgmSource.loop = m_isLoop;
                        bgmSource.Play();
                        m_fadeMode = FadeMode.None;
                    }
                    else
                    {
                        bgmSource.volume = 0;
                        bgmSource.loop = m_isLoop;
                        bgmSource.Play();
                        m_fadeMode = FadeMode.FadeIn;
                    }
                }
                else
                {
                    // With a fade-out the current clip keeps playing while UpdateBGMusic lowers
                    // it, then swaps to this clip.
                    m_nextSoundClip = targetSoundClip.Clip;
                    m_fadeMode = FadeMode.FadeOut;
                }
            }
            else
            {
                // Nothing is playing, so there is nothing to fade out and only the fade-in time
                // matters.
                m_fadeInTime = fadeInTime;
                m_fadeInTimer = 0;

                bgmSource.clip = targetSoundClip.Clip;

                if (m_fadeInTime <= 0)
                {
                    bgmSource.volume = bgmVolume;
                    bgmSource.loop = m_isLoop;
                    bgmSource.Play();
                    m_fadeMode = FadeMode.None;
                }
                else
                {
                    bgmSource.volume = 0;
                    bgmSource.loop = m_isLoop;
                    bgmSource.Play();
                    m_fadeMode = FadeMode.FadeIn;
                }
            }
        }
    }

    public void Awake()
    {
        // Only the first instance becomes Active and is kept across scene loads; later instances
        // are left as they are and do not replace it.
        if (Active == null)
        {
            Active = this;
            DontDestroyOnLoad(gameObject.transform.gameObject);
        }
    }

    // Use this for initialization
    public void Start()
    {
        // The null check keeps the channels from being created twice if Start is called again.
        if (sfxChannel == null)
        {
            sfxChannel = new AudioSource[sfxChannelsNumber];

            for (int i = 0; i < sfxChannelsNumber; i++)
            {
                // All channels live on this GameObject, so destroying it removes every channel.
                sfxChannel[i] = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
                sfxChannel[i].volume = sfxVolume;
                sfxChannel[i].priority = 128;
            }

            bgmSource = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
            bgmSource.loop = false;
            bgmSource.volume = bgmVolume;
            bgmSource.playOnAwake = false;
            // Unity treats lower priority numbers as more important, so music at 100 ranks above
            // the effect channels at 128.
            bgmSource.priority = 100;
            BuildDictionary();
        }
    }

    void OnDestroy()
    {
        if (Active == this)
            Active = null;
    }

    void BuildDictionary()
    {
        effectSoundClipMap = new Dictionary<string, SoundClip>();

        foreach (SoundClip s in soundClipList.soundList)
        {
            // Entries without a name are skipped and cannot be looked up.
            if (s._name == null)
            {
                Debug.LogError("sound clip list");
                continue;
            }
            try
            {
                // Dictionary.Add throws on a key that already exists, so the first clip with a
                // given trimmed name wins and later ones are only logged.
                effectSoundClipMap.Add(s._name.Trim(), s);
            }
            catch
            {
                Debug.LogError("Duplicated sound name: " + s._name);
            }
        }

        bgSoundClipMap = new Dictionary<string, SoundClip>();
        foreach (SoundClip s in backgroundMusicList.soundList)
        {
            if (s._name == null)
            {
                continue;
            }
            try
            {
                bgSoundClipMap.Add(s._name.Trim(), s);
            }
            catch
            {
                Debug.LogError("Duplicated sound name: " + s._name);
            }
        }
    }

    public void PlayBGM(string clipName, float fadeOutTime, float fadeInTime, bool isLoop)
    {
        // A listener volume of zero drops the request completely, without storing the name or loop
        // setting.
        if (AudioListener.volume == 0)
        {
            return;
        }
        m_isLoop = isLoop;
        lastMusicName = clipName;
        if (clipName == null)
        {
            Debug.LogError("PlayBGM name is null");
            return;
        }
        // Passes fadeInTime into the fade-in parameter and fadeOutTime into the fade-out parameter
        // of PlayBGMWithFade.
        if (enableBGM)
            PlayBGMWithFade(clipName, fadeInTime, fadeOutTime);
        else{
            // With music disabled, the clip is cleared and any pending load name is reset, so
            // nothing restarts until EnableBGM is set to true.
            bgmSource.clip = null;
            loadingMusicName = null;
            isLoadingBGMusic = false;
        }
    }

    public void StopBGM(float _fadeTime)
    {
        // When music is disabled the call does nothing, since the source was already stopped by
        // EnableBGM.
        if (enableBGM)
            StartCoroutine(StopBGMWithFade(_fadeTime));
    }
    private IEnumerator StopBGMWithFade(float _fadeTime)
    {
        if (bgmSource != null && bgmSource.isPlaying)
        {
            float time = _fadeTime;
            // Volume falls linearly; with a 2 second fade, after 0.5 seconds it is 1.5 / 2 = 0.75
            // of bgmVolume. A fade time of zero or less skips the loop and stops at once.
            while (time > 0)
            {
                bgmSource.volume = time / _fadeTime * bgmVolume;
                time -= Time.deltaTime;
                yield return null;
            }
            bgmSource.Stop();
        }
        loadingMusicName = null;
    }

    /// <summary>
    /// 停止SoundEffect
    /// </summary>
    public void StopSoundEffect(string name)
    {
        SoundClip clip;
        // TryGetValue leaves clip null when the name is missing, which the next check catches.
        effectSoundClipMap.TryGetValue(name, out clip);
        if (clip == null)
        {
            Debug.LogError("StopSoundEffect clip is null");
            return;
        }
        this.StopSoundEffect(clip);
    }

    public void StopAllSoundEffect()
    {
        if (sfxChannel != null)
        {
            for (int i = 0; i < sfxChannelsNumber; i++)
            {
                if (sfxChannel[i] != null)
                {
                    // Channels keep their clip after stopping, so the channel-matching pass in
                    // PlaySoundEffect can still find them by name.
                    sfxChannel[i].Stop();
                }
            }
        }
    }

    private void StopSoundEffect(SoundClip audioToStop)
    {
        for (int i = 0; i < sfxChannelsNumber; i++)
        {
            // Matches the AudioClip asset name against the table name, so a channel is stopped
            // only when those two names are the same.
            if (sfxChannel[i].clip != null && sfxChannel[i].clip.name == audioToStop._name)
            {
                sfxChannel[i].Stop();
            }
        }
    }

    /// <summary>
    /// 在声源播放声音(可以让声音有距离衰减）
    /// 声音播放时，如果离摄影机多少距离则声音要为0
    /// 声音的音量方程式，音量= 1- 摄影机和声音播放位置之间的位置  / 比如表示声音准备停在10米位置永久的话，那应该是1 - 10 /10 = 0
    /// </summary>
    public AudioSource PlaySoundEffectAtPos(string name, Vector3 pos, Transform listenerPos, bool loop)
    {
        return PlaySoundEffectAtPos(name, pos, listenerPos, loop, false);
    }

    /// <summary>
    /// 在声源播放声音(可以让声音有距离衰减）
    /// 声音播放时，如果离摄影机多少距离则声音要为0
    /// 声音的音量方程式，音量= 1- 摄影机和声音播放位置之间的位置  / 比如表示声音准备停在10米位置永久的话，那应该是1 - 10 /10 = 0
    /// </summary>
    public AudioSource PlaySoundEffectAtPos(string name, Vector3 pos, Transform listenerPos, bool loop, bool ignoreRate)
    {
        float volume = 1.0f;
        if (name == null || name == string.Empty)
        {
            return null;
        }

        //计算音量
        Vector3 soundPos = listenerPos.position;
        // Height is zeroed on both points, so only horizontal distance reduces volume.
        soundPos.y = 0;
        pos.y = 0;
        float distantion = Vector3.Distance(soundPos, pos);
        float maxDistance = 30;     //暂时写死为30

        // Example: at 15 units, 1 - 15 / 30 = 0.5; at 30 units or more the result is clamped up to
        // 0.1, so distant sounds stay faintly audible.
        volume = 1.0f - distantion / maxDistance;

        if (volume < 0.1f)
        {
            volume = 0.1f;
        }
        else if (volume > 1.0f)
        {
            volume = 1.0f;
        }

        // The distance factor is scaled by sfxVolume before playing.
        return PlaySoundEffect(name, loop, volume * sfxVolume, ignoreRate);
    }

    public AudioSource PlaySoundEffectAtPos(string name, Vector3 pos, Transform listenerPos)
    {
        return PlaySoundEffectAtPos(name, pos, listenerPos, false, false);
    }

    public AudioSource PlaySoundEffect(string name, Vector3 pos)
    {
        // Returns null when the scene has no camera tagged MainCamera.
        if (Camera.main != null)
        {
            return PlaySoundEffect(name, pos, false);
        }

        return null;
    }

    public AudioSource PlaySoundEffect(string name, Vector3 pos, bool loop)
    {
        return PlaySoundEffect(name, pos, loop, false);
    }

    public AudioSource PlaySoundEffect(string name, Vector3 pos, bool loop, bool ignoreRate)
    {
        if (Camera.main != null)
        {
            // The main camera's position stands in for the listener when working out distance.
            return PlaySoundEffectAtPos(name, pos, Camera.main.gameObject.transform, loop, ignoreRate);
        }

        return null;
    }

    public AudioSource PlaySoundEffect(string name)
    {
        // Uses the global effect volume, while the overload taking only a loop flag plays at full
        // volume 1.
        return PlaySoundEffect(name, false, sfxVolume);
    }

    public AudioSource PlaySoundEffect(string name, bool loop)
    {
        return PlaySoundEffect(name, loop, 1);
    }

    public AudioSource PlaySoundEffect(string name, bool loop, float volume)
    {
        return PlaySoundEffect(name, loop, volume, false);
    }

    /// <summary>
    /// //根据声音名称去查找声音
    /// //和声音的播放概率
    /// </summary>
    public AudioSource PlaySoundEffect(string name, bool loop, float volume, bool ignoreRate)
    {
        // Checked first, so disabled effects return null before any lookup or random roll.
        if (!enableSFX) return null;

        if (name == null) return null;

        if (name == string.Empty) return null;

        // Trimmed to match the trimmed dictionary keys.
        name = name.Trim();
        //根据声音名称去查找声音
        if (!effectSoundClipMap.ContainsKey(name)) return null;

        var data = effectSoundClipMap [name];

        if (!ignoreRate && data._rate < 100)
        {

            //和声音的播放概率
            int rand = UnityEngine.Random.Range(0, 100);
            // Random.Range(0, 100) gives 0 to 99; with _rate 30 the sound plays for values 0 to
            // 30, that is 31 out of 100 calls. A rate of 100 or more, or ignoreRate, always plays.
            if (rand > data._rate)
            {
                return null;
            }
        }

        return PlaySoundEffect(data, loop, volume);
    }

    /// <summary>
    /// 播放SoundEffect
    /// </summary>
    private AudioSource PlaySoundEffect(SoundClip soundClip, bool loop, float volume)
    {
        // A clip with an empty path is never played, even when its Clip is already set.
        if (enableSFX && !string.IsNullOrEmpty(soundClip._path))
        {
            int i = 0;
            int sourceIndex = 0;

            AudioClip _audioClip = soundClip.Clip;
            if (_audioClip == null)
                _audioClip = Resources.Load(soundClip._path) as AudioClip;

            //同一类的声音不能同一时间播放
            for (; i < sfxChannelsNumber; i++)
            {
                if (sfxChannel[i].clip == null)
                {
                    continue;
                }
                //一样的Clip并且没重复声明
                if (sfxChannel[i].clip.name == _audioClip.name)
                {
                    //重复次数设置为0的话表示用就的播放
                    if (soundClip._repeate == 0)
                    {
                        //正在播放，返回，不播放声音
                        if (sfxChannel[i].isPlaying)
                        {
                            return sfxChannel[i];
                        }
                        else
                        { //没在播放继续播放
                            sfxChannel[i].volume = volume;
                            sfxChannel[i].Play();
                            return sfxChannel[i];
                        }
                    }
                    else  //重复次数不为0则可以播放
                    {
                        if (soundClip._repeateTime > 0)
                        {
                            //存在声音循环播放
                            float minTime = FindMinTimeForClip(_audioClip.name);
                            // Another instance may start only once the furthest-along playing copy
                            // has run for at least _repeateTime seconds; otherwise the request is
                            // dropped. If no channel is free it falls through to the check below.
                            if (minTime >= soundClip._repeateTime)
                            {
                                AudioSource _source = FindFreeSfxAudioSource();

                                if (_source != null)
                                {
                                    _source.clip = _audioClip;
                                    _source.loop = loop;
                                    _source.priority = soundClip._priority;
                                    _source.volume = volume;
                                    _source.Play();
                                    return _source;
                                }
                            }
                            else
                            {
                                //播放时间不够暂时不能播放
                                return null;
                            }
                        }

                        // A stopped channel with the same clip is restarted in place instead of
                        // taking another channel.
                        if (!sfxChannel[i].isPlaying)
                        { //没在播放继续播放
                            sfxChannel[i].volume = volume;
                            sfxChannel[i].Play();
                            return sfxChannel[i];
                        }
                    }
                }
            }

            //没找到的话进行查找查找空闲Channel来进行播放
            //声音多于同时放得实例则中断优先级低的声音
            i = 0;
            // Second pass takes the first idle channel and, along the way, remembers the busy
            // channel with the largest priority number, the least important one to Unity.
            for (; i < sfxChannelsNumber; i++)
            {
                if (!sfxChannel[i].isPlaying)
                {
                    sfxChannel[i].clip = _audioClip;
                    sfxChannel[i].loop = loop;
                    sfxChannel[i].priority = soundClip._priority;
                    sfxChannel[i].volume = volume;
                    sfxChannel[i].Play();
                    return sfxChannel[i];
                }
                else
                {
                    if (sfxChannel[sourceIndex].priority < sfxChannel[i].priority)
                    {
                        sourceIndex = i;
                    }
                }
            }

            //没有找到空闲Channel就只能进行声音优先级匹配咯
            if (i == sfxChannelsNumber)
            {
                sfxChannel[sourceIndex].Stop();
                sfxChannel[sourceIndex].clip = _audioClip;
                sfxChannel[sourceIndex].loop = loop;
                sfxChannel[sourceIndex].priority = soundClip._priority;
                sfxChannel[sourceIndex].volume = volume;
                sfxChannel[sourceIndex].Play();
                return sfxChannel[sourceIndex];
            }
        }

        return null;
    }

    AudioSource FindFreeSfxAudioSource()
    {
        for (int i = 0; i < sfxChannelsNumber; i++)
        {
            if (!sfxChannel[i].isPlaying)
            {
                return sfxChannel[i];
            }
        }
        return null;
    }

    float FindMinTimeForClip(string clipName)
    {
        float sourceTime = 0;
        for (int i = 0; i < sfxChannelsNumber; i++)
        {
            // Returns the greatest playback time among playing channels with this clip name, or 0
            // when none is playing.
            if (sfxChannel[i].isPlaying && sfxChannel[i].clip.name == clipName && sourceTime < sfxChannel[i].time)
            {
                sourceTime = sfxChannel[i].time;
            }
        }
        return sourceTime;
    }

    enum FadeMode
    {
        None,
        FadeIn,
        FadeOut
    }

    void Update()
    {
        UpdateBGMusic();
    }
    FadeMode m_fadeMode = FadeMode.None;
    float m_fadeOutTime;
    float m_fadeOutTimer;
    float m_fadeInTime;
    float m_fadeInTimer;
    bool m_isLoop = false;

    /// <summary>
    /// Runs every frame from Update and does nothing while the mode is None.
    /// </summary>
    private void UpdateBGMusic()
    {
        if (m_fadeMode == FadeMode.FadeOut)
        {
            m_fadeOutTimer += Time.deltaTime;
            // Volume drops linearly to 0; with a 1 second fade-out, after 0.25 seconds it is 0.75
            // of bgmVolume.
            bgmSource.volume = (1 - m_fadeOutTimer / m_fadeOutTime) * bgmVolume;
            if (m_fadeOutTimer >= m_fadeOutTime)
            {
                // The queued clip starts as soon as the fade-out time is reached, then either
                // fades in from silence or jumps to full volume.
                bgmSource.clip = m_nextSoundClip;

                bgmSource.loop = m_isLoop;
                bgmSource.Play();

                if (m_fadeInTime > 0)
                {
                    m_fadeMode = FadeMode.FadeIn;
                    m_fadeOutTimer = 0;
                    bgmSource.volume = 0;
                }
                else
                {
                    m_fadeMode = FadeMode.None;
                    bgmSource.volume = bgmVolume;
                }
            }
        }
        else if (m_fadeMode == FadeMode.FadeIn)
        {
            m_fadeInTimer += Time.deltaTime;
            // Example: a 2 second fade-in reaches half of bgmVolume after 1 second.
            bgmSource.volume = m_fadeInTimer / m_fadeInTime * bgmVolume;
            if (m_fadeInTimer >= m_fadeInTime)
            {
                m_fadeMode = FadeMode.None;
                m_fadeInTimer = 0;
                // Sets the exact target volume, since the last frame's step can overshoot the fade
                // time.
                bgmSource.volume = bgmVolume;
            }
        }

    }
}
