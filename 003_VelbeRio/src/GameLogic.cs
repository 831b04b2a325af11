/*
 * Keeps one long-lived game object that ticks the shop cooldowns and saves player strength and
 * shop state when the application quits.
 */
using UnityEngine;

public class GameLogic : MonoBehaviour
{
    public static GameLogic Active;
    public GameObject SDK_Play_MANAGER_Perfab;
    public GameObject SDK_Wo_MANAGER_Perfab;

    float lastUpdateTime;
    float interVal = 1;
    //each f seconds

    void Awake()
    {
        // The first instance survives scene loads, and any later copy destroys its own game
        // object.
        if (Active == null)
        {
            Active = this;
            DontDestroyOnLoad(this);
        }
        else
        {
            Destroy(gameObject);
        }

        InitSdkManager();
    }

    // Update is called once per frame
    void Update()
    {
        // Ticks once more than interVal (1 second) has passed, for example at Time.time 1.02, then
        // 2.03, so each tick moves the cooldowns by about a second.
        if (Time.time - lastUpdateTime > interVal)
        {
            lastUpdateTime = Time.time;
            PlayerData.Inst.playerShop.UpdateCommodityCD();
            PlayerData.Inst.playerShop.UpdateResurrectionFreeCD();
        }
        CheckAndroidBackBtn();
    }

    void OnApplicationQuit()
    {
        //保存体力
        PlayerStrength.Inst().SaveStrength();
        PlayerStrength.Inst().SaveTimeSenconds(1);

        PlayerData.Inst.playerShop.UpdateCommodityCD();
    }

    void CheckAndroidBackBtn()
    {
        if (UiLoading.isLoadingUI)		//UIloading 获取手机按键按下KeyCode.Escape 报错
            return;

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (UiLoading.isLoadingUI)		//UIloading 获取手机按键按下KeyCode.Escape 报错
                return;
        }
    }

    private void InitSdkManager()
    {

    }
}
