/*
 * Runs a loading screen that persists across scene loads. InitAndShowUi resets the progress
 * display, closes all UI, stops sound effects, shows the screen and then loads the loading scene;
 * once that scene is loaded, OnLevelWasLoaded sets up the UI manager and asks SceneMgr to load
 * LOAD_SCENE_NAME, or the login scene when that is empty. Update eases the shown percentage toward
 * SceneMgr's progress, picks background music at 100 and hides the screen shortly after. Volume
 * muted while no UIManager exists is restored on hide when music is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class UiLoading : MonoBehaviour {

    public static string LOAD_SCENE_NAME = string.Empty;

    public static bool isLoadingUI = false;

    public static SceneMgr sceneManager;

    public Slider m_slider;
    public Image loadingImage;
    public Text loadingText;
    public Text loadingTips;

    int LoadingProcess = 0;

    private bool isCallFinished = false;

    public static UiLoading Active;

    private float waitingTime = 0;
    private int curShowProcess = 0;
    private bool hasInit = false;

    public static bool IsCloseVolume=false;

	// Use this for initialization
	void Awake () {
	    // hasInit stops Init from running twice when Init was already called directly.
	    if (!hasInit)
        {
            Init();
        }
	}

    public void Init()
    {
        Active = this;
        DontDestroyOnLoad(this);

        //判断音效开关
        AudioListener.volume = PlayerSetting.LoadMusicConfig() ? 1 : 0;

        HideUi();
        hasInit = true;
    }

    //需要一秒钟显示界面 然后关闭当前界面 ,读取界面，加载进度显示  开启异步进程加载新界面(绑定 输出进度Update事件)，加载完毕之后关闭当前界面 打开新界面
    public void LoadTagetScene()
    {
        isCallFinished = false;
        if (!string.IsNullOrEmpty(LOAD_SCENE_NAME))
        {
            SceneMgr.Get().LoadLevel(LOAD_SCENE_NAME, false);
        }
        else
        {
            SceneMgr.Get().LoadLevel(Global.LoginScene, false);
        }
    }

    private void InitUiParam()
    {
        if (sceneManager == null)
        {
            sceneManager = gameObject.AddComponent<SceneMgr>();
        }

        if (UIManager.Active)
        {
            GlobalFunction.GetUIManager().CloseAllUI();    
        }
        
        if(SoundManager.Active)
        {
            SoundManager.Active.StopAllSoundEffect();
        }

        curShowProcess = 0;
        LoadingProcess = 0;
        waitingTime = 0;
        m_slider.value = curShowProcess / 100f;
        Vector3 temp = loadingImage.rectTransform.localEulerAngles;
        temp.z = 0;
        loadingImage.rectTransform.localEulerAngles = temp;
        loadingText.text = "0%";
        // The int overload of Random.Range excludes the upper bound, so the tip string id is
        // chosen from 801 through 812.
        loadingTips.text = Global.GetString(Random.Range(801, 813));
    }

    public void InitAndShowUi()
    {
        InitUiParam();
        ShowUi();
        // The short delay lets the screen become visible before the scene change starts.
        this.Invoke("LoadLoadingScene", 0.02f);
    }

    /// <summary>
    /// 进入加载场景，在场景加载完成之后，调用场景管理器进去加载其他场景
    /// </summary>
    public void LoadLoadingScene()
    {
        Application.LoadLevel(Global.LoadingScene);
    
    }

    void ShowUi(){
        SetAndroidBackBtnEnable(false);
        isLoadingUI = true;
        gameObject.SetActive(true);
    }

    void HideUi()
    {
        // Volume is restored only if it was muted for a load that had no UIManager and music is
        // enabled in the player settings.
        if (PlayerSetting.LoadMusicConfig() && IsCloseVolume==true)
        {
            IsCloseVolume = false;
            AudioListener.volume = 1;
        }
        gameObject.SetActive(false);
        isLoadingUI = false;
        SetAndroidBackBtnEnable(true);
    }
	
	// Update is called once per frame
	void Update () {
        if (!hasInit)
        {
            return;
        }

	    if(!isCallFinished)
        {
            // The shown value jumps by 5 per frame while behind the real progress and is then
            // clamped, so with real progress 12 and shown 10 the display moves to 15 and is cut
            // back to 12.
            if(curShowProcess < LoadingProcess)
            {
                curShowProcess += 5;
                waitingTime = 0;
            }

            // After half a second without a catch-up step the shown value creeps up by 1, but the
            // clamp below still keeps it at or under the real progress.
            waitingTime += Time.deltaTime;
            if(waitingTime > 0.5f)
            {
                curShowProcess++;
                waitingTime = 0;
            }

            if(curShowProcess > LoadingProcess)
            {
                curShowProcess = LoadingProcess;
            }

            // Real progress only ever rises, so a lower reading from SceneMgr never moves the bar
            // back; it is applied after the clamp, so the display lags it by one frame.
            int currentProcess = SceneMgr.Get().GetLoadProcess();
            if(currentProcess > LoadingProcess)
            {
                LoadingProcess = currentProcess;
            }

            // Reaching 100 needs SceneMgr to report at least 100; isCallFinished then stops all
            // further updates until LoadTagetScene clears it.
            if(curShowProcess >= 100)
            {   
                if (LOAD_SCENE_NAME == "SelectChapterTest")
                {
                    AudioMagnager.PlayeBG("main_theme");
                }
                else
                {
                    if (GlobalFunction.IsBossGate(PlayerData.Inst.playerGate.CurrentGateId))
                    {
                        AudioMagnager.PlayeBG("boss_stage");
                    }
                    else
                    {
                        AudioMagnager.PlayeBG("normal_stage");
                    }
                    
                }
             
                curShowProcess = 100;
                isCallFinished = true;
                this.Invoke("HideUi", 0.2f);
            }

            m_slider.value = curShowProcess / 100f;
            Vector3 temp = loadingImage.rectTransform.localEulerAngles;
            // The loading image spins 10 degrees per frame, so its speed follows the frame rate.
            temp.z += 10;
            loadingImage.rectTransform.localEulerAngles = temp;
            loadingText.text = curShowProcess.ToString() + "%";
        }
	}

	int GetTipsId(){
		return Random.Range(0,1);
	}

    void OnLevelWasLoaded(int level)
    {
        if (Application.loadedLevelName.Equals("LoadingScene"))
        {
            if(UIManager.Active == null)
            {
                // Muting happens before InitUIManager runs, so sound stays off until HideUi
                // restores it.
                AudioListener.volume = 0;
                IsCloseVolume = true;
            }
            GlobalFunction.InitUIManager();
            // The target scene load is deferred briefly, after the UI manager is set up.
            this.Invoke("LoadTagetScene", 0.02f);
        }
    }

    public void SetAndroidBackBtnEnable(bool isEnable)
    {
    }
}
