/*
 * Plays a start clip, switches to an idle clip once the start clip stops, and after PlayEndAnim
 * plays the end clip and then destroys the object.
 */
using UnityEngine;

public class DestroyAfterEndAnim : MonoBehaviour {

    private bool m_isStartAnimBegin = true;
    [HideInInspector]
    public bool m_isEndAnimBegin = false;

    public AnimationClip m_startAnim = null;
    public AnimationClip m_idleAnim = null;
    public AnimationClip m_endAnim = null;
    public Animation anim;
    // Use this for initialization
    void Start ()
    {
        m_isStartAnimBegin = true;

        if (anim == null)
        {
            // The Animation can come from a child when none was assigned.
            anim = GetComponentInChildren<Animation>();
        }
        if (anim != null)
        {
            anim.Play(m_startAnim.name);
        }
    }
	
	// Update is called once per frame
	void Update () 
    {
        // Runs only while the start clip is current and no end has been requested; the Animation
        // is looked up again if it was missing.
        if (m_isStartAnimBegin && m_isEndAnimBegin == false)
        {
            if (anim == null)
            {
                anim = GetComponentInChildren<Animation>();
            }
            if (m_idleAnim != null && anim != null && anim.isPlaying == false)
            {
                // The start-to-idle switch happens once; without an idle clip the start phase
                // never ends.
                m_isStartAnimBegin = false;
                anim.Play(m_idleAnim.name);
            }
        }

        if (m_isEndAnimBegin)
        {
            // Destroys the object as soon as the end clip stops playing.
            if (anim != null && anim.isPlaying == false)
            {
                Destroy(gameObject);
            }
        }
	}

    public void PlayEndAnim()
    {
        // Setting the flag first also stops the start-to-idle switch in Update.
        m_isEndAnimBegin = true;
        if (anim != null)
        {
            anim.Play(m_endAnim.name); 
        }
    }
}
