/*
 * Prepares a scene by instantiating two prefabs loaded from Resources. It then calls Unload(false)
 * on ResMgr.scene, but only when that is set.
 */
using UnityEngine;
using ResTool;

public class MapAgent
{
    /// <summary>
    /// 初始化场景
    /// 清理场景动态资源
    /// </summary>
    public static void CreateScene()
    {
        //每个场景的前提
        //加载管理掉落金币的脚本
        GameObject tplating = Resources.Load("BaseRes/PowerUpPointSetting") as GameObject;
        GameObject.Instantiate(tplating);
        //加载是否开启清除怪物
        tplating = Resources.Load("BaseRes/ScenceConfigManager") as GameObject;
        GameObject.Instantiate(tplating);
        //清理场景
        if (ResMgr.scene != null)
        {
            ResMgr.scene.Unload(false);
        }
    }
}
