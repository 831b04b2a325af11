/*
 * Destroys a particle effect once its ParticleSystem has finished, or at start when high effects
 * are off.
 */
using UnityEngine;

public class ParticleAutoRemove : MonoBehaviour {

	public bool SoundLoop = false;
	public bool IsOptimizeEffect = false;
	
	public string BornSound = string.Empty;
    public float DestroyDelay = 0.2f;
	public AudioSource aSource = null;
	
	// Use this for initialization
	void Start () {
		if(IsOptimizeEffect)
		{
			if(!GlobalFunction.IsNeedHightEffect())
			{
				Destroy(this.gameObject);
			}
		}
	}
	// Update is called once per frame
	void LateUpdate () {

	
		if (GetComponent<ParticleSystem>()) 
		{		
			if (!GetComponent<ParticleSystem>().IsAlive())
			{
				Destroy(gameObject);
			}
		}
	}
	/// <summary>
	/// Stops the assigned AudioSource whenever this object is disabled, including when it is
	/// destroyed.
	/// </summary>
	void OnDisable()
	{
		if(aSource != null)
		{
			aSource.Stop();
		}
	}
}
