/*
 * Plays the object's Animation component on request; Start caches its Animator separately.
 */
using UnityEngine;

public class CheckpointAnimScript : MonoBehaviour
{
    public Animator anim;

    void Start()
    {
        anim = GetComponent<Animator>();
    }

    public void Animate() {
        GetComponent<Animation>().Play();
    }
}
