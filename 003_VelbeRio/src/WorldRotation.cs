/*
 * Each frame pins the frozen rotation axes to lockAngles in world space; other axes keep their
 * local rotation.
 */
using UnityEngine;

public class WorldRotation : MonoBehaviour {

    public bool freezeX = false;
    public bool freezeY = false;
    public bool freezeZ = false;

    public Vector3 lockAngles = Vector3.zero;
	
	void Update()
    {
        UpdateFix();
    }
    void UpdateFix()
    {
        Vector3 temp = this.transform.localEulerAngles;

        // Setting world angles first yields local angles matching lockAngles; frozen axes take
        // those, free axes the saved values.
        transform.eulerAngles = lockAngles;

        this.transform.localEulerAngles = new Vector3(
            freezeX? transform.localEulerAngles.x : temp.x,
            freezeY? transform.localEulerAngles.y : temp.y,
            freezeZ? transform.localEulerAngles.z : temp.z);
    }
}
