/*
 * Destroys its own GameObject once it has no children. When removeNoEnabled is set, it is also
 * destroyed once none of its children is active in the hierarchy. The check runs every LateUpdate.
 */
using UnityEngine;

public class AutoRemoveSelfWhenNoChild : MonoBehaviour
{
    public bool removeNoEnabled=false;  // 是否对没有活动状态的对象进行删除。
    void Start()
    {
    
    }

  
    void LateUpdate()
    {
        if(transform.childCount <= 0)
        {
            Destroy(this.gameObject);
        }
        else if(removeNoEnabled)
        {
            bool removeSelf = true;
            for(int index = 0; index < transform.childCount; index ++)
            {
                // A single active child is enough to keep the object alive.
                if(transform.GetChild(index).gameObject.activeInHierarchy)
                {
                    removeSelf = false;
                }
            }
            if(removeSelf)
            {
                Destroy(this.gameObject);
            }
        }
    }
}
