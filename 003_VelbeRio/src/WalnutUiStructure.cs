/*
 * Lets UI code fetch objects by name from a list filled in the inspector. The list is copied into
 * a dictionary on Awake, or on the first lookup if that comes earlier. GetObj then casts the
 * stored object to the requested type.
 */
using System.Collections.Generic;
using UnityEngine;

public class WalnutUiStructure : MonoBehaviour {
    [System.Serializable]
    public class StructureInEditor{
        public string name;
        public WalnutVar walnutVar;
    }
    public List<StructureInEditor> walnutVarListInEditor = new List<StructureInEditor>();
    public Dictionary<string, WalnutVar> walnutVarDictionary = new Dictionary<string, WalnutVar>();

    void Awake(){
		MakeDictionary();
    }

    void MakeDictionary(){
        // Builds only while the dictionary is empty; a duplicate name in the list makes Add throw.
        if(walnutVarDictionary.Count == 0){
            foreach(StructureInEditor structureInEditor in walnutVarListInEditor){
                walnutVarDictionary.Add(structureInEditor.name,structureInEditor.walnutVar);
            }
        }
    }

    /// <summary>
    /// Returns the object if it is a T. If T is GameObject and the object is a Component, it
    /// returns that component's GameObject. A missing name or any other type gives null.
    /// </summary>
    public T GetObj<T> (string _name) where T : Object{
        Object obj = _GetObj(_name);
        if(obj != null){
            if(obj is T){
                return (T)obj;
            }else if(typeof(T).Name.Equals(typeof(GameObject).Name) && obj is Component){
                return (T)(object)(((Component)obj).gameObject);
            }
        }
        return null;
    }

    Object _GetObj(string _name){
        MakeDictionary();
        Object obj = null;
        WalnutVar objVar = null;
        walnutVarDictionary.TryGetValue(_name,out objVar);
        if(objVar != null){
            obj = objVar.GetObj();
        }
        return obj;
    }
}
