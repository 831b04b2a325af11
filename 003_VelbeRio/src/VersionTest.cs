/*
 * Runs the hot-update flow with VersionMgr.showBug on and VersionOver always subscribed.
 * VersionOver loads each bundle in ResMgr.versionResDatas found on disk, instantiates its Cube
 * asset, then loads SelectChapterTest. The Get* loaders share the path field and one pattern:
 * build a path under ResMgr.persistentURL, unload the old bundle with its assets, open the new
 * file and instantiate its Cube.
 */
using UnityEngine;

using VersionTool;

using ResTool;


public class VersionTest : MonoBehaviour
{

	string path;

	void Start ()
	{
		// 屏幕常亮

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		InitResMgr ();
		IntelligentUpdata ();
	}

	public void InitResMgr ()
	{
		ResMgr.InitResMgr ();


	}

	public void IntelligentUpdata ()
	{
		// Each call adds another handler, so calling this twice runs VersionOver twice per doOne.
		VersionMgr.doOne += VersionOver;
		if (VersionMgr.inst == null) {
			VersionMgr inst = this.gameObject.AddComponent<VersionMgr> ();
			VersionMgr.inst = inst;
		} 
		VersionMgr.inst.showBug = true;
		VersionMgr.inst.InitVersion ();
	}

	public void ClearVersion ()
	{
		VersionMgr.inst.ClearVersion ();
	}

	public void VersionOver ()
	{
		Debug.Log ("版本更新结束");

		GetBundles ();
		// Loading the scene right after destroys the Cube instances made above unless something
		// keeps them.
		Application.LoadLevel ("SelectChapterTest");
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
		Debug.Log ("获取版本加载日志： " + tempStr);
		return tempStr;
	}

	public string GetVersionBug ()
	{
		string tempStr = VersionMgr.GetVersionBug ();
		Debug.Log ("获取版本加载日志： " + tempStr);
		return tempStr;
	}


	private void GetBundles ()
	{

		// Entries with resType "4" are neither loaded nor instantiated.
		for (int i = 0; i < ResMgr.versionResDatas.Count; i++) {
			if (ResMgr.versionResDatas [i].resType == "4") {
				continue;
			}
			// For resName "ui" and suffix "ug" this gives persistentURL + "ui.ug".
			path = ResMgr.persistentURL + ResMgr.versionResDatas [i].resName + "." + ResMgr.versionResDatas [i].suffix;
			Debug.Log (path);

			// An already loaded bundle of that name is unloaded first, since Unity cannot open two
			// bundles for the same file.
			if (System.IO.File.Exists (path)) {
				if (ResMgr.bundles.ContainsKey (ResMgr.versionResDatas [i].resName)) {
					ResMgr.bundles [ResMgr.versionResDatas [i].resName].Unload (true);
					ResMgr.bundles [ResMgr.versionResDatas [i].resName] = AssetBundle.CreateFromFile (path);

				} else {
					AssetBundle tempBundle = AssetBundle.CreateFromFile (path);
					ResMgr.bundles.Add (ResMgr.versionResDatas [i].resName, tempBundle);
				}
			}
			// Runs even when the file is missing; names not in bundles are skipped.
			if (ResMgr.bundles.ContainsKey (ResMgr.versionResDatas [i].resName)) {
				// Each bundle must hold a GameObject named Cube; otherwise the cast yields null.
				GameObject tempGo = ResMgr.bundles [ResMgr.versionResDatas [i].resName].LoadAsset ("Cube") as GameObject;
				Object.Instantiate (tempGo);
			}
		}

	}

	/// <summary>
	/// Reads the .ts file named by the first forDatas entry; the list must be non-empty, unlike
	/// GetSound and GetMusic, which check the count.
	/// </summary>
	private void GetClientData ()
	{
		path = ResMgr.persistentURL + ResMgr.forDatas [0] + ".ts";
		if (System.IO.File.Exists (path)) {
			// Unloading with true also destroys assets already taken from the old bundle.
			if (ResMgr.clientData != null) {
				ResMgr.clientData.Unload (true);
			}
			ResMgr.clientData = AssetBundle.CreateFromFile (path);
			GameObject tempGo = ResMgr.clientData.LoadAsset ("Cube") as GameObject;
			Object.Instantiate (tempGo);
		}

	}

