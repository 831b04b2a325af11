/*
 * On Start, a group may spawn at most one power-up box. It rolls against Probability, picks one of
 * its Points by weight, and instantiates that point's table-configured prefab at the point's
 * transform.
 */
using UnityEngine;
using System.Collections.Generic;
using VelbeRio.Table;
using Object = UnityEngine.Object;

public class PowerUpBoxGroup : MonoBehaviour
{
    public float Probability;
    public List<PowerUpBoxPoint> Points = new List<PowerUpBoxPoint>();

    void Start()
    {
        CreateBox();
    }

    public void CreateBox()
    {
        // An empty group, or a Probability of zero or less, spawns nothing.
        if (Points.Count > 0 && Probability > 0)
        {
            float randB = GlobalFunction.GetRandomFloat(0, 1);
            if (randB < Probability)
            {
                List<int> WeightList = new List<int>();
                for (int i = 0; i < Points.Count; i++)
                {
                    WeightList.Add(Points[i].Weight);
                }

                // Weights are collected in Points order, so the returned index maps straight back
                // to its point.
                int index = GlobalFunction.GetWeightIndex(WeightList);
                if (index >= 0)
                {
                    CreateBoxObj(Points[index]);
                }
                else
                {
                    Debug.LogError("index < 0");
                }
            }
        }
    }

    static void CreateBoxObj(PowerUpBoxPoint point)
    {
        Tab_PowerUpBox boxTab = TableManager.GetPowerUpBoxByID(point.PowerUpBoxId);
        if (boxTab != null)
        {
            GameObject obj = GetBoxObj(boxTab.Prefab);
            obj.transform.position = point.Pos.position;
            obj.name = Global.PowerUpBoxObjName;
            WalnutUiStructure ui = obj.GetComponent<WalnutUiStructure>();
            GameObject box = ui.GetObj<GameObject>("box");
            GameObject broken = ui.GetObj<GameObject>("broken");
            // The prefab holds an intact "box" and a "broken" child. The intact one starts visible
            // with zero hits and is handed the broken child so it can swap to it once damaged.
            box.SetActive(true);
            broken.SetActive(false);
            PowerUpBoxManager manager = box.GetComponent<PowerUpBoxManager>();
            manager.brokenObj = broken;
            manager.SetInitData(boxTab, true, 0);
        }
        else
        {
            Debug.LogError("powerUpBoxId is error:" + point.PowerUpBoxId);
        }
    }

    static GameObject GetBoxObj(string prefabName)
    {
        GameObject prefab = (GameObject)Resources.Load("Art/PowerUpBox/" + prefabName);
        GameObject obj = (GameObject)Instantiate(prefab);
        return obj;
    }
}

/// <summary>
/// Serializable so each entry's weight, table id and spawn transform can be set in the inspector.
/// </summary>
[System.Serializable]
public class PowerUpBoxPoint
{
    public int Weight;
    public int PowerUpBoxId;
    public Transform Pos; 
}
