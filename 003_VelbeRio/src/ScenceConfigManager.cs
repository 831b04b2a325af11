/*
 * Loads the current gate's spawner, area and camera prefabs from Resources in Start. It then polls
 * each frame until both Spawner and CameraControl exist, and aims the camera at the hero once.
 */
using UnityEngine;

public class ScenceConfigManager : MonoBehaviour {

    bool m_init = false;
    
	// Use this for initialization
	void Start () {
        int currentGateId = PlayerData.Inst.playerGate.CurrentGateId;
        string dir = GlobalFunction.GetScenceConfigDir(currentGateId);
        CreatePrefab(dir, Global.SpawnerObjName);
        CreatePrefab(dir, Global.SencesAreaObjName);
        CreatePrefab(dir, Global.CameraObjName);

	}
	
	// Update is called once per frame
	void Update () {
        if (!m_init && Spawner.Active != null && CameraControl.Active != null)
        {  
            CameraControl.Active.SetLookAtHero(Spawner.Active.GetHeroActor().gameObject);
            m_init = true;
        }
	}

    static void CreatePrefab(string dir, string prefabName)
    {
        // The path is the gate directory joined directly with the prefab name.
        GameObject prefabObj = (GameObject)Resources.Load(dir + prefabName);
        GameObject prefabClone = (GameObject)Instantiate(prefabObj);
    }
}
