/*
 * Holds inspector settings for an animation effect: start, loop and end effect objects, whether it
 * starts at the origin or a bound body part, which part, and an origin offset.
 */
using UnityEngine;

public class AnimationEffect : MonoBehaviour {

    public enum EffectPointType
    {
        ORIGIN_PONIT,
        BIND_PONIT
    }

    public enum EffectBindType
    {
        HAND_LEFT,
        HAND_RIGHT,
        FOOT_LEFT,
        FOOT_RIGHT,
        HEAD
    }

    public EffectPointType m_StarPointType = EffectPointType.ORIGIN_PONIT;
    public EffectBindType m_BindType = EffectBindType.HAND_LEFT;
    public GameObject m_animationEffectStarObj = null;
	public GameObject m_animationEffectLoopObj = null;
    public GameObject m_animationEffectEndObj = null;        
    public Vector3 m_orginOffset = Vector3.zero;        
}