	private void GetArtTower ()
	{
		path = ResMgr.persistentURL + ResMgr.forTowers [0] + ".msg";
		if (System.IO.File.Exists (path)) {
			if (ResMgr.towerRes != null) {
				ResMgr.towerRes.Unload (true);
			}
			ResMgr.towerRes = AssetBundle.CreateFromFile (path);
			GameObject tempGo = ResMgr.towerRes.LoadAsset ("Cube") as GameObject;
			Object.Instantiate (tempGo);
		}
	}

	private void GetArtRole ()
	{
		path = ResMgr.persistentURL + ResMgr.forRoles [0] + ".msg";
		if (System.IO.File.Exists (path)) {
			if (ResMgr.uniteRes != null) {
				ResMgr.uniteRes.Unload (true);
			}
			ResMgr.uniteRes = AssetBundle.CreateFromFile (path);
			GameObject tempGo = ResMgr.uniteRes.LoadAsset ("Cube") as GameObject;
			Object.Instantiate (tempGo);
		}
	}

	private void GetArtRes ()
	{
		path = ResMgr.persistentURL + ResMgr.forReses [0] + ".msg";
		if (System.IO.File.Exists (path)) {
			// Only index 0 is unloaded, then the list is cleared so the new bundle sits at index 0
			// for LoadAsset.
			if (ResMgr.resRes.Count > 0) {
				ResMgr.resRes [0].Unload (true);
				ResMgr.resRes.Clear ();
			}
			ResMgr.resRes.Add (AssetBundle.CreateFromFile (path));

			GameObject tempGo = ResMgr.resRes [0].LoadAsset ("Cube") as GameObject;
			Object.Instantiate (tempGo);
		}
	}

	private void GetUI ()
	{
		// UI uses .ug, effects .eg, sound and music .ag, art bundles .msg, each paired with one
		// ResMgr field.
		path = ResMgr.persistentURL + ResMgr.forUIs [0] + ".ug";
		if (System.IO.File.Exists (path)) {
			if (ResMgr.uiRes != null) {
				ResMgr.uiRes.Unload (true);
			}
			ResMgr.uiRes = AssetBundle.CreateFromFile (path);

			GameObject tempGo = ResMgr.uiRes.LoadAsset ("Cube") as GameObject;
			Object.Instantiate (tempGo);
		}
	}

	private void GetEffect ()
	{
		path = ResMgr.persistentURL + ResMgr.forEffects [0] + ".eg";
		if (System.IO.File.Exists (path)) {
			if (ResMgr.effectRes != null) {
				ResMgr.effectRes.Unload (true);
			}
			ResMgr.effectRes = AssetBundle.CreateFromFile (path);
			GameObject tempGo = ResMgr.effectRes.LoadAsset ("Cube") as GameObject;
			Object.Instantiate (tempGo);
		}
	}

	private void GetArtBuilding ()
	{
		path = ResMgr.persistentURL + ResMgr.forBuildings [0] + ".msg";
		if (System.IO.File.Exists (path)) {
			if (ResMgr.buildingRes != null) {
				ResMgr.buildingRes.Unload (true);
			}
			ResMgr.buildingRes = AssetBundle.CreateFromFile (path);
			GameObject tempGo = ResMgr.buildingRes.LoadAsset ("Cube") as GameObject;
			Object.Instantiate (tempGo);
		}
	}

	private void GetSound ()
	{
		// An empty forSounds list leaves soundRes untouched.
		if (ResMgr.forSounds.Count > 0) {
			path = ResMgr.persistentURL + ResMgr.forSounds [0] + ".ag";
			if (System.IO.File.Exists (path)) {
				if (ResMgr.soundRes != null) {
					ResMgr.soundRes.Unload (true);
				}
				ResMgr.soundRes = AssetBundle.CreateFromFile (path);
				GameObject tempGo = ResMgr.soundRes.LoadAsset ("Cube") as GameObject;
				Object.Instantiate (tempGo);
			}
		}
	}

	private void GetMusic ()
	{
		if (ResMgr.forMusic.Count > 0) {
			path = ResMgr.persistentURL + ResMgr.forMusic [0] + ".ag";
			if (System.IO.File.Exists (path)) {
				if (ResMgr.musicRes != null) {
					ResMgr.musicRes.Unload (true);
				}
				ResMgr.musicRes = AssetBundle.CreateFromFile (path);
				GameObject tempGo = ResMgr.musicRes.LoadAsset ("Cube") as GameObject;
				Object.Instantiate (tempGo);
			}
		}
	}

	/// <summary>
	/// Sends Scenes_04 through LoadAssetsMgr.LoadLevel and its Loading scene.
	/// </summary>
	private void TestScene ()
	{
		LoadAssetsMgr.LoadLevel ("Scenes_04");

	}




}
