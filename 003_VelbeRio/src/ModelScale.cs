/*
 * Holds per-object scale settings in two serializable lists and looks entries up in newDataList by
 * GameObject name.
 */
using UnityEngine;
using System.Collections.Generic;

public class ModelScale : MonoBehaviour {
    [System.Serializable]
    public class DataStruct {
        public GameObject go;

        public float scaleX = 1f;
        public float scaleY = 1f;
        public float scaleZ = 1f;
        //叠加
        public float scaleA = 1f;
    }

    public bool isInit = false;

    public List<DataStruct> newDataList = new List<DataStruct>();
    public List<DataStruct> lastDataList = new List<DataStruct>();

    public bool ContainsNameByNewDataList(string name) {
        bool contains = false;

        foreach (DataStruct data in newDataList) {
            // Every entry needs a non-null go; the first name match wins.
            if (data.go.name.Equals(name)) {
                contains = true;
                break;
            }
        }

        return contains;
    }

    public DataStruct GetDataByNewDataList(string name) {
        DataStruct contains = null;

        foreach (DataStruct data in newDataList) {
            if (data.go.name.Equals(name)) {
                contains = data;
                break;
            }
        }

        // Null when no entry has that name.
        return contains;
    }
}
