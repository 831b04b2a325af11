/*
 * Scrolls and stretches a material's main texture over time, then restores the starting offset and
 * scale when destroyed.
 */
using UnityEngine;

public class UVAnimation : MonoBehaviour {
	
	public Vector2   OffsetPerSec;
	public Vector2   TileStepPerSec = new Vector2(0, 0);
	public Material  material = null;  
	
	/// <summary>
	/// Starting scale is kept in x and y, starting offset in z and w.
	/// </summary>
	private Vector4  originOffsetTiling;
	
	void Start(){
		if (material != null && material.mainTexture != null) {
			originOffsetTiling.z = material.mainTextureOffset.x;
			originOffsetTiling.w = material.mainTextureOffset.y;
			originOffsetTiling.x = material.mainTextureScale.x;
			originOffsetTiling.y = material.mainTextureScale.y;
		}
		
		// Turns itself off without a material or texture, so FixedUpdate never touches a null
		// material.
		enabled = material != null && material.mainTexture != null;
	}
	
	void FixedUpdate(){
		// Here Time.deltaTime is the fixed step: OffsetPerSec (1, 0) with a 0.02 step adds 0.02
		// per call.
		material.mainTextureOffset = material.mainTextureOffset + OffsetPerSec * Time.deltaTime;
		material.mainTextureScale = material.mainTextureScale + TileStepPerSec * Time.deltaTime;
	} 
	
	void Reset()
	{
		if (material != null && material.mainTexture != null) {
			Vector2 tempPosi;
			tempPosi.x = originOffsetTiling.z;
			tempPosi.y = originOffsetTiling.w;
			
			material.mainTextureOffset = tempPosi;
			
			tempPosi.x = originOffsetTiling.x;
			tempPosi.y = originOffsetTiling.y;
			
			material.mainTextureScale = tempPosi;
		}
	}
	
	void OnDestroy()
	{
		Reset();
	}
}
