/*
 * Boots the game: keeps the screen awake, initializes ResMgr before starting the VersionMgr update
 * check, and shows the version string as-is. When VersionMgr raises doOne, VersionOver refreshes
 * that text, builds assets through ResMgr.CreateAssets and optionally sends an analytics event. It
 * then either loads SelectChapterTest or activates NetManagerGO, depending on ClientMgr.useNet.
 */
using UnityEngine;
using VersionTool;
using ResTool;



public class InitMgr : MonoBehaviour
{
	public static string version = "  2.1.0.0.1";

	public TextMesh verText;
	public GameObject NetManagerGO;

	string path;


	void Start ()
	{
		// 屏幕常亮

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		InitResMgr ();
		IntelligentUpdata ();
		ShowVersion ();
	}

	public void InitResMgr ()
	{
		ResMgr.InitResMgr ();


	}

	public void IntelligentUpdata ()
	{
		// On iPhone no handler is attached, so VersionOver and its scene switch never follow from
		// this component there.
		if (Application.platform != RuntimePlatform.IPhonePlayer) {
				
			VersionMgr.doOne += VersionOver;
		}
		// Creates a VersionMgr on this object only when no instance exists yet.
		if (VersionMgr.inst == null) {
			VersionMgr inst = this.gameObject.AddComponent<VersionMgr> ();
			VersionMgr.inst = inst;
		} 
        VersionMgr.SetRandomNum("?afsfwvs");
        VersionMgr.inst.InitVersion();
	}

	public void ClearVersion ()
	{
		VersionMgr.inst.ClearVersion ();
	}

	public void VersionOver ()
	{
		ShowVersion ();
		GetBundles ();
		if(ClientMgr.useDataEye)
		{
			SDKManager.GetInstance().Event("热更新结束");
		}
        if (!ClientMgr.useNet)
        {
            Application.LoadLevel("SelectChapterTest");
        }
        else
        {
            NetManagerGO.SetActive(true);
        }
	}

	public string GetVersion ()
	{
		string tempStr = VersionMgr.GetVersion ();
		Debug.Log ("获取当前版本号： " + tempStr);
		return tempStr;
	}

	public string GetVersionLog ()
	{
		string tempStr = VersionMgr.GetVersionLog ();
		return tempStr;
	}

	public string GetVersionBug ()
	{
		string tempStr = VersionMgr.GetVersionBug ();
		return tempStr;
	}

	private void GetBundles ()
	{

        ResMgr.CreateAssets();

	}

	

	private void TestScene ()
	{
		LoadAssetsMgr.LoadLevel ("Scenes_04");

	}

	private void ShowVersion ()
	{

		verText.text = version;

	}


}
