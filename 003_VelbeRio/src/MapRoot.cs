/*
 * Calls MapAgent.CreateScene once in Awake, then removes this component.
 */
using UnityEngine;


public class MapRoot : MonoBehaviour {

	void Start () {
	}


	void Awake() {

		MapAgent.CreateScene();
	    Destroy(this);
	}

}
