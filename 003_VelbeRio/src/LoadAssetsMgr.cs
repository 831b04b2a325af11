/*
 * Switches scenes through an intermediate Loading scene: LoadLevel stores the target in static
 * goSceneName, and any LoadAssetsMgr that starts afterwards loads it asynchronously.
 */
using UnityEngine;
using System.Collections;

public class LoadAssetsMgr : MonoBehaviour
{

    public LoadAssetsMgr() {}
    public static string goSceneName = string.Empty;

    public static void LoadLevel(string sceneId)
    {
        bool isLocalRes = !ClientMgr.IsLocalRes;
        // Id "0" maps to UserCenter; other ids are scene names, fetched with ResMgr.GetScene only
        // when ClientMgr.IsLocalRes is false.
        if (sceneId == "0")
        {
            goSceneName = "UserCenter";
        }
        else
        {
            goSceneName = sceneId;

            if (isLocalRes)
            {
                ResTool.ResMgr.GetScene(goSceneName);
            }
        }
        Application.LoadLevel("Loading");
    }

    
    // Use this for initialization
    private void Start()
    {
        StartCoroutine(loadScene());
    }

    IEnumerator loadScene()
    {
        AsyncOperation async = Application.LoadLevelAsync(goSceneName);
		yield return async;
    }
}
