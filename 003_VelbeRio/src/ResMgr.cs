/*
 * Keeps static registries for downloaded AssetBundles. These are a list of versioned resource
 * entries, a bundle map keyed by resource name, per-category name lists and bundle fields, and the
 * current scene bundle. InitResMgr sets persistentURL to the persistent data path and clears the
 * lists and the map. The other methods build file paths from that URL, so it has to run before
 * CreateAssets or GetScene. CreateAssets loads each listed file that exists into the map and
 * unloads any bundle already held under that name. GetRes looks bundles up by group and has
 * fallbacks for sound and music.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

namespace ResTool
{
    /// <summary>
    /// 更新资源列表中的一项：资源名、后缀（文件为 persistentURL + resName + "." + suffix）、类型
    /// </summary>
    public class VersionResData
    {
        public string resType = string.Empty;
        public string resName = string.Empty;
        public string suffix = string.Empty;
    }

    /// <summary>
    /// AssetBundle资源管理：下载到persistentDataPath的资源包，场景包，按组取资源
    /// </summary>
    public static class ResMgr
    {
        //场景包后缀
        const string SceneSuffix = ".unity3d";

        //下载资源所在目录，以"/"结尾
        public static string persistentURL = string.Empty;
        /// <summary>
        /// CreateAssets walks this list in order; a repeated resName unloads and replaces the
        /// bundle loaded for the earlier entry.
        /// </summary>
        public static List<VersionResData> versionResDatas = new List<VersionResData>();
        //资源包，按组名
        public static Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();

        public static List<string> forDatas = new List<string>();
        public static List<string> forTowers = new List<string>();
        public static List<string> forRoles = new List<string>();
        public static List<string> forReses = new List<string>();
        public static List<string> forUIs = new List<string>();
        public static List<string> forEffects = new List<string>();
        public static List<string> forBuildings = new List<string>();
        public static List<string> forSounds = new List<string>();
        public static List<string> forMusic = new List<string>();

        public static AssetBundle clientData;
        public static AssetBundle towerRes;
        public static AssetBundle uniteRes;
        public static List<AssetBundle> resRes = new List<AssetBundle>();
        public static AssetBundle uiRes;
        public static AssetBundle effectRes;
        public static AssetBundle buildingRes;
        public static AssetBundle soundRes;
        public static AssetBundle musicRes;
        //当前场景包
        public static AssetBundle scene;

        public static void InitResMgr()
        {
            // The trailing slash lets paths be built by plain concatenation of URL, name, dot and
            // suffix.
            persistentURL = Application.persistentDataPath + "/";
            versionResDatas.Clear();
            bundles.Clear();
            forDatas.Clear();
            forTowers.Clear();
            forRoles.Clear();
            forReses.Clear();
            forUIs.Clear();
            forEffects.Clear();
            forBuildings.Clear();
            forSounds.Clear();
            forMusic.Clear();
            resRes.Clear();
        }

        /// <summary>
        /// 加载更新下来的资源包；使用本地资源时什么都不做
        /// </summary>
        public static void CreateAssets()
        {
            // With local resources no bundles are loaded here. GetRes then finds nothing in the
            // map and can only return soundRes or musicRes for the two special groups, or null.
            if (ClientMgr.IsLocalRes)
            {
                return;
            }
            for (int i = 0; i < versionResDatas.Count; i++)
            {
                VersionResData data = versionResDatas[i];
                string path = persistentURL + data.resName + "." + data.suffix;
                // A missing file is skipped, which leaves any bundle already held under that name
                // in place.
                if (!File.Exists(path))
                {
                    continue;
                }
                AssetBundle bundle;
                if (bundles.TryGetValue(data.resName, out bundle) && bundle != null)
                {
                    // Unload(true) also destroys the objects already loaded from the old bundle,
                    // so references taken from it stop working.
                    bundle.Unload(true);
                }
                bundles[data.resName] = AssetBundle.CreateFromFile(path);
            }
        }

        /// <summary>
        /// 加载场景包（persistentURL + 场景名 + ".unity3d"），没有这个文件时不加载
        /// </summary>
        public static void GetScene(string sceneName)
        {
            string path = persistentURL + sceneName + SceneSuffix;
            if (!File.Exists(path))
            {
                // This returns before unloading, so the previous scene bundle is released only
                // when the new file exists.
                return;
            }
            if (scene != null)
            {
                // Unload(false) frees the bundle but keeps the objects already loaded from it.
                scene.Unload(false);
            }
            scene = AssetBundle.CreateFromFile(path);
        }

        /// <summary>
        /// 从组对应的资源包中取资源，没有时返回null
        /// </summary>
        public static Object GetRes(string group, string name)
        {
            AssetBundle bundle;
            // The fallback is used only when the map has no usable bundle for the group. soundRes
            // and musicRes may themselves be null, and then the result is null.
            if (!bundles.TryGetValue(group, out bundle) || bundle == null)
            {
                if (group == "AllSound")
                {
                    bundle = soundRes;
                }
                else if (group == "AllMusic")
                {
                    bundle = musicRes;
                }
            }
            if (bundle == null)
            {
                return null;
            }
            return bundle.LoadAsset(name);
        }
    }
}
