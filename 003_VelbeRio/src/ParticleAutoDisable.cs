using UnityEngine;

public class ParticleAutoDisable : MonoBehaviour { 

	public string BornSound = string.Empty;

	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void LateUpdate () {

	
		// Runs every frame after particle updates; once the system has no live particles the
		// object is deactivated, not destroyed, so it can be reused.
		if (GetComponent<ParticleSystem>()) 
		{		
			if (!GetComponent<ParticleSystem>().IsAlive())
			{
                gameObject.SetActive(false);
			}
		}
	}
}
