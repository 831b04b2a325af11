/*
 * Destroys its GameObject when its legacy Animation stops playing, or when the Animator's layer-0
 * state reaches normalizedTime 1. It checks every frame, and either component may be absent.
 */
using UnityEngine;

public class AutoRemoveWhenAnimationOver : MonoBehaviour
{
    private Animator animator;
    private Animation animation;
    void Start()
    {
        animator = GetComponent<Animator>();
        animation = GetComponent<Animation>();
    }

    void Update()
    {
        if (animation && !animation.isPlaying)
        {
            Destroy(this.gameObject);
        }
        if (animator)
        {
            if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f)
            {
                Destroy(this.gameObject);
            }
        }
    }
}
